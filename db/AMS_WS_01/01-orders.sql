-- The warehouse's order database: the reorders the branches send (REORDER), one row per ordered item.
-- RONo numbers the order (unique over the branches), RODate is the day it was sent, mDay the sending
-- branch (BranchMaster.BranchCode); Itemc/ItName the item (BranchItem.code/name), ClQty its closing
-- stock and SaleQty what it sold in the period the reorder looked at, ROQty the quantity ordered.
create table BranchROTran (
    ROID int identity(1,1) primary key,
    RONo int not null,
    RODate date not null,
    mDay varchar(10) not null,
    Itemc int not null,
    ItName varchar(100) not null,
    ClQty int not null default 0,
    SaleQty int not null default 0,
    ROQty int not null default 0
)
GO
