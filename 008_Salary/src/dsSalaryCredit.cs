/*
 * Models one salary document: a header row and its detail rows, one per person's account, plus the
 * account, code, month, leave and person look-ups the form loads. A relation links the header's x_
 * to each detail's xSalaryCredit_. Header and details are filled from stored procedures but saved
 * to plain tables. Each Update writes every column of its table except a fixed exclusion list, so
 * a new column is written unless it is excluded. A separate call registers the document's
 * accounting article and returns its number as an untyped object.
 */
using System;
using System.Data;
using System.Linq;

namespace Salary
{
    /// <summary>
    /// Typed DataSet of frmSalaryCredit: a salary document (spSalaryCredit_Select, saved to
    /// tSalaryCredit) and its rows, one per person's account (spSalaryCreditDetails_Select, saved
    /// to tSalaryCreditDetails), with the look-ups the form fills. Amounts are whole numbers (the
    /// form parses them with long.TryParse).
    /// </summary>
    public class dsSalaryCredit : DataSet
    {
        /// <summary>
        /// Money columns of the detail rows, all typed long. The array is internal, so code in the
        /// same assembly can use the same list. Every name must match a detail column, since Zero
        /// receives them by name.
        /// </summary>
        internal static readonly string[] Amounts = { "xSalaryBasePrice", "xAddPrice", "xLateFine", "xInsurancePrice", "xLeaderPrice",
            "xRewardPrice", "xIncPrice", "xOtherDecrementPrice", "xCreditPrice" };

        public dsSalaryCredit()
        {
            DataSetName = "dsSalaryCredit";
            Tables.Add(new spSalaryCredit_SelectDataTable());
            Tables.Add(new spSalaryCreditDetails_SelectDataTable());
            Tables.Add(new tPersonAccountDataTable());
            Tables.Add(new spCode_ComboSimpleDataTable());
            Tables.Add(new _SearchTitle_SelectDataTable());
            Tables.Add(new spSalaryLeaveDaysReportDataTable());
            Tables.Add(new vShowPersonsDataTable());
            // Added after both tables, because a relation needs columns of tables already in this
            // DataSet. With the default constraints, each header x_ must be unique and a detail's
            // xSalaryCredit_ must match an existing header x_ or be null. Headers are therefore
            // filled before details, and deleting a header cascades to its details.
            Relations.Add("FK_spSalaryCredit_Select_spSalaryCreditDetails_Select", spSalaryCredit_Select.Columns["x_"],
                spSalaryCreditDetails_Select.Columns["xSalaryCredit_"]);
        }

        /// <summary>
        /// Each property casts the table found under its name; the names match the ones passed to
        /// the table constructors.
        /// </summary>
        public spSalaryCredit_SelectDataTable spSalaryCredit_Select { get { return (spSalaryCredit_SelectDataTable)Tables["spSalaryCredit_Select"]; } }
        public spSalaryCreditDetails_SelectDataTable spSalaryCreditDetails_Select { get { return (spSalaryCreditDetails_SelectDataTable)Tables["spSalaryCreditDetails_Select"]; } }
        public tPersonAccountDataTable tPersonAccount { get { return (tPersonAccountDataTable)Tables["tPersonAccount"]; } }
        public spCode_ComboSimpleDataTable spCode_ComboSimple { get { return (spCode_ComboSimpleDataTable)Tables["spCode_ComboSimple"]; } }
        public _SearchTitle_SelectDataTable _SearchTitle_Select { get { return (_SearchTitle_SelectDataTable)Tables["_SearchTitle_Select"]; } }
        public spSalaryLeaveDaysReportDataTable spSalaryLeaveDaysReport { get { return (spSalaryLeaveDaysReportDataTable)Tables["spSalaryLeaveDaysReport"]; } }
        public vShowPersonsDataTable vShowPersons { get { return (vShowPersonsDataTable)Tables["vShowPersons"]; } }

        /// <summary>The document's header; xBirthDate is bound by a hidden date box only.</summary>
        public class spSalaryCredit_SelectDataTable : SalaryTable<DataRow>
        {
            /// <summary>
            /// xMonth is an int here, unlike tSalary's text month. xSumPrice is a long, like the
            /// detail amounts.
            /// </summary>
            public spSalaryCredit_SelectDataTable() : base("spSalaryCredit_Select", ("x_", typeof(int)), ("xPeriod_", typeof(int)),
                ("xDate", typeof(string)), ("xYear", typeof(int)), ("xMonth", typeof(int)), ("xDescription", typeof(string)),
                ("xDocNo", typeof(int)), ("xSumPrice", typeof(long)), ("xIsCredit", typeof(int)), ("xUser_Creator_", typeof(int)),
                ("xUser_Editor_", typeof(int)), ("xArticle_", typeof(int)), ("xBirthDate", typeof(string)))
            {
                Key();
                // The 0L literal matches the long column, so a new header starts with a sum of 0
                // rather than DBNull.
                Columns["xSumPrice"].DefaultValue = 0L;
            }

