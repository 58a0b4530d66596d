-- The Loan part's objects of a company database (PostgreSQL dialect, schema dbo): account codes
-- of levels 1-3 as frmCode3 and the pickers see them, members, loans with their instalments,
-- instalment receipts (each posts a voucher), and the lists built from them.

-- Persian (solar hijri) date "yyyy/MM/dd" of a Gregorian date.
create function dbo.fJalali(d date) returns char(10) language plpgsql immutable as $$
declare
    gy int := extract(year from d);
    gm int := extract(month from d);
    gd int := extract(day from d);
    g_d_m int[] := array[0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334];
    jy int; jm int; jd int; gy2 int; days int;
begin
    if gy > 1600 then jy := 979; gy := gy - 1600; else jy := 0; gy := gy - 621; end if;
    gy2 := case when gm > 2 then gy + 1 else gy end;
    days := 365 * gy + (gy2 + 3) / 4 - (gy2 + 99) / 100 + (gy2 + 399) / 400 - 80 + gd + g_d_m[gm];
    jy := jy + 33 * (days / 12053); days := days % 12053;
    jy := jy + 4 * (days / 1461); days := days % 1461;
    if days > 365 then jy := jy + (days - 1) / 365; days := (days - 1) % 365; end if;
    if days < 186 then jm := 1 + days / 31; jd := 1 + days % 31;
    else jm := 7 + (days - 186) / 30; jd := 1 + (days - 186) % 30; end if;
    return lpad(jy::text, 4, '0') || '/' || lpad(jm::text, 2, '0') || '/' || lpad(jd::text, 2, '0');
end $$;

-- A Persian date n months later, the day kept within the month's length.
create function dbo.fAddMonth(xDate char(10), n int) returns char(10) language plpgsql immutable as $$
declare
    y int := split_part(xDate, '/', 1)::int;
    m int := split_part(xDate, '/', 2)::int - 1 + n;
    d int := split_part(xDate, '/', 3)::int;
begin
    y := y + m / 12; m := m % 12 + 1;
    d := least(d, case when m <= 6 then 31 when m <= 11 then 30 else 29 end);
    return lpad(y::text, 4, '0') || '/' || lpad(m::text, 2, '0') || '/' || lpad(d::text, 2, '0');
end $$;

-- The natures (kinds) of a code: category 2 of Lib's titles (dbo._SearchTitle_Select).
insert into dbo.tSearchTitle(xCategory, xIntValue, xCharValue, xTitle) values
    (2, -1, '', 'بدهكار'),
    (2, 0, '', 'بستانكار'),
    (2, 1, '', 'بدهكار و بستانكار'),
    (2, 2, '', 'وام گيرنده');

-- Codes by level for frmCode3.
create function dbo.spCode1_Combo(xWithAll int default 0)
returns table(x_ int, xCode1 varchar(50), xCode1_Name varchar(100)) language sql as $$
    select 0, ''::varchar, 'همه'::varchar where spCode1_Combo.xWithAll = 1
    union all
    select * from (select c.x_, c.xCode, c.xCode_Name from dbo.tCode c where c.xLevel_ = 1 order by c.xCode) s;
$$;

create function dbo.spCode2_Combo(xWithAll int default 0)
returns table(x_ int, xCode1_ int, xCode2 varchar(50), xCode2_Name varchar(100)) language sql as $$
    select 0, 0, ''::varchar, 'همه'::varchar where spCode2_Combo.xWithAll = 1
    union all
    select * from (select c.x_, c.xParentCode_, c.xCode, c.xCode_Name from dbo.tCode c where c.xLevel_ = 2 order by c.xCode) s;
$$;

