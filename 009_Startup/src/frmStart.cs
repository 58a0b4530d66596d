/*
 * Runs a setup wizard that picks or creates the accounting database on SQL Server and records the
 * choice for the main program. The tab strip is too small to click, so the user moves between
 * pages only with btnForward and btnBack. Both switch on SelectedTab.Name, and
 * tabControl1_SelectedIndexChanged prepares each page as it opens. The credential in crd is
 * created when the user leaves the connection page. The create, restore and attach paths then
 * repoint it at their database, and btnEnd saves it to the registry, makes a desktop shortcut and
 * can start the main executable. Because every later page reads or changes crd, the connection
 * page must be passed first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using IWshRuntimeLibrary;
using Ionic.Zip;
using Lib;
using static Lib.Datum.Organ;
using Lib.Globalization;
using File = System.IO.File;


namespace Startup
{
    public partial class frmStart : Form
    {
        public static bool IsNewInstalled = false;
                /// <summary>
                /// The key of the period row that CreateNewPeriod returns. SetInfo writes it into
                /// _registry; it stays "-1" until a new database is created.
                /// </summary>
                string xPeriod_ = "-1";
        /// <summary>
        /// Index of the current wizard page. Load selects it, and both navigation buttons store the
        /// new index here.
        /// </summary>
        int stage = 0;
        private bool InAutoAttaching = false;
        /// <summary>
        /// The credential shared by every page after the connection page. It is null until the user
        /// leaves that page, and it stays null if GetCredential's availability check fails.
        /// </summary>
        private Lib.Credential crd;

        /// <summary>
        /// Caches the network server list so it is fetched only once. It stays empty if enumeration
        /// fails or finds nothing, in which case the next drop-down tries again.
        /// </summary>
        System.Data.DataTable dtSQL = new System.Data.DataTable();

        #region Constructor
        /// <summary>
        /// The parameter hides the static field of the same name. When it is true, the create-new
        /// choice is checked; the designer already checks that button by default.
        /// </summary>
        public frmStart(bool IsNewInstalled)
        {
            InitializeComponent();

            if (IsNewInstalled)
                rbCreateNewDB.Checked = true;

            
        }
        #endregion


        #region  Events
        private void frmStart_Load(object sender, EventArgs e)
        {
            // Narrows the period column of the auto-attach grid from its designer width.
            xPeriod.Width = 70;
            tabControl.SelectedIndex = stage;
            // Setting SelectedIndex to the index already selected does not raise
            // SelectedIndexChanged, so the handler is called here to prepare the first page.
            tabControl1_SelectedIndexChanged(sender, e);
            // Fills in the restore path only when a backup folder exists beside the executable.
            if (System.IO.Directory.Exists(Application.StartupPath + @"\backup"))
                tbPath.Text = Application.StartupPath + @"\backup\";




            // Sets the starting folder that FindDbNotAttached scans for .mdf files.
            tbAutoPath.Text = Application.StartupPath + @"\Data\";



            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;



            // Sets the default fiscal year from today's Persian calendar year. NumericUpDown
            // throws if the value falls outside tbYaer's designer range.
            var pCal = new System.Globalization.PersianCalendar();
            int Year = pCal.GetYear(DateTime.Now);
            tbYaer.Value = pCal.ToFourDigitYear(Year);



        }

        #endregion

        /// <summary>
        /// Each page goes back to its predecessor; every page after the connection page returns
        /// straight to it. A page name with no case, such as tpStart or tpFinish, leaves the
        /// selection unchanged.
        /// </summary>
        void btnBack_Click(object sender, EventArgs e)
        {
            string x = "";
            switch (tabControl.SelectedTab.Name)
            {
                case "tpKind":
                    tabControl.SelectedTab = tpStart;
                    break;
                case "tpConnection":

                    tabControl.SelectedTab = tpKind;
                    break;
                case "tpSelectDb":
                    tabControl.SelectedTab = tpConnection;
                    break;
                case "tpPeriod":
                    tabControl.SelectedTab = tpConnection;
                    break;
                case "tpAttach":
                    tabControl.SelectedTab = tpConnection;
                    break;
                case "tpAutoAttach":
                    tabControl.SelectedTab = tpConnection;
                    break;
                case "tpRestore":
                    tabControl.SelectedTab = tpConnection;
                    break;
            }
            stage = tabControl.SelectedIndex;
        }
        /// <summary>
        /// Advances one page, running that page's work first. When a check or an operation fails,
        /// the method returns early and the user stays on the same page.
        /// </summary>
        void btnForward_Click(object sender, EventArgs e)
        {
            string path = "";
            switch (tabControl.SelectedTab.Name)
            {
                case "tpStart":
                    tabControl.SelectedTab = tpKind;
                    // On leaving the start page, tries to start the SQL Server and agent services
                    // when they are not running. Any failure, such as a missing service or missing
                    // rights, is ignored.
                    try
                    {
                        scSQLServer.ServiceName = "MSSQLSERVER";
                        scSQLServiceManager.ServiceName = "SQLSERVERAGENT";
                        if (scSQLServer.Status != System.ServiceProcess.ServiceControllerStatus.Running)
                            scSQLServer.Start();
                        if (scSQLServiceManager.Status != System.ServiceProcess.ServiceControllerStatus.Running)
                            scSQLServiceManager.Start();
                    }
                    catch (Exception)
                    {

                    }
                    break;
                case "tpKind":
                    tabControl.SelectedTab = tpConnection;
                    break;
                case "tpConnection":
                    // ShowDatabases both tests the connection and fills the database grid; the
                    // wizard moves on only if it succeeds. GetCredential then builds a separate
                    // credential that always uses the local server.
                    if (ShowDatabases())
                    {
                        crd = (GetCredential());
                        if (rbOtherServer.Checked == false)
                        {
                            if (rbRestoreDB.Checked) tabControl.SelectedTab = tpRestore;
                            // Create-new and auto-attach both lead to tpPeriod, which shows the
                            // group box that matches the checked button.
                            if (rbCreateNewDB.Checked) tabControl.SelectedTab = tpPeriod;
                            if (rbAutoAttachDb.Checked) tabControl.SelectedTab = tpPeriod;
                        }
                        else
                            tabControl.SelectedTab = tpSelectDb;
                    }
                   
                    break;
                case "tpSelectDb":
                    {
                        // An empty grid has no current row, so the wizard stays on this page.
                        if (dataGridView1.CurrentRow == null)
                            return;
                        tabControl.SelectedTab = tpFinish;
                        // The hidden dgvtbcCredential column holds the Credential built in
                        // ShowDatabases. With no row (no company database) the page stays.
                        crd = (Credential)dataGridView1[dgvtbcCredential.Index, dataGridView1.CurrentRow.Index].Value;
                        break;
                    }
                case "tpPeriod":
                    // In create mode, the bundled empty backup is restored under the new name, a
                    // fiscal period is added and the registry rows are written. In auto-attach
                    // mode the attaching has already been done by button2, so the wizard only
                    // moves on.
                    if (rbCreateNewDB.Checked)
                    {
                        if (tbDbName.Text.Trim() == "")
                        {
                            MsgLib.ShowMessage(MsgLib.MsgType.Warning, "نام پايگاه نمي‌تواند خالي باشد.");
                            tbDbName.Focus();
                            return;
                        }


                        // The template backup that every new database is created from.
                        path = Lib.Util.AppPath + @"\Data\Empty\accBak.bak";

                        bool result = true;
                        // A placeholder that CreateNewDBWithBackup replaces with the real error on
                        // failure. The lambda writes result and xx through the closure, and both
                        // are read after ShowFrmLoading returns.
                        System.Exception xx = new Exception();
                        Lib.ShowForms.ShowFrmLoading(new Action(() =>
                        {
                            result = CreateNewDBWithBackup(path, tbDbName.Text, tbYaer.Value.ToString(), ref xx);
                        }), null, "در حال ايجاد پايگاه داده");

                        if (!result)
                        {
                            Lib.Error.Handle("", xx);
                            return;
                        }

                        Lib.MsgLib.ShowMessage(Lib.MsgLib.MsgType.Information, "پايگاه داده جديد به نام " + tbDbName.Text + " براي سال مالي " + tbYaer.Value.ToString() + " ايجاد شد.");


                        // CreateNewPeriod points crd at the new database and sets CurYear. SetInfo
                        // reads both, so it must run after this call.
                        xPeriod_ = CreateNewPeriod();

                        SetInfo();

                    }
                    tabControl.SelectedTab = tpFinish;
                    break;
                case "tpAutoAttach":
                    InAutoAttaching = false;
                    tabControl.SelectedTab = tpFinish;
                    break;
                case "tpRestore":
                    {
                        // Restore path: the file must exist and a name must be given. crd then
                        // points at the restored database, and Back is hidden so this step cannot
                        // be repeated.
                        path = tbPath.Text;
                        if (!File.Exists(path))
                        {
                            MsgLib.ShowMessage(MsgLib.MsgType.Information, "مسير فايل صحيح نيست.");
                            return;
                        }
                        else
                        {
                            if (tbdbRestoreName.Text.Trim() == "")
                            {
                                MsgLib.ShowMessage(MsgLib.MsgType.Information, "نام بانك صحيح نيست.");
                                return;
                            }

                            var xx = new Exception();  
                            if (!CreateNewDBWithBackup(path, tbdbRestoreName.Text, numericUpDown1.Value.ToString(), ref xx))
                            {
                                Lib.Error.Handle("", xx);
                                return;
                            }
                            // Gives the name exactly one leading underscore, as
                            // CreateNewDBWithBackup does: "__Shop" and "Shop" both become "_Shop".
                            crd.Database = "_" + tbdbRestoreName.Text.TrimStart('_'); ;
                            btnBack.Visible = false;
                            tabControl.SelectedTab = tpFinish;
                        }

                    }
                    break;
            }
            stage = tabControl.SelectedIndex;

            tabControl.SelectedIndex = stage;


        }
        void btnStop_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Prepares the page that has just opened. The server group is enabled only when connecting
        /// to another computer.
        /// </summary>
        void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Action x = null;

            gServer.Enabled = rbOtherServer.Checked;
            switch (tabControl.SelectedTab.Name)
            {
                case "tpStart":
                    break;
                case "tpKind":
                    if (rbAutoAttachDb.Checked)
                        rbAutoAttachDb.Focus();
                    else if (rbCreateNewDB.Checked)
                        rbCreateNewDB.Focus();
                    else if (rbOtherServer.Checked)
                        rbOtherServer.Focus();
                    break;
                case "tpConnection":
                    {
                    }
                    break;
                case "tpAutoAttach":
                    if (x == null)
                        x = () =>
                    {
                        FindDbNotAttached();
                    };

                    // Scans for unattached database files while a loading form is shown.
                    Lib.ShowForms.ShowFrmLoading(x, null, "در حال شناسايي پايگاه‌هاي داده");
                    dataGridView2.Focus();
                    break;
                case "tpPeriod":
                    {
                        // Shows the attach grid or the new-database fields, whichever matches the
                        // chosen mode.
                        groupBox10.Visible = rbAutoAttachDb.Checked;
                        groupBox11.Visible = rbCreateNewDB.Checked;

                        // Processes pending messages so the visibility changes take effect before
                        // focus moves.
                        Application.DoEvents();
                        // rbCreateNewDB and rbAutoAttachDb share a container, so checking one
                        // unchecks the other. The page opens in create mode unless the user chose
                        // auto-attach on an earlier visit.
                        if (!rbAutoAttachDb.Checked)
                            rbCreateNewDB.Checked = true;
                        tbDbName.Focus();
                    }
                    break;
                case "tpInfo":
                    {
                        btnStop.Visible = false;
                        btnBack.Enabled = false;
                    }
                    break;
                case "tpFinish":
                    {
                        // The finish page has no way back: Next and Back are disabled, Cancel is
                        // hidden and End appears.
                        btnForward.Enabled = false;
                        btnBack.Enabled = false;
                        btnEnd.Visible = true;
                        btnStop.Visible = false;

                        // The default login hint is shown only when a new database was created.
                        lbPwd.Visible = lbuser.Visible = lbuid.Visible = lbpass.Visible = rbCreateNewDB.Checked;
                    }
                    break;
                case "tpSelectDb":
                    dataGridView1.Focus();
                    break;

            }
            // Lets Enter press End once Next has been disabled.
            AcceptButton = btnForward.Enabled ? btnForward : btnEnd;
        }


        /// <summary>
        /// Outside the finish page this only closes the form. On the finish page, it saves crd and
        /// makes a shortcut unless crd still points at master, then clears the new-install flag and
        /// returns OK.
        /// </summary>
        void btnEnd_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab != tpFinish)
            {
                Close();
                return;
            }
            if (crd.Database != "master")
            {
                // Reads the version and edition text from the selected database before saving; any
                // failure here or in making the shortcut is ignored.
                try
                {
                    crd.DatabaseVersion = crd.DatabaseVersionFromDB;
                    crd.DongleKindFarsi = crd.DongleKindFarsiFromDB;
                    crd.DongleKind = Lib.Info.EditionMode.NoDongle;
                    Regedit.SaveRegistry(crd);
                }
                catch { }
                try
                {
                    btnCreateShortcut_Click(sender, e);
                }
                catch { }
            }
            Regedit.DelIsNewInstallVal();

            DialogResult = DialogResult.OK;

            string _ProcessName = Process.GetCurrentProcess().ProcessName.ToLower();
            // The name is uppercased before the test, so "Startup" matches. Only then is the main
            // executable started from the application folder.
            if (_ProcessName.ToUpper().Contains("STARTUP"))
            {
                Process.Start(new ProcessStartInfo()
                {
                    FileName = Path.Combine(Application.StartupPath, Lib.Info.ExecFileName + ".exe") // Mono finds the exe's assemblies beside it only by a real path
                });

            }
            Close();



        }

        /// <summary>
        /// Creates a desktop shortcut to the main executable, passing crd.FullPath as its argument.
        /// </summary>
        private void btnCreateShortcut_Click(object sender, EventArgs e)
        {


            string deskPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            string CompanyName = crd.CompanyName;
            // An empty company name falls back to a fixed title.
            if (CompanyName == "")
                CompanyName = "حسابداري چهارباغ";

            WshShell shell = new WshShellClass();
            // Slashes are replaced by spaces for the file name, so company "A/B" gives "A B.lnk".
            string linkTA = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + CompanyName.Replace("/", " ") + ".lnk";

            IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(linkTA);

            if (File.Exists(Application.StartupPath + "\\" + Lib.Info.ExecFileName + ".exe"))
                shortcut.TargetPath = Application.StartupPath + "\\" + Lib.Info.ExecFileName + ".exe";
            else
                shortcut.TargetPath = Application.StartupPath + "\\" + Lib.Info.ExecFileName + ".exe";
            shortcut.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            shortcut.Description = "حسابداري چهارباغ";
            shortcut.IconLocation = shortcut.TargetPath;
            // This second assignment wins, so the working directory ends up as the application
            // folder.
            shortcut.WorkingDirectory = Application.StartupPath;
            shortcut.Arguments = crd.FullPath;
            shortcut.Save();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Ctrl+Tab first. Marking it handled stops the tab
            // control from switching pages outside the wizard's order.
            if (e.Control && e.KeyCode == Keys.Tab)
                e.Handled = true;
            base.OnKeyDown(e);
        }

        private void rdoServer1_CheckedChanged(object sender, EventArgs e)
        {
            // rdoServer1 and rdoServer2 share a group, so this fires on both transitions. The
            // combo box is enabled only while "other" is chosen.
            cmxServer.Enabled = rdoServer2.Checked;
        }

        private void cmxServer_DropDown(object sender, EventArgs e)
        {
            // Enumerates network servers only while the cache is empty. Several instances on one
            // server give several rows, hence the duplicate check.
            if (dtSQL.Rows.Count == 0)
            {
                try { dtSQL = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources(); } catch (NotImplementedException) { } // Mono can't browse the network

                foreach (System.Data.DataRow item in dtSQL.Rows)
                {
                    if (!cmxServer.Items.Contains(item["ServerName"].ToString()))
                        cmxServer.Items.Add(item["ServerName"].ToString());
                }
            }
        }

        private void rdoInstance1_CheckedChanged(object sender, EventArgs e)
        {
            cmxInstance.Enabled = rdoInstance2.Checked;
        }

        private void cmxInstance_DropDown(object sender, EventArgs e)
        {
            // Rebuilds the instance list from the cached rows for the server typed in cmxServer,
            // which also removes the designer's default item. For example, rows (SRV, A) and (SRV,
            // B) with text "SRV" give A and B. With an empty cache the list stays empty.
            cmxInstance.Items.Clear();
            if (dtSQL.Rows.Count > 0)
            {
                foreach (System.Data.DataRow item in dtSQL.Select("ServerName = '" + cmxServer.Text + "'"))
                {
                    if (!cmxInstance.Items.Contains(item["InstanceName"].ToString()))
                        cmxInstance.Items.Add(item["InstanceName"].ToString());
                }
            }
        }

        private void rdoPort1_CheckedChanged(object sender, EventArgs e)
        {
            tbPort.Enabled = rdoPort2.Checked;
        }

        private void rdoWindows_CheckedChanged(object sender, EventArgs e)
        {
            lblUser.Enabled = lblPassword.Enabled = tbPassword.Enabled = tbUser.Enabled = rdoSQL.Checked;
        }

        /// <summary>
        /// Builds the credential the later pages start from. It uses the same instance, port and
        /// authentication choices as ShowDatabases, but the server is always "(local)" and the
        /// database is always master. If master cannot be reached, it alerts the user and returns
        /// null.
        /// </summary>
        private Credential GetCredential()
        {
            Credential xx = new Credential();
            xx.Server = "(local)";

            if (rdoInstance1.Checked == false)
                xx.Instance = cmxInstance.Text;

            if (rdoPort1.Checked == false)
                xx.Port = tbPort.Value.ToString();

            if (rdoWindows.Checked)
                xx.Integrity = true;
            else
            {
                xx.Integrity = false;
                xx.SQLUID = tbUser.Text;
                xx.SQLPWD = tbPassword.Text;
            }
            xx.Database = "master";
            if (!xx.CheckAvailable())
            {
                MsgLib.Alarm("اتصال به سرویس‌دهنده‌ي وارد شده ممكن نيست.");
                return null;
            }
             
            return xx;
        }

        /// <summary>
        /// Lists the program's databases, those whose name starts with '_', into dataGridView1. It
        /// returns false and shows a warning when the connection or the query fails. It returns
        /// true even when no database is found.
        /// </summary>
        bool ShowDatabases()
        {
            dataGridView1.Rows.Clear();
            // SUBSTRING removes the leading underscore, so "_Shop$1400" is listed as "Shop$1400".
            // The SQL Server version is added to every row.
            string tsqlSelect = "SELECT SUBSTRING(name, 2, LEN(name) - 1) AS Name, filename, SERVERPROPERTY('productversion') as version from sysdatabases where substring(name, 1, 1) = '_'";

            Credential xx = new Credential();

            if (rdoServer1.Checked)
                xx.Server = "(local)";
            else
                xx.Server = cmxServer.Text;

            if (rdoInstance1.Checked == false)
                xx.Instance = cmxInstance.Text;

            if (rdoPort1.Checked == false)
                xx.Port = tbPort.Value.ToString();


            if (rdoWindows.Checked)
                xx.Integrity = true;
            else
            {
                xx.Integrity = false;
                xx.SQLUID = tbUser.Text;
                xx.SQLPWD = tbPassword.Text;
            }

            xx.Database = "master";

            SqlDataAdapter sda = new SqlDataAdapter(tsqlSelect, xx.ConnectionString);
            System.Data.DataTable dt = new System.Data.DataTable();

            try
            {
                sda.Fill(dt);
            }
            catch (Exception)
            {
                if (rbOtherServer.Checked)
                    MsgLib.ShowMessage(MsgLib.MsgType.Warning, "با شرايط داده شده، پايگاهي يافت نشد.");
                else
                    MsgLib.ShowMessage(MsgLib.MsgType.Warning, "اتصال به سرويس دهنده برقرار نشد .");
                return false;
            }

            foreach (System.Data.DataRow item in dt.Rows)
            {
                // Each row gets its own copy of the credential, pointed at that database. It is
                // stored in the hidden first column so tpSelectDb can read it back, and the
                // *FromDB properties query each database in turn.
                var x = xx.Clone();
                // Puts back the underscore that the query removed.
                x.Database = "_" + item["Name"];
                x.FilePath = x.FilePathFromDB;
                dataGridView1.Rows.Add(
                    x
                    , x.CompanyNameFormDB
                    , item["name"].ToString()
                    , item["filename"].ToString()
                    , x.DatabaseVersionFromDB
                    , x.DongleKindFarsiFromDB
                    , item["version"].ToString());

            }

            return true;
        }


        /// <summary>
        /// Attaches a database from its data and log files through sp_attach_db on crd's
        /// connection. Null arguments are sent as empty strings.
        /// </summary>
        public void Attach(string DBName, string DataFilePath, string LogFilePath)
        {
            string tsqlSelect = @"EXEC sp_attach_db @dbname = @DBName, @filename1 = @DataFilePath, @filename2 = @LogFilePath";

            SqlDataAdapter sda = new SqlDataAdapter(tsqlSelect, crd.ConnectionString);
            sda.SelectCommand.Parameters.AddWithValue("@DBName", DBName ?? "");
            sda.SelectCommand.Parameters.AddWithValue("@DataFilePath", DataFilePath ?? "");
            sda.SelectCommand.Parameters.AddWithValue("@LogFilePath", LogFilePath ?? "");
            System.Data.DataTable dt = new System.Data.DataTable();
            sda.Fill(dt);

        }

        private void btnPath2_Click(object sender, EventArgs e)
        {
            if (File.Exists(tbPath.Text))
                openFileDialog1.FileName = tbPath.Text;
            else
                openFileDialog1.FileName = "";
            // Both .bak files and zip archives are accepted; CreateNewDBWithBackup extracts either
            // through Lib.Zip.
            openFileDialog1.Filter = @"BackupSqlFile(*.bak,*.zip)|*.bak;*.zip";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tbPath.Text = openFileDialog1.FileName;
                FileInfo fii = new FileInfo(openFileDialog1.FileName);
                // Takes the database name and year from the file name. "_Shop$1400-full.bak"
                // splits into "_Shop", "1400", "full" and "bak", giving the name "Shop" and the
                // year 1400. If the second part is shorter than four characters, is not a number
                // or is outside the control's range, the exception is swallowed and the year is
                // left as it was.
                string[] aa = fii.Name.Split('$', '-', '.');
                tbdbRestoreName.Text = aa[0].ToString().TrimStart('_');
                try
                {
                    if (aa.Length > 1)
                        numericUpDown1.Value = decimal.Parse(aa[1].Substring(0, 4));
                }
                catch { }
            }
        }

        /// <summary>
        /// Restores a backup, zipped or not, over the current login database. On failure it shows a
        /// message; when an extracted copy exists apart from Path, it deletes that copy if Path is
        /// a zip and exits the application.
        /// </summary>
        public static void RestoreCurDB(string Path)
        {
            string FilePath = "";

            FilePath = Lib.Zip.ExtrctFile(Path, false);
            try
            {

                Lib.DataTier.RestoreDb(Lib.Login.DataBase, FilePath);
            }
            catch (Exception)
            {
                Lib.MsgLib.ShowMessage(Lib.MsgLib.MsgType.Information, "عمليات برگرداندن فايل پشتيبان انجام نگرفت.");
                if (File.Exists(FilePath) && Path != FilePath)
                {
                    if (ZipFile.IsZipFile(Path))
                        File.Delete(FilePath);
                    Application.Exit();
                    return;
                }
            }
            // After a successful restore, the extracted copy is deleted when the source is a zip
            // archive.
            if (ZipFile.IsZipFile(Path))
                File.Delete(FilePath);

        }

        /// <summary>
        /// The fiscal year of the period created last; CreateNewPeriod sets it and SetInfo reads
        /// it.
        /// </summary>
        string CurYear = "";

        /// <summary>
        /// Points crd at the new database and adds its first fiscal period through spPeriod_Insert.
        /// It returns the x_ key of the first tPeriod row, and throws if that table is empty.
        /// </summary>
        string CreateNewPeriod()
        {

            // With name "Acc" and year 1400, crd.Database becomes "_Acc$1400", and crd.Period
            // becomes "1400".
            crd.Database = "_" + tbDbName.Text.TrimStart('_') + "$" + tbYaer.Value.ToString();
            crd.Period = tbYaer.Value.ToString();


            sqldaPeriodInsert.SelectCommand.Connection = new SqlConnection(crd.ConnectionString);
            CurYear = tbYaer.Value.ToString();
            System.Data.DataTable dt = new System.Data.DataTable();
            Lib.Datum.Transmit.Fill(sqldaPeriodInsert, dt, new[]{
                                                                new SqlInParameter("@xName", "دوره مالي " + tbYaer.Value.ToString() ),
                                                                new SqlInParameter("@xStartDate", tbYaer.Value.ToString() + "/01/01"),
                                                                new SqlInParameter("@xEndDate", tbYaer.Value.ToString() + "/12/29"),
                                                                new SqlInParameter("@xIsClosed", "0" )
                                                            },null,false);

            string select = "select top 1 * from tPeriod";
            dt = Lib.DataTier.GetTableData(select, crd.ConnectionString);

            return dt.Rows[0]["x_"].ToString();
        }

        /// <summary>
        /// Replaces the seven company and period settings in the new database's _registry table in
        /// one batch: the delete runs before the inserts, so running it again does not duplicate
        /// rows. Single quotes in the company name are doubled.
        /// </summary>
        void SetInfo()
        {


            string tsql = @"
                        delete from _registry where xRegister_Name in ('xPeriod_','xCompanyName','xCurPeriodStartDate','xCurPeriodEndDate','xUserStartDate','xUserEndDate','xPeriodName')
                        insert into _registry(xUser_, xRegister_Name, xValue, xIsSystem)
                            select 0, 'xCompanyName', '" + tbCompany.Text.Replace("'", "''") + @"',1      union
                            select 0, 'xPeriod_', '" + xPeriod_ + @"',0  union
                            select 0, 'xCurPeriodStartDate', '" + CurYear + @"/01/01',0  union
                            select 0, 'xCurPeriodEndDate', '" + CurYear + @"/12/29',0  union
                            select 0, 'xUserStartDate', '" + CurYear + @"/01/01',0  union
                            select 0, 'xUserEndDate', '" + CurYear + @"/01/01',0  union
                            select 0, 'xPeriodName', 'دوره مالي " + CurYear + @"',0  

                    ";
            crd.CompanyName = tbCompany.Text;
            Lib.DataTier.GetTableData(tsql, crd.ConnectionString);

        }

        /// <summary>
        /// Lets through Latin letters, digits, '_', '-', '.' and a fixed list of other character
        /// codes; every other key is swallowed.
        /// </summary>
        private void tbDbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            int key = e.KeyChar;
            if ((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '_' || e.KeyChar == '-' || e.KeyChar == '.' || (key >= 112 && key <= 123) || key == 34 || key == 39 || key == 36 || key == 35 || key == 27 || key == 8 || key == 46 || key == 37 || key == 39)
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Restores a backup as a new database named "_" plus the name, with its files in the Data
        /// folder under the application path. A missing file gives false and a descriptive
        /// exception in x. The extracted file is deleted only when the source is a zip archive.
        /// </summary>
        private bool CreateNewDBWithBackup(string path, string dbNAme, string Year, ref Exception x)
        {
            FileInfo fi = new FileInfo(path);
            if (!File.Exists(path))
            {
                x = new Exception("فايل پشتيبان در مسير " + path + " يافت نشد.");
                return false;
            }


            string FilePath = "";
            FilePath = Lib.Zip.ExtrctFile(path, false);

            var res = Lib.DataTier.CreateNewDb("_" + dbNAme.TrimStart('_'), FilePath, Lib.Util.AppPath + "\\Data\\", crd.ConnectionString, Lib.Info.CurrentProgram.ToString(), Year, ref x);
            if (ZipFile.IsZipFile(path))
                File.Delete(FilePath);

            return res;
        }

        private void rbAutoAttachDb_CheckedChanged(object sender, EventArgs e)
        {
            Action x = null;
            // This also fires when the button is unchecked because create-new was chosen. The scan
            // runs only when auto-attach becomes checked.
            groupBox10.Visible = rbAutoAttachDb.Checked;
            if (rbAutoAttachDb.Checked)
            {
                if (x == null)
                    x = () =>
                    {
                        FindDbNotAttached();
                    };

                Lib.ShowForms.ShowFrmLoading(x, null, "در حال شناسايي پايگاه‌هاي داده");
            }
        }

        private void rbCreateNewDB_CheckedChanged(object sender, EventArgs e)
        {
            groupBox11.Visible = rbCreateNewDB.Checked;
        }

        /// <summary>
        /// Fills dataGridView2 with every .mdf under tbAutoPath whose stored database name starts
        /// with '_'.
        /// </summary>
        private void FindDbNotAttached()
        {
            dataGridView2.Rows.Clear();
            Application.DoEvents();
                List<string> fileList = new List<string>();
                GetFiles(tbAutoPath.Text, "*.mdf", ref fileList); // the stand-in writes .mdf; Mono matches case
                foreach (var item in fileList)
                {

                    System.Data.DataTable dt = new System.Data.DataTable();
                    try
                    {
                        // Option 2 makes DBCC report the database name stored in the file. The
                        // check runs first through the Simego connection, and the result is read
                        // through DataTier only when that call returns 1. Any failure leaves dt
                        // empty, and the file is skipped.
                        string x = "dbcc checkprimaryfile (N'" + item.Replace("'", "''") + @"' , 2)";
                        var con = new Simego.SQLTools.MsSql.MsSqlServerConnection();
                        con.ServerName = crd.DataSource;
                        var d = new Simego.SQLTools.MsSql.MsSqlServer(con);
                        con.TestConnection();
                        var cc = d.Databases["Master"].ExecuteSql(5, x,  null, null);
                        if (cc == 1)
                            dt = Lib.DataTier.GetTableData(x, crd.ConnectionString);
                    }
                    catch { }

                    if (dt.Rows.Count == 0) continue;

                    // Commas in the reported name become '$', so the name keeps the "name$year"
                    // form.
                    string DbName = dt.Rows[0]["Value"].ToString().Replace(",", "$");
                    if (!DbName.StartsWith("_"))
                    {
                        continue;
                    }

                    // Opening a connection with AttachDbFilename attaches the file in order to
                    // read its period and company name. When that read works, the database is
                    // detached again so button2 can attach it under its own name.
                    string cnn = "Server=" + crd.DataSource + ";DataBase=" + DbName + ";AttachDbFilename=" + item + ";Integrated Security=True;";
                    System.Data.DataTable d2 = Lib.DataTier.GetTableDataWithoutError(
                        Lib.Period.GetPeriodFromDBCommand,
                        cnn);
                    // "_Shop$1400" gives "_Shop". Without a '$', the whole name is kept and the
                    // period stays empty in the else branch.
                    string DbName2 = DbName.PadRight(1, '$').Split('$').First();
                    string Period = "";
                    if (d2.Rows.Count > 0)
                    {
                        Period = d2.Rows[0][0].ToString();
                        Lib.frmDettach.Detach(DbName, crd.ConnectionString);

                        dataGridView2.Rows.Add(
                        true,
                        "",
                        d2.Rows[0][1].ToString(),
                        DbName2,
                        Period,
                        item);
                    }
                    else
                    {
                        // Without period data, the year comes from the name: "_Shop$1400" gives
                        // "1400".
                        Period = DbName.Replace(DbName2, "").Replace("$", "");

                        dataGridView2.Rows.Add(
                        true,
                        "",
                        "(نامشخص)",
                        DbName2,
                        Period,
                        item);
                    }
                    
                    dataGridView2.CancelEdit(); // Mono: ending the edit of the new current cell would write back its unticked box
                    // Tints the rows whose tick box holds "True".
                    dataGridView2.SetRowBackColor(System.Drawing.Color.SeaShell, xIsSelected.Index, "True");

                }

        }

        private void button3_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, the scan runs again on the current folder.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                tbAutoPath.Text = folderBrowserDialog1.SelectedPath;

            Lib.ShowForms.ShowFrmLoading(new Action(() =>
            {
                FindDbNotAttached();
            }), null, "در حال شناسايي پايگاه‌هاي داده");
        }

        /// <summary>
        /// Collects matching files depth-first into a. Folders that deny access are skipped, and
        /// the scan goes on with their siblings.
        /// </summary>
        static void GetFiles(string path, string Pattern, ref List<string> a)
        {
            DirectoryInfo d = new DirectoryInfo(path);
            try
            {
                foreach (var item in d.GetFiles(Pattern))
                    a.Add(item.FullName);
            }
            catch (UnauthorizedAccessException) { }//continue to next folder.
            foreach (DirectoryInfo s in d.GetDirectories())
            {
                try
                {
                    GetFiles(s.FullName, Pattern, ref a);
                }
                catch (UnauthorizedAccessException) { }//continue to next folder.
            }
        }

        /// <summary>
        /// Attaches each ticked row that has not been handled yet, using only its .mdf file. A row
        /// is marked read-only once processed, so pressing the button again skips it. After the
        /// loop, crd and the registry hold the last database that attached.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            var con = new Simego.SQLTools.MsSql.MsSqlServerConnection();
            con.ServerName = crd.DataSource;
            var d = new Simego.SQLTools.MsSql.MsSqlServer(con);
            con.TestConnection();

            // A cell value of true converts to "True", the text this filter compares against.
            foreach (DataGridViewRow item in dataGridView2.Rows.Cast<DataGridViewRow>().Where(x => x.Cells[xIsSelected.Index].Value.ToString() == true.ToString()))
            {
                if (item.ReadOnly == true)
                    continue;

                // Rebuilds the full name: "_Shop" with period "1400" gives "_Shop$1400", and an
                // empty period gives "_Shop" because TrimEnd drops the lone '$'.
                string xDbName = item.Cells[xDataBase.Index].Value + ("$" + item.Cells[xPeriod.Index].Value).TrimEnd('$');
                string DataFile = item.Cells[xDbPath.Index].Value.ToString();
                FileInfo fi = new FileInfo(DataFile);

                try
                {
                    // Removes a "name_log.ldf" file found beside the data file before attaching,
                    // so the attach uses only the data file listed in DataFiles.
                    if (fi.Directory.GetFiles("*.ldf").Any(x => x.Name.ToLower().Contains(xDbName.ToLower() + "_log.ldf")))
                        fi.Directory.GetFiles("*.ldf").First(x => x.Name.ToLower().Contains(xDbName.ToLower() + "_log")).Delete();
                }
                catch { }

                var DataFiles = new[] { DataFile };

                try
                {
                        var res = Simego.SQLTools.MsSql.MsSqlDatabase.AttachDatabase(con, xDbName, DataFiles);
                        item.Cells[xResult.Index].Value = "اتصال به پايگاه داده برقرار گرديد.";
                        crd.Database = xDbName;
                        crd.CommonName = item.Cells[xDataBase.Index].Value.ToString();
                        crd.Period = item.Cells[xPeriod.Index].Value.ToString();
                        crd.DatabaseVersion = crd.DatabaseVersionFromDB;
                        crd.DongleKindFarsi = crd.DongleKindFarsiFromDB;
                        crd.DongleKind = Lib.Info.EditionMode.NoDongle;
                        crd.CompanyName = item.Cells[xCompanyName.Index].Value.ToString();
                        Lib.Regedit.SaveRegistry(crd);
                        Lib.Regedit.SaveDefault("مدير", "", false, crd);
                }
                    catch (Exception ex)
                {
                    // Maps known error texts to row messages; a null-value error is reported as a
                    // successful attach.
                    if (ex.Message.Contains("already exists."))
                        item.Cells[xResult.Index].Value = "پايگاه داده به اين نام وجود دارد.";
                    else if (ex.Message.Contains("Value cannot be null.\r\nParameter name: value"))
                        item.Cells[xResult.Index].Value = "اتصال به پايگاه داده برقرار گرديد.";
                    else
                        item.Cells[xResult.Index].Value = ex.Message;
                    }
                    item.ReadOnly = true;
                }

            if (InAutoAttaching)
            {
                btnForward.Enabled = btnBack.Enabled = true;
            }
        }

    

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            string x = "";
            x = msg.WParam.ToString();

            // On the install-type page, Up and Down put focus back on the checked option before
            // normal key handling continues.
            switch (msg.WParam.ToInt32())
            {
                case (int)Keys.Up:
                case (int)Keys.Down:
                    {
                        if (tabControl.SelectedTab == tpKind)
                        {
                            if (rbAutoAttachDb.Checked)
                                rbAutoAttachDb.Focus();
                            else if (rbCreateNewDB.Checked)
                                rbCreateNewDB.Focus();
                            else if (rbOtherServer.Checked)
                                rbOtherServer.Focus();
                        }
                    }
                    break;
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the database grid acts as Next.
            if (e.KeyChar == (char)13)
                btnForward.PerformClick();
        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Updates the row tint whenever a tick box changes.
            if (e.ColumnIndex == xIsSelected.Index)
                dataGridView2.SetRowBackColor(System.Drawing.Color.SeaShell, xIsSelected.Index, "True");
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The connection settings panel is disabled in the designer; this button enables it
            // for editing.
            panel1.Enabled = true;
        }
    }
}
