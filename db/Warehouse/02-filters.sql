-- Saved report filters: the condition text per user and screen (FilterSetup) and the ticked
-- branches, accounts, companies, categories, employees or locations behind it (FilterSummary).
create table FilterSetup (
    FID int identity(1,1) primary key,
    UCode int not null,
    FDesc varchar(100) not null,
    FilterDesc varchar(max) null
)
GO
create table FilterSummary (
    FSID int identity(1,1) primary key,
    UCode int not null,
    FDesc varchar(100) not null,
    ID varchar(50) not null,
    IDesc varchar(50) not null
)
GO
