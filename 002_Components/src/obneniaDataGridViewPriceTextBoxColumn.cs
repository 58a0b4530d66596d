/*
 * Provides a price column for the grid. Its cells show values in "N0" format, or as four asterisks
 * when the column asks for it, and they are edited through a masked text box. When editing starts
 * on the current cell, the cell sizes the editor's mask to the number of digits in its value and
 * copies the value in. When the editor validates or loses focus, it writes its comma-free text
 * back to the grid's current cell and ends the edit. Digit keys are marked handled in the editor's
 * key handlers and are not passed to the base masked text box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Components
{
    public class obneniaDataGridViewPriceTextBoxColumn : obneniaDataGridViewColumn
    {
        /// <summary>
        /// Each cell reads this flag through its owning column when it formats a value.
        /// </summary>
        bool useStarCaracter;
        public obneniaDataGridViewPriceTextBoxColumn()
            : base()
        {

        }

        /// <summary>
        /// Every read builds a new cell, so changes made to a returned template are not kept.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewPriceTextBoxCell();
            }
        }
        public bool UseStarCaracter
        {
            get { return useStarCaracter; }
            set { useStarCaracter = value; }
        }
    }

    public class obneniaDataGridViewPriceTextBoxCell : obneniaDataGridViewTextBoxCell
    {
        public obneniaDataGridViewPriceTextBoxCell()
        {
            // For numeric values, "N0" gives group separators and no decimals, so 1234567 shows as
            // "1,234,567" in a culture that uses commas.
            this.Style.Format = "N0";
        }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // If the grid is using any other editing control, this returns before base
            // initialisation runs.
            if (!(this.DataGridView.EditingControl is obneniaDataGridViewPriceTextBoxEditingControl)) return;
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            obneniaDataGridViewPriceTextBoxEditingControl ctl = this.DataGridView.EditingControl as obneniaDataGridViewPriceTextBoxEditingControl;

            // If the cell is not the grid's current cell, the editor just shows "0".
            if (this.DataGridView.CurrentCell.RowIndex != this.OwningRow.Index ||
                this.DataGridView.CurrentCell.ColumnIndex != this.OwningColumn.Index)
            {
                ctl.Text = "0";
            }
            else
            {
                string tValue = (this.Value ?? "").ToString();
                // This counts the digits left after commas and spaces are removed; for example,
                // "12,500" gives 5, and the mask is sized for five digits.
                int digitAllowed = tValue.Replace(",", "").Trim().Length;
                // The mask is reassigned until the control's Mask equals what GetMask returns for
                // that count.
                while (ctl.Mask != ctl.GetMask(digitAllowed))
                {
                    ctl.Mask = ctl.GetMask(digitAllowed);
                }
                // An empty or null value is shown as "0".
                ctl.Text = (tValue == "") ? "0" : tValue;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);
        }

        protected override object GetValue(int rowIndex)
        {
            return base.GetValue(rowIndex);
        }

        protected override bool SetValue(int rowIndex, object value)
        {
            return base.SetValue(rowIndex, value);
        }
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // This cast expects the owning column to be a price column. When its flag is set,
            // every value shows as "****", whatever the cell holds.
            if ((this.OwningColumn as obneniaDataGridViewPriceTextBoxColumn).UseStarCaracter)
                value = new string('*', 4);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }
        public override Type EditType
        {
            get
            {
                return typeof(obneniaDataGridViewPriceTextBoxEditingControl);
            }
        }
    }

    /// <summary>
    /// This is the editor the grid hosts through IDataGridViewEditingControl. The grid sets its
    /// owning grid and row index, and valueChanged records whether the text should be written back
    /// to the cell.
    /// </summary>
    public class obneniaDataGridViewPriceTextBoxEditingControl : obneniaMaskedTextBox, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private int rowIndex;
        private bool valueChanged = false;

        public obneniaDataGridViewPriceTextBoxEditingControl()
        {
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        }

        public object EditingControlFormattedValue
        {
            get
            {
                // Commas are stripped, so a displayed "1,250" is handed to the grid as "1250".
                return this.Text.Replace(",", "");
            }
            set
            {
                this.Text = (value ?? "").ToString();
            }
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
            this.BorderStyle = BorderStyle.None;
            this.BorderStyle = BorderStyle.None;
            // Inherit replaces the constructor's right-to-left setting, so while editing the
            // editor follows the grid's direction.
            this.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.FontHeight = CMP.RowTemplateHeight;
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

        public bool EditingControlWantsInputKey(
            Keys key, bool dataGridViewWantsInputKey)
        {
            // Only Ctrl, Page Up, Page Down, Home and End are kept by the editor. Every other key,
            // arrows included, returns false, which leaves the grid free to handle it.
            switch (key & Keys.KeyCode)
            {
                case Keys.ControlKey:
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                    return true;
                default:
                    return false;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // No preparation is needed.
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
                return base.Cursor;
            }
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Digit keys are marked handled here and never reach the base key-down handling.
            if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
            {
                e.Handled = true;
            }
            else
                base.OnKeyDown(e);
            
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = true;
            }
            else
                base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Validation for a row other than the grid's current row returns at once, before base
            // validation or EndEdit.
            if (this.EditingControlRowIndex != (this.EditingControlDataGridView as obneniaDataGridView).CurrentCell.RowIndex)
                return;
            // The value is written only when it is flagged as changed and the comma-free text
            // differs from the current cell's value; for example, a cell holding "500" with text
            // "1,500" receives "1500".
            if (valueChanged && ((this.EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value ?? "").ToString() != this.Text.Replace(",", "").Trim())
            {
                // Only one leading zero is removed, so "0750" is stored as "750".
                if (this.Text.StartsWith("0"))//to rm first zero when paste text
                    this.Text = this.Text.Substring(1);
                string tValue = this.Text.Replace(",", "").Trim();
                (this.EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value = (tValue != "") ? tValue : "0";
            }
            base.OnValidating(e);
            // Each validation on the current row ends editing.
            dataGridView.EndEdit();
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }
        protected override void OnLeave(EventArgs e)
        {
            // When the text differs from the cell on leaving, the change flag is forced on.
            // Validation is then run directly to write the value, and the cell is marked dirty.
            // After that, EndEdit commits and the flag is reset for the next edit.
            if (((this.EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value ?? "").ToString() != this.Text.Replace(",", "").Trim())
            {
                valueChanged = true;
                OnValidating(new CancelEventArgs(false));
                EditingControlDataGridView.NotifyCurrentCellDirty(valueChanged);
            }
            if (valueChanged)
            {
                EditingControlDataGridView.EndEdit();
                valueChanged = false;
            }
        }
    }
}
