/*
 * Implements the grid's editing-control contract on top of TextAndButtonControl, so a
 * text-and-button box can edit a cell in place. The grid gives it its row index and owning grid,
 * and the formatted value it reports is simply its Text. Every text change marks the control as
 * changed, tells the grid the current cell is dirty, and keeps the inner text box in step with
 * Text. ProcessCmdKey adds key rules: it clears the cell in read-only-text mode, runs the button
 * callback on Enter over empty text, and swallows most plain keys in the read-only modes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Components
{
    public class obneniaDataGridViewTextAndButtonEditingControl :
        TextAndButtonControl,
        IDataGridViewEditingControl
    {
        #region "Fields"

        private DataGridView dataGridView;
        int rowIndex;
        bool valueChanged = false;

        #endregion
        #region "Constructors"
        public obneniaDataGridViewTextAndButtonEditingControl()
            : base()
        {

        }
        #endregion

        #region "Properties"

        public object EditingControlFormattedValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                // Converts any value to its string form; a null value throws here.
                this.Text = value.ToString();

            }
        }
        #endregion

        #region "Event handling"
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
        }

        #endregion

        #region "IDataGridViewEditingControl  Members"

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Only the font and the two colours are taken from the cell style; other style
            // settings are not applied.
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // The KeyCode mask drops modifier bits, so Left, Right, Shift+Left and similar
            // combinations all go back to the grid and move between cells. Every other key stays
            // with this control.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                    return false;

                default:
                    return true;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // No preparation needs to be done.
        }

        protected override void WndProc(ref Message m)
        {
            // Mono's grid keeps the focus while a cell is edited and sends the keys typed there to this
            // control, not to its text box: the text box takes the focus and the character typed.
            if (m.Msg == 0x100 && !textbox1.Focused) textbox1.Focus();
            // For message 0x102 with a WParam of 32 or more, the WParam is inserted as a character
            // in place of the text box's selection, and the message does not reach the base
            // handler.
            if (m.Msg == 0x102 && m.WParam.ToInt32() >= 32) textbox1.SelectedText = ((char)m.WParam.ToInt32()).ToString();
            else base.WndProc(ref m);
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // The editor keeps its position when the value changes.
                return false;
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }

            set
            {
                dataGridView = value;
            }
        }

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

        public Cursor EditingPanelCursor
        {
            get
            {
                // The grid's editing panel shows this control's own cursor.
                return base.Cursor;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Tells the grid that the cell changed, so it commits the editor's value.
            EditingControlValueChanged = true; if (EditingControlDataGridView != null) EditingControlDataGridView.NotifyCurrentCellDirty(true);
            // The copy happens only when the texts differ, which avoids a redundant assignment
            // when the text box is already in step.
            if (textbox1.Text != this.Text)
                textbox1.Text = this.Text;
        }

        #endregion
    
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // In read-only-text mode, Delete and Backspace empty the text box and store DBNull in
            // the current cell. The key still goes on to the checks below, where both keys are
            // passed to base handling.
            if ((keyData == Keys.Delete || keyData == Keys.Back) && this.Enability == TextAndButtonControl.EnableMode.ReadOnlyText)
            {
                textbox1.Text = "";
                dataGridView.CurrentCell.Value = System.DBNull.Value;
            }

            // Enter on an empty box calls the button callback with an empty string and the current
            // row index. This happens only when empty text is not allowed and the button is
            // enabled.
            if (keyData == Keys.Return && textbox1.Text == "" && this.AllowLeftEmpty == false && this.button1.Enabled == true)
            {
                if (this.OnButtonClick != null)
                    this.OnButtonClick(("" as object), dataGridView.CurrentRow.Index);
            }

            // In the two read-only modes with no modifier held, only the listed navigation,
            // editing and function keys reach base handling. Any other key returns true and is
            // consumed, so F5 passes on while the letter A cannot change the text.
            if ((this.Enability == TextAndButtonControl.EnableMode.ReadOnlyTextAndButton ||
                    this.Enability == TextAndButtonControl.EnableMode.ReadOnlyText) && Control.ModifierKeys == Keys.None)
            {
                int x = (int)keyData;
                // The ushort casts compare Back and Enter using only the low 16 bits, where Keys
                // holds the key code without modifier flags.
                if ((ushort)keyData == (ushort)Keys.Back || (ushort)keyData == (ushort)Keys.Enter
    || (x >= (int)Keys.F1 && x <= (int)Keys.F12 || x == 34 || x == (int)Keys.PageDown
         || x == (int)Keys.Home || x == (int)Keys.End || x == (int)Keys.Escape || x == (int)Keys.Back
            || x == (int)Keys.Delete || x == (int)Keys.Left || x == (int)Keys.Add || x == (int)Keys.Right || x == (int)Keys.Up || x == (int)Keys.Down))
                    return base.ProcessCmdKey(ref msg, keyData);
                else
                    return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }


        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Calls renderControl again after every size change, including the width and height
            // the cell sets during initialization.
            renderControl();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }
    }
}
