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
ALTER TABLE Account ADD ClientAccountNo VARCHAR(40);
ALTER TABLE Account ADD Branch INT;
ALTER TABLE Account ADD Company INT;
ALTER TABLE Account ADD Department INT;
ALTER TABLE Account ADD Currency INT;
ALTER TABLE Account ADD Region INT;
ALTER TABLE Account ADD Balance DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Account ADD CreditLimit DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Account ADD InternalNotes TEXT;
ALTER TABLE Account ADD OpenedDate DATETIME;
ALTER TABLE Account ADD ClosedDate DATETIME;
ALTER TABLE Account ADD Source INT NOT NULL DEFAULT 0;
ALTER TABLE Account ADD AccountStopped BIT NOT NULL DEFAULT 0;
ALTER TABLE Account ADD Audit INT;
ALTER TABLE Account ADD AccountInterestProfile INT;
ALTER TABLE Account ADD AutoAllocateTransactions BIT NOT NULL DEFAULT 0;
ALTER TABLE Account ADD Channel INT;
ALTER TABLE Account ADD Industry INT;
ALTER TABLE Account ADD TradingChain INT;
ALTER TABLE Account ADD CreditCardNumber VARCHAR(40);
ALTER TABLE Account ADD CreditCardStatementBalance BIT NOT NULL DEFAULT 0;
ALTER TABLE Account ADD CreditRating INT NOT NULL DEFAULT 0;
ALTER TABLE Account ADD DirectDebitBankAccount INT;
ALTER TABLE Account ADD DirectDebitBankReference VARCHAR(100);
ALTER TABLE Account ADD DirectDebitContactPoint INT;
ALTER TABLE Account ADD DirectDebitFrequency INT NOT NULL DEFAULT 0;
ALTER TABLE Account ADD DirectDebitNextAmount DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Account ADD DirectDebitNextDate DATETIME;
ALTER TABLE Account ADD DirectDebitStandardAmount DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Account ADD DirectDebitStandardNextDate DATETIME;
ALTER TABLE Account ADD DirectDebitStatementBalance BIT NOT NULL DEFAULT 0;
ALTER TABLE Account ADD DirectDebitStatementBalanceDiscount DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Account ADD DirectDebitSuspend BIT NOT NULL DEFAULT 0;
ALTER TABLE Account ADD LastPrimaryInitiatorTransactionAmount DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Account ADD LastPrimaryInitiatorTransactionDate DATETIME;
ALTER TABLE Account ADD LastSettlorTransactionAmount DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Account ADD LastSettlorTransactionDate DATETIME;
ALTER TABLE Account ADD OverrideAccountActualAddressContactPoint INT;
ALTER TABLE Entity ADD SecondaryCode VARCHAR(20);
ALTER TABLE Entity ADD Staff INT;
ALTER TABLE Stock ADD SellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD CostPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD StockGroup INT;
ALTER TABLE Stock ADD StockCategory INT;
ALTER TABLE Stock ADD DiscountGroup INT;
ALTER TABLE Stock ADD OverrideDiscountGroup INT;
ALTER TABLE Stock ADD SecondaryDiscountGroup INT;
ALTER TABLE Stock ADD SecondaryStockGroup INT;
ALTER TABLE Stock ADD CodeAndFullDescription VARCHAR(300);
ALTER TABLE Stock ADD PowerbaseCode VARCHAR(40);
ALTER TABLE Stock ADD StockControl INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD PreferredPayableAccount INT;
ALTER TABLE Stock ADD IsMiscStock BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD IsLinkedToNationalPriceFile BIT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD SellingNote VARCHAR(255);
ALTER TABLE Stock ADD UnitDescription VARCHAR(20);
ALTER TABLE ReceivableInvoice ADD SalesOrder INT;
ALTER TABLE ReceivableInvoice ADD InvoiceDate DATETIME;
ALTER TABLE ReceivableInvoice ADD Amount DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE ReceivableInvoice ADD InvoiceDeliveredDateTime DATETIME;
ALTER TABLE DatabaseManager ADD DefaultCompany INT;
ALTER TABLE DatabaseManager ADD DirectDebitSecurityRole INT;
ALTER TABLE DatabaseManager ADD BankAccountManagementSecurityRole INT;
ALTER TABLE DatabaseManager ADD IsAdvertisingSystemActive BIT NOT NULL DEFAULT 0;

