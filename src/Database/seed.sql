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

-- Stock
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (300, 'STOCKMAINTENANCE', 'Stock Maintenance');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (301, 'STOCKREPORTS', 'Stock Reports');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (302, 'STOCKADJUSTQUANTITY', 'Stock Adjustment Quantity');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (303, 'STOCKBRANCHCLEARANCE', 'Stock Branch Clearance');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (304, 'BINLOCATIONMAINTENANCE', 'Bin Location Maintenance');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (305, 'STOCKMANAGEMENTREPORT', 'Stock Management Report');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (306, 'DATABASEMAINTENANCE', 'Database Maintenance');
INSERT INTO StockManager (Oid, MaintenanceSecurityRole, ReportSecurityRole, StockAdjustmentQuantitySecurityRole, StockBranchClearanceSecurityRole, BinLocationMaintenanceSecurityRole, StockManagementReportSecurityRole, StripStockCodeNpfSuffix, StockMarginSummaryReportSecurityRole) VALUES (1, 300, 301, 302, 303, 304, 305, 0, 907);
UPDATE DatabaseManager SET DatabaseMaintenanceSecurityRole = 306;

-- National price file
UPDATE DatabaseManager SET IsDalderoVeldazoClient = 1, IsPowerbaseVeldazoClient = 1;
INSERT INTO CommunicationType (Oid, Code, Description, StoragePath) VALUES (4, 'OUTBOUND', 'Outbound', '');
INSERT INTO CommunicationManager (Oid, OutboundCommunicationType, TempDirectoryPath, MemoType) VALUES (1, 4, '', 1);

-- Customer accounts and quotes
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
INSERT INTO ReceivableManager (Oid, LowMarginThreshold, ContractMaintenanceSecurityRole, ContractViewSecurityRole, PointsMaintenanceSecurityRole, PointsViewSecurityRole, AccountCreateInvoiceSecurityRole, PrintSendInvoiceSecurityRole, AccountNoMarginCheckSecurityRole, SalesQuoteContractDepartmentSecurityRole, ViewAccountBalanceInSummarySecurityRole, RecurringInvoiceMaintenanceSecurityRole, SalesOrderPriceAndDiscountSecurityRole, SalesOrderCostPriceSecurityRole, MarginSecurityRole, CashSalesAllowDirectCredit, PackingSlipMustPrintOfficeCopy, MonthEndingDate, AccountTypeGroup, ViewInvoiceBrowseSecurityRole, OverdueManagementSecurityRole, ReceivableOverdueAccountReportSecurityRole, ReceivableStockConfidentialReportSecurityRole, InvoiceAnalysisReportSecurityRole, PackingSlipAnalysisReportSecurityRole, InterCompanyChargingSecurityRole) VALUES (1, 10, 500, 501, 502, 503, 504, 505, 506, 507, 508, 509, 600, 601, 602, 1, 0, DATEADD(DAY, -1, DATEADD(MONTH, 1, DATEADD(DAY, 1 - DATEPART(DAY, GETDATE()), GETDATE()))), 1, 900, 902, 903, 904, 905, 906, 908);
UPDATE DatabaseManager SET DefaultCompany = 1, DirectDebitSecurityRole = 510, BankAccountManagementSecurityRole = 511;
INSERT INTO Tax (Oid, Code, Description, TaxRate1) VALUES (1, 'GST', 'Goods and Services Tax 15%', 15);
INSERT INTO AccountType (Oid, Code, Description, DefaultTax) VALUES (1, 'TRADE', 'Trade Customer', 1);
INSERT INTO EmailManager (Oid, SMTPHost, SMTPPort, DefaultEmailAddress, DefaultEmailSenderName, IncomingEmailCommunicationType, POP3Host, POP3Port) VALUES (1, 'localhost', 25, 'admin@localhost', 'Main Company', 2, 'localhost', 110);

-- Sales orders
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (600, 'SALESORDERPRICE', 'Sales Order Price And Discount');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (601, 'SALESORDERCOST', 'Sales Order Cost Price');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (602, 'SALESORDERMARGIN', 'Sales Order Margin Approval');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (603, 'BRANCHMANAGER', 'Branch Manager');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (604, 'BRANCHADMINISTRATOR', 'Branch Administrator');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (605, 'DIRECTOROWNER', 'Director Owner');
UPDATE DatabaseManager SET BranchManagerSecurityRole = 603, BranchAdministratorSecurityRole = 604, DirectorOwnerSecurityRole = 605;
INSERT INTO PayableManager (Oid, AutoApproveBestContractForQuantity, AllowOutOfBranchPayableContracts, ManagePurchaseOrderSecurityRole, DeletePurchaseOrderSecurityRole, ApprovePayableInvoiceSecurityRole, MonthEndingDate, PermittedRoundingVarianceAmount, AccountTypeGroup, AccountsPayableFromEmailAddress, CashBookBankAccount, ManagePaymentSecurityRole, ContractMaintenanceSecurityRole, ViewSecurityRole, ReportSecurityRole) VALUES (1, 1, 1, 700, 701, 702, '2026-12-31 00:00:00', 0.05, 2, 'payables@localhost', 81, 800, 801, 802, 803);
INSERT INTO AccountTypeGroup (Oid, Code, Description) VALUES (1, 'TRADE', 'Trade');
UPDATE AccountType SET AccountTypeGroup = 1 WHERE Oid = 1;
INSERT INTO ReceivableAccountType (Oid, Code, Description) VALUES (1, 'TRADE', 'Trade');

