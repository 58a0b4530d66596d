/*
 * Defines the six tables of the instalment receipts form. These are the receipts
 * (spLoanReturn_Select) with their detail lines, plus lookup tables for loans, persons, computed
 * prices and loan details. All six are created as field initializers and joined to the set in the
 * constructor. The one relation ties each detail row to its receipt through xLoanReturn_. Amounts
 * are long and most dates are strings; xRegistrationDate alone is a DateTime.
 */
using System;
using System.Data;

namespace Loan.Input.ds
{
    /// <summary>The instalment receipts form's data (frmLoanReturn).</summary>
    public class dsLoanReturn : DataSet
    {
        public readonly spLoanReturn_SelectDataTable spLoanReturn_Select = new spLoanReturn_SelectDataTable();
        public readonly spLoanReturnDetails_SelectDataTable spLoanReturnDetails_Select = new spLoanReturnDetails_SelectDataTable();
        public readonly spLoan_ComboDataTable spLoan_Combo = new spLoan_ComboDataTable();
        public readonly spPerson_ComboDataTable spPerson_Combo = new spPerson_ComboDataTable();
        public readonly spLoanReturn_CalcPricesDataTable spLoanReturn_CalcPrices = new spLoanReturn_CalcPricesDataTable();
        public readonly spLoanDetails_SelectDataTable spLoanDetails_Select = new spLoanDetails_SelectDataTable();

        public dsLoanReturn()
        {
            DataSetName = "dsLoanReturn";
            // AddRange keeps the order given here, so Tables[0] is the receipts table and
            // Tables[5] the loan details.
            Tables.AddRange(new DataTable[] { spLoanReturn_Select, spLoanReturnDetails_Select, spLoan_Combo, spPerson_Combo, spLoanReturn_CalcPrices, spLoanDetails_Select });
            // The relation runs from a receipt's x_ as parent to the xLoanReturn_ of its detail
            // lines as child. The false argument makes it create no unique or foreign key
            // constraints, so detail rows whose receipt is absent can still be loaded.
            Relations.Add(new DataRelation("FK_spLoanReturn_Select_spLoanReturnDetails_Select",
                spLoanReturn_Select.x_Column, spLoanReturnDetails_Select.xLoanReturn_Column, false));
        }

        public class spLoanReturn_SelectDataTable : TypedTable
        {
            /// <summary>
            /// Every column has a field here, so the form can reach any of them without a lookup by
            /// name. x_ comes from Key and the other twenty from Col.
            /// </summary>
            public readonly DataColumn x_Column, xDateColumn, xPeriod_Column, xCommentsColumn, xUser_Editor_Column, xUser_Creator_Column,
                xArticle_Column, xNoColumn, xRegistrationDateColumn, xBankCode_Column, xLoanCode_Column, xPaymentPriceColumn,
                xSumFinePriceColumn, xCountPaymentColumn, xCodeArticleDetails_Column, xFineArticleDetails_Column, xBankArticleDetails_Column,
                xLoan_Column, xLoanReturnGroup_Column, xCodeColumn, xFullNameColumn;

            public spLoanReturn_SelectDataTable() : base("spLoanReturn_Select")
            {
                x_Column = Key("x_");
                xDateColumn = Col("xDate", typeof(string));
                xPeriod_Column = Col("xPeriod_", typeof(int));
                xCommentsColumn = Col("xComments", typeof(string));
                xUser_Editor_Column = Col("xUser_Editor_", typeof(int));
                xUser_Creator_Column = Col("xUser_Creator_", typeof(int));
                xArticle_Column = Col("xArticle_", typeof(int));
                xNoColumn = Col("xNo", typeof(int));
                // xRegistrationDate is the only DateTime column in the set; xDate beside it is a
                // string like every other date.
                xRegistrationDateColumn = Col("xRegistrationDate", typeof(DateTime));
                xBankCode_Column = Col("xBankCode_", typeof(int));
                xLoanCode_Column = Col("xLoanCode_", typeof(int));
                xPaymentPriceColumn = Col("xPaymentPrice", typeof(long));
                xSumFinePriceColumn = Col("xSumFinePrice", typeof(long));
                xCountPaymentColumn = Col("xCountPayment", typeof(int));
                xCodeArticleDetails_Column = Col("xCodeArticleDetails_", typeof(int));
                xFineArticleDetails_Column = Col("xFineArticleDetails_", typeof(int));
                xBankArticleDetails_Column = Col("xBankArticleDetails_", typeof(int));
                xLoan_Column = Col("xLoan_", typeof(int));
                xLoanReturnGroup_Column = Col("xLoanReturnGroup_", typeof(int));
                xCodeColumn = Col("xCode", typeof(string));
                xFullNameColumn = Col("xFullName", typeof(string));
            }
        }

