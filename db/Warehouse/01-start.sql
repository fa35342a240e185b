-- The start: the program's version, its branches, its users and their rights on each screen.
create table BranchApplicationVersion (
    AppVersion varchar(20) not null,
    Flag int not null
)
GO
create table BranchMaster (
    BranchCode varchar(10) not null primary key,
    Name varchar(100) not null,
    mDay varchar(10) not null,
    Brcode int not null
)
GO
create table UserMast (
    Ucode int identity(1,1) primary key,
    UName varchar(50) not null,
    Pwd varchar(50) not null,
    UGType varchar(20) not null,
    EmpID int not null default 0,
    BranchCode varchar(10) not null
)
GO
create table FormGroup (
    FGcode int not null primary key,
    FGDesc varchar(100) not null
)
GO
create table FormMast (
    FMCode int identity(1,1) primary key,
    FGCode int not null,
    FDesc varchar(100) not null
)
GO
create table UserGAuth (
    UGAID int identity(1,1) primary key,
    Ucode int not null,
    FGCode int not null,
    VFlag int not null default 0,
    SFlag int not null default 0,
    EFlag int not null default 0,
    DFlag int not null default 0,
    PFlag int not null default 0
)
GO
insert into BranchApplicationVersion (AppVersion, Flag) values ('1.0.0.0', 1)
GO
insert into BranchMaster (BranchCode, Name, mDay, Brcode) values ('A12', 'MAIN BRANCH', 'A12', 4)
GO
insert into UserMast (UName, Pwd, UGType, EmpID, BranchCode) values ('admin', 'admin123', 'ADMIN', 0, 'A12')
GO
-- One group per screen key, so that each key carries its own rights.
insert into FormGroup (FGcode, FGDesc) values
(1, 'frmAttadance'),
(2, 'frmAttendanceSummary'),
(3, 'frmBrCustSalesSummaryMonthly'),
(4, 'frmBrDayEndReportSummary'),
(5, 'frmBrHDTrend'),
(6, 'frmBrItemAudit'),
(7, 'frmBrItemStock'),
(8, 'frmBrItemSummary'),
(9, 'frmBrSalePurSummary'),
(10, 'frmBrSalesTrend'),
(11, 'frmBranchCustMonthlySaleSummary'),
(12, 'frmBranchDPR'),
(13, 'frmBranchDashboard'),
(14, 'frmBranchDeditCreditGSTSummary'),
(15, 'frmBranchExpenseSummaryMonthly'),
(16, 'frmBranchExpiry'),
(17, 'frmBranchGSTSummary'),
(18, 'frmBranchItemMonthlySaleSummary'),
(19, 'frmBranchMonthlyCustOS'),
(20, 'frmBranchMonthlySuppOS'),
(21, 'frmBranchOSHistory'),
(22, 'frmBranchPORegister'),
(23, 'frmBranchPORegisterDetail'),
(24, 'frmBranchRORegister'),
(25, 'frmBranchSalesReorder'),
(26, 'frmBranchShortagePORegisterDetail'),
(27, 'frmBranchUploadPOSummary'),
(28, 'frmCashExpensesSummary'),
(29, 'frmDayEndReport'),
(30, 'frmEmpAdvance'),
(31, 'frmEmployee'),
(32, 'frmEmployeeList'),
(33, 'frmExpenseSummaryMonthly'),
(34, 'frmInvHomedelivery'),
(35, 'frmPointHistory'),
(36, 'frmPurchaseHistory'),
(37, 'frmRemarkPopup'),
(38, 'frmSupplierOrderSchdelue'),
(39, 'frmSync'),
(40, 'frmTaskList'),
(41, 'frmTaskscheduler'),
(42, 'frmUScanCopy')
GO
insert into FormMast (FGCode, FDesc) select FGcode, FGDesc from FormGroup
GO
insert into UserGAuth (Ucode, FGCode, VFlag, SFlag, EFlag, DFlag, PFlag) select 1, FGcode, 1, 1, 1, 1, 1 from FormGroup
GO
