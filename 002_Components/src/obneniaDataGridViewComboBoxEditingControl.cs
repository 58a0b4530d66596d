using System;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Editing control of obneniaDataGridViewComboBoxCell: the type-ahead look-up combo inside the grid. Its formatted value is the selected value (or the typed text when nothing matches); the cell shows the display text of that value.
    /// </summary>
    public class obneniaDataGridViewComboBoxEditingControl : obneniaComboBox, IDataGridViewEditingControl
    {
        DataGridView dataGridView;
        int rowIndex;
        bool valueChanged = false;

        public obneniaDataGridViewComboBoxEditingControl()
        {
            KeyPress += FilterKeyPress;
            SelectedIndexChanged += (s, e) => NotifyValueChanged();
            TextChanged += (s, e) => NotifyValueChanged();
        }

        public object EditingControlFormattedValue
        {
            get { return SelectedValue != null && SelectedValue != DBNull.Value ? SelectedValue.ToString() : Text; }
            set { Text = (value ?? "").ToString(); }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
            }
            return !dataGridViewWantsInputKey;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        /// <summary>
        /// Marks the cell dirty, so the grid commits the editor's value.
        /// </summary>
        void NotifyValueChanged()
        {
            valueChanged = true;
            if (dataGridView != null)
                dataGridView.NotifyCurrentCellDirty(true);
        }

        /// <summary>
        /// Typed characters go through the column's CellKeyPress filter of the grid first.
        /// </summary>
        void FilterKeyPress(object sender, KeyPressEventArgs e)
        {
            obneniaDataGridView grid = dataGridView as obneniaDataGridView;
            if (grid == null) return;
            if (grid.CellKeyPress == null)
                grid.CellKeyPress = grid.DataGrid_OnCellKeyPress;
            grid.CellKeyPress(this, e);
        }
    }
}
