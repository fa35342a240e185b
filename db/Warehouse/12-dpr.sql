-- DPR: the status remark and confirmation of a branch's purchase bills, the standard remarks, and the
-- scanned copies of bills.

-- Standard remarks: a remark can be typed by its number (RMNO) or picked from the list.
create table RemarksMast (
    RMID int identity(1,1) primary key,
    RMNO int not null,
    Remark varchar(250) not null
)
GO
insert into RemarksMast (RMNO, Remark) values
(1, 'BILL RECEIVED'),
(2, 'BILL NOT RECEIVED'),
(3, 'RATE DIFFERENCE'),
(4, 'QUANTITY SHORT'),
(5, 'DAMAGED GOODS')
GO
-- A remark on a bill (RType 'DPR' for a purchase bill): Vno the bill's number without its series,
-- VDt its date, ACNo its account, BrCode the branch's number (BranchMaster.Brcode); ConfirmFlag 0/1.
create table RemarkDet (
    RID int identity(1,1) primary key,
    Vno int not null,
    VDt date not null,
    ACNo int not null,
    Remark varchar(250) not null default '',
    RType varchar(10) not null,
    Itemc int not null default 0,
    ConfirmFlag int not null default 0,
    BrCode int not null
)
GO
-- A bill's scanned copy: BillNo as the screen lists it (series + number, e.g. 'PB125'), ScanType the
-- screen it was attached on ('DPR' for a purchase bill, another for a claim), BrCode the branch's
-- number (BranchMaster.Brcode). One copy per bill, scan type and branch.
create table BranchScanCopy (
    SCID int identity(1,1) primary key,
    BillNo varchar(30) not null,
    ScanType varchar(10) not null,
    BrCode int not null,
    FileName varchar(250) not null,
    FileExtension varchar(20) not null,
    Ufile varbinary(max) not null
)
GO
-- The branch's purchase bills in a date range with their remark, confirmation and scanned copy.
-- @condition is a fragment starting with 'and' naming BranchSalepurchase1, BranchMaster, AdminAcm.
create procedure proc_getBranchDPR
    @dtfrom date,
    @dtto date,
    @condition varchar(max)
as
begin
    declare @sql nvarchar(max)
    set @sql = N'select ''PB'' + convert(varchar(10), BranchSalepurchase1.Vno) as BIllNo, BranchSalepurchase1.PBillNo, BranchSalepurchase1.PBillDt,'
        + N' BranchSalepurchase1.Vdt, BranchSalepurchase1.Acno as acno, AdminAcm.Name, BranchSalepurchase1.Amt, BranchSalepurchase1.ouid,'
        + N' isnull(RemarkDet.Remark, '''') as Remark, isnull(RemarkDet.RID, 0) as RID, isnull(RemarkDet.ConfirmFlag, 0) as ConfirmFlag,'
        + N' isnull(BranchScanCopy.FileName, '''') as FileName, isnull(BranchScanCopy.FileExtension, '''') as FileExtension, BranchScanCopy.Ufile'
        + N' from BranchSalepurchase1 inner join BranchMaster on BranchSalepurchase1.mDay = BranchMaster.BranchCode'
        + N' left outer join AdminAcm on BranchSalepurchase1.Acno = AdminAcm.code'
        + N' left outer join RemarkDet on RemarkDet.RType = ''DPR'' and RemarkDet.Vno = BranchSalepurchase1.Vno and RemarkDet.VDt = BranchSalepurchase1.Vdt'
        + N' and RemarkDet.ACNo = BranchSalepurchase1.Acno and RemarkDet.BrCode = BranchMaster.Brcode'
        + N' left outer join BranchScanCopy on BranchScanCopy.ScanType = ''DPR'' and BranchScanCopy.BillNo = ''PB'' + convert(varchar(10), BranchSalepurchase1.Vno)'
        + N' and BranchScanCopy.BrCode = BranchMaster.Brcode'
        + N' where BranchSalepurchase1.trntype = ''PB'' and BranchSalepurchase1.Vdt between @dtfrom and @dtto ' + @condition
        + N' order by BranchSalepurchase1.Vdt, BranchSalepurchase1.Vno'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date', @dtfrom, @dtto
end
GO
