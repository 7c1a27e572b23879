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
	Active BIT NOT NULL DEFAULT 1,
	BranchManager INT,
	SalesOrderPostingBranch INT,
	BranchName VARCHAR(255)
);

CREATE TABLE Staff (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Branch INT,
	EmailAddress VARCHAR(255),
	Active BIT NOT NULL DEFAULT 1,
	EmailContactPoint INT,
	EmailSignature VARCHAR(255),
	PayStandardRate DECIMAL(18,4) NOT NULL DEFAULT 0,
	PayStandardUnitsPerDay DECIMAL(18,4) NOT NULL DEFAULT 0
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
	IsTransportSystemActive BIT NOT NULL DEFAULT 0,
	DatabaseMaintenanceSecurityRole INT,
	IsDalderoVeldazoClient BIT NOT NULL DEFAULT 0,
	IsPowerbaseVeldazoClient BIT NOT NULL DEFAULT 0,
	DefaultCompany INT,
	DirectDebitSecurityRole INT,
	BankAccountManagementSecurityRole INT,
	IsAdvertisingSystemActive BIT NOT NULL DEFAULT 0,
	BranchAdministratorSecurityRole INT,
	BranchManagerSecurityRole INT,
	DirectorOwnerSecurityRole INT,
	DefaultCurrency INT,
	EndOfDayLastRunTime DATETIME,
	BackOfficeAdministratorSecurityRole INT,
	DefaultBranch INT,
	OtherDatabaseNames VARCHAR(255),
	ThisDatabaseAccountPrefixForTransfers VARCHAR(20),
	BackUpPathAndFilename VARCHAR(255),
	LastBackupDatetime DATETIME,
	AccountPointsManagementSecurityRole INT,
	AddressLabelPrinter INT,
	ConfigurationIssueEmailAddress VARCHAR(255),
	ConfigurationSecurityRole INT,
	ContactPointCanDelete BIT NOT NULL DEFAULT 0,
	CreditControllerSecurityRole INT,
	DefaultCountry INT,
	DefaultDepartment INT,
	DefaultStaff INT,
	DefaultUser INT,
	EndOfDayPreferredStartTime DATETIME,
	EndOfDayReportListEmail VARCHAR(255),
	EndOfDayReportListEmailSenderName VARCHAR(255),
	EndOfDayStartTime DATETIME,
	EntityCodeEditable BIT NOT NULL DEFAULT 0,
	EntityGroupManagementSecurityRole INT,
	EntityMaintenanceSecurityRole INT,
	ExcludeSaturdayEODRun BIT NOT NULL DEFAULT 0,
	ExcludeSundayEODRun BIT NOT NULL DEFAULT 0,
	FaxHelperSecurityRole INT,
	FollowUpSecurityRole INT,
	GeneralLedgerProcessCubeJobName VARCHAR(255),
	GroupAccountTransactionSecurityRole INT,
	HtmlQuickSummaryPathAndFilename VARCHAR(255),
	OnlyShowBrowseInAllLookups BIT NOT NULL DEFAULT 0,
	PowerbaseImportHelperSecurityRole INT,
	PriceDecimalPlaces INT,
	QuantityDecimalPlaces INT,
	ReportSecurityRole INT,
	ShowCodeInAllLookups BIT NOT NULL DEFAULT 0,
	SplashScreenImagePathAndFilename VARCHAR(255),
	SplashScreenTradeDesktopPathAndFilename VARCHAR(255),
	StaffMaintenanceSecurityRole INT,
	UserMaintenanceSecurityRole INT,
	WebInterfaceStaff INT,
	WholesalerDatabase VARCHAR(255),
	WholesalerPassword VARCHAR(255),
	WholesalerUserID VARCHAR(255),
	WholesalerWebSite VARCHAR(255)
);

CREATE TABLE TransportManager (
	Oid INTEGER PRIMARY KEY,
	MaintenanceSecurityRole INT
);

CREATE TABLE GeneralLedgerManager (
	Oid INTEGER PRIMARY KEY,
	FinancialEndOfYearDate DATETIME,
	BackDateJournalSecurityRole INT,
	CurrentMonthEndDate DATETIME,
	InterCompanyAssetOrLiabilityAccount INT,
	JournalSecurityRole INT,
	MaintenanceSecurityRole INT,
	ReportSecurityRole INT,
	SuspenseAccount INT,
	ForeignCurrencyContraAccount INT,
	UpdateCubeSecurityRole INT,
	ViewSecurityRole INT
);

CREATE TABLE Entity (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1,
	SecondaryCode VARCHAR(20),
	Staff INT,
	EmailContactPoint INT,
	ActualAddressContactPoint INT,
	PostalAddressContactPoint INT,
	EmailAddress VARCHAR(255),
	Industry INT,
	EntityGroup INT
);

