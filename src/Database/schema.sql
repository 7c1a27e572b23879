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
ALTER TABLE Stock ADD DescriptionLineOne VARCHAR(255);
ALTER TABLE Stock ADD AlternateCode VARCHAR(40);
ALTER TABLE Stock ADD PowerbaseCode VARCHAR(40);
ALTER TABLE Stock ADD Brand VARCHAR(100);
ALTER TABLE Stock ADD ManufactureMarking VARCHAR(100);
ALTER TABLE Stock ADD UnitDescription VARCHAR(20);
ALTER TABLE Stock ADD AdditionalKeywords VARCHAR(255);
ALTER TABLE Stock ADD BuyingInstructions VARCHAR(255);
ALTER TABLE Stock ADD DescriptionLocked BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD SellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD SellingPriceLocked BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD StandardCostPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD OnHand DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD LastSellingPriceChangeDate DATETIME;
ALTER TABLE Stock ADD LastSignificantChangeDateTime DATETIME;
ALTER TABLE Stock ADD LastPriceFeedCheckedDateTime DATETIME;
ALTER TABLE Stock ADD LastPriceFeedStandardCostPriceUpdateDateTime DATETIME;
ALTER TABLE Stock ADD InitialAvailabilityDate DATETIME;
ALTER TABLE Stock ADD ObsoleteDate DATETIME;
ALTER TABLE Stock ADD ObsoleteDateLocked BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD LifeCycle INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD StockPolicy INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD StockControl INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD PurchaseControl INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD KeyProductIndicator INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD StockGroup INT;
ALTER TABLE Stock ADD StockGroupLocked BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD SecondaryStockGroup INT;
ALTER TABLE Stock ADD OverrideDiscountGroup INT;
ALTER TABLE Stock ADD OverrideDiscountGroupLocked BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD SecondaryDiscountGroup INT;
ALTER TABLE Stock ADD PreferredPayableAccount INT;
ALTER TABLE Stock ADD IsLinkedToNationalStockFile BIT NOT NULL DEFAULT 0;
ALTER TABLE DatabaseManager ADD IsDalderoVeldazoClient BIT NOT NULL DEFAULT 0;
ALTER TABLE DatabaseManager ADD IsPowerbaseVeldazoClient BIT NOT NULL DEFAULT 0;

CREATE TABLE StockManager (
	Oid INTEGER PRIMARY KEY,
	MaintenanceSecurityRole INT,
	StripStockCodeNpfSuffix BIT NOT NULL DEFAULT 0
);

CREATE TABLE StockGroup (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(40) NOT NULL,
	Description VARCHAR(100)
);

CREATE TABLE DiscountGroup (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(40) NOT NULL,
	Description VARCHAR(100),
	NpfMaintained BIT NOT NULL DEFAULT 0,
	NpfHighDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	NpfLowDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	NpfMeanDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	NpfModeDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE StockBarcode (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	Code VARCHAR(40) NOT NULL,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 1
);

CREATE TABLE PayableAccount (
	Oid INTEGER PRIMARY KEY,
	NationalSupplier INT NOT NULL DEFAULT 0,
	NationalStockUpdateStockCode BIT NOT NULL DEFAULT 0,
	NationalStockOverwriteAlternateCode BIT NOT NULL DEFAULT 0,
	NationalStockAlternateCodeUpdateAlternateCode BIT NOT NULL DEFAULT 0,
	NationalStockUpdateStockDescription BIT NOT NULL DEFAULT 0,
	NationalStockUpdateSellingPrice BIT NOT NULL DEFAULT 0,
	NationalStockUpdateStandardCostPrice BIT NOT NULL DEFAULT 0,
	NationalStockUpdateStockGroup BIT NOT NULL DEFAULT 0,
	NationalStockUpdateSecondaryStockGroup BIT NOT NULL DEFAULT 0,
	NationalStockUpdateDiscountGroup BIT NOT NULL DEFAULT 0,
	NationalStockUpdateSecondaryDiscountGroup BIT NOT NULL DEFAULT 0,
	NationalStockUpdateStockGroupAndDiscountDescription BIT NOT NULL DEFAULT 0
);

CREATE TABLE PayableStock (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	PayableAccount INT NOT NULL,
	SupplierStockCode VARCHAR(40),
	SupplierStockGroup VARCHAR(40),
	SupplierStockCategory VARCHAR(40),
	SupplierDiscountGroup VARCHAR(40),
	NationalSupplierOid INT NOT NULL DEFAULT 0,
	BuyingUnit DECIMAL(18,4) NOT NULL DEFAULT 0,
	SellingUnit DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE CommunicationType (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	StoragePath VARCHAR(255)
);

CREATE TABLE CommunicationManager (
	Oid INTEGER PRIMARY KEY,
	OutboundCommunicationType INT,
	TempDirectoryPath VARCHAR(255)
);

CREATE TABLE Communication (
	Oid INTEGER PRIMARY KEY,
	CommunicationType INT,
	Staff INT,
	EnteredByStaff INT,
	EnteredDateTime DATETIME,
	Entity INT,
	Account INT,
	Description VARCHAR(255),
	BodyNotes TEXT,
	TransportMethod INT NOT NULL DEFAULT 0,
	TransportDateTime DATETIME,
	Transported BIT NOT NULL DEFAULT 0,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE CommunicationAttachment (
	Oid INTEGER PRIMARY KEY,
	Communication INT NOT NULL,
	PathFilename VARCHAR(255) NOT NULL
);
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