create function dbo.spCode3_Select()
returns table(x_ int, xCode2_ int, xCode3 varchar(50), xCode3_Name varchar(100), xIsPerson int, xPerson_ int, xNature int,
    xUser_Creator_ int, xUser_Editor_ int, xCode2 varchar(50)) language sql as $$
    select c.x_, c.xParentCode_, c.xCode, c.xCode_Name, c.xIsPerson, c.xPerson_, c.xNature, c.xUser_Creator_, c.xUser_Editor_, p.xCode
    from dbo.tCode c join dbo.tCode p on p.x_ = c.xParentCode_
    where c.xLevel_ = 3 order by c.xCode;
$$;

-- A level-3 code extends its level-2 parent's code; codes are unique.
create function dbo.Code3_Check(x_ int, xCode2_ int, xCode3 varchar) returns void language plpgsql as $$
#variable_conflict use_variable
declare parent varchar;
begin
    select c.xCode into parent from dbo.tCode c where c.x_ = xCode2_ and c.xLevel_ = 2;
    if parent is null then raise exception 'سرفصل معين مشخص نشده است.'; end if;
    if xCode3 is null or length(xCode3) <= length(parent) or left(xCode3, length(parent)) <> parent then
        raise exception 'كد % با كد سرفصل معين % شروع نمي شود.', xCode3, parent;
    end if;
    if exists (select 1 from dbo.tCode c where c.xCode = xCode3 and c.x_ is distinct from x_) then
        raise exception 'كد % تكراري است.', xCode3;
    end if;
end $$;

create function dbo.spCode3_Insert(xCode2_ int, xCode3 varchar(50), xCode3_Name varchar(100), xIsPerson int default 0,
    xNature int default 0, xUser_ int default null)
returns table(x_ int) language plpgsql as $$
#variable_conflict use_column
declare id int;
begin
    perform dbo.Code3_Check(null, spCode3_Insert.xCode2_, spCode3_Insert.xCode3);
    insert into dbo.tCode(xCode, xCode_Name, xLevel_, xParentCode_, xNature, xIsPerson, xUser_Creator_, xUser_Editor_)
        values (spCode3_Insert.xCode3, spCode3_Insert.xCode3_Name, 3, spCode3_Insert.xCode2_, coalesce(spCode3_Insert.xNature, 0),
            coalesce(spCode3_Insert.xIsPerson, 0), spCode3_Insert.xUser_, spCode3_Insert.xUser_)
        returning tCode.x_ into id;
    return query select id;
end $$;

create function dbo.spCode3_Update(x_ int, xCode2_ int, xCode3 varchar(50), xCode3_Name varchar(100), xIsPerson int default 0,
    xNature int default 0, xUser_ int default null, out return_value int) language plpgsql as $$
begin
    perform dbo.Code3_Check(spCode3_Update.x_, spCode3_Update.xCode2_, spCode3_Update.xCode3);
    update dbo.tCode c set xCode = spCode3_Update.xCode3, xCode_Name = spCode3_Update.xCode3_Name, xParentCode_ = spCode3_Update.xCode2_,
        xNature = coalesce(spCode3_Update.xNature, 0), xIsPerson = coalesce(spCode3_Update.xIsPerson, 0), xUser_Editor_ = spCode3_Update.xUser_
    where c.x_ = spCode3_Update.x_ and c.xLevel_ = 3;
    return_value := 0;
end $$;

create function dbo.spCode3_Delete(x_ int, out return_value int) language plpgsql as $$
begin
    if exists (select 1 from dbo.tArticleDetails d where d.xCode_ = spCode3_Delete.x_)
        or exists (select 1 from dbo.tLoan l where l.xCode_ = spCode3_Delete.x_) then
        raise exception 'اين كد در اسناد يا وام ها به كار رفته است و حذف نمي شود.';
    end if;
    delete from dbo.tCode c where c.x_ = spCode3_Delete.x_ and c.xLevel_ = 3;
    return_value := 0;
end $$;

