/*
 * Builds a DataSet with one keyless table, tPersonKind, whose three column names match the select
 * run by tPersonKindTableAdapter.Fill.
 */
using System;
using System.Data;

namespace Peyk.ds
{
    /// <summary>
    /// Typed DataSet of Peyk's common tables: the person kinds (tPersonKind).
    /// </summary>
    public class dsMain : DataSet
    {
        public dsMain()
        {
            DataSetName = "dsMain";
            Tables.Add(tPersonKind = new tPersonKindDataTable());
        }

        public tPersonKindDataTable tPersonKind { get; }

        public class tPersonKindDataTable : DataTable
        {
            public tPersonKindDataTable() : base("tPersonKind")
            {
                // These names must match the query's column list, because Fill maps the query's
                // columns onto them by name.
                Columns.Add("PersonKindTblCode", typeof(int));
                Columns.Add("KindCode", typeof(string));
                Columns.Add("Rowstate", typeof(string));
            }
        }
    }
}
