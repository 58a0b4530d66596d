-- The Salary part's objects (PostgreSQL dialect, schema dbo): personnel and their salary rules,
-- cost centres, daily work hours (frmDuty, frmDutyList, frmDutyListStatistics), the monthly
-- payroll (frmSalary) and its accounting article, the month titles (frmCurrentMonth).

-- Personnel: xStatus 1 = working, 0 = left.
create table dbo.tPersonel (
    x_ serial primary key,
    xFullName varchar(100) not null,
    xPersonelNo varchar(20),
    xStatus int not null default 1
);

-- Salary rules, one row per person (x_ = tPersonel.x_): the pay per hour (or per day when
-- xDutyPriceUnitIsDaily), whether insurance and tax are taken, and the monthly benefits.
create table dbo.tSalaryRules (
    x_ int primary key references dbo.tPersonel(x_) on delete cascade,
    xSalaryPriceUnit numeric(18, 0) not null default 0,
    xDutyPriceUnitIsDaily boolean not null default false,
    xHasInsurance boolean not null default true,
    xHasTax boolean not null default true,
    xBadWeatherPrice numeric(18, 0) not null default 0,
    xAttractionPrice numeric(18, 0) not null default 0,
    xChildPrice numeric(18, 0) not null default 0,
    xHousingPrice numeric(18, 0) not null default 0,
    xFoodPrice numeric(18, 0) not null default 0
);

-- Cost centres; 0 stands for "all" in the lists (dbo.spCenter_Combo).
create table dbo.tCenter (
    x_ serial primary key,
    xCenter_Name varchar(100) not null
);
insert into dbo.tCenter(xCenter_Name) values ('مركز اصلي');

-- Daily work hours of a person in a cost centre; xDate is Persian calendar text "yyyy/MM/dd".
create table dbo.tDuty (
    x_ serial primary key,
    xDate char(10) not null,
    xPerson_ int not null references dbo.tPersonel(x_),
    xComments varchar(500),
    xDutyHour numeric(9, 2) not null default 0,
    xExtraHour numeric(9, 2) not null default 0,
    xCenter_ int
);

-- The monthly payroll of a person: hours, pay, benefits, deductions and totals as frmSalary
-- computes them; xArticle_ is its registered accounting article.
create table dbo.tSalary (
    x_ serial primary key,
    xPersonel_ int not null references dbo.tPersonel(x_),
    xYear int not null,
    xMonth int not null,
    xPeriod_ int,
    xUser_Creator_ int,
    xUser_Editor_ int,
    xDutyHourCount numeric(9, 2) not null default 0,
    xExtraHourCount numeric(9, 2) not null default 0,
    xShiftHourCount numeric(9, 2) not null default 0,
    xLeaveHourCount numeric(9, 2) not null default 0,
    xNightingHourCount numeric(9, 2) not null default 0,
    xDutyPrice numeric(18, 0) not null default 0,
    xExtraPrice numeric(18, 0) not null default 0,
    xNightWorkingPrice numeric(18, 0) not null default 0,
    xShiftPrice numeric(18, 0) not null default 0,
    xBadWeatherPrice numeric(18, 0) not null default 0,
    xTransferPrice numeric(18, 0) not null default 0,
    xAttractionPrice numeric(18, 0) not null default 0,
    xChildPrice numeric(18, 0) not null default 0,
    xHousingPrice numeric(18, 0) not null default 0,
    xTravelPrice numeric(18, 0) not null default 0,
    xFoodPrice numeric(18, 0) not null default 0,
    xFestivalPrice numeric(18, 0) not null default 0,
    xRewardPrice numeric(18, 0) not null default 0,
    xHelpingPrice numeric(18, 0) not null default 0,
    xLoanPrice numeric(18, 0) not null default 0,
    xInsuredPrice numeric(18, 0) not null default 0,
    xLeaderPrice numeric(18, 0) not null default 0,
    xTaxPrice numeric(18, 0) not null default 0,
    xOtherDecrementPrice numeric(18, 0) not null default 0,
    xSumDutyIncPrice numeric(18, 0) not null default 0,
    xDutyWithInsurance numeric(18, 0) not null default 0,
    xDutyWithTax numeric(18, 0) not null default 0,
    xSumDecrement numeric(18, 0) not null default 0,
    xSalaryDuty numeric(18, 0) not null default 0,
    xArticle_ int
);

-- A deleted payroll takes its article with it.
create function dbo.tSalary_DeleteArticle() returns trigger language plpgsql as $$
begin
    delete from dbo.tArticle where x_ = old.xArticle_;
    return old;
