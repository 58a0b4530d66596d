/*
 * Keeps the payroll of one year and month together with the personnel list, each person's salary
 * rules and the month titles the combos show. tSalary's hour and amount columns come from two
 * static name arrays. tSalaryTableAdapter.Fill builds its SELECT list from a fresh table of that
 * schema, so the arrays decide both the table and the query. The rules table has a typed row class
 * with read-only getters, while the other tables use plain DataRow. Saving goes through
 * tSalaryTableAdapter.Update and writes only tSalary.
 */
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Salary
{
    /// <summary>
    /// Typed DataSet of frmSalary and frmCurrentMonth: the monthly payroll rows (tSalary), the
    /// personnel list, their salary rules and the month titles.
    /// </summary>
    public class dsSalary : DataSet
    {
        /// <summary>
        /// Names of the hour columns, added to tSalary as decimal after its seven fixed columns.
        /// Each name must also exist in dbo.tSalary, because Fill selects every column of the
        /// table.
        /// </summary>
        static readonly string[] Hours = { "xDutyHourCount", "xExtraHourCount", "xShiftHourCount", "xLeaveHourCount", "xNightingHourCount" };
        /// <summary>
        /// Names of the amount columns, appended after Hours: 7 fixed + 5 hours + 24 amounts gives
        /// tSalary 36 columns. Several names, such as xBadWeatherPrice and xFoodPrice, also appear
        /// in tSalaryRules.
        /// </summary>
        static readonly string[] Amounts = { "xDutyPrice", "xExtraPrice", "xNightWorkingPrice", "xShiftPrice", "xBadWeatherPrice", "xTransferPrice",
            "xAttractionPrice", "xChildPrice", "xHousingPrice", "xTravelPrice", "xFoodPrice", "xFestivalPrice", "xRewardPrice", "xHelpingPrice",
            "xLoanPrice", "xInsuredPrice", "xLeaderPrice", "xTaxPrice", "xOtherDecrementPrice", "xSumDutyIncPrice", "xDutyWithInsurance",
            "xDutyWithTax", "xSumDecrement", "xSalaryDuty" };

        public dsSalary()
        {
            DataSetName = "dsSalary";
            Tables.Add(new _SearchTitle_SelectDataTable());
            Tables.Add(new spPersonel_ComboDataTable());
            Tables.Add(new tSalaryDataTable());
            Tables.Add(new tSalaryRulesDataTable());
        }

        public _SearchTitle_SelectDataTable _SearchTitle_Select
        {
            get { return (_SearchTitle_SelectDataTable)Tables["_SearchTitle_Select"]; }
        }

        public spPersonel_ComboDataTable spPersonel_Combo
        {
            get { return (spPersonel_ComboDataTable)Tables["spPersonel_Combo"]; }
        }

        public tSalaryDataTable tSalary
        {
            get { return (tSalaryDataTable)Tables["tSalary"]; }
        }

        public tSalaryRulesDataTable tSalaryRules
        {
            get { return (tSalaryRulesDataTable)Tables["tSalaryRules"]; }
        }

        /// <summary>
        /// Unlike dsSalaryCredit's table of the same name, this table holds xIntValue as text.
        /// </summary>
        public class _SearchTitle_SelectDataTable : SalaryTable<DataRow>
        {
            // xIntValue is the value of the month combos, which the forms set from the user setting's
            // text: text, so that the value matches the item (Mono compares them with Equals).
            public _SearchTitle_SelectDataTable() : base("_SearchTitle_Select", ("x_", typeof(int)), ("xIntValue", typeof(string)),
                ("xCharValue", typeof(string)), ("xTitle", typeof(string))) { }
        }

        public class spPersonel_ComboDataTable : SalaryTable<DataRow>
        {
            public spPersonel_ComboDataTable() : base("spPersonel_Combo", ("x_", typeof(int)), ("xFullName", typeof(string)),
                ("xPersonelNo", typeof(string)), ("xStatus", typeof(int))) { }
        }

        /// <summary>The payroll rows; xMonth is text as the month combo's value (xIntValue).</summary>
        public class tSalaryDataTable : SalaryTable<DataRow>
        {
            public tSalaryDataTable() : base("tSalary", ("x_", typeof(int)), ("xPersonel_", typeof(int)), ("xYear", typeof(int)),
                ("xMonth", typeof(string)), ("xPeriod_", typeof(int)), ("xUser_Creator_", typeof(int)), ("xUser_Editor_", typeof(int)))
            {
                // The loops run before Key and Zero, so that the columns those calls name already
                // exist.
                foreach (string c in Hours)
                    Columns.Add(c, typeof(decimal));
                foreach (string c in Amounts)
                    Columns.Add(c, typeof(decimal));
                Key();
                // Zero gets the same arrays that created the columns, so every hour and amount
                // column is covered, including names added to the arrays later.
                Zero(Hours);
                Zero(Amounts);
            }

            public DataColumn xYearColumn { get { return Columns["xYear"]; } }
            public DataColumn xMonthColumn { get { return Columns["xMonth"]; } }
            public DataColumn xPeriod_Column { get { return Columns["xPeriod_"]; } }
            public DataColumn xUser_Creator_Column { get { return Columns["xUser_Creator_"]; } }
            public DataColumn xUser_Editor_Column { get { return Columns["xUser_Editor_"]; } }
        }

        public class tSalaryRulesDataTable : SalaryTable<tSalaryRulesRow>
        {
            public tSalaryRulesDataTable() : base("tSalaryRules", ("x_", typeof(int)), ("xSalaryPriceUnit", typeof(decimal)),
                ("xDutyPriceUnitIsDaily", typeof(bool)), ("xHasInsurance", typeof(bool)), ("xHasTax", typeof(bool)),
                ("xBadWeatherPrice", typeof(decimal)), ("xAttractionPrice", typeof(decimal)), ("xChildPrice", typeof(decimal)),
                ("xHousingPrice", typeof(decimal)), ("xFoodPrice", typeof(decimal))) { }
        }

        /// <summary>The salary rules of a person (x_ = the person's id).</summary>
        public class tSalaryRulesRow : DataRow
        {
            internal tSalaryRulesRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// The getters cast the stored value directly, so a DBNull in any column throws
            /// InvalidCastException. None of them has a setter.
            /// </summary>
            public int x_ { get { return (int)this["x_"]; } }
            public decimal xSalaryPriceUnit { get { return (decimal)this["xSalaryPriceUnit"]; } }
            public bool xDutyPriceUnitIsDaily { get { return (bool)this["xDutyPriceUnitIsDaily"]; } }
            public bool xHasInsurance { get { return (bool)this["xHasInsurance"]; } }
            public bool xHasTax { get { return (bool)this["xHasTax"]; } }
            public decimal xBadWeatherPrice { get { return (decimal)this["xBadWeatherPrice"]; } }
            public decimal xAttractionPrice { get { return (decimal)this["xAttractionPrice"]; } }
            public decimal xChildPrice { get { return (decimal)this["xChildPrice"]; } }
            public decimal xHousingPrice { get { return (decimal)this["xHousingPrice"]; } }
            public decimal xFoodPrice { get { return (decimal)this["xFoodPrice"]; } }
        }
    }
}

