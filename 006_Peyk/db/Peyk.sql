-- The Peyk (courier agency) part's objects of a company database (PostgreSQL dialect, schema dbo):
-- drivers, shares, delivery routes, the drivers' trip log and the person kinds.

-- Drivers (frmDriver). xDriverActor is the driver's code as the user types it; xUserCode is the
-- user the driver is locked to (empty: any user).
create table dbo.tDriver (
    xDriverCode serial primary key,
    xDriverName varchar(50),
    xDriverActor varchar(50),
    xDriverTel varchar(10),
    xAsnRow float8,
    xDriverGisName varchar(50),
    xDriverActorMBL varchar(50),
    xDriverAddress varchar(100),
    xDriverIsActive boolean,
    xDriverSmsType varchar(50),
    xDriverSmsDate varchar(50),
    xDriverSmsTime varchar(200),
    xUserCode bigint
);

create function dbo.spDriver_Select()
returns table(xDriverCode int, xDriverActor varchar, xDriverTel varchar, xAsnRow float8, xDriverGisName varchar,
    xDriverActorMBL varchar, xDriverAddress varchar, xDriverIsActive boolean, xDriverSmsType varchar, xDriverSmsDate varchar,
    xDriverSmsTime varchar, xUserCode bigint, xDriverName varchar) language sql as $$
    select d.xDriverCode, d.xDriverActor, d.xDriverTel, d.xAsnRow, d.xDriverGisName, d.xDriverActorMBL, d.xDriverAddress,
        d.xDriverIsActive, d.xDriverSmsType, d.xDriverSmsDate, d.xDriverSmsTime, d.xUserCode, d.xDriverName
    from dbo.tDriver d order by d.xDriverCode;
$$;

-- Inserts a driver and gives the row back, so the new row gets its code.
create function dbo.spDriver_Insert(Name varchar, Actor varchar, Tel varchar default null, xGPSLat float8 default null,
    xGisName varchar default null, xActorMBL varchar default null, xAddress varchar default null, xIsActive boolean default null,
    xSmsType varchar default null, xSmsDate varchar default null, xSmsTime varchar default null, fUserCode bigint default null)
returns table(xDriverCode int, xDriverActor varchar, xDriverTel varchar, xAsnRow float8, xDriverGisName varchar,
    xDriverActorMBL varchar, xDriverAddress varchar, xDriverIsActive boolean, xDriverSmsType varchar, xDriverSmsDate varchar,
    xDriverSmsTime varchar, xUserCode bigint, xDriverName varchar) language sql as $$
    with i as (
        insert into dbo.tDriver(xDriverName, xDriverActor, xDriverTel, xAsnRow, xDriverGisName, xDriverActorMBL, xDriverAddress,
            xDriverIsActive, xDriverSmsType, xDriverSmsDate, xDriverSmsTime, xUserCode)
        values (spDriver_Insert.Name, spDriver_Insert.Actor, spDriver_Insert.Tel, spDriver_Insert.xGPSLat, spDriver_Insert.xGisName,
            spDriver_Insert.xActorMBL, spDriver_Insert.xAddress, spDriver_Insert.xIsActive, spDriver_Insert.xSmsType,
            spDriver_Insert.xSmsDate, spDriver_Insert.xSmsTime, spDriver_Insert.fUserCode)
        returning *)
    select i.xDriverCode, i.xDriverActor, i.xDriverTel, i.xAsnRow, i.xDriverGisName, i.xDriverActorMBL, i.xDriverAddress,
        i.xDriverIsActive, i.xDriverSmsType, i.xDriverSmsDate, i.xDriverSmsTime, i.xUserCode, i.xDriverName from i;
$$;

create function dbo.spDriver_Update(CODE int, Name varchar, Actor varchar, Tel varchar default null, xGPSLat float8 default null,
    xGisName varchar default null, xActorMBL varchar default null, xAddress varchar default null, xIsActive boolean default null,
    xSmsType varchar default null, xSmsDate varchar default null, xSmsTime varchar default null, fUserCode bigint default null,
    out return_value int) language plpgsql as $$
begin
    update dbo.tDriver d set xDriverName = spDriver_Update.Name, xDriverActor = spDriver_Update.Actor,
        xDriverTel = spDriver_Update.Tel, xAsnRow = spDriver_Update.xGPSLat, xDriverGisName = spDriver_Update.xGisName,
        xDriverActorMBL = spDriver_Update.xActorMBL, xDriverAddress = spDriver_Update.xAddress,
        xDriverIsActive = spDriver_Update.xIsActive, xDriverSmsType = spDriver_Update.xSmsType,
        xDriverSmsDate = spDriver_Update.xSmsDate, xDriverSmsTime = spDriver_Update.xSmsTime, xUserCode = spDriver_Update.fUserCode
    where d.xDriverCode = spDriver_Update.CODE;
    return_value := 0;
end $$;

