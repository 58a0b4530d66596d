-- The accounting codes of a company database (PostgreSQL dialect, schema dbo): the chart of codes
-- (levels 1, 2 and 3 in one table) and their balances from the vouchers' lines (Article.sql).

-- Codes: xCode is the full code (a level-3 code starts with its level-2 parent's code).
-- xNature is also the code's list kind (xType of spCode_Combo): -1 debit, 0 credit, 1 both, 2 borrower.
create table dbo.tCode (
    x_ serial primary key,
    xCode varchar(50) not null unique,
    xCode_Name varchar(100),
    xLevel_ int not null,
    xParentCode_ int references dbo.tCode(x_),
    xNature int not null default 0,
    xIsPerson int not null default 0,
    xPerson_ int,
    xIsActive int not null default 1,
    xUser_Creator_ int,
    xUser_Editor_ int
);

-- The general and subsidiary headings a new company starts with; the user adds level-3 codes.
insert into dbo.tCode(xCode, xCode_Name, xLevel_, xParentCode_, xNature) values
    ('1', 'دارايي ها', 1, null, 1),
    ('2', 'بدهي ها و سرمايه', 1, null, 1),
    ('3', 'درآمدها', 1, null, 0);
insert into dbo.tCode(xCode, xCode_Name, xLevel_, xParentCode_, xNature) values
    ('101', 'موجودي نقد و بانك', 2, (select x_ from dbo.tCode where xCode = '1'), -1),
    ('102', 'وام هاي اعطايي', 2, (select x_ from dbo.tCode where xCode = '1'), 2),
    ('201', 'سپرده اعضا', 2, (select x_ from dbo.tCode where xCode = '2'), 0),
    ('301', 'درآمد جريمه', 2, (select x_ from dbo.tCode where xCode = '3'), 0);

-- dbo.fCodeRemainPeriod: debit and credit flows and balance of a code (with the codes under it)
-- in a period.
create function dbo.fCodeRemainPeriod(xCode_ int, xPeriod_ int)
returns table(xDebitFlow bigint, xCreditFlow bigint, xRemain bigint) language sql as $$
    select coalesce(sum(d.xDebit), 0)::bigint, coalesce(sum(d.xCredit), 0)::bigint, coalesce(sum(d.xDebit - d.xCredit), 0)::bigint
    from dbo.tArticleDetails d
    join dbo.tArticle a on a.x_ = d.xArticle_
    join dbo.tCode c on c.x_ = d.xCode_
    left join dbo.tCode p on p.x_ = c.xParentCode_
    where a.xPeriod_ = fCodeRemainPeriod.xPeriod_
      and fCodeRemainPeriod.xCode_ in (c.x_, c.xParentCode_, p.xParentCode_);
$$;

-- dbo.spCode_Combo: the codes for the pickers, with the rows "all" (-2), "returned" (-1) and
-- an empty row when asked; xLevel_ -2 = every level, xRegedInArticle -2 = used or not.
create function dbo.spCode_Combo(xWithAll int default 0, xWithNegative int default 0, xWithReturn int default 0,
    xWithNull int default 0, xRegedInArticle int default -2, xLevel_ int default -2, xShowParentCode int default 0)
returns table(xCode_ int, xLevel_ int, xIsParent int, xParentCode_ int, xParentCode varchar(50), xSimpleCode varchar(50),
    xCode varchar(50), xFullName varchar(200), xNature int, xGroup_ int, xIsActive int, xShowInBalance int, xIsUnique int,
    xUniqueCode_ int, xCodeKind_ int, xRegedInArticle int, xCodeGroup_Name varchar(100), xCodeKind_Name varchar(100), xType int)
language sql as $$
    select -2, 0, 0, null::int, null::varchar, null::varchar, ''::varchar, 'همه'::varchar, 0, null::int, 1, 0, 0, null::int, null::int, 0,
        null::varchar, null::varchar, 1
    where spCode_Combo.xWithAll = 1
    union all
    select -1, 0, 0, null::int, null::varchar, null::varchar, ''::varchar, 'برگشتي'::varchar, 0, null::int, 1, 0, 0, null::int, null::int, 0,
        null::varchar, null::varchar, 1
    where spCode_Combo.xWithReturn = 1
    union all
    select null::int, 0, 0, null::int, null::varchar, null::varchar, ''::varchar, ''::varchar, 0, null::int, 1, 0, 0, null::int, null::int, 0,
        null::varchar, null::varchar, 1
    where spCode_Combo.xWithNull = 1
    union all
    select * from (
        select c.x_ as xCode_, c.xLevel_ as xLevel_, case when c.xLevel_ < 3 then 1 else 0 end as xIsParent, c.xParentCode_ as xParentCode_,
            p.xCode as xParentCode, substr(c.xCode, coalesce(length(p.xCode), 0) + 1)::varchar as xSimpleCode, c.xCode as xCode,
            c.xCode_Name::varchar as xFullName, c.xNature as xNature, null::int as xGroup_, c.xIsActive as xIsActive, 1 as xShowInBalance,
            0 as xIsUnique, null::int as xUniqueCode_, null::int as xCodeKind_,
            case when exists (select 1 from dbo.tArticleDetails d where d.xCode_ = c.x_) then 1 else 0 end as xRegedInArticle,
            null::varchar as xCodeGroup_Name, null::varchar as xCodeKind_Name, c.xNature as xType
        from dbo.tCode c
        left join dbo.tCode p on p.x_ = c.xParentCode_
        where (spCode_Combo.xLevel_ = -2 or c.xLevel_ = spCode_Combo.xLevel_)
          and (spCode_Combo.xShowParentCode = 1 or c.xLevel_ = 3 or spCode_Combo.xLevel_ <> -2)
        order by c.xCode) codes
    where spCode_Combo.xRegedInArticle = -2 or codes.xRegedInArticle = spCode_Combo.xRegedInArticle;
$$;
