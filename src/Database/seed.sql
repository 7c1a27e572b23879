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
-- End of issue 5

-- Issue 6: Sales orders
-- End of issue 6

-- Issue 7: Purchase orders
-- End of issue 7

-- Issue 8: Payables
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (800, 'PAYABLEMANAGEPAYMENT', 'Payables Manage Payments');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (801, 'PAYABLECONTRACTMAINTENANCE', 'Payables Contract Maintenance');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (802, 'PAYABLEVIEW', 'Payables View');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (803, 'PAYABLEREPORT', 'Payables Reports');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (804, 'PAYABLEAPPROVEINVOICE', 'Payables Approve Supplier Invoices');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (805, 'PAYABLEMANAGEPURCHASEORDER', 'Payables Manage Purchase Orders');
UPDATE DatabaseManager SET DefaultCurrency = 1, IsAdvertisingSystemActive = 1;
INSERT INTO Currency (Oid, Code, Description, ExchangeRate) VALUES (1, 'NZD', 'New Zealand Dollar', 1);
INSERT INTO Tax (Oid, Code, Description, TaxRate1) VALUES (1, 'GST', 'Goods and Services Tax 15%', 15);
INSERT INTO Tax (Oid, Code, Description) VALUES (2, 'EXEMPT', 'No tax');
INSERT INTO AccountTypeGroup (Oid, Code, Description) VALUES (2, 'PAYABLE', 'Payable accounts');
INSERT INTO AccountTransactionType (Oid, Code, Description, Tax) VALUES (10, 'PINV', 'Supplier invoice', 1);
INSERT INTO AccountTransactionType (Oid, Code, Description, Tax) VALUES (11, 'PPAY', 'Supplier payment', 2);
INSERT INTO GeneralLedgerAccount (Oid, Code, Description) VALUES (1, '1000', 'Bank');
INSERT INTO GeneralLedgerAccount (Oid, Code, Description) VALUES (2, '2000', 'Trade creditors');
INSERT INTO GeneralLedgerAccount (Oid, Code, Description) VALUES (3, '6000', 'General expenses');
INSERT INTO AccountType (Oid, Code, Description, AccountTypeGroup, DefaultTax, DefaultCashPaymentAccountTransactionType, ControlGeneralLedgerAccount)
	VALUES (20, 'SUPPLIER', 'Trade suppliers', 2, 1, 11, 2);
INSERT INTO CashBookBankAccount (Oid, Code, Description, GeneralLedgerAccount) VALUES (1, 'CHEQUE', 'Cheque account', 1);
INSERT INTO CommunicationType (Oid, Code, Description, TransportMethod) VALUES (1, 'EMAIL', 'Email', 300);
INSERT INTO CommunicationManager (Oid, OutboundCommunicationType) VALUES (1, 1);
INSERT INTO EmailManager (Oid, SMTPHost, SMTPPort, DefaultEmailAddress, DefaultEmailSenderName) VALUES (1, 'localhost', 25, 'accounts@localhost', 'Accounts');
INSERT INTO ReceivableManager (Oid, MonthEndingDate) VALUES (1, '2026-12-31 00:00:00');
INSERT INTO PayableManager (Oid, AccountTypeGroup, AccountsPayableFromEmailAddress, CashBookBankAccount, ManagePaymentSecurityRole,
	ContractMaintenanceSecurityRole, ViewSecurityRole, ReportSecurityRole, ApprovePayableInvoiceSecurityRole, ManagePurchaseOrderSecurityRole,
	MonthEndingDate, PermittedRoundingVarianceAmount) VALUES (1, 2, 'payables@localhost', 1, 800, 801, 802, 803, 804, 805, '2026-12-31 00:00:00', 0.05);
-- End of issue 8

-- Issue 9: Receivable invoices and reports
-- End of issue 9

-- Issue 10: Contacts
-- End of issue 10

-- Issue 11: Accounts, cash book, payroll, administration
-- End of issue 11

-- ADMIN holds every security role.
INSERT INTO UserSecurityRole ([User], SecurityRole) SELECT 1, Oid FROM SecurityRole;