namespace Salary.dsSalaryTableAdapters
{
    public class _SearchTitle_SelectTableAdapter : TableAdapter
    {
        public int Fill(DataTable table, int xWithAll, int xCategory)
        {
            return Fill(table, "dbo._SearchTitle_Select", CommandType.StoredProcedure, "@xWithAll", xWithAll, "@xCategory", xCategory);
        }
    }

    public class spPersonel_ComboTableAdapter : TableAdapter
    {
        public int Fill(DataTable table)
        {
            return Fill(table, "dbo.spPersonel_Combo", CommandType.StoredProcedure);
        }
    }

    /// <summary>The payroll rows of a year and month.</summary>
    public class tSalaryTableAdapter : TableAdapter
    {
        public int Fill(dsSalary.tSalaryDataTable table, int xYear, int xMonth)
        {
            // The column list comes from a new tSalaryDataTable, not from the table passed in, so
            // columns added to that table at run time are not selected. With the arrays above this
            // gives SELECT x_, xPersonel_, xYear, xMonth, …, xSalaryDuty.
            string columns = string.Join(", ", new dsSalary.tSalaryDataTable().Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Only rows of the given year and month are read, sorted by x_; xMonth is sent as an
            // int parameter.
            return Fill(table, "SELECT " + columns + " FROM dbo.tSalary WHERE xYear = @xYear AND xMonth = @xMonth ORDER BY x_", CommandType.Text,
                "@xYear", xYear, "@xMonth", xMonth);
        }

        public int Update(dsSalary dataSet)
        {
            // Only tSalary is saved; the rules, personnel and titles tables are not written here.
            return Update(dataSet.tSalary);
        }
    }

    public class tSalaryRulesTableAdapter : TableAdapter
    {
        public int Fill(DataTable table)
        {
            // The whole rules table is read with no WHERE clause.
            return Fill(table, "SELECT x_, xSalaryPriceUnit, xDutyPriceUnitIsDaily, xHasInsurance, xHasTax, xBadWeatherPrice, xAttractionPrice, " +
                "xChildPrice, xHousingPrice, xFoodPrice FROM dbo.tSalaryRules", CommandType.Text);
        }
    }

    /// <summary>
    /// Carries only settings and the tSalary adapter; no update runs in it.
    /// </summary>
    public class TableAdapterManager : Component
    {
        public enum UpdateOrderOption { InsertUpdateDelete, UpdateInsertDelete }

        public bool BackupDataSetBeforeUpdate { get; set; }
        public UpdateOrderOption UpdateOrder { get; set; }
        public tSalaryTableAdapter tSalaryTableAdapter { get; set; }
    }
}
