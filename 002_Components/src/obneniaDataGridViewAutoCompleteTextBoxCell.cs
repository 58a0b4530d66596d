/*
 * Stores grid values as strings and edits them through
 * obneniaDataGridViewAutoCompleteTextBoxEditingControl. When editing starts,
 * InitializeEditingControl copies the owning column's Table, DisplayMember and width into that
 * control along with the cell's current text. DetachEditingControl writes the control's text back
 * into Value before the base detach.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Components
{
    public class obneniaDataGridViewAutoCompleteTextBoxCell : DataGridViewTextBoxCell
    {
        public obneniaDataGridViewAutoCompleteTextBoxCell()
        {

        }
        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);
        }
        /// <summary>
        /// Tells the grid which control type to host when this cell enters edit mode.
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(obneniaDataGridViewAutoCompleteTextBoxEditingControl);
            }
        }
        public override Type ValueType
        {
            get
            {
                // ValueType reports string, the type the cell stores.
                return typeof(string);
            }
        }
        /// <summary>
        /// Stores the string form of any value; a null value makes ToString throw, the exception is
        /// caught and SetValue returns false.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            try
            {
                return base.SetValue(rowIndex, value.ToString());
            }
            catch { return false; }

        }
        /// <summary>
        /// Returns without any setup unless the grid's hosted control is the auto-complete type.
        /// Under Mono a MonoRuntime helper replaces the base initialisation. The text shown comes
        /// from Value, with null becoming "", rather than from initialFormattedValue.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (!(DataGridView.EditingControl is obneniaDataGridViewAutoCompleteTextBoxEditingControl))
                return;
            string val = "";
            try { val = (Value ?? "").ToString(); }
            catch { val = null; }
            if (!MonoRuntime.IsMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle); else MonoRuntime.InitializeEditingControl(DataGridView, initialFormattedValue);
            obneniaDataGridViewAutoCompleteTextBoxEditingControl tb = DataGridView.EditingControl as obneniaDataGridViewAutoCompleteTextBoxEditingControl;
            // The owning column must be obneniaDataGridViewAutoCompleteTextBoxColumn, because its
            // Table and DisplayMember are read right after.
            obneniaDataGridViewAutoCompleteTextBoxColumn col = OwningColumn as obneniaDataGridViewAutoCompleteTextBoxColumn;
            tb.Table = col.Table;
            tb.TextChange += new EventHandler(tb_TextChange);
            tb.DisplayMember = col.DisplayMember;
            tb.Width = col.Width;
            tb.Height = this.OwningRow.Height;
            tb.Text = val;
            tb.RowIndex = this.RowIndex;
            tb.Font = this.DataGridView.DefaultCellStyle.Font;
        }

        void tb_TextChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the edited text into Value first, so the edit is kept even though any exception
        /// from the base detach is swallowed.
        /// </summary>
        public override void DetachEditingControl()
        {
            obneniaDataGridViewAutoCompleteTextBoxEditingControl tb = DataGridView.EditingControl as obneniaDataGridViewAutoCompleteTextBoxEditingControl;
            this.Value = tb.Text;
            try
            {
                base.DetachEditingControl();

            }
            catch
            {
            }
        }

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {

            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }
    }

}
