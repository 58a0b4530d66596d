/*
 * Builds the production voucher's tables in code: the header, its two line tables, the shared
 * costs, three look-up lists, two formula-line tables and a user list. The constructor adds each
 * table under a fixed name, and each property reads it back by that name and casts it, so a
 * renamed table must change in both places. The static Table helper adds (name, type) column pairs
 * and returns the same table, so it serves both fresh tables and the nested classes building
 * themselves. No relation links the header to its lines; their xProductFactor_ is kept in step
 * only by the header adapter's Update.
 */
using System;
using System.Data;

namespace Product.Input.ds
{
    /// <summary>
    /// The DataSet of the production voucher (frmProductFactor): the voucher (spProductFactor_Select)
    /// with its consumed materials, by-products and shared costs, the formula lines it copies
    /// (spProductDetails_Select, spProductDerives_Select), and the look-up lists; SelectProduct
    /// uses only the formula list spProduct_Combo (formula id x_, the product's code and name,
    /// the formula's overhead).
    /// </summary>
    public partial class dsProductFactor : DataSet
    {
        public dsProductFactor()
        {
            DataSetName = "dsProductFactor";
            Tables.Add(new spProductFactor_SelectDataTable());
            // Both line tables share one class and differ only in the name passed here. The
            // properties below and the header adapter's Update look that name up, so the name
            // alone decides whether a row is a consumed material or a by-product.
            Tables.Add(new spProductFactorDetails_SelectDataTable("spProductFactorDetails_Select"));
            Tables.Add(new spProductFactorDetails_SelectDataTable("spProductFactorDerives_Select"));
            Tables.Add(new spProductFactorCostSharedDataTable());
            Tables.Add(new spProduct_ComboDataTable());
            Tables.Add(new spMatter_ComboDataTable());
            Tables.Add(new spDepot_ComboDataTable());
            // FormulaLines builds a new table on each call, so the two formula-line tables never
            // share a column object; a DataColumn can belong to only one table.
            Tables.Add(FormulaLines("spProductDetails_Select"));
            Tables.Add(FormulaLines("spProductDerives_Select"));
            // The user list has no typed property and is reached through Tables["SecUser_Combo"].
            Tables.Add(Table(new DataTable("SecUser_Combo"), "x_", typeof(int), "xUserName", typeof(string)));
        }

        /// <summary>
        /// Each property looks its table up by name and casts it. It throws InvalidCastException if
        /// a table of another class sits under that name, and returns null if no table has that
        /// name.
        /// </summary>
        public spProductFactor_SelectDataTable spProductFactor_Select { get { return (spProductFactor_SelectDataTable)Tables["spProductFactor_Select"]; } }
        public spProductFactorDetails_SelectDataTable spProductFactorDetails_Select { get { return (spProductFactorDetails_SelectDataTable)Tables["spProductFactorDetails_Select"]; } }
        public spProductFactorDetails_SelectDataTable spProductFactorDerives_Select { get { return (spProductFactorDetails_SelectDataTable)Tables["spProductFactorDerives_Select"]; } }
        public spProductFactorCostSharedDataTable spProductFactorCostShared { get { return (spProductFactorCostSharedDataTable)Tables["spProductFactorCostShared"]; } }
        public spProduct_ComboDataTable spProduct_Combo { get { return (spProduct_ComboDataTable)Tables["spProduct_Combo"]; } }
        public spMatter_ComboDataTable spMatter_Combo { get { return (spMatter_ComboDataTable)Tables["spMatter_Combo"]; } }
        public spDepot_ComboDataTable spDepot_Combo { get { return (spDepot_ComboDataTable)Tables["spDepot_Combo"]; } }
        public DataTable spProductDetails_Select { get { return Tables["spProductDetails_Select"]; } }
        public DataTable spProductDerives_Select { get { return Tables["spProductDerives_Select"]; } }

        /// <summary>t with these (name, type) column pairs.</summary>
        static T Table<T>(T t, params object[] columns) where T : DataTable
        {
            // Columns come in pairs, so the loop steps by two: ("x_", typeof(int), "xUserName",
            // typeof(string)) adds x_ as int, then xUserName as string. An odd count reads past
            // the end of the array on the last pair.
            for (int i = 0; i < columns.Length; i += 2)
                t.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            return t;
        }