end $$;
create trigger tSalary_Delete after delete on dbo.tSalary for each row execute function dbo.tSalary_DeleteArticle();

-- Month titles (dbo._SearchTitle_Select, category 17).
insert into dbo.tSearchTitle(xCategory, xIntValue, xTitle) values
    (17, 1, 'فروردين'), (17, 2, 'ارديبهشت'), (17, 3, 'خرداد'), (17, 4, 'تير'), (17, 5, 'مرداد'), (17, 6, 'شهريور'),
    (17, 7, 'مهر'), (17, 8, 'آبان'), (17, 9, 'آذر'), (17, 10, 'دي'), (17, 11, 'بهمن'), (17, 12, 'اسفند');

-- The payroll's company values (Lib's _registry rows): the employer's insurance share and the
-- annual tax exemption, which frmSalary shows and divides by 12 for a month.
update dbo._registry set xValue = '23' where xUser_ = 0 and xRegister_Name = 'Hadaksar_Amalkard_System_PersonelLeader_Percent';
update dbo._registry set xValue = '1440000000' where xUser_ = 0 and xRegister_Name = 'Hadaksar_Amalkard_PersonelNewWorking30DayAudit_CountHourInMonth';

-- dbo.spPersonel_Combo: the personnel for the payroll.
create function dbo.spPersonel_Combo()
returns table(x_ int, xFullName varchar(100), xPersonelNo varchar(20), xStatus int) language sql as $$
    select p.x_, p.xFullName, p.xPersonelNo, p.xStatus from dbo.tPersonel p order by p.xPersonelNo, p.x_;
$$;

