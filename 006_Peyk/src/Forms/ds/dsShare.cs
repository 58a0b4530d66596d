/*
 * Builds a DataSet of two tables, each with its columns declared in its constructor.
 * spShare_Select has four columns and no key. spShare_FindByShareCode is keyed on ID, which counts
 * down from -1 for rows added before saving, and keeps its code and name columns as properties.
 */
using System;
using System.Data;

namespace Peyk.Forms.ds
{
    /// <summary>
    /// Typed DataSet of the shares: the list (spShare_List) and the edited rows
    /// (spShare_SelectAll, saved by spShare_Insert/Update/Delete).
    /// </summary>
    public class dsShare : DataSet
    {
        public dsShare()
        {
            DataSetName = "dsShare";
            Tables.Add(spShare_Select = new spShare_SelectDataTable());
            Tables.Add(spShare_FindByShareCode = new spShare_FindByShareCodeDataTable());
        }

        public spShare_SelectDataTable spShare_Select { get; }
        public spShare_FindByShareCodeDataTable spShare_FindByShareCode { get; }

        public class spShare_SelectDataTable : DataTable
        {
            public spShare_SelectDataTable() : base("spShare_Select")
            {
                // With no key on this table, Rows.Find is unavailable and duplicate IDs are kept
                // as loaded.
                Columns.Add("ID", typeof(int));
                Columns.Add("xTitle", typeof(string));
                Columns.Add("xValue", typeof(long));
                Columns.Add("xDescription", typeof(string));
            }
        }

        public class spShare_FindByShareCodeDataTable : DataTable
        {
            public spShare_FindByShareCodeDataTable() : base("spShare_FindByShareCode")
            {
                // ID is kept in a local because PrimaryKey is set only after all columns exist.
                // New rows get -1, then -2, and so on.
                DataColumn id = Columns.Add("ID", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                Columns.Add("xRowNumber", typeof(long));
                Columns.Add("xRegUser", typeof(int));
                Columns.Add("xShareBrife2", typeof(string));
                Columns.Add("xShareBrife", typeof(string));
                Columns.Add("xShareDate1", typeof(string));
                Columns.Add("xSharePoint", typeof(long));
                Columns.Add("xIsPercent", typeof(bool));
                xShareNameColumn = Columns.Add("xShareName", typeof(string));
                Columns.Add("xShareDate2", typeof(string));
                Columns.Add("xShareAdmin", typeof(string));
                xShareCodeColumn = Columns.Add("xShareCode", typeof(string));
                Columns.Add("xShareSerial", typeof(string));
                Columns.Add("xBasicValue", typeof(int));
                // As primary key, ID must be unique, so adding a row with an existing ID throws a
                // ConstraintException.
                PrimaryKey = new[] { id };
            }

            /// <summary>
            /// These are the only columns with properties; the rest are read by their names.
            /// </summary>
            public DataColumn xShareCodeColumn { get; }
            public DataColumn xShareNameColumn { get; }
        }
    }
}