-- The code picker's cache (CMPAction): every level with xLevel_ = 1, else the level-3 codes.
create function dbo.acc_CodePicker_Combo(xLevel_ int default 0)
returns table(xCode_ int, xCode varchar(50), xFullName varchar(100), xLevel_ int) language sql as $$
    select c.x_, c.xCode, c.xCode_Name, c.xLevel_ from dbo.tCode c
    where acc_CodePicker_Combo.xLevel_ = 1 or c.xLevel_ = 3 order by c.xCode;
$$;

-- Members: a member's code (tCode.x_) is its id.
create table dbo.tPerson (
    x_ int primary key references dbo.tCode(x_),
    xPerson_Name varchar(100),
    xPerson_Family varchar(100),
    xStockCount int not null default 0,
    xNo int,
    xBankAccount varchar(50)
);

-- Loans: paid out to a borrower's code, repaid in xCount monthly instalments from xFirstDate.
create table dbo.tLoan (
    x_ serial primary key,
    xNo int,
    xCode_ int not null references dbo.tCode(x_),
    xDate char(10),
    xPrice bigint not null,
    xCount int not null,
    xFirstPayment bigint,
    xPayment bigint,
    xFirstDate char(10) not null,
    xPaymentAccount varchar(50),
    xComments varchar(500),
    xPeriod_ int,
    xUser_Creator_ int,
    xUser_Editor_ int
);

-- Instalment receipts.
create table dbo.tLoanReturn (
    x_ serial primary key,
    xDate char(10),
    xPeriod_ int,
    xComments varchar(500),
    xUser_Editor_ int,
    xUser_Creator_ int,
    xArticle_ int,
    xNo int,
    xRegistrationDate timestamp not null default now(),
    xBankCode_ int references dbo.tCode(x_),
    xLoanCode_ int references dbo.tCode(x_),
    xPaymentPrice bigint not null default 0,
    xSumFinePrice bigint not null default 0,
    xCountPayment int not null default 1,
    xCodeArticleDetails_ int,
    xFineArticleDetails_ int,
    xBankArticleDetails_ int,
    xLoan_ int references dbo.tLoan(x_),
    xLoanReturnGroup_ int
);

-- Instalments: xLoanReturn_ is the receipt that paid it.
create table dbo.tLoanDetails (
    x_ serial primary key,
    xLoan_ int not null references dbo.tLoan(x_) on delete cascade,
    xRow int not null,
    xPrice bigint not null,
    xUsanceDate char(10) not null,
    xLoanReturn_ int references dbo.tLoanReturn(x_),
    xPayedPrice bigint not null default 0,
    xFinePrice bigint not null default 0,
    xIsPayed int not null default 0
);

-- The instalments of a loan: xCount of xPayment, the first taking what the division leaves.
create function dbo.Loan_MakeDetails(xLoan_ int) returns void language plpgsql as $$
#variable_conflict use_column
declare l dbo.tLoan;
begin
    select * into l from dbo.tLoan where x_ = Loan_MakeDetails.xLoan_;
    update dbo.tLoan set xPayment = l.xPrice / l.xCount, xFirstPayment = l.xPrice - (l.xPrice / l.xCount) * (l.xCount - 1)
    where x_ = l.x_ returning * into l;
    insert into dbo.tLoanDetails(xLoan_, xRow, xPrice, xUsanceDate)
    select l.x_, i, case when i = 1 then l.xFirstPayment else l.xPayment end, dbo.fAddMonth(l.xFirstDate, i - 1)
    from generate_series(1, l.xCount) i;
end $$;

create function dbo.spLoan_Select(x_ int default null)
returns table(x_ int, xNo int, xCode_ int, xDate char(10), xPrice bigint, xCount int, xFirstPayment bigint, xPayment bigint,
    xFirstDate char(10), xPaymentAccount varchar(50), xComments varchar(500), xPeriod_ int, xUser_Creator_ int, xUser_Editor_ int)
