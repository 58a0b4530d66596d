/*
 * Defines a centred text cell for dates stored as strings, edited through
 * obneniaDataGridViewDateTextBoxEditingControl. Typing a digit both starts editing and writes that
 * digit into the stored value.
 */
using System;
using System.Windows.Forms;

namespace Components
{
    public class obneniaDataGridViewDateTextBoxCell : DataGridViewTextBoxCell
    {
        public obneniaDataGridViewDateTextBoxCell()
        {
            this.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);
        }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (!(DataGridView.EditingControl is obneniaDataGridViewDateTextBoxEditingControl))
                return;

            string val = "";
            try { val = (Value ?? "").ToString(); }
            catch { val = null; }
            if (!MonoRuntime.IsMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle); else MonoRuntime.InitializeEditingControl(DataGridView, initialFormattedValue);
            obneniaDataGridViewDateTextBoxEditingControl tb = DataGridView.EditingControl as obneniaDataGridViewDateTextBoxEditingControl;
        }
        /// <summary>
        /// Space enters edit mode unchanged. Top-row digit keys have codes 48–57 and map directly
        /// to their character. Numpad digits are 96–105, so subtracting 48 lands in the same range;
        /// for example, NumPad7 is 103, giving 55, which is '7'. Any other key returns false and
        /// does not start editing.
        /// </summary>
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                return true;
            string S = "";
            int i = (int)e.KeyCode;

            if ((i - 48) >= 48 && (i - 48) < 58)
                S = ((char)(i - 48)).ToString();
            else if (i >= 48 && i < 58)
                S = ((char)(i)).ToString();
            else
                return false;

            // An empty value is seeded with "0001/01/01"; then the first six characters are kept
            // and the digit appended, so pressing 7 gives "0001/0" + "7" = "0001/07".
            this.Value = (this.Value ?? "").ToString() == "" ? "0001/01/01" : this.Value;
            this.Value = this.Value.ToString().Substring(0, 6) + S;

            return true;
        }

        public override Type EditType
        {
            get
            {
                return typeof(obneniaDataGridViewDateTextBoxEditingControl);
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
        /// A null value is replaced by DefaultNewRowValue, or by "" when that is also null.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            return base.SetValue(rowIndex, value ?? this.DefaultNewRowValue ?? "");
        }




        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            base.OnKeyDown(e, rowIndex);
        }
    }

}
