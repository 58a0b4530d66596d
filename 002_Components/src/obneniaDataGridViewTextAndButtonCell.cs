/*
 * Provides a string-valued grid cell that is edited through a text-and-button editor. When editing
 * starts, InitializeEditingControl copies the cell's current value and the owning column's
 * settings into the grid's editor: enable mode, button width and text, click callback and the
 * empty-text rule. It then hooks the editor's text-change event and asks the editor to redraw.
 * After that, typed text flows back to the grid's editing control through tb_TextChange. Values
 * are stored as their ToString text, and failures while storing or detaching are swallowed rather
 * than thrown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace Components
{
    /// <summary>
    /// Grid cell whose editor is a text field with a button; the owning column must be a
    /// obneniaDataGridViewTextAndButtonColumn, since its settings are read without a type check.
    /// </summary>
    public class obneniaDataGridViewTextAndButtonCell : DataGridViewTextBoxCell
    {
        #region "Fields"
   
        FlatStyle flatStyle = FlatStyle.Standard;
      
        /// <summary>
        /// Backing field for the private ButtonState property.
        /// </summary>
        ButtonState State = ButtonState.Normal;
   
        #endregion
        #region "Constructors"
    
        public obneniaDataGridViewTextAndButtonCell()
            : base()
        {

        }

        #endregion

        #region "Event handling"

        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);

        }
        #endregion
    
        public override Type EditType
        {
            get { return typeof(obneniaDataGridViewTextAndButtonEditingControl); }
        }

        // Override the ValueType property.

        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }

        // Store the value as text; report failure instead of throwing.
        protected override bool SetValue(int rowIndex, object value)
        {
            try
            {
                // A null value makes ToString throw, and the catch turns that into a false result.
                // Any exception from the base call is handled the same way.
                return base.SetValue(rowIndex, value.ToString());
            }
            catch
            {
                return false;
            }
        }

        public FlatStyle FlatStyle
        {
            get
            {
                return this.flatStyle;
            }
            set
            {
                this.flatStyle = value;
            }
        }
  
        private ButtonState ButtonState
        {
            get
            {
                return State;
            }
            set
            {
                // The field is written only when the new state differs from the current one.
                if (this.ButtonState != value)
                {
                    State = value;                 
                }
            }
        }


        // Configure the text-and-button editor from the owning column and the cell's value.
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Returns without doing anything when the grid's current editor is some other control,
            // so the casts below can assume this editor type.
            if (!(this.DataGridView.EditingControl is obneniaDataGridViewTextAndButtonEditingControl))
                return;
            
            string Text = "" ;
            try
            {
                // A null cell value becomes an empty string. If converting the value throws, the
                // text becomes null instead.
                Text = (this.Value ?? "").ToString();
            }
            catch
            {
                Text = null;
            }

            // On Mono, the base initialization is replaced by MonoRuntime's own routine, which
            // receives the grid and the formatted value.
            if (!MonoRuntime.IsMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle); else MonoRuntime.InitializeEditingControl(DataGridView, initialFormattedValue);
            obneniaDataGridViewTextAndButtonEditingControl ctl = this.DataGridView.EditingControl as obneniaDataGridViewTextAndButtonEditingControl;
            obneniaDataGridViewTextAndButtonColumn col = (this.OwningColumn as obneniaDataGridViewTextAndButtonColumn);
            
            // Removing each handler before adding it means that repeated edits with the same
            // editor instance keep one subscription each instead of stacking them.
            ctl.TextChange -= tb_TextChange;
            ctl.TextChange += tb_TextChange;
            ctl.KeyDown -= tb_KeyDown;
            ctl.KeyDown += tb_KeyDown;

            ctl.Enability = ((this.OwningColumn as obneniaDataGridViewTextAndButtonColumn).Enability);
            // The button is enabled only for enable modes at or below Normal in the enum order.
            // The text box is read-only only in the two read-only text modes.
            ctl.button1.Enabled = ctl.Enability <= TextAndButtonControl.EnableMode.Normal;
            ctl.textbox1.ReadOnly = ctl.Enability == TextAndButtonControl.EnableMode.ReadOnlyText || ctl.Enability == TextAndButtonControl.EnableMode.ReadOnlyTextAndButton;
            
            ctl.AllowLeftEmpty = col.AllowLeftEmpty;  
            // The editor takes the full column width and row height before the final renderControl
            // call.
            ctl.Width = col.Width;
            ctl.Height = this.OwningRow.Height;

            ctl.ButtonWidth = col.ButtonWidth;
            ctl.Text = Text;
            
            ctl.RowIndex = this.RowIndex;
            // The editor calls this callback with a value and the current row's index when Enter
            // is pressed on empty text.
            ctl.OnButtonClick = col.OnButtonClick;
            
            ctl.ButtonText = col.ButtonText;
            
            // The font comes from the grid's default cell style, not from the style argument
            // passed in.
            ctl.Font = this.DataGridView.DefaultCellStyle.Font;

            ctl.renderControl();
        }

        private void tb_KeyDown(object sender, KeyEventArgs e)
        {

             
        }

        private void tb_TextChange(object sender, EventArgs e)
        {           
            // Mirrors the text box's text into the grid's current editing control. This is skipped
            // once the cell no longer belongs to a grid.
            if (this.DataGridView != null) this.DataGridView.EditingControl.Text = (sender as TextBox).Text;
        }


        public override void DetachEditingControl()
        {
            try
            {
                // Any exception from detaching is swallowed, so ending an edit never fails at this
                // point.
                base.DetachEditingControl();
            }
            catch { }
        }
  
        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }
    }

}
