-- Bank deposits (frmImportBankPayament): a bank statement (tFishPayment) with its deposit rows
-- (tFishPaymentDetails), each matched to a member's code and posted as a voucher.

create table dbo.tFishPayment (
    x_ serial primary key,
    xDate char(10),
    xBankCode_ int references dbo.tCode(x_),
    xComments varchar(500),
    xPeriod_ int
);

-- xRegKind: 0 a loan instalment, 1 a savings deposit. xOkPercent: how sure the match is.
-- xArticleDetails1_/2_: the voucher's bank and member lines; xLoanReturn_: the receipt of an instalment.
create table dbo.tFishPaymentDetails (
    x_ serial primary key,
    xFishPayment_ int not null references dbo.tFishPayment(x_) on delete cascade,
    xRow int,
    xDate char(10),
    xTime varchar(10),
    xArticleNo varchar(50),
    xComments varchar(500),
    xName varchar(200),
    xBankAccount varchar(50),
    xDebit bigint,
    xCredit bigint,
    xRem bigint,
    xPrice bigint,
    xRegKind int,
    xCode_ int references dbo.tCode(x_),
    xOkPercent int,
    xArticle_ int references dbo.tArticle(x_) on delete set null,
    xArticleDetails1_ int references dbo.tArticleDetails(x_) on delete set null,
    xArticleDetails2_ int references dbo.tArticleDetails(x_) on delete set null,
    xLoanReturn_ int references dbo.tLoanReturn(x_) on delete set null,
    xResult int,
    xStatus varchar(200)
);

-- A name as the name matching compares it (the same letters and digits as Util.FarsiToSystem, single spaces).
create function dbo.U(s varchar) returns varchar language sql immutable as $$
    select btrim(regexp_replace(translate(s, 'یىک۰۱۲۳۴۵۶۷۸۹٠١٢٣٤٥٦٧٨٩', 'ييك01234567890123456789'), '\s+', ' ', 'g'))::varchar;
$$;

-- The bank accounts known for members: a member's own (savings, kind 1) and the payment account of a loan (kind 0).
create view dbo.vPersonAccount as
    select p.x_, p.xBankAccount, 1 as xRegKind, null::int as xLoanCode_, null::int as xLoan_, null::char(10) as xDate,
        null::bigint as xPrice, null::int as xNo
    from dbo.tPerson p where coalesce(p.xBankAccount, '') <> ''
    union all
    select l.xCode_, l.xPaymentAccount, 0, l.xCode_, l.x_, l.xDate, l.xPrice, l.xNo
    from dbo.tLoan l where coalesce(l.xPaymentAccount, '') <> '';

create function dbo.spRegKind_Combo()
returns table(x_ int, xRegKindName varchar(50)) language sql as $$
    select 0, 'قسط وام'::varchar union all select 1, 'پس انداز'::varchar;
$$;

-- The loan an instalment of a member is paid to: one with unpaid instalments, the one paid from that
-- account first, else the oldest.
create function dbo.FishPayment_Loan(xCode_ int, xBankAccount varchar) returns int language sql as $$
    select l.x_ from dbo.tLoan l
    where l.xCode_ = FishPayment_Loan.xCode_
      and exists (select 1 from dbo.tLoanDetails d where d.xLoan_ = l.x_ and d.xLoanReturn_ is null)
    order by case when l.xPaymentAccount = FishPayment_Loan.xBankAccount then 0 else 1 end, l.x_
    limit 1;
$$;

create function dbo.spFishPayment_Select(x_ int default null)
returns table(x_ int, xDate char(10), xBankCode_ int, xComments varchar(500), xPeriod_ int) language sql as $$
    select f.x_, f.xDate, f.xBankCode_, f.xComments, f.xPeriod_ from dbo.tFishPayment f
    where coalesce(spFishPayment_Select.x_, -1) <= 0 or f.x_ = spFishPayment_Select.x_ order by f.xDate, f.x_;
