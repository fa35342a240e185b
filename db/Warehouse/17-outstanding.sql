-- Outstanding: payments and receipts, loyalty points, and the monthly OS summaries of suppliers and
-- customers.

-- Cash/cheque vouchers: payment PT to a supplier, receipt RT from a customer; mode C cash, Q cheque.
create table BranchRcptPymt (
    mDay varchar(10) not null,
    vtype varchar(5) not null,
    vno int not null,
    vdt date not null,
    acno int not null,
    amt decimal(18,2) not null default 0,
    mode varchar(1) not null default 'C'
)
GO
-- A customer's loyalty points earned (or redeemed) on a bill.
create table RoyaltiTrn (
    ACNo int not null,
    Vdt date not null,
    Vno int not null,
    Vtype varchar(5) not null,
    Amt decimal(18,2) not null default 0,
    Point decimal(18,2) not null default 0
)
GO
-- Monthly OS summary: per party of kind @slcd (SL supplier, CL customer) with outstanding bills of type
-- @vtype (PB, SB) in the branch, its code and name, the outstanding of each month that has any, the
-- total and today's billing.
create procedure proc_getbranchmonthlyos @mday varchar(10), @vtype varchar(5), @slcd varchar(5)
as
begin
    set nocount on
    declare @dtfrom date, @d date, @cols nvarchar(max) = '', @sql nvarchar(max)
    select @dtfrom = min(Vdt) from BranchBillost where mDay = @mday and Vtype = @vtype and Osamt > 0
    set @dtfrom = dateadd(day, 1 - day(@dtfrom), @dtfrom)
    set @d = @dtfrom
    while @d is not null
    begin
        set @cols = @cols + ', sum(case when datediff(month, @dtfrom, BranchBillost.Vdt) = ' + cast(datediff(month, @dtfrom, @d) as varchar(5))
            + ' then BranchBillost.Osamt else 0 end) as ' + quotename(left(datename(month, @d), 3) + '-' + datename(year, @d))
        select @d = min(Vdt) from BranchBillost where mDay = @mday and Vtype = @vtype and Osamt > 0 and Vdt >= dateadd(month, 1, @d)
        set @d = dateadd(day, 1 - day(@d), @d)
    end
    set @sql = 'select AdminAcm.code as Code, AdminAcm.Name' + @cols + ', sum(BranchBillost.Osamt) as Total,'
        + ' isnull((select sum(sp1.Amt) from BranchSalepurchase1 sp1 where sp1.mDay = @mday and sp1.Vtyp = @vtype'
        + ' and sp1.Acno = AdminAcm.code and sp1.Vdt = cast(getdate() as date)), 0) as TodayBill'
        + ' from BranchBillost join AdminAcm on AdminAcm.code = BranchBillost.Acno and AdminAcm.SLCD = @slcd'
        + ' where BranchBillost.mDay = @mday and BranchBillost.Vtype = @vtype and BranchBillost.Osamt > 0'
        + ' group by AdminAcm.code, AdminAcm.Name order by AdminAcm.Name'
    exec sp_executesql @sql, N'@dtfrom date, @mday varchar(10), @vtype varchar(5), @slcd varchar(5)', @dtfrom, @mday, @vtype, @slcd
end
GO
