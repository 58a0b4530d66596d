/*
 * Shows a dialog for choosing one row. It builds its own DataView over the BindingSource's table,
 * using the source's filter and sort, so searching does not change the source. Columns come from
 * the field pairs plus the display member. Typing in the search box filters the view, and Pick
 * sets SelectedRow and closes with OK. Optional buttons open an edit form by name and call
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Picks a row of a BindingSource's table: a grid of the given fields with a search box;
    /// Enter or a double click returns the row in SelectedRow. A field pair names a column and
    /// its caption, in either order ("*" as caption keeps the column's name).
    /// </summary>
    public class frmDialog : Form
    {
        readonly DataView view;
        readonly DataGridView grid;
        readonly TextBox tbSearch;
        readonly Action refresh;
        readonly List<string> columns = new List<string>();

        /// <summary>The row picked (null until one is).</summary>
        public DataRow SelectedRow { get; private set; }

        /// <summary>
        /// With an edit form name, a "new" button is added; no display member or widths are used.
        /// </summary>
        public frmDialog(BindingSource bs, Dictionary<string, string> fields, string valueMember, string title, Action refresh, string editFormName)
            : this(bs, fields, valueMember, null, refresh, title, null, editFormName)
        {
        }

        /// <summary>
        /// This form takes a display member and column widths but has no "new" button.
        /// </summary>
        public frmDialog(BindingSource bs, Dictionary<string, string> fields, string valueMember, string displayMember, Action refresh, string title, int[] widths)
            : this(bs, fields, valueMember, displayMember, refresh, title, widths, null)
        {
        }

        frmDialog(BindingSource bs, Dictionary<string, string> fields, string valueMember, string displayMember, Action refresh, string title, int[] widths, string editFormName)
        {
            this.refresh = refresh;
            Text = title;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(500, 420);
            KeyPreview = true;
            // The table is taken from the source's DataView, or else from a DataTable data source.
            DataTable table = (bs.List as DataView)?.Table ?? (bs.DataSource as DataTable);
            // A separate view starts with the source's filter and sort, so search filters stay
            // inside the dialog.
            view = new DataView(table, bs.Filter, bs.Sort, DataViewRowState.CurrentRows);

            grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false
            };
            foreach (KeyValuePair<string, string> f in fields ?? new Dictionary<string, string>())
            {
                // Traced: ("Code", "No.") shows column Code with caption "No."; ("Title", "Name")
                // on a table with Name but no Title shows Name captioned "Title"; ("Code", "*") is
                // captioned "Code". A pair matching neither name, or a column already shown, is
                // skipped.
                string column = table.Columns.Contains(f.Key) ? f.Key : table.Columns.Contains(f.Value) ? f.Value : null;
                if (column == null || columns.Contains(column))
                    continue;
                string caption = column == f.Key ? (f.Value == "*" ? f.Key : f.Value) : f.Key;
                AddColumn(column, caption, widths, columns.Count);
            }
            // The display member is added last, with its name as caption, when no pair has shown
            // it.
            if (displayMember != null && table.Columns.Contains(displayMember) && !columns.Contains(displayMember))
                AddColumn(displayMember, displayMember, widths, columns.Count);
            grid.DataSource = view;
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pick(); };

            tbSearch = new TextBox { Dock = DockStyle.Top };
            tbSearch.TextChanged += (s, e) => Search();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.LeftToRight };
            Button ok = new Button { Text = "تاييد" };
            ok.Click += (s, e) => Pick();
            Button cancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            if (!string.IsNullOrEmpty(editFormName))
            {
                Button add = new Button { Text = "جديد" };
                add.Click += (s, e) =>
                {
                    // The edit form is opened modally, and refresh runs afterwards so a new row
                    // can appear in the list.
                    Form f = ShowForms.GetForm(editFormName, null);
                    if (f == null)
                        return;
                    f.ShowDialog(this);
                    refresh?.Invoke();
                };
                buttons.Controls.Add(add);
            }
            if (refresh != null)
            {
                Button again = new Button { Text = "بازخواني" };
                again.Click += (s, e) => refresh();
                buttons.Controls.Add(again);
            }
            // Esc closes with Cancel, leaving SelectedRow null.
            CancelButton = cancel;
            Controls.Add(grid);
            Controls.Add(tbSearch);
            Controls.Add(buttons);
        }

        void AddColumn(string column, string caption, int[] widths, int index)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn { DataPropertyName = column, HeaderText = caption, Name = column };
            // Widths go by column position; columns past the end of the array keep the default
            // width.
            if (widths != null && index < widths.Length)
                c.Width = widths[index];
            grid.Columns.Add(c);
            columns.Add(column);
        }

        /// <summary>Shows the rows whose shown columns contain the search text.</summary>
        void Search()
        {
            // Quotes are doubled and "[", "*" and "%" are bracketed so they match literally in
            // LIKE; for example, "50%" becomes "50[%]".
            string text = Util.FarsiToSystem(tbSearch.Text).Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // A row is shown when any shown column, converted to text, contains the search text;
            // empty text clears the filter.
            view.RowFilter = text == "" ? "" : string.Join(" or ", columns.Select(c => "Convert([" + c + "], 'System.String') like '%" + text + "%'"));
        }

        void Pick()
        {
            // With no current row (for example, nothing matched the search), Enter or OK does
            // nothing.
            DataRowView drv = grid.CurrentRow?.DataBoundItem as DataRowView;
            if (drv == null)
                return;
            SelectedRow = drv.Row;
            DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter picks from anywhere in the dialog, the search box included.
            if (keyData == Keys.Enter)
            {
                Pick();
                return true;
            }
            // Down arrow moves from the search box to the grid so the user can choose a row.
            if (keyData == Keys.Down && tbSearch.Focused)
            {
                grid.Focus();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
