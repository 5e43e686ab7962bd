-- The Northwind tables that NorthWind.Entitys maps, for the SQLite stand-in (stubs/SqliteDriver.cs).
-- Column types are SQL Server's, which Mono.Data.Sqlite reads back as the same .NET types. Invoices
-- is a plain table here, not a view: a computed column of a SQLite view reads back as Double.
create table Categories (
    CategoryID int primary key,
    CategoryName nvarchar(30),
    Description ntext,
    Picture image
);
create table CustomerCustomerDemo (
    CustomerID nchar(5),
    CustomerTypeID nchar(10)
);
create table CustomerDemographics (
    CustomerTypeID nchar(10) primary key,
    CustomerDesc ntext
);
create table Customers (
    CustomerID nchar(5) primary key,
    CompanyName nvarchar(40),
    ContactName nvarchar(30),
    ContactTitle nvarchar(30),
    Address nvarchar(60),
    City nvarchar(15),
    Region nvarchar(15),
    PostalCode nvarchar(10),
    Country nvarchar(15),
    Phone nvarchar(24),
    Fax nvarchar(24)
);
create table EmployeeTerritories (
    EmployeeID int,
    TerritoryID nvarchar(20)
);
create table Employees (
    EmployeeID int primary key,
    LastName nvarchar(20),
    FirstName nvarchar(10),
    Title nvarchar(30),
    TitleOfCourtesy nvarchar(25),
    BirthDate datetime,
    HireDate datetime,
    Address nvarchar(60),
    City nvarchar(15),
    Region nvarchar(15),
    PostalCode nvarchar(10),
    Country nvarchar(15),
    HomePhone nvarchar(24),
    Extension nvarchar(4),
    Photo image,
    Notes ntext,
    ReportsTo int,
    PhotoPath nvarchar(255)
);
create table Invoices (
    ShipName nvarchar(40),
    ShipAddress nvarchar(60),
    ShipCity nvarchar(15),
    ShipRegion nvarchar(15),
    ShipPostalCode nvarchar(10),
    ShipCountry nvarchar(15),
    CustomerID nchar(5),
    CustomerName nvarchar(40),
    Address nvarchar(60),
    City nvarchar(15),
    Region nvarchar(15),
    PostalCode nvarchar(10),
    Country nvarchar(15),
    Salesperson nvarchar(31),
    OrderID int,
    OrderDate datetime,
    RequiredDate datetime,
    ShippedDate datetime,
    ShipperName nvarchar(40),
    ProductID int,
    ProductName nvarchar(40),
    UnitPrice money,
    Quantity smallint,
    Discount real,
    ExtendedPrice money,
    Freight money
);
create table [Order Details] (
    OrderID int,
    ProductID int,
    UnitPrice money,
    Quantity smallint,
    Discount real
);
create table Orders (
    OrderID int primary key,
    CustomerID nvarchar,
    EmployeeID int,
    OrderDate datetime,
    RequiredDate datetime,
    ShippedDate datetime,
    ShipVia int,
    Freight money,
    ShipName nvarchar,
    ShipAddress nvarchar,
    ShipCity nvarchar,
    ShipRegion nvarchar,
    ShipPostalCode nvarchar,
    ShipCountry nvarchar
);
create table Products (
    ProductID int primary key,
    ProductName nvarchar,
    SupplierID int,
    CategoryID int,
    QuantityPerUnit nvarchar,
    UnitPrice money,
    UnitsInStock smallint,
    UnitsOnOrder smallint,
    ReorderLevel smallint,
    Discontinued bit
);
create table Region (
    RegionID int primary key,
    RegionDescription nvarchar
);
create table Shippers (
    ShipperID int primary key,
    CompanyName nvarchar,
    Phone nvarchar
);
create table Suppliers (
    SupplierID int primary key,
    CompanyName nvarchar,
    ContactName nvarchar,
    ContactTitle nvarchar,
    Address nvarchar,
    City nvarchar,
    Region nvarchar,
    PostalCode nvarchar,
    Country nvarchar,
    Phone nvarchar,
    Fax nvarchar,
    HomePage nvarchar
);
create table Territories (
    TerritoryID nvarchar primary key,
    TerritoryDescription nvarchar,
    RegionID int
);
