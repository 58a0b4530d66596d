-- Salary documents (frmSalaryCredit, PostgreSQL dialect, schema dbo): a document per month with a
-- row per person's account; amounts are whole numbers (the form parses them as long).

-- The persons' accounts: a person of a type (the company setting Persons_ names the personnel's
-- type) with an account (tCode) and a base monthly salary.
create table dbo.tPersonAccount (
    x_ serial primary key,
    xPersonType_ int not null,
    xCode_ int not null references dbo.tCode(x_),
    xPersonel_ int references dbo.tPersonel(x_),
    xSalaryBasePrice bigint not null default 0
);

-- dbo.vShowPersons: the persons' accounts with their code, name and personnel number.
create view dbo.vShowPersons as
    select pa.xPersonType_, pa.xCode_, c.xCode, c.xCode_Name as xFullName, p.xPersonelNo, pa.xSalaryBasePrice
    from dbo.tPersonAccount pa
    join dbo.tCode c on c.x_ = pa.xCode_
    left join dbo.tPersonel p on p.x_ = pa.xPersonel_;

create table dbo.tSalaryCredit (
    x_ serial primary key,
    xPeriod_ int,
    xDate char(10),
    xYear int,
    xMonth int,
    xDescription varchar(500),
    xDocNo int,
    xSumPrice bigint not null default 0,
    xIsCredit int not null default 1,
    xUser_Creator_ int,
    xUser_Editor_ int,
    xArticle_ int references dbo.tArticle(x_) on delete set null
);

