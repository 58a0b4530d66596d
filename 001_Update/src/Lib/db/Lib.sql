-- Lib's common objects of a company database (PostgreSQL dialect, schema dbo): settings,
-- periods, users, shortcuts, and the rows a new company database starts with.

-- Settings: xUser_ 0 holds the company values and the defaults of the user values.
create table dbo._registry (
    xUser_ int not null,
    xRegister_Name varchar(100) not null,
    xValue varchar(4000),
    xIsSystem int not null default 0
);

-- Fiscal periods; dates are Persian calendar text "yyyy/MM/dd".
create table dbo.tPeriod (
    x_ serial primary key,
    xName varchar(50),
    xStartDate char(10),
    xEndDate char(10),
    xIsClosed int not null default 0
);

-- Users of the program.
create table dbo.tSecUser (
    x_ serial primary key,
    xUserName varchar(50) not null unique,
    xPassword varchar(50) not null default ''
);

-- Keyboard shortcuts (DataTier.ShortcutTable): by assembly name, or by form (TableName).
create table dbo.tShortcut (
    x_ serial primary key,
    xAssemblyName varchar(100),
    xCtrl int,
    xAlt int,
    xShift int,
    xKey varchar(50),
    TableName varchar(100),
    key_ int,
    key_name varchar(100),
    EditFormName varchar(100),
    TabText varchar(100)
);

-- dbo.spPeriod_Insert: adds a period and returns its row.
create function dbo.spPeriod_Insert(xName varchar(50), xStartDate char(10), xEndDate char(10), xIsClosed int)
returns setof dbo.tPeriod language sql as $$
    insert into dbo.tPeriod(xName, xStartDate, xEndDate, xIsClosed)
    values (spPeriod_Insert.xName, spPeriod_Insert.xStartDate, spPeriod_Insert.xEndDate, spPeriod_Insert.xIsClosed)
    returning *;
$$;

-- dbo.SecUser_Combo: the users; with xWithAll = 1 also a row 0 for "all users".
create function dbo.SecUser_Combo(xWithAll int default 0)
returns table(x_ int, xUserName varchar(50)) language sql as $$
    select 0, 'همه'::varchar(50) where SecUser_Combo.xWithAll = 1
    union all
    select u.x_, u.xUserName from dbo.tSecUser u;
$$;

-- The default user; the setup wizard's finish page tells its name and password.
insert into dbo.tSecUser(xUserName, xPassword) values ('مدير', '123');

-- Company settings (xIsSystem 1) and user defaults (xIsSystem 0) that the code reads.
insert into dbo._registry(xUser_, xRegister_Name, xValue, xIsSystem) values
    (0, 'xCompanyName', '', 1),
    (0, 'xDatabaseVersion', '01.00', 1),
    (0, 'xDongleKind', 'Demo', 1),
    (0, 'LoanPercentageForCalcFine', '0', 1),
    (0, 'CallerIDVersion', 'V1', 1),
    (0, 'Tafsil', '0', 1),
    (0, 'Logo', '0', 1),
    (0, 'ZirDastMahSal_C', '0', 1),
    (0, 'yearModifiable', '0', 1),
    (0, 'Persons_', '', 1),
    (0, 'MusColumns', '0', 1),
    (0, 'Hadaksar_Amalkard_PersonelNewWorking30DayAudit_CountHourInMonth', '0', 1),
    (0, 'Hadaksar_Amalkard_System_PersonelInsured_Percent', '7', 1),
    (0, 'Hadaksar_Amalkard_System_PersonelLeader_Percent', '0', 1),
    (0, 'Hadaksar_Amalkard_System_PriceUnitInExtraDhourt', '1.4', 1),
    (0, 'Hadaksar_Amalkard_System_PriceUnitInNightingDhourt', '0.35', 1),
    (0, 'Hadaksar_Amalkard_System_PriceUnitInShiftDhourt', '0.1', 1),
    (0, 'xCalcMatterPriceRemainKind', '0', 1),
    (0, 'xPeriod_', '-1', 0),
    (0, 'xCurrentStorage_', '0', 0),
    (0, 'xCurrentCostCenter_', '0', 0),
    (0, 'xControlStyle', '0;11;0', 0),
    (0, 'xLoan', '0', 0),
    (0, 'Sort', '0', 0),
    (0, 'xProductFacSort', 'x_', 0),
    (0, 'FrmProduct_xCurProduct_', '0', 0),
    (0, 'CurMonth', '', 0),
    (0, 'Passive_strOrder', '1', 0);
