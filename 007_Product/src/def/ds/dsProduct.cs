/*
 * Builds the formula DataSet in code: the formula header, its consumed-item and by-product tables,
 * and the goods, product, depot, user, search-title and amount-type lists. Two relations tie the
 * header's x_ to each line table's xProduct_, so the DataSet itself keeps lines attached to their
 * formula. Table builds a new named table from (name, type) pairs, and AddColumns adds the same
 * pairs to an existing table, which lets the nested classes build themselves. Several lists are
 * plain DataTables reached only by name.
 */
using System;
using System.Data;

namespace Product.def.ds
{
    /// <summary>
    /// The DataSet of frmProduct (and frmProductFind's designer): a formula (spProduct_Select)
    /// with its consumed items and by-products (related by x_ -> xProduct_, so a new formula's
    /// id reaches its lines when it is saved), and the look-up lists the form fills.
    /// </summary>
    public partial class dsProduct : DataSet
    {
        public dsProduct()
        {
            DataSetName = "dsProduct";
            Tables.Add(new spProduct_SelectDataTable());
            Tables.Add(new spProductDetails_SelectDataTable("spProductDetails_Select"));
            Tables.Add(new spProductDetails_SelectDataTable("spProductDerives_Select"));
            Tables.Add(MatterTable("spMatter_Combo"));
            Tables.Add(new spMatterProduct_ComboDataTable());
            // The depot and user lists have no typed property; other code reaches them through
            // Tables by name.
            Tables.Add(Table("spDepot_Combo", "x_", typeof(int), "xDepotNo", typeof(string), "xDepot_Name", typeof(string)));
            Tables.Add(Table("SecUser_Combo", "x_", typeof(int), "xUserName", typeof(string)));
            Tables.Add(Table("_SearchTitle_Select", "x_", typeof(int), "xIntValue", typeof(int), "xCharValue", typeof(string), "xTitle", typeof(string)));
            Tables.Add(Table("tAmountType", "x_", typeof(int), "xAmountTypeName", typeof(string)));
            // Both tables must already be added before these relations. Relations.Add also creates
            // a foreign key constraint whose update and delete rules default to Cascade. When a
            // new formula's x_ changes from -1 to its saved id, its lines follow, and deleting a
            // formula deletes its lines in the DataSet. While constraints are enforced, a line
            // whose non-null xProduct_ matches no formula is rejected.
            Relations.Add("FK_spProduct_Select_spProductDetails_Select", spProduct_Select.Columns["x_"], spProductDetails_Select.Columns["xProduct_"]);
            Relations.Add("FK_spProduct_Select_spProductDerives_Select", spProduct_Select.Columns["x_"], spProductDerives_Select.Columns["xProduct_"]);
        }

        public spProduct_SelectDataTable spProduct_Select { get { return (spProduct_SelectDataTable)Tables["spProduct_Select"]; } }
        public spProductDetails_SelectDataTable spProductDetails_Select { get { return (spProductDetails_SelectDataTable)Tables["spProductDetails_Select"]; } }
        public spProductDetails_SelectDataTable spProductDerives_Select { get { return (spProductDetails_SelectDataTable)Tables["spProductDerives_Select"]; } }
        /// <summary>
        /// spMatter_Combo is a plain DataTable. spMatterProduct_Combo has the same six columns, but
        /// in its own class with a Count shortcut.
        /// </summary>
        public DataTable spMatter_Combo { get { return Tables["spMatter_Combo"]; } }
        public spMatterProduct_ComboDataTable spMatterProduct_Combo { get { return (spMatterProduct_ComboDataTable)Tables["spMatterProduct_Combo"]; } }
        public DataTable tAmountType { get { return Tables["tAmountType"]; } }

        /// <summary>A table of these (name, type) column pairs.</summary>
        static DataTable Table(string name, params object[] columns)
        {
            DataTable t = new DataTable(name);
            AddColumns(t, columns);
            return t;
        }

        static void AddColumns(DataTable t, params object[] columns)
        {
            // Steps by two over (name, type) pairs: ("x_", typeof(int), "xAmountTypeName",
            // typeof(string)) gives two columns. An odd count reads past the end of the array.
            for (int i = 0; i < columns.Length; i += 2)
                t.Columns.Add((string)columns[i], (Type)columns[i + 1]);
        }