language sql as $$
    select l.x_, l.xNo, l.xCode_, l.xDate, l.xPrice, l.xCount, l.xFirstPayment, l.xPayment, l.xFirstDate, l.xPaymentAccount,
        l.xComments, l.xPeriod_, l.xUser_Creator_, l.xUser_Editor_
    from dbo.tLoan l where coalesce(spLoan_Select.x_, -1) <= 0 or l.x_ = spLoan_Select.x_ order by l.x_;
$$;

create function dbo.spLoan_Insert(xCode_ int, xDate char(10), xPrice bigint, xCount int, xFirstDate char(10), xNo int default null,
    xPaymentAccount varchar(50) default null, xComments varchar(500) default null, xPeriod_ int default null, xUser_ int default null)
returns setof dbo.tLoan language plpgsql as $$
#variable_conflict use_column
declare id int;
begin
    if coalesce(spLoan_Insert.xCount, 0) <= 0 or coalesce(spLoan_Insert.xPrice, 0) <= 0 then
        raise exception 'مبلغ و تعداد اقساط وام بايد بيشتر از صفر باشد.';
    end if;
    insert into dbo.tLoan(xNo, xCode_, xDate, xPrice, xCount, xFirstDate, xPaymentAccount, xComments, xPeriod_, xUser_Creator_, xUser_Editor_)
    values (coalesce(spLoan_Insert.xNo, (select coalesce(max(l.xNo), 0) + 1 from dbo.tLoan l)), spLoan_Insert.xCode_, spLoan_Insert.xDate,
        spLoan_Insert.xPrice, spLoan_Insert.xCount, spLoan_Insert.xFirstDate, spLoan_Insert.xPaymentAccount, spLoan_Insert.xComments,
        spLoan_Insert.xPeriod_, spLoan_Insert.xUser_, spLoan_Insert.xUser_)
    returning tLoan.x_ into id;
    perform dbo.Loan_MakeDetails(id);
    return query select * from dbo.tLoan l where l.x_ = id;
end $$;

-- A loan's amounts and instalments change only while none of its instalments is paid.
create function dbo.spLoan_Update(x_ int, xCode_ int, xDate char(10), xPrice bigint, xCount int, xFirstDate char(10), xNo int default null,
    xPaymentAccount varchar(50) default null, xComments varchar(500) default null, xPeriod_ int default null, xUser_ int default null)
returns table(xFirstPayment bigint, xPayment bigint) language plpgsql as $$
#variable_conflict use_column
declare old dbo.tLoan;
begin
    select * into old from dbo.tLoan l where l.x_ = spLoan_Update.x_;
    if exists (select 1 from dbo.tLoanDetails d where d.xLoan_ = old.x_ and d.xLoanReturn_ is not null) then
        if old.xPrice <> spLoan_Update.xPrice or old.xCount <> spLoan_Update.xCount or old.xFirstDate <> spLoan_Update.xFirstDate
            or old.xCode_ <> spLoan_Update.xCode_ then
            raise exception 'اقساط اين وام دريافت شده است؛ مبلغ، تعداد، تاريخ اولين قسط و وام گيرنده تغيير نمي كند.';
        end if;
    end if;
    update dbo.tLoan l set xNo = spLoan_Update.xNo, xCode_ = spLoan_Update.xCode_, xDate = spLoan_Update.xDate, xPrice = spLoan_Update.xPrice,
        xCount = spLoan_Update.xCount, xFirstDate = spLoan_Update.xFirstDate, xPaymentAccount = spLoan_Update.xPaymentAccount,
        xComments = spLoan_Update.xComments, xUser_Editor_ = spLoan_Update.xUser_
    where l.x_ = old.x_;
    if not exists (select 1 from dbo.tLoanDetails d where d.xLoan_ = old.x_ and d.xLoanReturn_ is not null) then
        delete from dbo.tLoanDetails d where d.xLoan_ = old.x_;
        perform dbo.Loan_MakeDetails(old.x_);
    end if;
    return query select l.xFirstPayment, l.xPayment from dbo.tLoan l where l.x_ = old.x_;
end $$;