        /// <summary>The lines of a formula (dbo.spProductDetails_Select / spProductDerives_Select).</summary>
        static DataTable FormulaLines(string name)
        {
            return Table(new DataTable(name), "x_", typeof(int), "xProduct_", typeof(int), "xMatter_", typeof(int), "xAmount", typeof(decimal),
                "xDepot_", typeof(int), "xPrice", typeof(long), "xMatterName", typeof(string), "xMatterCode", typeof(string), "xUnit_Name", typeof(string));
        }

        /// <summary>A voucher (tProductFactor). x_ counts down from -1 for new rows until the database gives the id.</summary>
        public class spProductFactor_SelectDataTable : TypedTableBase<spProductFactor_SelectRow>
        {
            public spProductFactor_SelectDataTable()
            {
                TableName = "spProductFactor_Select";
                // The money columns xExpense, xPrice and xPriceSum are long, xAmount is decimal
                // and xDate is a string. The header adapter sends them as BigInt, Decimal and Char
                // parameters, so column types and parameter types must change together.
                Table(this, "x_", typeof(int), "xNo", typeof(int), "xDate", typeof(string), "xProduct_", typeof(int), "xDepot_", typeof(int),
                    "xPrdDepot_", typeof(int), "xAmount", typeof(decimal), "xExpense", typeof(long), "xPrice", typeof(long),
                    "xPriceSum", typeof(long), "xUser_Creator_", typeof(int), "xUser_Editor_", typeof(int), "xPeriod_", typeof(int),
                    "xIsLocked", typeof(bool), "xRegistrationDate", typeof(DateTime), "xMatter_", typeof(int));
                // Seed -1 and step -1 give new rows -1, -2, -3 and so on. Lines of an unsaved
                // voucher carry that value in xProductFactor_ until the header is saved.
                Columns["x_"].AutoIncrement = true;
                Columns["x_"].AutoIncrementSeed = -1;
                Columns["x_"].AutoIncrementStep = -1;
                // A new voucher starts unlocked, with xExpense 0, unless the caller sets these
                // columns.
                Columns["xIsLocked"].DefaultValue = false;
                Columns["xExpense"].DefaultValue = 0L;
                // The key lets Rows.Find(id) locate a voucher and rejects a second row with the
                // same x_.
                PrimaryKey = new[] { Columns["x_"] };
            }

            public DataColumn xNoColumn { get { return Columns["xNo"]; } }
            public DataColumn xDateColumn { get { return Columns["xDate"]; } }
            public DataColumn xProduct_Column { get { return Columns["xProduct_"]; } }
            public DataColumn xDepot_Column { get { return Columns["xDepot_"]; } }
            public DataColumn xPrdDepot_Column { get { return Columns["xPrdDepot_"]; } }
            public DataColumn xAmountColumn { get { return Columns["xAmount"]; } }
            public DataColumn xPriceColumn { get { return Columns["xPrice"]; } }
            public DataColumn xPriceSumColumn { get { return Columns["xPriceSum"]; } }
            public DataColumn xUser_Creator_Column { get { return Columns["xUser_Creator_"]; } }
            public DataColumn xUser_Editor_Column { get { return Columns["xUser_Editor_"]; } }
            public DataColumn xPeriod_Column { get { return Columns["xPeriod_"]; } }

            /// <summary>
            /// CreateInstance makes Clone and Copy return this class. GetRowType and
            /// NewRowFromBuilder make NewRow and loaded rows spProductFactor_SelectRow instances.
            /// </summary>
            protected override DataTable CreateInstance() { return new spProductFactor_SelectDataTable(); }
            protected override Type GetRowType() { return typeof(spProductFactor_SelectRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new spProductFactor_SelectRow(builder); }
        }

        public class spProductFactor_SelectRow : DataRow
        {
            internal spProductFactor_SelectRow(DataRowBuilder rb) : base(rb) { }
        }

        /// <summary>The materials (spProductFactorDetails_Select) or by-products (spProductFactorDerives_Select) of a voucher.</summary>
        public class spProductFactorDetails_SelectDataTable : DataTable
        {
            public spProductFactorDetails_SelectDataTable(string name) : base(name)
            {
                // xDepotNo, xMatterCode, xMatterName, xUnit_Name and xSum are display columns. The
                // line adapters send only xProductFactor_, xMatter_, xDepot_, xAmount and xPrice,
                // plus x_ on update and delete, so these values never go back to the database.
                Table(this, "x_", typeof(int), "xProductFactor_", typeof(int), "xMatter_", typeof(int), "xDepot_", typeof(int),
                    "xDepotNo", typeof(string), "xMatterCode", typeof(string), "xMatterName", typeof(string), "xUnit_Name", typeof(string),
                    "xAmount", typeof(decimal), "xPrice", typeof(long), "xSum", typeof(long));
                Columns["x_"].AutoIncrement = true;
                Columns["x_"].AutoIncrementSeed = -1;
                Columns["x_"].AutoIncrementStep = -1;
            }

