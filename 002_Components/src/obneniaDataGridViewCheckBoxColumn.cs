/*
 * Supplies a DataGridView check box column whose cells treat a missing value as false and toggle
 * on mouse down or Space. It also supplies an editing control that hosts a CheckBox for those
 * cells. Key presses go to the owning obneniaDataGridView's CellKeyPress delegate before the
 * cell's own handling, so the grid can consume them. The editing control marks the current cell
 * dirty as soon as its check state changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Data; 

namespace Components
{
    public class obneniaDataGridViewCheckBoxColumn : obneniaDataGridViewColumn
    {
        public obneniaDataGridViewCheckBoxColumn()
            : base()
        { 

        }

        /// <summary>
        /// A new cell is returned on each read rather than a stored template.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewCheckBoxCell();
            }
        }
    }
    /// <summary>
    /// DataGridView의 CheckBoxCell Part
    /// </summary>
    public class obneniaDataGridViewCheckBoxCell : DataGridViewCheckBoxCell
    {
        public obneniaDataGridViewCheckBoxCell()
            : base()
        {
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        }
        public override Type EditType
        {
            get
            {
                return typeof(obneniaDataGridViewCheckBoxEditingControl);
            }
        }
        /// <summary>
        /// Null reads as false, so a row without a value shows unchecked.
        /// </summary>
        protected override object GetValue(int rowIndex)
        {

            object ob = base.GetValue(rowIndex);
            if (ob == null)
                return false;
            else
                return ob;
        }
        /// <summary>
        /// Null is stored as false, for the same reason.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            return base.SetValue(rowIndex, value == null ? false : value);
        }

        public override Type ValueType
        {
            get
            {
                return base.ValueType;
            }
            set
            {
                base.ValueType = value;
            }
        }
        public override object GetEditingCellFormattedValue(DataGridViewDataErrorContexts context)
        {
            return base.GetEditingCellFormattedValue(context);
        }
        public override Type FormattedValueType
        {
            get
            {
                // Reading this property also normalises the current cell: a value whose text is
                // empty, such as DBNull, is replaced by false before the base type is returned.
                if (this.OwningColumn.DataGridView.CurrentCell != null && this.OwningColumn.DataGridView.CurrentCell is obneniaDataGridViewCheckBoxCell)
                    if ((DataGridView.CurrentCell.Value == null ? "False" : DataGridView.CurrentCell.Value).ToString() == "") DataGridView.CurrentCell.Value = false;

                return base.FormattedValueType;
            }
        }

        /// <summary>
        /// The base handler is not called, so a click only flags the edited value as changed, while
        /// the toggling happens in OnMouseDown.
        /// </summary>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            this.EditingCellValueChanged = true;
        }

        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            // The key code is cast to a character and offered first to the grid's CellKeyPress,
            // which requires the grid to be an obneniaDataGridView with that delegate set. The
            // cell toggles on Space only when that handler left the key unhandled.
            KeyPressEventArgs ee = new KeyPressEventArgs((char)(int)e.KeyCode);
            ee.Handled = false;
            (this.DataGridView as obneniaDataGridView).CellKeyPress(this, ee);
            e.Handled = ee.Handled;
            base.OnKeyDown(e, rowIndex);
            if (!ee.Handled)
                if (e.KeyCode == Keys.Space)
                {
                    // The toggle compares the formatted value's text with "TRUE" without regard to
                    // case, then writes the negation to both the edited value and Value.
                    this.EditingCellFormattedValue = !(EditingCellFormattedValue.ToString().ToUpper() == "TRUE");
                    this.Value = EditingCellFormattedValue;
                }
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Every mouse down flips the value, so each press gives exactly one toggle.
            this.EditingCellFormattedValue = !(EditingCellFormattedValue.ToString().ToUpper() == "TRUE");
            this.Value = EditingCellFormattedValue;
        }


    }
    /// <summary>
    /// Checkbox를 Datagridview에서 편집할수 있게 함
    /// </summary>
    public class obneniaDataGridViewCheckBoxEditingControl : CheckBox, IDataGridViewEditingControl
    {

        DataGridView dataGridView;
        int rowIndex;
        bool valueChanged = false;

        public obneniaDataGridViewCheckBoxEditingControl()
        {
        }

        #region IDataGridViewEditingControl Members
        /// <summary>
        /// Setting parses the value's text with bool.Parse, with null counting as false, and any
        /// text other than True or False throws.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return this.Checked;
            }
            set
            {
                this.Checked = bool.Parse((value == null ? false : value).ToString());
            }
        }
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.EditingControlFormattedValue;
        }
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
        }
        /// <summary>
        /// Returning false leaves every key to the grid, so navigation keys keep working while the
        /// box is being edited.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            return false;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // If nothing is attached yet, wires the grid's CellKeyPress to its
            // DataGrid_OnCellKeyPress, then forwards each key press to it.
            if ((this.EditingControlDataGridView as obneniaDataGridView).CellKeyPress == null) (this.EditingControlDataGridView as obneniaDataGridView).CellKeyPress = new KeyPressEventHandler((this.EditingControlDataGridView as obneniaDataGridView).DataGrid_OnCellKeyPress);
            (this.EditingControlDataGridView as obneniaDataGridView).CellKeyPress(this, e);

        }
        public void PrepareEditingControlForEdit(bool selectAll)
        {

            // No preparation needs to be done.
        }
        /// <summary>
        /// Checking the box never changes the control's size, so the grid need not reposition it.
        /// </summary>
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
            #endregion


        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent); 
        }

        /// <summary>
        /// Telling the grid that the cell is dirty as soon as the check changes lets the new value
        /// be committed without leaving the cell.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            valueChanged = true;
            if (this.EditingControlDataGridView != null)
                this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnCheckedChanged(e);
        }
    }
} 
