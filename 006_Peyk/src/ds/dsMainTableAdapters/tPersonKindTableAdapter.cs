/*
 * Fills dsMain.tPersonKind through a SqlDataAdapter running a fixed select on Connection and
 * returns the count that SqlDataAdapter.Fill reports.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Peyk.ds.dsMainTableAdapters
{
    /// <summary>
    /// Reads the person kinds (table tPersonKind) into dsMain.tPersonKind.
    /// </summary>
    public class tPersonKindTableAdapter
    {
        public SqlConnection Connection { get; set; } = new SqlConnection();

        /// <summary>
        /// Connection starts without a connection string, so one must be set before Fill. Because
        /// the table has no key, calling Fill again appends rows.
        /// </summary>
        public int Fill(dsMain.tPersonKindDataTable dataTable)
        {
            using (SqlDataAdapter da = new SqlDataAdapter("select PersonKindTblCode, KindCode, Rowstate from dbo.tPersonKind", Connection))
                return da.Fill(dataTable);
        }
    }
}
