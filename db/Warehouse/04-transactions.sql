-- The branch's transaction tables, shared by the dashboard and the reports. mDay is the branch code
-- (BranchMaster.BranchCode, e.g. 'A12'); Acno is an account code (AdminAcm.code, -1 = counter sale);
-- Itemc is an item code (BranchItem.code). Unqualified names in the given SQL must stay unambiguous:
-- BranchBillost has no Amt/Vtyp, BranchSalepurchase1 no Osamt, AdminAcm and BranchItem no Vno, Vdt,
-- Vtype, Itemc, Qty, fQty, TQty, Pbillno, Pdis.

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
-- Bill headers: sale SB, sale return SR, purchase PB, purchase return PR, expiry claim PE.
-- trntype is the kind of transaction, Vtyp the voucher series it is numbered in; Vno is the number.
-- PBillNo/PBillDt: the party's own bill; RefBillNo/RefBillDt: the bill a return or note is against
-- (on a purchase from the warehouse: the PO it supplies);
-- ouid: the user who billed it; AdminBillNo, CollPer, CollPerPhone, DispatchDt, DueDate: a claim's
-- admin voucher, the person who collected it, its dispatch and due dates. CrDrType: 'C' on a credit
-- note, 'D' on a debit note, '' on any other bill.
create table BranchSalepurchase1 (
    mDay varchar(10) not null,
    trntype varchar(5) not null,
    Vtyp varchar(5) not null,
    Vno int not null,
    Vdt date not null,
    Acno int not null,
    Amt decimal(18,2) not null default 0,
    PBillNo varchar(30) not null default '',
    PBillDt date null,
    RefBillNo varchar(30) not null default '',
    RefBillDt date null,
    ouid varchar(50) not null default '',
    AdminBillNo varchar(30) not null default '',
    CollPer varchar(100) not null default '',
    CollPerPhone varchar(20) not null default '',
    DispatchDt date null,
    DueDate date null,
    CrDrType varchar(1) not null default ''
)
GO
-- Bill lines: Vtype/Vno/mDay match the header's Vtyp/Vno/mDay. NetAmt is the taxable value, TaxAmt the
-- GST on it at GSTPer %; Scm1 + Scm2 is the scheme (quantity + free).
create table BranchSalePurchase2 (
    mDay varchar(10) not null,
    Vtype varchar(5) not null,
    Vno int not null,
    Vdt date not null,
    Acno int not null,
    Itemc int not null,
    Qty numeric(18,2) not null default 0,
    fQty numeric(18,2) not null default 0,
    mrp decimal(18,2) not null default 0,
    Ntrate decimal(18,2) not null default 0,
    Dis decimal(18,2) not null default 0,
    Scm1 int not null default 0,
    Scm2 int not null default 0,
    NetAmt decimal(18,2) not null default 0,
    GSTPer decimal(18,2) not null default 0,
    TaxAmt decimal(18,2) not null default 0
)
GO
-- The branch's items with their closing stock. Barcode holds the item's number as the lines' Itemc
-- holds it; ItemCat is a category (AdminMaster, slcd IC), compcode a company (Company.code).
create table BranchItem (
    mDay varchar(10) not null,
    code int not null,
    Barcode int not null,
    name varchar(100) not null,
    ItemCat int not null default 0,
    compcode int not null default 0,
    location varchar(50) not null default '',
    Mrp decimal(18,2) not null default 0,
    Costrate numeric(18,2) not null default 0,
    IGST decimal(18,2) not null default 0,
    Clqty numeric(18,2) not null default 0
)
GO
-- Purchase lots: TQty bought, BQty still in stock, Expiry the text 'MM/YY'.
create table BranchFIFO (
    mDay varchar(10) not null,
    Vtype varchar(5) not null,
    Vdt date not null,
    Pbillno varchar(30) not null default '',
    Acno int not null,
    Itemc int not null,
    Expiry varchar(5) not null default '',
    TQty numeric(18,2) not null default 0,
    BQty numeric(18,2) not null default 0,
    mrp decimal(18,2) not null default 0,
    PRate decimal(18,2) not null default 0,
    Pdis decimal(18,2) not null default 0,
    Scm1 int not null default 0,
    Scm2 int not null default 0,
    Cost decimal(18,2) not null default 0,
    Srate decimal(18,2) not null default 0
)
GO
-- What is still owed on a bill (SB by a customer, PB to a supplier).
create table BranchBillost (
    mDay varchar(10) not null,
    Vtype varchar(5) not null,
    Vno int not null,
    Vdt date not null,
    Acno int not null,
    Osamt decimal(18,2) not null default 0
)
GO
