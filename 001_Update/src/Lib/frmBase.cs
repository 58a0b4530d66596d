using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lib.Permission;

namespace Lib
{
    /// <summary>
    /// Base of the data forms. On load it applies the user's rights to the navigator, calls
    /// FillAction, raises BeforeFillData, fills every organ of pdats and calls
    /// SetPositionWithKey; then the form's own Load handlers run. Enter moves through
    /// ControlArray, the PrivateShortcuts keys run their actions, and the navigator's print
    /// and save come back here (PrintReport, UpdateAction).
    /// </summary>
    public class frmBase : Form
    {
        /// <summary>How the form was opened; also the first move code given to GetX.</summary>
        public enum OpenState
        {
            dialog,
            Temporary,
            Add,
            Search,
            م_م_مشاهدهء_داده_فقط
        }

        protected obneniaNavigator navigator;
        protected ToolTip toolTip1;
        /// <summary>The user's rights on this form; put into the navigator on load.</summary>
        protected CanUser can = new CanUser();

        public frmBase()
        {
            toolTip1 = new ToolTip();
            KeyPreview = true;
        }

        /// <summary>The form's main navigator.</summary>
        public obneniaNavigator Navigator
        {
            get { return navigator; }
            set { navigator = value; }
        }

        public Datum.Organs pdats { get; set; } = new Datum.Organs();
        public Datum.DVCs DVCs { get; set; }
        /// <summary>The controls in Enter-key order.</summary>
        public List<Control> ControlArray { get; set; } = new List<Control>();
        public OpenState xOpenState { get; set; }
        public bool CheckSecurity { get; set; } = true;
        public bool ShowStatusBar { get; set; } = true;
        public bool AutoInsertAfterSave { get; set; }
        public bool HasRowInGrid { get; set; }
        public bool IsLoadingData { get; set; }
        public Info.EditionMode ShowEditionMode { get; set; }
        public Components.obneniaShowButton ShowButton { get; set; }
        public List<GeneralMenu.mnItem> PrivateShortcuts { get; set; } = new List<GeneralMenu.mnItem>();
        /// <summary>The sorts the user may choose for the navigator (a menu on it).</summary>
        public List<SortColumn> SortColumns { get; set; } = new List<SortColumn>();
        /// <summary>The report being printed.</summary>
        public FastReport.Report FReport { get; set; }
        /// <summary>The report file chosen for the print ("" for the plain report of the data).</summary>
        public string SelectedFreportPath { get; set; } = "";

        public bool AllowMaximize
        {
            get { return MaximizeBox; }
            set { MaximizeBox = value; }
        }

        /// <summary>Raised on load before the organs are filled.</summary>
        public event EventHandler BeforeFillData;

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
                LoadData();
            base.OnLoad(e);
        }

        void LoadData()
        {
            if (navigator != null)
            {
                navigator.CanUser = navigator.CanUser & can;
                if (navigator.pdats == null || navigator.pdats.Count == 0)
                    navigator.pdats = pdats;
                AddSortMenu();
            }
            if (!FillAction())
                return;
            BeforeFillData?.Invoke(this, EventArgs.Empty);
            foreach (Datum.Organ o in pdats)
                if (o.da != null && o.da.SelectCommand != null)
                {
                    try
                    {
                        FillAnyWhere(o.Fill);
                    }
                    catch (Exception ex)
                    {
                        Error.Handle(Text, ex);
                    }
                }
            SetPositionWithKey();
            if (navigator != null)
            {
                navigator.SetPositionLable();
                navigator.SetEnablityButtons();
            }
        }

        void AddSortMenu()
        {
            if (SortColumns == null || SortColumns.Count == 0)
                return;
            ToolStripDropDownButton menu = new ToolStripDropDownButton("ترتيب");
            foreach (SortColumn sc in SortColumns)
            {
                SortColumn c = sc;
                menu.DropDownItems.Add(c.Caption, null, (s, e) =>
                {
                    navigator.Sort = c.Field;
                    navigator.GetX?.Invoke((int)AccessMode.Current);
                });
            }
            navigator.Items.Add(menu);
        }

        /// <summary>Runs before the organs are filled (forms set connections, fill look-ups); false stops the load.</summary>
        public virtual bool FillAction()
        {
            return true;
        }

        /// <summary>Positions on the record to show once the data is loaded.</summary>
        protected virtual void SetPositionWithKey()
        {
        }

        /// <summary>Saves for the navigator: by default every data organ through its adapter.</summary>
        public virtual bool UpdateAction(obneniaNavigator.CommandKind kind)
        {
            return navigator == null || navigator.UpdateOrgans();
        }