CREATE TABLE Account (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	MainEntity INT,
	AccountType INT,
	Active BIT NOT NULL DEFAULT 1,
	Currency INT,
	ClientAccountNo VARCHAR(40),
	Branch INT,
	Company INT,
	Department INT,
	Region INT,
	Balance DECIMAL(18,4) NOT NULL DEFAULT 0,
	CreditLimit DECIMAL(18,4) NOT NULL DEFAULT 0,
	InternalNotes TEXT,
	OpenedDate DATETIME,
	ClosedDate DATETIME,
	Source INT NOT NULL DEFAULT 0,
	AccountStopped BIT NOT NULL DEFAULT 0,
	Audit INT,
	AccountInterestProfile INT,
	AutoAllocateTransactions BIT NOT NULL DEFAULT 0,
	Channel INT,
	Industry INT,
	TradingChain INT,
	CreditCardNumber VARCHAR(40),
	CreditCardStatementBalance BIT NOT NULL DEFAULT 0,
	CreditRating INT NOT NULL DEFAULT 0,
	DirectDebitBankAccount INT,
	DirectDebitBankReference VARCHAR(100),
	DirectDebitContactPoint INT,
	DirectDebitFrequency INT NOT NULL DEFAULT 0,
	DirectDebitNextAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	DirectDebitNextDate DATETIME,
	DirectDebitStandardAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	DirectDebitStandardNextDate DATETIME,
	DirectDebitStatementBalance BIT NOT NULL DEFAULT 0,
	DirectDebitStatementBalanceDiscount DECIMAL(18,4) NOT NULL DEFAULT 0,
	DirectDebitSuspend BIT NOT NULL DEFAULT 0,
	LastPrimaryInitiatorTransactionAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	LastPrimaryInitiatorTransactionDate DATETIME,
	LastSettlorTransactionAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	LastSettlorTransactionDate DATETIME,
	OverrideAccountActualAddressContactPoint INT,
	Tax INT,
	ApprovedPaymentAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	DirectCreditBankAccount INT,
	DirectCreditBankReference VARCHAR(50),
	RemittanceAdviceNotes TEXT,
	BalanceCurrent DECIMAL(18,4) NOT NULL DEFAULT 0,
	MonthThis DECIMAL(18,4) NOT NULL DEFAULT 0,
	Month1 DECIMAL(18,4) NOT NULL DEFAULT 0,
	Month2 DECIMAL(18,4) NOT NULL DEFAULT 0,
	Month3 DECIMAL(18,4) NOT NULL DEFAULT 0,
	Month4 DECIMAL(18,4) NOT NULL DEFAULT 0,
	Month5 DECIMAL(18,4) NOT NULL DEFAULT 0,
	Month6 DECIMAL(18,4) NOT NULL DEFAULT 0,
	Unallocated DECIMAL(18,4) NOT NULL DEFAULT 0,
	OverdueNextActionDate DATETIME,
	OverdueNotes TEXT,
	OverdueCreditStaff INT,
	StatementNextDate DATETIME,
	StatementTransactionCountSinceLastStatement INT NOT NULL DEFAULT 0,
	StatementContactPoint INT,
	PointBalance DECIMAL(18,4) NOT NULL DEFAULT 0,
	PointSecondaryBalance DECIMAL(18,4) NOT NULL DEFAULT 0,
	PointsType INT NOT NULL DEFAULT 0
);

CREATE TABLE AccountTransaction (
	Oid INTEGER PRIMARY KEY,
	Account INT,
	TransactionDate DATETIME,
	Reference VARCHAR(100),
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
	OurReference VARCHAR(255),
	TransactionType INT,
	AccountTransactionType INT,
	DueDate DATETIME,
	Description VARCHAR(255),
	YourReference VARCHAR(50),
	UnallocatedAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	DisputedAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	EnteredByStaff INT,
	EnteredDateTime DATETIME,
	OtherSystemAllocated BIT NOT NULL DEFAULT 0,
	OtherSystemAllocatedDetails VARCHAR(100),
	GeneralLedgerAccount INT,
	Tax INT,
	EnteredUser INT
);

CREATE TABLE Stock (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(40) NOT NULL,
	Description VARCHAR(255),
	Active BIT NOT NULL DEFAULT 1,
	AlternateCode VARCHAR(40),
	PowerbaseCode VARCHAR(40),
	DescriptionLineOne VARCHAR(255),
	Brand VARCHAR(100),
	ManufactureMarking VARCHAR(100),
	AdditionalKeywords VARCHAR(255),
	UnitDescription VARCHAR(40),
	OnHand DECIMAL(18,4) NOT NULL DEFAULT 0,
	SellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	SellingPriceLocked BIT NOT NULL DEFAULT 0,
	StandardCostPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	NegotiatedCostPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	LastPurchaseCostPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	LastPurchaseCostPriceAdjusted DECIMAL(18,4) NOT NULL DEFAULT 0,
	LastReceivedInCostPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	PreferredPayableAccount INT,
	LastPurchasePayableAccount INT,
	StockGroup INT,
	SecondaryStockGroup INT,
	OverrideDiscountGroup INT,
	SecondaryDiscountGroup INT,
	LifeCycle INT NOT NULL DEFAULT 0,
	StockPolicy INT NOT NULL DEFAULT 0,
	StockControl INT NOT NULL DEFAULT 0,
	PurchaseControl INT NOT NULL DEFAULT 0,
	PurchaseAuthorisation INT NOT NULL DEFAULT 0,
	BuyingInstructions VARCHAR(255),
	IsKit BIT NOT NULL DEFAULT 0,
	IsMiscStock BIT NOT NULL DEFAULT 0,
	DoNotDisplayOnExternalPriceList BIT NOT NULL DEFAULT 0,
	IsLinkedToNationalStockFile BIT NOT NULL DEFAULT 0,
	InitialAvailabilityDate DATETIME,
	LastSellingPriceChangeDate DATETIME,
	LastSignificantChangeDateTime DATETIME,
	LastPriceFeedCheckedDateTime DATETIME,
	LastPurchasedDate DATETIME,
	LastReceivedInDate DATETIME,
	LastSoldDate DATETIME,
	DescriptionLocked BIT NOT NULL DEFAULT 0,
	LastPriceFeedStandardCostPriceUpdateDateTime DATETIME,
	ObsoleteDate DATETIME,
	ObsoleteDateLocked BIT NOT NULL DEFAULT 0,
	KeyProductIndicator INT NOT NULL DEFAULT 0,
	StockGroupLocked BIT NOT NULL DEFAULT 0,
	OverrideDiscountGroupLocked BIT NOT NULL DEFAULT 0,
	CostPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	StockCategory INT,
	DiscountGroup INT,
	CodeAndFullDescription VARCHAR(300),
	SellingNote VARCHAR(255),
	IsFreightItem BIT NOT NULL DEFAULT 0,
	FullDescription VARCHAR(255),
	IsNonDiminishing BIT NOT NULL DEFAULT 0,
	StockPurchaseControl INT,
	Tax INT,
	PurchasesGeneralLedgerAccount INT
);

