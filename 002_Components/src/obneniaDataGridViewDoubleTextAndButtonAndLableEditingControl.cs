/*
 * Editor the grid hosts while a composite cell is edited. Its Text holds the whole 'µ'-packed
 * string and serves as the formatted value the grid commits. Every Text change marks the value as
 * changed and tells the grid the current cell is dirty. ProcessCmdKey handles Enter, Delete and
 * Backspace itself: it clears the value, runs column or button callbacks, or moves focus to the
 * second box. In read-only modes it swallows keys outside a fixed set. The layout is redone
 * through renderControl whenever the control is resized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using EnableMode = Components.TextAndButtonAndLabelControl.EnableMode;
namespace Components
{
    public class obneniaDataGridViewDoubleTextAndButtonAndLableEditingControl : DoubleTextAndButtonAndLableControl, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private int rowIndex;
        /// <summary>
        /// Set by OnTextChanged; the grid reads it through EditingControlValueChanged.
        /// </summary>
        private bool valueChanged = false;
        public obneniaDataGridViewDoubleTextAndButtonAndLableEditingControl()
        {

        }
        /// <summary>
        /// The formatted value is the raw Text, so the grid stores the full packed string with all
        /// its segments.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value.ToString();
            }
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
        }
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle)
        {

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
            // Returning false for Left and Right leaves those keys to the grid; the editor keeps
            // every other key.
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
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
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
            get { return base.Cursor; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            
            base.OnTextChanged(e);
            // Tells the grid that the cell changed, so it commits the editor's value.
            EditingControlValueChanged = true; if (EditingControlDataGridView != null) EditingControlDataGridView.NotifyCurrentCellDirty(true);
            // When textbox1 no longer shows the first 'µ' segment, Text is assigned to itself so
            // the base control's Text setter runs again on the current string.
            if (textbox1.Text != Text.Split(new char[] { 'µ' })[0])
                Text = Text;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
           
            // In ReadOnlyText mode, Delete or Backspace still clears the entry: textbox1 is
            // emptied and the current cell becomes DBNull.
            if ((keyData == Keys.Delete || keyData == Keys.Back) && Enability == EnableMode.ReadOnlyText)
            {
                textbox1.Text = "";
                this.dataGridView.CurrentCell.Value = DBNull.Value;
            }
            // Enter on a focused, filled main box passes the row and the text to the column's
            // SetWith2LableButton callback, then re-renders the control.
            if (keyData == Keys.Return && textbox1.Text != "" && textbox1.Focused)
            {
                if ((this.dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetWith2LableButton != null)
                    (this.dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetWith2LableButton(EditingControlRowIndex, textbox1.Text);
                renderControl();
            }
            // Enter on an empty main box, when empty isn't allowed and the button is enabled, acts
            // like a button click with "" for the current row.
            if (keyData == Keys.Return && textbox1.Text == "" && !AllowLeftEmpty && this.button1.Enabled)
            {
                if(OnButtonClick!=null)
                    OnButtonClick(""
                        , dataGridView.CurrentRow.Index);
            }
            // The same applies to an empty second box when the second button is visible.
            // Otherwise, Enter from the main box or button moves focus to textbox2 and is
            // consumed, so the grid never sees it.
            if (keyData == Keys.Return && textbox2.Text == "" && !AllowLeftEmpty && button2.Visible && With2LableButton)
            {
                if (OnButton2Click != null)
                    OnButton2Click(""
                        , dataGridView.CurrentRow.Index);
            }
            else if (keyData == Keys.Return && textbox2.Visible && (textbox1.Focused || button1.Focused) && With2LableButton)
            {
                textbox2.Focus();
                return true;
            }
            // In the read-only modes with no modifier held, only the listed key codes reach the
            // base handling. Returning true for any other key swallows it, so nothing can be
            // typed.
            if ((Enability == EnableMode.ReadOnlyTextAndButtonAndLabel || Enability == EnableMode.ReadOnlyText) && Control.ModifierKeys == Keys.None)
            {
                int kk = (int)keyData;
                if ((ushort)keyData == 8 || (ushort)keyData == 13 || (kk >= 112 && kk <= 123) 
                    || (kk == 34 || kk == 34 || kk == 36 || kk == 35 || kk == 27 || kk == 8 || kk == 46 || kk == 37 || kk == 107 || kk == 39 || kk == 38 || kk == 40))
                    return base.ProcessCmdKey(ref msg, keyData);
                else
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Lays the sub-controls out again for the new size, including size changes made in
            // InitializeEditingControl.
            renderControl();
        }
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }
    }
}