CREATE TABLE ReceivableAccount (
	Oid INTEGER PRIMARY KEY,
	AdjustDiscountIfPossible BIT NOT NULL DEFAULT 0,
	BillToReceivableAccount INT,
	CashSaleAccount BIT NOT NULL DEFAULT 0,
	ChargeFAF BIT NOT NULL DEFAULT 0,
	DefaultDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	DoNotExportToCreditWorks BIT NOT NULL DEFAULT 0,
	ExportBoughtStockOnly BIT NOT NULL DEFAULT 0,
	ExportFileFormat INT NOT NULL DEFAULT 0,
	HasUniqueClientOrderNo BIT NOT NULL DEFAULT 0,
	InvoiceContactPoint INT,
	InvoiceCreateTime INT NOT NULL DEFAULT 0,
	InvoiceDeliverTime INT NOT NULL DEFAULT 0,
	MyobCardID VARCHAR(40),
	MyobExpenseGLCode VARCHAR(40),
	MyobGSTCode VARCHAR(40),
	MyobIncomeGLCode VARCHAR(40),
	MyobMiscStockCode VARCHAR(40),
	NoMarginCheck BIT NOT NULL DEFAULT 0,
	OverrideInvoiceWatermarkPathAndFilename VARCHAR(255),
	OverridePackingSlipWatermarkPathAndFilename VARCHAR(255),
	PackingSlipFormat INT NOT NULL DEFAULT 0,
	PackingSlipTime INT NOT NULL DEFAULT 0,
	PaymentTerms INT NOT NULL DEFAULT 0,
	PricePercentToAdd DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReceivableContractGroup INT,
	SecondaryReceivableContractGroup INT,
	ThirdReceivableContractGroup INT,
	FourthReceivableContractGroup INT,
	FifthReceivableContractGroup INT,
	SixthReceivableContractGroup INT,
	SeventhReceivableContractGroup INT,
	EighthReceivableContractGroup INT,
	SalesOrderOrderedByRequired BIT NOT NULL DEFAULT 0,
	SalesOrderReferenceRequired BIT NOT NULL DEFAULT 0,
	SalesOrderTakenByRequired BIT NOT NULL DEFAULT 0,
	StockCodeFormat INT NOT NULL DEFAULT 0,
	SuppressBranchDetailsOnPackingSlip BIT NOT NULL DEFAULT 0,
	TradeCompanyName VARCHAR(100),
	TradeTax INT,
	XeroExpenseGLCode VARCHAR(40)
);

