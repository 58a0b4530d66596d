using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Lib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A company database made from the build's template through Lib (DataTier.CreateNewDb on the
    /// SQL Server stand-in), its period inserted as the setup wizard does, and the default user
    /// logged in.
    /// </summary>
    public class LibCompanyDb
    {
        public const string Name = "_LibTest";
        public readonly Credential Crd = new Credential { Server = "(local)", Database = "master" };
        public readonly bool Created;
        public readonly Exception Error = new Exception();
        public readonly DataTable Period = new DataTable();

        public LibCompanyDb()
        {
            string bak = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Data", "Empty", "accBak.bak");
            Exception error = Error;
            Created = DataTier.CreateNewDb(Name, Path.GetFullPath(bak), Path.GetTempPath(), Crd.ConnectionString, "Loan", "1395", ref error);
            Error = error;
            Crd.Database = Name + "$1395";
            // As in the wizard, no one is logged in yet: Transmit would hand the adapter that session's database.
            Login.CrdBase = null;
            // The wizard's period insert: a stored procedure with typed parameters, some given
            // without '@'.
            SqlCommand cmd = new SqlCommand("dbo.spPeriod_Insert", new SqlConnection(Crd.ConnectionString)) { CommandType = CommandType.StoredProcedure };
            cmd.Parameters.Add("@xName", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@xStartDate", SqlDbType.Char, 10);
            cmd.Parameters.Add("@xEndDate", SqlDbType.Char, 10);
            cmd.Parameters.Add("@xIsClosed", SqlDbType.Int, 4);
            Period.Columns.Add("x_", typeof(int));
            Period.Columns.Add("xStartDate", typeof(string));
            Period.Columns.Add("xIsClosed", typeof(int));
            Datum.Transmit.Fill(new SqlDataAdapter(cmd), Period, new[] {
                new Datum.Organ.SqlInParameter("@xName", "دوره مالي 1395"), new Datum.Organ.SqlInParameter("xStartDate", "1395/01/01"),
                new Datum.Organ.SqlInParameter("@xEndDate", "1395/12/29"), new Datum.Organ.SqlInParameter("@xIsClosed", "1") }, null, false);
            cmd = new SqlCommand("update _registry set xValue = @x_ where xUser_ = 0 and xRegister_Name = 'xPeriod_'", cmd.Connection);
            cmd.Parameters.AddWithValue("@x_", Period.Rows[0]["x_"].ToString());
            cmd.Connection.Open();
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
        }
    }

    public class LibDataTests : IClassFixture<LibCompanyDb>
    {
        readonly LibCompanyDb db;

        public LibDataTests(LibCompanyDb db)
        {
            this.db = db;
            Assert.True(db.Created, db.Error.ToString());
            Assert.True(Login.LogIn(db.Crd, "مدير", "123"));
        }

        [Fact]
        public void CreateNewDb_TemplateHoldsDefaultUserAndPassword()
        {
            Assert.False(Login.LogIn(db.Crd, "مدير", "wrong"));
            Assert.Equal("1", DataTier.GetTableData("select count(*) from tSecUser where xUserName = 'مدير'", CommandType.Text).Rows[0][0].ToString());
        }

        [Fact]
        public void TransmitFill_FillsTypedTableThroughProcedure()
        {
            Assert.Equal(1, db.Period.Rows.Count);
            Assert.Equal("1395/01/01", db.Period.Rows[0]["xStartDate"].ToString().Trim());
            Assert.Equal(1, db.Period.Rows[0]["xIsClosed"]);
        }

        [Fact]
        public void Util_ReadsPeriodAndDatesAfterLogin()
        {
            Assert.NotEqual(-1, Util.xCurUser_);
            Assert.Equal((int)db.Period.Rows[0]["x_"], Util.xCurPeriod_);
            Assert.Equal("1395/01/01", Util.xCurPeriodStartDate);
            Assert.Equal("1395/12/29", Util.xCurPeriodEndDate);
            Assert.True(Util.xIsClosedPeriod);
            Assert.Equal("1395", Util.xCurYear);
        }

        [Fact]
        public void Registery_RoundTripsUserValueOverDefault()
        {
            Assert.Equal("0", Registery.UserRecord[Registery.UR.xLoan]);
            Registery.UserRecord[Registery.UR.xLoan] = "1";
            Registery.UserRecord[Registery.UR.xLoan] = "1";
            Assert.Equal("1", Registery.UserRecord[Registery.UR.xLoan]);
            Assert.Equal("0", Registery.SystemRecord[Registery.SR.Logo]);
        }
    }

    public class DatumTests
    {
        /// <summary>
        /// Runs SetDVC on the current row of bs, closing the (modal) message box it shows.
        /// </summary>
        static bool Cancels(Datum.DVCs dvcs, BindingSource bs)
        {
            CancelEventArgs e = new CancelEventArgs();
            using (Timer t = new Timer { Interval = 300 })
            {
                t.Tick += (s, a) => { foreach (Form f in Application.OpenForms) if (f.Modal) { f.Close(); break; } };
                t.Start();
                Datum.SetDVC(dvcs, bs, e);
            }
            return e.Cancel;
        }

        [Fact]
        public void SetDVC_CancelsOnEmptyRequiredAndDuplicateUniqueAndPassesGoodRow()
        {
            DataTable dt = new DataTable("t");
            dt.Columns.Add("xCode", typeof(string));
            dt.Columns.Add("xAmount", typeof(decimal));
            dt.Rows.Add("1", 5m);
            dt.Rows.Add("2", 5m);
            BindingSource bs = new BindingSource { DataSource = dt };
            Datum.DVCs dvcs = new Datum.DVCs { new Datum.DVC(bs, "كد", dt.Columns["xCode"], false, true, ""), new Datum.DVC(bs, "مقدار", dt.Columns["xAmount"], false, false, 0, "") };
            bs.Position = 1;
            Assert.False(Cancels(dvcs, bs));
            Assert.False(Cancels(null, bs));
            dt.Rows[1]["xCode"] = "1";
            Assert.True(Cancels(dvcs, bs));
            dt.Rows[1]["xCode"] = "3";
            dt.Rows[1]["xAmount"] = 0m;
            Assert.True(Cancels(dvcs, bs));
            dt.Rows[1]["xAmount"] = DBNull.Value;
            Assert.True(Cancels(dvcs, bs));
        }
    }
}
