/*
 * Provides a grid column for editing codes, whose cells use a dedicated editing control, and a
 * base text cell that fills in typed defaults. The column's CellTemplate yields
 * DataGridViewMultiTextBoxCell, which derives from obneniaDataGridViewTextBoxCell. A value written
 * to such a cell passes through both SetValue overrides: the derived one fills in null, then the
 * base one turns empty input into "0" or "" according to the column's CellKeyPress. When editing
 * starts, the derived cell binds its editor's TotalCode and ParentCode to the grid's data source.
 * Reading a value back removes its hyphens.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using sword;
using Telerik.WinControls.UI;
using static Components.CMP;


namespace Components
{
    #region DataGridViewMultiTextBoxColumn
    public class DataGridViewMultiTextBoxColumn : obneniaDataGridViewColumn
    {

        public DataGridViewMultiTextBoxColumn()
        {
        }

        /// <summary>
        /// Hands out a new DataGridViewMultiTextBoxCell on every read, and there is no setter.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new DataGridViewMultiTextBoxCell();
            }
        }

        /// <summary>
        /// Holds the name of a data-source field, not a code value. The cell's
        /// InitializeEditingControl binds the editor's ParentCode to that field.
        /// </summary>
        string parentcode;
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category("obnenia")]
        [System.ComponentModel.Browsable(true)]
        public string ParentCode
        {
            get
            {
                return parentcode;
            }
            set
            {
                parentcode = value;
            }
        }

    }
    #endregion

    #region DataGridViewMultiTextBoxCell
    public class obneniaDataGridViewTextBoxCell : DataGridViewTextBoxCell
    {

        public obneniaDataGridViewTextBoxCell()
            : base()
        {
        }

        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {

            base.OnKeyPress(e, rowIndex);

        }
        public override Type EditType
        {
            get
            {
                return typeof(obneniaDataGridViewTextBoxEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }
        /// <summary>
        /// The default comes from the column's CellKeyPress: "0" for the four digit modes, and ""
        /// for AllKeys or any other mode. A null value falls back to DefaultNewRowValue and then to
        /// that default. An empty string also becomes the default, so a DigitalOnly cell given ""
        /// stores "0". Whatever is stored is the string form of the value.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            try
            {
                string defaultV = "";
                if (DataGridView == null) return false;
                // The owning column is cast to obneniaDataGridViewColumn. An exception from the
                // cast or the lookup is caught below, and the value is not set.
                switch (((obneniaDataGridViewColumn)DataGridView.Columns[ColumnIndex]).CellKeyPress)
                {
                    case CellKeyPress.AllKeys:
                        defaultV = "";
                        break;
                    case CellKeyPress.DigitalWithdivision:
                    case CellKeyPress.DigitalWithDecimalPoint:
                    case CellKeyPress.DigitalOnly:
                    case CellKeyPress.DigitalWithDecimalDevision:
                        defaultV = "0";
                        break;
                }
                value = value ?? DefaultNewRowValue ?? defaultV;
                value = (value ?? "").ToString() == "" ? defaultV : value;
                return base.SetValue(rowIndex, value.ToString());
            }
            catch
            {
                return false;
            }
        }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (!MonoRuntime.IsMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle); else MonoRuntime.InitializeEditingControl(DataGridView, initialFormattedValue);
            obneniaDataGridViewTextBoxEditingControl obneniaDataGridViewTextBoxEditingControl = DataGridView.EditingControl as obneniaDataGridViewTextBoxEditingControl;
            // For a LeftToRight obneniaDataGridViewTextBoxColumn the editor shows left-to-right
            // text. The editor returned by the as-cast is used here without a null check, so it
            // must be an obneniaDataGridViewTextBoxEditingControl.
            if (OwningColumn is obneniaDataGridViewTextBoxColumn && ((obneniaDataGridViewTextBoxColumn)OwningColumn).LeftToRight)
                obneniaDataGridViewTextBoxEditingControl.RightToLeft = RightToLeft.No;
        }

        public override void DetachEditingControl()
        {
            base.DetachEditingControl();
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // After normal painting, a LeftToRight column's formatted text is drawn again over the
            // whole cell with default flags, which means top-left alignment. Cells whose RowIndex
            // is -1 are skipped.
            if (RowIndex >= 0 && OwningColumn != null && OwningColumn is obneniaDataGridViewTextBoxColumn && ((obneniaDataGridViewTextBoxColumn)OwningColumn).LeftToRight)
            {
                TextRenderer.DrawText(graphics, formattedValue.ToString(), cellStyle.Font, cellBounds, cellStyle.ForeColor, TextFormatFlags.Default);
            }
        }
    }

    public class DataGridViewMultiTextBoxCell : obneniaDataGridViewTextBoxCell
    {

        public DataGridViewMultiTextBoxCell()
        {
            // Cells of this type are centered by default.
            this.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {

            base.OnKeyPress(e, rowIndex);



        }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // When the grid's editor is not a DataGridViewMultiTextBoxEditingControl, the method
            // returns before any base set-up runs.
            if (!(this.DataGridView.EditingControl is DataGridViewMultiTextBoxEditingControl)) return;
            string value;
            try
            {
                value = (Value ?? "").ToString();
            }
            catch { value = null; }
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewMultiTextBoxEditingControl dataGridViewMultiTextBoxEditingControl = DataGridView.EditingControl as DataGridViewMultiTextBoxEditingControl;

            // Clearing the bindings first guarantees that the ParentCode binding sits at index 1,
            // which the assignment below reads.
            dataGridViewMultiTextBoxEditingControl.DataBindings.Clear();
            dataGridViewMultiTextBoxEditingControl.DataBindings.Add(new Binding("TotalCode", DataGridView.DataSource, OwningColumn.DataPropertyName, true));
            dataGridViewMultiTextBoxEditingControl.DataBindings.Add(new Binding("ParentCode", DataGridView.DataSource, ((DataGridViewMultiTextBoxColumn)OwningColumn).ParentCode, true));
            // ParentCode is copied straight from the current row so it is set at once. This cast
            // requires DataGridView.DataSource to be a BindingSource whose Current is a
            // DataRowView; any other source throws here.
            dataGridViewMultiTextBoxEditingControl.ParentCode = ((System.Data.DataRowView)((BindingSource)dataGridViewMultiTextBoxEditingControl.DataBindings[1].DataSource).Current).Row[dataGridViewMultiTextBoxEditingControl.DataBindings[1].BindingMemberInfo.BindingField].ToString();
        }

        public override void DetachEditingControl()
        {
            base.DetachEditingControl();
        }
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                return true;
            string value = "";
            int num = (int)e.KeyCode;
            // Space enters edit mode, and otherwise only the key code's range decides. NumPad5 is
            // 101, and 101 - 48 = 53 falls in the first range, so it returns true. D1 to D9 (49 to
            // 57) fall in the second range. D0 is 48 and is in neither range, so it returns false.
            if (num - 48 >= 48 && num - 48 < 59)
                value = ((char)(num - 48)).ToString();
            else if (num > 48 && num < 59)
                value = ((char)(num)).ToString();
            else
                return false;
            return true;
        }

        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewMultiTextBoxEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// A null value becomes DefaultNewRowValue and then "". The base SetValue then swaps that
        /// "" for the column's default, which is "0" in digit modes.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {

            return base.SetValue(rowIndex, value ?? DefaultNewRowValue ?? "");

        }

        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {

            base.OnKeyDown(e, rowIndex);

        }
        /// <summary>
        /// Every hyphen is removed from the stored text, so "12-34-5" reads as "12345". A null
        /// value stays null, and any other value comes back as a string.
        /// </summary>
        protected override object GetValue(int rowIndex)
        {
            object value = base.GetValue(rowIndex);
            if (value != null)
                value = value.ToString().Replace("-", "");
            return value;

        }
    }
    #endregion


}
