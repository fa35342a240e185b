-- Task schedule: a task per employee (TaskMast) with its lines (TaskDet), and the log of sent
-- WhatsApp messages (task reminders and day-end reports).
create table TaskMast (
    TaskID int identity(1,1) primary key,
    TaskDt date not null,
    EmpID int not null,
    TSub varchar(250) not null,
    StatPer int not null default 0
)
GO
create table TaskDet (
    TID int identity(1,1) primary key,
    TaskID int not null,
    TaskDet varchar(500) not null,
    DueDt date not null,
    ComDt date null,
    ExDay int not null default 0,
    Remarks varchar(250) null,
    StatFlag int not null default 0,
    TFile varbinary(max) null,
    FileExt varchar(10) null,
    FilePath varchar(500) null
)
GO
create table WatsappLog (
    TID int identity(1,1) primary key,
    SenderID varchar(20) not null,
    SMobile varchar(20) not null,
    SDate date not null,
    EDate datetime2 not null,
    SFlag int not null,
    WType varchar(20) not null,
    Vno varchar(20) not null,
    Message varchar(max) null
)
GO
