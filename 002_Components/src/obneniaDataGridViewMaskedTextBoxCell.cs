/*
 * Shows the masked number column's values, as four stars when the owning column has
 * UseStarCaracter. Edits them with obneniaDataGridViewPriceTextBoxEditingControl, whose mask is
 * chosen from the value's digit count.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Cell of obneniaDataGridViewMaskedTextBoxColumn: edited with the masked number box
    /// (obneniaDataGridViewPriceTextBoxEditingControl); shows four stars with UseStarCaracter.
    /// </summary>
    public class obneniaDataGridViewMaskedTextBoxCell : obneniaDataGridViewTextBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            obneniaDataGridViewPriceTextBoxEditingControl ctl = this.DataGridView.EditingControl as obneniaDataGridViewPriceTextBoxEditingControl;
            // With any other editing control, only the base setup is applied.
            if (ctl == null) return;
            // The editor is filled from Value, not from the starred display text. Example: "1,234"
            // becomes "1234", length 4, so GetMask(4) sets the mask; an empty value gives
            // GetMask(0) and the text "0".
            string tValue = (this.Value ?? "").ToString();
            ctl.Mask = ctl.GetMask(tValue.Replace(",", "").Trim().Length);
            ctl.Text = (tValue == "") ? "0" : tValue;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if ((this.OwningColumn as obneniaDataGridViewMaskedTextBoxColumn).UseStarCaracter)
                value = new string('*', 4);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override Type EditType
        {
            get { return typeof(obneniaDataGridViewPriceTextBoxEditingControl); }
        }
    }
}
