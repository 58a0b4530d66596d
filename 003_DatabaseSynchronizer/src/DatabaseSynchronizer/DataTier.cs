using System;
using System.Data;
using System.Data.SqlClient;

namespace DatabaseSynchronizer
{
    /// <summary>
    /// Runs SQL text on a connection string and returns what it yields. GetTableData and
    /// GetTablesData catch a failure, write it to the error log (Error.Handle) and return an empty
    /// result; GetTableDataWithoutTryCatch lets the server's error reach the caller.
    /// </summary>
    public class DataTier
    {
        public static DataTable GetTableData(string sql, string connectionString)
        {
            try
            {
                return GetTableDataWithoutTryCatch(sql, connectionString);
            }
            catch (Exception ex)
            {
                Error.Handle(sql, ex);
                return new DataTable();
            }
        }

        public static DataTable GetTableDataWithoutTryCatch(string sql, string connectionString)
        {
            using (SqlConnection cnn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, cnn))
            {
                cmd.CommandTimeout = 0;
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Every result set of the batch, in order.
        /// </summary>
        public static DataTableCollection GetTablesData(string sql, string connectionString)
        {
            DataSet ds = new DataSet();
            try
            {
                using (SqlConnection cnn = new SqlConnection(connectionString))
                using (SqlCommand cmd = new SqlCommand(sql, cnn))
                {
                    cmd.CommandTimeout = 0;
                    new SqlDataAdapter(cmd).Fill(ds);
                }
            }
            catch (Exception ex)
            {
                Error.Handle(sql, ex);
            }
            return ds.Tables;
        }
    }
}
