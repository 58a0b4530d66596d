/*
 * Lists the codes returned by dbo.spCode_Combo in a grid that is narrowed as the user types.
 * FillList loads dtCode, which feeds the grid through bsCode, and SetFilter combines ListFilter
 * with a match on the typed text. Keys are handled at form level, so Enter, Escape and the arrows
 * work while the search box has focus. Pick stores the current row's xCode_ and closes with OK.
 * Subclasses can override ListFilter and call FillList.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// The code-list dialog: the level-3 codes (dbo.spCode_Combo) filtered by what is typed;
    /// Enter or a double click picks the current code into xCode_ and closes with OK.
    /// </summary>
    public class frmCodeListBase : Form
    {
        /// <summary>Which codes the list holds.</summary>
        public enum WhichList
        {
            SimpleCode,
            All
        }

        /// <summary>The kind of code a picker asks for.</summary>
        public enum CodeListType
        {
            Bank,
            Product
        }

        /// <summary>The code picked (on opening: the code to start on).</summary>
        public int xCode_;
        protected WhichList Which;
        protected readonly DataTable dtCode = new DataTable();
        protected readonly BindingSource bsCode = new BindingSource();
        protected readonly TextBox tbSearch = new TextBox();
        protected readonly DataGridView dgvCode = new DataGridView();

        public frmCodeListBase()
            : this(0, WhichList.SimpleCode)
        {
        }

        public frmCodeListBase(int xCode_, WhichList Which)
        {
            this.xCode_ = xCode_;
            this.Which = Which;
            Text = "ليست كدها";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(560, 460);
            KeyPreview = true;
            tbSearch.Dock = DockStyle.Top;
            tbSearch.TextChanged += (s, e) => SetFilter();
            dgvCode.Dock = DockStyle.Fill;
            dgvCode.ReadOnly = true;
            dgvCode.AllowUserToAddRows = false;
            dgvCode.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCode.MultiSelect = false;
            dgvCode.AutoGenerateColumns = false;
            dgvCode.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "xCode", HeaderText = "كد", Width = 120 });
            dgvCode.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "xFullName", HeaderText = "نام", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvCode.CellDoubleClick += (s, e) => Pick();
            bsCode.DataSource = dtCode;
            dgvCode.DataSource = bsCode;
            Controls.Add(dgvCode);
            Controls.Add(tbSearch);
        }

        /// <summary>A row filter of the list besides the typed text ("" for none).</summary>
        protected virtual string ListFilter
        {
            // SimpleCode hides parent codes; All shows every row.
            get { return Which == WhichList.All ? "" : "xIsParent = 0"; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
                return;
            FillList();
            // Starts on the given code's row; if that code is absent, the first row stays current.
            int i = bsCode.Find("xCode_", xCode_);
            if (i >= 0)
                bsCode.Position = i;
            // Focuses the search box so typing filters immediately.
            tbSearch.Select();
        }

        protected void FillList()
        {
            SqlCommand cmd = new SqlCommand("dbo.spCode_Combo") { CommandType = CommandType.StoredProcedure };
            // Asks for parent codes too only when Which is All.
            cmd.Parameters.Add("@xShowParentCode", SqlDbType.Int).Value = Which == WhichList.All ? 1 : 0;
            dtCode.Clear();
            Lib.Datum.Transmit.Fill(new SqlDataAdapter(cmd), dtCode);
            // Mono maps the grid's columns only to the fields the list had when it was bound (none before the first fill).
            dgvCode.DataSource = null;
            dgvCode.DataSource = bsCode;
            // Applies the current filter again to the new rows.
            SetFilter();
        }

        void SetFilter()
        {
            // Escapes the text for a DataView LIKE: quotes are doubled, and [, % and * are
            // bracketed so they match literally; for example, "a'b*" becomes "a''b[*]".
            string text = tbSearch.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            string filter = ListFilter;
            // For example, with SimpleCode and the text "12", the filter is "(xIsParent = 0) and
            // (xCode like '12%' or xFullName like '%12%')", matching codes that start with the
            // text and names that contain it anywhere.
            if (text != "")
                filter = (filter == "" ? "" : "(" + filter + ") and ") + "(xCode like '" + text + "%' or xFullName like '%" + text + "%')";
            bsCode.Filter = filter;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Returning true stops the key here, so Enter picks even from the search box.
                case Keys.Enter:
                    Pick();
                    return true;
                case Keys.Escape:
                    DialogResult = DialogResult.Cancel;
                    return true;
                // The arrows move the current row while focus stays in the search box.
                // BindingSource keeps Position within range, so Up on the first row stays there.
                case Keys.Down:
                case Keys.Up:
                    if (bsCode.Count > 0)
                        bsCode.Position += keyData == Keys.Down ? 1 : -1;
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void Pick()
        {
            // Current is null when the filter leaves no rows, and then nothing is picked.
            DataRowView drv = bsCode.Current as DataRowView;
            if (drv == null)
                return;
            // Unboxing requires the xCode_ column to hold int values.
            xCode_ = (int)drv["xCode_"];
            DialogResult = DialogResult.OK;
        }
    }
}
