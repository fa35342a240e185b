-- Branch monthly expense summary: the expenses (ExpenseTran) of branch @mday (BranchMaster.BranchCode)
-- dated from @dtfrom to @dtto, per account: code, name (AdminAcm), one column per month (Mon-yyyy) and
-- the total. An expense's branch is its Brcode or, where it has none (the advances frmEmpAdvance
-- writes), the branch of its employee (Sman).
create procedure proc_getbranchexpensesummarymonthly @dtfrom date, @dtto date, @mday varchar(10)
as
begin
    set nocount on
    declare @cols nvarchar(max), @sql nvarchar(max)
    exec proc_monthcolumns @dtfrom, @dtto, 'ExpenseTran.ExpDt', 'ExpenseTran.Amt', @cols output
    set @sql = 'select ExpenseTran.acno as Code, isnull(AdminAcm.Name, '''') as Name' + @cols + ', sum(ExpenseTran.Amt) as Total'
        + ' from ExpenseTran join BranchMaster on BranchMaster.BranchCode = @mday'
        + ' left join EmpMast on EmpMast.EmpID = ExpenseTran.Sman'
        + ' left join AdminAcm on AdminAcm.code = ExpenseTran.acno'
        + ' where isnull(ExpenseTran.Brcode, EmpMast.Brcode) = BranchMaster.Brcode and ExpenseTran.ExpDt between @dtfrom and @dtto'
        + ' group by ExpenseTran.acno, AdminAcm.Name order by AdminAcm.Name, ExpenseTran.acno'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date, @mday varchar(10)', @dtfrom, @dtto, @mday
end
GO
