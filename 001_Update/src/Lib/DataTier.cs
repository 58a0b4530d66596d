using System;
using System.Data;
using System.Data.SqlClient;

namespace Lib
{
    /// <summary>
    /// SQL run as it is, on the company database or a given connection, and the creation and
    /// restore of company databases from backup files.
    /// </summary>
    public static class DataTier
    {
        /// <summary>
        /// Runs sql on the logged-in company database; the rows of its result (none for a
        /// statement without one).
        /// </summary>
        public static DataTable GetTableData(string sql, CommandType type)
        {
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(sql, Datum.Organ.ConnectionStr))
            {
                da.SelectCommand.CommandType = type;
                da.Fill(dt);
            }
            return dt;
        }

        public static DataTable GetTableData(string sql, string ConnectionString)
        {
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(sql, ConnectionString))
                da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// As GetTableData; a failure gives an empty table.
        /// </summary>
        public static DataTable GetTableDataWithoutError(string sql, string ConnectionString)
        {
            try
            {
                return GetTableData(sql, ConnectionString);
            }
            catch (Exception)
            {
                return new DataTable();
            }
        }

        static DataTable shortcuts;
        static string shortcutsOf;

        /// <summary>
        /// The keyboard shortcuts of the company database (tShortcut), read once per database.
        /// </summary>
        public static DataTable ShortcutTable
        {
            get
            {
                if (shortcuts == null || shortcutsOf != Datum.Organ.ConnectionStr)
                {
                    shortcuts = GetTableData("select * from tShortcut", CommandType.Text);
                    shortcutsOf = Datum.Organ.ConnectionStr;
                }
                return shortcuts;
            }
        }

        /// <summary>
        /// Restores BackupFile over Database (the logged-in one): its connections are closed first.
        /// </summary>
        public static void RestoreDb(string Database, string BackupFile)
        {
            Credential master = Login.CrdBase.Clone();
            master.Database = "master";
            SqlConnection.ClearAllPools();
            Restore(Database, BackupFile, null, master.ConnectionString);
        }

        /// <summary>
        /// Makes the company database DbName$Year from BackupFile, its files in DataFolder, through
        /// the server of ConnectionString. False with Error set when it fails.
        /// </summary>
        public static bool CreateNewDb(string DbName, string BackupFile, string DataFolder, string ConnectionString, string ProgramName, string Year, ref Exception Error)
        {
            try
            {
                Restore(DbName + "$" + Year, BackupFile, DataFolder, ConnectionString);
                return true;
            }
            catch (Exception ex)
            {
                Error = ex;
                return false;
            }
        }

        /// <summary>
        /// RESTORE DATABASE; with a DataFolder each file of the backup is moved there.
        /// </summary>
        static void Restore(string Database, string BackupFile, string DataFolder, string ConnectionString)
        {
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                string move = "";
                SqlCommand cmd = new SqlCommand("", cn);
                cmd.CommandTimeout = 600;
                cmd.Parameters.AddWithValue("@Database", Database);
                cmd.Parameters.AddWithValue("@BackupFile", BackupFile);
                if (DataFolder != null)
                {
                    DataTable files = new DataTable();
                    using (SqlDataAdapter da = new SqlDataAdapter("RESTORE FILELISTONLY FROM DISK = @BackupFile", cn))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@BackupFile", BackupFile);
                        da.Fill(files);
                    }
                    string folder = DataFolder.EndsWith("\\") || DataFolder.EndsWith("/") ? DataFolder : DataFolder + "\\";
                    for (int i = 0; i < files.Rows.Count; i++)
                    {
                        bool log = files.Rows[i]["Type"].ToString() == "L";
                        move += ", MOVE @Logical" + i + " TO @Physical" + i;
                        cmd.Parameters.AddWithValue("@Logical" + i, files.Rows[i]["LogicalName"].ToString());
                        cmd.Parameters.AddWithValue("@Physical" + i, folder + Database + (log ? "_log.ldf" : i == 0 ? ".mdf" : "_" + i + ".ndf"));
                    }
                }
                cmd.CommandText = "RESTORE DATABASE @Database FROM DISK = @BackupFile WITH REPLACE" + move;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
