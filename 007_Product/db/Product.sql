-- The production part's objects (PostgreSQL dialect, schema dbo): production and combined-goods
-- formulas (frmProduct) with their consumed items and by-products, and the goods prices they use.

-- A formula: xAmount units of product xMatter_ cost the items' price x amount plus xExpense
-- (overhead), stored as xFinalValue.
create table dbo.tProduct (
    x_ serial primary key,
    xMatter_ int not null references dbo.tMatter(x_),
    xRegistrationDate timestamp not null default now(),
    xDate char(10),
    xUser_Creator_ int,
    xUser_Editor_ int,
    xAmount numeric(24, 10) not null default 1,
    xFinalValue bigint not null default 0,
    xExpense bigint not null default 0,
    xIsWeightFormul boolean not null default false
);

-- Consumed items (tProductDetails) and by-products (tProductDerives) of a formula.
-- xPriceType: the price type the price came from (-1 = typed in); xAmountType: tAmountType.
create table dbo.tProductDetails (
    x_ serial primary key,
    xProduct_ int not null references dbo.tProduct(x_) on delete cascade,
    xMatter_ int not null references dbo.tMatter(x_),
    xAmount numeric(24, 10) not null default 0,
    xDepot_ int,
    xPrice bigint not null default 0,
    xPriceType int not null default -1,
    xAmountType int
);

create table dbo.tProductDerives (
    x_ serial primary key,
    xProduct_ int not null references dbo.tProduct(x_) on delete cascade,
    xMatter_ int not null references dbo.tMatter(x_),
    xAmount numeric(24, 10) not null default 0,
    xDepot_ int,
    xPrice bigint not null default 0,
    xPriceType int not null default -1,
    xAmountType int
);

-- The price types of the formula lines (_SearchTitle_Select, category 1; xIntValue = type).
insert into dbo.tSearchTitle(xCategory, xIntValue, xCharValue, xTitle) values
    (1, 0, '', 'ميانگين قيمت خريد'), (1, 1, '', 'قيمت ثابت'), (1, 2, '', 'قيمت خريد'),
    (1, 3, '', 'قيمت فروش 1'), (1, 4, '', 'قيمت فروش 2'), (1, 5, '', 'قيمت فروش 3'),
    (1, 6, '', 'قيمت فروش 4'), (1, 7, '', 'قيمت فروش 5'), (1, 8, '', 'قيمت فروش 6');

-- dbo.spProduct_Select: formula x_ if its product is of kind xKind_ (null = any kind).
create function dbo.spProduct_Select(x_ int default -1, xKind_ int default null)
returns table(x_ int, xMatter_ int, xRegistrationDate timestamp, xDate char(10), xUser_Creator_ int, xUser_Editor_ int,
    xAmount numeric(24, 10), xFinalValue bigint, xExpense bigint, xIsWeightFormul boolean)
language sql as $$
    select p.x_, p.xMatter_, p.xRegistrationDate, p.xDate, p.xUser_Creator_, p.xUser_Editor_, p.xAmount, p.xFinalValue,
        p.xExpense, p.xIsWeightFormul
    from dbo.tProduct p
    join dbo.tMatter m on m.x_ = p.xMatter_
    where p.x_ = spProduct_Select.x_ and (spProduct_Select.xKind_ is null or m.xMatterKind_ = spProduct_Select.xKind_);
$$;

-- dbo.spProduct_Insert / _Update / _Delete: xUser_ is the user saving (creator and editor of a
-- new formula, editor of a changed one). Insert and update give the saved row back.
create function dbo.spProduct_Insert(xMatter_ int, xDate char(10) default null, xAmount numeric default 1, xFinalValue bigint default 0,
    xExpense bigint default 0, xUser_ int default null, xIsWeightFormul boolean default false)
returns setof dbo.tProduct language sql as $$
    insert into dbo.tProduct(xMatter_, xDate, xUser_Creator_, xUser_Editor_, xAmount, xFinalValue, xExpense, xIsWeightFormul)
    values (spProduct_Insert.xMatter_, spProduct_Insert.xDate, spProduct_Insert.xUser_, spProduct_Insert.xUser_,
        coalesce(spProduct_Insert.xAmount, 1), coalesce(spProduct_Insert.xFinalValue, 0), coalesce(spProduct_Insert.xExpense, 0),
        coalesce(spProduct_Insert.xIsWeightFormul, false))
    returning *;
$$;

create function dbo.spProduct_Update(x_ int, xMatter_ int, xDate char(10) default null, xUser_ int default null, xAmount numeric default 1,
    xFinalValue bigint default 0, xExpense bigint default 0, xIsWeightFormul boolean default false)
