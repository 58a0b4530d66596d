-- The production vouchers (frmProductFactor), PostgreSQL dialect, schema dbo: a voucher makes
-- xAmount units of a formula's product in depot xPrdDepot_, consuming materials (details) and
-- giving by-products (derives); its unit price is (materials + overhead) / amount.

create table dbo.tProductFactor (
    x_ serial primary key,
    xNo int not null,
    xDate char(10) not null,
    xProduct_ int not null references dbo.tProduct(x_),
    xDepot_ int,
    xPrdDepot_ int,
    xAmount numeric not null default 0,
    xExpense bigint not null default 0,
    xPrice bigint not null default 0,
    xPriceSum bigint not null default 0,
    xUser_Creator_ int,
    xUser_Editor_ int,
    xPeriod_ int not null,
    xIsLocked boolean not null default false,
    xRegistrationDate timestamp not null default now(),
    unique (xPeriod_, xNo)
);

-- Consumed materials (tProductFactorDetails) and by-products (tProductFactorDerives).
create table dbo.tProductFactorDetails (
    x_ serial primary key,
    xProductFactor_ int not null references dbo.tProductFactor(x_) on delete cascade,
    xMatter_ int not null references dbo.tMatter(x_),
    xDepot_ int,
    xAmount numeric not null default 0,
    xPrice bigint not null default 0
);

create table dbo.tProductFactorDerives (
    x_ serial primary key,
    xProductFactor_ int not null references dbo.tProductFactor(x_) on delete cascade,
    xMatter_ int not null references dbo.tMatter(x_),
    xDepot_ int,
    xAmount numeric not null default 0,
    xPrice bigint not null default 0
);

