using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Under Mono, DataGridViewTextBoxCell.InitializeEditingControl puts its own shared text box in
    /// place of the editing control the grid made from the cell's EditType (and disposes that
    /// one), so the cells with their own editors skip that base call there and do its part for
    /// their own editor instead.
    /// </summary>
    internal static class MonoRuntime
    {
        internal static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// What the base call does for an editor of its own kind: a text box editor starts with the
        /// cell's formatted value. The editor knows its grid first, as on .NET (Mono tells it only
        /// after this call, and the price editor's TextChanged reads its grid's column).
        /// </summary>
        internal static void InitializeEditingControl(DataGridView grid, object initialFormattedValue)
        {
            if (grid.EditingControl is IDataGridViewEditingControl editor) editor.EditingControlDataGridView = grid;
            TextBox box = grid.EditingControl as TextBox;
            if (box != null)
                box.Text = initialFormattedValue == null ? "" : initialFormattedValue.ToString();
        }

        /// <summary>
        /// What .NET does when a combo's list is reset (filled again, or narrowed by a filter): the box
        /// is emptied and the list's current item selected. Mono's reset leaves no item selected but the
        /// last one's text shown (it selects the current item only in a list of one), so a combo showed
        /// an item that neither it nor the record held, and a NULL bound to it later changed nothing.
        /// </summary>
        internal static void ListReset(ComboBox combo, CurrencyManager list)
        {
            if (!IsMono || list == null) return;
            combo.Text = null;
            combo.SelectedIndex = list.Position;
        }

        /// <summary>
        /// What .NET does when a combo gets its BindingContext: the list is connected first, then the combo's own bindings
        /// show the record's value. Mono's order is the other (the list connected last selects its current item), so a
        /// combo whose form was bound at its start showed the list's first item, not the record's.
        /// </summary>
        internal static void BindingContextChanged(ComboBox combo)
        {
            if (!IsMono) return;
            foreach (Binding binding in combo.DataBindings)
                binding.ReadValue();
        }

        /// <summary>
        /// Mono's combo moves its pick on a key (Up, Down, a page, Home, End, Enter over text typed) in a KeyDown handler of
        /// its own, which runs before the combo's: a locked combo (ReadOnly) whose handler swallows the key, as .NET's box
        /// then gets none, still moved. Given before the combo's own handler, this leaves Mono's out while locked.
        /// </summary>
        internal static void KeyDownUnlessLocked(ComboBox combo, Func<bool> locked)
        {
            if (!IsMono) return;
            KeyEventHandler own = (KeyEventHandler)Delegate.CreateDelegate(typeof(KeyEventHandler), combo,
                typeof(ComboBox).GetMethod("OnKeyDownCB", BindingFlags.Instance | BindingFlags.NonPublic));
            combo.KeyDown -= own;
            combo.KeyDown += (s, e) => { if (!locked()) own(s, e); };
        }

        // Mono's grid, for both grids on it (obneniaDataGridView, and obneniaRadDataGridView over the Telerik
        // stand-in's DataGridView):

        /// <summary>
        /// Mono's grid moves its current cell only on a cell hit (a row header's hit only selects its row, and the
        /// navigator's delete took the row current before); .NET's also on a row header's, onto that row.
        /// </summary>
        internal static void RowHeaderHit(DataGridView grid, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader)
                grid.CurrentCell = grid[Math.Max(grid.CurrentCellAddress.X, 0), hit.RowIndex];
        }

        /// <summary>
        /// Mono's grid ends the edit of a cell whose line has already left the list or moved in it (a sorted list
        /// moves a line as its sorted cell is committed), writing it into the line now at that place (or failing
        /// past the list's end). .NET's doesn't: such an edit is dropped. Its editor keeps the focus, so the rows
        /// laid out again begin no edit; true tells the grid to take it back after the change.
        /// </summary>
        internal static bool DropMovedEdit(DataGridView grid, object editedLine)
        {
            if (!grid.IsCurrentCellInEditMode || grid.CurrentRow.DataBoundItem == editedLine) return false;
            bool focused = grid.EditingControl?.ContainsFocus == true;
            grid.CancelEdit();
            return focused;
        }

        /// <summary>
        /// Mono's grid takes the cell it moves to before it ends the edit and commits the line it leaves (as it sets
        /// the list's position), which in a sorted list can move that line and lay the rows out again: the move went
        /// on with a cell of the rows replaced (OnCellEnter failed: Return, or a click on another row, after an edit
        /// of a sorted cell ended the program). The edit is ended, and on a move to another row the line committed,
        /// first; a move aimed at a line that has moved goes there instead, and this one (on the place the line has
        /// left, or out of an edit that can't end) is not made: false.
        /// </summary>
        internal static bool EndEditBeforeMove(DataGridView grid, int columnIndex, int rowIndex)
        {
            bool otherRow = IsMono && rowIndex != grid.CurrentCellAddress.Y && grid.CurrentRow != null;
            if ((grid.IsCurrentCellInEditMode || otherRow) && columnIndex >= 0 && rowIndex >= 0 && grid.CurrentCellAddress != new Point(columnIndex, rowIndex))
            {
                object line = grid.Rows[rowIndex].DataBoundItem;
                if (grid.IsCurrentCellInEditMode && !grid.EndEdit()) return false;
                if (otherRow) (grid.CurrentRow?.DataBoundItem as IEditableObject)?.EndEdit();
                DataGridViewRow moved = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => line != null && r.DataBoundItem == line && r.Index != rowIndex);
                if (moved != null) { grid.CurrentCell = moved.Cells[columnIndex]; return false; }
            }
            return true;
        }

        /// <summary>
        /// A combo's SelectedValue given as text, as the list's value column holds it, as .NET's search of a table
        /// converts it (Mono's compares it as given: the text "2" found no row 2, and the combo showed none).
        /// </summary>
        internal static object ListValue(ListControl combo, CurrencyManager list, object value)
        {
            PropertyDescriptor column = value is string && list != null ? list.GetItemProperties().Find(combo.ValueMember, true) : null;
            return column == null ? value : column.Converter.ConvertFrom(value);
        }
    }
}