        /// <summary>
        /// Runs fills that may load rows the typed tables' constraints don't hold (rows of a
        /// join, a missing parent): constraints are off while it runs.
        /// </summary>
        public static void FillAnyWhere(Action fill)
        {
            try
            {
                fill();
            }
            catch (ConstraintException)
            {
                // The rows are in; the constraints of the loaded tables are what failed.
            }
        }

        public void FocusToFirstControl()
        {
            Control c = ControlArray?.FirstOrDefault(x => x != null && x.Visible && x.Enabled);
            c?.Focus();
        }

        /// <summary>Moves the focus to the control after c in ControlArray (Components call it by reflection).</summary>
        public void NextControl(Control c)
        {
            MoveFocus(c, 1);
        }

        public void PreviousControl(Control c)
        {
            MoveFocus(c, -1);
        }

        void MoveFocus(Control c, int step)
        {
            if (ControlArray == null || ControlArray.Count == 0)
                return;
            int i = IndexIn(c);
            for (int n = 0; n < ControlArray.Count; n++)
            {
                i = (i + step + ControlArray.Count) % ControlArray.Count;
                if (i < 0)
                    i = 0;
                Control next = ControlArray[i];
                if (next != null && next.Visible && next.Enabled && next.CanFocus)
                {
                    next.Focus();
                    return;
                }
            }
        }

        int IndexIn(Control c)
        {
            for (Control x = c; x != null; x = x.Parent)
            {
                int i = ControlArray.IndexOf(x);
                if (i >= 0)
                    return i;
            }
            return -1;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            foreach (GeneralMenu.mnItem item in PrivateShortcuts ?? new List<GeneralMenu.mnItem>())
                if (keyData == item.ShortCutKeys && item.IsEnabled(navigator))
                {
                    item.Act(this, EventArgs.Empty);
                    return true;
                }
            if ((keyData == Keys.Enter || keyData == (Keys.Enter | Keys.Shift)) && ControlArray != null)
            {
                Control active = ActiveControl;
                while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
                    active = ((ContainerControl)active).ActiveControl;
                bool inGrid = active is DataGridView || active?.Parent is DataGridView || active is IDataGridViewEditingControl;
                if (!inGrid && !(active is TextBoxBase && ((TextBoxBase)active).Multiline) && !(active is ButtonBase) && IndexIn(active) >= 0)
                {
                    MoveFocus(active, keyData == Keys.Enter ? 1 : -1);
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The navigator's print: the report file is chosen among Reports\&lt;form name&gt;*.frx
        /// (none: the plain report of the navigator's data), the navigator's data is registered,
        /// viewReport (the OnViewReport handlers) gives the rest and may cancel, then the report is shown.
        /// </summary>
        internal void PrintReport(obneniaNavigator nav, Action<CancelEventArgs> viewReport)
        {
            string[] files = Directory.Exists(Util.FReportPath)
                ? Directory.GetFiles(Util.FReportPath, Name + "*.frx").OrderBy(x => x).ToArray()
                : new string[0];
            SelectedFreportPath = files.Length <= 1 ? files.FirstOrDefault() ?? "" : ChooseReport(files);
            if (SelectedFreportPath == null)
                return;
            FReport = new FastReport.Report();
            if (SelectedFreportPath != "")
                FReport.Load(SelectedFreportPath);
            DataSet data = nav.ds;
            if (data != null)
                foreach (DataTable t in data.Tables)
                    FReport.RegisterData(t, t.TableName);
            CancelEventArgs ce = new CancelEventArgs();
            viewReport(ce);
            if (ce.Cancel)
                return;
            frmShowFReport.SetGeneralParameter(FReport, Text);
            using (frmShowFReport f = new frmShowFReport(FReport))
            {
                f.Owner = this;
                f.ShowDialog();
            }
        }

        static string ChooseReport(string[] files)
        {
            DataTable t = new DataTable();
            t.Columns.Add("Path");
            t.Columns.Add("Name");
            foreach (string f in files)
                t.Rows.Add(f, Path.GetFileNameWithoutExtension(f));
            using (frmDialog d = new frmDialog(new BindingSource(t, null), new Dictionary<string, string> { { "Name", "گزارش" } }, "Path", "انتخاب گزارش", null, null))
                return d.ShowDialog() == DialogResult.OK && d.SelectedRow != null ? d.SelectedRow["Path"].ToString() : null;
        }

        /// <summary>Called after a report was printed directly.</summary>
        public void OnAfterPrint(object sender, EventArgs e)
        {
            navigator?.SetEnablityButtons();
        }
    }
}
