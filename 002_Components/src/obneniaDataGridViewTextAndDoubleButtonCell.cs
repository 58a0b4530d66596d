/*
 * Renders a grid cell whose text sits beside a flat image button, and hands editing to a text box
 * with two buttons. The cell paints the button over the left part of its bounds, using the owning
 * column's ButtonWidth. When editing starts, InitializeEditingControl copies the column's settings
 * and the cell value into the grid's editing control and subscribes to its text changes.
 * tb_TextChange then copies those changes back into the grid's EditingControl.Text. SetValue
 * converts each stored value to a string.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Components
{
    public class obneniaDataGridViewTextAndDoubleButtonCell : DataGridViewTextBoxCell
    {
        private FlatStyle flatStyle = FlatStyle.Standard;
        private ButtonState State = ButtonState.Normal;

        public obneniaDataGridViewTextAndDoubleButtonCell()
            : base()
        {
        }

        /// <summary>
        /// Every mouse down clears ReadOnly and, while the grid has the two-button editor, sets it
        /// up again. It passes a null formatted value, so the base initialization is skipped.
        /// </summary>
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.ReadOnly = false;
            if (this.DataGridView.EditingControl is obneniaDataGridViewTextAndDoubleButtonEditingControl)
                InitializeEditingControl(e.RowIndex, null, this.DataGridView.DefaultCellStyle);
        }

        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // Only data rows get the button. Negative row indexes and the new-row placeholder show
            // just the base text cell.
            if (rowIndex > -1 && rowIndex != this.DataGridView.NewRowIndex)
            {
                Rectangle b = cellBounds;
                // The owning column must be a obneniaDataGridViewTextAndDoubleButtonColumn; its
                // ButtonWidth sets the button's width.
                b.Width = (OwningColumn as obneniaDataGridViewTextAndDoubleButtonColumn).ButtonWidth-0;
                b.Location = new Point(b.X-0 , b.Y);
                ControlPaint.DrawButton(graphics, b, ButtonState.Flat);
                Image myImage = Properties.Resources.btnInsert_Image;
                // The source rectangle starts at half the image size minus half the button size,
                // and it matches the button's size, so DrawImage centers the image without
                // scaling. Example: a 20×22 button and a 16×16 image give a source origin of (-2,
                // -3). That places the image 2 px from the button's left and 3 px from its top.
                RectangleF RectR = new RectangleF(
                    -(b.Width / 2) + myImage.Width / 2,
                    -(b.Height / 2) + myImage.Height / 2,
                     b.Width, b.Height);
                GraphicsUnit units = GraphicsUnit.Pixel;
                graphics.DrawImage(myImage, b, RectR, units);
            }

        }

        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);
        }

        public override Type EditType
        {
            get
            {
                return typeof(obneniaDataGridViewTextAndDoubleButtonEditingControl);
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
        /// Stores value.ToString(), so the cell keeps a string whatever type comes in. A null
        /// value, or any exception from the base store, makes it return false instead of throwing.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            try
            {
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
                return flatStyle;
            }
            set
            {
                if (this.flatStyle != value)
                {
                    flatStyle = value;
                }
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
                if (this.ButtonState != value)
                {
                    State = value;
                }
            }
        }

        public override void InitializeEditingControl(
            int rowIndex,
            object initialFormattedValue,
            DataGridViewCellStyle
                dataGridViewCellStyle)
        {
            // Text comes from the cell's Value, not from initialFormattedValue. A null Value
            // becomes an empty string, and a ToString that throws gives null.
            string text = "";
            try
            {
                text = (Value ?? "").ToString();
            }
            catch
            {
                text = null;
            }
            if (initialFormattedValue != null)
                if (!MonoRuntime.IsMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle); else MonoRuntime.InitializeEditingControl(DataGridView, initialFormattedValue);


            // Requires the grid's editor to be the two-button control and the owning column to be
            // obneniaDataGridViewTextAndDoubleButtonColumn. With any other type these casts give
            // null and the lines below throw.
            obneniaDataGridViewTextAndDoubleButtonEditingControl editingControl = this.DataGridView.EditingControl as obneniaDataGridViewTextAndDoubleButtonEditingControl;
            obneniaDataGridViewTextAndDoubleButtonColumn column = this.OwningColumn as obneniaDataGridViewTextAndDoubleButtonColumn;
            // Each handler is removed before it is added, so only one subscription remains. This
            // method runs at each start of editing and again on mouse down.
            editingControl.TextChange -= new EventHandler(tb_TextChange);
            editingControl.TextChange += new EventHandler(tb_TextChange);
            editingControl.KeyDown -= new KeyEventHandler(tb_KeyDown);
            editingControl.KeyDown += new KeyEventHandler(tb_KeyDown);
            editingControl.Enability = (OwningColumn as obneniaDataGridViewTextAndDoubleButtonColumn).Enability;
            // The buttons are enabled only for EnableMode values ordered before ReadOnlyText. The
            // text box is read-only in the ReadOnlyText and ReadOnlyTextAndDoubleButton modes.
            editingControl.button2.Enabled = editingControl.button1.Enabled = editingControl.Enability < TextAndDoubleButtonControl.EnableMode.ReadOnlyText ? true : false;
            editingControl.textbox1.ReadOnly = editingControl.Enability == TextAndDoubleButtonControl.EnableMode.ReadOnlyText ||
                editingControl.Enability == TextAndDoubleButtonControl.EnableMode.ReadOnlyTextAndDoubleButton;

            editingControl.AllowLeftEmpty = column.AllowLeftEmpty;
            // The editor takes the column's full width and the row's height, not the cell's own
            // bounds.
            editingControl.Width = column.Width;
            editingControl.Height = OwningRow.Height;
            editingControl.ButtonWidth = column.ButtonWidth;
            editingControl.Text = text;
            // Uses the cell's RowIndex property, not the rowIndex parameter.
            editingControl.RowIndex = RowIndex;
            editingControl.OnButtonClick = column.OnButtonClick;
            editingControl.OnButton2Click = column.OnButton2Click;
            editingControl.ButtonText = column.ButtonText;
            editingControl.Font = DataGridView.DefaultCellStyle.Font;
            editingControl.renderControl();
        }

        private void tb_KeyDown(object sender, KeyEventArgs e)
        {
        }
            /// <summary>
            /// Copies the inner text box's text into the grid's editing control, whose
            /// OnTextChanged marks the cell dirty. It does nothing once the cell has no grid.
            /// </summary>
            private void tb_TextChange(object sender, EventArgs e)
        {
            if (DataGridView != null)
                DataGridView.EditingControl.Text = (sender as TextBox).Text;
        }
        /// <summary>
        /// Exceptions thrown by the base detach are caught and ignored.
        /// </summary>
        public override void DetachEditingControl()
        {
            try
            {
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
