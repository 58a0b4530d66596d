using System;
using System.ComponentModel;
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
