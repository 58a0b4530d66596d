/*
 * Makes price columns create CalvezaDataGridViewPriceTextBoxCell cells. These format their value
 * with N0, hide it behind four stars when the owning column's UseStarCaracter is set, and edit
 * through CalvezaDataGridViewPriceTextBoxEditingControl.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Price column edited with CalvezaPrice (CalvezaDataGridViewPriceTextBoxEditingControl): cells
    /// show the number grouped (N0), or four stars with UseStarCaracter; WithDecimal is read by the
    /// editor.
    /// </summary>
    public class CalvezaDataGridViewPriceTextBoxColumn : obneniaDataGridViewPriceTextBoxColumn
    {
        bool withDecimal;

        public override DataGridViewCell CellTemplate
        {
            // A new cell is returned on every get, so cells never share a template instance.
            get { return new CalvezaDataGridViewPriceTextBoxCell(); }
        }

        public bool WithDecimal
        {
            get { return withDecimal; }
            set { withDecimal = value; }
        }
    }

    public class CalvezaDataGridViewPriceTextBoxCell : obneniaDataGridViewTextBoxCell
    {
        public CalvezaDataGridViewPriceTextBoxCell()
        {
            // N0 groups digits and rounds away decimals: 1234567.8 shows as 1,234,568 under a
            // culture that groups with commas.
            this.Style.Format = "N0";
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // The stars replace the value before base formatting, so every cell of such a column
            // shows **** whatever it holds.
            if ((this.OwningColumn as obneniaDataGridViewPriceTextBoxColumn).UseStarCaracter)
                value = new string('*', 4);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override Type EditType
        {
            get { return typeof(CalvezaDataGridViewPriceTextBoxEditingControl); }
        }
    }
}
