/*
 * Builds the order screen's DataSet from one generic table class, Table<R>, whose constructor
 * turns alternating name and type arguments into columns. Subclasses pass their column list and
 * pick a row class; the row classes give typed reads of a few fields. spOrder_Select and xPrint
 * are two instances of the same class, so they share one schema and each has its own negative key
 * counter. The combo and path tables have no key, so Rows.Find can't be used on them. The two
 * tables built straight from Table<DataRow> hold plain DataRow objects and are exposed only as
 * DataTable.
 */
using System;
using System.Data;

namespace Peyk.Forms.ds
{
    /// <summary>
    /// Typed DataSet of the order screen (frmOrder): the orders (spOrder_Select, saved by
    /// spOrder_Insert/Update/Delete), the customers, known callers, drivers, routes and order kinds it
    /// picks from, the drivers' check-in (spDriverIo_Select) and the orders to print (xPrint).
    /// </summary>
    public class dsOrder : DataSet
    {
        public dsOrder()
        {
            DataSetName = "dsOrder";
            Tables.Add(spOrder_Select = new spOrder_SelectDataTable("spOrder_Select"));
            // xPrint gets its own instance, so rows added there count down from -1 independently
            // of spOrder_Select.
            Tables.Add(xPrint = new spOrder_SelectDataTable("xPrint"));
            Tables.Add(spShare_Combo = new spShare_ComboDataTable());
            Tables.Add(spTell_Combo = new spTell_ComboDataTable());
            Tables.Add(spDriver_Combo = new spDriver_ComboDataTable());
            Tables.Add(spPath_Select = new spPath_SelectDataTable());
            // Passing the pairs inline avoids a subclass; the properties then expose these tables
            // only as DataTable, with no column properties.
            Tables.Add(spOrderKind_Combo = new Table<DataRow>("spOrderKind_Combo", "ID", typeof(int), "xTitle", typeof(string), "Expense", typeof(decimal)));
            Tables.Add(spDriverIo_Select = new Table<DataRow>("spDriverIo_Select", "x_", typeof(int), "Driver", typeof(int), "xName", typeof(string), "xTime", typeof(string)));
        }

        public spOrder_SelectDataTable spOrder_Select { get; }
        public spOrder_SelectDataTable xPrint { get; }
        public spShare_ComboDataTable spShare_Combo { get; }
        public spTell_ComboDataTable spTell_Combo { get; }
        public spDriver_ComboDataTable spDriver_Combo { get; }
        public spPath_SelectDataTable spPath_Select { get; }
        public DataTable spOrderKind_Combo { get; }
        public DataTable spDriverIo_Select { get; }

        /// <summary>A table of rows of type R, made of (name, type) pairs.</summary>
        public class Table<R> : TypedTableBase<R> where R : DataRow
        {
            /// <summary>
            /// The arguments are read as (name, type) pairs: ("ID", typeof(int), "xTitle",
            /// typeof(string)) adds ID at i=0, adds xTitle at i=2, and stops at i=4. An odd count
            /// throws IndexOutOfRangeException on columns[i + 1], and a misplaced argument throws
            /// InvalidCastException.
            /// </summary>
            public Table(string name, params object[] columns) : base()
            {
                TableName = name;
                for (int i = 0; i < columns.Length; i += 2)
                    Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }

            /// <summary>
            /// NewRow and Fill make rows of this type, so the rows of a
            /// Table&lt;spTell_ComboRow&gt; can be cast to spTell_ComboRow.
            /// </summary>
            protected override Type GetRowType() { return typeof(R); }

            /// <summary>
            /// Clone and Copy start from the table made here, which has only the name and gets none
            /// of the constructor's pairs.
            /// </summary>
            protected override DataTable CreateInstance() { return new Table<R>(TableName); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Plain DataRow tables take the base path. Any other R needs a public constructor
                // taking a DataRowBuilder, as the row classes below have, or Activator throws a
                // MissingMethodException.
                return typeof(R) == typeof(DataRow) ? base.NewRowFromBuilder(builder) : (R)Activator.CreateInstance(typeof(R), builder);
            }
        }

