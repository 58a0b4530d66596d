/*
 * Runs the setup wizard frmStart through its Back, Forward and page buttons, reading and setting
 * its private controls by reflection. Press clicks a button while a timer closes the modal message
 * boxes the click opens and collects their texts, so tests can assert on what the wizard reported.
 * OnPeriodPage brings a fresh wizard to its database page, which every test starts from. The tests
 * then check the results on the server through a master connection: databases created, replaced,
 * refused while in use, and detached data files listed and attached. Pooled SQL connections are
 * cleared at set points, because a connection left open by the wizard keeps a database in use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lib;
using Startup;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The setup wizard (Startup.frmStart) driven by its own buttons on the SQL Server stand-in, with
    /// the connection page's defaults (this computer, Windows login).
    /// </summary>
    public class StartupTests : IDisposable
    {
        /// <summary>
        /// Each test clones this master credential and sets Database to reach a company database.
        /// </summary>
        static readonly Credential Master = new Credential { Server = "(local)", Integrity = false, SQLUID = "sa", SQLPWD = "sa", Database = "master" };

        /// <summary>The build's template where the wizard looks for it, beside the running program.</summary>
        static StartupTests()
        {
            // Copying with overwrite true keeps the template current across runs.
            Directory.CreateDirectory(Util.AppPath + "/Data/Empty");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Data", "Empty", "accBak.bak"), Util.AppPath + "/Data/Empty/accBak.bak", true);
        }

        /// <summary>The connection page read every company database: its pooled connections would keep them in use.</summary>
        public void Dispose()
        {
            // Closes pooled connections after each test, so later drops and detaches are not
            // blocked.
            SqlConnection.ClearAllPools();
        }

        static T Field<T>(frmStart f, string name)
        {
            // Only fields declared on frmStart itself are found.
            return (T)typeof(frmStart).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        /// <summary>Clicks b; the message boxes it shows are closed, their texts returned.</summary>
        static List<string> Press(frmStart f, string button)
        {
            List<string> texts = new List<string>();
            // The timer ticks on the UI thread while PerformClick waits in a modal loop, closing
            // one dialog per tick.
            Timer t = new Timer { Interval = 300 };
            t.Tick += (s, a) =>
            {
                foreach (Form m in Application.OpenForms)
                    if (!(m is frmStart) && m.Visible && m.Modal)
                    {
                        // Uses the message box's private msgbox_text field when the form has one,
                        // and its title otherwise.
                        texts.Add((m.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(m) ?? m.Text).ToString());
                        m.Close();
                        // The loop stops after one close, because closing changed
                        // Application.OpenForms.
                        break;
                    }
            };
            t.Start();
            // PerformClick returns only after the dialogs it opened are closed, so texts is
            // complete when the timer is disposed.
            Field<Button>(f, button).PerformClick();
            t.Dispose();
            return texts;
        }

        static string Page(frmStart f)
        {
            return Field<TabControl>(f, "tabControl").SelectedTab.Name;
        }

        /// <summary>The wizard on its database page (start, kind and connection pages passed).</summary>
        static frmStart OnPeriodPage()
        {
            Login.CrdBase = null;   // the wizard runs before any login (other tests log in)
            frmStart f = new frmStart(true);
            f.Show();
            // Three forwards pass the start, kind and connection pages, keeping each page's
            // defaults.
            Press(f, "btnForward");
            Press(f, "btnForward");
            Press(f, "btnForward");
            Assert.Equal("tpPeriod", Page(f));
            return f;
        }

        static bool Exists(string db)
        {
            // Exact name match on the server's database list; a missing database gives 0 rows and
            // false.
            return DataTier.GetTableData("select name from sysdatabases", Master.ConnectionString).Select("name = '" + db + "'").Length == 1;
        }

        [Fact]
        public void CreatePage_RefusesEmptyName_CreatesDatabaseWithPeriodAndRegistry()
        {
            const string db = "_StartupTest$1399";
            // Pools are cleared before the drop, so no idle pooled connection keeps the old
            // database open.
            SqlConnection.ClearAllPools();
            if (Exists(db))
                DataTier.GetTableData("DROP DATABASE [" + db + "]", Master.ConnectionString);
            using (frmStart f = OnPeriodPage())
            {
                Field<TextBox>(f, "tbDbName").Text = " ";
                // A blank name is refused with a single message, and the wizard stays on the page.
                Assert.Equal(new[] { "نام پايگاه نمي‌تواند خالي باشد." }, Press(f, "btnForward"));
                Assert.Equal("tpPeriod", Page(f));

                Field<TextBox>(f, "tbDbName").Text = "StartupTest";
                Field<NumericUpDown>(f, "tbYaer").Value = 1399;
                Field<TextBox>(f, "tbCompany").Text = "Test Co";
                // A valid name still shows one message, then moves on to the finish page.
                Assert.Single(Press(f, "btnForward"));
                Assert.Equal("tpFinish", Page(f));
            }
            Credential crd = Master.Clone();
            // The wizard adds a leading underscore and "$" plus the year to the typed name, giving
            // "_StartupTest$1399".
            crd.Database = db;
            DataTable period = DataTier.GetTableData("select x_, xStartDate, xEndDate from tPeriod", crd.ConnectionString);
            Assert.Equal(1, period.Rows.Count);
            // The year's period ends on 1399/12/29.
            Assert.Equal("1399/12/29", period.Rows[0]["xEndDate"].ToString().Trim());
            // xUser_ 0 selects the company-wide registry entries, which should name the company
            // and point at the new period.
            DataTable reg = DataTier.GetTableData("select xRegister_Name, xValue from _registry where xUser_ = 0", crd.ConnectionString);
            Func<string, string> value = n => reg.Select("xRegister_Name = '" + n + "'")[0]["xValue"].ToString();
            Assert.Equal("Test Co", value("xCompanyName"));
            Assert.Equal(period.Rows[0]["x_"].ToString(), value("xPeriod_"));
            Assert.Equal("1399/01/01", value("xCurPeriodStartDate"));
            Assert.Equal("1399/12/29", value("xCurPeriodEndDate"));
        }

        [Fact]
        public void CreatePage_OverExistingName_RefusedWhileInUse_ElseReplaced()
        {
            const string db = "_StartupAgain$1398";
            Credential crd = Master.Clone();
            crd.Database = db;
            Exception error = null;
            if (!Exists(db))
                Assert.True(DataTier.CreateNewDb("_StartupAgain", Util.AppPath + "/Data/Empty/accBak.bak", null, Master.ConnectionString, "Loan", "1398", ref error), error?.ToString());
            // An extra period is added, so a replaced database can be told apart from the old one
            // by its period count.
            DataTier.GetTableData("insert into tPeriod(xName, xStartDate, xEndDate, xIsClosed) values ('1398', '1398/01/01', '1398/12/29', 0)", crd.ConnectionString);
            // the connection page read each company's name: the wizard's pooled connections still use the database
            using (frmStart f = OnPeriodPage())
            {
                Field<TextBox>(f, "tbDbName").Text = "StartupAgain";
                Field<NumericUpDown>(f, "tbYaer").Value = 1398;
                Field<TextBox>(f, "tbCompany").Text = "Second Co";
                // The server refuses the replacement with its exclusive-access error, and the
                // wizard stays on the page.
                Assert.StartsWith("Exclusive access could not be obtained because the database is in use.", Assert.Single(Press(f, "btnForward")));
                Assert.Equal("tpPeriod", Page(f));
                SqlConnection.ClearAllPools();   // as the pool closes idle connections
                Assert.Single(Press(f, "btnForward"));
                Assert.Equal("tpFinish", Page(f));
            }
            // Only one period is left, so the old database was replaced from the template.
            Assert.Equal(1, DataTier.GetTableData("select x_ from tPeriod", crd.ConnectionString).Rows.Count);
            Assert.Equal("Second Co", crd.CompanyNameFormDB);
        }

        [Fact]
        public void AutoAttachChoice_KeptOnReturn_NetworkServerWithoutDatabases_StaysOnItsPage()
        {
            using (frmStart f = OnPeriodPage())
            {
                string empty = Path.GetTempPath() + "StartupNone/";
                Directory.CreateDirectory(empty);
                // The folder holds no data files, so the attach choice has nothing to list.
                Field<TextBox>(f, "tbAutoPath").Text = empty;
                Field<RadioButton>(f, "rbAutoAttachDb").Checked = true;
                Press(f, "btnBack");
                Press(f, "btnForward");
                // Back and Forward bring the wizard to the database page again, with the attach
                // choice still selected.
                Assert.Equal("tpPeriod", Page(f));
                Assert.True(Field<RadioButton>(f, "rbAutoAttachDb").Checked);

                Press(f, "btnBack");
                Press(f, "btnBack");
                Field<RadioButton>(f, "rbOtherServer").Checked = true;
                Press(f, "btnForward");
                Press(f, "btnForward");
                // Choosing another server routes the wizard to the database selection page
                // instead.
                Assert.Equal("tpSelectDb", Page(f));
                // With the list emptied, Forward has no database to use and the wizard stays put.
                Field<DataGridView>(f, "dataGridView1").Rows.Clear();
                Press(f, "btnForward");
                Assert.Equal("tpSelectDb", Page(f));
            }
        }

        /// <summary>Makes the company name$year with its period, its data file in folder, and detaches it.</summary>
        static void DetachedCompany(string name, string year, string folder)
        {
            Exception error = null;
            Assert.True(DataTier.CreateNewDb(name, Util.AppPath + "/Data/Empty/accBak.bak",
                folder, Master.ConnectionString, "Loan", year, ref error), error?.ToString());
            Credential crd = Master.Clone();
            crd.Database = name + "$" + year;
            DataTier.GetTableData("insert into tPeriod(xName, xStartDate, xEndDate, xIsClosed) values ('" + year + "', '" + year + "/01/01', '" + year + "/12/29', 0)", crd.ConnectionString);
            // Detaching removes the database from the server and leaves its files in folder.
            frmDettach.Detach(crd.Database, Master.ConnectionString);
        }

        [Fact]
        public void AttachPage_ListsDetachedDataFileAndAttachesIt()
        {
            const string db = "_StartupAttach$1398";
            string folder = Path.Combine(Path.GetTempPath(), "StartupAttach") + "/";
            DetachedCompany("_StartupAttach", "1398", folder);
            Assert.False(Exists(db));
            using (frmStart f = OnPeriodPage())
            {
                Field<TextBox>(f, "tbAutoPath").Text = folder;
                Field<RadioButton>(f, "rbAutoAttachDb").Checked = true;
                DataGridView grid = Field<DataGridView>(f, "dataGridView2");
                DataGridViewRow row = null;
                // Finds the listed row whose database column is the company name without the year.
                foreach (DataGridViewRow r in grid.Rows)
                    if (r.Cells["xDataBase"].Value.ToString() == "_StartupAttach")
                        row = r;
                Assert.Equal("1398", row.Cells["xPeriod"].Value);
                // button2 attaches the listed files and writes its result into the row's xResult
                // cell.
                Press(f, "button2");
                Assert.Equal("اتصال به پايگاه داده برقرار گرديد.", row.Cells["xResult"].Value);
            }
            // The database is attached on the server afterwards.
            Assert.True(Exists(db));
            // The wizard saved the attached connection: leave the user's saved connections as they were.
            foreach (Credential saved in Regedit.LoadCredentials())
                if (saved.Database == db)
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(saved.FullPath.Substring(Microsoft.Win32.Registry.CurrentUser.Name.Length + 1), false);
        }

        [Fact]
        public void AttachPage_LeavesAttachedDatabaseWhoseOlderCopyItLists()
        {
            const string db = "_StartupDup$1397";
            string folder = Path.Combine(Path.GetTempPath(), "StartupDup") + "/";
            SqlConnection.ClearAllPools();
            if (Exists(db))
                DataTier.GetTableData("DROP DATABASE [" + db + "]", Master.ConnectionString);
            // The folder is emptied first, so the only data files in it are the ones this run
            // makes.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            DetachedCompany("_StartupDup", "1397", folder);
            string file = Directory.GetFiles(folder, "*.mdf")[0];
            Directory.CreateDirectory(folder + "dup");
            // The copy has the same file name in a subfolder, making it an older copy of the
            // database that is attached next.
            File.Copy(file, folder + "dup/" + Path.GetFileName(file));
            // sp_attach_db attaches the original file, so a database of that name is already on
            // the server.
            DataTier.GetTableData("exec sp_attach_db '" + db + "', '" + file + "'", Master.ConnectionString);
            using (frmStart f = OnPeriodPage())
            {
                Field<TextBox>(f, "tbAutoPath").Text = folder;
                Field<RadioButton>(f, "rbAutoAttachDb").Checked = true;
                // Only the copy is listed, in column 5: the attached original's file is left out.
                Assert.Equal(folder + "dup/" + Path.GetFileName(file), Assert.Single(Field<DataGridView>(f, "dataGridView2").Rows.Cast<DataGridViewRow>()).Cells[5].Value);
            }
            // Listing the copy did not touch the database attached from the original.
            Assert.True(Exists(db));
        }
    }
}
