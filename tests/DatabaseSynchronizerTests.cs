using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using DatabaseSynchronizer;
using Xunit;

namespace Tests
{
    // Runs on the SQL Server stand-in that run.sh test starts.
    public class DatabaseSynchronizerTests
    {
        const string Server = "localhost", Uid = "sa", Pwd = "sa";

        static string Cnn(string db)
        {
            return "Data Source=" + Server + ";Initial Catalog=" + db + ";User ID=" + Uid + ";Password=" + Pwd;
        }

        static DataTable Query(string db, string sql)
        {
            var t = new DataTable();
            using (var c = new SqlConnection(Cnn(db)))
                new SqlDataAdapter(sql, c).Fill(t);
            return t;
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        // A reference database with tables Common and T1 (identity), a target with Common only, and
        // the synchronizer run on them as its window's Shown handler runs it.
        [Fact]
        public void TableOnlyInSourceIsCreatedInTargetWithColumnsAndIdentity()
        {
            string n = Guid.NewGuid().ToString("N").Substring(0, 8), source = "_dbsSrc" + n, target = "_dbsTgt" + n;
            Query("master", "CREATE DATABASE [" + source + "]");
            Query("master", "CREATE DATABASE [" + target + "]");
            Query(source, "CREATE TABLE Common (ID int NOT NULL PRIMARY KEY)");
            Query(source, "CREATE TABLE T1 (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Name varchar(50) NULL)");
            Query(target, "CREATE TABLE Common (ID int NOT NULL PRIMARY KEY)");
            Error.AccountingExePath = "tests";   // no ErrorLog.txt beside the test host
            var frm = new frmDatabaseSynchronizer(Server, source, target, "", false, Uid, Pwd);
            // The run stops at a later step whose SQL or table name is a hidden string (README).
            Record.Exception(() => Call(frm, "ConnectAndLoadDatabases", frm, EventArgs.Empty));
            var columns = Query(target, "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE lower(TABLE_NAME) = 't1' ORDER BY ORDINAL_POSITION");
            Assert.Equal(new[] { "ID", "Name" }, columns.Rows.Cast<DataRow>().Select(r => r[0].ToString()), StringComparer.OrdinalIgnoreCase);
            Query(target, "INSERT INTO T1 (Name) VALUES ('a'); INSERT INTO T1 (Name) VALUES ('b')");
            Assert.Equal(new[] { 1, 2 }, Query(target, "SELECT ID FROM T1 ORDER BY ID").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
        }
    }
}
