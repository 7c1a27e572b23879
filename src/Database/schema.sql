-- The program's database: every table and column the program reads or writes. T-SQL types that
-- give the .NET types the code expects (BIT -> bool, DATETIME -> DateTime, DECIMAL -> decimal,
-- INT -> int). Oid is each table's key; a new row gets the next Oid when it is saved.

CREATE TABLE Company (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE Branch (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Company INT,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE Staff (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Branch INT,
	EmailAddress VARCHAR(255),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE StaffInputBranch (
	Oid INTEGER PRIMARY KEY,
	Staff INT NOT NULL,
	Branch INT NOT NULL
);

CREATE TABLE StaffReportingBranch (
	Oid INTEGER PRIMARY KEY,
	Staff INT NOT NULL,
	Branch INT NOT NULL
);

CREATE TABLE [User] (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Staff INT,
	IsAdmin BIT NOT NULL DEFAULT 0,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE SecurityRole (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(40) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE UserSecurityRole (
	Oid INTEGER PRIMARY KEY,
	[User] INT NOT NULL,
	SecurityRole INT NOT NULL
);

CREATE TABLE DatabaseManager (
	Oid INTEGER PRIMARY KEY,
	Name VARCHAR(100),
	ErrorLogPathAndFilename VARCHAR(255),
	IsTransportSystemActive BIT NOT NULL DEFAULT 0
);

CREATE TABLE TransportManager (
	Oid INTEGER PRIMARY KEY,
	MaintenanceSecurityRole INT
);

CREATE TABLE GeneralLedgerManager (
	Oid INTEGER PRIMARY KEY,
	FinancialEndOfYearDate DATETIME
);

CREATE TABLE Entity (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE Account (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	MainEntity INT,
	AccountType INT,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE AccountTransaction (
	Oid INTEGER PRIMARY KEY,
	Account INT,
	TransactionDate DATETIME,
	Reference VARCHAR(100),
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE Stock (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(40) NOT NULL,
	Description VARCHAR(255),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE ReceivableInvoice (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	ReceivableAccount INT,
	AccountTransaction INT
);

CREATE TABLE ReceivableInvoiceLine (
	Oid INTEGER PRIMARY KEY,
	ReceivableInvoice INT NOT NULL,
	Stock INT,
	Truck INT,
	Description VARCHAR(255),
	Unit VARCHAR(20),
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountedPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE PayableInvoice (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	PayableAccount INT,
	AccountTransaction INT
);

CREATE TABLE PayableInvoiceLine (
	Oid INTEGER PRIMARY KEY,
	PayableInvoice INT NOT NULL,
	Stock INT,
	Truck INT,
	Description VARCHAR(255),
	Unit VARCHAR(20),
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE Truck (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	MakeModelDescription VARCHAR(200),
	Active BIT NOT NULL DEFAULT 0,
	AirCleanerSpecifications VARCHAR(100),
	Attachments VARCHAR(255),
	BatteryAmpHour INT,
	BatteryMake VARCHAR(100),
	BatteryModel VARCHAR(100),
	BatterySerialNumber VARCHAR(100),
	BatteryVoltage INT,
	BatteryYear INT,
	BrakeType INT NOT NULL DEFAULT 0,
	Branch INT,
	CapacityKg INT,
	ChargerHours INT,
	ChargerMake VARCHAR(100),
	ChargerModel VARCHAR(100),
	ChargerSerialNumber VARCHAR(100),
	ChargerType INT NOT NULL DEFAULT 0,
	CoolantQuantity DECIMAL(18,4),
	CoolantSpecifications VARCHAR(100),
	Description VARCHAR(255),
	DifferentialOilQuantity DECIMAL(18,4),
	DifferentialOilSpecifications VARCHAR(100),
	DriveChainType INT NOT NULL DEFAULT 0,
	DriveControlType INT NOT NULL DEFAULT 0,
	EngineCylinderCount INT,
	EngineMake VARCHAR(100),
	EngineModel VARCHAR(100),
	EngineOilQuantity DECIMAL(18,4),
	EngineOilSpecifications VARCHAR(100),
	FanbeltSpecifications VARCHAR(100),
	Forks VARCHAR(255),
	FuelFilterSpecifications VARCHAR(100),
	FuelType INT NOT NULL DEFAULT 0,
	HasWofCof BIT NOT NULL DEFAULT 0,
	HydraulicFilterSpecifications VARCHAR(100),
	HydraulicOilQuantity DECIMAL(18,4),
	HydraulicOilSpecifications VARCHAR(100),
	InOut INT NOT NULL DEFAULT 0,
	LastMachineHoursReadingDate DATETIME,
	LastOdometerReading INT,
	LastOdometerReadingDate DATETIME,
	LeaseEndDate DATETIME,
	LeaseRate DECIMAL(18,4),
	LeaseRateFrequency INT NOT NULL DEFAULT 0,
	LeaseReceivableAccount INT,
	LeaseStartDate DATETIME,
	LoadCentreMm INT,
	Location VARCHAR(255),
	MachineHours INT,
	Make VARCHAR(100),
	MastFreeLift DECIMAL(18,4),
	MastLiftHeight DECIMAL(18,4),
	MastLoweredHeight DECIMAL(18,4),
	MastMake VARCHAR(100),
	MastModel VARCHAR(100),
	MastType INT NOT NULL DEFAULT 0,
	Model VARCHAR(255),
	ModelYear VARCHAR(255),
	NextFilterDate DATETIME,
	NextGearboxAndDiffDate DATETIME,
	NextGreaseDate DATETIME,
	NextRegistrationDate DATETIME,
	NextWofCofDate DATETIME,
	Notes TEXT,
	OdometerDueKm INT,
	OilFilterSpecifications VARCHAR(100),
	RegistrationNo VARCHAR(100),
	Service1 INT,
	Service2 INT,
	Service3 INT,
	Service4 INT,
	Service5 INT,
	Service6 INT,
	Service7 INT,
	Service8 INT,
	SideShift BIT NOT NULL DEFAULT 0,
	SteeringType INT NOT NULL DEFAULT 0,
	TareWeight INT,
	TransmissionFilterSpecifications VARCHAR(100),
	TransmissionOilQuantity DECIMAL(18,4),
	TransmissionOilSpecifications VARCHAR(100),
	Type INT NOT NULL DEFAULT 0,
	TyreDriveSize VARCHAR(100),
	TyreDriveType INT NOT NULL DEFAULT 0,
	TyreSteerSize VARCHAR(100),
	TyreSteerType INT NOT NULL DEFAULT 0,
	VinOrSerialNo VARCHAR(100)
);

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
ALTER TABLE DatabaseManager ADD DefaultCurrency INT;
ALTER TABLE DatabaseManager ADD EndOfDayLastRunTime DATETIME;
ALTER TABLE DatabaseManager ADD IsAdvertisingSystemActive BIT NOT NULL DEFAULT 0;
ALTER TABLE Entity ADD EmailAddress VARCHAR(255);
ALTER TABLE Account ADD Balance DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE Account ADD Currency INT;
ALTER TABLE Account ADD Branch INT;
ALTER TABLE Account ADD Company INT;
ALTER TABLE Account ADD Department INT;
ALTER TABLE Account ADD ApprovedPaymentAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE Account ADD DirectCreditBankAccount INT;
ALTER TABLE Account ADD DirectCreditBankReference VARCHAR(50);
ALTER TABLE Account ADD RemittanceAdviceNotes TEXT;
ALTER TABLE AccountTransaction ADD AccountTransactionType INT;
ALTER TABLE AccountTransaction ADD DueDate DATETIME;
ALTER TABLE AccountTransaction ADD Description VARCHAR(255);
ALTER TABLE AccountTransaction ADD OurReference VARCHAR(50);
ALTER TABLE AccountTransaction ADD YourReference VARCHAR(50);
ALTER TABLE AccountTransaction ADD UnallocatedAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE AccountTransaction ADD DisputedAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE AccountTransaction ADD TaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE AccountTransaction ADD EnteredByStaff INT;
ALTER TABLE AccountTransaction ADD EnteredDateTime DATETIME;
ALTER TABLE PayableInvoice ADD UrgentPayment BIT NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoice ADD Branch INT;
ALTER TABLE PayableInvoice ADD InvoiceDate DATETIME;
ALTER TABLE PayableInvoice ADD DueDate DATETIME;
ALTER TABLE PayableInvoice ADD SupplierInvoiceNo VARCHAR(50);
ALTER TABLE PayableInvoice ADD OurReference VARCHAR(50);
ALTER TABLE PayableInvoice ADD Description VARCHAR(255);
ALTER TABLE PayableInvoice ADD RoundingAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoice ADD ExchangeRate DECIMAL(18,6) NOT NULL DEFAULT 1;
ALTER TABLE PayableInvoice ADD IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoice ADD EnteredByStaff INT;
ALTER TABLE PayableInvoiceLine ADD GeneralLedgerAccount INT;
ALTER TABLE PayableInvoiceLine ADD Branch INT;
ALTER TABLE PayableInvoiceLine ADD Tax INT;
ALTER TABLE PayableInvoiceLine ADD ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoiceLine ADD TaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoiceLine ADD IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0;

CREATE TABLE Currency (Oid INTEGER PRIMARY KEY, Code VARCHAR(10) NOT NULL, Description VARCHAR(100), ExchangeRate DECIMAL(18,6) NOT NULL DEFAULT 1);
CREATE TABLE Tax (Oid INTEGER PRIMARY KEY, Code VARCHAR(20) NOT NULL, Description VARCHAR(100), TaxRate1 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxRate2 DECIMAL(18,4) NOT NULL DEFAULT 0, TaxRate3 DECIMAL(18,4) NOT NULL DEFAULT 0);
CREATE TABLE AccountTypeGroup (Oid INTEGER PRIMARY KEY, Code VARCHAR(20) NOT NULL, Description VARCHAR(100));
CREATE TABLE AccountType (Oid INTEGER PRIMARY KEY, Code VARCHAR(20) NOT NULL, Description VARCHAR(100), AccountTypeGroup INT, DefaultTax INT,
	DefaultCashPaymentAccountTransactionType INT, ControlGeneralLedgerAccount INT);
CREATE TABLE AccountTransactionType (Oid INTEGER PRIMARY KEY, Code VARCHAR(20) NOT NULL, Description VARCHAR(100), Tax INT);
CREATE TABLE AccountTransactionAllocation (Oid INTEGER PRIMARY KEY, FromAccountTransaction INT NOT NULL, ToAccountTransaction INT NOT NULL,
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0, AllocationDate DATETIME, EnteredByStaff INT);
CREATE TABLE AccountMonth (Oid INTEGER PRIMARY KEY, Account INT NOT NULL, MonthEndingDate DATETIME, Debits DECIMAL(18,2) NOT NULL DEFAULT 0,
	Credits DECIMAL(18,2) NOT NULL DEFAULT 0, ClosingBalance DECIMAL(18,2) NOT NULL DEFAULT 0);
CREATE TABLE AccountOtherPartyTransaction (Oid INTEGER PRIMARY KEY, Account INT NOT NULL, OurReference VARCHAR(50), YourReference VARCHAR(50),
	TransactionDate DATETIME, Amount DECIMAL(18,2) NOT NULL DEFAULT 0, AccountTransaction INT, EnteredDateTime DATETIME);
CREATE TABLE PayableAccount (Oid INTEGER PRIMARY KEY, DefaultNonStockGeneralLedgerAccount INT);
CREATE TABLE PayableContract (Oid INTEGER PRIMARY KEY, PayableAccount INT NOT NULL, Stock INT NOT NULL, Branch INT, SupplierContractRef VARCHAR(50),
	Price DECIMAL(18,4) NOT NULL DEFAULT 0, DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0, MinimumOrderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	StartDate DATETIME, EndDate DATETIME);
CREATE TABLE PayableManager (Oid INTEGER PRIMARY KEY, AccountTypeGroup INT, AccountsPayableFromEmailAddress VARCHAR(255), CashBookBankAccount INT,
	ContractMaintenanceSecurityRole INT, ManagePaymentSecurityRole INT, ViewSecurityRole INT, ReportSecurityRole INT,
	ApprovePayableInvoiceSecurityRole INT, ManagePurchaseOrderSecurityRole INT, MonthEndingDate DATETIME,
	PermittedRoundingVarianceAmount DECIMAL(18,2) NOT NULL DEFAULT 0, AllowOutOfBranchPayableContracts BIT NOT NULL DEFAULT 0,
	AutoApproveBestContractForQuantity BIT NOT NULL DEFAULT 0);
CREATE TABLE ReceivableManager (Oid INTEGER PRIMARY KEY, MonthEndingDate DATETIME);
CREATE TABLE GeneralLedgerAccount (Oid INTEGER PRIMARY KEY, Code VARCHAR(20) NOT NULL, Description VARCHAR(100));
CREATE TABLE GeneralLedgerTransaction (Oid INTEGER PRIMARY KEY, GeneralLedgerAccount INT NOT NULL, TransactionDate DATETIME, Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
	Reference VARCHAR(100), Source VARCHAR(50), SourceOid INT);
CREATE TABLE BankAccount (Oid INTEGER PRIMARY KEY, Entity INT, Currency INT, BankName VARCHAR(100), BranchName VARCHAR(100), AccountName VARCHAR(100),
	BankNumber VARCHAR(2), BranchNumber VARCHAR(4), AccountNumber VARCHAR(7), Suffix VARCHAR(3));
CREATE TABLE CashBookBankAccount (Oid INTEGER PRIMARY KEY, Code VARCHAR(20) NOT NULL, Description VARCHAR(100), GeneralLedgerAccount INT);
CREATE TABLE CashBookStatementTransaction (Oid INTEGER PRIMARY KEY, CashBookBankAccount INT, TransactionDate DATETIME, Code VARCHAR(50), Particulars VARCHAR(50),
	Reference VARCHAR(50), Amount DECIMAL(18,2) NOT NULL DEFAULT 0, EnteredByStaff INT, EnteredDateTime DATETIME, Posted BIT NOT NULL DEFAULT 0);
CREATE TABLE CashBookStatementTransactionAnalysis (Oid INTEGER PRIMARY KEY, CashBookStatementTransaction INT NOT NULL, Account INT, AccountTransactionType INT,
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0, BankAccount INT, BankReference VARCHAR(50), Branch INT, Company INT, Department INT, Description VARCHAR(255),
	EnteredByStaff INT, EnteredDateTime DATETIME, Reference VARCHAR(50), Tax INT, TaxAmount1 DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount2 DECIMAL(18,2) NOT NULL DEFAULT 0, TaxAmount3 DECIMAL(18,2) NOT NULL DEFAULT 0, TransactionDate DATETIME, CreatedAccountTransaction INT);
CREATE TABLE CommunicationType (Oid INTEGER PRIMARY KEY, Code VARCHAR(20) NOT NULL, Description VARCHAR(100), TransportMethod INT NOT NULL DEFAULT 0);
CREATE TABLE CommunicationManager (Oid INTEGER PRIMARY KEY, OutboundCommunicationType INT);
CREATE TABLE Communication (Oid INTEGER PRIMARY KEY, Account INT, Entity INT, CommunicationType INT, Staff INT, Description VARCHAR(255), EmailAddress VARCHAR(255),
	Subject VARCHAR(255), Body TEXT, TransportMethod INT NOT NULL DEFAULT 0, TransportDateTime DATETIME, CreatedDateTime DATETIME);
CREATE TABLE EmailManager (Oid INTEGER PRIMARY KEY, SMTPHost VARCHAR(100), SMTPPort INT, SMTPEnableSSL BIT NOT NULL DEFAULT 0, SMTPUserName VARCHAR(100),
	SMTPPassword VARCHAR(100), DefaultEmailAddress VARCHAR(255), DefaultEmailSenderName VARCHAR(100));
CREATE TABLE BinLocation (Oid INTEGER PRIMARY KEY, Code VARCHAR(20) NOT NULL, Description VARCHAR(100), Branch INT);
ALTER TABLE Stock ADD FullDescription VARCHAR(255);
ALTER TABLE Stock ADD SellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD StandardCostPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD PreferredPayableAccount INT;
ALTER TABLE Stock ADD LifeCycle INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD StockPolicy INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD PurchaseControl INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD IsMiscStock BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD BuyingInstructions TEXT;
CREATE TABLE StockBranch (Oid INTEGER PRIMARY KEY, Stock INT NOT NULL, Branch INT NOT NULL, OnHand DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReorderLevel DECIMAL(18,4) NOT NULL DEFAULT 0, ShouldOrderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0, OnOrderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	PendingOrderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0, ReorderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	CurrentAverageCost DECIMAL(18,4) NOT NULL DEFAULT 0);
CREATE TABLE StockBranchMonth (Oid INTEGER PRIMARY KEY, StockBranch INT NOT NULL, GLMonthEndDate DATETIME, SalesQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	TransferOutTransitQuantity DECIMAL(18,4) NOT NULL DEFAULT 0, TransferOutConfirmedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0);
CREATE TABLE StockBranchBinLocation (Oid INTEGER PRIMARY KEY, StockBranch INT NOT NULL, BinLocation INT NOT NULL);
CREATE TABLE PurchaseOrder (Oid INTEGER PRIMARY KEY, PurchaseOrderNo VARCHAR(20), PayableAccount INT, Branch INT, Staff INT, OrderDate DATETIME, InternalNotes TEXT,
	PurchaseOrderStatus INT NOT NULL DEFAULT 0, ExpectedDeliveryDate DATETIME);
CREATE TABLE PurchaseOrderLine (Oid INTEGER PRIMARY KEY, PurchaseOrder INT NOT NULL, Stock INT, Description VARCHAR(255), Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0, DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0, Tax INT, ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0, SortOrder INT NOT NULL DEFAULT 0, SupplierContractRef VARCHAR(50), SupplierNotes VARCHAR(255),
	NotYetSuppliedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0, ExpectedDeliveryDate DATETIME);
CREATE TABLE DeliveryNote (Oid INTEGER PRIMARY KEY, PurchaseOrder INT, Branch INT, DeliveryDate DATETIME, Reference VARCHAR(50), SupplierDeliveryNote VARCHAR(50),
	Notes TEXT, Staff INT, PayableInvoice INT);
CREATE TABLE DeliveryNoteLine (Oid INTEGER PRIMARY KEY, DeliveryNote INT NOT NULL, Stock INT, Description VARCHAR(255), Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0, DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0, Tax INT, ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0, IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0);
CREATE TABLE PayableStock (Oid INTEGER PRIMARY KEY, Stock INT NOT NULL, PayableAccount INT NOT NULL, SupplierPackSizeOptions VARCHAR(100));
ALTER TABLE Stock ADD IsKit BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD KeyProductIndicator INT NOT NULL DEFAULT 0;
ALTER TABLE ReceivableInvoice ADD Branch INT;
CREATE TABLE StockComponent (Oid INTEGER PRIMARY KEY, Stock INT NOT NULL, Component INT NOT NULL, Quantity DECIMAL(18,4) NOT NULL DEFAULT 0);
CREATE TABLE StockAdjustment (Oid INTEGER PRIMARY KEY, StockBranch INT NOT NULL, TransactionDate DATETIME, Description VARCHAR(255), AdjustQuantity DECIMAL(18,4) NOT NULL DEFAULT 0);
CREATE TABLE StockManager (Oid INTEGER PRIMARY KEY, KeyProductIndicatorForStockDays INT NOT NULL DEFAULT 0, StockDaysForKeyProduct INT NOT NULL DEFAULT 0,
	StockDaysForNonKeyProduct INT NOT NULL DEFAULT 0, MonthEndingDate DATETIME);
-- End of issue 8

-- Issue 9: Receivable invoices and reports
-- End of issue 9

-- Issue 10: Contacts
-- End of issue 10

-- Issue 11: Accounts, cash book, payroll, administration
-- End of issue 11