            public DataColumn xPeriod_Column { get { return Columns["xPeriod_"]; } }
            public DataColumn xDateColumn { get { return Columns["xDate"]; } }
            public DataColumn xYearColumn { get { return Columns["xYear"]; } }
            public DataColumn xMonthColumn { get { return Columns["xMonth"]; } }
            public DataColumn xDocNoColumn { get { return Columns["xDocNo"]; } }
            public DataColumn xIsCreditColumn { get { return Columns["xIsCredit"]; } }
            public DataColumn xUser_Creator_Column { get { return Columns["xUser_Creator_"]; } }
            public DataColumn xUser_Editor_Column { get { return Columns["xUser_Editor_"]; } }
        }

        /// <summary>The rows of a document; xCode and xCode_Name come from the account (xCode_).</summary>
        public class spSalaryCreditDetails_SelectDataTable : SalaryTable<spSalaryCreditDetails_SelectRow>
        {
            /// <summary>
            /// Amounts are long, while the day price, hours and delays are decimal and xLeaveHour
            /// is a TimeSpan. Of the day counts, only xActivityDays is left out of the Zero calls
            /// below.
            /// </summary>
            public spSalaryCreditDetails_SelectDataTable() : base("spSalaryCreditDetails_Select", ("x_", typeof(int)),
                ("xSalaryCredit_", typeof(int)), ("xRow", typeof(int)), ("xCode_", typeof(int)), ("xCode", typeof(string)),
                ("xCode_Name", typeof(string)), ("xPersonelNo", typeof(string)), ("xSalaryBasePrice", typeof(long)),
                ("xSalaryDayPrice", typeof(decimal)), ("xActivityDays", typeof(int)), ("xAddHoure", typeof(decimal)), ("xAddPrice", typeof(long)),
                ("xLeaveDays", typeof(int)), ("xLeaveHour", typeof(TimeSpan)), ("xAbsentDays", typeof(int)), ("xEntryDelay", typeof(decimal)),
                ("xLeavingSooner", typeof(decimal)), ("xLateFine", typeof(long)), ("xInsurancePrice", typeof(long)), ("xLeaderPrice", typeof(long)),
                ("xRewardPrice", typeof(long)), ("xIncPrice", typeof(long)), ("xOtherDecrementPrice", typeof(long)), ("xCreditPrice", typeof(long)))
            {
                Key();
                Zero(Amounts);
                // The non-money numbers are treated the same way as Amounts: xSalaryDayPrice,
                // xAddHoure, xEntryDelay and xLeavingSooner are decimal, while xLeaveDays and
                // xAbsentDays are int.
                Zero("xSalaryDayPrice", "xAddHoure", "xLeaveDays", "xAbsentDays", "xEntryDelay", "xLeavingSooner");
            }

            public DataColumn xRowColumn { get { return Columns["xRow"]; } }
            public DataColumn xSalaryBasePriceColumn { get { return Columns["xSalaryBasePrice"]; } }
            public DataColumn xSalaryDayPriceColumn { get { return Columns["xSalaryDayPrice"]; } }
            public DataColumn xActivityDaysColumn { get { return Columns["xActivityDays"]; } }
            public DataColumn xAddHoureColumn { get { return Columns["xAddHoure"]; } }
            public DataColumn xAddPriceColumn { get { return Columns["xAddPrice"]; } }
            public DataColumn xAbsentDaysColumn { get { return Columns["xAbsentDays"]; } }
            public DataColumn xEntryDelayColumn { get { return Columns["xEntryDelay"]; } }
            public DataColumn xLeavingSoonerColumn { get { return Columns["xLeavingSooner"]; } }
            public DataColumn xLateFineColumn { get { return Columns["xLateFine"]; } }
            public DataColumn xInsurancePriceColumn { get { return Columns["xInsurancePrice"]; } }
            public DataColumn xLeaderPriceColumn { get { return Columns["xLeaderPrice"]; } }
            public DataColumn xRewardPriceColumn { get { return Columns["xRewardPrice"]; } }
            public DataColumn xIncPriceColumn { get { return Columns["xIncPrice"]; } }
            public DataColumn xOtherDecrementPriceColumn { get { return Columns["xOtherDecrementPrice"]; } }
            public DataColumn xCreditPriceColumn { get { return Columns["xCreditPrice"]; } }
        }

