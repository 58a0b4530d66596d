-- The articles (vouchers) the modules register are dbo.tArticle and dbo.tArticleDetails of
-- Accounting.sql: a header numbered (xNo) in its period and its debit/credit lines. A payroll's
-- article lines carry no code, so a line's code may be empty.
alter table dbo.tArticleDetails alter column xCode_ drop not null;

-- dbo.fNextArticleNo: the number of the next article of a period.
create function dbo.fNextArticleNo(xPeriod_ int)
returns int language sql as $$
    select coalesce(max(a.xNo), 0) + 1 from dbo.tArticle a where a.xPeriod_ is not distinct from fNextArticleNo.xPeriod_;
$$;
