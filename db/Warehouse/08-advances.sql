-- Employee advances (AdvMast) and the branch's expenses (ExpenseTran). Each advance is mirrored by an
-- expense row on account 6140 linked back by ATID; its Sman is the employee (EmpMast.EmpID), so its
-- branch is the employee's. Brcode (EmpMast.Brcode) is the branch of expenses entered elsewhere.
-- EDate is the entry time, sent as day/month/year text. Unqualified names in the given SQL must stay
-- unambiguous: ExpenseTran has no ANo, ADate, Name, ECode, AdvAmt, InsAmt, BalAmt or EmpID.
create table AdvMast (
    ATID int identity(1,1) primary key,
    ANo varchar(20) not null,
    ADate date not null,
    EmpID int not null,
    AdvAmt decimal(18,2) not null,
    InsAmt decimal(18,2) not null,
    BalAmt decimal(18,2) not null,
    Remark varchar(250) null,
    UCode int not null,
    EDate datetime2 null
)
GO
create table ExpenseTran (
    ExpID int identity(1,1) primary key,
    ExpDt date not null,
    Sman int null,
    acno int not null,
    Amt decimal(18,2) not null,
    Remark varchar(250) null,
    Ucode int not null,
    EDate datetime2 null,
    ATID int null,
    Brcode int null
)
GO
-- The advances dated from @dtfrom to @dtto with their expense rows, in the columns and order of the
-- form's own list; @condition is a fragment such as ' and AdvMast.EmpID in (3,7,12)'.
create procedure proc_getempadavnce
    @dtfrom date,
    @dtto date,
    @condition varchar(max)
as
begin
    declare @sql nvarchar(max)
    set @sql = N'select AdvMast.ATID, ANo, ADate, Name, ECode, AdvAmt, InsAmt, BalAmt, AdvMast.Remark, ExpID, AdvMast.EmpID'
        + N' from AdvMast, EmpMast, ExpenseTran where AdvMast.EmpID = EmpMast.EmpID and AdvMast.ATID = ExpenseTran.ATID'
        + N' and ADate between @dtfrom and @dtto ' + @condition + N' order by ADate, AdvMast.ATID'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date', @dtfrom, @dtto
end
GO