        /// <summary>The goods list of spMatter_Combo.</summary>
        static DataTable MatterTable(string name)
        {
            return Table(name, "x_", typeof(int), "xMatterCode", typeof(string), "xMatterName", typeof(string),
                "xUnit_", typeof(int), "xUnit_Name", typeof(string), "xBuyPrice", typeof(long));
        }

        /// <summary>A formula (tProduct). x_ counts down from -1 for new rows until the database gives the id.</summary>
        public class spProduct_SelectDataTable : TypedTableBase<DataRow>
        {
            public spProduct_SelectDataTable()
            {
                TableName = "spProduct_Select";
                AddColumns(this, "x_", typeof(int), "xMatter_", typeof(int), "xRegistrationDate", typeof(DateTime), "xDate", typeof(string),
                    "xUser_Creator_", typeof(int), "xUser_Editor_", typeof(int), "xAmount", typeof(decimal), "xFinalValue", typeof(long),
                    "xExpense", typeof(long), "xIsWeightFormul", typeof(bool));
                // New formulas get x_ -1, -2 and so on. Lines of a new formula hold the same
                // negative value in xProduct_ until the cascade replaces it.
                Columns["x_"].AutoIncrement = true;
                Columns["x_"].AutoIncrementSeed = -1;
                Columns["x_"].AutoIncrementStep = -1;
                // A new formula is not a weight formula unless the caller sets xIsWeightFormul.
                Columns["xIsWeightFormul"].DefaultValue = false;
                // The key on x_ is the parent key that both relations use, and it lets Rows.Find
                // locate a formula by id.
                PrimaryKey = new[] { Columns["x_"] };
            }

            public DataColumn xMatter_Column { get { return Columns["xMatter_"]; } }
            public DataColumn xAmountColumn { get { return Columns["xAmount"]; } }
            public DataColumn xExpenseColumn { get { return Columns["xExpense"]; } }
            public DataColumn xUser_Creator_Column { get { return Columns["xUser_Creator_"]; } }
            public DataColumn xUser_Editor_Column { get { return Columns["xUser_Editor_"]; } }

            /// <summary>
            /// With no row-type overrides, rows of this TypedTableBase&lt;DataRow&gt; are plain
            /// DataRows; CreateInstance makes clones of this class.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new spProduct_SelectDataTable();
            }
        }

        /// <summary>The consumed items (spProductDetails_Select) or by-products (spProductDerives_Select) of a formula.</summary>
        public class spProductDetails_SelectDataTable : DataTable
        {
            public spProductDetails_SelectDataTable(string name) : base(name)
            {
                // Besides the formula-line columns, these lines carry a price type and an amount
                // type with their display names, and the depot name.
                AddColumns(this, "x_", typeof(int), "xProduct_", typeof(int), "xMatter_", typeof(int), "xAmount", typeof(decimal),
                    "xDepot_", typeof(int), "xPrice", typeof(long), "xPriceType", typeof(int), "xAmountType", typeof(int),
                    "xMatterName", typeof(string), "xMatterCode", typeof(string), "xUnit_Name", typeof(string),
                    "xPriceTypeName", typeof(string), "xAmountTypeName", typeof(string), "xDepot_Name", typeof(string));
                Columns["x_"].AutoIncrement = true;
                Columns["x_"].AutoIncrementSeed = -1;
                Columns["x_"].AutoIncrementStep = -1;
            }

            public DataColumn xMatter_Column { get { return Columns["xMatter_"]; } }
            public DataColumn xDepot_Column { get { return Columns["xDepot_"]; } }
            public DataColumn xPriceTypeColumn { get { return Columns["xPriceType"]; } }

            protected override DataTable CreateInstance()
            {
                // Passing TableName keeps a clone of the by-products table named
                // spProductDerives_Select.
                return new spProductDetails_SelectDataTable(TableName);
            }
        }

        /// <summary>The goods of the form's kind (products or combined goods) for the product picker.</summary>
        public class spMatterProduct_ComboDataTable : DataTable
        {
            public spMatterProduct_ComboDataTable() : base("spMatterProduct_Combo")
            {
                AddColumns(this, "x_", typeof(int), "xMatterCode", typeof(string), "xMatterName", typeof(string),
                    "xUnit_", typeof(int), "xUnit_Name", typeof(string), "xBuyPrice", typeof(long));
            }

            /// <summary>
            /// The number of loaded goods, which is 0 before the list is filled.
            /// </summary>
            public int Count { get { return Rows.Count; } }
        }
    }
}