-- dbo.spPerson_Combo: one procedure for both parts that call it (a procedure has one version): with
-- xStatus (the duty forms) the personnel of that status (-2: any) as xPerson_, xFullName; without it
-- (the loan forms, Loan.sql's columns) the members (tPerson) with their loan code. xWithAll = 1 adds a
-- row 0 for "all".
create function dbo.spPerson_Combo(xWithAll int default 0, xStatus int default null)
returns table(x_ int, xPerson_ int, xFullName varchar(100), xPerson_Name varchar(100), xPerson_Family varchar(100), xStockCount int,
    xNo int, xLoanCode_ int) language sql as $$
    select 0, 0, 'همه'::varchar(100), 'همه'::varchar(100), ''::varchar(100), 0, 0, 0 where spPerson_Combo.xWithAll = 1
    union all
    select * from (select p.x_, p.x_, p.xFullName, p.xFullName, ''::varchar(100), 0, 0, 0 from dbo.tPersonel p
                   where spPerson_Combo.xStatus is not null and (spPerson_Combo.xStatus = -2 or p.xStatus = spPerson_Combo.xStatus)
                   order by p.xFullName) s
    union all
    select p.x_, p.x_, (p.xPerson_Name || ' ' || p.xPerson_Family)::varchar(100), p.xPerson_Name, p.xPerson_Family, p.xStockCount, p.xNo, p.x_
    from dbo.tPerson p where spPerson_Combo.xStatus is null;
$$;

-- dbo.spCenter_Combo: the cost centres; with xWithAll = 1 also a row 0 for "all".
create function dbo.spCenter_Combo(xWithAll int)
returns table(x_ int, xCenter_Name varchar(100)) language sql as $$
    select 0, 'همه'::varchar(100) where spCenter_Combo.xWithAll = 1
    union all
    select * from (select c.x_, c.xCenter_Name from dbo.tCenter c order by c.x_) s;
$$;

-- dbo.spDutyList: the work records between two dates of a person and a cost centre (0: all).
create function dbo.spDutyList(xPerson_ int, xDate1 varchar(10), xDate2 varchar(10), xCenter_ int)
returns table(x_ int, xFullName varchar(100), xDate char(10), xExtraHour numeric(9, 2), xDutyHour numeric(9, 2), xCenter_Name varchar(100))
language sql as $$
    select d.x_, p.xFullName, d.xDate, d.xExtraHour, d.xDutyHour, c.xCenter_Name
    from dbo.tDuty d join dbo.tPersonel p on p.x_ = d.xPerson_ left join dbo.tCenter c on c.x_ = d.xCenter_
    where d.xDate between spDutyList.xDate1 and spDutyList.xDate2
      and (spDutyList.xPerson_ = 0 or d.xPerson_ = spDutyList.xPerson_)
      and (spDutyList.xCenter_ = 0 or d.xCenter_ = spDutyList.xCenter_)
    order by d.xDate, p.xFullName, d.x_;
$$;

-- dbo.spDutyListStatistics: per person and cost centre, the days worked and the sums of duty and
-- extra hours between two dates (person and centre 0: all).
create function dbo.spDutyListStatistics(xPerson_ int, xDate1 varchar(10), xDate2 varchar(10), xCenter_ int)
returns table(x_ int, xFullName varchar(100), xCenter_Name varchar(100), xCountDays int, xDutyHour numeric(12, 2), xExtraHour numeric(12, 2))
language sql as $$
    select p.x_, p.xFullName, c.xCenter_Name, count(distinct d.xDate)::int, sum(d.xDutyHour), sum(d.xExtraHour)
    from dbo.tDuty d join dbo.tPersonel p on p.x_ = d.xPerson_ left join dbo.tCenter c on c.x_ = d.xCenter_
    where d.xDate between spDutyListStatistics.xDate1 and spDutyListStatistics.xDate2
      and (spDutyListStatistics.xPerson_ = 0 or d.xPerson_ = spDutyListStatistics.xPerson_)
      and (spDutyListStatistics.xCenter_ = 0 or d.xCenter_ = spDutyListStatistics.xCenter_)
    group by p.x_, p.xFullName, d.xCenter_, c.xCenter_Name
    order by p.xFullName, c.xCenter_Name;
$$;

-- dbo.spSalary_RegArticle: registers (or registers again) the accounting article of a payroll:
-- salary expense and the employer's insurance on the debit side; the net pay, insurance, tax,
-- advance, loan and other deductions on the credit side. Gives the article's number, or NULL
-- with the reason.
create function dbo.spSalary_RegArticle(xSalary_ int)
returns table(xArticleNo int, xResult varchar(200)) language plpgsql as $$
declare
    s dbo.tSalary%rowtype;
    a int;
    n int;
    who varchar(100);
begin
    select * into s from dbo.tSalary t where t.x_ = spSalary_RegArticle.xSalary_;
    if not found then
        return query select null::int, 'حقوق يافت نشد.'::varchar(200);
        return;
    end if;
    if s.xSumDutyIncPrice <= 0 then
        return query select null::int, 'حقوق و مزاياي اين ركورد صفر است؛ سندي ثبت نشد.'::varchar(200);
        return;
    end if;
    select p.xFullName into who from dbo.tPersonel p where p.x_ = s.xPersonel_;
    a := s.xArticle_;
    if a is not null and exists (select 1 from dbo.tArticle t where t.x_ = a) then
        delete from dbo.tArticleDetails t where t.xArticle_ = a;
        select t.xNo into n from dbo.tArticle t where t.x_ = a;
    else
        n := dbo.fNextArticleNo(s.xPeriod_);
        insert into dbo.tArticle(xPeriod_, xNo, xDate, xComments, xUser_Creator_)
        values (s.xPeriod_, n,
                s.xYear || '/' || lpad(s.xMonth::text, 2, '0') || '/' || case when s.xMonth <= 6 then '31' when s.xMonth <= 11 then '30' else '29' end,
                'حقوق ' || s.xYear || '/' || s.xMonth || ' ' || coalesce(who, ''), s.xUser_Editor_)
        returning x_ into a;
        update dbo.tSalary t set xArticle_ = a where t.x_ = s.x_;
    end if;
    insert into dbo.tArticleDetails(xArticle_, xRow, xComments, xDebit, xCredit)
    select a, row_number() over (order by l.r), l.d, l.debit, l.credit
    from (values (1, 'حقوق و مزايا', s.xSumDutyIncPrice, 0::numeric),
                 (2, 'سهم بيمه كارفرما', s.xLeaderPrice, 0),
                 (3, 'خالص حقوق پرداختني', 0, s.xSalaryDuty),
                 (4, 'بيمه پرداختني', 0, s.xInsuredPrice + s.xLeaderPrice),
                 (5, 'ماليات حقوق', 0, s.xTaxPrice),
                 (6, 'مساعده', 0, s.xHelpingPrice),
                 (7, 'وام', 0, s.xLoanPrice),
                 (8, 'ساير كسورات', 0, s.xOtherDecrementPrice)) as l(r, d, debit, credit)
    where l.debit <> 0 or l.credit <> 0
    order by l.r;
    return query select n, ('سند شماره ' || n || ' ثبت شد.')::varchar(200);
end $$;
