-- Home delivery: the branch's sale invoices tagged as home deliveries. VNo/Acno/BranchCode are the
-- invoice's Vno/Acno/mDay (BranchSalepurchase1); TDate is the day the tag was saved.
create table HomeDelInvdet (
    TID int identity(1,1) primary key,
    VNo int not null,
    Acno int not null,
    TDate date not null,
    BranchCode varchar(10) not null
)
GO
-- The sale (SB) invoices of the range with their tag (tid 0 when untagged), customer and branch.
create procedure proc_getbranchhdinvoicelist @dtfrom date, @dtto date, @condition varchar(max)
as
begin
    set nocount on
    declare @sql nvarchar(max) = 'select isnull(HomeDelInvdet.TID, 0) as tid, BranchSalepurchase1.Vno as vno, BranchSalepurchase1.Vdt as vdt,'
        + ' BranchSalepurchase1.Acno as acno, isnull(AdminAcm.Name, '''') as Name, BranchSalepurchase1.Amt,'
        + ' BranchMaster.BranchCode as Branchcode, BranchMaster.Name as BrName'
        + ' from BranchSalepurchase1 join BranchMaster on BranchMaster.BranchCode = BranchSalepurchase1.mDay'
        + ' left join AdminAcm on AdminAcm.code = BranchSalepurchase1.Acno'
        + ' left join HomeDelInvdet on HomeDelInvdet.BranchCode = BranchSalepurchase1.mDay and HomeDelInvdet.VNo = BranchSalepurchase1.Vno'
        + ' and HomeDelInvdet.Acno = BranchSalepurchase1.Acno'
        + ' where BranchSalepurchase1.trntype = ''SB'' and BranchSalepurchase1.Vdt between @dtfrom and @dtto ' + @condition
        + ' order by BranchSalepurchase1.Vdt, BranchSalepurchase1.Vno'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date', @dtfrom, @dtto
end
GO
-- Home-delivery trend: a total row first, then per branch its name, code, the count of tags saved on
-- each day of the range (one column per day, dd/mm/yyyy) and the total.
create procedure proc_getbranchhdtrend @dtfrom date, @dtto date, @condition varchar(max)
as
begin
    set nocount on
    declare @n int = datediff(day, @dtfrom, @dtto) + 1, @i int = 0, @d nvarchar(130),
        @cols nvarchar(max) = '', @names nvarchar(max) = '', @sums nvarchar(max) = '', @sql nvarchar(max)
    while @i < @n
    begin
        set @d = quotename(convert(varchar(10), dateadd(day, @i, @dtfrom), 103))
        set @cols = @cols + ', count(case when datediff(day, @dtfrom, HomeDelInvdet.TDate) = ' + cast(@i as varchar(5)) + ' then 1 end) as ' + @d
        set @names = @names + ', ' + @d
        set @sums = @sums + ', isnull(sum(' + @d + '), 0) as ' + @d
        set @i = @i + 1
    end
    set @sql = 'select BranchMaster.Name as BrName, BranchMaster.BranchCode as Code' + @cols + ', count(HomeDelInvdet.TID) as Total'
        + ' from BranchMaster left join HomeDelInvdet on HomeDelInvdet.BranchCode = BranchMaster.BranchCode'
        + ' and HomeDelInvdet.TDate between @dtfrom and @dtto'
        + ' where 1 = 1 ' + @condition
        + ' group by BranchMaster.Name, BranchMaster.BranchCode'
    set @sql = 'select BrName, Code' + @names + ', Total from ('
        + 'select 0 as Ord, ''TOTAL'' as BrName, '''' as Code' + @sums + ', isnull(sum(Total), 0) as Total from (' + @sql + ') t'
        + ' union all select 1, * from (' + @sql + ') t) x order by Ord, BrName'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date', @dtfrom, @dtto
end
GO