CREATE TABLE ReceivableInvoice (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	ReceivableAccount INT,
	AccountTransaction INT,
	SalesOrder INT,
	InvoiceDate DATETIME,
	Amount DECIMAL(18,4) NOT NULL DEFAULT 0,
	InvoiceDeliveredDateTime DATETIME,
	BillToReceivableAccount INT,
	Description VARCHAR(255),
	TotalExcludingTax DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	TotalIncludingTax DECIMAL(18,4) NOT NULL DEFAULT 0,
	Rounding DECIMAL(18,4) NOT NULL DEFAULT 0,
	Branch INT,
	Staff INT,
	MarginApprovedBy INT,
	PackingSlipNos VARCHAR(255)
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
	ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	PackingSlipLine INT,
	SalesOrderLine INT,
	Tax INT,
	TaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	IncludingTaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	GeneralLedgerAccount INT,
	PricingReference VARCHAR(40),
	OurReference VARCHAR(100),
	YourReference VARCHAR(100),
	CostPrice DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE PayableInvoice (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	PayableAccount INT,
	AccountTransaction INT,
	SupplierInvoiceNo VARCHAR(50),
	InvoiceDate DATETIME,
	DueDate DATETIME,
	Branch INT,
	PurchaseOrderDetails VARCHAR(255),
	RoundingAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	ExchangeRate DECIMAL(18,6) NOT NULL DEFAULT 1,
	DisputedAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	DisputedReason TEXT,
	EnteredByStaff INT,
	UrgentPayment BIT NOT NULL DEFAULT 0,
	OurReference VARCHAR(50),
	Description VARCHAR(255),
	YourReference VARCHAR(100)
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
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	DeliveryNote INT,
	DeliveryNoteLine INT,
	GeneralLedgerAccount INT,
	OverrideBranch INT,
	Rebate INT,
	SortOrder INT,
	Tax INT,
	TaxPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountedPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	CalulatedLocalCurrencyUnitCost DECIMAL(18,4) NOT NULL DEFAULT 0,
	Branch INT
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

-- Stock

CREATE TABLE StockManager (
	Oid INTEGER PRIMARY KEY,
	MaintenanceSecurityRole INT,
	ReportSecurityRole INT,
	StockAdjustmentQuantitySecurityRole INT,
	StockBranchClearanceSecurityRole INT,
	BinLocationMaintenanceSecurityRole INT,
	StockManagementReportSecurityRole INT,
	StripStockCodeNpfSuffix BIT NOT NULL DEFAULT 0,
	FreightInwardsChargeStock INT,
	FreightRecoveredStock INT,
	PurchasesGeneralLedgerAccount INT,
	KeyProductIndicatorForStockDays INT NOT NULL DEFAULT 0,
	StockDaysForKeyProduct INT NOT NULL DEFAULT 0,
	StockDaysForNonKeyProduct INT NOT NULL DEFAULT 0,
	MonthEndingDate DATETIME,
	StockMarginSummaryReportSecurityRole INT
);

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
	Active BIT NOT NULL DEFAULT 1,
	NpfMaintained BIT NOT NULL DEFAULT 0,
	NpfHighDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	NpfLowDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	NpfMeanDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	NpfModeDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE BinLocation (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1,
	Branch INT
);

CREATE TABLE StockBranch (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	Branch INT NOT NULL,
	OnHand DECIMAL(18,4) NOT NULL DEFAULT 0,
	OnOrder DECIMAL(18,4) NOT NULL DEFAULT 0,
	CurrentAverageCost DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReorderLevel DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReorderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	ShouldOrderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	OnOrderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	PendingOrderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE StockBranchMonth (
	Oid INTEGER PRIMARY KEY,
	StockBranch INT NOT NULL,
	GLMonthEndDate DATETIME,
	ChangedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	SoldQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	TransferOutTransitQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	TransferOutConfirmedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0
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
	NewAverageCost DECIMAL(18,4) NOT NULL DEFAULT 0,
	StockBranch INT NOT NULL,
	TransactionDate DATETIME,
	Description VARCHAR(255),
	AdjustQuantity DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE StockBarcode (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	Code VARCHAR(40) NOT NULL,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 1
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
	SpecialBuyingInstructions VARCHAR(255),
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
	NationalStockUpdateStockGroupAndDiscountDescription BIT NOT NULL DEFAULT 0,
	FreightContractReference VARCHAR(255),
	FreightValue DECIMAL(18,4) NOT NULL DEFAULT 0,
	MinimumValueFreightFree DECIMAL(18,4) NOT NULL DEFAULT 0,
	PurchaseOrderContactPoint INT,
	ReceivableExtraFreightValue DECIMAL(18,4) NOT NULL DEFAULT 0,
	UrgentFreightContractReference VARCHAR(255),
	UrgentFreightValue DECIMAL(18,4) NOT NULL DEFAULT 0,
	DefaultPurchaseOrderDeliveryType INT NOT NULL DEFAULT 0,
	CreateOneInvoicePerDeliveryNote BIT NOT NULL DEFAULT 0,
	InvoiceCostIsTrueCost BIT NOT NULL DEFAULT 0,
	DefaultNonStockGeneralLedgerAccount INT
);

CREATE TABLE PayableManager (
	Oid INTEGER PRIMARY KEY,
	AccountTypeGroup INT,
	NonContractDefaultBuyPriceMethod INT NOT NULL DEFAULT 0,
	AllowOutOfBranchPayableContracts BIT NOT NULL DEFAULT 0,
	AutoApproveBestContractForQuantity BIT NOT NULL DEFAULT 0,
	ManagePurchaseOrderSecurityRole INT,
	DeletePurchaseOrderSecurityRole INT,
	ApprovePayableInvoiceSecurityRole INT,
	PurchaseOrderAlwaysEnablePriceEdit BIT NOT NULL DEFAULT 0,
	PurchaseOrderShouldTabToInternalNotes BIT NOT NULL DEFAULT 0,
	MonthEndingDate DATETIME,
	PermittedRoundingVarianceAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	QuickInvoiceFreightInwardsGeneralLedgerAccount INT,
	QuickInvoiceGSTGeneralLedgerAccount INT,
	QuickInvoiceCustomsGSTGeneralLedgerAccount INT,
	QuickInvoiceNoGSTTax INT,
	CreditRequestNonStock INT,
	PayableInvoiceCostAdjustmentMethod INT NOT NULL DEFAULT 0,
	AccountsPayableFromEmailAddress VARCHAR(255),
	CashBookBankAccount INT,
	ContractMaintenanceSecurityRole INT,
	ManagePaymentSecurityRole INT,
	ViewSecurityRole INT,
	ReportSecurityRole INT
);

CREATE TABLE PayableStock (
	Oid INTEGER PRIMARY KEY,
	Stock INT NOT NULL,
	PayableAccount INT,
	SupplierStockCode VARCHAR(40),
	NationalSupplierOid INT,
	SupplierStockGroup VARCHAR(40),
	SupplierStockCategory VARCHAR(40),
	SupplierDiscountGroup VARCHAR(40),
	BuyingUnit DECIMAL(18,4) NOT NULL DEFAULT 0,
	SellingUnit DECIMAL(18,4) NOT NULL DEFAULT 0,
	SupplierPackSizeOptions VARCHAR(255)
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
	Description VARCHAR(100),
	ExchangeRate DECIMAL(18,6) NOT NULL DEFAULT 1,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE CurrencyExchangeRate (
	Oid INTEGER PRIMARY KEY,
	Currency INT NOT NULL,
	[Date] DATETIME NOT NULL,
	Rate DECIMAL(18,6) NOT NULL DEFAULT 1
);

CREATE TABLE PurchaseOrder (
	Oid INTEGER PRIMARY KEY,
	PurchaseOrderNo VARCHAR(20),
	Branch INT,
	PayableAccount INT,
	OrderDate DATETIME,
	PurchaseOrderStatus INT NOT NULL DEFAULT 0,
	Code VARCHAR(20),
	ReceivableAccount INT,
	SalesOrder INT,
	SalesQuote INT,
	InternalNotes TEXT,
	PurchaseOrderDeliveryType INT,
	ReceivableClientOrderedBy VARCHAR(255),
	TotalExcludingTaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	TransportContactPoint INT,
	Staff INT,
	SupplierNotes VARCHAR(255),
	ExpectedDeliveryDate DATETIME,
	ExpectedPaymentDate DATETIME,
	TransportDateTime DATETIME,
	ReceivableClientOrderNo VARCHAR(50),
	SupplierContractRef VARCHAR(50),
	SpecialDeliveryAddress TEXT,
	Truck INT,
	TotalIncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE PurchaseOrderLine (
	Oid INTEGER PRIMARY KEY,
	PurchaseOrder INT NOT NULL,
	Stock INT,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	SortOrder INT NOT NULL DEFAULT 0,
	Tax INT,
	Description VARCHAR(255),
	SupplierContractRef VARCHAR(40),
	SupplierNotes TEXT,
	SalesQuoteLine INT,
	ReceivablePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReceivableDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReceivableMargin DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountedPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	ExpectedDeliveryDate DATETIME,
	Rebate DECIMAL(18,4) NOT NULL DEFAULT 0,
	SuppliedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	NotYetSuppliedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	SupplierPackSize VARCHAR(50),
	OverridePurchasesGeneralLedgerAccount INT
);

CREATE TABLE DeliveryNote (
	Oid INTEGER PRIMARY KEY,
	PurchaseOrder INT,
	PayableInvoice INT,
	ReceivedDateTime DATETIME,
	Code VARCHAR(20),
	Branch INT,
	SupplierDeliveryNote VARCHAR(50),
	ReceivedInByStaff INT,
	InternalNotes TEXT,
	ExchangeRate DECIMAL(18,6) NOT NULL DEFAULT 1,
	IsGoodsReturnNote BIT NOT NULL DEFAULT 0,
	ReturnsType INT NOT NULL DEFAULT 0,
	SupplierGoodsReturnAuthority VARCHAR(50),
	ReturnReason TEXT,
	ReturnMethod VARCHAR(100),
	ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	TotalTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	DeliveryDate DATETIME,
	Reference VARCHAR(50),
	Notes TEXT,
	Staff INT
);

CREATE TABLE DeliveryNoteLine (
	Oid INTEGER PRIMARY KEY,
	DeliveryNote INT NOT NULL,
	PurchaseOrderLine INT,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Stock INT,
	Description VARCHAR(255),
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	Tax INT,
	ExcludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	IncludingTaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0
);

-- National price file

CREATE TABLE CommunicationType (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	StoragePath VARCHAR(255),
	TransportMethod INT NOT NULL DEFAULT 0,
	UpdateSecurityRole INT,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE CommunicationManager (
	Oid INTEGER PRIMARY KEY,
	OutboundCommunicationType INT,
	TempDirectoryPath VARCHAR(255),
	MemoType INT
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
	Active BIT NOT NULL DEFAULT 1,
	ContactPoint INT,
	Subject VARCHAR(255),
	Body VARCHAR(255),
	AttachmentPath VARCHAR(255),
	CommunicationDateTime DATETIME,
	ToAddress VARCHAR(255),
	EmailAddress VARCHAR(255),
	CreatedDateTime DATETIME,
	OwnedByStaff INT,
	OwnedBy INT NOT NULL DEFAULT 0
);

CREATE TABLE CommunicationAttachment (
	Oid INTEGER PRIMARY KEY,
	Communication INT NOT NULL,
	PathFilename VARCHAR(255) NOT NULL
);

-- Customer accounts and quotes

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
	XeroExpenseGLCode VARCHAR(40),
	ReceivableAccountType INT,
	TradingChain INT,
	Channel INT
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
	Active BIT NOT NULL DEFAULT 1,
	DefaultCashPaymentAccountTransactionType INT,
	ControlGeneralLedgerAccount INT
);

CREATE TABLE Tax (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	TaxRate1 DECIMAL(18,4) NOT NULL DEFAULT 0,
	Active BIT NOT NULL DEFAULT 1,
	TaxDecimalPlace1 INT NOT NULL DEFAULT 2,
	TaxRate2 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxDecimalPlace2 INT NOT NULL DEFAULT 2,
	Tax2IncludesTax1 BIT NOT NULL DEFAULT 0,
	TaxRate3 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxDecimalPlace3 INT NOT NULL DEFAULT 2,
	Tax3IncludesTax1 BIT NOT NULL DEFAULT 0,
	Tax3IncludesTax2 BIT NOT NULL DEFAULT 0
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
	RecurringInvoiceMaintenanceSecurityRole INT,
	AllowCashSalesOnNonCashAccount BIT NOT NULL DEFAULT 0,
	AutosavePendingSalesOrders BIT NOT NULL DEFAULT 0,
	CashSalesAllowDirectCredit BIT NOT NULL DEFAULT 0,
	CashSalesMustUseCashSalePaymentDetails BIT NOT NULL DEFAULT 0,
	CheckForSellingBelowCost BIT NOT NULL DEFAULT 0,
	DefaultSalesOrderBackOrderPackingSlipWatermarkSelection INT,
	FreightIgnoreInMarginApproval BIT NOT NULL DEFAULT 0,
	GetInvoiceMarginCostFromLinkedPurchaseOrder BIT NOT NULL DEFAULT 0,
	HideSalesOrderCopyButton BIT NOT NULL DEFAULT 0,
	MarginSecurityRole INT,
	OnlyAdministratorsCanResetSalesOrders BIT NOT NULL DEFAULT 0,
	PackingSlipMustPrintOfficeCopy BIT NOT NULL DEFAULT 0,
	PackingSlipOfficeCopyShowBinLocations BIT NOT NULL DEFAULT 0,
	SalesOrderCostPriceSecurityRole INT,
	SalesOrderIncludeClientNotesTabStop BIT NOT NULL DEFAULT 0,
	SalesOrderIncludeClientReferenceTabStop BIT NOT NULL DEFAULT 0,
	SalesOrderPriceAndDiscountSecurityRole INT,
	SalesOrderStaffMustBeEntered BIT NOT NULL DEFAULT 0,
	SalesOrdersCheckForNegativeStock BIT NOT NULL DEFAULT 0,
	MonthEndingDate DATETIME,
	ViewInvoiceBrowseSecurityRole INT,
	OverdueManagementSecurityRole INT,
	ReceivableOverdueAccountReportSecurityRole INT,
	ReceivableStockConfidentialReportSecurityRole INT,
	InvoiceAnalysisReportSecurityRole INT,
	PackingSlipAnalysisReportSecurityRole INT,
	InterCompanyChargingSecurityRole INT,
	InterCompanyNonStockItem INT,
	ReceivableStatementPrintBranchDetails BIT NOT NULL DEFAULT 0,
	ReceivableStatementSuppressAccountType BIT NOT NULL DEFAULT 0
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
	EditLockDateTime DATETIME,
	HoldDeliveryUntilComplete BIT NOT NULL DEFAULT 0,
	InvoiceStatus INT,
	LastCashSalePaymentDetails VARCHAR(255),
	LastMarginApprovedBy INT,
	LastMarginApprovedDateTime DATETIME,
	LockedDateTime DATETIME,
	Margin DECIMAL(18,4) NOT NULL DEFAULT 0,
	MarginApprovedBy INT,
	PackingSlipNotes VARCHAR(255),
	RequiredInvoiceDate DATETIME,
	ThisPackingSlipStaff INT,
	OrderedBy VARCHAR(255),
	MustInvoiceInCurrentReceivableMonth BIT NOT NULL DEFAULT 0,
	Truck INT,
	OverrideDeliveryAddress VARCHAR(255),
	SalesOrderBackOrderPackingSlipWatermarkSelection INT,
	SalesPromotion INT,
	TotalExcludingTax DECIMAL(18,4) NOT NULL DEFAULT 0,
	TotalIncludingTax DECIMAL(18,4) NOT NULL DEFAULT 0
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
	SupplierRebate DECIMAL(18,4) NOT NULL DEFAULT 0,
	Margin DECIMAL(18,4) NOT NULL DEFAULT 0,
	OverrideClientOrderNo VARCHAR(255),
	UnitDescription VARCHAR(255),
	ExcludingTaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	IncludingTaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxAmount1 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxAmount2 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxAmount3 DECIMAL(18,4) NOT NULL DEFAULT 0,
	OverrideSalesGeneralLedgerAccount INT,
	DeliveredIn BIT NOT NULL DEFAULT 0
);

CREATE TABLE ContactPoint (
	Oid INTEGER PRIMARY KEY,
	Entity INT,
	Type INT NOT NULL DEFAULT 0,
	Description VARCHAR(100),
	DeliveryAddress VARCHAR(255),
	EnteredDate DATETIME,
	Active BIT NOT NULL DEFAULT 1,
	Street VARCHAR(255),
	Suburb VARCHAR(255),
	City VARCHAR(255),
	PostCode VARCHAR(255),
	Code VARCHAR(20),
	Person INT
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
	DefaultEmailSenderName VARCHAR(100),
	SMTPUserName VARCHAR(100),
	SMTPPassword VARCHAR(100),
	SMTPEnableSSL BIT NOT NULL DEFAULT 0,
	IncomingEmailCommunicationType INT,
	POP3Host VARCHAR(100),
	POP3Port INT,
	POP3UserName VARCHAR(100),
	POP3Password VARCHAR(100),
	SecondaryPOP3Host VARCHAR(100),
	SecondaryPOP3Port INT,
	SecondaryPOP3UserName VARCHAR(100),
	SecondaryPOP3Password VARCHAR(100)
);

CREATE TABLE AccountStatement (
	Oid INTEGER PRIMARY KEY,
	Account INT,
	StatementDate DATETIME,
	ClosingBalance DECIMAL(18,4) NOT NULL DEFAULT 0,
	OpeningDate DATETIME,
	ClosingDate DATETIME,
	OpeningBalance DECIMAL(18,4) NOT NULL DEFAULT 0,
	TransportContactPoint INT,
	TransportDateTime DATETIME,
	CreatedDateTime DATETIME
);

CREATE TABLE AccountPointTransaction (
	Oid INTEGER PRIMARY KEY,
	Account INT,
	TransactionDate DATETIME,
	Reference VARCHAR(100),
	Points DECIMAL(18,4) NOT NULL DEFAULT 0,
	PostingType INT NOT NULL DEFAULT 0,
	ValueDate DATETIME,
	Description VARCHAR(255),
	InternalNotes TEXT,
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
	EnteredDateTime DATETIME,
	EnteredUser INT
);

CREATE TABLE Department (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE Region (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

-- Sales orders
CREATE TABLE AccountTypeGroup (
	Oid INTEGER PRIMARY KEY,
	DefaultCashBookBankAccount INT,
	Code VARCHAR(255),
	Description VARCHAR(255),
	Active BIT NOT NULL DEFAULT 1
);
CREATE TABLE CashBookTillReceipt (
	Oid INTEGER PRIMARY KEY,
	Account INT,
	AccountTransaction INT,
	Amount DECIMAL(18,4) NOT NULL DEFAULT 0,
	Branch INT,
	CashBookBankAccount INT,
	ChequeBank VARCHAR(255),
	ChequeBranch VARCHAR(255),
	ChequeDrawer VARCHAR(255),
	EnteredByStaff INT,
	EnteredDateTime DATETIME,
	PaymentMethod INT,
	ReceiptDate DATETIME
);
CREATE TABLE NonStockReturn (
	Oid INTEGER PRIMARY KEY,
	Reference VARCHAR(255),
	Subject VARCHAR(255),
	Body VARCHAR(255),
	Communication INT,
	SalesOrder INT,
	EnteredDateTime DATETIME
);
CREATE TABLE PackingSlip (
	Oid INTEGER PRIMARY KEY,
	PackingSlipNo INT,
	Printed BIT NOT NULL DEFAULT 0,
	ReceivableInvoice INT,
	Staff INT,
	IsCredit BIT NOT NULL DEFAULT 0,
	DeliveryNote INT,
	SalesOrder INT,
	DispatchedDateTime DATETIME,
	TakenBy VARCHAR(255),
	Branch INT,
	EnteredDateTime DATETIME,
	Notes VARCHAR(255),
	PackingSlipNotes TEXT,
	InternalNotes TEXT
);
CREATE TABLE PackingSlipLine (
	Oid INTEGER PRIMARY KEY,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	SalesOrderLine INT,
	PackingSlip INT,
	Stock INT,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountedPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	ExcludingTaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	Tax INT,
	TaxAmount1 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxAmount2 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxAmount3 DECIMAL(18,4) NOT NULL DEFAULT 0
);
CREATE TABLE PayableContract (
	Oid INTEGER PRIMARY KEY,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	MinimumOrderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	PayableAccount INT,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	SupplierContractRef VARCHAR(255),
	Stock INT,
	Branch INT,
	StartDate DATETIME,
	EndDate DATETIME,
	Rebate INT
);
CREATE TABLE PurchaseOrderLineAllocation (
	Oid INTEGER PRIMARY KEY,
	PurchaseOrderLine INT,
	ReceivableQuantityRequired DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReceivableQuantitySupplied DECIMAL(18,4) NOT NULL DEFAULT 0,
	SalesOrderLine INT,
	SalesOrderLineQuantityRequired DECIMAL(18,4) NOT NULL DEFAULT 0,
	SalesOrderLineQuantitySupplied DECIMAL(18,4) NOT NULL DEFAULT 0,
	SalesOrder INT,
	ReceivableAccount INT
);
CREATE TABLE ReceivableAccountType (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(255),
	Description VARCHAR(255)
);

-- Purchase orders

CREATE TABLE GeneralLedgerAccount (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE Rebate (
	Oid INTEGER PRIMARY KEY,
	Stock INT,
	Description VARCHAR(100),
	RebatePercent DECIMAL(18,4) NOT NULL DEFAULT 0
);


-- Payables
CREATE TABLE AccountTransactionType (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Tax INT,
	InputType INT NOT NULL DEFAULT 0,
	AllocationType INT NOT NULL DEFAULT 0,
	Active BIT NOT NULL DEFAULT 1
);
CREATE TABLE AccountTransactionAllocation (
	Oid INTEGER PRIMARY KEY,
	FromAccountTransaction INT NOT NULL,
	ToAccountTransaction INT NOT NULL,
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
	AllocationDate DATETIME,
	EnteredByStaff INT
);
CREATE TABLE AccountMonth (
	Oid INTEGER PRIMARY KEY,
	Account INT NOT NULL,
	MonthEndingDate DATETIME,
	Debits DECIMAL(18,2) NOT NULL DEFAULT 0,
	Credits DECIMAL(18,2) NOT NULL DEFAULT 0,
	ClosingBalance DECIMAL(18,2) NOT NULL DEFAULT 0
);
CREATE TABLE AccountOtherPartyTransaction (
	Oid INTEGER PRIMARY KEY,
	Account INT NOT NULL,
	OurReference VARCHAR(50),
	YourReference VARCHAR(50),
	TransactionDate DATETIME,
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
	AccountTransaction INT,
	EnteredDateTime DATETIME
);
CREATE TABLE GeneralLedgerTransaction (
	Oid INTEGER PRIMARY KEY,
	GeneralLedgerAccount INT NOT NULL,
	TransactionDate DATETIME,
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
	Reference VARCHAR(100),
	Source VARCHAR(50),
	SourceOid INT
);
CREATE TABLE BankAccount (
	Oid INTEGER PRIMARY KEY,
	Entity INT,
	Currency INT,
	BankName VARCHAR(100),
	BranchName VARCHAR(100),
	AccountName VARCHAR(100),
	BankNumber VARCHAR(2),
	BranchNumber VARCHAR(4),
	AccountNumber VARCHAR(7),
	Suffix VARCHAR(3),
	Staff INT,
	Active BIT NOT NULL DEFAULT 1
);
CREATE TABLE CashBookBankAccount (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	GeneralLedgerAccount INT,
	Active BIT NOT NULL DEFAULT 1
);
CREATE TABLE CashBookStatementTransaction (
	Oid INTEGER PRIMARY KEY,
	CashBookBankAccount INT,
	TransactionDate DATETIME,
	Code VARCHAR(50),
	Particulars VARCHAR(50),
	Reference VARCHAR(50),
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
	EnteredByStaff INT,
	EnteredDateTime DATETIME,
	Posted BIT NOT NULL DEFAULT 0,
	CashBookStatement INT,
	PresentedDate DATETIME,
	BankTransactionType INT NOT NULL DEFAULT 0,
	OtherPartyDescription VARCHAR(100),
	OtherPartyAccount VARCHAR(50)
);
CREATE TABLE CashBookStatementTransactionAnalysis (
	Oid INTEGER PRIMARY KEY,
	CashBookStatementTransaction INT NOT NULL,
	Account INT,
	AccountTransactionType INT,
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
	BankAccount INT,
	BankReference VARCHAR(50),
	Branch INT,
	Company INT,
	Department INT,
	Description VARCHAR(255),
	EnteredByStaff INT,
	EnteredDateTime DATETIME,
	Reference VARCHAR(50),
	Tax INT,
	TaxAmount1 DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount2 DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount3 DECIMAL(18,2) NOT NULL DEFAULT 0,
	TransactionDate DATETIME,
	CreatedAccountTransaction INT,
	GeneralLedgerAccount INT,
	GeneralLedgerJournal INT,
	Posted BIT NOT NULL DEFAULT 0
);

-- Receivable invoices and reports

CREATE TABLE DirectDebit (
	Oid INTEGER PRIMARY KEY,
	Account INT NOT NULL,
	DueDate DATETIME,
	Amount DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	AccountStatement INT,
	Description VARCHAR(100),
	Processed BIT NOT NULL DEFAULT 0
);

CREATE TABLE Channel (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	Description VARCHAR(100)
);

CREATE TABLE EntityGroup (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	Description VARCHAR(100)
);

CREATE TABLE Industry (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	Description VARCHAR(100)
);

CREATE TABLE TradingChain (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	Description VARCHAR(100)
);


-- Contacts

CREATE TABLE FollowUp (
	Oid INTEGER PRIMARY KEY,
	FollowUpDate DATETIME,
	OverrideDescription VARCHAR(255),
	OverrideFollowUpStaff INT,
	EnteredByStaff INT,
	EnteredDateTime DATETIME,
	Account INT,
	SalesQuote INT
);

CREATE TABLE IncomingEmailAddress (
	Oid INTEGER PRIMARY KEY,
	Address VARCHAR(255),
	DisplayName VARCHAR(255)
);

CREATE TABLE IncomingEmail (
	Oid INTEGER PRIMARY KEY,
	FromAddress INT,
	MessageId VARCHAR(255),
	Subject VARCHAR(255),
	ReceivedDateTime DATETIME,
	Actioned BIT NOT NULL DEFAULT 0
);

CREATE TABLE Person (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Entity INT,
	Active BIT NOT NULL DEFAULT 1
);

-- Accounts, cash book, payroll and administration

CREATE TABLE AccountPointSecondaryTransaction (
	Oid INTEGER PRIMARY KEY,
	Account INT,
	PostingType INT NOT NULL DEFAULT 0,
	ValueDate DATETIME,
	Reference VARCHAR(50),
	Description VARCHAR(255),
	InternalNotes TEXT,
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
	EnteredDateTime DATETIME,
	EnteredUser INT
);

CREATE TABLE AccountInterestProfile (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE CollateralType (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Register BIT NOT NULL DEFAULT 0,
	Type INT NOT NULL DEFAULT 0,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE PayManager (
	Oid INTEGER PRIMARY KEY,
	PayDetailFullMaintenanceSecurityRole INT,
	PayDetailLevelOneItemMaintenanceSecurityRole INT,
	PayDetailLevelTwoItemMaintenanceSecurityRole INT
);

CREATE TABLE PayItem (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Unit INT NOT NULL DEFAULT 0,
	AccessLevel INT NOT NULL DEFAULT 0,
	DefaultRate DECIMAL(18,4) NOT NULL DEFAULT 0,
	DefaultQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	DefaultReference VARCHAR(50),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE PayDetail (
	Oid INTEGER PRIMARY KEY,
	Staff INT,
	PayDate DATETIME
);

CREATE TABLE PayDetailLine (
	Oid INTEGER PRIMARY KEY,
	PayDetail INT,
	PayItem INT,
	Unit INT NOT NULL DEFAULT 0,
	EnteredQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	EnteredRate DECIMAL(18,4) NOT NULL DEFAULT 0,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Rate DECIMAL(18,4) NOT NULL DEFAULT 0,
	SecondaryRate DECIMAL(18,4) NOT NULL DEFAULT 0,
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
	SecondaryAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
	Reference VARCHAR(50),
	Branch INT,
	BankAccount INT,
	InternalNotes TEXT,
	CalculationNotes TEXT
);

CREATE TABLE PayStandard (
	Oid INTEGER PRIMARY KEY,
	Staff INT,
	PayItem INT,
	Rate DECIMAL(18,4) NOT NULL DEFAULT 0,
	SecondaryRate DECIMAL(18,4) NOT NULL DEFAULT 0,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Reference VARCHAR(50),
	BankAccount INT
);
CREATE TABLE Country (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE LLPrinter (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);
