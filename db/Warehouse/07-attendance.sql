-- Attendance: one row per employee and day, entered on the daily screen or uploaded from a sheet.
create table EmpDailyAttandance (
    DTID int identity(1,1) primary key,
    EmpID int not null,
    ADate date not null,
    TimeIn varchar(5) null,
    TimeOut varchar(5) null,
    TDur decimal(18,2) not null default 0,
    Stat varchar(10) null,
    FStat varchar(10) null,
    Flag int not null default 0,
    OTHour decimal(18,2) not null default 0
)
GO
-- The attendance rows of a date range with employee and department; @condition is a fragment
-- such as ' and EmpMast.Brcode=4 and EmpDailyAttandance.EmpID in (1,2)'.
create procedure proc_getempattendance
    @dtfrom date,
    @dtto date,
    @condition varchar(max)
as
begin
    declare @sql nvarchar(max)
    set @sql = N'select EmpDailyAttandance.DTID, EmpMast.ECode, EmpMast.Name, Division.DName, convert(varchar(10), EmpDailyAttandance.ADate, 103) as ADate,'
        + N' EmpDailyAttandance.TimeIn, EmpDailyAttandance.TimeOut, EmpDailyAttandance.TDur, EmpDailyAttandance.Stat, EmpDailyAttandance.FStat'
        + N' from EmpDailyAttandance inner join EmpMast on EmpDailyAttandance.EmpID = EmpMast.EmpID left outer join Division on EmpMast.DID = Division.DID'
        + N' where EmpDailyAttandance.ADate between @dtfrom and @dtto ' + @condition + N' order by EmpDailyAttandance.ADate, EmpMast.Name'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date', @dtfrom, @dtto
end
GO
