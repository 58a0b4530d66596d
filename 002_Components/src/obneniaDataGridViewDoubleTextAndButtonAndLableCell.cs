/*
 * Grid cell that keeps one string per row holding up to five fields separated by 'µ': main text,
 * label, second label, second text and button text. Paint reads these fields through the Get…Value
 * helpers and draws each one in its own rectangle. The rectangles sit side by side or stack,
 * depending on the owning column's SideStyle, and take their fonts and colours from the column and
 * its colour callbacks. When editing starts, InitializeEditingControl copies the column's settings
 * and the whole string into the editing control, then fills its boxes and labels from the split
 * fields. Edits come back through tb_TextChange, which writes a sub-box's text into the editor's
 * Text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Components
{
    public class obneniaDataGridViewDoubleTextAndButtonAndLableCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Backing field for Label2Color. It stays Color.Empty until set, and Paint draws the
        /// second label in red while it is empty.
        /// </summary>
        Color l2c;
        /// <summary>
        /// Copied to the editing control in InitializeEditingControl, where it turns on Enter-key
        /// handling for the second text box and second button.
        /// </summary>
        public bool With2LableButton = false;
        public obneniaDataGridViewDoubleTextAndButtonAndLableCell()
        {
        }

        FlatStyle flatStyle = FlatStyle.Standard;
        ButtonState State = ButtonState.Normal;

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
        }

        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            // The header row (index -1) and a cell not yet placed in a grid have no value for a
            // tooltip.
            if ((DataGridView == null) || (e.RowIndex < 0))
                return;

            // Reads the hovered row's value through the grid indexer, using e.RowIndex rather than
            // this instance's own row.
            object value2 = this.DataGridView[this.ColumnIndex, e.RowIndex].Value;
            // Turns the packed string into readable text: each run of three separators becomes a
            // space and every remaining separator is dropped, so "AµBµµµC" becomes "AµB C" and
            // then "AB C".
            ToolTipText = (value2 ?? "").ToString().Replace("µµµ", " ").Replace("µ", "");
            base.OnMouseMove(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e,int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);
        }

        public override Type EditType
        {
            get
            {
                // The grid hosts this editing control type whenever a cell of this class enters
                // edit mode.
                return typeof(obneniaDataGridViewDoubleTextAndButtonAndLableEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                // SetValue stores only the string form, so any value ends up as text.
                return typeof(string);
            }
        }

        /// <summary>
        /// Stores value.ToString(). A null value throws inside the try, and so does any failure in
        /// the base call; either way the method returns false and nothing is stored.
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
        protected override object GetValue(int rowIndex)
        {
            // Refreshes ToolTipText as a side effect of every read, but returns the raw stored
            // value, which may still be null.
            object obj = ( base.GetValue(rowIndex) ?? "");
            ToolTipText = obj.ToString().Replace("µµµ", " ").Replace("µ", "");
            return base.GetValue(rowIndex);
        }
        /// <summary>
        /// The main text is the first segment, or the whole string when it has no separator; null
        /// or empty gives "". Example: "12µAbcµµ7" splits into "12", "Abc", "", "7". That gives
        /// text "12", label "Abc", second label "" and second text "7". Button text is "" because
        /// there are fewer than five segments.
        /// </summary>
        public string GetTextValue(int rowIndex) 
        {
            object obj = base.GetValue(rowIndex);
            if ((obj??"").ToString() == "")
                return "";
            else
                return obj.ToString().Split(new char[] { 'µ' })[0];
        }
        /// <summary>
        /// Returns segment 1, or "" when there are fewer than two segments; a null value counts as
        /// empty.
        /// </summary>
        public string GetLabelValue(int rowIndex)
        {
            string returnStr = (base.GetValue(rowIndex) ?? "").ToString();
            if (returnStr.ToString().Split(new char[] { 'µ' }).Length < 2)
                returnStr = "";
            else
                returnStr = returnStr.ToString().Split(new char[] { 'µ' })[1];
            return returnStr;
        }
        /// <summary>
        /// Same scheme as GetLabelValue, for segment 2; needs at least three segments.
        /// </summary>
        public string GetLabel2Value(int rowIndex)
        {
            string returnStr = (base.GetValue(rowIndex) ?? "").ToString();
            if (returnStr.ToString().Split(new char[] { 'µ' }).Length < 3)
                returnStr = "";
            else
                returnStr = returnStr.ToString().Split(new char[] { 'µ' })[2];
            return returnStr;
        }
        /// <summary>
        /// Same scheme, for segment 3; needs at least four segments.
        /// </summary>
        public string GetText2Value(int rowIndex) 
        {
            string returnStr = (base.GetValue(rowIndex) ?? "").ToString();
            if (returnStr.ToString().Split(new char[] { 'µ' }).Length < 4)
                returnStr = "";
            else
                returnStr = returnStr.ToString().Split(new char[] { 'µ' })[3];
            return returnStr;

        }
        /// <summary>
        /// Returns segment 4, or "" when there are fewer than five segments. A non-empty result
        /// also changes the horizontal layout in Paint, which halves the label band to fit the
        /// button text beneath it.
        /// </summary>
        public string GetButtomText(int rowIndex)
        {
            string returnStr = (base.GetValue(rowIndex) ?? "").ToString();
            if (returnStr.ToString().Split(new char[] { 'µ' }).Length < 5)
                returnStr = "";
            else
                returnStr = returnStr.ToString().Split(new char[] { 'µ' })[4];
            return returnStr;
        }
        public FlatStyle FlatStyle
        {
            get
            {
                return flatStyle;
            }
            set
            {
                if (value != FlatStyle)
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
                if (ButtonState != value)
                {
                    State = value;
                }
            }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Stops when the grid's current editor is of another type, so the ctl cast below
            // cannot yield null.
            if (!(DataGridView.EditingControl is obneniaDataGridViewDoubleTextAndButtonAndLableEditingControl))
                return;
            // Read before base initialisation so that the full packed string, not the formatted
            // value, later goes into ctl.Text.
            string str = (Value ?? "").ToString();

            // Under Mono a runtime helper does the base setup instead; everything after this line
            // runs the same on both runtimes.
            if (!MonoRuntime.IsMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle); else MonoRuntime.InitializeEditingControl(DataGridView, initialFormattedValue);
            obneniaDataGridViewDoubleTextAndButtonAndLableEditingControl ctl = DataGridView.EditingControl as obneniaDataGridViewDoubleTextAndButtonAndLableEditingControl;
            obneniaDataGridViewDoubleTextAndButtonAndLableColumn column = OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn;
            ctl.With2LableButton = With2LableButton;
            // Removing a handler before adding it keeps one subscription each, even when the grid
            // reuses the same editor instance for another cell of this type.
            ctl.TextChange -= new EventHandler(tb_TextChange);
            ctl.TextChange += new EventHandler(tb_TextChange);
            ctl.KeyDown -= new KeyEventHandler(tb_KeyDown);
            ctl.KeyDown += new KeyEventHandler(tb_KeyDown);
            ctl.SideStyle = column.SideStyle;
            ctl.TextBoxWidth = column.TextBoxWidth;
            ctl.Enability = (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).Enability;
            // Relies on the declaration order of EnableMode: any mode declared before
            // ReadOnlyTextAndButtonAndLabel leaves the button clickable.
            ctl.button1.Enabled = ctl.Enability < TextAndButtonAndLabelControl.EnableMode.ReadOnlyTextAndButtonAndLabel;
            // Only the two read-only modes that include the text lock textbox1. The editor's
            // ProcessCmdKey also filters keystrokes in these modes.
            ctl.textbox1.ReadOnly = ctl.Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyText || ctl.Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyTextAndButtonAndLabel;
            ctl.AllowLeftEmpty = column.AllowLeftEmpty;
            ctl.Font = OwningColumn.DefaultCellStyle.Font;
            // The column callback may rewrite the passed style for this row, and its resulting
            // ForeColor becomes the editor's label colour. Without a callback, the column's fixed
            // LabelColor is used.
            if (column.SetLabelForColor != null)
            {
                column.SetLabelForColor(rowIndex, dataGridViewCellStyle);
                ctl.LabelColor = dataGridViewCellStyle.ForeColor;
            }
            else
                ctl.LabelColor = column.LabelColor;
            ctl.LabelFont = column.LabelFont;
            ctl.Label1.ForeColor = column.LabelColor;

            // A size change here reaches the editor's OnSizeChanged, which re-renders its layout.
            ctl.Width = column.Width;
            ctl.Height = OwningRow.Height;
            ctl.ButtonWidth = column.ButtonWidth;
            ctl.Text = str ;
            ctl.RowIndex = RowIndex;
            ctl.OnButtonClick = column.OnButtonClick;
            ctl.OnButton2Click = column.OnButton2Click;
            ctl.ButtonText = column.ButtonText;
            ctl.DisableTextBox1 = column.DisableTextBox1;
            

            // Layout is rendered before the sub-controls receive their split values, while
            // ctl.Text still holds the whole packed string for the grid to commit.
            ctl.renderControl();
            ctl.textbox1.Text = GetTextValue(rowIndex);
            ctl.Label1.Text = GetLabelValue(rowIndex);
            ctl.Label2.Text = GetLabel2Value(rowIndex);
            ctl.textbox2.Text = GetText2Value(rowIndex);
            // Selecting all of the main text makes the first keystroke replace the old value.
            ctl.textbox1.SelectAll();
            ctl.textbox1.Focus();
        }
        public override void DetachEditingControl()
        {
            base.DetachEditingControl();
        }
        void tb_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Copies a sub-box's text into the editor's Text. The editor's OnTextChanged then marks
        /// the cell dirty so the grid commits the change. The sender is cast to TextBox.
        /// </summary>
        void tb_TextChange(object sender, EventArgs e)
        {
            if (DataGridView != null)
                DataGridView.EditingControl.Text = (sender as TextBox).Text;
        }
        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        /// <summary>
        /// Colour for the second label when the column has no SetLabel2ForColor callback. Setting
        /// it also overwrites the cell's Tag.
        /// </summary>
        public Color Label2Color
        {
            get { return l2c; }
            set
            { 
                l2c = value;
                Tag = "a";
            }
        }

        /// <summary>
        /// Draws the cell by calling the base text painter several times, each with a different
        /// rectangle, value and a cellStyle changed in between, so later calls draw over earlier
        /// ones where their rectangles overlap.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (rowIndex < 0)
                return;
            Rectangle r0 = cellBounds;
            obneniaDataGridViewDoubleTextAndButtonAndLableColumn column = OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn;

            if (column.SideStyle == TextAndButtonAndLabelControl.CSStyle.Horizantal)
            {

                string sbtnValue = this.GetButtomText(rowIndex);
                // r0 takes the text-box width, capped at the cell width, or 0 when DisableTextBox1
                // is set; r1 gets the remaining width from the cell's left edge. Example: a cell
                // 300 wide with TextBoxWidth 120 gives r0 120 and r1 180. With DisableTextBox1, r1
                // is the full 300.
                r0.Width = column.DisableTextBox1 ? 0 : (cellBounds.Width > column.TextBoxWidth ? column.TextBoxWidth : cellBounds.Width);
                r0.X = r0.X + (cellBounds.Width > column.TextBoxWidth ? column.TextBoxWidth - cellBounds.Width : 0);

                Rectangle r1 = cellBounds;
                r1.Width = cellBounds.Width - r0.Width;

                Font newFont = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size, cellStyle.Font.Style);
                cellStyle.Font = newFont;
                // Wrapping lets long main text break over several lines inside the cell.
                cellStyle.WrapMode = DataGridViewTriState.True;
                // The main text covers the whole cellBounds, and passing GetTextValue as the
                // formatted value shows only the first segment.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, this.GetTextValue(rowIndex), errorText, cellStyle, advancedBorderStyle, paintParts);

                // When there is button text, the label band keeps only the upper half plus one
                // pixel, for example height 40 becomes 21, so the button text fits underneath.
                if (sbtnValue != "")
                    r1.Height = r1.Height / 2 + 1;
                Font newFont1 = new Font("Tahoma", 8, FontStyle.Regular);
                if ((OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).LabelFont != null)
                    newFont1 = (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).LabelFont;
                // A column callback may style the label per row; otherwise the column's LabelColor
                // is used.
                if ((OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetLabelForColor != null)
                    (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetLabelForColor(rowIndex, cellStyle);
                else
                {
                    cellStyle.ForeColor = (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).LabelColor;
                }
                cellStyle.Font = newFont1;
                string slabelValue = this.GetLabelValue(rowIndex);
                base.Paint(graphics, clipBounds, r1, rowIndex, cellState, slabelValue, slabelValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                string s2 = this.GetText2Value(rowIndex);
                newFont1 = new Font("Tahoma", 8, FontStyle.Regular);
                Rectangle r2 = cellBounds;
                cellStyle.Font = newFont1;

                
                // The second text gets a fixed 150-pixel band at the cell's left, level with the
                // label band. The second label sits in a 40-pixel box that starts on the last
                // pixel of that band.
                r2.Width = 150;
                r2.Y = r1.Y;
                r2.Height = r1.Height;
                Rectangle r3 = cellBounds;
                r3.Width = 40;
                r3.Height = r1.Height;
                r3.X = r2.X + r2.Width - 1;
                r3.Y = r1.Y;

                string s3 = this.GetLabel2Value(rowIndex);
                if ((OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetLabel2ForColor != null)
                    (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetLabel2ForColor(rowIndex, cellStyle);
                else
                {
                    // Without a callback, the second label uses Label2Color, or red while that
                    // colour is unset.
                    cellStyle.ForeColor = Label2Color.IsEmpty ? Color.Red : Label2Color;
                }
                if (s3 != "")
                {
                    base.Paint(graphics, clipBounds, r3, rowIndex, cellState, s3, s3, errorText, cellStyle, advancedBorderStyle, paintParts);
                }


                if ((OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).LabelFont != null)
                    cellStyle.Font = (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).LabelFont;

                // The second text is always black, and passing r2 as the clip keeps it inside its
                // 150-pixel band.
                cellStyle.ForeColor = Color.Black;
                if (s2 != "")
                    base.Paint(graphics, r2, r2, rowIndex, cellState, s2, s2, errorText, cellStyle, advancedBorderStyle, paintParts);
                
                if (sbtnValue != "")
                {
                    cellStyle.ForeColor = Color.Blue;
                    Rectangle r4 = cellBounds;
                    // Button text fills the rest of the cell below the upper band, in blue.
                    // Example: cell Y 0, height 40, band height 21 gives r2.Bottom 21, so r4
                    // starts at 19 and is 21 high.
                    r4.Y = r2.Bottom - 2;
                    r4.Height = cellBounds.Height - (r4.Y - cellBounds.Y);
                    r4.X = r1.X;
                    r4.Width = r1.Width;
                    cellStyle.Font = newFont1;
                    base.Paint(graphics, clipBounds, r4, rowIndex, cellState, sbtnValue, sbtnValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                }

            }
            else
            {
                // Stacked layout: main text on top, the label beneath it, and the second label in
                // the top-left corner.
                string lbl1value = GetLabelValue(rowIndex);
                string lbl2value = GetLabel2Value(rowIndex);

                // With a label present, the text takes the top two thirds and the label band
                // overlaps it by 5 pixels. For height 30, the text spans 0–20 and the label spans
                // 15–30.
                r0.Height = lbl1value=="" ? cellBounds.Height:cellBounds.Height*2/3;
                Rectangle r1 = cellBounds;
                r1.Height = cellBounds.Height - r0.Height +5;
                r1.Y += cellBounds.Height * 2 / 3 - 5;

                Font newFont = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size, cellStyle.Font.Style);
                // When a label shares the cell, the main text is drawn one point smaller and in
                // regular style.
                if (lbl1value != "")
                {
                    newFont = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size-1, FontStyle.Regular);
                    cellStyle.Font = newFont;
                }
                base.Paint(graphics, clipBounds, r0, rowIndex, cellState, value, this.GetTextValue(rowIndex), errorText, cellStyle, advancedBorderStyle, paintParts);

                cellStyle.ForeColor = OwningColumn.DefaultCellStyle.ForeColor;
                Font newFont2 = new Font("Tahoma", 8, FontStyle.Regular);
                cellStyle.Font = newFont2 ;
                // The label is drawn in Tahoma 8 with the column's LabelColor, and only when it is
                // non-empty.
                cellStyle.ForeColor = (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).LabelColor;
                if (lbl1value != "")
                    base.Paint(graphics, clipBounds, r1, rowIndex, cellState, lbl1value, lbl1value, errorText, cellStyle, advancedBorderStyle, paintParts);
                
                Rectangle r3 = cellBounds;
                // The second label is a bold 55-pixel box at the top left, as tall as the
                // main-text area, and coloured the same way as in the horizontal layout.
                r3.Width = 55;
                r3.Height = r0.Height;
                if ((OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetLabel2ForColor != null)
                    (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetLabel2ForColor(rowIndex, cellStyle);
                else
                {
                    cellStyle.ForeColor = Label2Color.IsEmpty ? Color.Red : Label2Color;
                }
                Font newFont3 = new Font("Tahoma", 8, FontStyle.Bold);
                cellStyle.Font = newFont3;
                
                if (lbl2value != "")
                    base.Paint(graphics, clipBounds, r3, rowIndex, cellState, lbl2value, lbl2value, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }
    }
}