$$;

-- A new statement belongs to the period of its date when none is given.
create function dbo.spFishPayment_Insert(xDate char(10), xBankCode_ int default null, xComments varchar(500) default null,
    xPeriod_ int default null)
returns table(x_ int) language sql as $$
    insert into dbo.tFishPayment(xDate, xBankCode_, xComments, xPeriod_)
    values (spFishPayment_Insert.xDate, spFishPayment_Insert.xBankCode_, spFishPayment_Insert.xComments,
        coalesce(spFishPayment_Insert.xPeriod_, (select p.x_ from dbo.tPeriod p
            where spFishPayment_Insert.xDate between p.xStartDate and p.xEndDate order by p.x_ limit 1)))
    returning tFishPayment.x_;
$$;

create function dbo.spFishPayment_Update(x_ int, xDate char(10), xBankCode_ int default null, xComments varchar(500) default null,
    xPeriod_ int default null, out return_value int) language plpgsql as $$
begin
    update dbo.tFishPayment f set xDate = spFishPayment_Update.xDate, xBankCode_ = spFishPayment_Update.xBankCode_,
        xComments = spFishPayment_Update.xComments, xPeriod_ = spFishPayment_Update.xPeriod_
    where f.x_ = spFishPayment_Update.x_;
    return_value := 0;
end $$;

create function dbo.spFishPayment_Delete(x_ int, out return_value int) language plpgsql as $$
begin
    if exists (select 1 from dbo.tFishPaymentDetails d where d.xFishPayment_ = spFishPayment_Delete.x_ and d.xArticle_ is not null) then
        raise exception 'سند واريزهاي اين فيش ثبت شده است؛ ابتدا اسناد را حذف كنيد.';
    end if;
    delete from dbo.tFishPayment f where f.x_ = spFishPayment_Delete.x_;
    return_value := 0;
end $$;

-- The deposit rows of a statement (xFishPayment_ -1 = any) or one row (x_ -2 = any), with the member's
-- code and name, the voucher number and the loan an instalment went (or goes) to.
create function dbo.spFishPaymentDetails_Select(xFishPayment_ int default -1, x_ int default -2)
returns table(x_ int, xFishPayment_ int, xCode_ int, xArticle_ int, xTime varchar(10), xRow int, xDate char(10), xComments varchar(500),
    xBankAccount varchar(50), xArticleNo varchar(50), xRem bigint, xResult int, xDebit bigint, xCredit bigint, xPrice bigint, xRegKind int,
    xCode varchar(50), xFullName varchar(100), xLoanPrice bigint, xLoanNo int, xLoanDate char(10), xPaymentAccount varchar(50), xNo int,
    xStatus varchar(200), xOkPercent int, xArticleDetails1_ int, xArticleDetails2_ int, xName varchar(200)) language sql as $$
    select d.x_, d.xFishPayment_, d.xCode_, d.xArticle_, d.xTime, d.xRow, d.xDate, d.xComments, d.xBankAccount, d.xArticleNo, d.xRem,
        d.xResult, d.xDebit, d.xCredit, d.xPrice, d.xRegKind, c.xCode, c.xCode_Name, l.xPrice, l.xNo, l.xDate, l.xPaymentAccount, a.xNo,
        d.xStatus, d.xOkPercent, d.xArticleDetails1_, d.xArticleDetails2_, d.xName
    from dbo.tFishPaymentDetails d
    left join dbo.tCode c on c.x_ = d.xCode_
    left join dbo.tArticle a on a.x_ = d.xArticle_
    left join dbo.tLoan l on d.xRegKind = 0 and l.x_ = coalesce((select r.xLoan_ from dbo.tLoanReturn r where r.x_ = d.xLoanReturn_),
        dbo.FishPayment_Loan(d.xCode_, d.xBankAccount))
    where (coalesce(spFishPaymentDetails_Select.xFishPayment_, -1) = -1 or d.xFishPayment_ = spFishPaymentDetails_Select.xFishPayment_)
      and (coalesce(spFishPaymentDetails_Select.x_, -2) = -2 or d.x_ = spFishPaymentDetails_Select.x_)
    order by d.xRow, d.x_;
