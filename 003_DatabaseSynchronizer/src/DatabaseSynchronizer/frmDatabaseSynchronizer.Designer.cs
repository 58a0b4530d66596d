using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DatabaseSynchronizer
{
    public partial class frmDatabaseSynchronizer
    {
        private DataGridView objectGrid;
        private DataGridView runGrid;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.loadTableWorker = new BackgroundWorker();
            this.compareWorker = new BackgroundWorker();
            this.syncWorker = new BackgroundWorker();
            this.backgroundWorker4 = new BackgroundWorker();
            this.loadTableWorker.WorkerSupportsCancellation = true;
            this.compareWorker.WorkerSupportsCancellation = true;
            this.syncWorker.WorkerSupportsCancellation = true;
            // 
            // grids: those with a leading check column are the ones AddGridRow lists
            // 
            this.scriptGrid = NewGrid("scriptGrid", true, "Table", "State");
            this.differencesGrid = NewGrid("differencesGrid", true, "Table", "State");
            this.differencesGrid2 = NewGrid("differencesGrid2", true, "Change", "Kind");
            this.unmatchedGrid = NewGrid("unmatchedGrid", false, "Change", "Kind");
            this.differenceGrid = NewGrid("differenceGrid", true, "Function", "State");
            this.sourceGrid = NewGrid("sourceGrid", true, "Object", "State");
            this.targetGrid = NewGrid("targetGrid", false, "Object", "State");
            this.tableGrid = NewGrid("tableGrid", true, "Table", "State");
            this.dataGridView1 = NewGrid("dataGridView1", false, "Name", "State");
            this.dataGridView2 = NewGrid("dataGridView2", false, "Name", "State");
            this.dataGridView7 = NewGrid("dataGridView7", true, "Name", "State");
            this.dataGridView9 = NewGrid("dataGridView9", true, "Name", "State");
            this.dataGridView12 = NewGrid("dataGridView12", false, "Name", "State");
            this.objectGrid = NewGrid("objectGrid", true, "Object", "State");
            this.runGrid = NewGrid("runGrid", true, "Script", "State");
            // 
            // mainTabs
            // 
            this.mainTabs = new TabControl();
            this.mainTabs.Name = "mainTabs";
            this.mainTabs.Dock = DockStyle.Fill;
            this.tabPage1 = NewPage("tabPage1", "Tables", this.scriptGrid);
            this.tabPage2 = NewPage("tabPage2", "Table data", this.differencesGrid);
            this.tabPage3 = NewPage("tabPage3", "Change log", this.differencesGrid2, this.unmatchedGrid);
            this.tabPage4 = NewPage("tabPage4", "Functions", this.differenceGrid);
            this.tabPage5 = NewPage("tabPage5", "Procedures", this.sourceGrid, this.targetGrid);
            this.tabPage6 = NewPage("tabPage6", "Views", this.tableGrid);
            this.tabPage7 = NewPage("tabPage7", "Other", this.dataGridView1, this.dataGridView2, this.dataGridView7, this.dataGridView9,
                this.dataGridView12, this.objectGrid, this.runGrid);
            this.mainTabs.TabPages.AddRange(new TabPage[] { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5, this.tabPage6, this.tabPage7 });
            // 
            // panel1: labels and progress bars
            // 
            this.statusLabel = new Label();
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Location = new Point(8, 6);
            this.statusLabel.Size = new Size(380, 18);
            this.statusLabel2 = new Label();
            this.statusLabel2.Name = "statusLabel2";
            this.statusLabel2.Location = new Point(396, 6);
            this.statusLabel2.Size = new Size(380, 18);
            this.objectProgressBar = new ProgressBar();
            this.objectProgressBar.Name = "objectProgressBar";
            this.objectProgressBar.Location = new Point(8, 28);
            this.objectProgressBar.Size = new Size(380, 16);
            this.detailLabel = new Label();
            this.detailLabel.Name = "detailLabel";
            this.detailLabel.Location = new Point(8, 48);
            this.detailLabel.Size = new Size(380, 18);
            this.tableProgressBar = new ProgressBar();
            this.tableProgressBar.Name = "tableProgressBar";
            this.tableProgressBar.Location = new Point(396, 28);
            this.tableProgressBar.Size = new Size(380, 16);
            this.panel1 = new Panel();
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 72;
            this.panel1.Controls.AddRange(new Control[] { this.statusLabel, this.statusLabel2, this.objectProgressBar, this.detailLabel, this.tableProgressBar });
            // 
            // frmDatabaseSynchronizer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 520);
            this.Controls.Add(this.mainTabs);
            this.Controls.Add(this.panel1);
            this.Name = "frmDatabaseSynchronizer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Database Synchronizer";
            this.Shown += delegate (object sender, System.EventArgs e)
            {
                // .NET shows an exception of this handler in its ThreadExceptionDialog and goes on;
                // Mono would end the program instead.
                try { this.ConnectAndLoadDatabases(sender, e); }
                catch (System.Exception ex)
                {
                    if (new ThreadExceptionDialog(ex).ShowDialog(this) == DialogResult.Abort)
                        Application.Exit();
                }
            };
        }

        private static DataGridView NewGrid(string name, bool check, string text0, string text1)
        {
            DataGridView g = new DataGridView();
            g.Name = name;
            g.AllowUserToAddRows = false;
            g.RowHeadersVisible = false;
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            if (check)
                g.Columns.Add(new DataGridViewCheckBoxColumn() { Name = name + "Check", HeaderText = "", FillWeight = 10 });
            g.Columns.Add(name + "Name", text0);
            g.Columns.Add(name + "State", text1);
            return g;
        }

        private static TabPage NewPage(string name, string text, params DataGridView[] grids)
        {
            TabPage p = new TabPage(text);
            p.Name = name;
            TableLayoutPanel t = new TableLayoutPanel();
            t.Dock = DockStyle.Fill;
            t.RowCount = grids.Length;
            foreach (DataGridView g in grids)
            {
                g.Dock = DockStyle.Fill;
                t.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / grids.Length));
                t.Controls.Add(g);
            }
            p.Controls.Add(t);
            return p;
        }
    }
}
