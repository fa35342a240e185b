-- Employees: departments, the employee master and the branch's employee list.
create table Division (
    DID int identity(1,1) primary key,
    DName varchar(100) not null
)
GO
create table EmpMast (
    EmpID int identity(1,1) primary key,
    ECode varchar(20) not null,
    Name varchar(100) not null,
    DID int null,
    EmpStat varchar(20) not null default 'ACTIVE',
    EPhone varchar(20) null,
    DOB date null,
    EAdd varchar(250) null,
    RefPhone varchar(20) null,
    RefAdd varchar(250) null,
    JDate date null,
    Post varchar(50) null,
    CType varchar(50) null,
    VNo varchar(20) null,
    SpName varchar(100) null,
    SDOB date null,
    PJDate date null,
    PCName varchar(100) null,
    PJDesc varchar(250) null,
    PPost varchar(50) null,
    Sal decimal(18,2) not null default 0,
    PFAmt decimal(18,2) not null default 0,
    ESIAmt decimal(18,2) not null default 0,
    Fuel decimal(18,2) not null default 0,
    BName varchar(100) null,
    BrName varchar(100) null,
    ACNo varchar(30) null,
    IFSC varchar(20) null,
    Brcode int not null
)
GO
-- The branch's employees with their department; @condition is a fragment such as
-- ' and EmpMast.Brcode = 4 '.
create procedure proc_getemplist
    @condition varchar(max)
as
begin
    declare @sql nvarchar(max)
    set @sql = N'select EmpMast.EmpID, ECode, Name, DName, EmpStat, EAdd, EPhone, DOB, SpName, SDOB, RefAdd, RefPhone, PCName, PPost, PJDate, PJDesc, JDate, Post, CType, VNo'
        + N' from EmpMast left outer join Division on EmpMast.DID = Division.DID where 1 = 1 ' + @condition + N' order by ECode'
    exec sp_executesql @sql
end
GO