-- Purchase orders
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (700, 'PURCHASEORDERMANAGE', 'Manage Purchase Orders');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (701, 'PURCHASEORDERDELETE', 'Delete Purchase Orders');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (702, 'PAYABLEINVOICEAPPROVE', 'Approve Supplier Invoices');

-- Payables
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (800, 'PAYABLEMANAGEPAYMENT', 'Payables Manage Payments');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (801, 'PAYABLECONTRACTMAINTENANCE', 'Payables Contract Maintenance');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (802, 'PAYABLEVIEW', 'Payables View');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (803, 'PAYABLEREPORT', 'Payables Reports');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (804, 'PAYABLEAPPROVEINVOICE', 'Payables Approve Supplier Invoices');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (805, 'PAYABLEMANAGEPURCHASEORDER', 'Payables Manage Purchase Orders');
UPDATE DatabaseManager SET DefaultCurrency = 1;
INSERT INTO Currency (Oid, Code, Description, ExchangeRate) VALUES (1, 'NZD', 'New Zealand Dollar', 1);
INSERT INTO Tax (Oid, Code, Description) VALUES (82, 'EXEMPT', 'No tax');
INSERT INTO AccountTypeGroup (Oid, Code, Description) VALUES (2, 'PAYABLE', 'Payable accounts');
INSERT INTO AccountTransactionType (Oid, Code, Description, Tax) VALUES (10, 'PINV', 'Supplier invoice', 1);
INSERT INTO AccountTransactionType (Oid, Code, Description, Tax) VALUES (11, 'PPAY', 'Supplier payment', 82);
INSERT INTO AccountTransactionType (Oid, Code, Description, Tax) VALUES (12, 'RINV', 'Customer invoice', 1);
INSERT INTO GeneralLedgerAccount (Oid, Code, Description) VALUES (81, '1000', 'Bank');
INSERT INTO GeneralLedgerAccount (Oid, Code, Description) VALUES (82, '2000', 'Trade creditors');
INSERT INTO GeneralLedgerAccount (Oid, Code, Description) VALUES (83, '6000', 'General expenses');
INSERT INTO GeneralLedgerAccount (Oid, Code, Description) VALUES (84, '2100', 'GST paid');
UPDATE PayableManager SET QuickInvoiceFreightInwardsGeneralLedgerAccount = 83, QuickInvoiceCustomsGSTGeneralLedgerAccount = 84, QuickInvoiceGSTGeneralLedgerAccount = 84, QuickInvoiceNoGSTTax = 82;
INSERT INTO AccountType (Oid, Code, Description, AccountTypeGroup, DefaultTax, DefaultCashPaymentAccountTransactionType, ControlGeneralLedgerAccount) VALUES (20, 'SUPPLIER', 'Trade suppliers', 2, 1, 11, 82);
INSERT INTO CashBookBankAccount (Oid, Code, Description, GeneralLedgerAccount) VALUES (81, 'CHEQUE', 'Cheque account', 81);
UPDATE StockManager SET MonthEndingDate = DATEADD(DAY, -1, DATEADD(MONTH, 1, DATEADD(DAY, 1 - DATEPART(DAY, GETDATE()), GETDATE())));

-- Receivable invoices and reports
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
UPDATE DatabaseManager SET BackOfficeAdministratorSecurityRole = 909, DefaultBranch = 1;

-- Contacts
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (1000, 'COMMUNICATIONUPDATE', 'Communication Update');
INSERT INTO CommunicationType (Oid, Code, Description, UpdateSecurityRole) VALUES (1, 'MEMO', 'Memo', 1000);
INSERT INTO CommunicationType (Oid, Code, Description, UpdateSecurityRole, TransportMethod) VALUES (2, 'EMAIL', 'Email', 1000, 300);
INSERT INTO CommunicationType (Oid, Code, Description, UpdateSecurityRole) VALUES (3, 'LETTER', 'Letter', 1000);

-- Accounts, cash book, payroll and administration
UPDATE DatabaseManager SET QuantityDecimalPlaces = 2, PriceDecimalPlaces = 2;
INSERT INTO PayManager (Oid) VALUES (1);

-- ADMIN holds every security role.
INSERT INTO UserSecurityRole ([User], SecurityRole) SELECT 1, Oid FROM SecurityRole;
