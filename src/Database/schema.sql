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
-- End of issue 8

-- Issue 9: Receivable invoices and reports
-- End of issue 9

-- Issue 10: Contacts
ALTER TABLE Account ADD OverdueCreditStaff INT;
ALTER TABLE Account ADD OverdueNotes TEXT;
ALTER TABLE Account ADD OverdueNextActionDate DATETIME;
ALTER TABLE Account ADD Company INT;
ALTER TABLE Account ADD Branch INT;
ALTER TABLE Account ADD Department INT;
ALTER TABLE Entity ADD EmailAddress VARCHAR(255);
ALTER TABLE DatabaseManager ADD DatabaseMaintenanceSecurityRole INT;

CREATE TABLE SalesQuote (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	ReceivableAccount INT,
	EnteredByStaff INT
);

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

CREATE TABLE CommunicationType (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	UpdateSecurityRole INT,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE CommunicationManager (
	Oid INTEGER PRIMARY KEY,
	MemoType INT
);

CREATE TABLE Communication (
	Oid INTEGER PRIMARY KEY,
	Description VARCHAR(255),
	BodyNotes TEXT,
	CommunicationType INT,
	Entity INT,
	Account INT,
	Staff INT,
	EnteredByStaff INT,
	EnteredDateTime DATETIME,
	OwnedByStaff INT,
	OwnedBy INT NOT NULL DEFAULT 0,
	EmailAddress VARCHAR(255),
	TransportMethod INT NOT NULL DEFAULT 0,
	TransportDateTime DATETIME,
	Active BIT NOT NULL DEFAULT 1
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

CREATE TABLE ContactPoint (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20),
	Description VARCHAR(100),
	Entity INT,
	Person INT,
	Active BIT NOT NULL DEFAULT 1
);
-- End of issue 10

-- Issue 11: Accounts, cash book, payroll, administration
ALTER TABLE DatabaseManager ADD BackUpPathAndFilename VARCHAR(255);
ALTER TABLE DatabaseManager ADD LastBackupDatetime DATETIME;
ALTER TABLE DatabaseManager ADD BackOfficeAdministratorSecurityRole INT;
ALTER TABLE DatabaseManager ADD AccountPointsManagementSecurityRole INT;
ALTER TABLE DatabaseManager ADD AddressLabelPrinter INT;
ALTER TABLE DatabaseManager ADD BankAccountManagementSecurityRole INT;
ALTER TABLE DatabaseManager ADD BranchAdministratorSecurityRole INT;
ALTER TABLE DatabaseManager ADD BranchManagerSecurityRole INT;
ALTER TABLE DatabaseManager ADD ConfigurationIssueEmailAddress VARCHAR(255);
ALTER TABLE DatabaseManager ADD ConfigurationSecurityRole INT;
ALTER TABLE DatabaseManager ADD ContactPointCanDelete BIT NOT NULL DEFAULT 0;
ALTER TABLE DatabaseManager ADD CreditControllerSecurityRole INT;
ALTER TABLE DatabaseManager ADD DefaultBranch INT;
ALTER TABLE DatabaseManager ADD DefaultCompany INT;
ALTER TABLE DatabaseManager ADD DefaultCountry INT;
ALTER TABLE DatabaseManager ADD DefaultCurrency INT;
ALTER TABLE DatabaseManager ADD DefaultDepartment INT;
ALTER TABLE DatabaseManager ADD DefaultStaff INT;
ALTER TABLE DatabaseManager ADD DefaultUser INT;
ALTER TABLE DatabaseManager ADD DirectDebitSecurityRole INT;
ALTER TABLE DatabaseManager ADD DirectorOwnerSecurityRole INT;
ALTER TABLE DatabaseManager ADD EndOfDayLastRunTime DATETIME;
ALTER TABLE DatabaseManager ADD EndOfDayPreferredStartTime DATETIME;
ALTER TABLE DatabaseManager ADD EndOfDayReportListEmail VARCHAR(255);
ALTER TABLE DatabaseManager ADD EndOfDayReportListEmailSenderName VARCHAR(255);
ALTER TABLE DatabaseManager ADD EndOfDayStartTime DATETIME;
ALTER TABLE DatabaseManager ADD EntityCodeEditable BIT NOT NULL DEFAULT 0;
ALTER TABLE DatabaseManager ADD EntityGroupManagementSecurityRole INT;
ALTER TABLE DatabaseManager ADD EntityMaintenanceSecurityRole INT;
ALTER TABLE DatabaseManager ADD ExcludeSaturdayEODRun BIT NOT NULL DEFAULT 0;
ALTER TABLE DatabaseManager ADD ExcludeSundayEODRun BIT NOT NULL DEFAULT 0;
ALTER TABLE DatabaseManager ADD FaxHelperSecurityRole INT;
ALTER TABLE DatabaseManager ADD FollowUpSecurityRole INT;
ALTER TABLE DatabaseManager ADD GeneralLedgerProcessCubeJobName VARCHAR(255);
ALTER TABLE DatabaseManager ADD GroupAccountTransactionSecurityRole INT;
ALTER TABLE DatabaseManager ADD HtmlQuickSummaryPathAndFilename VARCHAR(255);
ALTER TABLE DatabaseManager ADD OnlyShowBrowseInAllLookups BIT NOT NULL DEFAULT 0;
ALTER TABLE DatabaseManager ADD OtherDatabaseNames VARCHAR(255);
ALTER TABLE DatabaseManager ADD PowerbaseImportHelperSecurityRole INT;
ALTER TABLE DatabaseManager ADD PriceDecimalPlaces INT;
ALTER TABLE DatabaseManager ADD QuantityDecimalPlaces INT;
ALTER TABLE DatabaseManager ADD ReportSecurityRole INT;
ALTER TABLE DatabaseManager ADD ShowCodeInAllLookups BIT NOT NULL DEFAULT 0;
ALTER TABLE DatabaseManager ADD SplashScreenImagePathAndFilename VARCHAR(255);
ALTER TABLE DatabaseManager ADD SplashScreenTradeDesktopPathAndFilename VARCHAR(255);
ALTER TABLE DatabaseManager ADD StaffMaintenanceSecurityRole INT;
ALTER TABLE DatabaseManager ADD ThisDatabaseAccountPrefixForTransfers VARCHAR(255);
ALTER TABLE DatabaseManager ADD UserMaintenanceSecurityRole INT;
ALTER TABLE DatabaseManager ADD WebInterfaceStaff INT;
ALTER TABLE DatabaseManager ADD WholesalerDatabase VARCHAR(255);
ALTER TABLE DatabaseManager ADD WholesalerPassword VARCHAR(255);
ALTER TABLE DatabaseManager ADD WholesalerUserID VARCHAR(255);
ALTER TABLE DatabaseManager ADD WholesalerWebSite VARCHAR(255);
ALTER TABLE GeneralLedgerManager ADD BackDateJournalSecurityRole INT;
ALTER TABLE GeneralLedgerManager ADD CurrentMonthEndDate DATETIME;
ALTER TABLE GeneralLedgerManager ADD InterCompanyAssetOrLiabilityAccount INT;
ALTER TABLE GeneralLedgerManager ADD JournalSecurityRole INT;
ALTER TABLE GeneralLedgerManager ADD MaintenanceSecurityRole INT;
ALTER TABLE GeneralLedgerManager ADD ReportSecurityRole INT;
ALTER TABLE GeneralLedgerManager ADD SuspenseAccount INT;
ALTER TABLE GeneralLedgerManager ADD ForeignCurrencyContraAccount INT;
ALTER TABLE GeneralLedgerManager ADD UpdateCubeSecurityRole INT;
ALTER TABLE GeneralLedgerManager ADD ViewSecurityRole INT;

CREATE TABLE EmailManager (
	Oid INTEGER PRIMARY KEY,
	SMTPHost VARCHAR(100),
	SMTPPort INT,
	SMTPEnableSSL BIT NOT NULL DEFAULT 0,
	SMTPUserName VARCHAR(100),
	SMTPPassword VARCHAR(100),
	DefaultEmailAddress VARCHAR(255),
	DefaultEmailSenderName VARCHAR(100),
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

ALTER TABLE Account ADD AutoAllocateTransactions BIT NOT NULL DEFAULT 0;
ALTER TABLE Account ADD PointBalance DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Account ADD PointSecondaryBalance DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Account ADD PointsType INT NOT NULL DEFAULT 0;
ALTER TABLE Account ADD Region INT;
ALTER TABLE Account ADD Balance DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE AccountTransaction ADD AccountTransactionType INT;
ALTER TABLE AccountTransaction ADD Description VARCHAR(255);
ALTER TABLE AccountTransaction ADD DueDate DATETIME;
ALTER TABLE AccountTransaction ADD GeneralLedgerAccount INT;
ALTER TABLE AccountTransaction ADD Tax INT;
ALTER TABLE AccountTransaction ADD TaxAmount DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE AccountTransaction ADD EnteredDateTime DATETIME;
ALTER TABLE AccountTransaction ADD EnteredUser INT;
ALTER TABLE Staff ADD PayStandardRate DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Staff ADD PayStandardUnitsPerDay DECIMAL(18,4) NOT NULL DEFAULT 0;

CREATE TABLE AccountType (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	AccountTypeGroup INT,
	DefaultTax INT,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE AccountTypeGroup (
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

CREATE TABLE Department (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE Tax (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	TaxRate1 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxRate2 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxRate3 DECIMAL(18,4) NOT NULL DEFAULT 0,
	TaxDecimalPlace1 INT NOT NULL DEFAULT 2,
	TaxDecimalPlace2 INT NOT NULL DEFAULT 2,
	TaxDecimalPlace3 INT NOT NULL DEFAULT 2,
	Tax2IncludesTax1 BIT NOT NULL DEFAULT 0,
	Tax3IncludesTax1 BIT NOT NULL DEFAULT 0,
	Tax3IncludesTax2 BIT NOT NULL DEFAULT 0,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE AccountTransactionType (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	InputType INT NOT NULL DEFAULT 0,
	AllocationType INT NOT NULL DEFAULT 0,
	Tax INT,
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE AccountPointTransaction (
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

CREATE TABLE ReceivableManager (
	Oid INTEGER PRIMARY KEY,
	MonthEndingDate DATETIME,
	OverdueManagementSecurityRole INT
);

CREATE TABLE ReceivableAccount (
	Oid INTEGER PRIMARY KEY
);

CREATE TABLE PayableAccount (
	Oid INTEGER PRIMARY KEY
);

CREATE TABLE PayableManager (
	Oid INTEGER PRIMARY KEY,
	MonthEndingDate DATETIME
);

CREATE TABLE CashBookBankAccount (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE CashBookStatementTransaction (
	Oid INTEGER PRIMARY KEY,
	CashBookBankAccount INT,
	CashBookStatement INT,
	TransactionDate DATETIME,
	PresentedDate DATETIME,
	BankTransactionType INT NOT NULL DEFAULT 0,
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
	Reference VARCHAR(50),
	Code VARCHAR(50),
	Particulars VARCHAR(50),
	OtherPartyDescription VARCHAR(100),
	OtherPartyAccount VARCHAR(50),
	EnteredByStaff INT,
	EnteredDateTime DATETIME
);

CREATE TABLE CashBookStatementTransactionAnalysis (
	Oid INTEGER PRIMARY KEY,
	CashBookStatementTransaction INT,
	TransactionDate DATETIME,
	Account INT,
	AccountTransactionType INT,
	GeneralLedgerAccount INT,
	GeneralLedgerJournal INT,
	Company INT,
	Branch INT,
	Department INT,
	Tax INT,
	Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount1 DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount2 DECIMAL(18,2) NOT NULL DEFAULT 0,
	TaxAmount3 DECIMAL(18,2) NOT NULL DEFAULT 0,
	Reference VARCHAR(50),
	Description VARCHAR(255),
	BankAccount INT,
	BankReference VARCHAR(50),
	Posted BIT NOT NULL DEFAULT 0,
	EnteredByStaff INT,
	EnteredDateTime DATETIME
);

CREATE TABLE BankAccount (
	Oid INTEGER PRIMARY KEY,
	AccountName VARCHAR(100),
	BankName VARCHAR(100),
	Staff INT,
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

CREATE TABLE GeneralLedgerAccount (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);
CREATE TABLE Country (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Description VARCHAR(100),
	Active BIT NOT NULL DEFAULT 1
);

CREATE TABLE Currency (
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
-- End of issue 11