create function dbo.spLoan_Delete(x_ int, out return_value int) language plpgsql as $$
begin
    if exists (select 1 from dbo.tLoanDetails d where d.xLoan_ = spLoan_Delete.x_ and d.xLoanReturn_ is not null) then
        raise exception 'اقساط اين وام دريافت شده است و حذف نمي شود.';
    end if;
    delete from dbo.tLoan l where l.x_ = spLoan_Delete.x_;
    return_value := 0;
end $$;

create function dbo.spLoan_Combo()
returns table(x_ int, xLoanCode_ int, xLoan varchar(100), xPrice bigint, xFirstPayment bigint, xPayment bigint, xIsFullPayed int)
language sql as $$
    select l.x_, l.xCode_, (coalesce(l.xNo::text, '') || ' - ' || coalesce(l.xDate, ''))::varchar, l.xPrice, l.xFirstPayment, l.xPayment,
        case when exists (select 1 from dbo.tLoanDetails d where d.xLoan_ = l.x_ and d.xLoanReturn_ is null) then 0 else 1 end
    from dbo.tLoan l order by l.xNo, l.x_;
$$;

create function dbo.spLoanDetails_Select(xLoan_ int)
returns table(x_ int, xComments varchar(200)) language sql as $$
    select d.x_, ('قسط ' || d.xRow || ' - ' || d.xUsanceDate || ' - ' || d.xPrice)::varchar from dbo.tLoanDetails d
    where d.xLoan_ = spLoanDetails_Select.xLoan_ order by d.xRow;
$$;

-- Receipts of a period (or one receipt), with the borrower's code and name.
create function dbo.spLoanReturn_Select(x_ int default null, xPeriod_ int default null)
returns table(x_ int, xDate char(10), xPeriod_ int, xComments varchar(500), xUser_Editor_ int, xUser_Creator_ int, xArticle_ int,
    xNo int, xRegistrationDate timestamp, xBankCode_ int, xLoanCode_ int, xPaymentPrice bigint, xSumFinePrice bigint, xCountPayment int,
    xCodeArticleDetails_ int, xFineArticleDetails_ int, xBankArticleDetails_ int, xLoan_ int, xLoanReturnGroup_ int, xCode varchar(50),
    xFullName varchar(100)) language sql as $$
    select r.x_, r.xDate, r.xPeriod_, r.xComments, r.xUser_Editor_, r.xUser_Creator_, r.xArticle_, r.xNo, r.xRegistrationDate, r.xBankCode_,
        r.xLoanCode_, r.xPaymentPrice, r.xSumFinePrice, r.xCountPayment, r.xCodeArticleDetails_, r.xFineArticleDetails_,
        r.xBankArticleDetails_, r.xLoan_, r.xLoanReturnGroup_, c.xCode, c.xCode_Name
    from dbo.tLoanReturn r left join dbo.tCode c on c.x_ = r.xLoanCode_
    where (spLoanReturn_Select.xPeriod_ is null or r.xPeriod_ = spLoanReturn_Select.xPeriod_)
      and (coalesce(spLoanReturn_Select.x_, -1) <= 0 or r.x_ = spLoanReturn_Select.x_)
    order by r.xDate, r.x_;
$$;

-- The instalments paid by the receipts of a period (or of one receipt).
create function dbo.spLoanReturnDetails_Select(x_ int default null, xLoanReturn_ int default null, xPeriod_ int default null)
returns table(x_ int, xLoan_ int, xRow int, xPrice bigint, xUsanceDate char(10), xLoanReturn_ int, xLoanDate char(10),
    xPayedPrice bigint, xFinePrice bigint, xIsPayed int, xNo int) language sql as $$
    select d.x_, d.xLoan_, d.xRow, d.xPrice, d.xUsanceDate, d.xLoanReturn_, l.xDate, d.xPayedPrice, d.xFinePrice, d.xIsPayed, l.xNo
    from dbo.tLoanDetails d join dbo.tLoan l on l.x_ = d.xLoan_ join dbo.tLoanReturn r on r.x_ = d.xLoanReturn_
    where (spLoanReturnDetails_Select.xPeriod_ is null or r.xPeriod_ = spLoanReturnDetails_Select.xPeriod_)
      and (coalesce(spLoanReturnDetails_Select.xLoanReturn_, -1) <= 0 or r.x_ = spLoanReturnDetails_Select.xLoanReturn_)
      and (coalesce(spLoanReturnDetails_Select.x_, -1) <= 0 or d.x_ = spLoanReturnDetails_Select.x_)
    order by d.xLoanReturn_, d.xRow;