returns setof dbo.tProduct language sql as $$
    update dbo.tProduct p set xMatter_ = spProduct_Update.xMatter_, xDate = spProduct_Update.xDate,
        xUser_Editor_ = spProduct_Update.xUser_, xAmount = coalesce(spProduct_Update.xAmount, 1),
        xFinalValue = coalesce(spProduct_Update.xFinalValue, 0), xExpense = coalesce(spProduct_Update.xExpense, 0),
        xIsWeightFormul = coalesce(spProduct_Update.xIsWeightFormul, false)
    where p.x_ = spProduct_Update.x_
    returning p.*;
$$;

create function dbo.spProduct_Delete(x_ int)
returns void language sql as $$
    delete from dbo.tProduct p where p.x_ = spProduct_Delete.x_;
$$;

-- The lines of a formula with the names the grids show.
create function dbo.spProductDetails_Select(xProduct_ int default -1)
returns table(x_ int, xProduct_ int, xMatter_ int, xAmount numeric(24, 10), xDepot_ int, xPrice bigint, xPriceType int,
    xAmountType int, xMatterName varchar(200), xMatterCode varchar(50), xUnit_Name varchar(50), xPriceTypeName varchar(100),
    xAmountTypeName varchar(100), xDepot_Name varchar(100))
language sql as $$
    select d.x_, d.xProduct_, d.xMatter_, d.xAmount, d.xDepot_, d.xPrice, d.xPriceType, d.xAmountType, m.xMatterName,
        m.xMatterCode, u.xUnit_Name, t.xTitle, a.xAmountTypeName, dp.xDepot_Name
    from dbo.tProductDetails d
    join dbo.tMatter m on m.x_ = d.xMatter_
    left join dbo.tUnit u on u.x_ = m.xUnit_
    left join dbo.tSearchTitle t on t.xCategory = 1 and t.xIntValue = d.xPriceType
    left join dbo.tAmountType a on a.x_ = d.xAmountType
    left join dbo.tDepot dp on dp.x_ = d.xDepot_
    where d.xProduct_ = spProductDetails_Select.xProduct_
    order by d.x_;
$$;

create function dbo.spProductDetails_Insert(xProduct_ int, xMatter_ int, xAmount numeric default 0, xDepot_ int default null,
    xPrice bigint default 0, xPriceType int default -1, xAmountType int default null)
returns setof dbo.tProductDetails language sql as $$
    insert into dbo.tProductDetails(xProduct_, xMatter_, xAmount, xDepot_, xPrice, xPriceType, xAmountType)
    values (spProductDetails_Insert.xProduct_, spProductDetails_Insert.xMatter_, coalesce(spProductDetails_Insert.xAmount, 0),
        spProductDetails_Insert.xDepot_, coalesce(spProductDetails_Insert.xPrice, 0), coalesce(spProductDetails_Insert.xPriceType, -1),
        spProductDetails_Insert.xAmountType)
    returning *;
$$;

create function dbo.spProductDetails_Update(x_ int, xProduct_ int, xMatter_ int, xAmount numeric default 0, xDepot_ int default null,
    xPrice bigint default 0, xPriceType int default -1, xAmountType int default null)
returns setof dbo.tProductDetails language sql as $$
    update dbo.tProductDetails d set xProduct_ = spProductDetails_Update.xProduct_, xMatter_ = spProductDetails_Update.xMatter_,
        xAmount = coalesce(spProductDetails_Update.xAmount, 0), xDepot_ = spProductDetails_Update.xDepot_,
        xPrice = coalesce(spProductDetails_Update.xPrice, 0), xPriceType = coalesce(spProductDetails_Update.xPriceType, -1),
        xAmountType = spProductDetails_Update.xAmountType
    where d.x_ = spProductDetails_Update.x_
    returning d.*;
$$;

create function dbo.spProductDetails_Delete(x_ int)
returns void language sql as $$
    delete from dbo.tProductDetails d where d.x_ = spProductDetails_Delete.x_;
$$;

create function dbo.spProductDerives_Select(xProduct_ int default -1)
returns table(x_ int, xProduct_ int, xMatter_ int, xAmount numeric(24, 10), xDepot_ int, xPrice bigint, xPriceType int,
    xAmountType int, xMatterName varchar(200), xMatterCode varchar(50), xUnit_Name varchar(50), xPriceTypeName varchar(100),
    xAmountTypeName varchar(100), xDepot_Name varchar(100))
language sql as $$
    select d.x_, d.xProduct_, d.xMatter_, d.xAmount, d.xDepot_, d.xPrice, d.xPriceType, d.xAmountType, m.xMatterName,
        m.xMatterCode, u.xUnit_Name, t.xTitle, a.xAmountTypeName, dp.xDepot_Name
    from dbo.tProductDerives d
    join dbo.tMatter m on m.x_ = d.xMatter_
    left join dbo.tUnit u on u.x_ = m.xUnit_
    left join dbo.tSearchTitle t on t.xCategory = 1 and t.xIntValue = d.xPriceType
    left join dbo.tAmountType a on a.x_ = d.xAmountType
    left join dbo.tDepot dp on dp.x_ = d.xDepot_
    where d.xProduct_ = spProductDerives_Select.xProduct_
    order by d.x_;
