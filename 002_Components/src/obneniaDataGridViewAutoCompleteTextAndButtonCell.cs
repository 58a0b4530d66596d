/*
 * A grid cell that stores its value as text and edits it through a hosted control that combines a
 * text box and a button. When editing starts, InitializeEditingControl copies the cell's text and
 * the owning column's table, display member, button width, button text and click handler onto that
 * control, and subscribes to its TextChange. When editing ends, DetachEditingControl writes the
 * control's text back into Value before the base detach runs. The owning column must be the
 * matching column type, because its settings are read without a null check.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Components
{
    public class obneniaDataGridViewAutoCompleteTextAndButtonCell : DataGridViewTextBoxCell
    {
        private FlatStyle flatStyle = FlatStyle.Standard;
        private ButtonState State = ButtonState.Normal;
        public obneniaDataGridViewAutoCompleteTextAndButtonCell()
            : base()
        {
        }
        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);

        }
        public override Type EditType
        {
            // Tells the grid which control type to create and host when the cell enters edit mode;
            // InitializeEditingControl returns early if the hosted control is of another type.
            get { return typeof(obneniaDataGridViewAutoCompleteTextAndButtonEditingControl); }
        }

        public override Type ValueType
        {
            // Reports string as the value type, the form SetValue always stores.
            get { return typeof(string); }
        }

        protected override bool SetValue(int rowIndex, object value)
        {
            try
            {
                // Converts any value to its string form; a null value throws inside the try and
                // returns false without calling the base, so the stored value stays as it was.
                return base.SetValue(rowIndex, value.ToString());
            }
            catch { return false; }
        }

        public FlatStyle FlatStyle
        {
            get { return flatStyle; }
            set
            {
                if (!value.Equals(FlatStyle))
                {
                    flatStyle = value;
                }
            }
        }

        private ButtonState ButtonState
        {
            get { return State; }
            set
            {
                if (ButtonState != value)
                {
                    State = value;
                }
            }
        }


        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (this.DataGridView.EditingControl as obneniaDataGridViewAutoCompleteTextAndButtonEditingControl == null) return;
            string vlu = "";
            try
            {
                // A null Value becomes an empty string; vlu ends up null only if ToString throws.
                vlu = ((this.Value == null ? "" : this.Value).ToString());
            }
            catch { vlu = null; }

            // On Mono, a separate helper prepares the editing control instead of the base
            // implementation.
            if (!MonoRuntime.IsMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle); else MonoRuntime.InitializeEditingControl(DataGridView, initialFormattedValue);
            obneniaDataGridViewAutoCompleteTextAndButtonEditingControl ctl = this.DataGridView.EditingControl as obneniaDataGridViewAutoCompleteTextAndButtonEditingControl;
            obneniaDataGridViewAutoCompleteTextAndButtonColumn rw = this.OwningColumn as obneniaDataGridViewAutoCompleteTextAndButtonColumn;

            ctl.TextChange += new EventHandler(tb_TextChange);

            ctl.Width = rw.Width;


            ctl.Height = this.OwningRow.Height;
            ctl.textbox1.Table = rw.Table;
            ctl.textbox1.DisplayMember = rw.DisplayMember;
            ctl.ButtonWidth = rw.ButtonWidth;

            ctl.Text = vlu;
            ctl.RowIndex = this.RowIndex;
            ctl.OnButtonClick = rw.OnButtonClick;
            ctl.ButtonText = rw.ButtonText;
            ctl.Font = ctl.textbox1.Font = this.OwningColumn.DefaultCellStyle.Font;
            // Called only after every column setting and the text have been applied; the caret is
            // then placed at the start of the text.
            ctl.renderControl();
            ctl.textbox1.SelectionStart = 0;
        }

        /// <summary>
        /// Copies the sender text box's text onto the grid's editing control, and does nothing once
        /// the cell no longer belongs to a grid.
        /// </summary>
        void tb_TextChange(object sender, EventArgs e)
        {
            if (this.DataGridView != null)
                this.DataGridView.EditingControl.Text = (sender as TextBox).Text;
        }

        public override void DetachEditingControl()
        {
            obneniaDataGridViewAutoCompleteTextAndButtonEditingControl ctl = this.DataGridView.EditingControl as obneniaDataGridViewAutoCompleteTextAndButtonEditingControl;
            // Commits the edited text before the base detach, so the value is kept even if that
            // call throws, since its exceptions are swallowed.
            this.Value = ctl.Text;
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