create function dbo.spDriver_Delete(CODE int, out return_value int) language plpgsql as $$
begin
    delete from dbo.tDriver d where d.xDriverCode = spDriver_Delete.CODE;
    return_value := 0;
end $$;

-- Shares (frmShare).
create table dbo.tShare (
    ID serial primary key,
    xRegUser int,
    xShareCode varchar(50),
    xShareName varchar(50),
    xShareBrife varchar(50),
    xShareBrife2 varchar(50),
    xShareAdmin varchar(200),
    xShareDate1 varchar(100),
    xShareDate2 varchar(50),
    xShareSerial varchar(50),
    xSharePoint bigint,
    xIsPercent boolean,
    xBasicValue int
);

-- The list of shares, a page of PageSize rows (0: all of them) from page PageIndex (0 first).
create function dbo.spShare_List(PageIndex int default 0, PageSize int default 0)
returns table(ID int, xTitle varchar, xValue bigint, xDescription varchar) language sql as $$
    select s.ID, s.xShareName, s.xSharePoint, s.xShareBrife from dbo.tShare s order by s.ID
    offset case when spShare_List.PageSize > 0 then coalesce(spShare_List.PageIndex, 0) * spShare_List.PageSize else 0 end
    limit case when spShare_List.PageSize > 0 then spShare_List.PageSize end;
$$;

create function dbo.spShare_SelectAll()
returns table(ID int, xRowNumber bigint, xRegUser int, xShareBrife2 varchar, xShareBrife varchar, xShareDate1 varchar,
    xSharePoint bigint, xIsPercent boolean, xShareName varchar, xShareDate2 varchar, xShareAdmin varchar, xShareCode varchar,
    xShareSerial varchar, xBasicValue int) language sql as $$
    select s.ID, row_number() over (order by s.ID), s.xRegUser, s.xShareBrife2, s.xShareBrife, s.xShareDate1, s.xSharePoint,
        s.xIsPercent, s.xShareName, s.xShareDate2, s.xShareAdmin, s.xShareCode, s.xShareSerial, s.xBasicValue
    from dbo.tShare s order by s.ID;
$$;

-- Inserts a share and gives the row back, so the new row gets its ID.
create function dbo.spShare_Insert(xShareCode varchar, xShareName varchar, xShareBrife varchar default null,
    xShareBrife2 varchar default null, xShareDate1 varchar default null, xIsPercent boolean default null,
    xShareDate2 varchar default null, xShareAdmin varchar default null, xSharePoint bigint default null,
    xShareSerial varchar default null, xBasicValue int default null)
returns table(ID int, xRowNumber bigint, xRegUser int, xShareBrife2 varchar, xShareBrife varchar, xShareDate1 varchar,
    xSharePoint bigint, xIsPercent boolean, xShareName varchar, xShareDate2 varchar, xShareAdmin varchar, xShareCode varchar,
    xShareSerial varchar, xBasicValue int) language sql as $$
    with i as (
        insert into dbo.tShare(xShareCode, xShareName, xShareBrife, xShareBrife2, xShareDate1, xIsPercent, xShareDate2,
            xShareAdmin, xSharePoint, xShareSerial, xBasicValue)
        values (spShare_Insert.xShareCode, spShare_Insert.xShareName, spShare_Insert.xShareBrife, spShare_Insert.xShareBrife2,
            spShare_Insert.xShareDate1, spShare_Insert.xIsPercent, spShare_Insert.xShareDate2, spShare_Insert.xShareAdmin,
            spShare_Insert.xSharePoint, spShare_Insert.xShareSerial, spShare_Insert.xBasicValue)
        returning *)
    select i.ID, (select count(*) from dbo.tShare s where s.ID < i.ID) + 1, i.xRegUser, i.xShareBrife2, i.xShareBrife,
        i.xShareDate1, i.xSharePoint, i.xIsPercent, i.xShareName, i.xShareDate2, i.xShareAdmin, i.xShareCode, i.xShareSerial,
        i.xBasicValue from i;
$$;

create function dbo.spShare_Update(ID int, xShareCode varchar, xShareName varchar, xShareBrife varchar default null,
    xShareBrife2 varchar default null, xShareDate1 varchar default null, xIsPercent boolean default null,
    xShareDate2 varchar default null, xShareAdmin varchar default null, xSharePoint bigint default null,
    xShareSerial varchar default null, xBasicValue int default null, out return_value int) language plpgsql as $$
begin
    update dbo.tShare s set xShareCode = spShare_Update.xShareCode, xShareName = spShare_Update.xShareName,
        xShareBrife = spShare_Update.xShareBrife, xShareBrife2 = spShare_Update.xShareBrife2,
        xShareDate1 = spShare_Update.xShareDate1, xIsPercent = spShare_Update.xIsPercent,
        xShareDate2 = spShare_Update.xShareDate2, xShareAdmin = spShare_Update.xShareAdmin,
        xSharePoint = spShare_Update.xSharePoint, xShareSerial = spShare_Update.xShareSerial,
        xBasicValue = spShare_Update.xBasicValue
    where s.ID = spShare_Update.ID;
    return_value := 0;
