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
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (600, 'SALESORDERPRICE', 'Sales Order Price And Discount');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (601, 'SALESORDERCOST', 'Sales Order Cost Price');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (602, 'SALESORDERMARGIN', 'Sales Order Margin Approval');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (603, 'BRANCHMANAGER', 'Branch Manager');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (604, 'BRANCHADMINISTRATOR', 'Branch Administrator');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (605, 'DIRECTOROWNER', 'Director Owner');
UPDATE DatabaseManager SET BranchManagerSecurityRole = 603, BranchAdministratorSecurityRole = 604, DirectorOwnerSecurityRole = 605;
INSERT INTO ReceivableManager (Oid, SalesOrderPriceAndDiscountSecurityRole, SalesOrderCostPriceSecurityRole, MarginSecurityRole, CashSalesAllowDirectCredit, PackingSlipMustPrintOfficeCopy, MonthEndingDate) VALUES (1, 600, 601, 602, 1, 0, DATEADD(DAY, -1, DATEADD(MONTH, 1, DATEADD(DAY, 1 - DATEPART(DAY, GETDATE()), GETDATE()))));
INSERT INTO PayableManager (Oid, AutoApproveBestContractForQuantity, AllowOutOfBranchPayableContracts) VALUES (1, 1, 1);
INSERT INTO StockManager (Oid) VALUES (1);
INSERT INTO EmailManager (Oid, SMTPHost, SMTPPort, DefaultEmailAddress) VALUES (1, 'localhost', 25, 'sales@localhost');
INSERT INTO CommunicationManager (Oid) VALUES (1);
INSERT INTO Tax (Oid, Code, Description, Rate1) VALUES (1, 'GST', 'Goods and services tax 15%', 15);
INSERT INTO AccountTypeGroup (Oid, Code, Description) VALUES (1, 'TRADE', 'Trade');
INSERT INTO AccountType (Oid, Code, Description, AccountTypeGroup) VALUES (1, 'TRADE', 'Trade', 1);
INSERT INTO ReceivableAccountType (Oid, Code, Description) VALUES (1, 'TRADE', 'Trade');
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
