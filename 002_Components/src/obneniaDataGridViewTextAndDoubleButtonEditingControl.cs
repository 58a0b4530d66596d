/*
 * Acts as the grid's editing control for the two-button cell and exposes its Text as the formatted
 * value. Each change to Text marks the grid's current cell dirty and mirrors the text into the
 * inner text box, which closes the loop with the cell's text-change handler. Key handling leaves
 * Left and Right to the grid and clears the cell on Delete or Backspace in ReadOnlyText mode.
 * Enter on empty text fires the first button's callback, and in the read-only modes most
 * unmodified keys are dropped.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Components
{
    public class obneniaDataGridViewTextAndDoubleButtonEditingControl :TextAndDoubleButtonControl, IDataGridViewEditingControl
    {
        DataGridView dataGridView;
        private int rowIndex;
        private bool valueChanged = false;

        public obneniaDataGridViewTextAndDoubleButtonEditingControl()
        {
        }

        public object EditingControlFormattedValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                // Assigns value.ToString(), so a changed value runs OnTextChanged and marks the
                // cell dirty. A null value throws here.
                this.Text = value.ToString();
            }
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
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
            get
            {
                return this.rowIndex;
            }
            set
            {
                this.rowIndex = value;
            }
        }

        public bool EditingControlWantsInputKey(Keys key,
            bool dataGridViewWantsInputKey)
        {
            // Returning false for Left and Right leaves those keys to the grid for cell
            // navigation. Every other key stays with this control.
            switch (key & Keys.KeyCode)
            {
                case Keys.Right:
                    return false;
                case Keys.Left:
                    return false;
                default: 
                    return true;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // No preparation needs to be done.
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return this.dataGridView;
            }
            set
            {
                this.dataGridView = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return this.valueChanged;
            }
            set
            {
                this.valueChanged = value;
            }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }
        
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Tells the grid that the cell changed, so it commits the editor's value.
            EditingControlValueChanged = true; if (EditingControlDataGridView != null) EditingControlDataGridView.NotifyCurrentCellDirty(true);
            // The inequality check ends the round trip. The cell's tb_TextChange copies the inner
            // text into Text, and this line copies Text back only when the two differ.
            if (textbox1.Text != Text)
                textbox1.Text = this.Text;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
                base.OnKeyDown(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // In ReadOnlyText mode, Delete or Backspace empties the box and stores DBNull in the
            // grid's current cell. Execution then falls through to the checks below.
            if (keyData == Keys.Delete || keyData == Keys.Back)
                if (Enability == EnableMode.ReadOnlyText)
                {
                    textbox1.Text = "";
                    dataGridView.CurrentCell.Value = DBNull.Value;
                }
            // Enter on an empty box calls the column's OnButtonClick with an empty string and the
            // current row index. This happens only when empty text is not allowed and the first
            // button is enabled.
            if (keyData == Keys.Return && textbox1.Text == "" && !this.AllowLeftEmpty &&this.button1.Enabled)
            {
                if (OnButtonClick != null)
                OnButtonClick("", this.dataGridView.CurrentRow.Index);

            }
            // In either read-only mode with no modifier held, only the keys listed below reach
            // base processing. Returning true for the rest marks them handled, so they go no
            // further.
            if ((Enability == EnableMode.ReadOnlyTextAndDoubleButton ||
                    Enability == EnableMode.ReadOnlyText) &&
                ModifierKeys == Keys.None)
            {
                int i = (int)keyData;
                // The ushort casts compare only the key-code bits of keyData, ignoring modifier
                // bits.
                if ((ushort)keyData == (ushort)Keys.Back ||
        (ushort)keyData == (ushort)Keys.Return
        || (i >= 112 && i <= 123) // F1 to F12
        || (i == 34 || i == (Char)34 || i == 36 || i == 35 || i == 27
        || i == 8 || i == 46 || i == 37 || i == 107 || i == 39
        || i == 38 || i == 40))
                    return base.ProcessCmdKey(ref msg, keyData);
                else return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Re-renders the inner controls each time the editor's size changes.
            renderControl();
        }


        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            
        }
    }

}
