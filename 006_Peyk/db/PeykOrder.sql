-- The order screen (frmOrder, dsOrder): orders, the look-up lists it binds, the drivers' check-in.

-- Persons (Loan's tPerson, each an accounting code) get a phone, an address and a kind
-- (tPersonKind, for frmPerson) and nature.
alter table dbo.tPerson add column xTel varchar(50), add column xAddress varchar(200),
    add column xKind int not null default 0, add column xNature int not null default 0;

-- A number as text, zero-padded to xWidth digits (the order's running part); a period with no
-- orders yet (max() is NULL) starts at 1.
create function dbo.fn_FillNumber(xValue int, xWidth int)
returns varchar language sql immutable as $$
    select lpad(coalesce(xValue, 1)::text, xWidth, '0');
$$;

-- The person xPerson, or (default) the first person of the kind xKind: the default customer.
create function dbo.FuncPerson(xPerson int default null, xKind int default null)
returns int language sql stable as $$
    select coalesce(xPerson, (select min(p.x_) from dbo.tPerson p where p.xKind = FuncPerson.xKind));
$$;

-- The customer kind (HesabLib.LinkerCode) and the default customer a new company starts with.
insert into dbo._registry(xUser_, xRegister_Name, xValue, xIsSystem)
    select 0, 'Peyk_Customer_Kind', k.PersonKindTblCode::text, 1 from dbo.tPersonKind k where k.KindCode = 'Order';
insert into dbo.tCode(xCode, xCode_Name, xLevel_, xIsPerson) values ('P1', 'متفرقه', 3, 1);
insert into dbo.tPerson(x_, xPerson_Name, xKind)
    select c.x_, c.xCode_Name, k.PersonKindTblCode from dbo.tCode c, dbo.tPersonKind k where c.xCode = 'P1' and k.KindCode = 'Order';

-- The route's price (frmOrder takes it as the service price when the route is picked).
alter table dbo.tPath add column Tariff bigint;

-- Order kinds with their commission percent (Expense).
create table dbo.tOrderKind (
    ID serial primary key,
    xTitle varchar(50) not null,
    Expense numeric(5, 2) not null default 0
);
insert into dbo.tOrderKind(xTitle, Expense) values ('عادي', 10), ('فوري', 15);

-- Orders: number = period + running part (3 digits) + period.
create table dbo.tOrder (
    x_ serial primary key,
    xNo varchar(20),
    xDate char(10),
    xTime varchar(5),
    xPeriod_ int,
    PeriodPart int,
    xShareOrder_ int,
    xPath_ int,
    xDriver_ int,
    xOrderKind_ int,
    xType varchar(100),
    xCourier varchar(100),
    xAddress varchar(200),
    xShareTitle varchar(100),
    xPathText varchar(200),
    xCommodity varchar(200),
    xServicePrice bigint,
    xFarePrice bigint,
    xTotalPrice bigint,
    xCommission numeric(18, 2),
    xServiceStatus int,
    xPeyamentKind int
);

-- The orders: one (x_), of a period (xPeriod_), of a status (xServiceStatus), numbers starting with
-- xFilter; 0 / '' = any. Also read as a table (PeriodPart, Period_) for the next order number.
create function dbo.spOrder_Select(x_ int default 0, xPeriod_ int default 0, xWithAll int default 1,
    xServiceStatus int default 0, xFilter varchar default '')
returns table(x_ int, xNo varchar, xDate char(10), xTime varchar, xPeriod_ int, Period_ int, PeriodPart int,
    xShareOrder_ int, xPath_ int, xDriver_ int, xOrderKind_ int, xType varchar, xCourier varchar, xAddress varchar,
    xShareTitle varchar, xPathText varchar, xCommodity varchar, xServicePrice bigint, xFarePrice bigint,
    xTotalPrice bigint, xCommission numeric, xServiceStatus int, xPeyamentKind int) language sql stable as $$
    select o.x_, o.xNo, o.xDate, o.xTime, o.xPeriod_, o.xPeriod_, o.PeriodPart, o.xShareOrder_, o.xPath_, o.xDriver_,
        o.xOrderKind_, o.xType, o.xCourier, o.xAddress, o.xShareTitle, o.xPathText, o.xCommodity, o.xServicePrice,
        o.xFarePrice, o.xTotalPrice, o.xCommission, o.xServiceStatus, o.xPeyamentKind
    from dbo.tOrder o
    where ($1 = 0 or o.x_ = $1) and ($2 = 0 or o.xPeriod_ = $2) and ($4 = 0 or o.xServiceStatus = $4)
        and (coalesce($5, '') = '' or o.xNo like $5 || '%')
    order by o.x_;
$$;

-- Saves an order; the running part follows the period's highest.
create function dbo.spOrder_Insert(xNo varchar, xDate char(10), xTime varchar, xPeriod_ int, xShareOrder_ int default null,
    xPath_ int default null, xDriver_ int default null, xOrderKind_ int default null, xType varchar default null,
    xCourier varchar default null, xAddress varchar default null, xShareTitle varchar default null,
    xPathText varchar default null, xCommodity varchar default null, xServicePrice bigint default null,
    xFarePrice bigint default null, xTotalPrice bigint default null, xCommission numeric default null,
    xServiceStatus int default 1, xPeyamentKind int default 1)
returns table(x_ int) language sql as $$
    insert into dbo.tOrder(xNo, xDate, xTime, xPeriod_, PeriodPart, xShareOrder_, xPath_, xDriver_, xOrderKind_, xType,
        xCourier, xAddress, xShareTitle, xPathText, xCommodity, xServicePrice, xFarePrice, xTotalPrice, xCommission,
        xServiceStatus, xPeyamentKind)
    values ($1, $2, $3, $4, (select coalesce(max(o.PeriodPart), 0) + 1 from dbo.tOrder o where o.xPeriod_ = $4),
        $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20)
    returning tOrder.x_;
$$;

create function dbo.spOrder_Update(x_ int, xNo varchar, xDate char(10), xTime varchar, xPeriod_ int, xShareOrder_ int default null,
    xPath_ int default null, xDriver_ int default null, xOrderKind_ int default null, xType varchar default null,
    xCourier varchar default null, xAddress varchar default null, xShareTitle varchar default null,
    xPathText varchar default null, xCommodity varchar default null, xServicePrice bigint default null,
    xFarePrice bigint default null, xTotalPrice bigint default null, xCommission numeric default null,
    xServiceStatus int default 1, xPeyamentKind int default 1, out return_value int) language plpgsql as $$
begin
    update dbo.tOrder o set xNo = $2, xDate = $3, xTime = $4, xPeriod_ = $5, xShareOrder_ = $6, xPath_ = $7, xDriver_ = $8,
        xOrderKind_ = $9, xType = $10, xCourier = $11, xAddress = $12, xShareTitle = $13, xPathText = $14,
        xCommodity = $15, xServicePrice = $16, xFarePrice = $17, xTotalPrice = $18, xCommission = $19,
        xServiceStatus = $20, xPeyamentKind = $21
    where o.x_ = $1;
    return_value := 0;
end $$;

create function dbo.spOrder_Delete(x_ int, out return_value int) language plpgsql as $$
begin
    delete from dbo.tOrder o where o.x_ = spOrder_Delete.x_;
    return_value := 0;
end $$;

-- Customers (persons of the Order kind) with what the order copies from them.
create function dbo.spShare_Combo()
returns table(ID int, x_ int, X int, xTitle varchar, ShareOrder varchar, ReciveAddress varchar, ComAddress varchar,
    xThirdPersonChar varchar, xPersonStatus varchar, xTell varchar) language sql stable as $$
    select p.x_, p.x_, p.x_, p.xPerson_Name, p.xPerson_Name, p.xAddress, p.xAddress, p.xPerson_Name, 'ثبت نام کرده'::varchar, p.xTel
    from dbo.tPerson p join dbo.tPersonKind k on k.PersonKindTblCode = p.xKind
    where k.KindCode = 'Order' and k.Rowstate <> 'deleted' order by p.x_;
$$;

-- Known callers: a person's phone number with its title and address; xKey_ = 'P' + the person.
create function dbo.spTell_Combo()
returns table(xNum varchar, xTitle varchar, xAddress varchar, xKey_ varchar) language sql stable as $$
    select p.xTel, p.xPerson_Name, p.xAddress, 'P' || p.x_ from dbo.tPerson p where coalesce(p.xTel, '') <> '' order by p.x_;
$$;

-- Drivers (persons of the Driver kind): Id the driver's key, X the person.
create function dbo.spDriver_Combo()
returns table(Id int, X int, xName varchar, xFirstPersonChar varchar, xAddress varchar, xTell varchar,
    xTellHome varchar, xPersonStatus varchar) language sql stable as $$
    select p.x_, p.x_, p.xPerson_Name, p.xPerson_Name, p.xAddress, p.xTel, p.xTel, 'ثبت نام کرده'::varchar
    from dbo.tPerson p join dbo.tPersonKind k on k.PersonKindTblCode = p.xKind
    where k.KindCode = 'Driver' and k.Rowstate <> 'deleted' order by p.x_;
$$;

-- Routes with their price (Tariff).
create function dbo.spPath_Select()
returns table(x_ int, ID int, Name varchar, Tel varchar, Tariff bigint) language sql stable as $$
    select p.intpath_id, p.intpath_id, p.strpath_name, p.strpath_arzeshafzoodeh_no, p.Tariff from dbo.tPath p
    order by p.intpath_id;
$$;

-- Order kinds.
create function dbo.spOrderKind_Combo()
returns table(ID int, xTitle varchar, Expense numeric) language sql stable as $$
    select k.ID, k.xTitle, k.Expense from dbo.tOrderKind k order by k.ID;
$$;

-- Drivers' check-in (F2 on the order form): Barcode, the driver, registers his arrival now; the
-- result is today's check-ins.
create table dbo.tDriverIn (
    x_ serial primary key,
    Driver int not null,
    xDate char(10),
    xTime varchar(5)
);

create function dbo.spDriverIo_Select(Barcode varchar default null)
returns table(x_ int, Driver int, xName varchar, xTime varchar) language plpgsql as $$
begin
    if coalesce(Barcode, '') <> '' then
        insert into dbo.tDriverIn(Driver, xDate, xTime)
            values (Barcode::int, dbo.fJalali(current_date), to_char(now(), 'HH24:MI'));
    end if;
    return query select i.x_, i.Driver, p.xPerson_Name, i.xTime from dbo.tDriverIn i left join dbo.tPerson p on p.x_ = i.Driver
        where i.xDate = dbo.fJalali(current_date) order by i.x_;
end $$;
