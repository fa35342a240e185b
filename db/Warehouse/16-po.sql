-- Purchase orders the branches upload to the warehouse, one row per ordered item. PONo numbers the
-- order (unique over the branches), mDay is the ordering branch, VCode the supplier (AdminAcm.code),
-- Itemc the item (AdminItem.code), ClQty the branch's stock when it ordered; POVal is
-- POQty x MRP x 1.15; POStat the order's state ('ON TRANSIT' …), COMFlag 1 once it is complete.
-- The warehouse's sale bill that supplies an order reaches the branch as a purchase (BranchSalepurchase1
-- trntype 'PB') whose PBillNo/PBillDt are that sale bill and whose RefBillNo is the PO number.
create table BranchPOTran (
    POID int identity(1,1) primary key,
    PONo int not null,
    PDate date not null,
    mDay varchar(10) not null,
    VCode int not null,
    Itemc int not null,
    Division varchar(50) not null default '',
    Pack varchar(20) not null default '',
    MRP decimal(18,2) not null default 0,
    ClQty int not null default 0,
    POQty int not null default 0,
    POVal decimal(18,2) not null default 0,
    POStat varchar(20) not null default '',
    COMFlag int not null default 0
)
GO
-- PO register: the branch's orders in the range, one row per order.
create procedure proc_getbranchporegister @dtfrom date, @dtto date, @mday varchar(10)
as
select BranchPOTran.PONo, BranchPOTran.PDate, isnull(AdminAcm.Name, '') as Name, count(*) as ItemCnt,
    sum(BranchPOTran.POVal) as POVal, max(BranchPOTran.POStat) as POStat
from BranchPOTran left join AdminAcm on AdminAcm.code = BranchPOTran.VCode
where BranchPOTran.mDay = @mday and BranchPOTran.PDate between @dtfrom and @dtto
group by BranchPOTran.PONo, BranchPOTran.PDate, AdminAcm.Name
order by BranchPOTran.PDate, BranchPOTran.PONo
GO
-- The lines of one order.
create procedure proc_getbranchporegisterdetail @pono varchar(20)
as
select BranchPOTran.COMFlag, BranchPOTran.POID, BranchPOTran.PONo, BranchPOTran.PDate, BranchPOTran.VCode,
    isnull(AdminAcm.Name, '') as Name, BranchPOTran.Itemc, isnull(AdminItem.Name, '') as Itname, isnull(Company.Name, '') as Compname,
    BranchPOTran.Division, BranchPOTran.Pack, BranchPOTran.MRP, BranchPOTran.POQty, BranchPOTran.POVal, BranchPOTran.POStat,
    BranchMaster.Name as BrName
from BranchPOTran join BranchMaster on BranchMaster.BranchCode = BranchPOTran.mDay
left join AdminAcm on AdminAcm.code = BranchPOTran.VCode
left join AdminItem on AdminItem.code = BranchPOTran.Itemc
left join Company on Company.Code = AdminItem.compcode
where BranchPOTran.PONo = @pono
order by BranchPOTran.POID
GO
-- Each line of one order against the sale bill line that supplied it (none: blank bill, zeros), with
-- the balance still to come; whole numbers.
create procedure proc_getbranchshortagepodetail @pono int
as
select convert(varchar(20), BranchPOTran.PONo) as ordno, BranchPOTran.PDate as odt, BranchMaster.Name as BrName, BranchPOTran.Itemc,
    isnull(AdminItem.Name, '') as Itname, BranchPOTran.Pack, convert(int, round(BranchPOTran.MRP, 0)) as MRP, BranchPOTran.ClQty as Clqty,
    BranchPOTran.POQty as OQty, convert(int, round(BranchPOTran.POVal, 0)) as OVal, isnull(Sale.PBillNo, '') as Vno, Sale.PBillDt as vdt,
    isnull(Sale.Qty, 0) as SaleQty, isnull(Sale.Val, 0) as SaleVal, BranchPOTran.POQty - isnull(Sale.Qty, 0) as BQty,
    isnull(AdminMaster.Name, '') as Itemcat, isnull(Company.Name, '') as compname, BranchPOTran.mDay as mday
from BranchPOTran join BranchMaster on BranchMaster.BranchCode = BranchPOTran.mDay
left join AdminItem on AdminItem.code = BranchPOTran.Itemc
left join AdminMaster on AdminMaster.Code = AdminItem.ItemCat and AdminMaster.slcd = 'IC'
left join Company on Company.Code = AdminItem.compcode
left join (select BranchSalepurchase1.mDay, BranchSalepurchase1.RefBillNo, BranchSalepurchase1.PBillNo, BranchSalepurchase1.PBillDt,
        BranchSalePurchase2.Itemc, convert(int, round(BranchSalePurchase2.Qty, 0)) as Qty,
        convert(int, round(BranchSalePurchase2.NetAmt + BranchSalePurchase2.TaxAmt, 0)) as Val
    from BranchSalepurchase1 join BranchSalePurchase2 on BranchSalePurchase2.mDay = BranchSalepurchase1.mDay
        and BranchSalePurchase2.Vtype = BranchSalepurchase1.Vtyp and BranchSalePurchase2.Vno = BranchSalepurchase1.Vno
    where BranchSalepurchase1.trntype = 'PB') Sale
    on Sale.mDay = BranchPOTran.mDay and Sale.RefBillNo = convert(varchar(20), BranchPOTran.PONo) and Sale.Itemc = BranchPOTran.Itemc
where BranchPOTran.PONo = @pono
order by BranchPOTran.POID
GO
-- Upload summary: per PO date in the range, the branch's orders, their lines and value.
create procedure proc_getbranchuploadposummary @dtfrom date, @dtto date, @mday varchar(10)
as
select PDate, count(distinct PONo) as POCnt, count(*) as ItemCnt, sum(POVal) as POVal
from BranchPOTran
where mDay = @mday and PDate between @dtfrom and @dtto
group by PDate
order by PDate
GO