$$;

-- The next xCount unpaid instalments of a loan (those of receipt x_ count as unpaid): their sum, and
-- as fine xFinePercent percent of each one due before xDate.
create function dbo.spLoanReturn_CalcPrices(x_ int default null, xDate char(10) default null, xLoan_ int default null,
    xFinePercent float default 0, xCount int default 1)
returns table(xPaymentPrice bigint, xFinePrice bigint) language sql as $$
    select coalesce(sum(t.xPrice), 0)::bigint,
        coalesce(sum(case when t.xUsanceDate < spLoanReturn_CalcPrices.xDate
            then round(t.xPrice * coalesce(spLoanReturn_CalcPrices.xFinePercent, 0) / 100) else 0 end), 0)::bigint
    from (select d.xPrice, d.xUsanceDate from dbo.tLoanDetails d
        where d.xLoan_ = spLoanReturn_CalcPrices.xLoan_
          and (d.xLoanReturn_ is null or d.xLoanReturn_ = spLoanReturn_CalcPrices.x_)
        order by d.xRow limit greatest(coalesce(spLoanReturn_CalcPrices.xCount, 1), 0)) t;
$$;

-- A receipt pays the loan's next xCountPayment unpaid instalments (its fine is kept on the first
-- of them) and posts its voucher: the cash/bank code debited with amount and fine, the borrower
-- credited with the amount and, on a line of its own, the fine.
create function dbo.LoanReturn_Post(xLoanReturn_ int) returns void language plpgsql as $$
#variable_conflict use_column
declare
    r dbo.tLoanReturn;
    art int; n int := 0; d record;
    bank int; code int; fine int := null;
begin
    select * into r from dbo.tLoanReturn where x_ = LoanReturn_Post.xLoanReturn_;
    for d in select t.x_ from dbo.tLoanDetails t where t.xLoan_ = r.xLoan_ and t.xLoanReturn_ is null order by t.xRow limit r.xCountPayment loop
        n := n + 1;
        update dbo.tLoanDetails set xLoanReturn_ = r.x_, xIsPayed = 1, xPayedPrice = xPrice,
            xFinePrice = case when n = 1 then r.xSumFinePrice else 0 end
        where x_ = d.x_;
    end loop;
    insert into dbo.tArticle(xNo, xDate, xPeriod_, xComments, xUser_Creator_)
    values (dbo.fNextArticleNo(r.xPeriod_), r.xDate, r.xPeriod_, 'دريافت قسط وام', r.xUser_Editor_)
    returning x_ into art;
    insert into dbo.tArticleDetails(xArticle_, xRow, xCode_, xDebit, xCredit, xComments)
    values (art, 1, r.xBankCode_, r.xPaymentPrice + r.xSumFinePrice, 0, 'دريافت قسط وام') returning x_ into bank;
    insert into dbo.tArticleDetails(xArticle_, xRow, xCode_, xDebit, xCredit, xComments)
    values (art, 2, r.xLoanCode_, 0, r.xPaymentPrice, 'قسط وام') returning x_ into code;
    if r.xSumFinePrice <> 0 then
        insert into dbo.tArticleDetails(xArticle_, xRow, xCode_, xDebit, xCredit, xComments)
        values (art, 3, r.xLoanCode_, 0, r.xSumFinePrice, 'جريمه تاخير') returning x_ into fine;
    end if;
    update dbo.tLoanReturn set xArticle_ = art, xNo = (select a.xNo from dbo.tArticle a where a.x_ = art),
        xBankArticleDetails_ = bank, xCodeArticleDetails_ = code, xFineArticleDetails_ = fine
    where x_ = r.x_;
