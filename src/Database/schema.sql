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
ALTER TABLE [Account] ADD AccountStopped BIT NOT NULL DEFAULT 0;
ALTER TABLE [Account] ADD Balance DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE [Account] ADD CreditLimit DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE [Account] ADD Tax INT;
ALTER TABLE [Account] ADD InternalNotes VARCHAR(255);
ALTER TABLE [Account] ADD OverrideAccountActualAddressContactPoint INT;
ALTER TABLE [AccountTransaction] ADD OurReference VARCHAR(255);
ALTER TABLE [AccountTransaction] ADD TransactionType INT;
CREATE TABLE AccountType (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(255),
	Description VARCHAR(255),
	AccountTypeGroup INT
);
CREATE TABLE AccountTypeGroup (
	Oid INTEGER PRIMARY KEY,
	DefaultCashBookBankAccount INT,
	Code VARCHAR(255),
	Description VARCHAR(255)
);
ALTER TABLE [Branch] ADD BranchManager INT;
ALTER TABLE [Branch] ADD SalesOrderPostingBranch INT;
ALTER TABLE [Branch] ADD BranchName VARCHAR(255);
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
CREATE TABLE Communication (
	Oid INTEGER PRIMARY KEY,
	Entity INT,
	Account INT,
	ContactPoint INT,
	Staff INT,
	Subject VARCHAR(255),
	Body VARCHAR(255),
	AttachmentPath VARCHAR(255),
	CommunicationDateTime DATETIME,
	ToAddress VARCHAR(255)
);
CREATE TABLE CommunicationManager (
	Oid INTEGER PRIMARY KEY,
	TempDirectoryPath VARCHAR(255)
);
CREATE TABLE ContactPoint (
	Oid INTEGER PRIMARY KEY,
	DeliveryAddress VARCHAR(255),
	Type INT,
	Entity INT,
	Description VARCHAR(255),
	Street VARCHAR(255),
	Suburb VARCHAR(255),
	City VARCHAR(255),
	PostCode VARCHAR(255)
);
ALTER TABLE [DatabaseManager] ADD BranchAdministratorSecurityRole INT;
ALTER TABLE [DatabaseManager] ADD BranchManagerSecurityRole INT;
ALTER TABLE [DatabaseManager] ADD DirectorOwnerSecurityRole INT;
CREATE TABLE EmailManager (
	Oid INTEGER PRIMARY KEY,
	DefaultEmailAddress VARCHAR(255),
	SMTPHost VARCHAR(255),
	SMTPPort INT
);
ALTER TABLE [Entity] ADD EmailContactPoint INT;
ALTER TABLE [Entity] ADD ActualAddressContactPoint INT;
ALTER TABLE [Entity] ADD PostalAddressContactPoint INT;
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
	Notes VARCHAR(255)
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
CREATE TABLE PayableAccount (
	Oid INTEGER PRIMARY KEY,
	FreightContractReference VARCHAR(255),
	FreightValue DECIMAL(18,4) NOT NULL DEFAULT 0,
	MinimumValueFreightFree DECIMAL(18,4) NOT NULL DEFAULT 0,
	PurchaseOrderContactPoint INT,
	ReceivableExtraFreightValue DECIMAL(18,4) NOT NULL DEFAULT 0,
	UrgentFreightContractReference VARCHAR(255),
	UrgentFreightValue DECIMAL(18,4) NOT NULL DEFAULT 0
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
	EndDate DATETIME
);
CREATE TABLE PayableManager (
	Oid INTEGER PRIMARY KEY,
	AllowOutOfBranchPayableContracts BIT NOT NULL DEFAULT 0,
	AutoApproveBestContractForQuantity BIT NOT NULL DEFAULT 0
);
CREATE TABLE PurchaseOrder (
	Oid INTEGER PRIMARY KEY,
	Branch INT,
	InternalNotes VARCHAR(255),
	PayableAccount INT,
	PurchaseOrderDeliveryType INT,
	ReceivableClientOrderedBy VARCHAR(255),
	TotalExcludingTaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	TransportContactPoint INT,
	PurchaseOrderNo VARCHAR(255),
	Code VARCHAR(255),
	OrderDate DATETIME,
	PurchaseOrderStatus INT,
	Staff INT,
	SupplierNotes VARCHAR(255)
);
CREATE TABLE PurchaseOrderLine (
	Oid INTEGER PRIMARY KEY,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountedPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	ExpectedDeliveryDate DATETIME,
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	PurchaseOrder INT,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Rebate DECIMAL(18,4) NOT NULL DEFAULT 0,
	SortOrder INT,
	Stock INT,
	SupplierContractRef VARCHAR(255),
	SupplierNotes VARCHAR(255),
	Tax INT
);
CREATE TABLE PurchaseOrderLineAllocation (
	Oid INTEGER PRIMARY KEY,
	PurchaseOrderLine INT,
	ReceivableQuantityRequired DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReceivableQuantitySupplied DECIMAL(18,4) NOT NULL DEFAULT 0,
	SalesOrderLine INT,
	SalesOrderLineQuantityRequired DECIMAL(18,4) NOT NULL DEFAULT 0,
	SalesOrderLineQuantitySupplied DECIMAL(18,4) NOT NULL DEFAULT 0,
	SalesOrder INT
);
CREATE TABLE ReceivableAccount (
	Oid INTEGER PRIMARY KEY,
	BillToReceivableAccount INT,
	CashSaleAccount BIT NOT NULL DEFAULT 0,
	HasUniqueClientOrderNo BIT NOT NULL DEFAULT 0,
	InvoiceContactPoint INT,
	InvoiceCreateTime INT,
	PackingSlipFormat INT,
	PackingSlipTime INT,
	SalesOrderOrderedByRequired BIT NOT NULL DEFAULT 0,
	SalesOrderReferenceRequired BIT NOT NULL DEFAULT 0,
	SalesOrderTakenByRequired BIT NOT NULL DEFAULT 0,
	ReceivableAccountType INT
);
CREATE TABLE ReceivableAccountDeliveryAddress (
	Oid INTEGER PRIMARY KEY,
	ReceivableAccount INT,
	Code VARCHAR(255),
	Address VARCHAR(255)
);
CREATE TABLE ReceivableAccountType (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(255),
	Description VARCHAR(255)
);
ALTER TABLE [ReceivableInvoice] ADD BillToReceivableAccount INT;
ALTER TABLE [ReceivableInvoice] ADD InvoiceDeliveredDateTime DATETIME;
ALTER TABLE [ReceivableInvoice] ADD SalesOrder INT;
ALTER TABLE [ReceivableInvoice] ADD Description VARCHAR(255);
ALTER TABLE [ReceivableInvoice] ADD TotalExcludingTax DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE [ReceivableInvoice] ADD TaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE [ReceivableInvoice] ADD TotalIncludingTax DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE [ReceivableInvoice] ADD Rounding DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE [ReceivableInvoiceLine] ADD PackingSlipLine INT;
ALTER TABLE [ReceivableInvoiceLine] ADD SalesOrderLine INT;
ALTER TABLE [ReceivableInvoiceLine] ADD Tax INT;
ALTER TABLE [ReceivableInvoiceLine] ADD TaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE [ReceivableInvoiceLine] ADD IncludingTaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0;
CREATE TABLE ReceivableManager (
	Oid INTEGER PRIMARY KEY,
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
	MonthEndingDate DATETIME
);
CREATE TABLE SalesOrder (
	Oid INTEGER PRIMARY KEY,
	Branch INT,
	ClientNotes VARCHAR(255),
	ClientOrderNo VARCHAR(255),
	ClientOrderReference VARCHAR(255),
	Code VARCHAR(255),
	DeliveryAddress INT,
	EnteredByStaff INT,
	EnteredDateTime DATETIME,
	HoldDeliveryUntilComplete BIT NOT NULL DEFAULT 0,
	InternalNotes VARCHAR(255),
	InvoiceCreateTime INT,
	InvoiceStatus INT,
	LastCashSalePaymentDetails VARCHAR(255),
	LastMarginApprovedBy INT,
	LastMarginApprovedDateTime DATETIME,
	LockedByStaff INT,
	LockedDateTime DATETIME,
	Margin DECIMAL(18,4) NOT NULL DEFAULT 0,
	MarginApprovedBy INT,
	MarginStatus INT,
	OverrideBillToName VARCHAR(255),
	OverrideBillToReceivableAccount INT,
	OverridePointsValue DECIMAL(18,4) NOT NULL DEFAULT 0,
	PackingSlipFormat INT,
	PackingSlipNotes VARCHAR(255),
	PackingSlipStatus INT,
	PointsCalculationMethod INT,
	ReceivableAccount INT,
	RequiredInvoiceDate DATETIME,
	Status INT,
	TakenBy VARCHAR(255),
	ThisPackingSlipStaff INT,
	RequiredDate DATETIME,
	OrderedBy VARCHAR(255),
	MustInvoiceInCurrentReceivableMonth BIT NOT NULL DEFAULT 0,
	SalesQuote INT,
	Truck INT,
	OverrideBillToAddress VARCHAR(255),
	OverrideDeliveryAddress VARCHAR(255),
	SalesOrderBackOrderPackingSlipWatermarkSelection INT,
	SalesPromotion INT,
	FirstDeliveredDate DATETIME,
	LastDeliveredDate DATETIME,
	FirstInvoicedDate DATETIME,
	LastInvoicedDate DATETIME,
	EditLockByuser INT,
	EditLockDateTime DATETIME,
	TotalExcludingTax DECIMAL(18,4) NOT NULL DEFAULT 0,
	TotalIncludingTax DECIMAL(18,4) NOT NULL DEFAULT 0
);
CREATE TABLE SalesOrderLine (
	Oid INTEGER PRIMARY KEY,
	ClientNotes VARCHAR(255),
	CostPriceMarginReport DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	InternalNotes VARCHAR(255),
	Margin DECIMAL(18,4) NOT NULL DEFAULT 0,
	NotYetSuppliedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	OverrideClientOrderNo VARCHAR(255),
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	PricingReference VARCHAR(255),
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	ReferencePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	SalesOrder INT,
	SalesQuoteSupplierContractRef VARCHAR(255),
	SalesQuoteSupplierPayableAccount INT,
	SomeInvoiced BIT NOT NULL DEFAULT 0,
	SortOrder INT,
	Stock INT,
	SuppliedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	SupplierOverrideDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	SupplierOverridePrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	SupplierRebate DECIMAL(18,4) NOT NULL DEFAULT 0,
	Tax INT,
	UnitDescription VARCHAR(255),
	DiscountedPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	ExcludingTaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	IncludingTaxAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxAmount1 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxAmount2 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxAmount3 DECIMAL(18,4) NOT NULL DEFAULT 0
);
ALTER TABLE [Staff] ADD EmailContactPoint INT;
ALTER TABLE [Staff] ADD EmailSignature VARCHAR(255);
ALTER TABLE [Stock] ADD IsFreightItem BIT NOT NULL DEFAULT 0;
ALTER TABLE [Stock] ADD IsKit BIT NOT NULL DEFAULT 0;
ALTER TABLE [Stock] ADD IsMiscStock BIT NOT NULL DEFAULT 0;
ALTER TABLE [Stock] ADD PreferredPayableAccount INT;
ALTER TABLE [Stock] ADD SellingNote VARCHAR(255);
ALTER TABLE [Stock] ADD SellingPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE [Stock] ADD StockControl INT;
ALTER TABLE [Stock] ADD UnitDescription VARCHAR(255);
ALTER TABLE [Stock] ADD FullDescription VARCHAR(255);
ALTER TABLE [Stock] ADD IsNonDiminishing BIT NOT NULL DEFAULT 0;
ALTER TABLE [Stock] ADD StockPolicy INT;
ALTER TABLE [Stock] ADD StockPurchaseControl INT;
ALTER TABLE [Stock] ADD Tax INT;
ALTER TABLE [Stock] ADD CostPrice DECIMAL(18,4) NOT NULL DEFAULT 0;
CREATE TABLE StockBranch (
	Oid INTEGER PRIMARY KEY,
	Stock INT,
	Branch INT,
	OnHand DECIMAL(18,4) NOT NULL DEFAULT 0
);
CREATE TABLE StockComponent (
	Oid INTEGER PRIMARY KEY,
	Component INT,
	Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
	Stock INT
);
CREATE TABLE StockManager (
	Oid INTEGER PRIMARY KEY,
	FreightInwardsChargeStock INT,
	FreightRecoveredStock INT
);
CREATE TABLE Tax (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(255),
	Description VARCHAR(255),
	Rate1 DECIMAL(18,4) NOT NULL DEFAULT 0,
	Rate2 DECIMAL(18,4) NOT NULL DEFAULT 0,
	Rate3 DECIMAL(18,4) NOT NULL DEFAULT 0
);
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