-- A row: days worked and absent, overtime hours, leave (days and a time of day's hours),
-- late entry and early leaving in minutes, and the amounts; xCreditPrice is the row's net.
create table dbo.tSalaryCreditDetails (
    x_ serial primary key,
    xSalaryCredit_ int not null references dbo.tSalaryCredit(x_) on delete cascade,
    xRow int,
    xCode_ int not null references dbo.tCode(x_),
    xSalaryBasePrice bigint not null default 0,
    xSalaryDayPrice numeric(18, 3) not null default 0,
    xActivityDays int,
    xAddHoure numeric(9, 2) not null default 0,
    xAddPrice bigint not null default 0,
    xLeaveDays int not null default 0,
    xLeaveHour time,
    xAbsentDays int not null default 0,
    xEntryDelay numeric(9, 2) not null default 0,
    xLeavingSooner numeric(9, 2) not null default 0,
    xLateFine bigint not null default 0,
    xInsurancePrice bigint not null default 0,
    xLeaderPrice bigint not null default 0,
    xRewardPrice bigint not null default 0,
    xIncPrice bigint not null default 0,
    xOtherDecrementPrice bigint not null default 0,
    xCreditPrice bigint not null default 0
);

-- A deleted document takes its article with it.
create function dbo.tSalaryCredit_DeleteArticle() returns trigger language plpgsql as $$
begin
    delete from dbo.tArticle where x_ = old.xArticle_;
    return old;
end $$;
create trigger tSalaryCredit_Delete after delete on dbo.tSalaryCredit for each row execute function dbo.tSalaryCredit_DeleteArticle();

-- dbo.fGetDocNo: the number of the next salary document.
create function dbo.fGetDocNo() returns int language sql as $$
    select coalesce(max(s.xDocNo), 0) + 1 from dbo.tSalaryCredit s;
$$;

create function dbo.spSalaryCredit_Select(x_ int)
returns table(x_ int, xPeriod_ int, xDate char(10), xYear int, xMonth int, xDescription varchar(500), xDocNo int, xSumPrice bigint,
    xIsCredit int, xUser_Creator_ int, xUser_Editor_ int, xArticle_ int) language sql as $$
    select s.x_, s.xPeriod_, s.xDate, s.xYear, s.xMonth, s.xDescription, s.xDocNo, s.xSumPrice, s.xIsCredit, s.xUser_Creator_,
        s.xUser_Editor_, s.xArticle_
    from dbo.tSalaryCredit s where s.x_ = spSalaryCredit_Select.x_;
$$;

-- dbo.spSalaryCreditDetails_Select: the rows of a document, of one account or all (xCode_ -2).
create function dbo.spSalaryCreditDetails_Select(xSalaryCredit_ int, xCode_ int default -2)
returns table(x_ int, xSalaryCredit_ int, xRow int, xCode_ int, xCode varchar(50), xCode_Name varchar(100), xPersonelNo varchar(20),
    xSalaryBasePrice bigint, xSalaryDayPrice numeric(18, 3), xActivityDays int, xAddHoure numeric(9, 2), xAddPrice bigint, xLeaveDays int,
    xLeaveHour time, xAbsentDays int, xEntryDelay numeric(9, 2), xLeavingSooner numeric(9, 2), xLateFine bigint, xInsurancePrice bigint,
    xLeaderPrice bigint, xRewardPrice bigint, xIncPrice bigint, xOtherDecrementPrice bigint, xCreditPrice bigint) language sql as $$
    select d.x_, d.xSalaryCredit_, d.xRow, d.xCode_, c.xCode, c.xCode_Name,
        (select p.xPersonelNo from dbo.vShowPersons p where p.xCode_ = d.xCode_ limit 1),
        d.xSalaryBasePrice, d.xSalaryDayPrice, d.xActivityDays, d.xAddHoure, d.xAddPrice, d.xLeaveDays, d.xLeaveHour, d.xAbsentDays,
        d.xEntryDelay, d.xLeavingSooner, d.xLateFine, d.xInsurancePrice, d.xLeaderPrice, d.xRewardPrice, d.xIncPrice,
        d.xOtherDecrementPrice, d.xCreditPrice
    from dbo.tSalaryCreditDetails d join dbo.tCode c on c.x_ = d.xCode_
    where d.xSalaryCredit_ = spSalaryCreditDetails_Select.xSalaryCredit_
      and (spSalaryCreditDetails_Select.xCode_ = -2 or d.xCode_ = spSalaryCreditDetails_Select.xCode_)
    order by d.xRow, d.x_;
$$;

-- dbo.spSalaryCredit_Duplicate: a copy of a document and its rows under the next number, made by
-- xUser_; gives the new document and its number (-1 when the document is not found).
create function dbo.spSalaryCredit_Duplicate(x_ int, xUser_ int)
returns table(xSalaryCredit_ int, xDocNo int) language plpgsql as $$
declare
    n int;
    s int;
begin
    if not exists (select 1 from dbo.tSalaryCredit t where t.x_ = spSalaryCredit_Duplicate.x_) then
        return query select -1, null::int;
        return;
    end if;
    n := dbo.fGetDocNo();
    insert into dbo.tSalaryCredit(xPeriod_, xDate, xYear, xMonth, xDescription, xDocNo, xSumPrice, xIsCredit, xUser_Creator_, xUser_Editor_)
    select t.xPeriod_, t.xDate, t.xYear, t.xMonth, t.xDescription, n, t.xSumPrice, t.xIsCredit, spSalaryCredit_Duplicate.xUser_,
        spSalaryCredit_Duplicate.xUser_
    from dbo.tSalaryCredit t where t.x_ = spSalaryCredit_Duplicate.x_
    returning tSalaryCredit.x_ into s;
    insert into dbo.tSalaryCreditDetails(xSalaryCredit_, xRow, xCode_, xSalaryBasePrice, xSalaryDayPrice, xActivityDays, xAddHoure, xAddPrice,
        xLeaveDays, xLeaveHour, xAbsentDays, xEntryDelay, xLeavingSooner, xLateFine, xInsurancePrice, xLeaderPrice, xRewardPrice, xIncPrice,
        xOtherDecrementPrice, xCreditPrice)
    select s, d.xRow, d.xCode_, d.xSalaryBasePrice, d.xSalaryDayPrice, d.xActivityDays, d.xAddHoure, d.xAddPrice, d.xLeaveDays, d.xLeaveHour,
        d.xAbsentDays, d.xEntryDelay, d.xLeavingSooner, d.xLateFine, d.xInsurancePrice, d.xLeaderPrice, d.xRewardPrice, d.xIncPrice,
        d.xOtherDecrementPrice, d.xCreditPrice
    from dbo.tSalaryCreditDetails d where d.xSalaryCredit_ = spSalaryCredit_Duplicate.x_ order by d.xRow, d.x_;
    return query select s, n;
end $$;

-- dbo.spSalaryCredit_RegArticle: registers (or registers again) the document's accounting article:
-- the salaries on the debit side, each person's net on the credit side of the person's account.
-- Gives the article's number (NULL when the document is not found or its total is zero).
create function dbo.spSalaryCredit_RegArticle(x_ int)
returns table(xArticleNo int) language plpgsql as $$
declare
    s dbo.tSalaryCredit%rowtype;
    a int;
    n int;
begin
    select * into s from dbo.tSalaryCredit t where t.x_ = spSalaryCredit_RegArticle.x_;
    if not found or s.xSumPrice = 0 then
        return query select null::int;
        return;
    end if;
    a := s.xArticle_;
    if a is not null then
        delete from dbo.tArticleDetails t where t.xArticle_ = a;
        select t.xNo into n from dbo.tArticle t where t.x_ = a;
    else
        n := dbo.fNextArticleNo(s.xPeriod_);
        insert into dbo.tArticle(xNo, xDate, xPeriod_, xComments, xUser_Creator_)
        values (n, s.xDate, s.xPeriod_, 'محاسبه حقوق ' || s.xYear || '/' || s.xMonth || ' - سند ' || s.xDocNo, s.xUser_Editor_)
        returning tArticle.x_ into a;
        update dbo.tSalaryCredit t set xArticle_ = a where t.x_ = s.x_;
    end if;
    insert into dbo.tArticleDetails(xArticle_, xRow, xCode_, xDebit, xCredit, xComments)
    values (a, 1, null, s.xSumPrice, 0, 'حقوق و دستمزد');
    insert into dbo.tArticleDetails(xArticle_, xRow, xCode_, xDebit, xCredit, xComments)
    select a, 1 + row_number() over (order by d.xRow, d.x_), d.xCode_, 0, d.xCreditPrice, 'خالص حقوق'
    from dbo.tSalaryCreditDetails d where d.xSalaryCredit_ = s.x_ and d.xCreditPrice <> 0;
    return query select n;
end $$;

-- dbo.spSalaryLeaveDaysReport: per account, the leave days and hours of the period's documents.
create function dbo.spSalaryLeaveDaysReport(xPeriod_ int)
returns table(xCode_ int, xCode varchar(50), xCode_Name varchar(100), xLeaveDays int, xLeaveHour time) language sql as $$
    select d.xCode_, c.xCode, c.xCode_Name, sum(d.xLeaveDays)::int, sum(coalesce(d.xLeaveHour, '0:0'::time) - '0:0'::time)::time
    from dbo.tSalaryCreditDetails d
    join dbo.tSalaryCredit s on s.x_ = d.xSalaryCredit_
    join dbo.tCode c on c.x_ = d.xCode_
    where s.xPeriod_ = spSalaryLeaveDaysReport.xPeriod_
    group by d.xCode_, c.xCode, c.xCode_Name
    order by c.xCode;
$$;

-- dbo.spCode_ComboSimple: the codes with their full names, for typing a code in a grid; with
-- xWithAll = 1 a row -2 "all", with xWithNull = 1 an empty row; xShowParentCode = 0 keeps level-3
-- codes only; the other filters -2 = any.
create function dbo.spCode_ComboSimple(xWithAll int default 0, xWithNull int default 0, xLevel_ int default -2, xNature int default -2,
    xShowParentCode int default 0, xIsPerson int default -2, xRegedInArticle int default -2)
returns table(xCode_ int, xCode varchar(50), xFullName varchar(100)) language sql as $$
    select -2, ''::varchar(50), 'همه'::varchar(100) where spCode_ComboSimple.xWithAll = 1
    union all
    select null::int, ''::varchar(50), ''::varchar(100) where spCode_ComboSimple.xWithNull = 1
    union all
    select * from (
        select c.x_, c.xCode, c.xCode_Name from dbo.tCode c
        where (spCode_ComboSimple.xShowParentCode = 1 or c.xLevel_ = 3)
          and (spCode_ComboSimple.xLevel_ = -2 or c.xLevel_ = spCode_ComboSimple.xLevel_)
          and (spCode_ComboSimple.xNature = -2 or c.xNature = spCode_ComboSimple.xNature)
          and (spCode_ComboSimple.xIsPerson = -2 or c.xIsPerson = spCode_ComboSimple.xIsPerson)
          and (spCode_ComboSimple.xRegedInArticle = -2
               or (exists (select 1 from dbo.tArticleDetails d where d.xCode_ = c.x_))::int = spCode_ComboSimple.xRegedInArticle)
        order by c.xCode) codes;
$$;
