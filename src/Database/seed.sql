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
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (300, 'STOCKMAINTENANCE', 'Stock Maintenance');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (301, 'STOCKREPORTS', 'Stock Reports');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (302, 'STOCKADJUSTQUANTITY', 'Stock Adjustment Quantity');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (303, 'STOCKBRANCHCLEARANCE', 'Stock Branch Clearance');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (304, 'BINLOCATIONMAINTENANCE', 'Bin Location Maintenance');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (305, 'STOCKMANAGEMENTREPORT', 'Stock Management Report');
INSERT INTO SecurityRole (Oid, Code, Description) VALUES (306, 'DATABASEMAINTENANCE', 'Database Maintenance');
INSERT INTO StockManager (Oid, MaintenanceSecurityRole, ReportSecurityRole, StockAdjustmentQuantitySecurityRole, StockBranchClearanceSecurityRole,
	BinLocationMaintenanceSecurityRole, StockManagementReportSecurityRole) VALUES (1, 300, 301, 302, 303, 304, 305);
UPDATE DatabaseManager SET DatabaseMaintenanceSecurityRole = 306;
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
-- End of issue 8

-- Issue 9: Receivable invoices and reports
-- End of issue 9

-- Issue 10: Contacts
-- End of issue 10

-- Issue 11: Accounts, cash book, payroll, administration
-- End of issue 11

-- ADMIN holds every security role.
INSERT INTO UserSecurityRole ([User], SecurityRole) SELECT 1, Oid FROM SecurityRole;