$$;

create function dbo.spFishPaymentDetails_Insert(xArticle_ int default null, xRow int default null, xDate char(10) default null,
    xTime varchar(10) default null, xComments varchar(500) default null, xDebit bigint default null, xCredit bigint default null,
    xRem bigint default null, xFishPayment_ int default null, xCode_ int default null, xPrice bigint default null, xResult int default null,
    xOkPercent int default null, xRegKind int default null, xBankAccount varchar(50) default null, xName varchar(200) default null,
    xArticleNo varchar(50) default null)
returns table(x_ int) language sql as $$
    insert into dbo.tFishPaymentDetails(xArticle_, xRow, xDate, xTime, xComments, xDebit, xCredit, xRem, xFishPayment_, xCode_, xPrice, xResult,
        xOkPercent, xRegKind, xBankAccount, xName, xArticleNo)
    values (spFishPaymentDetails_Insert.xArticle_, spFishPaymentDetails_Insert.xRow, spFishPaymentDetails_Insert.xDate,
        spFishPaymentDetails_Insert.xTime, spFishPaymentDetails_Insert.xComments, spFishPaymentDetails_Insert.xDebit,
        spFishPaymentDetails_Insert.xCredit, spFishPaymentDetails_Insert.xRem, spFishPaymentDetails_Insert.xFishPayment_,
        spFishPaymentDetails_Insert.xCode_, spFishPaymentDetails_Insert.xPrice, spFishPaymentDetails_Insert.xResult,
        spFishPaymentDetails_Insert.xOkPercent, spFishPaymentDetails_Insert.xRegKind, spFishPaymentDetails_Insert.xBankAccount,
        spFishPaymentDetails_Insert.xName, spFishPaymentDetails_Insert.xArticleNo)
    returning tFishPaymentDetails.x_;
$$;

-- Member, kind, amount, certainty and account are set as given; the statement's own fields only when given.
create function dbo.spFishPaymentDetails_Update(x_ int, xCode_ int default null, xRegKind int default null, xPrice bigint default null,
    xOkPercent int default null, xBankAccount varchar(50) default null, xRow int default null, xDate char(10) default null,
    xTime varchar(10) default null, xComments varchar(500) default null, xDebit bigint default null, xCredit bigint default null,
    xRem bigint default null, xName varchar(200) default null, xArticleNo varchar(50) default null, out return_value int)
language plpgsql as $$
#variable_conflict use_column
begin
    update dbo.tFishPaymentDetails d set xCode_ = spFishPaymentDetails_Update.xCode_, xRegKind = spFishPaymentDetails_Update.xRegKind,
        xPrice = spFishPaymentDetails_Update.xPrice, xOkPercent = spFishPaymentDetails_Update.xOkPercent,
        xBankAccount = spFishPaymentDetails_Update.xBankAccount, xRow = coalesce(spFishPaymentDetails_Update.xRow, d.xRow),
        xDate = coalesce(spFishPaymentDetails_Update.xDate, d.xDate), xTime = coalesce(spFishPaymentDetails_Update.xTime, d.xTime),
        xComments = coalesce(spFishPaymentDetails_Update.xComments, d.xComments), xDebit = coalesce(spFishPaymentDetails_Update.xDebit, d.xDebit),
        xCredit = coalesce(spFishPaymentDetails_Update.xCredit, d.xCredit), xRem = coalesce(spFishPaymentDetails_Update.xRem, d.xRem),
        xName = coalesce(spFishPaymentDetails_Update.xName, d.xName), xArticleNo = coalesce(spFishPaymentDetails_Update.xArticleNo, d.xArticleNo)
    where d.x_ = spFishPaymentDetails_Update.x_;
    return_value := 0;
