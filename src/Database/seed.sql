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
UPDATE DatabaseManager SET IsDalderoVeldazoClient = 1, IsPowerbaseVeldazoClient = 1;
INSERT INTO StockManager (Oid, StripStockCodeNpfSuffix, StockMarginSummaryReportSecurityRole) VALUES (1, 0, 907);
INSERT INTO CommunicationType (Oid, Code, Description, StoragePath) VALUES (4, 'OUTBOUND', 'Outbound', '');
INSERT INTO CommunicationManager (Oid, OutboundCommunicationType, TempDirectoryPath, MemoType) VALUES (1, 4, '', 1);
-- End of issue 4

-- Issue 5: Customer accounts and quotes
-- End of issue 5

-- Issue 6: Sales orders
-- End of issue 6

-- Issue 7: Purchase orders
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (700, 'PURCHASEORDERMANAGE', 'Manage Purchase Orders');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (701, 'PURCHASEORDERDELETE', 'Delete Purchase Orders');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (702, 'PAYABLEINVOICEAPPROVE', 'Approve Supplier Invoices');
INSERT INTO PayableManager (Oid, ManagePurchaseOrderSecurityRole, DeletePurchaseOrderSecurityRole, ApprovePayableInvoiceSecurityRole, MonthEndingDate, PermittedRoundingVarianceAmount) VALUES (1, 700, 701, 702, '2026-01-31 00:00:00', 0.05);
-- End of issue 7

-- Issue 8: Payables
-- End of issue 8

-- Issue 9: Receivable invoices and reports
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (900, 'VIEWINVOICEBROWSE', 'View Invoice Browse');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (901, 'PRINTSENDINVOICE', 'Print Send Invoice');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (902, 'OVERDUEMANAGEMENT', 'Overdue Management');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (903, 'OVERDUEACCOUNTREPORT', 'Overdue Account Report');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (904, 'STOCKCONFIDENTIALREPORT', 'Stock Confidential Report');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (905, 'INVOICEANALYSISREPORT', 'Invoice Analysis Report');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (906, 'PACKINGSLIPANALYSISREPORT', 'Packing Slip Analysis Report');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (907, 'MARGINSUMMARYREPORT', 'Margin Summary Report');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (908, 'INTERCOMPANYCHARGING', 'Inter Company Charging');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (909, 'BACKOFFICEADMINISTRATOR', 'Back Office Administrator');
INSERT INTO AccountType (Oid, Code, Description, AccountTypeGroup) VALUES (900, 'DEBTORS', 'Debtors', 1);
INSERT INTO ReceivableManager (Oid, AccountTypeGroup, MonthEndingDate, ViewInvoiceBrowseSecurityRole, PrintSendInvoiceSecurityRole, OverdueManagementSecurityRole, ReceivableOverdueAccountReportSecurityRole, ReceivableStockConfidentialReportSecurityRole, InvoiceAnalysisReportSecurityRole, PackingSlipAnalysisReportSecurityRole, InterCompanyChargingSecurityRole) VALUES (1, 1, '2026-11-30 00:00:00', 900, 901, 902, 903, 904, 905, 906, 908);
INSERT INTO EmailManager (Oid, SMTPHost, SMTPPort, DefaultEmailAddress, DefaultEmailSenderName, IncomingEmailCommunicationType, POP3Host, POP3Port) VALUES (1, 'localhost', 25, 'admin@localhost', 'Administrator', 2, 'localhost', 110);
UPDATE DatabaseManager SET BackOfficeAdministratorSecurityRole = 909, DefaultBranch = 1;
-- End of issue 9

-- Issue 10: Contacts
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (1000, 'COMMUNICATIONUPDATE', 'Communication Update');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (1001, 'DATABASEMAINTENANCE', 'Database Maintenance');
INSERT INTO CommunicationType (Oid, Code, Description, UpdateSecurityRole) VALUES (1, 'MEMO', 'Memo', 1000);
INSERT INTO CommunicationType (Oid, Code, Description, UpdateSecurityRole) VALUES (2, 'EMAIL', 'Email', 1000);
INSERT INTO CommunicationType (Oid, Code, Description, UpdateSecurityRole) VALUES (3, 'LETTER', 'Letter', 1000);
UPDATE DatabaseManager SET DatabaseMaintenanceSecurityRole = 1001;
-- End of issue 10

-- Issue 11: Accounts, cash book, payroll, administration
UPDATE DatabaseManager SET QuantityDecimalPlaces = 2, PriceDecimalPlaces = 2;
INSERT INTO PayManager (Oid) VALUES (1);
-- End of issue 11

-- ADMIN holds every security role.
INSERT INTO UserSecurityRole ([User], SecurityRole) SELECT 1, Oid FROM SecurityRole;
