-- The national price file (NPF): the suppliers' price lists, read through NationalStockFactory.
CREATE TABLE NationalSupplier (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(20) NOT NULL,
	Name VARCHAR(100),
	Description VARCHAR(100),
	StockCodeSuffix VARCHAR(10)
);

CREATE TABLE NationalStockCategory (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(40) NOT NULL,
	Description VARCHAR(100)
);

CREATE TABLE NationalStockGroup (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(40) NOT NULL,
	Description VARCHAR(100),
	NationalStockCategory INT
);

CREATE TABLE NationalStockDiscountGroup (
	Oid INTEGER PRIMARY KEY,
	Code VARCHAR(40) NOT NULL,
	Description VARCHAR(100),
	HighDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	LowDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	MeanDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	ModeDiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0
);

CREATE TABLE NationalStock (
	Oid INTEGER PRIMARY KEY,
	NationalSupplier INT NOT NULL,
	Code VARCHAR(40) NOT NULL,
	StandardisedCode VARCHAR(40),
	ReplacementAlternateCode VARCHAR(40),
	Description VARCHAR(255),
	ReplacementDescription VARCHAR(255),
	Brand VARCHAR(100),
	ManufactureMarking VARCHAR(100),
	UnitDescription VARCHAR(20),
	Barcode VARCHAR(40),
	Price DECIMAL(18,4) NOT NULL DEFAULT 0,
	BuyPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
	DiscountPercent DECIMAL(18,4) NOT NULL DEFAULT 0,
	InitialAvailabilityDate DATETIME,
	ObsoleteDate DATETIME,
	LastSignificantChangeDateTime DATETIME,
	NationalStockGroup INT,
	NationalStockDiscountGroup INT
);

CREATE TABLE NationalPowerbase (
	Oid INTEGER PRIMARY KEY,
	NationalStock INT NOT NULL,
	StockCode VARCHAR(40) NOT NULL
);
