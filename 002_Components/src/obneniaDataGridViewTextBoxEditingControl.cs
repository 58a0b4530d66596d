/*
 * Edits text cells for the obnenia grids. It takes style and text direction from the current
 * column and decides which arrow keys stay in the control or go to the grid. It sends key presses
 * to the grid's handler and turns the decimal key into "/" for columns using
 * DigitalWithDecimalDevision. On leave, a pending change flagged in EditingControlValueChanged is
 * committed with EndEdit.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System;

namespace Components
{
    public class obneniaDataGridViewTextBoxEditingControl : DataGridViewTextBoxEditingControl
    {
        private int rowIndex;
        private bool valueChanged = false;

        /// <summary>
        /// Starts right-to-left; ApplyCellStyleToEditingControl later switches it to No or Inherit
        /// for the current column.
        /// </summary>
        public obneniaDataGridViewTextBoxEditingControl()
        {
            RightToLeft = RightToLeft.Yes;
        }
        /// <summary>
        /// Reads and writes Text directly, with a null value becoming "".
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return Text;
            }
            set
            {
                Text = (value ?? "").ToString();
            }
        }
        public override void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;

            // The current column is assumed to be a obneniaDataGridViewTextBoxColumn; any other column
            // type leaves the cast null.
            if ((EditingControlDataGridView.Columns[EditingControlDataGridView.CurrentCell.ColumnIndex] as obneniaDataGridViewTextBoxColumn).LeftToRight)
                RightToLeft = RightToLeft.No;
            else
                RightToLeft = System.Windows.Forms.RightToLeft.Inherit;

        }

        /// <summary>
        /// Only for an obneniaDataGridView with HandleInputKeyInEditingControl set, unmodified Left
        /// and Right return false so the grid handles them. With Shift, Ctrl or Alt held, or for
        /// any other key, the control keeps the key. Grids of any other type leave every key to the
        /// control.
        /// </summary>
        public override bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
          
            if (EditingControlDataGridView is obneniaDataGridView && (EditingControlDataGridView as obneniaDataGridView).HandleInputKeyInEditingControl)
                switch (key & Keys.KeyCode)
                {
                    case Keys.Left:
                    case Keys.Right:
                        if (Control.ModifierKeys == Keys.None)
                            return false;
                        else
                            return true;
                    default:
                        return true;
                }
            else
                return true;

        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {

            // The grid's key-press handler is bound on first use, then every key press is sent to
            // it instead of the base; other grid types use the base.
            if (!(EditingControlDataGridView is obneniaDataGridView))
            {
                base.OnKeyPress(e);
                return;
            }
            if ((EditingControlDataGridView as obneniaDataGridView).CellKeyPress == null)
                (EditingControlDataGridView as obneniaDataGridView).CellKeyPress = ((EditingControlDataGridView as obneniaDataGridView).DataGrid_OnCellKeyPress);
            (EditingControlDataGridView as obneniaDataGridView).CellKeyPress(this, e);
        }
        /// <summary>
        /// The current cell's column must be obneniaDataGridViewColumn. In
        /// DigitalWithDecimalDevision mode, a period or numpad decimal inserts "/" at the caret and
        /// suppresses the typed character. For example, "12" with the caret at 2 becomes "12/" with
        /// the caret at 3, and the base then sees Keys.Divide instead of the period.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ((EditingControlDataGridView.CurrentCell.OwningColumn as obneniaDataGridViewColumn).CellKeyPress == CMP.CellKeyPress.DigitalWithDecimalDevision)
            {

                Keys kk = e.KeyData;
                if (e.KeyData == Keys.OemPeriod || e.KeyData == Keys.Decimal)
                {
                    e.SuppressKeyPress = true;
                    int selectionIndex = SelectionStart;
                    this.Text = this.Text.Insert(selectionIndex, "/");
                    kk = Keys.Divide;
                    this.Select(selectionIndex + 1, 0);
                 
                }

                base.OnKeyDown(new KeyEventArgs(kk));
                return;
            }

            base.OnKeyDown(e);


        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Nothing in this class sets the flag to true; OnLeave only acts when it is true and then
        /// resets it.
        /// </summary>
        public bool EditingControlValueChanged
        {

            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }
        /// <summary>
        /// Marks the cell dirty before EndEdit so the grid commits the edited text, then clears the
        /// flag so the same change is not committed twice.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (valueChanged)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(valueChanged);
                EditingControlDataGridView.EndEdit();
                valueChanged = false;
            }
       
        }
    }
}
