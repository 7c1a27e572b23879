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
ALTER TABLE DatabaseManager ADD DefaultCurrency INT;
ALTER TABLE Account ADD Currency INT;
ALTER TABLE Account ADD AccountStopped BIT NOT NULL DEFAULT 0;
ALTER TABLE Account ADD InternalNotes TEXT;
ALTER TABLE Stock ADD StockControl INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD PurchaseControl INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD IsKit BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD IsMiscStock BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD IsFreightItem BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD SellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD LastPurchaseCostPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD BuyingInstructions TEXT;
ALTER TABLE Stock ADD PurchasesGeneralLedgerAccount INT;
ALTER TABLE PayableInvoice ADD SupplierInvoiceNo VARCHAR(50);
ALTER TABLE PayableInvoice ADD InvoiceDate DATETIME;
ALTER TABLE PayableInvoice ADD DueDate DATETIME;
ALTER TABLE PayableInvoice ADD Branch INT;
ALTER TABLE PayableInvoice ADD PurchaseOrderDetails VARCHAR(255);
ALTER TABLE PayableInvoice ADD RoundingAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoice ADD ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoice ADD TaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoice ADD IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoice ADD ExchangeRate DECIMAL(18,6) NOT NULL DEFAULT 1;
ALTER TABLE PayableInvoice ADD DisputedAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoice ADD DisputedReason TEXT;
ALTER TABLE PayableInvoice ADD EnteredByStaff INT;
ALTER TABLE PayableInvoiceLine ADD DeliveryNote INT;
ALTER TABLE PayableInvoiceLine ADD DeliveryNoteLine INT;
ALTER TABLE PayableInvoiceLine ADD GeneralLedgerAccount INT;
ALTER TABLE PayableInvoiceLine ADD OverrideBranch INT;
ALTER TABLE PayableInvoiceLine ADD Rebate INT;
ALTER TABLE PayableInvoiceLine ADD SortOrder INT;
ALTER TABLE PayableInvoiceLine ADD Tax INT;
ALTER TABLE PayableInvoiceLine ADD TaxPercent DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoiceLine ADD DiscountedPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoiceLine ADD ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoiceLine ADD TaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoiceLine ADD IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE PayableInvoiceLine ADD CalulatedLocalCurrencyUnitCost DECIMAL(18,4) NOT NULL DEFAULT 0;

CREATE TABLE AccountType (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	Description VARCHAR(100),
	DefaultTax INT
);

CREATE TABLE GeneralLedgerAccount (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100)
);

CREATE TABLE Tax (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	TaxRate1 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxDecimalPlace1 INT NOT NULL DEFAULT 2,
	TaxRate2 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxDecimalPlace2 INT NOT NULL DEFAULT 2,
	Tax2IncludesTax1 BIT NOT NULL DEFAULT 0,
	TaxRate3 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxDecimalPlace3 INT NOT NULL DEFAULT 2,
	Tax3IncludesTax1 BIT NOT NULL DEFAULT 0,
	Tax3IncludesTax2 BIT NOT NULL DEFAULT 0
);

CREATE TABLE Currency (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100)
);

CREATE TABLE CurrencyExchangeRate (
	Oid INTEGER PRIMARY KEY,
	Currency INT NOT NULL,
	RateDate DATETIME NOT NULL,
	ExchangeRate DECIMAL(18,6) NOT NULL DEFAULT 1
);