$$;

create function dbo.spProductDerives_Insert(xProduct_ int, xMatter_ int, xAmount numeric default 0, xDepot_ int default null,
    xPrice bigint default 0, xPriceType int default -1, xAmountType int default null)
returns setof dbo.tProductDerives language sql as $$
    insert into dbo.tProductDerives(xProduct_, xMatter_, xAmount, xDepot_, xPrice, xPriceType, xAmountType)
    values (spProductDerives_Insert.xProduct_, spProductDerives_Insert.xMatter_, coalesce(spProductDerives_Insert.xAmount, 0),
        spProductDerives_Insert.xDepot_, coalesce(spProductDerives_Insert.xPrice, 0), coalesce(spProductDerives_Insert.xPriceType, -1),
        spProductDerives_Insert.xAmountType)
    returning *;
$$;

create function dbo.spProductDerives_Update(x_ int, xProduct_ int, xMatter_ int, xAmount numeric default 0, xDepot_ int default null,
    xPrice bigint default 0, xPriceType int default -1, xAmountType int default null)
returns setof dbo.tProductDerives language sql as $$
    update dbo.tProductDerives d set xProduct_ = spProductDerives_Update.xProduct_, xMatter_ = spProductDerives_Update.xMatter_,
        xAmount = coalesce(spProductDerives_Update.xAmount, 0), xDepot_ = spProductDerives_Update.xDepot_,
        xPrice = coalesce(spProductDerives_Update.xPrice, 0), xPriceType = coalesce(spProductDerives_Update.xPriceType, -1),
        xAmountType = spProductDerives_Update.xAmountType
    where d.x_ = spProductDerives_Update.x_
    returning d.*;
$$;

create function dbo.spProductDerives_Delete(x_ int)
returns void language sql as $$
    delete from dbo.tProductDerives d where d.x_ = spProductDerives_Delete.x_;
$$;

-- dbo.spProduct_Combo: the production formulas (SelectProduct): formula id, the product's code
-- and name, the formula's overhead; by code when xSortByCode = 1, else by name.
create function dbo.spProduct_Combo(xWithAll int default 0, xSortByCode int default 1)
returns table(x_ int, xMatterCode varchar(50), xMatterName varchar(200), xExpense bigint) language sql as $$
    select -1, ''::varchar(50), 'همه'::varchar(200), 0::bigint where spProduct_Combo.xWithAll = 1
    union all
    select * from (
        select p.x_, m.xMatterCode, m.xMatterName, p.xExpense
        from dbo.tProduct p
        join dbo.tMatter m on m.x_ = p.xMatter_
        where m.xMatterKind_ = 3
        order by case when spProduct_Combo.xSortByCode = 1 then m.xMatterCode else m.xMatterName end) formulas;
$$;

-- dbo.fGetMatterPrice: the cost price of one unit of an item: for a product with a formula its
-- finished value per unit of the formula's amount, else the item's buy price. xRemainKind and
-- xDate are the stock-costing method and the day asked (one price here, whatever the day).
create function dbo.fGetMatterPrice(xPeriod_ int, xMatter_ int, xRemainKind int, xDate varchar)
returns numeric language sql as $$
    select coalesce(
        (select round(p.xFinalValue / nullif(p.xAmount, 0)) from dbo.tProduct p where p.xMatter_ = fGetMatterPrice.xMatter_ order by p.x_ limit 1),
        (select m.xBuyPrice::numeric from dbo.tMatter m where m.x_ = fGetMatterPrice.xMatter_),
        0);
$$;

-- dbo.spGetMatterPrice: an item's price by price type (tSearchTitle category 1): 0 average buy
-- (cost) price at the end of the period, 1 fixed price, 2 buy price, 3..8 sell prices 1..6.
create function dbo.spGetMatterPrice(xPeriod_ int, xMatter_ int, xType_ int)
returns table(x_ int, xMatterCode varchar(50), xMatterName varchar(200), xPrice numeric) language sql as $$
    select m.x_, m.xMatterCode, m.xMatterName,
        case spGetMatterPrice.xType_
            when 0 then dbo.fGetMatterPrice(spGetMatterPrice.xPeriod_, m.x_, 0,
                (select pr.xEndDate from dbo.tPeriod pr where pr.x_ = spGetMatterPrice.xPeriod_))
            when 1 then m.xFixPrice when 2 then m.xBuyPrice
            when 3 then m.xSellPrice1 when 4 then m.xSellPrice2 when 5 then m.xSellPrice3
            when 6 then m.xSellPrice4 when 7 then m.xSellPrice5 when 8 then m.xSellPrice6
        end::numeric
    from dbo.tMatter m
    where m.x_ = spGetMatterPrice.xMatter_;
$$;
