-- Day end report: the sheet's template, the sheets the branches save, the branch's daily account
-- balances, and the procedures that fill the entry screen, its image and the summary.

-- The sheet's lines: heads (Sno 1-12), each named by the voucher series (BranchSalepurchase1.Vtyp)
-- whose day total it shows, and currency notes (Sno 13-20), each named by its value in whole rupees.
create table DayEndTemplate (
    Sno int not null primary key,
    Vtype varchar(50) not null
)
GO
insert into DayEndTemplate (Sno, Vtype) values
(1, 'SB'), (2, 'CS'), (3, 'HD'), (4, 'SR'), (5, 'PB'), (6, 'PR'), (7, 'PE'), (8, 'CN'), (9, 'DN'), (10, 'TI'), (11, 'TO'), (12, 'JV'),
(13, '2000'), (14, '500'), (15, '200'), (16, '100'), (17, '50'), (18, '20'), (19, '10'), (20, '5')
GO
-- A saved sheet, one row per template line, branch (mDay) and day (TDate): for a head SAmt is the
-- system amount and AAmt the actual amount; for a note SAmt is the count and AAmt the amount.
-- TTime is the time of the first save, UCode/EDate the user and time of the last.
create table BrDayEndRpt (
    TNo int identity(1,1) primary key,
    TDate date not null,
    TTime varchar(20) not null,
    Sno int not null,
    Vtype varchar(50) not null,
    SAmt int not null default 0,
    AAmt int not null default 0,
    mDay varchar(10) not null,
    UCode int not null,
    EDate datetime2 not null
)
GO
-- A branch's (mDay) account balances at the end of a day; code 500 is cash.
create table BranchacmD (
    code int not null,
    mDay varchar(10) not null,
    TDate date not null,
    ClosingBal decimal(18,2) not null default 0
)
GO
-- The template's lines with the branch's day total of each head's voucher series (NULL when none),
-- as whole numbers. @cond is a fragment starting with 'where' naming DayEndTemplate.
create procedure proc_getbrdayendtransaction @date date, @branchcode varchar(10), @cond varchar(max)
as
begin
    set nocount on
    declare @sql nvarchar(max) = N'select DayEndTemplate.Sno, DayEndTemplate.Vtype,'
        + N' convert(int, round(sum(BranchSalepurchase1.Amt), 0)) as Amt from DayEndTemplate'
        + N' left join BranchSalepurchase1 on BranchSalepurchase1.Vtyp = DayEndTemplate.Vtype'
        + N' and BranchSalepurchase1.mDay = @branchcode and BranchSalepurchase1.Vdt = @date '
        + @cond + N' group by DayEndTemplate.Sno, DayEndTemplate.Vtype order by DayEndTemplate.Sno'
    exec sp_executesql @sql, N'@date date, @branchcode varchar(10)', @date, @branchcode
end
GO
-- The branch's saved sheet of a day. @cond is a fragment starting with 'and' naming BrDayEndRpt.
create procedure proc_getbrdayendreport @date date, @branchcode varchar(10), @cond varchar(max)
as
begin
    set nocount on
    declare @sql nvarchar(max) = N'select Sno, Vtype, SAmt, AAmt from BrDayEndRpt'
        + N' where mDay = @branchcode and TDate = @date ' + @cond + N' order by Sno'
    exec sp_executesql @sql, N'@date date, @branchcode varchar(10)', @date, @branchcode
end
GO
-- The saved sheets of @dtfrom..@dtto: per branch and line its Sno, the branch's Name, the line's
-- Vtype, the actual amount of each day (a column named dd/mm/yyyy, empty when not saved) and the
-- total. @condition is a fragment starting with 'and' naming BranchMaster, BrDayEndRpt.
create procedure proc_getbrdayendreportsummary @dtfrom date, @dtto date, @condition varchar(max)
as
begin
    set nocount on
    declare @i int = 0, @cols nvarchar(max) = N'', @sql nvarchar(max)
    while @i <= datediff(day, @dtfrom, @dtto)
    begin
        set @cols = @cols + N', sum(case when BrDayEndRpt.TDate = dateadd(day, ' + cast(@i as nvarchar(5))
            + N', @dtfrom) then BrDayEndRpt.AAmt end) as ' + quotename(convert(varchar(10), dateadd(day, @i, @dtfrom), 103))
        set @i = @i + 1
    end
    set @sql = N'select BrDayEndRpt.Sno, BranchMaster.Name, BrDayEndRpt.Vtype' + @cols + N', sum(BrDayEndRpt.AAmt) as Total'
        + N' from BrDayEndRpt join BranchMaster on BranchMaster.BranchCode = BrDayEndRpt.mDay'
        + N' where BrDayEndRpt.TDate between @dtfrom and @dtto ' + @condition
        + N' group by BranchMaster.Name, BrDayEndRpt.Sno, BrDayEndRpt.Vtype order by BranchMaster.Name, BrDayEndRpt.Sno'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date', @dtfrom, @dtto
end
GO
