/*
 * Builds a DataSet holding a single table, spDriver_Select, whose columns are declared in the
 * table's constructor. The code column is the key and takes negative numbers for rows added before
 * saving. Three of the columns are kept as properties for binding and lookups; the others are
 * reached by name. The table and its key exist as soon as the DataSet is constructed.
 */
using System;
using System.Data;

namespace Peyk.Forms.ds
{
    /// <summary>
    /// Typed DataSet of the driver list: the rows of spDriver_Select, saved by
    /// spDriver_Insert/Update/Delete.
    /// </summary>
    public class dsDriver : DataSet
    {
        public dsDriver()
        {
            DataSetName = "dsDriver";
            // The table is created, registered in Tables and stored in the getter-only property in
            // one step, so the property and Tables["spDriver_Select"] are the same instance.
            Tables.Add(spDriver_Select = new spDriver_SelectDataTable());
        }

        public spDriver_SelectDataTable spDriver_Select { get; }

        public class spDriver_SelectDataTable : DataTable
        {
            public spDriver_SelectDataTable() : base("spDriver_Select")
            {
                // The code is the table's identity: new rows count down from -1 until the
                // insert brings back the saved code.
                xDriverCodeColumn = Columns.Add("xDriverCode", typeof(int));
                xDriverCodeColumn.AutoIncrement = true;
                xDriverCodeColumn.AutoIncrementSeed = -1;
                xDriverCodeColumn.AutoIncrementStep = -1;
                xDriverActorColumn = Columns.Add("xDriverActor", typeof(string));
                Columns.Add("xDriverTel", typeof(string));
                Columns.Add("xAsnRow", typeof(double));
                Columns.Add("xDriverGisName", typeof(string));
                Columns.Add("xDriverActorMBL", typeof(string));
                Columns.Add("xDriverAddress", typeof(string));
                Columns.Add("xDriverIsActive", typeof(bool));
                Columns.Add("xDriverSmsType", typeof(string));
                Columns.Add("xDriverSmsDate", typeof(string));
                Columns.Add("xDriverSmsTime", typeof(string));
                Columns.Add("xUserCode", typeof(long));
                xDriverNameColumn = Columns.Add("xDriverName", typeof(string));
                // With the code as primary key, Rows.Find works by code, and a second row with an
                // existing code throws a ConstraintException.
                PrimaryKey = new[] { xDriverCodeColumn };
            }

            /// <summary>
            /// Only these three columns have properties; any other column is read through Columns
            /// or the row indexer by its name.
            /// </summary>
            public DataColumn xDriverCodeColumn { get; }
            public DataColumn xDriverActorColumn { get; }
            public DataColumn xDriverNameColumn { get; }
        }
    }
}
