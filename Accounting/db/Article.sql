-- Accounting articles (vouchers) that the modules register: a header per article, numbered in
-- its period, and its debit/credit lines.
create table dbo.tArticle (
    x_ serial primary key,
    xPeriod_ int,
    xArticleNo int not null,
    xDate char(10),
    xDescription varchar(500),
    xUser_Creator_ int
);

create table dbo.tArticleDetails (
    x_ serial primary key,
    xArticle_ int not null references dbo.tArticle(x_) on delete cascade,
    xRow int not null,
    xCode_ int,
    xDescription varchar(500),
    xDebit numeric(18, 0) not null default 0,
    xCredit numeric(18, 0) not null default 0
);

-- dbo.fNextArticleNo: the number of the next article of a period.
create function dbo.fNextArticleNo(xPeriod_ int)
returns int language sql as $$
    select coalesce(max(a.xArticleNo), 0) + 1 from dbo.tArticle a where a.xPeriod_ is not distinct from fNextArticleNo.xPeriod_;
$$;
