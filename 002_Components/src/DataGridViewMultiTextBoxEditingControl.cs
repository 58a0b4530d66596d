using System;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Editing control of DataGridViewMultiTextBoxCell: the parent + child code box inside the grid; the whole code (TotalCode) is the cell value.
    /// </summary>
    public class DataGridViewMultiTextBoxEditingControl : MultiTextBox, IDataGridViewEditingControl
    {
        DataGridView dataGridView;
        int rowIndex;
        bool valueChanged = false;

        public DataGridViewMultiTextBoxEditingControl()
        {
            KeyPress += FilterKeyPress;
            TextChanged += (s, e) => NotifyValueChanged();
            // Mono disposes the editor when another column's editor replaces it, and a binding taken out of
            // DataBindings (the cell clears them on each edit) still follows the grid's position: once the
            // editor is disposed, its bindings push nothing more into it, nor write its old code into the current row.
            DataBindings.CollectionChanged += (s, e) =>
            {
                Binding b = e.Element as Binding;
                if (b != null) Disposed += (s2, e2) => { b.ControlUpdateMode = ControlUpdateMode.Never; b.DataSourceUpdateMode = DataSourceUpdateMode.Never; };
            };
        }

        public object EditingControlFormattedValue
        {
            get { return TotalCode; }
            set { TotalCode = (value ?? "").ToString(); }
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
