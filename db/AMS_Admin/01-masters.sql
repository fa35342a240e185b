-- The admin database: the masters every branch shares, kept here and copied into Warehouse by SYNC DATA
-- (frmSync). Same declarations as in Warehouse (04-transactions.sql, 13-sales.sql).
-- Accounts (customers SLCD 'CL', suppliers 'SL', expense heads …), kept under their admin code.
create table AdminAcm (
    code int not null primary key,
    Name varchar(100) not null,
    SLCD varchar(5) not null,
    BranchCode varchar(10) not null default '',
    Email varchar(200) not null default '',
    GSTIN varchar(20) not null default '',
    State varchar(50) not null default ''
)
GO
-- Items: ItemCat is a category (AdminMaster, slcd IC), compcode a company (Company.code);
-- Pack is the pack text ('10 TAB'), ChainUnit the units a chain orders in.
create table AdminItem (
    code int not null primary key,
    Barcode int not null,
    Name varchar(100) not null,
    Pack varchar(20) not null default '',
    Mrp decimal(18,2) not null default 0,
    PRate decimal(18,2) not null default 0,
    ChainUnit int not null default 0,
    ItemCat int not null default 0,
    compcode int not null default 0
)
GO
create table Company (
    Code int not null primary key,
    Name varchar(100) not null
)
GO
-- Small masters by kind (slcd): IC item categories.
create table AdminMaster (
    Code int not null primary key,
    Name varchar(100) not null,
    slcd varchar(5) not null
)
GO