-- Costs shared out to a voucher (the voucher's "shared costs" panel).
create table dbo.tProductFactorCostShared (
    x_ serial primary key,
    xProductFactor_ int not null references dbo.tProductFactor(x_) on delete cascade,
    xDate char(10),
    xCode varchar(50),
    xCodeName varchar(200),
    xPriceShared bigint not null default 0
);

-- dbo.fGetProductFactorNewNo: the next voucher number of a period (xKind 1 = production).
create function dbo.fGetProductFactorNewNo(xPeriod_ int, xKind int)
returns int language sql as $$
    select coalesce(max(f.xNo), 0) + 1 from dbo.tProductFactor f where f.xPeriod_ = fGetProductFactorNewNo.xPeriod_;
$$;

-- dbo.spProductFactor_Select: voucher xId_, with its product's goods id xMatter_.
create function dbo.spProductFactor_Select(xId_ int)
returns table(x_ int, xNo int, xDate char(10), xProduct_ int, xDepot_ int, xPrdDepot_ int, xAmount numeric, xExpense bigint,
    xPrice bigint, xPriceSum bigint, xUser_Creator_ int, xUser_Editor_ int, xPeriod_ int, xIsLocked boolean,
    xRegistrationDate timestamp, xMatter_ int)
language sql as $$
    select f.x_, f.xNo, f.xDate, f.xProduct_, f.xDepot_, f.xPrdDepot_, f.xAmount, f.xExpense, f.xPrice, f.xPriceSum, f.xUser_Creator_,
        f.xUser_Editor_, f.xPeriod_, f.xIsLocked, f.xRegistrationDate, p.xMatter_
    from dbo.tProductFactor f join dbo.tProduct p on p.x_ = f.xProduct_
    where f.x_ = spProductFactor_Select.xId_;
$$;

create function dbo.spProductFactor_Insert(xNo int, xDate char(10), xProduct_ int, xDepot_ int, xPrdDepot_ int, xAmount numeric,
    xExpense bigint, xPrice bigint, xPriceSum bigint, xUser_Creator_ int, xPeriod_ int)
returns setof dbo.tProductFactor language sql as $$
    insert into dbo.tProductFactor(xNo, xDate, xProduct_, xDepot_, xPrdDepot_, xAmount, xExpense, xPrice, xPriceSum,
        xUser_Creator_, xUser_Editor_, xPeriod_)
    values (spProductFactor_Insert.xNo, spProductFactor_Insert.xDate, spProductFactor_Insert.xProduct_, spProductFactor_Insert.xDepot_,
        spProductFactor_Insert.xPrdDepot_, coalesce(spProductFactor_Insert.xAmount, 0), coalesce(spProductFactor_Insert.xExpense, 0),
        coalesce(spProductFactor_Insert.xPrice, 0), coalesce(spProductFactor_Insert.xPriceSum, 0), spProductFactor_Insert.xUser_Creator_,
        spProductFactor_Insert.xUser_Creator_, spProductFactor_Insert.xPeriod_)
    returning *;
$$;

-- A locked voucher is not changed.
create function dbo.spProductFactor_Update(x_ int, xNo int, xDate char(10), xProduct_ int, xDepot_ int, xPrdDepot_ int, xAmount numeric,
    xExpense bigint, xPrice bigint, xPriceSum bigint, xUser_Editor_ int)
returns setof dbo.tProductFactor language plpgsql as $$
begin
    if exists (select 1 from dbo.tProductFactor f where f.x_ = spProductFactor_Update.x_ and f.xIsLocked) then
        raise exception 'سند قفل شده است.';
    end if;
    return query update dbo.tProductFactor f set xNo = spProductFactor_Update.xNo, xDate = spProductFactor_Update.xDate,
        xProduct_ = spProductFactor_Update.xProduct_, xDepot_ = spProductFactor_Update.xDepot_, xPrdDepot_ = spProductFactor_Update.xPrdDepot_,
        xAmount = coalesce(spProductFactor_Update.xAmount, 0), xExpense = coalesce(spProductFactor_Update.xExpense, 0),
        xPrice = coalesce(spProductFactor_Update.xPrice, 0), xPriceSum = coalesce(spProductFactor_Update.xPriceSum, 0),
        xUser_Editor_ = spProductFactor_Update.xUser_Editor_
    where f.x_ = spProductFactor_Update.x_
    returning f.*;
end $$;

create function dbo.spProductFactor_Delete(x_ int)
returns void language sql as $$
    delete from dbo.tProductFactor f where f.x_ = spProductFactor_Delete.x_;
$$;

-- The lines of a voucher as the grids show them: depot and goods as "code" µ "name".
create function dbo.spProductFactorDetails_Select(xProductFactor_ int)
returns table(x_ int, xProductFactor_ int, xMatter_ int, xDepot_ int, xDepotNo varchar, xMatterCode varchar, xMatterName varchar,
    xUnit_Name varchar, xAmount numeric, xPrice bigint, xSum bigint)
language sql as $$
    select d.x_, d.xProductFactor_, d.xMatter_, d.xDepot_, dp.xDepotNo || 'µ' || dp.xDepot_Name, m.xMatterCode || 'µ' || m.xMatterName,
        m.xMatterName, u.xUnit_Name, d.xAmount, d.xPrice, floor(d.xAmount * d.xPrice)::bigint
    from dbo.tProductFactorDetails d
    join dbo.tMatter m on m.x_ = d.xMatter_
    left join dbo.tUnit u on u.x_ = m.xUnit_
    left join dbo.tDepot dp on dp.x_ = d.xDepot_
    where d.xProductFactor_ = spProductFactorDetails_Select.xProductFactor_
    order by d.x_;
$$;

create function dbo.spProductFactorDetails_Insert(xProductFactor_ int, xMatter_ int, xDepot_ int, xAmount numeric, xPrice bigint)
returns setof dbo.tProductFactorDetails language sql as $$
    insert into dbo.tProductFactorDetails(xProductFactor_, xMatter_, xDepot_, xAmount, xPrice)
    values (spProductFactorDetails_Insert.xProductFactor_, spProductFactorDetails_Insert.xMatter_, spProductFactorDetails_Insert.xDepot_,
        coalesce(spProductFactorDetails_Insert.xAmount, 0), coalesce(spProductFactorDetails_Insert.xPrice, 0))
    returning *;
$$;

create function dbo.spProductFactorDetails_Update(x_ int, xProductFactor_ int, xMatter_ int, xDepot_ int, xAmount numeric, xPrice bigint)
returns setof dbo.tProductFactorDetails language sql as $$
    update dbo.tProductFactorDetails d set xProductFactor_ = spProductFactorDetails_Update.xProductFactor_,
        xMatter_ = spProductFactorDetails_Update.xMatter_, xDepot_ = spProductFactorDetails_Update.xDepot_,
        xAmount = coalesce(spProductFactorDetails_Update.xAmount, 0), xPrice = coalesce(spProductFactorDetails_Update.xPrice, 0)
    where d.x_ = spProductFactorDetails_Update.x_
    returning d.*;
$$;

create function dbo.spProductFactorDetails_Delete(x_ int)
returns void language sql as $$
    delete from dbo.tProductFactorDetails d where d.x_ = spProductFactorDetails_Delete.x_;
$$;

create function dbo.spProductFactorDerives_Select(xProductFactor_ int)
returns table(x_ int, xProductFactor_ int, xMatter_ int, xDepot_ int, xDepotNo varchar, xMatterCode varchar, xMatterName varchar,
    xUnit_Name varchar, xAmount numeric, xPrice bigint, xSum bigint)
language sql as $$
    select d.x_, d.xProductFactor_, d.xMatter_, d.xDepot_, dp.xDepotNo || 'µ' || dp.xDepot_Name, m.xMatterCode || 'µ' || m.xMatterName,
        m.xMatterName, u.xUnit_Name, d.xAmount, d.xPrice, floor(d.xAmount * d.xPrice)::bigint
    from dbo.tProductFactorDerives d
    join dbo.tMatter m on m.x_ = d.xMatter_
    left join dbo.tUnit u on u.x_ = m.xUnit_
    left join dbo.tDepot dp on dp.x_ = d.xDepot_
    where d.xProductFactor_ = spProductFactorDerives_Select.xProductFactor_
    order by d.x_;
$$;

create function dbo.spProductFactorDerives_Insert(xProductFactor_ int, xMatter_ int, xDepot_ int, xAmount numeric, xPrice bigint)
returns setof dbo.tProductFactorDerives language sql as $$
    insert into dbo.tProductFactorDerives(xProductFactor_, xMatter_, xDepot_, xAmount, xPrice)
    values (spProductFactorDerives_Insert.xProductFactor_, spProductFactorDerives_Insert.xMatter_, spProductFactorDerives_Insert.xDepot_,
        coalesce(spProductFactorDerives_Insert.xAmount, 0), coalesce(spProductFactorDerives_Insert.xPrice, 0))
    returning *;
$$;

create function dbo.spProductFactorDerives_Update(x_ int, xProductFactor_ int, xMatter_ int, xDepot_ int, xAmount numeric, xPrice bigint)
returns setof dbo.tProductFactorDerives language sql as $$
    update dbo.tProductFactorDerives d set xProductFactor_ = spProductFactorDerives_Update.xProductFactor_,
        xMatter_ = spProductFactorDerives_Update.xMatter_, xDepot_ = spProductFactorDerives_Update.xDepot_,
        xAmount = coalesce(spProductFactorDerives_Update.xAmount, 0), xPrice = coalesce(spProductFactorDerives_Update.xPrice, 0)
    where d.x_ = spProductFactorDerives_Update.x_
    returning d.*;
$$;

create function dbo.spProductFactorDerives_Delete(x_ int)
returns void language sql as $$
    delete from dbo.tProductFactorDerives d where d.x_ = spProductFactorDerives_Delete.x_;
$$;

create function dbo.spProductFactorCostShared(xProductFactor_ int)
returns table(xDate char(10), xCode varchar, xCodeName varchar, xPriceShared bigint) language sql as $$
    select c.xDate, c.xCode, c.xCodeName, c.xPriceShared from dbo.tProductFactorCostShared c
    where c.xProductFactor_ = spProductFactorCostShared.xProductFactor_ order by c.xDate, c.x_;
$$;

-- dbo.spSetProductPrice: prices a formula's items at the day's cost price (fGetMatterPrice, costing
-- method of the _registry), and its finished value = floor(items + overhead). xResult: the lines priced.
create function dbo.spSetProductPrice(xDate varchar, xProduct_ int, xPeriod_ int, xUser_ int default null, out xResult int, out return_value int)
language plpgsql as $$
declare
    kind int := coalesce((select r.xValue::int from dbo._registry r where r.xRegister_Name = 'xCalcMatterPriceRemainKind'
        and r.xValue ~ '^[0-9]+$' limit 1), 0);
    n1 int; n2 int;
begin
    update dbo.tProductDetails d set xPrice = floor(coalesce(dbo.fGetMatterPrice(spSetProductPrice.xPeriod_, d.xMatter_, kind, spSetProductPrice.xDate), d.xPrice))
    where d.xProduct_ = spSetProductPrice.xProduct_ and d.xPriceType in (-1, 0);
    get diagnostics n1 = row_count;
    update dbo.tProductDerives d set xPrice = floor(coalesce(dbo.fGetMatterPrice(spSetProductPrice.xPeriod_, d.xMatter_, kind, spSetProductPrice.xDate), d.xPrice))
    where d.xProduct_ = spSetProductPrice.xProduct_ and d.xPriceType in (-1, 0);
    get diagnostics n2 = row_count;
    update dbo.tProduct p set xFinalValue = floor(coalesce((select sum(d.xPrice * d.xAmount) from dbo.tProductDetails d
            where d.xProduct_ = p.x_), 0) + p.xExpense),
        xUser_Editor_ = coalesce(spSetProductPrice.xUser_, p.xUser_Editor_)
    where p.x_ = spSetProductPrice.xProduct_;
    xResult := n1 + n2;
    return_value := 0;
end $$;

-- dbo.spCalcProductFinishedPrice: the finished price of voucher xProductFactor_ again from its
-- stored lines: xPriceSum = materials + overhead, xPrice = floor(xPriceSum / amount). With a
-- material (a line of it changed or deleted), the later vouchers of the period that consume it
-- from that depot have those lines re-priced at their date, and their finished price recomputed.
create function dbo.spCalcProductFinishedPrice(xProductFactor_ int, xMatter_ int default null, xDepot_ int default null)
returns void language plpgsql as $$
declare
    f record;
    d char(10) := (select t.xDate from dbo.tProductFactor t where t.x_ = spCalcProductFinishedPrice.xProductFactor_);
    per int := (select t.xPeriod_ from dbo.tProductFactor t where t.x_ = spCalcProductFinishedPrice.xProductFactor_);
    kind int := coalesce((select r.xValue::int from dbo._registry r where r.xRegister_Name = 'xCalcMatterPriceRemainKind'
        and r.xValue ~ '^[0-9]+$' limit 1), 0);
begin
    for f in select t.x_, t.xDate from dbo.tProductFactor t
        where t.x_ = spCalcProductFinishedPrice.xProductFactor_
           or (spCalcProductFinishedPrice.xMatter_ is not null and t.xPeriod_ = per and t.xDate > d and not t.xIsLocked
               and exists (select 1 from dbo.tProductFactorDetails l where l.xProductFactor_ = t.x_
                   and l.xMatter_ = spCalcProductFinishedPrice.xMatter_
                   and l.xDepot_ is not distinct from spCalcProductFinishedPrice.xDepot_))
        order by t.xDate, t.x_
    loop
        if f.x_ <> spCalcProductFinishedPrice.xProductFactor_ then
            update dbo.tProductFactorDetails l set xPrice = floor(coalesce(dbo.fGetMatterPrice(per, l.xMatter_, kind, f.xDate), l.xPrice))
            where l.xProductFactor_ = f.x_ and l.xMatter_ = spCalcProductFinishedPrice.xMatter_;
        end if;
        update dbo.tProductFactor t set xPriceSum = s.total,
            xPrice = floor(s.total / case when t.xAmount = 0 then 1 else t.xAmount end)
        from (select floor(coalesce(sum(l.xAmount * l.xPrice), 0)) + (select x.xExpense from dbo.tProductFactor x where x.x_ = f.x_) as total
              from dbo.tProductFactorDetails l where l.xProductFactor_ = f.x_) s
        where t.x_ = f.x_;
    end loop;
end $$;