CREATE TABLE ReceivableAccountDeliveryAddress (
	Oid INTEGER PRIMARY KEY,
	ReceivableAccount INT,
	Code VARCHAR(20),
	Address VARCHAR(255),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE AccountType (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	DefaultTax INT,
	AccountTypeGroup INT,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE Tax (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	TaxRate1 DECIMAL(18,4) NOT NULL DEFAULT 0,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE ReceivableManager (
	Oid INTEGER PRIMARY KEY,
	AccountTypeGroup INT,
	LowMarginThreshold DECIMAL(18,4) NOT NULL DEFAULT 0,
	AccountCreateInvoiceSecurityRole INT,
	AccountNoMarginCheckSecurityRole INT,
	ContractMaintenanceSecurityRole INT,
	ContractViewSecurityRole INT,
	PointsMaintenanceSecurityRole INT,
	PointsViewSecurityRole INT,
	PrintSendInvoiceSecurityRole INT,
	SalesQuoteContractDepartmentSecurityRole INT,
	ViewAccountBalanceInSummarySecurityRole INT,
	RecurringInvoiceMaintenanceSecurityRole INT
);

CREATE TABLE ReceivableContract (
	Oid INTEGER PRIMARY KEY,
	ReceivableAccount INT,
	ReceivableContractGroup INT,
	Stock INT,
	StockGroup INT,
	StockCategory INT,
	DiscountGroup INT,
	ContractRef VARCHAR(40),
	SupplierContractRef VARCHAR(40),
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	MinimumInvoiceQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	CostPlusMargin DECIMAL(18,4) NOT NULL DEFAULT 0,
	MarginProtectionClaimPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	PresentAsNettPrice BIT NOT NULL DEFAULT 0,
	EffectiveDate DATETIME,
	ExpiryDate DATETIME
);

CREATE TABLE ReceivableContractGroup (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE ReceivableRecurringInvoice (
	Oid INTEGER PRIMARY KEY,
	ReceivableAccount INT,
	Reference VARCHAR(40),
	ClientNotes TEXT,
	NextDate DATETIME,
	Frequency INT NOT NULL DEFAULT 0,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE SalesQuote (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	Type INT NOT NULL DEFAULT 0,
	Status INT NOT NULL DEFAULT 0,
	ReceivableAccount INT,
	Branch INT,
	Attention VARCHAR(100),
	ClientReferenceNo VARCHAR(40),
	ClientNotes TEXT,
	InternalNotes TEXT,
	EnteredByStaff INT,
	EnteredDateTime DATETIME,
	ExpiryDate DATETIME,
	FollowUpDate DATETIME,
	ProjectDate DATETIME,
	LastManualEmailAddress VARCHAR(255),
	LastManualFaxNumber VARCHAR(40),
	LossReason INT NOT NULL DEFAULT 0,
	Probability INT NOT NULL DEFAULT 0,
	PresentationOption INT NOT NULL DEFAULT 0,
	PointsCalculationMethod INT NOT NULL DEFAULT 0,
	OverridePointsValue DECIMAL(18,4) NOT NULL DEFAULT 0,
	OverrideOptionADescription VARCHAR(100),
	OverrideOptionBDescription VARCHAR(100),
	OverrideOptionCDescription VARCHAR(100),
	TransportContactPoint INT,
	TransportDateTime DATETIME,
	WonOptionA BIT NOT NULL DEFAULT 0,
	WonOptionB BIT NOT NULL DEFAULT 0,
	WonOptionC BIT NOT NULL DEFAULT 0,
	WonOrLostDate DATETIME,
	EditLockByUser INT,
	EditLockDateTime DATETIME
);

CREATE TABLE SalesQuoteLine (
	Oid INTEGER PRIMARY KEY,
	SalesQuote INT,
	SortOrder INT NOT NULL DEFAULT 0,
	LineType INT NOT NULL DEFAULT 0,
	Stock INT,
	Tax INT,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountedPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReferencePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	PricingReference VARCHAR(40),
	CostPriceMarginReport DECIMAL(18,4) NOT NULL DEFAULT 0,
	Margin DECIMAL(18,4) NOT NULL DEFAULT 0,
	ClientNotes TEXT,
	InternalNotes TEXT,
	OverrideUnitDescription VARCHAR(20),
	SupplierPayableAccount INT,
	SupplierContractRef VARCHAR(40),
	SupplierOverridePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	SupplierOverrideDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	SupplierRebate DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE SalesQuoteFileAttachment (
	Oid INTEGER PRIMARY KEY,
	SalesQuote INT,
	PathAndFilename VARCHAR(255)
);

CREATE TABLE SalesOrder (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	Status INT NOT NULL DEFAULT 0,
	ReceivableAccount INT,
	Branch INT,
	SalesQuote INT,
	ClientNotes TEXT,
	ClientOrderNo VARCHAR(40),
	ClientOrderReference VARCHAR(100),
	InternalNotes TEXT,
	DeliveryAddress INT,
	EnteredByStaff INT,
	EnteredDateTime DATETIME,
	RequiredDate DATETIME,
	FirstDeliveredDate DATETIME,
	LastDeliveredDate DATETIME,
	FirstInvoicedDate DATETIME,
	LastInvoicedDate DATETIME,
	InvoiceCreateTime INT NOT NULL DEFAULT 0,
	PackingSlipFormat INT NOT NULL DEFAULT 0,
	PackingSlipStatus INT NOT NULL DEFAULT 0,
	MarginStatus INT NOT NULL DEFAULT 0,
	PointsCalculationMethod INT NOT NULL DEFAULT 0,
	OverridePointsValue DECIMAL(18,4) NOT NULL DEFAULT 0,
	OverrideBillToReceivableAccount INT,
	OverrideBillToName VARCHAR(100),
	OverrideBillToAddress VARCHAR(255),
	TakenBy VARCHAR(40),
	LockedByStaff INT,
	EditLockByUser INT,
	EditLockDateTime DATETIME
);

CREATE TABLE SalesOrderLine (
	Oid INTEGER PRIMARY KEY,
	SalesOrder INT,
	SortOrder INT NOT NULL DEFAULT 0,
	Stock INT,
	Tax INT,
	Description VARCHAR(255),
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountedPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReferencePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	PricingReference VARCHAR(40),
	CostPriceMarginReport DECIMAL(18,4) NOT NULL DEFAULT 0,
	ClientNotes TEXT,
	InternalNotes TEXT,
	DeliveredToday DECIMAL(18,4) NOT NULL DEFAULT 0,
	NotYetSuppliedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	SuppliedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	SomeInvoiced BIT NOT NULL DEFAULT 0,
	SalesQuoteSupplierContractRef VARCHAR(40),
	SalesQuoteSupplierPayableAccount INT,
	SupplierOverridePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	SupplierOverrideDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	SupplierRebate DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE PurchaseOrder (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	Branch INT,
	PayableAccount INT,
	ReceivableAccount INT,
	SalesOrder INT,
	SalesQuote INT,
	OrderDate DATETIME,
	InternalNotes TEXT
);

CREATE TABLE PurchaseOrderLine (
	Oid INTEGER PRIMARY KEY,
	PurchaseOrder INT,
	SortOrder INT NOT NULL DEFAULT 0,
	Stock INT,
	Tax INT,
	Description VARCHAR(255),
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	SupplierContractRef VARCHAR(40),
	SupplierNotes TEXT,
	SalesQuoteLine INT,
	ReceivablePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReceivableDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReceivableMargin DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE PayableAccount (
	Oid INTEGER PRIMARY KEY,
	SpecialBuyingInstructions TEXT
);

CREATE TABLE ContactPoint (
	Oid INTEGER PRIMARY KEY,
	Entity INT,
	Type INT NOT NULL DEFAULT 0,
	Description VARCHAR(100),
	DeliveryAddress VARCHAR(255),
	EnteredDate DATETIME,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE Audit (
	Oid INTEGER PRIMARY KEY,
	CreatedDateTime DATETIME,
	CreatedBy VARCHAR(40),
	ChangedDateTime DATETIME,
	ChangedBy VARCHAR(40)
);

CREATE TABLE AuditLine (
	Oid INTEGER PRIMARY KEY,
	Audit INT,
	ChangedDateTime DATETIME,
	ChangedBy VARCHAR(40),
	Details TEXT
);

CREATE TABLE EmailManager (
	Oid INTEGER PRIMARY KEY,
	SMTPHost VARCHAR(100),
	SMTPPort INT,
	DefaultEmailAddress VARCHAR(255),
	DefaultEmailSenderName VARCHAR(100)
);

CREATE TABLE StockGroup (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE StockCategory (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE DiscountGroup (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE StockBranch (
	Oid INTEGER PRIMARY KEY,
	Stock INT,
	Branch INT,
	AverageCost DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE AccountStatement (
	Oid INTEGER PRIMARY KEY,
	Account INT,
	StatementDate DATETIME,
	ClosingBalance DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE AccountPointTransaction (
	Oid INTEGER PRIMARY KEY,
	Account INT,
	TransactionDate DATETIME,
	Reference VARCHAR(100),
	Points DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE Department (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100)
);

CREATE TABLE Currency (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100)
);

CREATE TABLE Region (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100)
);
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
