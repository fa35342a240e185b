-- Stock and expiry: the item stock of the branches, the branch's item audits, the expiry claims and
-- the mails sent about them.

-- A branch's item audit: the counted quantity (ActQty) against the stock (Clqty) and the sales of
-- Dtfrom..Dtto, DiffQty = Clqty - ActQty; one row per counted item, numbered by AuditNo from 1001.
create table BranchItemAudit (
    BIAID int identity(1,1) primary key,
    Dtfrom date not null,
    Dtto date not null,
    AuditNo int not null,
    AuditDate date not null,
    Itemc int not null,
    mDay varchar(10) not null,
    Clqty int not null default 0,
    Saleqty int not null default 0,
    SaleVal decimal(18,2) not null default 0,
    ActQty int not null default 0,
    DiffQty int not null default 0
)
GO
-- A mail sent (EType 'EXPIRY OS': a supplier's claim statement, one row per claim, Refno its BillNo).
create table EMailTran (
    ETID int identity(1,1) primary key,
    EFrom varchar(200) not null,
    ETo varchar(max) not null,
    EType varchar(30) not null,
    EDate datetime2 not null,
    UCode int not null,
    Refno varchar(30) not null
)
GO
-- Item stock: per item its master data, then the closing quantity in each branch (a column named by
-- the branch code) and the total. @condition is a fragment starting with 'and' naming BranchItem,
-- AdminItem.
create procedure proc_getbranchstock @condition varchar(max)
as
begin
    set nocount on
    declare @in nvarchar(max), @total nvarchar(max), @sql nvarchar(max),
        @from nvarchar(max) = N' from BranchItem join AdminItem on AdminItem.code = BranchItem.code'
            + N' left join Company on Company.Code = AdminItem.compcode'
            + N' left join AdminMaster on AdminMaster.Code = AdminItem.ItemCat and AdminMaster.slcd = ''IC'''
            + N' where 1 = 1 ' + @condition
    set @sql = N'select @in = string_agg(convert(nvarchar(max), quotename(mDay)), '', '') within group (order by mDay),'
        + N' @total = string_agg(convert(nvarchar(max), ''isnull('' + quotename(mDay) + '', 0)''), '' + '') within group (order by mDay)'
        + N' from (select distinct BranchItem.mDay' + @from + N') b'
    exec sp_executesql @sql, N'@in nvarchar(max) output, @total nvarchar(max) output', @in output, @total output
    set @sql = N'select Code, Barcode, ItName, Compname, Pack, Mrp, CatName, ' + isnull(@in + N', ' + @total, N'0') + N' as Total'
        + N' from (select convert(varchar(20), AdminItem.code) as Code, convert(varchar(20), AdminItem.Barcode) as Barcode,'
        + N' AdminItem.Name as ItName, isnull(Company.Name, '''') as Compname, AdminItem.Pack, AdminItem.Mrp,'
        + N' isnull(AdminMaster.Name, '''') as CatName, BranchItem.mDay, BranchItem.Clqty' + @from + N') s'
        + isnull(N' pivot (sum(Clqty) for mDay in (' + @in + N')) p', N' where 1 = 0') + N' order by ItName'
    exec sp_executesql @sql
end
GO
-- The branch's items with their location, stock and the quantity and value sold (SB lines) in the
-- range. @condition starts with 'Where' and names BranchItem.
create procedure proc_getbranchitemsummary @dtfrom date, @dtto date, @condition varchar(max)
as
begin
    set nocount on
    declare @sql nvarchar(max) = N'select convert(varchar(20), BranchItem.code) as Itemc, BranchItem.Barcode as barcode,'
        + N' BranchItem.name as ItName, isnull(Company.Name, '''') as Compname, BranchItem.location as Location,'
        + N' isnull(AdminItem.Pack, '''') as Pack, BranchItem.Mrp as mrp, isnull(AdminItem.ChainUnit, 0) as chainunit,'
        + N' isnull(AdminMaster.Name, '''') as CatName, convert(int, BranchItem.Clqty) as Clqty,'
        + N' convert(int, isnull(sum(BranchSalePurchase2.Qty), 0)) as Saleqty,'
        + N' isnull(sum(BranchSalePurchase2.NetAmt + BranchSalePurchase2.TaxAmt), 0) as SaleVal,'
        + N' BranchMaster.Name as BranchName, BranchItem.mDay'
        + N' from BranchItem join BranchMaster on BranchMaster.BranchCode = BranchItem.mDay'
        + N' left join AdminItem on AdminItem.code = BranchItem.code'
        + N' left join Company on Company.Code = BranchItem.compcode'
        + N' left join AdminMaster on AdminMaster.Code = BranchItem.ItemCat and AdminMaster.slcd = ''IC'''
        + N' left join BranchSalePurchase2 on BranchSalePurchase2.mDay = BranchItem.mDay and BranchSalePurchase2.Itemc = BranchItem.code'
        + N' and BranchSalePurchase2.Vtype = ''SB'' and BranchSalePurchase2.Vdt between @dtfrom and @dtto '
        + @condition
        + N' group by BranchItem.code, BranchItem.Barcode, BranchItem.name, Company.Name, BranchItem.location, AdminItem.Pack,'
        + N' BranchItem.Mrp, AdminItem.ChainUnit, AdminMaster.Name, BranchItem.Clqty, BranchMaster.Name, BranchItem.mDay'
        + N' order by BranchItem.name'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date', @dtfrom, @dtto
end
GO
-- A saved audit: its items as the summary lists them, with the saved figures, counted and
-- difference quantities.
create procedure proc_getbranchitemaudit @auditno int
as
begin
    set nocount on
    select convert(varchar(20), BranchItemAudit.Itemc) as Itemc, BranchItem.Barcode as barcode, BranchItem.name as ItName,
        isnull(Company.Name, '') as Compname, BranchItem.location as Location, isnull(AdminItem.Pack, '') as Pack,
        BranchItem.Mrp as mrp, isnull(AdminItem.ChainUnit, 0) as chainunit, isnull(AdminMaster.Name, '') as CatName,
        BranchItemAudit.Clqty, BranchItemAudit.Saleqty, BranchItemAudit.SaleVal, BranchMaster.Name as BranchName,
        BranchItemAudit.mDay, BranchItemAudit.ActQty as Actqty, BranchItemAudit.DiffQty as Diffqty
    from BranchItemAudit join BranchMaster on BranchMaster.BranchCode = BranchItemAudit.mDay
    join BranchItem on BranchItem.mDay = BranchItemAudit.mDay and BranchItem.code = BranchItemAudit.Itemc
    left join AdminItem on AdminItem.code = BranchItem.code
    left join Company on Company.Code = BranchItem.compcode
    left join AdminMaster on AdminMaster.Code = BranchItem.ItemCat and AdminMaster.slcd = 'IC'
    where BranchItemAudit.AuditNo = @auditno
    order by BranchItem.name
end
GO
-- Expiry (PE) and purchase-return (PR) claims on suppliers dated in the range, with what is still
-- outstanding (all claims when @vflag is 1), the supplier's e-mail, the last claim mail and the
-- claim's stored copy (scan type 'EXPIRY'). @condition is a fragment starting with 'and' naming
-- BranchSalepurchase1.
create procedure proc_getBranchExpiry @dtfrom date, @dtto date, @vflag int, @condition varchar(max)
as
begin
    set nocount on
    declare @sql nvarchar(max) = N'select BranchSalepurchase1.Vtyp + convert(varchar(10), BranchSalepurchase1.Vno) as BillNo,'
        + N' BranchSalepurchase1.Vno as vno, BranchSalepurchase1.Vdt, BranchSalepurchase1.Acno as acno, AdminAcm.Name,'
        + N' BranchSalepurchase1.Amt as amt, isnull(BranchBillost.Osamt, 0) as osamt, BranchSalepurchase1.ouid,'
        + N' BranchSalepurchase1.CollPer, BranchSalepurchase1.CollPerPhone, BranchSalepurchase1.DispatchDt, BranchSalepurchase1.DueDate,'
        + N' AdminAcm.Email, (select max(EMailTran.EDate) from EMailTran where EMailTran.EType = ''EXPIRY OS'''
        + N' and EMailTran.Refno = BranchSalepurchase1.Vtyp + convert(varchar(10), BranchSalepurchase1.Vno)) as Edate,'
        + N' isnull(BranchScanCopy.FileName, '''') as FileName, isnull(BranchScanCopy.FileExtension, '''') as FileExtension,'
        + N' BranchSalepurchase1.trntype as VTyp, BranchMaster.Name as BranchName, BranchSalepurchase1.AdminBillNo, BranchScanCopy.Ufile'
        + N' from BranchSalepurchase1 join BranchMaster on BranchMaster.BranchCode = BranchSalepurchase1.mDay'
        + N' join AdminAcm on AdminAcm.code = BranchSalepurchase1.Acno'
        + N' left join BranchBillost on BranchBillost.mDay = BranchSalepurchase1.mDay and BranchBillost.Vtype = BranchSalepurchase1.Vtyp'
        + N' and BranchBillost.Vno = BranchSalepurchase1.Vno'
        + N' left join BranchScanCopy on BranchScanCopy.ScanType = ''EXPIRY'' and BranchScanCopy.BrCode = BranchMaster.Brcode'
        + N' and BranchScanCopy.BillNo = BranchSalepurchase1.Vtyp + convert(varchar(10), BranchSalepurchase1.Vno)'
        + N' where BranchSalepurchase1.trntype in (''PE'', ''PR'') and BranchSalepurchase1.Vdt between @dtfrom and @dtto'
        + N' and (@vflag = 1 or isnull(BranchBillost.Osamt, 0) > 0) ' + @condition
        + N' order by AdminAcm.Name, BranchSalepurchase1.Vdt, BranchSalepurchase1.Vno'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date, @vflag int', @dtfrom, @dtto, @vflag
end
GO