        public class spOrder_SelectDataTable : Table<DataRow>
        {
            public spOrder_SelectDataTable(string name) : base(name,
                "x_", typeof(int), "xNo", typeof(string), "xDate", typeof(string), "xTime", typeof(string),
                "xPeriod_", typeof(int), "xShareOrder_", typeof(int), "xPath_", typeof(int), "xDriver_", typeof(int),
                "xOrderKind_", typeof(int), "xType", typeof(string), "xCourier", typeof(string), "xAddress", typeof(string),
                "xShareTitle", typeof(string), "xPathText", typeof(string), "xCommodity", typeof(string),
                "xServicePrice", typeof(long), "xFarePrice", typeof(long), "xTotalPrice", typeof(long),
                "xCommission", typeof(decimal), "xServiceStatus", typeof(int), "xPeyamentKind", typeof(int))
            {
                // New orders get x_ values -1, -2, -3 and so on, and as the primary key x_ must be
                // unique and non-null.
                DataColumn id = Columns["x_"];
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                PrimaryKey = new[] { id };
            }

            /// <summary>
            /// Each property looks its column up by name on every call, so a name missing from the
            /// constructor's pairs makes it return null.
            /// </summary>
            public DataColumn xShareOrder_Column => Columns["xShareOrder_"];
            public DataColumn xServicePriceColumn => Columns["xServicePrice"];
            public DataColumn xFarePriceColumn => Columns["xFarePrice"];
            public DataColumn xDateColumn => Columns["xDate"];
            public DataColumn xPeriod_Column => Columns["xPeriod_"];
            public DataColumn xNoColumn => Columns["xNo"];
            public DataColumn xDriver_Column => Columns["xDriver_"];
            public DataColumn xPath_Column => Columns["xPath_"];
            public DataColumn xServiceStatusColumn => Columns["xServiceStatus"];
            public DataColumn xPeyamentKindColumn => Columns["xPeyamentKind"];
            public DataColumn xTimeColumn => Columns["xTime"];
        }

        public class spShare_ComboDataTable : Table<spShare_ComboRow>
        {
            public spShare_ComboDataTable() : base("spShare_Combo", "ID", typeof(int), "x_", typeof(int), "X", typeof(int),
                "xTitle", typeof(string), "ShareOrder", typeof(string), "ReciveAddress", typeof(string), "ComAddress", typeof(string),
                "xThirdPersonChar", typeof(string), "xPersonStatus", typeof(string), "xTell", typeof(string)) { }
        }

        public class spShare_ComboRow : DataRow
        {
            public spShare_ComboRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These casts throw InvalidCastException when the field is DBNull.
            /// </summary>
            public int ID => (int)this["ID"];
            public int x_ => (int)this["x_"];
            public int X => (int)this["X"];
        }

        public class spTell_ComboDataTable : Table<spTell_ComboRow>
        {
            public spTell_ComboDataTable() : base("spTell_Combo", "xNum", typeof(string), "xTitle", typeof(string),
                "xAddress", typeof(string), "xKey_", typeof(string)) { }
        }

        public class spTell_ComboRow : DataRow
        {
            public spTell_ComboRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Unlike the int casts above, ToString reads a DBNull field as an empty text instead
            /// of throwing.
            /// </summary>
            public string xNum => this["xNum"].ToString();
            public string xTitle => this["xTitle"].ToString();
            public string xAddress => this["xAddress"].ToString();
            public string xKey_ => this["xKey_"].ToString();
        }

        public class spDriver_ComboDataTable : Table<spDriver_ComboRow>
        {
            public spDriver_ComboDataTable() : base("spDriver_Combo", "Id", typeof(int), "X", typeof(int), "xName", typeof(string),
                "xFirstPersonChar", typeof(string), "xAddress", typeof(string), "xTell", typeof(string),
                "xTellHome", typeof(string), "xPersonStatus", typeof(string)) { }
        }

        public class spDriver_ComboRow : DataRow
        {
            public spDriver_ComboRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// The property and column are spelled Id here, while the other tables use ID.
            /// </summary>
            public int Id => (int)this["Id"];
            public int X => (int)this["X"];
        }

        public class spPath_SelectDataTable : Table<spPath_SelectRow>
        {
            public spPath_SelectDataTable() : base("spPath_Select", "x_", typeof(int), "ID", typeof(int), "Name", typeof(string),
                "Tel", typeof(string), "Tariff", typeof(long)) { }
        }

        public class spPath_SelectRow : DataRow
        {
            public spPath_SelectRow(DataRowBuilder rb) : base(rb) { }
            public int x_ => (int)this["x_"];
        }
    }
}