        public class spSalaryCreditDetails_SelectRow : DataRow
        {
            internal spSalaryCreditDetails_SelectRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// x_ has no setter; xRow, xCode_, xCode and xCode_Name can be set, so a row can be
            /// numbered and given an account in code. The int getters throw on DBNull, while the
            /// string getters use as and return null.
            /// </summary>
            public int x_ { get { return (int)this["x_"]; } }
            public int xRow { get { return (int)this["xRow"]; } set { this["xRow"] = value; } }
            public int xCode_ { get { return (int)this["xCode_"]; } set { this["xCode_"] = value; } }
            public string xCode { get { return this["xCode"] as string; } set { this["xCode"] = value; } }
            public string xCode_Name { get { return this["xCode_Name"] as string; } set { this["xCode_Name"] = value; } }
        }

        /// <summary>The accounts of the persons of a type, with their base salary.</summary>
        public class tPersonAccountDataTable : SalaryTable<tPersonAccountRow>
        {
            /// <summary>
            /// Same source and columns as vShowPersons, plus xSalaryBasePrice, typed long like the
            /// detail column of the same name.
            /// </summary>
            public tPersonAccountDataTable() : base("tPersonAccount", ("xCode_", typeof(int)), ("xCode", typeof(string)),
                ("xFullName", typeof(string)), ("xSalaryBasePrice", typeof(long)), ("xPersonelNo", typeof(string))) { }
        }

        public class tPersonAccountRow : DataRow
        {
            internal tPersonAccountRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Only the account id and code are typed; the name, salary and personnel number are
            /// read through the table's columns.
            /// </summary>
            public int xCode_ { get { return (int)this["xCode_"]; } }
            public string xCode { get { return this["xCode"] as string; } }
        }

        public class spCode_ComboSimpleDataTable : SalaryTable<spCode_ComboSimpleRow>
        {
            public spCode_ComboSimpleDataTable() : base("spCode_ComboSimple", ("xCode_", typeof(int)), ("xCode", typeof(string)),
                ("xFullName", typeof(string))) { }
        }

        public class spCode_ComboSimpleRow : DataRow
        {
            internal spCode_ComboSimpleRow(DataRowBuilder rb) : base(rb) { }

            public int xCode_ { get { return (int)this["xCode_"]; } }
            public string xCode { get { return this["xCode"] as string; } }
            public string xFullName { get { return this["xFullName"] as string; } }
        }

        /// <summary>The month titles; xIntValue is the month (the form casts it to int).</summary>
        public class _SearchTitle_SelectDataTable : SalaryTable<DataRow>
        {
            /// <summary>
            /// xIntValue is an int here, while dsSalary's table of the same name holds it as text;
            /// both are filled by dbo._SearchTitle_Select.
            /// </summary>
            public _SearchTitle_SelectDataTable() : base("_SearchTitle_Select", ("x_", typeof(int)), ("xIntValue", typeof(int)),
                ("xCharValue", typeof(string)), ("xTitle", typeof(string))) { }
        }

        /// <summary>Leave days and hours per account over the period's documents (a report's data).</summary>
        public class spSalaryLeaveDaysReportDataTable : SalaryTable<DataRow>
        {
            /// <summary>
            /// xLeaveHour is a TimeSpan, like the detail column of the same name, and xLeaveDays is
            /// an int.
            /// </summary>
            public spSalaryLeaveDaysReportDataTable() : base("spSalaryLeaveDaysReport", ("xCode_", typeof(int)), ("xCode", typeof(string)),
                ("xCode_Name", typeof(string)), ("xLeaveDays", typeof(int)), ("xLeaveHour", typeof(TimeSpan))) { }
        }

        public class vShowPersonsDataTable : SalaryTable<vShowPersonsRow>
        {
            public vShowPersonsDataTable() : base("vShowPersons", ("xCode_", typeof(int)), ("xCode", typeof(string)),
                ("xFullName", typeof(string)), ("xPersonelNo", typeof(string))) { }
        }

        public class vShowPersonsRow : DataRow
        {
            internal vShowPersonsRow(DataRowBuilder rb) : base(rb) { }

            public int xCode_ { get { return (int)this["xCode_"]; } }
        }
    }
}

namespace Salary.dsSalaryCreditTableAdapters
{
    /// <summary>A document's header (dbo.spSalaryCredit_Select), saved to dbo.tSalaryCredit.</summary>
    public class spSalaryCredit_SelectTableAdapter : TableAdapter
    {
        public int Fill(dsSalaryCredit.spSalaryCredit_SelectDataTable table, int? x_)
        {
            // x_ is nullable and goes to the procedure as given.
            return Fill(table, "dbo.spSalaryCredit_Select", CommandType.StoredProcedure, "@x_", x_);
        }