end $$;

create function dbo.spFishPaymentDetails_Delete(x_ int, out return_value int) language plpgsql as $$
begin
    if exists (select 1 from dbo.tFishPaymentDetails d where d.x_ = spFishPaymentDetails_Delete.x_ and d.xArticle_ is not null) then
        raise exception 'سند اين واريز ثبت شده است؛ ابتدا سند را حذف كنيد.';
    end if;
    delete from dbo.tFishPaymentDetails d where d.x_ = spFishPaymentDetails_Delete.x_;
    return_value := 0;
end $$;

-- Removes the voucher of a deposit row (an instalment's receipt with its payments and voucher).
create function dbo.spFishPaymentDetails_DeleteArticle(x_ int, out return_value int) language plpgsql as $$
declare d dbo.tFishPaymentDetails;
begin
    select * into d from dbo.tFishPaymentDetails t where t.x_ = spFishPaymentDetails_DeleteArticle.x_;
    if d.xLoanReturn_ is not null then
        perform dbo.LoanReturn_Unpost(d.xLoanReturn_);
        delete from dbo.tLoanReturn r where r.x_ = d.xLoanReturn_;
    elsif d.xArticle_ is not null then
        delete from dbo.tArticle a where a.x_ = d.xArticle_;
    end if;
    update dbo.tFishPaymentDetails t set xArticle_ = null, xArticleDetails1_ = null, xArticleDetails2_ = null, xLoanReturn_ = null,
        xResult = null, xStatus = null
    where t.x_ = d.x_;
    return_value := 0;
end $$;

-- The member a deposit's description names: the whole text (exact), else the longest member name within it.
-- xRegKind: 0 when the member has a loan with unpaid instalments, else 1. xCode_ -1 = none.
create function dbo.spFishPaymentDetails_AutoCompelete(xComments varchar)
returns table(xCode_ int, xIsExact int, xRegKind int) language sql as $$
    select coalesce(m.x_, -1), coalesce(m.xIsExact, 0),
        case when m.x_ is not null and dbo.FishPayment_Loan(m.x_, null) is not null then 0 else 1 end
    from (select 1) one
    left join lateral (
        select c.x_, case when dbo.U(c.xCode_Name) = dbo.U(spFishPaymentDetails_AutoCompelete.xComments) then 1 else 0 end as xIsExact
        from dbo.tCode c join dbo.tPerson p on p.x_ = c.x_
        where dbo.U(c.xCode_Name) <> ''
          and position(dbo.U(c.xCode_Name) in dbo.U(spFishPaymentDetails_AutoCompelete.xComments)) > 0
        order by 2 desc, length(c.xCode_Name) desc, c.x_ limit 1) m on true;
$$;

-- Posts the vouchers of a statement's deposit rows not yet posted: the statement's bank code debited and
-- the member credited with the deposit. An instalment (kind 0) of a member with an unpaid loan is
-- received as that loan's receipt (the instalments the amount covers, at least one). Rows without a
-- member, amount or kind are left, with the reason. One result row per deposit row (xResult 1 = posted).
create function dbo.FishPayment_Post(xFishPayment_ int, xPeriod_ int, xUser_ int)
returns table(xDetail_ int, xRegKind int, xArticleNo int, xResult int) language plpgsql as $$
#variable_conflict use_variable
declare
    s dbo.tFishPayment; d dbo.tFishPaymentDetails;
    art int; line1 int; line2 int; loan int; receipt int; n int;
    why varchar;
begin
    select * into s from dbo.tFishPayment f where f.x_ = FishPayment_Post.xFishPayment_;
    if s.x_ is null then raise exception 'فيش ذخيره نشده است.'; end if;
    if s.xBankCode_ is null then raise exception 'حساب بانكي فيش مشخص نشده است.'; end if;
    for d in select * from dbo.tFishPaymentDetails t where t.xFishPayment_ = s.x_ and t.xArticle_ is null order by t.xRow, t.x_ loop
        why := case when d.xCode_ is null then 'طرف حساب مشخص نشده است'
                    when coalesce(d.xPrice, 0) <= 0 then 'مبلغ واريز مشخص نشده است'
                    when d.xRegKind is null then 'نوع ثبت مشخص نشده است' end;
        if why is not null then
            update dbo.tFishPaymentDetails t set xResult = 0, xStatus = why where t.x_ = d.x_;
            xDetail_ := d.x_; xRegKind := d.xRegKind; xArticleNo := null; xResult := 0;
            return next;
            continue;
        end if;
        receipt := null;
        loan := case when d.xRegKind = 0 then dbo.FishPayment_Loan(d.xCode_, d.xBankAccount) end;
        if loan is not null then
            select least(count(*), greatest(1, d.xPrice / nullif(max(l.xPayment), 0)))::int into n
            from dbo.tLoanDetails t join dbo.tLoan l on l.x_ = t.xLoan_ where t.xLoan_ = loan and t.xLoanReturn_ is null;
            insert into dbo.tLoanReturn(xDate, xPeriod_, xComments, xUser_Editor_, xUser_Creator_, xBankCode_, xLoanCode_, xPaymentPrice,
                xSumFinePrice, xCountPayment, xLoan_)
            values (coalesce(d.xDate, s.xDate), FishPayment_Post.xPeriod_, 'واريز بانكي ' || coalesce(d.xComments, ''), xUser_, xUser_,
                s.xBankCode_, d.xCode_, d.xPrice, 0, coalesce(n, 1), loan)
            returning tLoanReturn.x_ into receipt;
            perform dbo.LoanReturn_Post(receipt);
            select r.xArticle_, r.xBankArticleDetails_, r.xCodeArticleDetails_ into art, line1, line2 from dbo.tLoanReturn r where r.x_ = receipt;
        else
            insert into dbo.tArticle(xNo, xDate, xPeriod_, xComments, xUser_Creator_)
            values (dbo.fNextArticleNo(FishPayment_Post.xPeriod_),
                coalesce(d.xDate, s.xDate), FishPayment_Post.xPeriod_, 'واريز بانكي ' || coalesce(d.xComments, ''), xUser_)
            returning tArticle.x_ into art;
            insert into dbo.tArticleDetails(xArticle_, xRow, xCode_, xDebit, xCredit, xComments)
            values (art, 1, s.xBankCode_, d.xPrice, 0, d.xComments) returning tArticleDetails.x_ into line1;
            insert into dbo.tArticleDetails(xArticle_, xRow, xCode_, xDebit, xCredit, xComments)
            values (art, 2, d.xCode_, 0, d.xPrice, case when d.xRegKind = 1 then 'پس انداز' else 'قسط وام' end) returning tArticleDetails.x_ into line2;
        end if;
        update dbo.tFishPaymentDetails t set xArticle_ = art, xArticleDetails1_ = line1, xArticleDetails2_ = line2, xLoanReturn_ = receipt,
            xResult = 1, xStatus = 'سند ثبت شد'
        where t.x_ = d.x_;
        xDetail_ := d.x_; xRegKind := d.xRegKind; xResult := 1;
        select a.xNo into xArticleNo from dbo.tArticle a where a.x_ = art;
        return next;
    end loop;
    update dbo.tFishPayment f set xPeriod_ = coalesce(f.xPeriod_, FishPayment_Post.xPeriod_) where f.x_ = s.x_;
end $$;

create function dbo.spFishPayment_RegArticles(x_ int, xPeriod_ int, xUser_ int default null)
returns table(x_ int, xRegKind int, xArticleNo int, xResult int) language sql as $$
    select * from dbo.FishPayment_Post(spFishPayment_RegArticles.x_, spFishPayment_RegArticles.xPeriod_, spFishPayment_RegArticles.xUser_);
$$;
