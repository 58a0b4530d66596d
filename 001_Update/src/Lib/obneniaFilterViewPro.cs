/*
 * Adds a column picker docked left to the filter view, so the filter text is matched against one
 * chosen grid column instead of the default set. The list is rebuilt on every drop-down from the
 * Navigator's grid. Each change of choice calls SetFilter, which asks FilterColumns for the
 * columns to search.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// A filter view with a choice of the column searched: any visible column of the
    /// navigator's grid, or (the first item) the FilterColoumn columns.
    /// </summary>
    public class obneniaFilterViewPro : obneniaFilterView
    {
        readonly ComboBox cmbColumn;

        public obneniaFilterViewPro()
        {
            cmbColumn = new ComboBox { Dock = DockStyle.Left, DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
            cmbColumn.DropDown += (s, e) => FillColumns();
            cmbColumn.SelectedIndexChanged += (s, e) => SetFilter();
            Controls.Add(cmbColumn);
        }

        void FillColumns()
        {
            // After rebuilding, the previous choice is restored if its caption still exists;
            // otherwise "*" is chosen.
            object chosen = cmbColumn.SelectedItem;
            cmbColumn.Items.Clear();
            cmbColumn.Items.Add("*");
            DataGridView grid = Navigator?.GridView;
            if (grid != null)
                foreach (DataGridViewColumn c in grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.DataPropertyName != "").OrderBy(c => c.DisplayIndex))
                    cmbColumn.Items.Add(c.HeaderText);
            cmbColumn.SelectedItem = chosen != null && cmbColumn.Items.Contains(chosen) ? chosen : "*";
        }

        protected override IEnumerable<string> FilterColumns()
        {
            string caption = cmbColumn.SelectedItem as string;
            // The caption is looked up by HeaderText; with two equal headers the first column is
            // used, and "*" or an unknown caption falls back to the base columns.
            DataGridViewColumn c = caption == null || caption == "*" ? null
                : Navigator?.GridView?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.HeaderText == caption);
            return c != null ? new[] { c.DataPropertyName } : base.FilterColumns();
        }
    }
}