end $$;

create function dbo.spShare_Delete(ID int, out return_value int) language plpgsql as $$
begin
    delete from dbo.tShare s where s.ID = spShare_Delete.ID;
    return_value := 0;
end $$;

-- Delivery routes (frmPath through Lib's AutoForm, which lists them by spr_tPath and saves to tPath).
create table dbo.tPath (
    intpath_id int primary key,
    strpath_name varchar(100),
    strpath_arzeshafzoodeh_no varchar(100),
    bitdont_send_sms boolean,
    intbes_hesabcode_no bigint
);

create function dbo.spr_tPath()
returns table(intpath_id int, strpath_name varchar, strpath_arzeshafzoodeh_no varchar, bitdont_send_sms boolean,
    intbes_hesabcode_no bigint) language sql as $$
    select p.intpath_id, p.strpath_name, p.strpath_arzeshafzoodeh_no, p.bitdont_send_sms, p.intbes_hesabcode_no
    from dbo.tPath p order by p.intpath_id;
$$;

-- How many routes hold xValue in the column xField ('check': a number, 'strcheck': a text),
-- leaving out the route xExceptId (the row being edited).
create function dbo.Fun_String_ValidateString(xField varchar, xMode varchar, xValue text, xExceptId int default null)
returns int language plpgsql stable as $$
declare n int;
begin
    if xField not in ('intpath_id', 'strpath_name') then
        raise exception 'Fun_String_ValidateString: unknown field %', xField;
    end if;
    execute format(case when xMode = 'check' then 'select count(*) from dbo.tPath where %I::bigint = $1::bigint'
                        else 'select count(*) from dbo.tPath where trim(%I::text) = trim($1)' end, xField)
            || ' and ($2 is null or intpath_id <> $2)'
        into n using xValue, xExceptId;
    return n;
end $$;

create function dbo.Fun_String_ValidateString(xField varchar, xMode varchar, xValue bigint, xExceptId int default null)
returns int language sql stable as $$
    select dbo.Fun_String_ValidateString(xField, xMode, xValue::text, xExceptId);
$$;

-- The drivers' trip log: one row a trip, with its patient, origin, destination, departure time
-- and the kilometres back (read by the driver usage report frmDriverIo).
create table dbo.tDriverIo (
    xDriverIo_ serial primary key,
    xService_ int,
    xDriver_ int not null references dbo.tDriver(xDriverCode),
    xDate char(10) not null,
    xTime varchar(5),
    xPatient varchar(100),
    xPatientTel varchar(50),
    xOrigin varchar(200),
    xDestination varchar(200),
    xReturnKilometers numeric(18, 2)
);

-- The drivers the user may pick: those locked to no user or to this user.
create function dbo.spDrivers_List(UserId int default null)
returns table(SrvLogId int, Name varchar) language sql as $$
    select d.xDriverCode, d.xDriverName from dbo.tDriver d
    where coalesce(d.xUserCode, 0) = 0 or d.xUserCode = spDrivers_List.UserId
    order by d.xDriverName, d.xDriverCode;
$$;

-- The trips between two dates ("yyyy/MM/dd"), of one driver or (DriverId null) of all.
create function dbo.spDriverIo_List(DriverId int default null, DateF char(10) default null, DateT char(10) default null)
returns table(SrvLogId int, ServiceId int, Patient varchar, Name varchar, Description varchar, NameFamily varchar,
    ReturnKilometers numeric, SdDecimals varchar, EnterDateTime varchar) language sql as $$
    select t.xDriverIo_, t.xService_, t.xPatient, t.xOrigin, t.xDestination, d.xDriverName, t.xReturnKilometers, t.xTime,
        t.xPatientTel
    from dbo.tDriverIo t join dbo.tDriver d on d.xDriverCode = t.xDriver_
    where (spDriverIo_List.DriverId is null or t.xDriver_ = spDriverIo_List.DriverId)
        and (spDriverIo_List.DateF is null or trim(spDriverIo_List.DateF) = '' or t.xDate >= spDriverIo_List.DateF)
        and (spDriverIo_List.DateT is null or trim(spDriverIo_List.DateT) = '' or t.xDate <= spDriverIo_List.DateT)
    order by t.xDate, t.xTime, t.xDriverIo_;
$$;

-- Person kinds (PeykLib): the kinds of person the order form picks, found by KindCode; a row whose
-- Rowstate is 'deleted' is left out.
create table dbo.tPersonKind (
    PersonKindTblCode serial primary key,
    KindCode varchar(50) not null,
    Rowstate varchar(20) not null default ''
);
insert into dbo.tPersonKind(KindCode) values ('Order'), ('Driver');
