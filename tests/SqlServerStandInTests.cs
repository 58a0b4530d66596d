using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>The SQL Server stand-in (stubs/SqlServer) through System.Data.SqlClient, as the project's code uses it.</summary>
    public class SqlServerStandInTests
    {
        static string Cnn(string db) => "Data Source=(local);Initial Catalog=" + db + ";Integrated Security=True";

        static object Run(string db, string sql, bool scalar = false)
        {
            using (var c = new SqlConnection(Cnn(db)))
            {
                c.Open();
                var cmd = new SqlCommand(sql, c);
                return scalar ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
        }

        static string NewDb(string tables)
        {
            var name = "Tst" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Run("master", "CREATE DATABASE [" + name + "]");
            Run(name, tables);
            return name;
        }

        [Fact]
        public void BatchGivesTwoResultSetsInTheCodesCase()
        {
            var db = NewDb("CREATE TABLE tPeriod (x_ int, xName varchar(20)); INSERT INTO tPeriod VALUES (1, N'a'), (2, N'b')");
            var ds = new DataSet();
            new SqlDataAdapter("select top 1 * from [tPeriod] order by x_ desc; SELECT COUNT(*) AS Cnt, ISNULL(NULL, LEN('ab ')) AS L FROM " + db + "..tPeriod", Cnn(db)).Fill(ds);
            Assert.Equal(2, ds.Tables.Count);
            Assert.Equal("xName", ds.Tables[0].Columns[1].ColumnName);
            Assert.Equal("b", ds.Tables[0].Rows[0]["xName"]);
            Assert.Equal("Cnt", ds.Tables[1].Columns[0].ColumnName);
            Assert.Equal(2, ds.Tables[1].Rows[0]["L"]);
        }

        [Fact]
        public void StoredProcedureGivesRowsOutputParameterAndReturnValue()
        {
            var db = NewDb(@"CREATE FUNCTION dbo.spPeriod_Insert(xYear int, INOUT x_ int, OUT return_value int) LANGUAGE sql AS 'SELECT xYear * 10, 7';
                CREATE FUNCTION dbo.spPeriod_Select(xYear int) RETURNS TABLE (xYear int, xTitle text) LANGUAGE sql AS $$SELECT xYear, 'Y' || xYear$$");
            using (var c = new SqlConnection(Cnn(db)))
            {
                var cmd = new SqlCommand("dbo.spPeriod_Insert", c) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.AddWithValue("@xYear", 1395);
                cmd.Parameters.Add("@x_", SqlDbType.Int).Direction = ParameterDirection.InputOutput;
                cmd.Parameters["@x_"].Value = 0;
                cmd.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                c.Open();
                cmd.ExecuteNonQuery();
                Assert.Equal(13950, cmd.Parameters["@x_"].Value);
                Assert.Equal(7, cmd.Parameters["@RETURN_VALUE"].Value);

                var sel = new SqlCommand("dbo.spPeriod_Select", c) { CommandType = CommandType.StoredProcedure };
                sel.Parameters.AddWithValue("@xYear", "1396");
                var dt = new DataTable();
                new SqlDataAdapter(sel).Fill(dt);
                Assert.Equal("xTitle", dt.Columns[1].ColumnName);
                Assert.Equal("Y1396", dt.Rows[0]["xTitle"]);
            }
        }

        [Fact]
        public void ParameterisedTextAndErrorsAsSqlException()
        {
            var db = NewDb("CREATE TABLE tPerson (x_ int PRIMARY KEY, xName varchar(50), xDate timestamp)");
            using (var c = new SqlConnection(Cnn(db)))
            {
                c.Open();
                var ins = new SqlCommand("INSERT INTO tPerson (x_, xName, xDate) VALUES (@x, @name, GETDATE())", c);
                ins.Parameters.AddWithValue("@x", 1);
                ins.Parameters.AddWithValue("@name", "علی");
                Assert.Equal(1, ins.ExecuteNonQuery());
                var sel = new SqlCommand("SELECT xName + N' !' FROM tPerson WHERE x_ = @x", c);
                sel.Parameters.AddWithValue("@x", "1");
                Assert.Equal("علی !", sel.ExecuteScalar());
                Assert.Equal(2627, Assert.Throws<SqlException>(() => ins.ExecuteNonQuery()).Number);
                Assert.Contains("spMissing", Assert.Throws<SqlException>(() => new SqlCommand("EXEC dbo.spMissing 1", c).ExecuteNonQuery()).Message);
                Assert.Equal(1L, new SqlCommand("SELECT count(*) FROM tPerson", c).ExecuteScalar());
            }
        }

        [Fact]
        public void BackupRestoreDetachAttach()
        {
            var db = NewDb("CREATE TABLE tPeriod (x_ int); INSERT INTO tPeriod VALUES (1395)");
            var dir = Path.Combine(Path.GetTempPath(), db);
            Directory.CreateDirectory(dir);
            var copy = db + "$1396";
            var mdf = Path.Combine(dir, "copy.mdf");
            Run("master", "BACKUP DATABASE [" + db + "] TO DISK = N'" + dir + "/acc.bak'");
            Run("master", "RESTORE DATABASE [" + copy + "] FROM DISK = N'" + dir + "/acc.bak' WITH MOVE 'acc' TO N'" + mdf + "', MOVE 'acc_log' TO N'" + dir + "/copy.ldf'");
            Assert.Equal(1395, Run(copy, "select top 1 x_ from tPeriod", true));
            Assert.Equal(mdf, Run("master", "select filename from sysdatabases where name = '" + copy + "'", true));

            Run("master", "EXEC sp_detach_db '" + copy + "'");
            Assert.Null(Run("master", "select name from master..sysdatabases where name = '" + copy + "'", true));
            using (var c = new SqlConnection(Cnn("master")))
            {
                var attach = new SqlCommand("EXEC sp_attach_db @dbname = @DBName, @filename1 = @DataFilePath, @filename2 = @LogFilePath", c);
                attach.Parameters.AddWithValue("@DBName", copy);
                attach.Parameters.AddWithValue("@DataFilePath", mdf);
                attach.Parameters.AddWithValue("@LogFilePath", dir + "/copy.ldf");
                c.Open();
                attach.ExecuteNonQuery();
            }
            Assert.Equal(1395, Run(copy, "select x_ from [" + copy + "].dbo.tPeriod", true));
        }
    }
}
