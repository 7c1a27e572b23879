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
ALTER TABLE Stock ADD AlternateCode VARCHAR(40);
ALTER TABLE Stock ADD PowerbaseCode VARCHAR(40);
ALTER TABLE Stock ADD DescriptionLineOne VARCHAR(255);
ALTER TABLE Stock ADD Brand VARCHAR(100);
ALTER TABLE Stock ADD ManufactureMarking VARCHAR(100);
ALTER TABLE Stock ADD AdditionalKeywords VARCHAR(255);
ALTER TABLE Stock ADD UnitDescription VARCHAR(40);
ALTER TABLE Stock ADD OnHand DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD SellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD SellingPriceLocked BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD StandardCostPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD NegotiatedCostPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD LastPurchaseCostPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD LastPurchaseCostPriceAdjusted DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD LastReceivedInCostPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD PreferredPayableAccount INT;
ALTER TABLE Stock ADD LastPurchasePayableAccount INT;
ALTER TABLE Stock ADD StockGroup INT;
ALTER TABLE Stock ADD SecondaryStockGroup INT;
ALTER TABLE Stock ADD OverrideDiscountGroup INT;
ALTER TABLE Stock ADD SecondaryDiscountGroup INT;
ALTER TABLE Stock ADD LifeCycle INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD StockPolicy INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD StockControl INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD PurchaseControl INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD PurchaseAuthorisation INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD BuyingInstructions VARCHAR(255);
ALTER TABLE Stock ADD IsKit BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD IsMiscStock BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD DoNotDisplayOnExternalPriceList BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD IsLinkedToNationalStockFile BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD InitialAvailabilityDate DATETIME;
ALTER TABLE Stock ADD LastSellingPriceChangeDate DATETIME;
ALTER TABLE Stock ADD LastSignificantChangeDateTime DATETIME;
ALTER TABLE Stock ADD LastPriceFeedCheckedDateTime DATETIME;
ALTER TABLE Stock ADD LastPurchasedDate DATETIME;
ALTER TABLE Stock ADD LastReceivedInDate DATETIME;
ALTER TABLE Stock ADD LastSoldDate DATETIME;
ALTER TABLE Account ADD Currency INT;

CREATE TABLE StockManager (
	Oid INTEGER PRIMARY KEY,
	MaintenanceSecurityRole INT,
	ReportSecurityRole INT,
	StockAdjustmentQuantitySecurityRole INT,
	StockBranchClearanceSecurityRole INT,
	BinLocationMaintenanceSecurityRole INT,
	StockManagementReportSecurityRole INT
);

ALTER TABLE DatabaseManager ADD DatabaseMaintenanceSecurityRole INT;

CREATE TABLE StockCategory (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	DiscountGroup INT,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE StockGroup (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	StockCategory INT,
	OverrideDiscountGroup INT,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE DiscountGroup (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE BinLocation (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE StockBranch (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	Branch INT NOT NULL,
	OnHand DECIMAL(18,4) NOT NULL DEFAULT 0,
	OnOrder DECIMAL(18,4) NOT NULL DEFAULT 0,
	CurrentAverageCost DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReorderLevel DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReorderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE StockBranchMonth (
	Oid INTEGER PRIMARY KEY,
	StockBranch INT NOT NULL,
	GLMonthEndDate DATETIME,
	ChangedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	SoldQuantity DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE StockBranchBinLocation (
	Oid INTEGER PRIMARY KEY,
	StockBranch INT NOT NULL,
	BinLocation INT NOT NULL,
	NewLabelRequired BIT NOT NULL DEFAULT 0
);

CREATE TABLE StockAdjustment (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	Branch INT NOT NULL,
	AdjustmentDate DATETIME,
	Reason VARCHAR(255),
	[User] INT,
	OldQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	NewQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	OldAverageCost DECIMAL(18,4) NOT NULL DEFAULT 0,
	NewAverageCost DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE StockBarcode (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	Code VARCHAR(40) NOT NULL
);

CREATE TABLE StockComponent (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	Component INT NOT NULL,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE StockList (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE StockListItem (
	Oid INTEGER PRIMARY KEY,
	StockList INT NOT NULL,
	Stock INT NOT NULL,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE PayableAccount (
	Oid INTEGER PRIMARY KEY,
	SpecialBuyingInstructions VARCHAR(255)
);

CREATE TABLE PayableManager (
	Oid INTEGER PRIMARY KEY,
	AccountTypeGroup INT,
	NonContractDefaultBuyPriceMethod INT NOT NULL DEFAULT 0
);

CREATE TABLE PayableStock (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	PayableAccount INT,
	SupplierStockCode VARCHAR(40),
	NationalSupplierOid INT
);

CREATE TABLE ReceivableStock (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	ReceivableAccount INT,
	ClientCode VARCHAR(40)
);

CREATE TABLE Currency (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(10) NOT NULL,
	Description VARCHAR(100)
);

CREATE TABLE CurrencyExchangeRate (
	Oid INTEGER PRIMARY KEY,
	Currency INT NOT NULL,
	[Date] DATETIME,
	Rate DECIMAL(18,6) NOT NULL DEFAULT 1
);

CREATE TABLE PurchaseOrder (
	Oid INTEGER PRIMARY KEY,
	PurchaseOrderNo VARCHAR(20),
	Branch INT,
	PayableAccount INT,
	OrderDate DATETIME,
	PurchaseOrderStatus INT NOT NULL DEFAULT 0
);

CREATE TABLE PurchaseOrderLine (
	Oid INTEGER PRIMARY KEY,
	PurchaseOrder INT NOT NULL,
	Stock INT,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE DeliveryNote (
	Oid INTEGER PRIMARY KEY,
	PurchaseOrder INT,
	PayableInvoice INT,
	ReceivedDateTime DATETIME
);

CREATE TABLE DeliveryNoteLine (
	Oid INTEGER PRIMARY KEY,
	DeliveryNote INT NOT NULL,
	PurchaseOrderLine INT,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0
);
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
