-- The masters kept under their admin names (copied from the admin database), the branches' sales
-- targets, and the sales reports' procedures.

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
-- Every branch's bill lines as the admin database holds them (the shape of BranchSalePurchase2).
create table AdminSalePurchase2 (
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
-- A branch's sales target for one month.
create table BranchTarget (
    mDay varchar(10) not null primary key,
    Target decimal(18,2) not null default 0
)
GO
-- Sales trend: a total row first, then per branch its name, code, target for the months of the range,
-- the sales (SB bills) in the range, two columns the form fills (ACT %, AVG), the sales of each month
-- and the total, all whole numbers.
create procedure proc_getbranchsalestrend @dtfrom date, @dtto date, @condition varchar(max)
as
begin
    set nocount on
    declare @months int = datediff(month, @dtfrom, @dtto) + 1, @i int = 0, @d date, @m nvarchar(30),
        @cols nvarchar(max) = '', @names nvarchar(max) = '', @sums nvarchar(max) = '', @sql nvarchar(max)
    while @i < @months
    begin
        set @d = dateadd(month, @i, @dtfrom)
        set @m = quotename(left(datename(month, @d), 3) + '-' + datename(year, @d))
        set @cols = @cols + ', convert(int, round(sum(case when datediff(month, @dtfrom, BranchSalepurchase1.Vdt) = '
            + cast(@i as varchar(5)) + ' then BranchSalepurchase1.Amt else 0 end), 0)) as ' + @m
        set @names = @names + ', ' + @m
        set @sums = @sums + ', isnull(sum(' + @m + '), 0) as ' + @m
        set @i = @i + 1
    end
    set @sql = 'select BranchMaster.Name, BranchMaster.BranchCode as Code,'
        + ' convert(int, round(isnull(max(BranchTarget.Target), 0) * @months, 0)) as TARGET,'
        + ' convert(int, round(sum(BranchSalepurchase1.Amt), 0)) as ACTUAL' + @cols
        + ', convert(int, round(sum(BranchSalepurchase1.Amt), 0)) as Total'
        + ' from BranchSalepurchase1 join BranchMaster on BranchMaster.BranchCode = BranchSalepurchase1.mDay'
        + ' left join BranchTarget on BranchTarget.mDay = BranchSalepurchase1.mDay'
        + ' where BranchSalepurchase1.trntype = ''SB'' and BranchSalepurchase1.Vdt between @dtfrom and @dtto ' + @condition
        + ' group by BranchMaster.Name, BranchMaster.BranchCode'
    set @sql = 'select Name, Code, TARGET, ACTUAL, 0 as ActPer, 0 as AvgSale' + @names + ', Total from ('
        + 'select 0 as Ord, ''TOTAL'' as Name, '''' as Code, isnull(sum(TARGET), 0) as TARGET, isnull(sum(ACTUAL), 0) as ACTUAL'
        + @sums + ', isnull(sum(Total), 0) as Total from (' + @sql + ') t union all select 1, * from (' + @sql + ') t) x order by Ord, Name'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date, @months int', @dtfrom, @dtto, @months
end
GO
-- Sale (SB) or purchase (PB) value of the branches' bill lines per day, 7-day week from @dtfrom, or
-- month: branch name, the branch's monthly target scaled to the period (@days of 30), one column per
-- period and the total.
create procedure proc_branchperiodsummary @vtype varchar(5), @period varchar(5), @days int, @dtfrom date, @dtto date, @condition varchar(max)
as
begin
    set nocount on
    declare @n int, @i int = 0, @d date, @cols nvarchar(max) = '', @sql nvarchar(max),
        @slot nvarchar(100) = case @period when 'day' then 'datediff(day, @dtfrom, AdminSalePurchase2.Vdt)'
            when 'week' then 'datediff(day, @dtfrom, AdminSalePurchase2.Vdt) / 7' else 'datediff(month, @dtfrom, AdminSalePurchase2.Vdt)' end
    set @n = case @period when 'day' then datediff(day, @dtfrom, @dtto) + 1 when 'week' then datediff(day, @dtfrom, @dtto) / 7 + 1
        else datediff(month, @dtfrom, @dtto) + 1 end
    while @i < @n
    begin
        set @d = case @period when 'day' then dateadd(day, @i, @dtfrom) when 'week' then dateadd(day, 7 * @i, @dtfrom) else dateadd(month, @i, @dtfrom) end
        set @cols = @cols + ', sum(case when ' + @slot + ' = ' + cast(@i as varchar(5))
            + ' then AdminSalePurchase2.NetAmt + AdminSalePurchase2.TaxAmt else 0 end) as '
            + quotename(case @period when 'month' then left(datename(month, @d), 3) + '-' + datename(year, @d) else convert(varchar(10), @d, 103) end)
        set @i = @i + 1
    end
    set @sql = 'select BranchMaster.Name, convert(decimal(18, 2), isnull(max(BranchTarget.Target), 0) * @days / 30) as TARGET' + @cols
        + ', sum(AdminSalePurchase2.NetAmt + AdminSalePurchase2.TaxAmt) as Total'
        + ' from AdminSalePurchase2 join BranchMaster on BranchMaster.BranchCode = AdminSalePurchase2.mDay'
        + ' left join BranchTarget on BranchTarget.mDay = AdminSalePurchase2.mDay'
        + ' left join AdminItem on AdminItem.code = AdminSalePurchase2.Itemc'
        + ' where AdminSalePurchase2.Vtype = @vtype and AdminSalePurchase2.Vdt between @dtfrom and @dtto ' + @condition
        + ' group by BranchMaster.Name order by BranchMaster.Name'
    exec sp_executesql @sql, N'@vtype varchar(5), @days int, @dtfrom date, @dtto date', @vtype, @days, @dtfrom, @dtto
end
GO
create procedure proc_getbranchsalesummary @dtfrom date, @dtto date, @condition varchar(max)
as
exec proc_branchperiodsummary 'SB', 'day', 1, @dtfrom, @dtto, @condition
GO
create procedure proc_getbranchpurchasesummary @dtfrom date, @dtto date, @condition varchar(max)
as
exec proc_branchperiodsummary 'PB', 'day', 1, @dtfrom, @dtto, @condition
GO
create procedure proc_getbranchsalesummaryweekly @dtfrom date, @dtto date, @condition varchar(max)
as
exec proc_branchperiodsummary 'SB', 'week', 7, @dtfrom, @dtto, @condition
GO
create procedure proc_getbranchpurchasesummaryweekly @dtfrom date, @dtto date, @condition varchar(max)
as
exec proc_branchperiodsummary 'PB', 'week', 7, @dtfrom, @dtto, @condition
GO
-- The monthly views: the current month and the five before it.
create procedure proc_getbranchsalesummarymonthly @condition varchar(max)
as
begin
    declare @dtto date = getdate()
    declare @dtfrom date = dateadd(month, -5, dateadd(day, 1 - day(@dtto), @dtto))
    exec proc_branchperiodsummary 'SB', 'month', 30, @dtfrom, @dtto, @condition
end
GO
create procedure proc_getbranchpurchasesummarymonthly @condition varchar(max)
as
begin
    declare @dtto date = getdate()
    declare @dtfrom date = dateadd(month, -5, dateadd(day, 1 - day(@dtto), @dtto))
    exec proc_branchperiodsummary 'PB', 'month', 30, @dtfrom, @dtto, @condition
end
GO
-- For dynamic SQL: one column per month from @dtfrom to @dtto, named Mon-yyyy, summing @value over
-- the rows whose @datecol falls in that month.
create procedure proc_monthcolumns @dtfrom date, @dtto date, @datecol nvarchar(200), @value nvarchar(200), @cols nvarchar(max) output
as
begin
    declare @i int = 0, @d date
    set @cols = ''
    while @i <= datediff(month, @dtfrom, @dtto)
    begin
        set @d = dateadd(month, @i, @dtfrom)
        set @cols = @cols + ', sum(case when datediff(month, @dtfrom, ' + @datecol + ') = ' + cast(@i as varchar(5))
            + ' then ' + @value + ' else 0 end) as ' + quotename(left(datename(month, @d), 3) + '-' + datename(year, @d))
        set @i = @i + 1
    end
end
GO
-- Quantity a customer bought of each item per month of the range (SB lines), with the total.
create procedure proc_getbranchcustitemwisesalesummary @dtfrom date, @dtto date, @condition varchar(max)
as
begin
    set nocount on
    declare @cols nvarchar(max), @sql nvarchar(max)
    exec proc_monthcolumns @dtfrom, @dtto, 'BranchSalepurchase2.Vdt', 'BranchSalepurchase2.Qty', @cols output
    set @sql = 'select BranchSalepurchase2.Acno as acno, AdminAcm.Name as CustName, BranchMaster.Name as BranchName,'
        + ' BranchSalepurchase2.Itemc as itemc, AdminItem.Name as ItName, AdminItem.compcode, isnull(Company.Name, '''') as compname' + @cols
        + ', sum(BranchSalepurchase2.Qty) as Total'
        + ' from BranchSalepurchase2 join AdminAcm on AdminAcm.code = BranchSalepurchase2.Acno'
        + ' join AdminItem on AdminItem.code = BranchSalepurchase2.Itemc'
        + ' join BranchMaster on BranchMaster.BranchCode = BranchSalepurchase2.mDay'
        + ' left join Company on Company.Code = AdminItem.compcode'
        + ' where BranchSalepurchase2.Vtype = ''SB'' and BranchSalepurchase2.Vdt between @dtfrom and @dtto ' + @condition
        + ' group by BranchSalepurchase2.Acno, AdminAcm.Name, BranchMaster.Name, BranchSalepurchase2.Itemc, AdminItem.Name, AdminItem.compcode, Company.Name'
        + ' order by AdminAcm.Name, AdminItem.Name'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date', @dtfrom, @dtto
end
GO
-- The branch's items with their stock and the quantity sold (SB lines) per month of the range, with the total.
create procedure proc_getbranchitemwisesalesummary @dtfrom date, @dtto date, @condition varchar(max)
as
begin
    set nocount on
    declare @cols nvarchar(max), @sql nvarchar(max)
    exec proc_monthcolumns @dtfrom, @dtto, 'BranchSalePurchase2.Vdt', 'BranchSalePurchase2.Qty', @cols output
    set @sql = 'select BranchItem.Barcode, BranchItem.name as ItName, isnull(Company.Name, '''') as compname, BranchItem.Mrp,'
        + ' isnull(AdminItem.PRate, 0) as PRate, isnull(AdminItem.Pack, '''') as Pack, isnull(AdminItem.ChainUnit, 0) as ChainUnit,'
        + ' isnull(AdminMaster.Name, '''') as itcat, BranchMaster.Name as BranchName, BranchItem.Clqty,'
        + ' convert(decimal(18, 2), BranchItem.Clqty * BranchItem.Costrate) as StockVal' + @cols
        + ', isnull(sum(BranchSalePurchase2.Qty), 0) as Total'
        + ' from BranchItem join BranchMaster on BranchMaster.BranchCode = BranchItem.mDay'
        + ' left join AdminItem on AdminItem.code = BranchItem.code'
        + ' left join Company on Company.Code = BranchItem.compcode'
        + ' left join AdminMaster on AdminMaster.Code = BranchItem.ItemCat and AdminMaster.slcd = ''IC'''
        + ' left join BranchSalePurchase2 on BranchSalePurchase2.mDay = BranchItem.mDay and BranchSalePurchase2.Itemc = BranchItem.code'
        + ' and BranchSalePurchase2.Vtype = ''SB'' and BranchSalePurchase2.Vdt between @dtfrom and @dtto'
        + ' where 1 = 1 ' + @condition
        + ' group by BranchItem.Barcode, BranchItem.name, Company.Name, BranchItem.Mrp, AdminItem.PRate, AdminItem.Pack, AdminItem.ChainUnit,'
        + ' AdminMaster.Name, BranchMaster.Name, BranchItem.Clqty, BranchItem.Costrate order by BranchItem.name'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date', @dtfrom, @dtto
end
GO