            public DataColumn xMatter_Column { get { return Columns["xMatter_"]; } }
            public DataColumn xDepot_Column { get { return Columns["xDepot_"]; } }
            public DataColumn xAmountColumn { get { return Columns["xAmount"]; } }

            /// <summary>
            /// Passing TableName keeps the name in a clone, so a copy of the by-products table is
            /// still named spProductFactorDerives_Select.
            /// </summary>
            protected override DataTable CreateInstance() { return new spProductFactorDetails_SelectDataTable(TableName); }
        }

        /// <summary>The costs shared out to a voucher.</summary>
        public class spProductFactorCostSharedDataTable : TypedTableBase<spProductFactorCostSharedRow>
        {
            public spProductFactorCostSharedDataTable()
            {
                TableName = "spProductFactorCostShared";
                Table(this, "xDate", typeof(string), "xCode", typeof(string), "xCodeName", typeof(string), "xPriceShared", typeof(long));
            }

            protected override DataTable CreateInstance() { return new spProductFactorCostSharedDataTable(); }
            protected override Type GetRowType() { return typeof(spProductFactorCostSharedRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new spProductFactorCostSharedRow(builder); }
        }

        public class spProductFactorCostSharedRow : DataRow
        {
            internal spProductFactorCostSharedRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// A DBNull share reads as 0, so a sum over the rows skips empty shares: 1200, DBNull
            /// and 300 add up to 1500.
            /// </summary>
            public long xPriceShared { get { return this["xPriceShared"] == DBNull.Value ? 0 : (long)this["xPriceShared"]; } }
        }

        /// <summary>The production formulas (dbo.spProduct_Combo).</summary>
        public class spProduct_ComboDataTable : DataTable
        {
            public spProduct_ComboDataTable() : base("spProduct_Combo")
            {
                Table(this, "x_", typeof(int), "xMatterCode", typeof(string), "xMatterName", typeof(string), "xExpense", typeof(long));
            }

            /// <summary>
            /// Count is Rows.Count: the number of loaded formulas, which is 0 before Fill or after
            /// Clear.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            protected override DataTable CreateInstance() { return new spProduct_ComboDataTable(); }
        }

        /// <summary>The goods (dbo.spMatter_Combo).</summary>
        public class spMatter_ComboDataTable : TypedTableBase<spMatter_ComboRow>
        {
            public spMatter_ComboDataTable()
            {
                TableName = "spMatter_Combo";
                Table(this, "x_", typeof(int), "xMatterCode", typeof(string), "xMatterName", typeof(string), "xUnit_", typeof(int),
                    "xUnit_Name", typeof(string), "xBuyPrice", typeof(long));
            }

            protected override DataTable CreateInstance() { return new spMatter_ComboDataTable(); }
            protected override Type GetRowType() { return typeof(spMatter_ComboRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new spMatter_ComboRow(builder); }
        }

        public class spMatter_ComboRow : DataRow
        {
            internal spMatter_ComboRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// x_ is cast without a DBNull check, so it can be read only on rows whose x_ is set.
            /// </summary>
            public int x_ { get { return (int)this["x_"]; } }
        }

        /// <summary>The depots (dbo.spDepot_Combo).</summary>
        public class spDepot_ComboDataTable : TypedTableBase<spDepot_ComboRow>
        {
            public spDepot_ComboDataTable()
            {
                TableName = "spDepot_Combo";
                Table(this, "x_", typeof(int), "xDepotNo", typeof(string), "xDepot_Name", typeof(string));
            }

            protected override DataTable CreateInstance() { return new spDepot_ComboDataTable(); }
            protected override Type GetRowType() { return typeof(spDepot_ComboRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new spDepot_ComboRow(builder); }
        }

        public class spDepot_ComboRow : DataRow
        {
            internal spDepot_ComboRow(DataRowBuilder rb) : base(rb) { }
            public int x_ { get { return (int)this["x_"]; } }
        }
    }
}
