-- The articles (vouchers) the modules register: a header numbered (xNo) in its period and its
-- debit/credit lines. A payroll's article lines carry no code, so a line's code may be empty.
create table dbo.tArticle (
    x_ serial primary key,
    xNo int,
    xDate char(10),
    xPeriod_ int,
    xComments varchar(500),
    xUser_Creator_ int,
    xRegistrationDate timestamp not null default now()
);

create table dbo.tArticleDetails (
    x_ serial primary key,
    xArticle_ int not null references dbo.tArticle(x_) on delete cascade,
    xRow int,
    xCode_ int,
    xDebit bigint not null default 0,
    xCredit bigint not null default 0,
    xComments varchar(500)
);

-- dbo.fNextArticleNo: the number of the next article of a period.
create function dbo.fNextArticleNo(xPeriod_ int)
returns int language sql as $$
    select coalesce(max(a.xNo), 0) + 1 from dbo.tArticle a where a.xPeriod_ is not distinct from fNextArticleNo.xPeriod_;
$$;
