/*
 * A DataGridView text cell for date strings that stores its value as a string and is edited
 * through obneniaDataGridViewDateTextBoxProEditingControl. Space or a digit key starts editing,
 * and a digit key first writes a value built from a fixed default.
 */
using System;
using System.Windows.Forms;

namespace Components {
    public class obneniaDataGridViewDateTextBoxProCell : DataGridViewTextBoxCell {
        public obneniaDataGridViewDateTextBoxProCell()
            : base() {
            this.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex) {
            base.OnKeyPress(e, rowIndex);
         
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle) {
            // Nothing is initialized unless the grid's current editing control is the matching
            // date editing control.
            if (!((this.DataGridView.EditingControl) is obneniaDataGridViewDateTextBoxProEditingControl)) return;
            string EditingText = "";
            try {
                EditingText = (this.Value ?? "").ToString();
            } catch { EditingText = null; }
            // When MonoRuntime.IsMono is true, MonoRuntime initializes the editing control instead
            // of the base class.
            if (!MonoRuntime.IsMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle); else MonoRuntime.InitializeEditingControl(DataGridView, initialFormattedValue);
            obneniaDataGridViewDateTextBoxProEditingControl ctl = this.DataGridView.EditingControl as obneniaDataGridViewDateTextBoxProEditingControl;
           
        }

        public override bool KeyEntersEditMode(KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) return true;
            string si = "";
            int mykey = (int)e.KeyCode;

            // Key codes 96 to 105 are the keypad digits, so subtracting 48 turns them into '0' to
            // '9'. Top-row codes 48 to 57 are used as they are, and every other key except Space
            // is rejected.
            if ((mykey - 48) >= 48 && (mykey - 48) < 58) si = ((char)(mykey - 48)).ToString();
            else if ((mykey) >= 48 && (mykey) < 58) si = ((char)(mykey)).ToString();
            else return false;

            this.Value = (this.Value ?? "").ToString() == "" ? "0001/01/01" : this.Value;
            // An empty value becomes 0001/01/01 first. Its first six characters plus the digit
            // give, for keypad 5, 0001/05.
            this.Value = this.Value.ToString().Substring(0, 6) + si;
            return true;
        }

       

        public override Type EditType {
            get {
                return typeof(obneniaDataGridViewDateTextBoxProEditingControl);
            }
        }
        public override Type ValueType {
            get {
                return typeof(string);
            }
        }
        protected override bool SetValue(int rowIndex, object value) {

            // Null is replaced by DefaultNewRowValue, or by an empty string when that is also
            // null.
            return base.SetValue(rowIndex, value ?? this.DefaultNewRowValue ?? "");
        }
        protected override void OnKeyDown(KeyEventArgs e, int rowIndex) {
            base.OnKeyDown(e, rowIndex);
        }
    }
}
