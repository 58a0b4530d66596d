using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DatabaseSynchronizer
{
    public partial class frmMain
    {
        private delegate void SetCheckBoxCheckedDelegate(CheckBox x2);

        /// <summary>
        /// The folder the setup staged the reference database's files in.
        /// </summary>
        private string sourcePath;

        /// <summary>
        /// The server's databases on the second page: Selected = bring it up to date, DbName, SheetName
        /// = its version (DbVersion), Mapping = the reference database it is brought up to.
        /// </summary>
        private DataTable databases;

        public frmMain(bool showWindow)
        {
            InitializeComponent();
            rbtnSQLExpress_CheckedChanged(this, EventArgs.Empty);
            rbtnSqlServerAttentication_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The product descriptors (ProductInfo) are not shipped with the project, so none is read.
        /// </summary>
        public static void ReadTeltevelLibProducts()
        {
        }

        private string LocateStagingExplorerDirOfMaster()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// The first SQL Server instance installed on this PC: the machine name for the default
        /// instance, else MACHINE\INSTANCE; "" when there is none.
        /// </summary>
        private string LocateInstalledSQlEngineInRegisty()
        {
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server");
                string[] instances = key == null ? null : key.GetValue("InstalledInstances") as string[];
                if (instances == null || instances.Length == 0)
                    return "";
                return instances[0] == "MSSQLSERVER" ? Environment.MachineName : Environment.MachineName + @"\" + instances[0];
            }
            catch
            {
                return "";
            }
        }

        private bool CheckToInstallNewSQlEngine()
        {
            return LocateInstalledSQlEngineInRegisty() == "";
        }

        /// <summary>
        /// True when the setup's own SQL login is known, so SQL Server authentication is chosen.
        /// </summary>
        private bool CheckToInstallSQlEngineBestDeployInSetupFolder()
        {
            return SetupLib.Uid != "";
        }

        private string LanUsernameThatInstallOnThisPc()
        {
            return SetupLib.Uid;
        }

        private string LanPasswordThatInstallOnThisPc()
        {
            return SetupLib.Pwd;
        }

        /// <summary>
        /// An automatic update goes on by itself only where an installed engine was found.
        /// </summary>
        private bool TryForAutoSetup(string installCurEngine)
        {
            return installCurEngine != "";
        }

        /// <summary>
        /// Takes the first page's server and login into SetupLib.
        /// </summary>
        private void ApplySettings()
        {
            string[] server = comboBoxDestination.Text.Split(new[] { '\\' }, 2);
            SetupLib.Server1 = server[0];
            SetupLib.Instance = server.Length > 1 ? server[1] : "";
            SetupLib.IntegritySecurity = radioSecondOption.Checked;
            SetupLib.Uid = SetupLib.IntegritySecurity ? "" : textBoxDatabaseName.Text;
            SetupLib.Pwd = SetupLib.IntegritySecurity ? "" : textBoxServerName.Text;
        }

        /// <summary>
        /// Lists the server's databases on the second page.
        /// </summary>
        private void LoadDatabases()
        {
            databases = new DataTable();
            databases.Columns.Add("Selected", typeof(bool));
            databases.Columns.Add("DbName");
            databases.Columns.Add("SheetName");
            databases.Columns.Add("Mapping");
            DataTable names = DataTier.GetTableData("SELECT name FROM master.dbo.sysdatabases ORDER BY name", SetupLib.ConnectionStr("master"));
            foreach (DataRow r in names.Rows)
            {
                string name = r["name"].ToString();
                if (Array.IndexOf(new[] { "master", "model", "msdb", "tempdb" }, name.ToLower()) < 0)
                    databases.Rows.Add(false, name, DatabaseVersion(name), SetupLib.DatabaseName);
            }
            DgSql.AutoGenerateColumns = false;
            DgSql.DataSource = databases;
        }

        /// <summary>
        /// The database's version as DbVersion holds it (as SetupLib.CheckServerDatabase reads it); "" without one.
        /// </summary>
        private static string DatabaseVersion(string database)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(SetupLib.ConnectionStr(database)))
                using (SqlCommand cmd = new SqlCommand("select VersionId from DbVersion Where DbType = @type", cnn))
                {
                    cmd.Parameters.AddWithValue("@type", "LCM");
                    cnn.Open();
                    object v = cmd.ExecuteScalar();
                    return v == null ? "" : v.ToString();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// First page: takes the server and login and shows the databases. Second page: brings every
        /// ticked database up to its reference database (Mapping), one after another. An automatic
        /// update ticks every database that is not a reference.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            if (mainTabControl.SelectedIndex == 0)
            {
                ApplySettings();
                mainTabControl.SelectedIndex = 1;
                if (!Lib.IsAutoUpdate)
                    return;
                foreach (DataRow r in databases.Rows)
                    r["Selected"] = databases.Select("Mapping = '" + r["DbName"].ToString().Replace("'", "''") + "'").Length == 0;
            }
            DgSql.EndEdit();
            DataRow[] selected = databases.Select("Selected = true");
            foreach (DataRow r in selected)
            {
                frmDatabaseSynchronizer frm = new frmDatabaseSynchronizer(SetupLib.DataSource, r["Mapping"].ToString(), r["DbName"].ToString(),
                    r["SheetName"].ToString(), SetupLib.IntegritySecurity, SetupLib.Uid, SetupLib.Pwd);
                frm.ShowDialog(this);
            }
            if (selected.Length > 0)
                LoadDatabases();
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mainTabControl.SelectedTab == tabPage1)
                LoadDatabases();
        }

        private void tabPageSET_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the connection the tool will use.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            ApplySettings();
            Lib.ConnectionString cs = new Lib.ConnectionString();
            cs.DataSource = SetupLib.DataSource;
            cs.Database = SetupLib.DatabaseName;
            cs.Integrity = SetupLib.IntegritySecurity;
            cs.UID = SetupLib.Uid;
            cs.PWD = SetupLib.Pwd;
            new frmProperties(cs).ShowDialog(this);
        }

        private void rdbAttName_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdbAttIndividual_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbtnWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            rbtnSqlServerAttentication_CheckedChanged(sender, e);
        }

        /// <summary>
        /// The login boxes are used only with SQL Server authentication.
        /// </summary>
        private void rbtnSqlServerAttentication_CheckedChanged(object sender, EventArgs e)
        {
            textBoxDatabaseName.Enabled = textBoxServerName.Enabled = lblUserName.Enabled = lblPassword.Enabled = radioThirdOption.Checked;
        }

        /// <summary>
        /// "serve" lets the server be typed or picked; "express" is this machine's SQLExpress.
        /// </summary>
        private void rbtnSQLExpress_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxDestination.Enabled = radioHasSavedPath.Checked;
            if (!radioHasSavedPath.Checked)
                comboBoxDestination.Text = Environment.MachineName + @"\SQLExpress";
        }

        /// <summary>
        /// Lists the file the tool writes by itself (the error log), which can be deleted here.
        /// </summary>
        private void tabPage1_Enter(object sender, EventArgs e)
        {
            DGAttFile.Rows.Clear();
            string log = Path.Combine(Application.StartupPath, "ErrorLog.txt");
            if (File.Exists(log))
                DGAttFile.Rows.Add(Path.GetFileName(log), log, "X");
        }

        private void chb_ImportTable_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chk_AutoImport_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in DGAttFile.Rows)
                File.Delete(r.Cells[Col_SQLPath.Index].Value.ToString());
            DGAttFile.Rows.Clear();
        }

        private void DGAttFile_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != Col_BtnDelete.Index)
                return;
            File.Delete(DGAttFile[Col_SQLPath.Index, e.RowIndex].Value.ToString());
            DGAttFile.Rows.RemoveAt(e.RowIndex);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
