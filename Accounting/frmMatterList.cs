/*
 * Shows every goods item from dbo.spMatter_Combo in a grid bound to a DataView over dtMatter,
 * which the search box filters as the user types. Whichever way an item is picked, Pick stores its
 * x_ in the static _xMatter and sets DialogResult to OK, which closes the dialog. When
 * OpenToInsertMatter is set before the form loads, the new-item button opens frmMatter, reloads
 * the list and picks the item with the highest x_.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// The goods list: every item (dbo.spMatter_Combo) filtered by what is typed. Picking one
    /// (Enter, a double click or OK) puts its x_ into the static _xMatter and closes with OK;
    /// with OpenToInsertMatter the "new" button adds an item (frmMatter) and picks it.
    /// </summary>
    public class frmMatterList : Form
    {
        /// <summary>The item picked last ("" for none).</summary>
        public static object _xMatter = "";
        /// <summary>Opened to pick an item for a voucher or formula line.</summary>
        public bool LoadedInFactor;
        /// <summary>A new item may be added from the list.</summary>
        public bool OpenToInsertMatter;

        readonly int xMatter_;
        readonly DataTable dtMatter = new DataTable();
        /// <summary>
        /// Bound to the grid in OnLoad, so its RowFilter decides which rows the grid shows.
        /// </summary>
        readonly DataView view;
        readonly TextBox tbSearch = new TextBox { Dock = DockStyle.Top };
        readonly DataGridView dgvMatter = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
        };
        readonly Button btnNew = new Button { Text = "كالاي جديد" };

        public frmMatterList() : this(-1)
        {
        }

        /// <summary>xMatter_: the item to start on (-1 for none).</summary>
        public frmMatterList(int xMatter_)
        {
            this.xMatter_ = xMatter_;
            Text = "ليست كالاها";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(520, 440);
            KeyPreview = true;
            view = new DataView(dtMatter);
            dgvMatter.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "xMatterCode", HeaderText = "كد كالا", Width = 110 });
            dgvMatter.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "xMatterName", HeaderText = "نام كالا", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvMatter.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "xUnit_Name", HeaderText = "واحد", Width = 70 });
            dgvMatter.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pick(); };
            tbSearch.TextChanged += (s, e) =>
            {
                // Escapes the text for a RowFilter LIKE: a quote is doubled and [, * and % are
                // wrapped in brackets so they match literally, e.g. typing 50% gives like
                // '%50[%]%'.
                string t = tbSearch.Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
                view.RowFilter = t == "" ? "" : "xMatterCode like '%" + t + "%' or xMatterName like '%" + t + "%'";
            };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            Button btnOk = new Button { Text = "تاييد" };
            btnOk.Click += (s, e) => Pick();
            Button btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
            btnNew.Click += (s, e) => InsertMatter();
            buttons.Controls.AddRange(new Control[] { btnOk, btnCancel, btnNew });
            CancelButton = btnCancel;
            Controls.Add(dgvMatter);
            Controls.Add(tbSearch);
            Controls.Add(buttons);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Set here, not in the constructor, because callers set OpenToInsertMatter after
            // constructing the form.
            btnNew.Visible = OpenToInsertMatter;
            RefreshList();
            // Bound after the first load; Select must come after this, since the grid has rows
            // only once it is bound.
            dgvMatter.DataSource = view;
            Select(xMatter_);
            tbSearch.Focus();
        }

        void RefreshList()
        {
            // Refilling the same table keeps the DataView and its current filter attached.
            dtMatter.Clear();
            dtMatter.Merge(Lib.DataTier.GetTableData("select * from dbo.spMatter_Combo()", CommandType.Text));
        }

        void Select(object x_)
        {
            // x_ values are compared as strings, so an int id matches the row's value; rows hidden
            // by the filter are not searched, and with no match the current row stays as it was.
            foreach (DataGridViewRow r in dgvMatter.Rows)
                if (((DataRowView)r.DataBoundItem)["x_"].ToString() == (x_ ?? "").ToString())
                    dgvMatter.CurrentCell = r.Cells[0];
        }

        /// <summary>Adds an item and picks it (the newest item is the one added).</summary>
        void InsertMatter()
        {
            using (frmMatter f = new frmMatter())
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;
            RefreshList();
            // Clears the filter first, so the new item is visible in the grid when Select looks
            // for it.
            tbSearch.Text = "";
            Select(dtMatter.Compute("max(x_)", ""));
            Pick();
        }

        void Pick()
        {
            DataRowView drv = dgvMatter.CurrentRow?.DataBoundItem as DataRowView;
            // Nothing is picked when the grid has no current row, for example when the filter
            // leaves it empty; the dialog stays open.
            if (drv == null)
                return;
            _xMatter = drv["x_"];
            DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter picks from anywhere in the form, including the search box; returning true
            // keeps the key from being handled again.
            if (keyData == Keys.Enter)
            {
                Pick();
                return true;
            }
            // Lets the user leave the search box for the list with the Down arrow.
            if (keyData == Keys.Down && tbSearch.Focused)
            {
                dgvMatter.Focus();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
