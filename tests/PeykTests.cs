/*
 * Restores a fresh company database and drives the Peyk forms against it. Each test opens a form,
 * types rows through its navigator's insert, indexer and save buttons, then checks the save
 * status, the number of message boxes shown and what the database holds. PeykDb is an xUnit class
 * fixture, so the database is made once and shared by every test in PeykTests. A new PeykTests
 * instance, with its own timer and counter, is built for each test. The timer closes message boxes
 * as they appear, so a modal box never stalls a test.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lib;
using Xunit;

namespace Tests
{
    /// <summary>A company database made from the template.</summary>
    public class PeykDb
    {
        /// <summary>
        /// Connects to master first because the company database does not exist yet; the
        /// constructor points Database at the restored copy once it is made.
        /// </summary>
        public readonly Credential Crd = new Credential { Server = "(local)", Integrity = false, SQLUID = "sa", SQLPWD = "sa", Database = "master" };

        public PeykDb()
        {
            // The backup sits two folders above the test binaries' base directory, under
            // bin/Data/Empty; GetFullPath resolves the ".." steps so the restore gets an absolute
            // path.
            string bak = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Data", "Empty", "accBak.bak"));
            Exception error = null;
            SqlConnection.ClearAllPools();   // PeykOrderTests and PeykTests each make it: the other's connections would keep it in use
            // CreateNewDb reports failure through its return value and the ref error, so the
            // assert message carries the exception text when a restore fails.
            Assert.True(DataTier.CreateNewDb("_PeykTest", bak, Path.GetTempPath(), Crd.ConnectionString, "Loan", "1395", ref error), error?.ToString());
            // The restored database is named from the first argument and the period joined by '$';
            // later logins and queries reach it through this credential.
            Crd.Database = "_PeykTest$1395";
        }
    }

    /// <summary>
    /// The Peyk forms as the main window's Peyk menu opens them; rows are typed through the
    /// navigator and read back through the stand-in.
    /// </summary>
    public class PeykTests : IClassFixture<PeykDb>, IDisposable
    {
        /// <summary>Closes the message boxes the forms show, counting them.</summary>
        readonly Timer answer = new Timer { Interval = 200 };
        /// <summary>
        /// Counts closed message boxes for this test instance only; tests compare it with a value
        /// taken before a save, so a difference of one means exactly one box appeared.
        /// </summary>
        int alarms;

        public PeykTests(PeykDb db)
        {
            // The login stores the session that the forms and the Sql helper use, so it has to
            // come before any form is created.
            Assert.True(Login.LogIn(db.Crd, "مدير", "123"));
            answer.Tick += (s, a) =>
            {
                // ToArray copies the matching forms first, because closing a form while
                // enumerating OpenForms would change the collection under the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox")).ToArray())
                {
                    alarms++;
                    f.Close();
                }
            };
            // A WinForms timer only ticks while a message loop runs, such as a box's own modal
            // loop or Application.DoEvents, so boxes are closed during the save that shows them.
            answer.Start();
        }

        public void Dispose()
        {
            answer.Dispose();
        }

        static DataTable Sql(string sql)
        {
            return DataTier.GetTableData(sql, CommandType.Text);
        }

        static T Open<T>(T f) where T : Form
        {
            f.Show();
            // DoEvents lets the messages queued by Show, such as Load, run before the test reaches
            // into the form's controls.
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// fieldValues alternates column name and value; an odd count throws on the missing last
        /// value.
        /// </summary>
        static void Insert(obneniaNavigator nav, params object[] fieldValues)
        {
            nav.btnInsert_Click(nav, EventArgs.Empty);
            // EndEdit closes any cell editor the insert left open before the fields are written
            // through the navigator's indexer.
            nav.GridView.EndEdit();
            for (int i = 0; i < fieldValues.Length; i += 2)
                nav[(string)fieldValues[i]] = fieldValues[i + 1];
        }

        [Fact]
        public void Driver_DuplicateCodeIsRefusedOnSave()
        {
            // The driver list's table name is a hidden string (F.S(66315)): loading reports it and lists none, and a driver's save
            // fails (so جديد, which saves the driver typed, adds no second): the first driver is listed as a load lists it.
            using (Peyk.frmDriver f = Open(new Peyk.frmDriver()))
            {
                // The binding source's list is a DataView; going to its Table lets the test add a
                // row straight to the data the grid shows, without a save.
                DataTable drivers = ((DataView)f.Navigator.Bindingsrc.List).Table;
                DataRow listed = drivers.NewRow();
                listed["xDriverActor"] = "7";
                listed["xDriverName"] = "علي";
                drivers.Rows.Add(listed);
                // AcceptChanges marks the added row unchanged, so it looks like a loaded driver
                // rather than a pending insert.
                drivers.AcceptChanges();
                // Same actor code as the listed row but another name, so only the code collides.
                Insert(f.Navigator, "xDriverActor", "7", "xDriverName", "رضا");
                int shown = alarms;
                f.Navigator.btnSave_Click(f, EventArgs.Empty);
                Assert.Equal(obneniaNavigator.SaveResult.Canceled, f.Navigator.SaveStatus);
                Assert.Equal(shown + 1, alarms);
            }
            // Neither the listed row nor the typed one reaches the database: the count for that
            // code, read back as text, is zero.
            Assert.Equal("0", Sql("select count(*) from tDriver where xDriverActor = '7'").Rows[0][0].ToString());
        }

        [Fact]
        public void Share_AddedAndEditedShareIsReadBackAfterReopening()
        {
            using (Peyk.frmShare f = Open(new Peyk.frmShare()))
            {
                Insert(f.Navigator, "xShareCode", "S-1", "xShareName", "سهم يك", "xSharePoint", 10L);
                f.Navigator.btnSave_Click(f, EventArgs.Empty);
                Assert.Equal(obneniaNavigator.SaveResult.SavedSuccesfully, f.Navigator.SaveStatus);
                f.Navigator.btnEdit_Click(f, EventArgs.Empty);
                f.Navigator["xShareName"] = "سهم دو";
                f.Navigator.btnSave_Click(f, EventArgs.Empty);
                Assert.Equal(obneniaNavigator.SaveResult.SavedSuccesfully, f.Navigator.SaveStatus);
            }
            using (Peyk.frmShare f = Open(new Peyk.frmShare()))
            {
                // A new form reloads from the database; Single fails if the edit had added a
                // second S-1 row instead of changing the first.
                DataRowView row = f.Navigator.Bindingsrc.Cast<DataRowView>().Single(r => r["xShareCode"].ToString() == "S-1");
                Assert.Equal("سهم دو", row["xShareName"]);
                // The cell value is boxed, so the column must come back as a 64-bit integer for it
                // to equal 10L.
                Assert.Equal(10L, row["xSharePoint"]);
            }
        }

        [Fact]
        public void Share_NewShareInAGridSortedByCode_IsSavedAsItsOwnRow()
        {
            // Starts from exactly five shares, so the new one is the sixth by ID whatever earlier
            // tests left.
            Sql("delete from tShare; insert into tShare (xShareCode, xShareName) values ('S10', 'A'), ('S20', 'B'), ('S30', 'C'), ('S40', 'D'), ('S50', 'E')");
            using (Peyk.frmShare f = Open(new Peyk.frmShare()))
            {
                DataGridView g = f.Navigator.GridView;
                g.Sort(g.Columns["clShareCode"], System.ComponentModel.ListSortDirection.Ascending);
                g.Focus();
                g.CurrentCell = g["clShareCode", 4];
                f.Navigator.btnInsert_Click(f, EventArgs.Empty);
                // typed cell by cell, each ended by Tab: the code moves the new row from the top to the end
                foreach (string text in new[] { "S60", "Reason F", "Admin F", "Share Six" })
                {
                    g.EditingControl.Text = text;
                    // The Tab goes through the editing control's PreProcessMessage, the grid's own
                    // keyboard path, so each one commits the cell and moves on as typing would.
                    Message tab = Message.Create(g.EditingControl.Handle, 0x100, (IntPtr)Keys.Tab, IntPtr.Zero);
                    g.EditingControl.PreProcessMessage(ref tab);
                }
                f.Navigator.btnSave_Click(f, EventArgs.Empty);
            }
            // Formatted as code, name, brief, admin: the seeded rows have no brief or admin and
            // end in two spaces; the sixth shows the texts went to code, brief, admin and name,
            // all in one row.
            Assert.Equal(new[] { "S10 A  ", "S20 B  ", "S30 C  ", "S40 D  ", "S50 E  ", "S60 Share Six Reason F Admin F" },
                Sql("select * from tShare order by ID").Rows.Cast<DataRow>().Select(r => $"{r["xShareCode"]} {r["xShareName"]} {r["xShareBrife"]} {r["xShareAdmin"]}"));
        }

        [Fact]
        public void Share_EmptyNameIsRefused()
        {
            using (Peyk.frmShare f = Open(new Peyk.frmShare()))
            {
                // the grid writes '' into a cell it has edited
                Insert(f.Navigator, "xShareCode", "S400", "xShareName", "");
                int shown = alarms;
                f.Navigator.btnSave_Click(f, EventArgs.Empty);
                Assert.Equal(obneniaNavigator.SaveResult.Canceled, f.Navigator.SaveStatus);
                Assert.Equal(shown + 1, alarms);
            }
            Assert.Equal(0, Sql("select * from tShare where xShareCode = 'S400'").Rows.Count);
        }

        [Fact]
        public void Path_NewRouteTakesNextNumberAndDuplicateNameIsRefused()
        {
            // One route numbered 4 is left, so the next number is expected to be 5, one above the
            // highest.
            Sql("delete from tPath; insert into tPath (intpath_id, strpath_name) values (4, N'مسير الف')");
            Peyk.frmPath p = new Peyk.frmPath();
            object number = null;
            obneniaNavigator.SaveResult saved = 0, duplicate = 0;
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, a) =>
            {
                // Stopped first so the tick runs once; the saves below show boxes whose modal
                // loops would otherwise let the timer fire again inside this handler.
                t.Stop();
                obneniaNavigator nav = p.frm.Navigator;
                Insert(nav, "strpath_name", "مسير ب");
                // Read before the save, so it is the number the insert assigned.
                number = nav["intpath_id"];
                nav.btnSave_Click(nav, EventArgs.Empty);
                saved = nav.SaveStatus;
                Insert(nav, "strpath_name", "مسير الف");
                nav.btnSave_Click(nav, EventArgs.Empty);
                duplicate = nav.SaveStatus;
                // Rejecting the table's changes drops the refused row still pending before the
                // form closes.
                p.fp.Table.RejectChanges();
                p.frm.Close();
            };
            t.Start();
            p.ShowDialog();
            Assert.Equal(5, number);
            Assert.Equal(obneniaNavigator.SaveResult.SavedSuccesfully, saved);
            Assert.Equal(obneniaNavigator.SaveResult.Canceled, duplicate);
            // The counter starts at zero for each test instance, so one box in all means only the
            // duplicate save showed one.
            Assert.Equal(1, alarms);
            Assert.Equal("مسير ب", Sql("select strpath_name from tPath where intpath_id = 5").Rows[0][0]);
            Assert.Equal(2, Sql("select * from tPath").Rows.Count);
        }

        [Fact]
        public void Path_SavedRoutesAreNumbered_AndTheGridIdles()
        {
            Sql("delete from tPath; insert into tPath (intpath_id, strpath_name) values (1, N'مسير الف'), (2, N'مسير ب')");
            Peyk.frmPath p = new Peyk.frmPath();
            // rows painted between the two ticks, the dialog shown and left alone
            int painted = 0, idle = -1;
            object[] numbers = null;
            Timer t = new Timer { Interval = 500 };
            t.Tick += (s, a) =>
            {
                // The first tick only hooks the paint counter and returns; the second, 500 ms
                // later, reads it, so the count covers one interval in which nothing is done to
                // the dialog.
                if (idle < 0)
                {
                    p.frm.dataGridView1.RowPostPaint += (o, e) => painted++;
                    idle = 0;
                    return;
                }
                t.Stop();
                idle = painted;
                // The _row cells hold the numbers shown for each route, compared as boxed ints 1
                // and 2.
                numbers = p.frm.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["_row"].Value).ToArray();
                p.frm.Close();
            };
            t.Start();
            p.ShowDialog();
            Assert.Equal(new object[] { 1, 2 }, numbers);
            Assert.Equal(0, idle);
        }

        [Fact]
        public void DriverIo_ListsTheDriversTripsBetweenTwoDates()
        {
            // The first driver gets three trips and the second one; the range set below covers the
            // first two of the first driver's trips, leaving the third after its end.
            Sql("insert into tDriver (xDriverName, xDriverActor) values (N'راننده يك', '1'), (N'راننده دو', '2');" +
                "insert into tDriverIo (xDriver_, xDate, xTime, xPatient) select xDriverCode, d, '08:00', N'بيمار ' || d from tDriver," +
                " (values ('1395/02/01'), ('1395/03/01'), ('1395/05/01')) v(d) where xDriverName = N'راننده يك';" +
                "insert into tDriverIo (xDriver_, xDate, xPatient) select xDriverCode, '1395/02/01', N'ديگري' from tDriver where xDriverName = N'راننده دو'");
            using (Peyk.frmDriverIo f = Open(new Peyk.frmDriverIo()))
            {
                ComboBox driver = f.Controls.Find("cmbDriver", true).OfType<ComboBox>().Single();
                driver.SelectedIndex = driver.FindStringExact("راننده يك");
                f.Controls.Find("txtStartDate", true).OfType<Components.obneniaDateTextbox>().Single().Date = "1395/02/01";
                f.Controls.Find("txtEndDate", true).OfType<Components.obneniaDateTextbox>().Single().Date = "1395/04/01";
                f.ShowButton.PerformClick();
                // The other driver's trip also falls in the range and is left out, so the list is
                // filtered by driver as well as by date; rows come in date order.
                Assert.Equal(new[] { "بيمار 1395/02/01", "بيمار 1395/03/01" },
                    f.Navigator.Bindingsrc.Cast<DataRowView>().Select(r => r["Patient"].ToString()).ToArray());
                Assert.Equal("راننده يك", ((DataRowView)f.Navigator.Bindingsrc[0])["NameFamily"]);
            }
        }
    }
}