CREATE TABLE ContactPoint (
	Oid INTEGER PRIMARY KEY,
	Entity INT,
	Type INT NOT NULL DEFAULT 0,
	Description VARCHAR(100),
	DeliveryAddress VARCHAR(255),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE EmailManager (
	Oid INTEGER PRIMARY KEY,
	SMTPHost VARCHAR(100),
	SMTPPort INT,
	SMTPUserName VARCHAR(100),
	SMTPPassword VARCHAR(100),
	SMTPEnableSSL BIT NOT NULL DEFAULT 0,
	DefaultEmailAddress VARCHAR(255),
	DefaultEmailSenderName VARCHAR(100)
);

CREATE TABLE Communication (
	Oid INTEGER PRIMARY KEY,
	Account INT,
	ContactPoint INT,
	Description VARCHAR(255),
	BodyNotes TEXT,
	TransportMethod INT NOT NULL DEFAULT 0,
	TransportDateTime DATETIME,
	EnteredByStaff INT,
	EnteredDateTime DATETIME,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE PayableAccount (
	Oid INTEGER PRIMARY KEY,
	SpecialBuyingInstructions TEXT,
	DefaultPurchaseOrderDeliveryType INT NOT NULL DEFAULT 0,
	PurchaseOrderContactPoint INT,
	NationalSupplier INT,
	FreightValue DECIMAL(18,2) NOT NULL DEFAULT 0,
	FreightContractReference VARCHAR(50),
	UrgentFreightValue DECIMAL(18,2) NOT NULL DEFAULT 0,
	UrgentFreightContractReference VARCHAR(50),
	MinimumValueFreightFree DECIMAL(18,2) NOT NULL DEFAULT 0,
	CreateOneInvoicePerDeliveryNote BIT NOT NULL DEFAULT 0,
	InvoiceCostIsTrueCost BIT NOT NULL DEFAULT 0
);

CREATE TABLE PayableManager (
	Oid INTEGER PRIMARY KEY,
	ManagePurchaseOrderSecurityRole INT,
	DeletePurchaseOrderSecurityRole INT,
	ApprovePayableInvoiceSecurityRole INT,
	PurchaseOrderAlwaysEnablePriceEdit BIT NOT NULL DEFAULT 0,
	AllowOutOfBranchPayableContracts BIT NOT NULL DEFAULT 0,
	AutoApproveBestContractForQuantity BIT NOT NULL DEFAULT 0,
	PurchaseOrderShouldTabToInternalNotes BIT NOT NULL DEFAULT 0,
	MonthEndingDate DATETIME,
	PermittedRoundingVarianceAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	QuickInvoiceFreightInwardsGeneralLedgerAccount INT,
	QuickInvoiceGSTGeneralLedgerAccount INT,
	QuickInvoiceCustomsGSTGeneralLedgerAccount INT,
	QuickInvoiceNoGSTTax INT,
	CreditRequestNonStock INT,
	PayableInvoiceCostAdjustmentMethod INT NOT NULL DEFAULT 0
);

CREATE TABLE PayableStock (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	PayableAccount INT NOT NULL,
	SupplierPackSizeOptions VARCHAR(255)
);

CREATE TABLE PayableContract (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	PayableAccount INT,
	Branch INT,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	SupplierContractRef VARCHAR(50),
	Rebate INT,
	MinimumOrderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	StartDate DATETIME,
	EndDate DATETIME
);

CREATE TABLE Rebate (
	Oid INTEGER PRIMARY KEY,
	Stock INT,
	Description VARCHAR(100),
	RebatePercent DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE StockManager (
	Oid INTEGER PRIMARY KEY,
	FreightInwardsChargeStock INT,
	PurchasesGeneralLedgerAccount INT
);

CREATE TABLE StockBranch (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	Branch INT NOT NULL,
	OnHand DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE StockBranchMonth (
	Oid INTEGER PRIMARY KEY,
	StockBranch INT NOT NULL,
	GLMonthEndDate DATETIME NOT NULL,
	SoldQuantity DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE SalesOrder (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	ReceivableAccount INT,
	ClientOrderNo VARCHAR(50),
	EnteredDateTime DATETIME,
	EditLockByUser INT,
	EditLockDateTime DATETIME
);

CREATE TABLE SalesOrderLine (
	Oid INTEGER PRIMARY KEY,
	SalesOrder INT NOT NULL
);

CREATE TABLE PurchaseOrder (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	PurchaseOrderNo VARCHAR(20),
	PayableAccount INT,
	Branch INT,
	Staff INT,
	OrderDate DATETIME,
	ExpectedDeliveryDate DATETIME,
	ExpectedPaymentDate DATETIME,
	PurchaseOrderStatus INT NOT NULL DEFAULT 0,
	PurchaseOrderDeliveryType INT NOT NULL DEFAULT 0,
	TransportContactPoint INT,
	TransportDateTime DATETIME,
	ReceivableAccount INT,
	SalesOrder INT,
	ReceivableClientOrderNo VARCHAR(50),
	ReceivableClientOrderedBy VARCHAR(100),
	SupplierContractRef VARCHAR(50),
	SpecialDeliveryAddress TEXT,
	SupplierNotes TEXT,
	InternalNotes TEXT,
	Truck INT,
	TotalExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	TotalIncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE PurchaseOrderLine (
	Oid INTEGER PRIMARY KEY,
	PurchaseOrder INT NOT NULL,
	SortOrder INT,
	Stock INT,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	SuppliedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	NotYetSuppliedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountedPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	Tax INT,
	TaxPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	SupplierContractRef VARCHAR(50),
	Rebate INT,
	ReceivablePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	SupplierPackSize VARCHAR(50),
	SupplierNotes VARCHAR(255),
	ExpectedDeliveryDate DATETIME,
	OverridePurchasesGeneralLedgerAccount INT
);

CREATE TABLE PurchaseOrderLineAllocation (
	Oid INTEGER PRIMARY KEY,
	PurchaseOrderLine INT NOT NULL,
	SalesOrderLine INT,
	ReceivableAccount INT,
	ReceivableQuantityRequired DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReceivableQuantitySupplied DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE DeliveryNote (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	PurchaseOrder INT NOT NULL,
	Branch INT,
	SupplierDeliveryNote VARCHAR(50),
	ReceivedDateTime DATETIME,
	ReceivedInByStaff INT,
	PayableInvoice INT,
	InternalNotes TEXT,
	ExchangeRate DECIMAL(18,6) NOT NULL DEFAULT 1,
	IsGoodsReturnNote BIT NOT NULL DEFAULT 0,
	ReturnsType INT NOT NULL DEFAULT 0,
	SupplierGoodsReturnAuthority VARCHAR(50),
	ReturnReason TEXT,
	ReturnMethod VARCHAR(100),
	ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	TotalTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE DeliveryNoteLine (
	Oid INTEGER PRIMARY KEY,
	DeliveryNote INT NOT NULL,
	PurchaseOrderLine INT,
	Stock INT,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0
);

-- End of issue 7

-- Issue 8: Payables
-- End of issue 8

-- Issue 9: Receivable invoices and reports
-- End of issue 9

-- Issue 10: Contacts
-- End of issue 10

-- Issue 11: Accounts, cash book, payroll, administration
-- End of issue 11
