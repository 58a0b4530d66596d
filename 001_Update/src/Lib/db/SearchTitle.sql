-- Titles of the code's fixed lists, by category (dbo.[_SearchTitle_Select]); each part adds the
-- rows of its categories (e.g. 17: the months, in 008_Salary/db).
create table dbo.tSearchTitle (
    x_ serial primary key,
    xCategory int not null,
    xIntValue int,
    xCharValue varchar(50),
    xTitle varchar(100) not null
);

-- dbo._SearchTitle_Select: the titles of a category in value order; with xWithAll = 1 also a
-- row 0 for "all".
create function dbo._SearchTitle_Select(xWithAll int default 0, xCategory int default null)
returns table(x_ int, xIntValue int, xCharValue varchar(50), xTitle varchar(100)) language sql as $$
    select 0, 0, ''::varchar(50), 'همه'::varchar(100) where _SearchTitle_Select.xWithAll = 1
    union all
    select * from (select t.x_, t.xIntValue, t.xCharValue, t.xTitle from dbo.tSearchTitle t
                   where t.xCategory = _SearchTitle_Select.xCategory order by t.xIntValue, t.x_) s;
$$;
