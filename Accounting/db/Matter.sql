-- The goods and depots that the parts share (PostgreSQL dialect, schema dbo): units, goods
-- items with their prices, depots and weight-calculation types.

-- Units of goods.
create table dbo.tUnit (
    x_ serial primary key,
    xUnit_Name varchar(50) not null
);

-- Goods items. xMatterKind_ is frmMatter.MatterKind: 1 goods, 3 product (has a production
-- formula), 6 combined goods. The prices are those of the price types (tSearchTitle category 1).
create table dbo.tMatter (
    x_ serial primary key,
    xMatterCode varchar(50) not null unique,
    xMatterName varchar(200) not null,
    xUnit_ int references dbo.tUnit(x_),
    xMatterKind_ int not null default 1,
    xBuyPrice bigint not null default 0,
    xFixPrice bigint not null default 0,
    xSellPrice1 bigint not null default 0,
    xSellPrice2 bigint not null default 0,
    xSellPrice3 bigint not null default 0,
    xSellPrice4 bigint not null default 0,
    xSellPrice5 bigint not null default 0,
    xSellPrice6 bigint not null default 0
);

-- The goods that are stock items (goods and products): what a combined good may hold.
create view dbo.vMatter as
    select m.x_ as xMatter_, m.xMatterCode, m.xMatterName, m.xMatterKind_
    from dbo.tMatter m
    where m.xMatterKind_ in (1, 3);

-- Depots. Depot 0 is the one a new user works in (the user setting xCurrentStorage_).
create table dbo.tDepot (
    x_ serial primary key,
    xDepotNo varchar(20) not null,
    xDepot_Name varchar(100) not null
);

-- How an item's amount is reckoned in a weight formula.
create table dbo.tAmountType (
    x_ int primary key,
    xAmountTypeName varchar(100) not null
);

insert into dbo.tUnit(xUnit_Name) values ('عدد'), ('كيلوگرم'), ('متر'), ('ليتر');
insert into dbo.tDepot(x_, xDepotNo, xDepot_Name) values (0, '0', 'انبار مركزي');
insert into dbo.tAmountType(x_, xAmountTypeName) values (1, 'درصد وزن محصول'), (2, 'مقدار ثابت');

-- dbo.spMatter_Combo: the goods for the pickers, of one kind (xMatterKind_; null = every kind),
-- with an empty row when asked. xPeriod_ and xIsHeader (-2 = every group) are accepted.
create function dbo.spMatter_Combo(xPeriod_ int default -1, xWithAll int default 0, xIsHeader int default -2,
    xMatterKind_ int default null, xWithNull int default 0)
returns table(x_ int, xMatterCode varchar(50), xMatterName varchar(200), xUnit_ int, xUnit_Name varchar(50), xBuyPrice bigint)
language sql as $$
    select null::int, ''::varchar(50), ''::varchar(200), null::int, ''::varchar(50), 0::bigint
    where spMatter_Combo.xWithNull = 1
    union all
    select * from (
        select m.x_, m.xMatterCode, m.xMatterName, m.xUnit_, u.xUnit_Name, m.xBuyPrice
        from dbo.tMatter m
        left join dbo.tUnit u on u.x_ = m.xUnit_
        where spMatter_Combo.xMatterKind_ is null or m.xMatterKind_ = spMatter_Combo.xMatterKind_
        order by m.xMatterCode) goods;
$$;

-- dbo.spMatter_Insert: adds a goods item (frmMatter) and returns its id.
create function dbo.spMatter_Insert(xMatterCode varchar(50), xMatterName varchar(200), xUnit_ int, xMatterKind_ int,
    xBuyPrice bigint default 0, xFixPrice bigint default 0, xSellPrice1 bigint default 0)
returns table(x_ int) language sql as $$
    insert into dbo.tMatter(xMatterCode, xMatterName, xUnit_, xMatterKind_, xBuyPrice, xFixPrice, xSellPrice1)
    values (spMatter_Insert.xMatterCode, spMatter_Insert.xMatterName, spMatter_Insert.xUnit_, spMatter_Insert.xMatterKind_,
        coalesce(spMatter_Insert.xBuyPrice, 0), coalesce(spMatter_Insert.xFixPrice, 0), coalesce(spMatter_Insert.xSellPrice1, 0))
    returning x_;
$$;

-- dbo.spDepot_Combo: the depots, with a row -1 "all" when xWithAll = 1 (0 is the main depot).
create function dbo.spDepot_Combo(xWithAll int default 0)
returns table(x_ int, xDepotNo varchar(20), xDepot_Name varchar(100)) language sql as $$
    select -1, ''::varchar(20), 'همه'::varchar(100) where spDepot_Combo.xWithAll = 1
    union all
    select * from (select d.x_, d.xDepotNo, d.xDepot_Name from dbo.tDepot d order by d.xDepotNo) depots;
$$;