end $$;

-- Undoes a receipt's payments and voucher.
create function dbo.LoanReturn_Unpost(xLoanReturn_ int) returns void language plpgsql as $$
#variable_conflict use_column
begin
    update dbo.tLoanDetails set xLoanReturn_ = null, xIsPayed = 0, xPayedPrice = 0, xFinePrice = 0
    where xLoanReturn_ = LoanReturn_Unpost.xLoanReturn_;
    delete from dbo.tArticle where x_ = (select r.xArticle_ from dbo.tLoanReturn r where r.x_ = LoanReturn_Unpost.xLoanReturn_);
    update dbo.tLoanReturn set xArticle_ = null, xNo = null, xBankArticleDetails_ = null, xCodeArticleDetails_ = null, xFineArticleDetails_ = null
    where x_ = LoanReturn_Unpost.xLoanReturn_;
end $$;

create function dbo.spLoanReturn_Insert(xDate char(10), xPeriod_ int, xComments varchar(500) default null, xUser_ int default null,
    xArticle_ int default null, xBankCode_ int default null, xLoanCode_ int default null, xPaymentPrice bigint default 0,
    xSumFinePrice bigint default 0, xCountPayment int default 1, xLoan_ int default null, xLoanReturnGroup_ int default null)
returns table(x_ int) language plpgsql as $$
#variable_conflict use_column
declare id int;
begin
    insert into dbo.tLoanReturn(xDate, xPeriod_, xComments, xUser_Editor_, xUser_Creator_, xBankCode_, xLoanCode_, xPaymentPrice,
        xSumFinePrice, xCountPayment, xLoan_, xLoanReturnGroup_)
    values (spLoanReturn_Insert.xDate, spLoanReturn_Insert.xPeriod_, spLoanReturn_Insert.xComments, spLoanReturn_Insert.xUser_,
        spLoanReturn_Insert.xUser_, spLoanReturn_Insert.xBankCode_, spLoanReturn_Insert.xLoanCode_, coalesce(spLoanReturn_Insert.xPaymentPrice, 0),
        coalesce(spLoanReturn_Insert.xSumFinePrice, 0), coalesce(spLoanReturn_Insert.xCountPayment, 1), spLoanReturn_Insert.xLoan_,
        spLoanReturn_Insert.xLoanReturnGroup_)
    returning tLoanReturn.x_ into id;
    perform dbo.LoanReturn_Post(id);
    return query select id;
end $$;

create function dbo.spLoanReturn_Update(x_ int, xDate char(10), xPeriod_ int, xComments varchar(500) default null, xUser_ int default null,
    xArticle_ int default null, xBankCode_ int default null, xLoanCode_ int default null, xPaymentPrice bigint default 0,
    xSumFinePrice bigint default 0, xCountPayment int default 1, xLoan_ int default null, xLoanReturnGroup_ int default null,
    out return_value int) language plpgsql as $$
begin
    perform dbo.LoanReturn_Unpost(spLoanReturn_Update.x_);
    update dbo.tLoanReturn r set xDate = spLoanReturn_Update.xDate, xPeriod_ = spLoanReturn_Update.xPeriod_,
        xComments = spLoanReturn_Update.xComments, xUser_Editor_ = spLoanReturn_Update.xUser_, xBankCode_ = spLoanReturn_Update.xBankCode_,
        xLoanCode_ = spLoanReturn_Update.xLoanCode_, xPaymentPrice = coalesce(spLoanReturn_Update.xPaymentPrice, 0),
        xSumFinePrice = coalesce(spLoanReturn_Update.xSumFinePrice, 0), xCountPayment = coalesce(spLoanReturn_Update.xCountPayment, 1),
        xLoan_ = spLoanReturn_Update.xLoan_, xLoanReturnGroup_ = spLoanReturn_Update.xLoanReturnGroup_
    where r.x_ = spLoanReturn_Update.x_;
    perform dbo.LoanReturn_Post(spLoanReturn_Update.x_);
    return_value := 0;