        public class spLoanReturnDetails_SelectDataTable : TypedTable
        {
            /// <summary>
            /// These are the lines of a receipt, one row per instalment row (xRow) of a loan
            /// (xLoan_).
            /// </summary>
            public readonly DataColumn x_Column, xLoan_Column, xRowColumn, xPriceColumn, xUsanceDateColumn, xLoanReturn_Column, xLoanDateColumn,
                xPayedPriceColumn, xFinePriceColumn, xIsPayedColumn, xNoColumn;

            public spLoanReturnDetails_SelectDataTable() : base("spLoanReturnDetails_Select")
            {
                x_Column = Key("x_");
                xLoan_Column = Col("xLoan_", typeof(int));
                xRowColumn = Col("xRow", typeof(int));
                xPriceColumn = Col("xPrice", typeof(long));
                xUsanceDateColumn = Col("xUsanceDate", typeof(string));
                // xLoanReturn_ is the child column of the set's relation. A row is found as a
                // receipt's child only when this value equals that receipt's x_.
                xLoanReturn_Column = Col("xLoanReturn_", typeof(int));
                xLoanDateColumn = Col("xLoanDate", typeof(string));
                xPayedPriceColumn = Col("xPayedPrice", typeof(long));
                xFinePriceColumn = Col("xFinePrice", typeof(long));
                // xIsPayed is a bool here, while the flag xIsFullPayed in spLoan_Combo is an int.
                xIsPayedColumn = Col("xIsPayed", typeof(bool));
                xNoColumn = Col("xNo", typeof(int));
            }
        }

        public class spLoan_ComboDataTable : TypedTable
        {
            /// <summary>
            /// The combo's rows carry the loan's amount, first payment and regular payment next to
            /// its display text xLoan.
            /// </summary>
            public readonly DataColumn x_Column, xLoanCode_Column, xLoanColumn, xPriceColumn, xFirstPaymentColumn, xPaymentColumn, xIsFullPayedColumn;

            public spLoan_ComboDataTable() : base("spLoan_Combo")
            {
                x_Column = Key("x_");
                xLoanCode_Column = Col("xLoanCode_", typeof(int));
                xLoanColumn = Col("xLoan", typeof(string));
                xPriceColumn = Col("xPrice", typeof(long));
                xFirstPaymentColumn = Col("xFirstPayment", typeof(long));
                xPaymentColumn = Col("xPayment", typeof(long));
                xIsFullPayedColumn = Col("xIsFullPayed", typeof(int));
            }
        }

        public class spPerson_ComboDataTable : TypedTable
        {
            public readonly DataColumn x_Column, xPerson_NameColumn, xPerson_FamilyColumn, xStockCountColumn, xNoColumn, xLoanCode_Column;

            public spPerson_ComboDataTable() : base("spPerson_Combo")
            {
                // Unlike the receipts and detail tables, x_ here comes from Col, not Key;
                // spLoanDetails_Select does the same.
                x_Column = Col("x_", typeof(int));
                xPerson_NameColumn = Col("xPerson_Name", typeof(string));
                xPerson_FamilyColumn = Col("xPerson_Family", typeof(string));
                xStockCountColumn = Col("xStockCount", typeof(int));
                xNoColumn = Col("xNo", typeof(int));
                xLoanCode_Column = Col("xLoanCode_", typeof(int));
            }
        }

        public class spLoanReturn_CalcPricesDataTable : TypedTable
        {
            /// <summary>
            /// This table has no x_ column, only the two amounts, so its rows cannot be looked up
            /// by key.
            /// </summary>
            public readonly DataColumn xPaymentPriceColumn, xFinePriceColumn;

            public spLoanReturn_CalcPricesDataTable() : base("spLoanReturn_CalcPrices")
            {
                xPaymentPriceColumn = Col("xPaymentPrice", typeof(long));
                xFinePriceColumn = Col("xFinePrice", typeof(long));
            }
        }

        public class spLoanDetails_SelectDataTable : TypedTable
        {
            public readonly DataColumn x_Column, xCommentsColumn;

            public spLoanDetails_SelectDataTable() : base("spLoanDetails_Select")
            {
                x_Column = Col("x_", typeof(int));
                xCommentsColumn = Col("xComments", typeof(string));
            }
        }
    }
}
