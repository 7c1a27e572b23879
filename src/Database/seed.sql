-- The plainest data the program needs to start: the company, its branch, the ADMIN user and
-- staff member holding every security role, and one row in each settings table.
INSERT INTO Company (Oid, Code, Description) VALUES (1, 'MAIN', 'Main Company');
INSERT INTO Branch (Oid, Code, Description, Company) VALUES (1, 'HO', 'Head Office', 1);
INSERT INTO Staff (Oid, Code, Description, Branch, EmailAddress) VALUES (1, 'ADMIN', 'Administrator', 1, 'admin@localhost');
INSERT INTO StaffInputBranch (Staff, Branch) VALUES (1, 1);
INSERT INTO StaffReportingBranch (Staff, Branch) VALUES (1, 1);
INSERT INTO [User] (Oid, Code, Description, Staff, IsAdmin) VALUES (1, 'ADMIN', 'Administrator', 1, 1);
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (1, 'TRUCKMAINTENANCE', 'Truck Maintenance');
INSERT INTO DatabaseManager (Oid, Name, IsTransportSystemActive) VALUES (1, 'Main Company', 1);
INSERT INTO TransportManager (Oid, MaintenanceSecurityRole) VALUES (1, 1);
INSERT INTO GeneralLedgerManager (Oid, FinancialEndOfYearDate) VALUES (1, '2026-03-31 00:00:00');

-- Issue 3: Stock
-- End of issue 3

-- Issue 4: National price file
-- End of issue 4

-- Issue 5: Customer accounts and quotes
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (500, 'CONTRACTMAINTENANCE', 'Receivable Contract Maintenance');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (501, 'CONTRACTVIEW', 'Receivable Contract View');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (502, 'POINTSMAINTENANCE', 'Points Maintenance');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (503, 'POINTSVIEW', 'Points View');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (504, 'ACCOUNTCREATEINVOICE', 'Account Create Invoices');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (505, 'PRINTSENDINVOICE', 'Print or Send Invoices');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (506, 'ACCOUNTNOMARGINCHECK', 'Account No Margin Check');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (507, 'QUOTECONTRACTDEPARTMENT', 'Sales Quote Contract Department');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (508, 'VIEWACCOUNTBALANCE', 'View Account Balance');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (509, 'RECURRINGINVOICE', 'Recurring Invoice Maintenance');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (510, 'DIRECTDEBIT', 'Direct Debit');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (511, 'BANKACCOUNTMANAGEMENT', 'Bank Account Management');
INSERT INTO ReceivableManager (Oid, LowMarginThreshold, ContractMaintenanceSecurityRole, ContractViewSecurityRole, PointsMaintenanceSecurityRole, PointsViewSecurityRole,
	AccountCreateInvoiceSecurityRole, PrintSendInvoiceSecurityRole, AccountNoMarginCheckSecurityRole, SalesQuoteContractDepartmentSecurityRole,
	ViewAccountBalanceInSummarySecurityRole, RecurringInvoiceMaintenanceSecurityRole) VALUES (1, 10, 500, 501, 502, 503, 504, 505, 506, 507, 508, 509);
UPDATE DatabaseManager SET DefaultCompany = 1, DirectDebitSecurityRole = 510, BankAccountManagementSecurityRole = 511;
INSERT INTO Tax (Oid, Code, Description, TaxRate1) VALUES (1, 'GST', 'Goods and Services Tax 15%', 15);
INSERT INTO AccountType (Oid, Code, Description, DefaultTax) VALUES (1, 'TRADE', 'Trade Customer', 1);
INSERT INTO EmailManager (Oid, SMTPHost, SMTPPort, DefaultEmailAddress, DefaultEmailSenderName) VALUES (1, 'localhost', 25, 'admin@localhost', 'Main Company');
-- End of issue 5

-- Issue 6: Sales orders
-- End of issue 6

-- Issue 7: Purchase orders
-- End of issue 7

-- Issue 8: Payables
-- End of issue 8

-- Issue 9: Receivable invoices and reports
-- End of issue 9

-- Issue 10: Contacts
-- End of issue 10

-- Issue 11: Accounts, cash book, payroll, administration
-- End of issue 11

-- ADMIN holds every security role.
INSERT INTO UserSecurityRole ([User], SecurityRole) SELECT 1, Oid FROM SecurityRole;
