-- 出库程序数据库结构（SQLite），日期均为 yyyy-MM-dd 文本
CREATE TABLE MdcRoom (BarCode TEXT PRIMARY KEY, Name TEXT, ChsCode TEXT, Standards TEXT, Unit TEXT, UnitCode TEXT,
    DrugForm TEXT, LicenseTitle TEXT, ProductionFactory TEXT, PriceCode TEXT, BatchNumber TEXT, InPrice REAL,
    OutPrice REAL, Count INTEGER, InStorageDate TEXT, IsUnSell BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE MdcInStorage (BarCode TEXT, InStorageDate TEXT, BatchNumber TEXT, InPrice REAL, Count INTEGER);
CREATE TABLE MdcChsRoom (ID TEXT PRIMARY KEY, Name TEXT, ChsCode TEXT, Standards TEXT, Unit TEXT, UnitCode TEXT,
    ProductionArea TEXT, PriceCode TEXT, InPrice REAL, OutPrice REAL, Count INTEGER, InStorageDate TEXT,
    IsUnSell BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE MdcChsInStorage (ID TEXT, InStorageDate TEXT, InPrice REAL, Count INTEGER);
CREATE TABLE OutStorageTemp (BarCode TEXT PRIMARY KEY, OutPrice REAL, SellCount INTEGER);
CREATE TABLE OutChsStorageTemp (ChsMdcID TEXT PRIMARY KEY, OutPrice REAL, SellCount INTEGER);
CREATE TABLE Consumption (ID TEXT PRIMARY KEY, Amount INTEGER, Cost REAL, PayDate TEXT, RealPay REAL, Worker TEXT);
CREATE TABLE ConsmPayWay (ConsumptionID TEXT, PayMoney REAL, PayWayCode TEXT);
CREATE TABLE OutContactShop (ConsumptionID TEXT, ShopCode TEXT);
CREATE TABLE OutStorageDetail (ConsumptionID TEXT, BarCode TEXT, Name TEXT, Standards TEXT, Unit TEXT, BatchNumber TEXT,
    InPrice REAL, OutPrice REAL, SellCount INTEGER, Sum REAL, Cost REAL, InStorageDate TEXT);
CREATE TABLE OutChsStorageDetail (ConsumptionID TEXT, ChsMdcID TEXT, Name TEXT, Standards TEXT, Unit TEXT,
    ProductionArea TEXT, InPrice REAL, OutPrice REAL, SellCount INTEGER, Sum REAL, Cost REAL, InStorageDate TEXT);
CREATE TABLE BaseInfo (BaseType TEXT, IsMdc BOOLEAN, Code TEXT, Name TEXT, PRIMARY KEY (BaseType, IsMdc, Code));
CREATE TABLE RolePermission (RoleID INTEGER, Code TEXT);
CREATE TABLE SysDisposition (Name TEXT PRIMARY KEY, Value TEXT);
INSERT INTO SysDisposition (Name, Value) VALUES ('Medicine', '1'), ('MedicineChinese', '1');
