/*
 * A Windows Forms window that compares and synchronizes a source and a target SQL Server database
 * on the same server. The seven-argument constructor stores one server name and one set of
 * credentials, and Connectionstr1 and Connectionstr2 build a connection string from them for each
 * database. btnSynchronize clears the result grids and runs a fixed chain of load, compare and
 * sync steps in order, and many of those steps depend on state left by earlier ones, such as
 * targetTables and selectedTables. AddGridRow, SetLabelText and SetProgressValue let code on
 * another thread update controls by marshalling the call onto the form's thread. ProgressValue
 * reports overall progress as the sum of three counters.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Simego.SQLTools.Common;
using Simego.SQLTools.MsSql;
using App;

namespace DatabaseSynchronizer
{
    public partial class frmDatabaseSynchronizer : Form
    {
        private MsSqlServer sourceServer;
        private MsSqlServer targetServer;
        /// <summary>
        /// Connectionstr1 and Connectionstr2 read these objects' Name, so both must be assigned
        /// before either connection string is requested, or the getter throws
        /// NullReferenceException.
        /// </summary>
        private MsSqlDatabase sourceDatabase;
        private MsSqlDatabase targetDatabase;
        /// <summary>
        /// Only the seven-argument constructor sets these connection settings, and both connection
        /// strings share them, so source and target always use the same server and login.
        /// </summary>
        private string serverName;
        public string DatabaseName;
        public string db2;
        private bool integratedSecurity;
        private string userId;
        private string password;
        private DataTable sourceTable;
        private DataTable targetTable;
        private StatusUpdateHandler statusHandler;
        /// <summary>
        /// The seven-argument constructor points this at SetfrmOpacityvalue; the parameterless
        /// constructor leaves it null.
        /// </summary>
        public Opacitydelgate SetfrmOpacity;
        private ErrorLogHandler errorLogger;

        private SplitContainer mainSplitter;
        private TabControl mainTabs;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private SplitContainer splitContainer2;
        private DataGridView unmatchedGrid;
        private TabPage tabPage3;
        private Label statusLabel;
        private SplitContainer splitContainer3;
        private DataGridView dataGridView1;
        private BackgroundWorker loadTableWorker;
        private BackgroundWorker compareWorker;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn column3;
        private DataGridViewTextBoxColumn column4;
        private BackgroundWorker syncWorker;
        private TabPage tabPage4;
        private SplitContainer splitContainer4;
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn column5;
        private DataGridViewTextBoxColumn column6;
        private ContextMenuStrip rowContextMenu;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private TabPage tabPage5;
        private SplitContainer splitContainer5;
        private DataGridView sourceGrid;
        private DataGridViewCheckBoxColumn checkColumn1;
        private DataGridViewTextBoxColumn column7;
        private DataGridViewTextBoxColumn column8;
        private DataGridView targetGrid;
        private DataGridViewTextBoxColumn column9;
        private DataGridViewTextBoxColumn column10;
        private SqlCommand sourceTableCommand;
        private SqlCommand targetTableCommand;
        private SqlCommand sourceColumnCommand;
        private SqlCommand targetColumnCommand;
        private SqlDataAdapter tableAdapter;
        private Label detailLabel;
        private ProgressBar tableProgressBar;
        private DataGridView scriptGrid;
        private DataGridViewCheckBoxColumn checkColumn2;
        private DataGridViewTextBoxColumn column11;
        private DataGridViewTextBoxColumn column12;
        private DataGridView differencesGrid2;
        private DataGridViewCheckBoxColumn checkColumn3;
        private DataGridViewTextBoxColumn column13;
        private DataGridViewTextBoxColumn column14;
        private DataGridView differenceGrid;
        private DataGridViewCheckBoxColumn checkColumn4;
        private DataGridViewTextBoxColumn column15;
        private DataGridViewTextBoxColumn column16;
        private Panel panel1;
        private Button button1;
        private Button button2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ProgressBar progressBar1;
        private Label label5;
        private SplitContainer splitContainer6;
        private DataGridView dataGridView3;
        private DataGridViewCheckBoxColumn checkColumn5;
        private DataGridViewTextBoxColumn column17;
        private DataGridViewTextBoxColumn column18;
        private DataGridView dataGridView4;
        private DataGridViewTextBoxColumn column19;
        private DataGridViewTextBoxColumn column20;
        private Button button3;
        private ProgressBar progressBar2;
        private Label label6;
        private SplitContainer splitContainer7;
        private DataGridView dataGridView5;
        private DataGridViewCheckBoxColumn checkColumn6;
        private DataGridViewTextBoxColumn column21;
        private DataGridViewTextBoxColumn column22;
        private DataGridView dataGridView6;
        private DataGridViewTextBoxColumn column23;
        private DataGridViewTextBoxColumn column24;
        private TabPage tabPage6;
        private SplitContainer splitContainer8;
        private DataGridView dataGridView7;
        private DataGridViewCheckBoxColumn checkColumn7;
        private DataGridViewTextBoxColumn column25;
        private DataGridViewTextBoxColumn column26;
        private DataGridView dataGridView8;
        private DataGridViewTextBoxColumn column27;
        private DataGridViewTextBoxColumn column28;
        private Panel panel2;
        private DataGridView dataGridView9;
        private DataGridViewCheckBoxColumn checkColumn8;
        private DataGridViewTextBoxColumn column29;
        private DataGridViewTextBoxColumn column30;
        private TabPage tabPage7;
        private SplitContainer splitContainer9;
        private Panel panel3;
        private DataGridView tableGrid;
        private DataGridViewCheckBoxColumn checkColumn9;
        private DataGridViewTextBoxColumn column31;
        private DataGridViewTextBoxColumn column32;
        private DataGridView dataGridView10;
        private DataGridViewTextBoxColumn column33;
        private DataGridViewTextBoxColumn column34;
        private TabPage tabPage8;
        private SplitContainer splitContainer10;
        private DataGridView differencesGrid;
        private DataGridViewCheckBoxColumn checkColumn10;
        private DataGridViewTextBoxColumn column35;
        private DataGridViewTextBoxColumn column36;
        private DataGridView dataGridView11;
        private DataGridViewTextBoxColumn column37;
        private DataGridViewTextBoxColumn column38;
        private Panel panel4;
        private BackgroundWorker backgroundWorker4;
        private Button button4;
        private Label statusLabel2;
        private ProgressBar objectProgressBar;
        private Panel panel5;
        private DataGridView dataGridView12;
        private DataGridViewTextBoxColumn column39;
        private DataGridViewTextBoxColumn column40;
        private ComboBox comboBox1;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;

        /// <summary>
        /// btnSynchronize appends every table in targetTables here after CheckVersionAndSync and
        /// before CompareDatabases2.
        /// </summary>
        private ArrayList selectedTables = new ArrayList();
        private Dictionary<string, MsSqlTable> sourceTables = new Dictionary<string, MsSqlTable>();
        private Dictionary<string, MsSqlTable> targetTables = new Dictionary<string, MsSqlTable>();
        public bool Flag1 = false;
        public bool Flag2 = false;
        /// <summary>
        /// ProgressValue adds these three and truncates the sum to int, so 10 + 2.7f + 5 gives
        /// 17.7, which becomes 17.
        /// </summary>
        private int baseProgress = 10;
        private float progressValue = 0;
        private int extraProgress = 0;
        /// <summary>
        /// CheckVersionAndSync splits this on '.', so "2.1.0" gives three parts; the empty default
        /// gives one empty part.
        /// </summary>
        private string minimumVersion = "";
        public bool Finished = false;
        private bool autoSync = true;
        private IContainer components = null;

        /// <summary>
        /// This constructor only builds the controls, so the connection settings keep their
        /// defaults and SetfrmOpacity stays null.
        /// </summary>
        public frmDatabaseSynchronizer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first database name is stored in DatabaseName and the second in db2, and OldVer
        /// becomes minimumVersion.
        /// </summary>
        public frmDatabaseSynchronizer(string server, string dbName1, string dbName2, string OldVer, bool integrity, string uid, string pwd)
        {
            InitializeComponent();
            serverName = server;
            DatabaseName = dbName1;
            db2 = dbName2;
            db2 = dbName2;
            integratedSecurity = integrity;
            userId = uid;
            password = pwd;
            minimumVersion = OldVer;
            SetfrmOpacity = new Opacitydelgate(this.SetfrmOpacityvalue);
        }

        /// <summary>
        /// Each read builds a new connection string from the shared settings with TimeOut 100, and
        /// only the database name comes from sourceDatabase.
        /// </summary>
        public string Connectionstr1
        {
            get
            {   
                    Lib.ConnectionString ConnectionStrObj;
                    ConnectionStrObj = new Lib.ConnectionString();
                    ConnectionStrObj.Integrity = integratedSecurity;
                    ConnectionStrObj.UID = userId;
                    ConnectionStrObj.PWD = password;
                    ConnectionStrObj.DataSource = serverName;
                    ConnectionStrObj.TimeOut = 100;
                    ConnectionStrObj.Database = sourceDatabase.Name;
                    return ConnectionStrObj.ConnectionStr;
            }
        }

        /// <summary>
        /// This matches Connectionstr1 except that the database name comes from targetDatabase.
        /// </summary>
        public string Connectionstr2
        {
            get
            {
                Lib.ConnectionString ConnectionStrObj;
                ConnectionStrObj = new Lib.ConnectionString();
                ConnectionStrObj.Integrity = integratedSecurity;
                ConnectionStrObj.UID = userId;
                ConnectionStrObj.PWD = password;
                ConnectionStrObj.DataSource = serverName;
                ConnectionStrObj.TimeOut = 100;
                ConnectionStrObj.Database = targetDatabase.Name;
                return ConnectionStrObj.ConnectionStr;
            }
        }

        /// <summary>
        /// The float progressValue makes the sum a float, and the cast truncates the fraction.
        /// </summary>
        public int ProgressValue
        {

            get
            {
                return (int)(baseProgress + progressValue + extraProgress);
            }

        }

        /// <summary>
        /// When called off the UI thread, it calls itself again through the form's Invoke, which
        /// blocks until the row has been added on the UI thread.
        /// </summary>
        private void AddGridRow(DataGridView dgv, string text0, string text1)
        {
            if (dgv.InvokeRequired)
            {
                AddGridRowDelegate addRow = new AddGridRowDelegate(AddGridRow);
                this.Invoke(addRow, new object[] { dgv, text0, text1 });
            }
            else
            {
                // The match is by Name, not by reference. These grids start with a checkbox
                // column, so a row like AddGridRow(scriptGrid, "a", "b") becomes (false, "a",
                // "b"), an unchecked row; any other grid gets just ("a", "b").
                if ((dgv.Name == differenceGrid.Name) || (dgv.Name == sourceGrid.Name) || (dgv.Name == differencesGrid2.Name) || (dgv.Name == scriptGrid.Name) || (dgv.Name == dataGridView7.Name)
                    || (dgv.Name == dataGridView9.Name) || (dgv.Name == tableGrid.Name) || (dgv.Name == differencesGrid.Name))
                {
                    dgv.Rows.Add(false, text0, text1);
                }
                else
                {
                    dgv.Rows.Add(text0, text1);
                }
            }


            
        }

        /// <summary>
        /// Marshals through the form's Invoke when needed, so worker threads can set label text
        /// without cross-thread exceptions.
        /// </summary>
        private void SetLabelText(Label l, string State)
        {
            if (l.InvokeRequired)
            {
                SetLabelTextDelegate setText = new SetLabelTextDelegate(SetLabelText);
                this.Invoke(setText, new object[] { l, State });
            }
            else
            {
                l.Text = State;
            }

        }

        /// <summary>
        /// The value is assigned directly, so it must lie within the bar's Minimum to Maximum
        /// range; otherwise the ProgressBar throws ArgumentOutOfRangeException.
        /// </summary>
        private void SetProgressValue(ProgressBar p, int i)
        {
            if (p.InvokeRequired)
            {
                SetProgressValueDelegate setValue = new SetProgressValueDelegate(SetProgressValue);
                this.Invoke(setValue, new object[] { p, i });
            }
            else
            {
                p.Value = i;
            }

        }

        /// <summary>
        /// Runs every step in sequence on the calling thread and touches controls directly without
        /// Invoke, so it must be called from the UI thread. Each step may rely on what the steps
        /// before it loaded.
        /// </summary>
        public void btnSynchronize()
        {
            
            differencesGrid2.Rows.Clear();
            unmatchedGrid.Rows.Clear();
            scriptGrid.Rows.Clear();
            dataGridView12.Rows.Clear();
            differenceGrid.Rows.Clear();
            dataGridView1.Rows.Clear();
            dataGridView9.Rows.Clear();
            dataGridView2.Rows.Clear();
            sourceGrid.Rows.Clear();
            targetGrid.Rows.Clear();
            tableGrid.Rows.Clear();
            dataGridView7.Rows.Clear();
            differencesGrid.Rows.Clear();

            // The chained assignment clears both status labels with one empty string.
            statusLabel.Text = statusLabel2.Text = "";
            objectProgressBar.Value = 0;
            PrefetchTargetTable();
            GetIndexes();
            // Passing null for sender and event arguments lets the event-handler-shaped methods
            // run as plain calls.
            SynchronizeDatabases(null, null);
            RunDependencyScripts();
            GetConstraintsFromCatalog();
            CheckVersionAndSync();
            // ArrayList.Add returns the new index, which is kept in i but not read.
            foreach (MsSqlTable t in targetTables.Values)
            {
                int i = selectedTables.Add(t);
            }
            // Runs only after selectedTables holds the target tables, which the loop above
            // guarantees.
            CompareDatabases2(null, null);
            SyncTableData();
            CompareDatabases(null, null);
            CompareTableData(null, null);

            // Flag1 is passed by reference, so RunSynchronizationSteps can change the public field directly.
            RunSynchronizationSteps(ref Flag1);
        }

        

        /// <summary>
        /// The target table is looked up by a StringTable key and cast with as. If that entry is
        /// not an MsSqlTable, the cast yields null and reading Columns throws.
        /// </summary>
        private void CheckVersionAndSync()
        {
            string[] arrDB;
            arrDB = minimumVersion.Split('.');
            IEnumerable<SqlColumn> columns = (targetDatabase.UserTables[StringTable.Get(12157)] as MsSqlTable).Columns.Cast<SqlColumn>();
            // If any column of that table passes MatchesColumnName, columns are loaded in two
            // passes, parameterized then non-parameterized; if none does, they are loaded in a
            // single pass.
            if (columns.Any(MatchesColumnName))
            {
                // The two loaders run in this order: parameterized columns, then non-parameterized
                // ones.
                GetParameterizedColumns();
                GetNonParameterizedColumns();
            }
            else
            {
                LoadAllColumns();
            }
            // The identity, primary key, data comparison and check constraint steps run in a fixed
            // order after the columns are loaded.
            GetIdentityColumns();
            GetPrimaryKeyColumns();
            CompareTableData2();
            LoadCheckConstraints();


        }

        /// <summary>
        /// Runs the identity-column query against the target database and stops if the reply
        /// signals the Error2104 condition; otherwise it runs a second query on the target.
        /// </summary>
        private void CompareTableData2()
        {
            
            string query = Lib.Resources.IdentityColumnsQuery;
            
            // The query runs on Connectionstr2, so targetDatabase must already be set.
            DataTable dtColumns = DataTier.GetTableData(query, Connectionstr2);
            
            // The check compares only the first cell of the first row with the Error2104 resource
            // text. An empty result set does not match, so execution goes on to the second query.
            if (dtColumns.Rows.Count > 0 && dtColumns.Rows[0][0].ToString() == Lib.Resources.Error2104)
                return;


            // The query text comes from the StringTable by key, and its result is not kept; the
            // call runs only for its effect on the target database.
            query = StringTable.Get(12652);
            
            DataTier.GetTableData(query, Connectionstr2);

            
        }
    }
}