        public int Update(dsSalaryCredit.spSalaryCredit_SelectDataTable table)
        {
            // Writes to tSalaryCredit every header column except x_, xArticle_ and xBirthDate.
            // With the columns above, that is the ten from xPeriod_ to xUser_Editor_. A column
            // added to the table is written too, unless it is added to this list.
            return Update(table, "tSalaryCredit", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                .Where(c => c != "x_" && c != "xArticle_" && c != "xBirthDate").ToArray());
        }

        /// <summary>Registers the document's accounting article (dbo.spSalaryCredit_RegArticle); gives its number.</summary>
        public object spSalaryCredit_RegArticle(int x_)
        {
            // A new table takes the procedure's result, so a result of any shape can be read.
            DataTable result = new DataTable();
            Fill(result, "dbo.spSalaryCredit_RegArticle", CommandType.StoredProcedure, "@x_", x_);
            // Returns the first cell of the first row, or null when the procedure returns no rows.
            // A database NULL in that cell comes back as DBNull.Value, so callers must handle both
            // cases.
            return result.Rows.Count == 0 ? null : result.Rows[0][0];
        }
    }

    /// <summary>A document's rows (dbo.spSalaryCreditDetails_Select), saved to dbo.tSalaryCreditDetails.</summary>
    public class spSalaryCreditDetails_SelectTableAdapter : TableAdapter
    {
        public int Fill(dsSalaryCredit.spSalaryCreditDetails_SelectDataTable table, int? xSalaryCredit_, int xCode_)
        {
            // Rows are selected by document and account together; both values go to the procedure
            // as given.
            return Fill(table, "dbo.spSalaryCreditDetails_Select", CommandType.StoredProcedure, "@xSalaryCredit_", xSalaryCredit_, "@xCode_", xCode_);
        }

        public int Update(dsSalaryCredit.spSalaryCreditDetails_SelectDataTable table)
        {
            // x_, xCode, xCode_Name and xPersonelNo are not written, so the other 20 of the 24
            // columns go to tSalaryCreditDetails. xSalaryCredit_ is among them, so each detail
            // carries its header's id into the saved row.
            return Update(table, "tSalaryCreditDetails", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                .Where(c => c != "x_" && c != "xCode" && c != "xCode_Name" && c != "xPersonelNo").ToArray());
        }
    }

    public class tPersonAccountTableAdapter : TableAdapter
    {
        public int Fill(dsSalaryCredit.tPersonAccountDataTable table, int xPersonType_)
        {
            // Both person queries read dbo.vShowPersons for one person type; this one also reads
            // the base salary.
            return Fill(table, "SELECT xCode_, xCode, xFullName, xSalaryBasePrice, xPersonelNo FROM dbo.vShowPersons WHERE xPersonType_ = @xPersonType_",
                CommandType.Text, "@xPersonType_", xPersonType_);
        }
    }

    public class spCode_ComboSimpleTableAdapter : TableAdapter
    {
        public int Fill(dsSalaryCredit.spCode_ComboSimpleDataTable table, int xWithAll, int xWithNull, int xLevel_, int xNature,
            int xShowParentCode, int xIsPerson, int xRegedInArticle)
        {
            // The seven flags are passed in the order of the method's arguments, each under its
            // own parameter name.
            return Fill(table, "dbo.spCode_ComboSimple", CommandType.StoredProcedure, "@xWithAll", xWithAll, "@xWithNull", xWithNull,
                "@xLevel_", xLevel_, "@xNature", xNature, "@xShowParentCode", xShowParentCode, "@xIsPerson", xIsPerson,
                "@xRegedInArticle", xRegedInArticle);
        }
    }

    public class _SearchTitle_SelectTableAdapter : TableAdapter
    {
        public int Fill(DataTable table, int xWithAll, int xCategory)
        {
            return Fill(table, "dbo._SearchTitle_Select", CommandType.StoredProcedure, "@xWithAll", xWithAll, "@xCategory", xCategory);
        }
    }

    public class spSalaryLeaveDaysReportTableAdapter : TableAdapter
    {
        public int Fill(DataTable table, int xPeriod_)
        {
            // The report is filtered by xPeriod_ alone.
            return Fill(table, "dbo.spSalaryLeaveDaysReport", CommandType.StoredProcedure, "@xPeriod_", xPeriod_);
        }
    }

    public class vShowPersonsTableAdapter : TableAdapter
    {
        public int Fill(dsSalaryCredit.vShowPersonsDataTable table, int xPersonType_)
        {
            // Uses the same filter as tPersonAccountTableAdapter.Fill, without the salary column.
            return Fill(table, "SELECT xCode_, xCode, xFullName, xPersonelNo FROM dbo.vShowPersons WHERE xPersonType_ = @xPersonType_",
                CommandType.Text, "@xPersonType_", xPersonType_);
        }
    }
}
