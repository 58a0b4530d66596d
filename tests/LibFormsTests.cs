using System;
using System.Data;
using System.IO;
using System.Linq;
using Lib;
using Xunit;

// The session (Login, Util) is static: tests that log in must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A company database made from the template, with the table of frmFormTest.</summary>
    public class LibFormsDb
    {
        public readonly Credential Crd = new Credential { Server = "(local)", Integrity = false, SQLUID = "sa", SQLPWD = "sa", Database = "master" };

        public LibFormsDb()
        {
            string bak = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Data", "Empty", "accBak.bak"));
            Exception error = null;
            Assert.True(DataTier.CreateNewDb("_LibForms", bak, Path.GetTempPath(), Crd.ConnectionString, "Loan", "1395", ref error), error?.ToString());
            Crd.Database = "_LibForms$1395";
            DataTier.GetTableData("create table dbo.tFormTest (x_ serial primary key, xName varchar(50), xAmount numeric(18, 0))", Crd.ConnectionString);
            // The period dates as the setup wizard saves them.
            DataTier.GetTableData("insert into _registry (xUser_, xRegister_Name, xValue, xIsSystem) values (0, 'xCurPeriodStartDate', '1395/01/01', 0), (0, 'xCurPeriodEndDate', '1395/12/29', 0)", Crd.ConnectionString);
        }
    }

    public class LibFormsTests : IClassFixture<LibFormsDb>, IDisposable
    {
        frmFormTest form;

        readonly LibFormsDb db;

        public LibFormsTests(LibFormsDb db)
        {
            this.db = db;
            Assert.True(Login.LogIn(db.Crd, "مدير", "123"));
        }

        public void Dispose()
        {
            form?.Dispose();
            // No session is left behind: Transmit.Fill puts a logged-in session's database into
            // commands of other databases.
            Login.CrdBase = null;
            Util.xCurUser_ = -1;
        }

        frmFormTest Open(frmFormTest.SavePath saveBy, string where, Action<frmFormTest> before = null)
        {
            form = new frmFormTest(saveBy, where);
            before?.Invoke(form);
            form.Show();
            return form;
        }

        static DataTable Rows(string where)
        {
            return DataTier.GetTableData("select x_, xName, xAmount from tFormTest where " + where + " order by x_", CommandType.Text);
        }

        [Theory]
        [InlineData(frmFormTest.SavePath.Organ)]
        [InlineData(frmFormTest.SavePath.UpdateAction)]
        [InlineData(frmFormTest.SavePath.OnSave)]
        public void Navigator_InsertEditSave_ThroughEachSavePath(frmFormTest.SavePath path)
        {
            string name = "save " + path;
            frmFormTest f = Open(path, "xName like '" + name + "%'");
            f.Navigator.btnInsert_Click(null, null);
            Assert.True(f.Navigator.Editable);
            f.Navigator["xName"] = name;
            f.Navigator["xAmount"] = 12m;
            f.Navigator.btnSave_Click(null, null);
            Assert.Equal(obneniaNavigator.SaveResult.SavedSuccesfully, f.Navigator.SaveStatus);
            Assert.False(f.Navigator.Editable);
            DataTable saved = Rows("xName = '" + name + "'");
            Assert.Equal(1, saved.Rows.Count);
            Assert.Equal(saved.Rows[0]["x_"], f.Navigator["x_"]);

            f.Navigator.btnEdit_Click(null, null);
            f.Navigator["xAmount"] = 30m;
            f.Navigator.btnSave_Click(null, null);
            Assert.Equal(30m, Convert.ToDecimal(Rows("xName = '" + name + "'").Rows[0]["xAmount"]));
        }

        [Fact]
        public void Navigator_BeforeSaveCancelling_SavesNothingAndKeepsEditing()
        {
            frmFormTest f = Open(frmFormTest.SavePath.Organ, "xName = 'cancelled'");
            f.Navigator.BeforeSave += (s, e) => e.Cancel = f.Navigator["xAmount"] == DBNull.Value;
            f.Navigator.btnInsert_Click(null, null);
            f.Navigator["xName"] = "cancelled";
            f.Navigator.btnSave_Click(null, null);
            Assert.Equal(obneniaNavigator.SaveResult.Canceled, f.Navigator.SaveStatus);
            Assert.True(f.Navigator.Editable);
            Assert.Equal(0, Rows("xName = 'cancelled'").Rows.Count);
        }

        [Fact]
        public void RefreshTable_ByOrganName_ReadsNewRows_AndFilterViewFilters()
        {
            frmFormTest f = Open(frmFormTest.SavePath.Organ, "xName like 'refresh%'");
            Assert.Equal(0, f.bs.Count);
            DataTier.GetTableData("insert into tFormTest (xName, xAmount) values ('refresh fig', 1), ('refresh pear', 2), ('refresh plum', 3)", CommandType.Text);
            f.Navigator.RefreshTable("tFormTest");
            Assert.Equal(3, f.bs.Count);
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => f.Navigator.RefreshTable("spUnknown"));

            f.filterView1.FilterColoumn = "xName";
            f.filterView1.Text = "p";
            Assert.Equal(2, f.bs.Count);
            f.filterView1.FilterSuffixTextAnd = "xAmount > 2";
            Assert.Equal("refresh plum", f.Navigator["xName"]);
            f.filterView1.Text = "";
            Assert.Equal(1, f.bs.Count);
        }

        [Fact]
        public void Paging_GetfxCommand_MovesFirstNextLastOverServerRows()
        {
            DataTier.GetTableData("insert into tFormTest (xName, xAmount) values ('page 1', 1), ('page 2', 2), ('page 3', 3), ('other', 4)", CommandType.Text);
            int[] ids = Rows("xName like 'page%'").Rows.Cast<DataRow>().Select(r => (int)r["x_"]).ToArray();
            frmFormTest f = Open(frmFormTest.SavePath.Organ, "1 = 0", x => x.PageOver("xName like 'page%'"));
            Assert.Equal(ids[0], f.Navigator.Curx_);
            Assert.Equal(3, f.Navigator.Count);
            Assert.False(f.Navigator.EnablePrevious);
            f.Navigator.btnNext_Click(null, null);
            Assert.Equal(ids[1], f.Navigator.Curx_);
            Assert.Equal("page 2", f.Navigator["xName"]);
            f.Navigator.btnLast_Click(null, null);
            Assert.Equal(ids[2], f.Navigator.Curx_);
            Assert.Equal(3, f.Navigator.Position);
            Assert.False(f.Navigator.EnableNext);
            f.Navigator.btnNext_Click(null, null);
            Assert.Equal(ids[2], f.Navigator.Curx_);
            f.Navigator.btnFirst_Click(null, null);
            Assert.Equal(ids[0], f.Navigator.Curx_);
        }

        [Fact]
        public void CanUser_WithoutInsertAndDelete_DisablesThem()
        {
            frmFormTest f = Open(frmFormTest.SavePath.Organ, "xName like 'refresh%'");
            f.Navigator.CanUser = new Lib.Permission.CanUser(true, true, false, false, true);
            Assert.False(f.Navigator.EnableInsert);
            Assert.False(f.Navigator.EnableDelete);
            int count = f.bs.Count;
            f.Navigator.btnInsert_Click(null, null);
            f.Navigator.btnDelete_Click(null, null);
            Assert.Equal(count, f.bs.Count);
            Assert.False(f.Navigator.Editable);
        }

        [Fact]
        public void Login_SetsComponentsDatesFromSession()
        {
            Components.CMP.xCurrentDate = Components.CMP.xStartPeriod = Components.CMP.xEndPeriod = "0001/01/01";
            Assert.True(Login.LogIn(db.Crd, "مدير", "123"));
            Assert.Equal(Util.xCurDate, Components.CMP.xCurrentDate);
            Assert.Equal("1395/01/01", Components.CMP.xStartPeriod);
            Assert.Equal("1395/12/29", Components.CMP.xEndPeriod);
        }
    }
}