end $$;

create function dbo.spLoanReturn_Delete(x_ int, out return_value int) language plpgsql as $$
begin
    perform dbo.LoanReturn_Unpost(spLoanReturn_Delete.x_);
    delete from dbo.tLoanReturn r where r.x_ = spLoanReturn_Delete.x_;
    return_value := 0;
end $$;

-- A loan's position: instalments paid, unpaid and overdue (due before today), the first unpaid
-- due date, the amount lent (debit), repaid (credit) and still owed. No row for no loan.
create function dbo.spGetLoanStatus(xLoan_ int, xCurPeriod_ int default null)
returns table(xDebitFlow bigint, xCreditFlow bigint, xRemain bigint, xCountReceipt int, xCountRemain int, xCountDelay int,
    xFirstReceintDate char(10)) language sql as $$
    select l.xPrice, coalesce(sum(d.xPayedPrice), 0)::bigint, (l.xPrice - coalesce(sum(d.xPayedPrice), 0))::bigint,
        count(d.xLoanReturn_)::int, count(*) filter (where d.xLoanReturn_ is null)::int,
        count(*) filter (where d.xLoanReturn_ is null and d.xUsanceDate < dbo.fJalali(current_date))::int,
        min(d.xUsanceDate) filter (where d.xLoanReturn_ is null)
    from dbo.tLoan l left join dbo.tLoanDetails d on d.xLoan_ = l.x_
    where l.x_ = spGetLoanStatus.xLoan_
    group by l.x_, l.xPrice;
$$;

-- The loans with unpaid instalments; xCountDelay counts those due by xUsanceDate (today when not given).
create function dbo.spGetLoanRemainList(xUsanceDate char(10) default null)
returns table(xLoan_ int, xNo int, xDate char(10), xFullName varchar(100), xCode varchar(50), xPaymentAccount varchar(50),
    xCountReceipt int, xCountRemain int, xCountDelay int, xPayedPrice bigint, xPriceRemain bigint, xLoanCode_ int,
    xFirstDate char(10), xPayment bigint) language sql as $$
    select l.x_, l.xNo, l.xDate, c.xCode_Name, c.xCode, l.xPaymentAccount,
        count(d.xLoanReturn_)::int, count(*) filter (where d.xLoanReturn_ is null)::int,
        count(*) filter (where d.xLoanReturn_ is null and d.xUsanceDate <= coalesce(spGetLoanRemainList.xUsanceDate, dbo.fJalali(current_date)))::int,
        coalesce(sum(d.xPayedPrice), 0)::bigint, coalesce(sum(d.xPrice) filter (where d.xLoanReturn_ is null), 0)::bigint,
        l.xCode_, min(d.xUsanceDate) filter (where d.xLoanReturn_ is null), l.xPayment
    from dbo.tLoan l join dbo.tCode c on c.x_ = l.xCode_ join dbo.tLoanDetails d on d.xLoan_ = l.x_
    group by l.x_, l.xNo, l.xDate, c.xCode_Name, c.xCode, l.xPaymentAccount, l.xCode_, l.xPayment
    having count(*) filter (where d.xLoanReturn_ is null) > 0
    order by c.xCode_Name, l.xNo;
$$;

-- The outstanding list's shortcuts: Insert opens a new loan, F2 the current one (frmLoanRemain).
insert into dbo.tShortcut(xAssemblyName, xCtrl, xAlt, xShift, xKey) values
    ('NEW', 0, 0, 0, '45'),
    ('EDIT', 0, 0, 0, '113');
