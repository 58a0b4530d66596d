/*
 * Hosts a three-box date entry control as the editor of a DataGridView cell and keeps its Date
 * string in step with the current cell's value in both directions. It reads and writes the cell
 * through the grid cast to obneniaDataGridView. Key presses from the control and from each of its
 * year, month and day boxes are forwarded to that grid's CellKeyPress handler, which is attached
 * on first use. Validation rejects an impossible month/day pair, shows an error box and cancels
 * leaving the cell.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Control to use in cells of DataGridView. 
    /// see http://www.codeproject.com/gen/gui/DateBoxGrid.asp for
    /// code behinde infrastructure with DataGridView
    /// </summary>
    public class obneniaDataGridViewDateTextBoxEditingControl : obneniaDateTextbox,
        IDataGridViewEditingControl
    {
        /// <summary>
        /// The cast members assume this grid is a obneniaDataGridView; any other grid makes them fail.
        /// </summary>
        DataGridView dataGridView;
        int rowIndex;
        bool valueChanged = false;

        /// <summary>
        /// Routes KeyDown from all three boxes to one handler, so every box reports keys to the
        /// grid the same way.
        /// </summary>
        public obneniaDataGridViewDateTextBoxEditingControl()
        {
            tbYear.KeyDown += new KeyEventHandler(tbYear_KeyPress); 
            tbMonth.KeyDown += new KeyEventHandler(tbYear_KeyPress); 
            tbDay.KeyDown += new KeyEventHandler(tbYear_KeyPress); 
        }

        #region IDataGridViewEditingControl Members

        public object EditingControlFormattedValue
        {
            get { return Date; }
            // A null value becomes an empty string before it is assigned to Date.
            set { Date = (value??"").ToString(); }
        }
        

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Writes Date into the current cell only when the cell's text differs, so the cell is
            // not reassigned on every formatted-value request.
            if (((EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value ?? "").ToString() != Date)
                (EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value = Date;
            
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
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops Shift/Ctrl/Alt, so Ctrl+Right is treated like Right.
            switch (key & Keys.KeyCode) {
                case Keys.Right:
                    // Right stays inside the control unless the day box has focus. From the day
                    // box, the grid takes Right and moves to the next cell.
                    return !tbDay.Focused;
                case Keys.Left:
                    // Left stays inside the control unless the year box has focus. From the year
                    // box, the grid takes Left.
                    return !tbYear.Focused;
                case Keys.ControlKey:
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                    return true;
                case Keys.Up:
                    // Up, and any key not listed, returns false and is left to the grid.
                    break;
            }
            return false;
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
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        #endregion

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Marks the edit dirty, then pulls the cell's value back into Date when they differ. A
            // null cell counts as the blank template "    /  /  ".
            valueChanged = true;
            if (((EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value ?? "    /  /  ").ToString() != Date)
                Date = ((EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value ?? "    /  /  ").ToString();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
         
            // Attaches the grid's DataGrid_OnCellKeyPress the first time CellKeyPress is null,
            // then raises it with the key code cast to a char.
            if ((EditingControlDataGridView as obneniaDataGridView).CellKeyPress == null)
            	(EditingControlDataGridView as obneniaDataGridView).CellKeyPress = 
                    new KeyPressEventHandler((EditingControlDataGridView as obneniaDataGridView).DataGrid_OnCellKeyPress);
            (EditingControlDataGridView as obneniaDataGridView).CellKeyPress(this, 
                new KeyPressEventArgs((char)e.KeyCode));
        }

        /// <summary>
        /// Shared by the year, month and day boxes; the sender passed on is always this control,
        /// not the box.
        /// </summary>
        void tbYear_KeyPress(object sender, KeyEventArgs e)
        {
            if ((EditingControlDataGridView as obneniaDataGridView).CellKeyPress == null)
            	(EditingControlDataGridView as obneniaDataGridView).CellKeyPress = 
                    new KeyPressEventHandler((EditingControlDataGridView as obneniaDataGridView).DataGrid_OnCellKeyPress);
            (EditingControlDataGridView as obneniaDataGridView).CellKeyPress(this, 
                new KeyPressEventArgs((char)e.KeyCode));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region OnValidating

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Cancel is set before base.OnValidating, so Validating subscribers see the result and
            // focus stays in the cell while the date is invalid.
            e.Cancel = !DateValidation();
            if (e.Cancel)                 
                MessageBox.Show("تاریخ وارده صحیح نمی\u200Cباشد.", "خطا", MessageBoxButtons.OK, 
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
            base.OnValidating(e);
        }
        
        /// <summary>
        /// Unparsable box text gives 0 through TryParse, so three empty boxes sum to 0 and count as
        /// valid (no date).
        /// </summary>
        bool DateValidation()
        {
            int month = 1, day = 1, year = 1;
            bool v = false, mv = false;
            
            int.TryParse(tbMonth.Text, out month);
            int.TryParse(tbDay.Text, out day);
            int.TryParse(tbYear.Text, out year);

            if (month + day + year == 0) return true;
            if (month > 0 && month < 13) mv = true;

            bool Miladi = CMP.IsGregorianDate;
            
            // When CMP.IsGregorianDate is false, months 1–6 allow days 1–31 and months 7–12 allow
            // days 1–30.
            if (!Miladi)
            {
                if (month > 0 && month < 7)
                    if (day > 0 && day < 32)
                        v = true;
                
                if(month > 6 && month < 13)
                    if (day > 0 && day < 31)
                        v = true;
            }
            else
            {
                // In the Gregorian branch these months allow days 1 to 31, month 2 allows days 1
                // to 28 (29 in a leap year), and months 4, 6, 9 and 11 allow days 1 to 30.
                if(new int[]{ 1, 3, 5, 7, 8, 10, 12}.Any(x=> x == month))
                {
                    if (day > 0 && day < 32)
                        v = true;
                }
                else if (month == 2 && day > 0 && day < (year > 0 && year < 10000 && DateTime.IsLeapYear(year) ? 30 : 29))
                    v = true;
                else
                {
                    if (new int[] {4,6, 9, 11}.Any(x=> x== month))
                        if (day > 0 && day < 31)
                            v = true;
                }

            }
            // Both the day check and the month range check must pass. For example, month 13 fails
            // in either calendar.
            if (!v) return false;
            if (!mv) return false;
            return true;
        }
        #endregion
    }
}
