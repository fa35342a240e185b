-- Supplier order schedule: the weekdays a branch (mDay) orders from a supplier (AdminAcm.code, SLCD 'SL').
create table SupplierOrderSchedule (
    mDay varchar(10) not null,
    Acno int not null,
    Mon bit not null default 0,
    Tue bit not null default 0,
    Wed bit not null default 0,
    Thu bit not null default 0,
    Fri bit not null default 0,
    Sat bit not null default 0,
    Sun bit not null default 0,
    primary key (mDay, Acno)
)
GO
