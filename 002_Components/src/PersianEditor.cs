/*
 * Provides a composite editor, made of a borderless text box, a left-docked button and a caption
 * label, and a DataGridView column, cell and editing control built on it. All of them share one
 * string format: the text, a caption and an optional second caption joined by 'µ'. The column only
 * stores settings. When editing starts, the cell copies those settings and its value into the
 * editing control and then calls renderControl. Typing marks the cell dirty so the grid commits
 * the joined Text. Outside editing, the cell's Paint draws each part itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Components
{
    /// <summary>
    /// Event data pairing a row index with a cell style; both are fixed by the constructor and
    /// cannot change afterwards.
    /// </summary>
    public class dgEventArgs : EventArgs
    {
        public int RowIndex { get; private set; }
        public DataGridViewCellStyle Style { get; private set; }
        public dgEventArgs(int rowindex, DataGridViewCellStyle style)
        {
            RowIndex = rowindex;
            Style = style;
        }

    }


    /// <summary>
    /// The value lives in the Text property declared below, which hides Control.Text, so only code
    /// typed as this class or a subclass sees the µ-joined form; layout is not automatic and
    /// happens only in renderControl, which has to run again after Text, sizes or SideStyle change.
    /// </summary>
    public class TextAndButtonAndLabelControl : UserControl
    {
        public enum CSStyle { Horizantal, Vertical };

        /// <summary>
        /// The handler receives the control's µ-joined Text, or an empty string when Return fires
        /// it from the grid editor, together with a row index.
        /// </summary>
        public delegate void ButtonClick(object value, int RowIndex);
        public ButtonClick OnButtonClick;

        /// <summary>
        /// In the grid editor the button is enabled for EnableTextAndButtonAndLabel and
        /// ReadOnlyText, and the text box is read-only for ReadOnlyText and
        /// ReadOnlyTextAndButtonAndLabel; ReadOnlyButton therefore disables only the button.
        /// </summary>
        public enum EnableMode
        {
            EnableTextAndButtonAndLabel,
            ReadOnlyText,
            ReadOnlyButton,
            ReadOnlyTextAndButtonAndLabel
        }

        public EnableMode Enability = EnableMode.EnableTextAndButtonAndLabel;

        /// <summary>
        /// When false, pressing Return in the grid editor with an empty text box invokes
        /// OnButtonClick, provided the button is enabled.
        /// </summary>
        public bool AllowLeftEmpty = false;


        public TextBox textbox1;
        public obneniaRadButton button1;
        public Label Label1;

        string txt = "";
        string label2Text = "";
        CSStyle cs = CSStyle.Vertical;

        public int RowIndex;

        /// <summary>
        /// Children are created and laid out here at the default size; the grid later copies the
        /// column settings and calls renderControl again.
        /// </summary>
        public TextAndButtonAndLabelControl()
        {
            this.textbox1 = new TextBox();
            this.Controls.Add(this.textbox1);

            this.button1 = new obneniaRadButton();
            Label1 = new Label();

            button1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            button1.Image = global::Components.Properties.Resources.btnInsert_Image;
            button1.Dock = System.Windows.Forms.DockStyle.Left;

            this.Controls.Add(Label1);
            this.Controls.Add(this.button1);
            renderControl();

            this.button1.Click += button1_Click;


        }

        /// <summary>
        /// Passes the full µ-joined Text rather than just the typed text, then returns focus to the
        /// text box.
        /// </summary>
        void button1_Click(object sender, EventArgs e)
        {
            if (OnButtonClick != null)
                OnButtonClick(this.Text, RowIndex);
            textbox1.Select();
        }

        /// <summary>
        /// Reads the key from the message's WParam rather than keyData, so modifier keys are not
        /// part of the comparison. For either of the two listed codes, an enabled button is clicked
        /// and the key is consumed; with a disabled button the key falls through to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            IntPtr wParam = msg.WParam;
            switch (wParam.ToInt32())
            {
                case 187:
                case 107:
                    if (this.button1.Enabled)
                    {
                        this.button1.PerformClick();
                        return true;
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Get example: text "12", caption "Ali" and no second caption give "12µAli"; with both
        /// captions empty it still gives "12µ", which reads back as text "12" and an empty caption.
        /// </summary>
        [Bindable(true)]
        public string Text
        {
            get
            {

                return textbox1.Text + "µ" + Label1.Text + (label2Text == "" ? "" : "µ" + label2Text);
            }
            set
            {
                // Set example: "12µAliµX" puts "12" in the box and "Ali" in the caption, and keeps
                // "X"; a null value clears all three parts, and anything after a third µ part is
                // dropped.
                object value1 = value ?? "";
                textbox1.Text = value1.ToString() == "" ? "" : value1.ToString().Split('µ')[0];
                // A third part (the second caption) is kept aside and appended again on a
                // read-back through Text.
                Label1.Text = value1.ToString().Split('µ').Length < 2 ? "" : value1.ToString().Split('µ')[1];
                label2Text = value1.ToString().Split('µ').Length < 3 ? "" : value1.ToString().Split('µ')[2];


            }
        }

        /// <summary>
        /// Raised with the inner text box as sender; the grid cell's handler casts sender to
        /// TextBox and depends on that.
        /// </summary>
        public event EventHandler TextChange;

        public string ButtonText
        {
            get
            {
                return this.button1.Text;
            }
            set { this.button1.Text = value; }
        }
        [System.ComponentModel.DefaultValue(50)]
        public int ButtonWidth
        {
            get
            {
                return this.button1.Width;
            }
            set
            {
                this.button1.Width = value;
            }
        }

        /// <summary>
        /// Only the horizontal layout uses this value; in vertical style renderControl overwrites
        /// the box width with Width - ButtonWidth.
        /// </summary>
        [System.ComponentModel.DefaultValue(50)]
        public int TextBoxWidth
        {
            get
            {
                return this.textbox1.Width;
            }
            set
            {
                this.textbox1.Width = value;
            }
        }

        /// <summary>
        /// LabelFont and LabelColor are only stored here; renderControl applies them and uses a
        /// fixed 8-point regular font when LabelFont is null.
        /// </summary>
        Font labelFont;
        public Font LabelFont
        {
            get { return labelFont; }
            set { labelFont = value; }
        }
        Color labelcolor;
        public Color LabelColor
        {
            get { return labelcolor; }
            set { labelcolor = value; }
        }
        public CSStyle SideStyle
        {
            get { return cs; }
            set { cs = value; }
        }
        /// <summary>
        /// Lays the children out from the current size, ButtonWidth, SideStyle and caption.
        /// Vertical example: a 200x40 control with ButtonWidth 30 and a caption gives a 170x25 box
        /// at (30,-5) and a 20-pixel caption at (30,20). Horizontal example: Width 200, ButtonWidth
        /// 30 and TextBoxWidth 100 give a box at x=100 and a caption at x=30 that is 70 wide.
        /// </summary>
        public void renderControl()
        {

            textbox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            if (SideStyle == CSStyle.Vertical)
            {
                // Heights and caption visibility depend on the caption text, so Text has to be set
                // before this runs, which is what the grid cell does.
                if (Label1.Text != "")
                    textbox1.Height = this.Height / 2 + 5;
                else textbox1.Height = this.Height;


                textbox1.Width = this.Width - ButtonWidth;
                textbox1.Multiline = true;
                if (Label1.Text != "")
                {
                    Label1.Visible = true;
                    Label1.Height = this.Height / 2;
                }
                else Label1.Visible = false;


                textbox1.Location = new System.Drawing.Point(this.ButtonWidth, Label1.Visible ? -5 : 0);
                Label1.Location = new Point(this.ButtonWidth, this.Height / 2);
                Label1.TextAlign = ContentAlignment.MiddleLeft;
                Label1.Width = this.Width - ButtonWidth;


            }
            else
            {

                textbox1.Location = new Point(this.Width - TextBoxWidth, 0);

                textbox1.Height = this.Height;
                textbox1.Width = TextBoxWidth;
                textbox1.Multiline = true;
                if (Label1.Text != "")
                {
                    Label1.Visible = true;
                }
                else Label1.Visible = false;


                Label1.Location = new Point(this.ButtonWidth, 0);
                Label1.Height = this.Height;
                Label1.TextAlign = ContentAlignment.MiddleLeft;
                Label1.Width = this.Width - ButtonWidth - TextBoxWidth;
            }

            // Vertical layout with a visible caption uses a fixed named font family at the
            // control's size and style; every other case uses the control's own font.
            if (SideStyle == CSStyle.Horizantal)
                textbox1.Font = this.Font;
            else if (Label1.Visible)
                textbox1.Font = new Font("Nazanin", this.Font.Size, this.Font.Style);
            else textbox1.Font = this.Font;

            if (LabelFont == null)
                Label1.Font = new Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular);
            else Label1.Font = LabelFont;

            Label1.ForeColor = LabelColor;

            button1.Location = new Point(0, textbox1.Top + textbox1.Height / 6);

            button1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            button1.Image = global::Components.Properties.Resources.btnInsert_Image;
            button1.Dock = System.Windows.Forms.DockStyle.Left;
            button1.Width = ButtonWidth;

            textbox1.WordWrap = true;
            // Removing the handler before adding it keeps exactly one subscription, however many
            // times renderControl runs.
            textbox1.TextChanged -= textbox1_TextChanged;


            textbox1.TextChanged += textbox1_TextChanged;

        }

        void textbox1_TextChanged(object sender, EventArgs e)
        {
            if (this.TextChange != null)
                TextChange(sender, e);
        }



        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TextAndButtonAndLabelControl
            // 
            this.Name = "TextAndButtonAndLabelControl";
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Holds editor and paint settings only; the cell reads them by casting OwningColumn to this
    /// type, so its cells assume this column as their owner.
    /// </summary>
    public class obneniaDataGridViewTextAndButtonAndLabelColumn : obneniaDataGridViewColumn
    {

        /// <summary>
        /// The button width defaults to 0 and the text-box width to 100 until they are set.
        /// </summary>
        int btnWidth = 0;
        string btntext = "";
        int tbWidth = 100;
        TextAndButtonAndLabelControl.CSStyle cs = TextAndButtonAndLabelControl.CSStyle.Vertical;
        public TextAndButtonAndLabelControl.EnableMode Enability = TextAndButtonAndLabelControl.EnableMode.EnableTextAndButtonAndLabel;

        public obneniaDataGridViewTextAndButtonAndLabelColumn()
        {

        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewTextAndButtonAndLabelCell();
            }
        }
        /// <summary>
        /// Running maximum of the measured caption widths, used when AutoSizeWidth is on; Paint
        /// resets it at the first displayed row and applies it at the last displayed row.
        /// </summary>
        public int wdth = 0;
        public bool AutoSizeWidth = false;

        /// <summary>
        /// Always asks the base for a width as if the height were fixed, whatever fixedHeight is
        /// passed.
        /// </summary>
        public override int GetPreferredWidth(DataGridViewAutoSizeColumnMode autoSizeColumnMode, bool fixedHeight)
        {

            return base.GetPreferredWidth(autoSizeColumnMode, true);
        }

        /// <summary>
        /// Optional callback that sets colors on the supplied style for a row. The editor uses the
        /// resulting ForeColor as its caption color, and horizontal painting uses it for the
        /// caption; vertical painting does not call it.
        /// </summary>
        public System.Action<int, DataGridViewCellStyle> SetLabelForColor;
        /// <summary>
        /// Optional callback for the second caption's style in vertical painting; when it is null,
        /// the cell's Label2Color is used, or red if that color is empty.
        /// </summary>
        public System.Action<int, DataGridViewCellStyle> SetLabel2ForColor;

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("obnenia")]
        public int ButtonWidth
        {
            get
            {
                return this.btnWidth;
            }
            set
            {
                this.btnWidth = value;
            }
        }

        public string ButtonText
        {
            get
            {
                return this.btntext;
            }
            set
            {
                this.btntext = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("obnenia")]
        public int TextBoxWidth
        {
            get
            {
                return this.tbWidth;
            }
            set
            {
                this.tbWidth = value;
            }
        }

        public Font LabelFont { get; set; }
        public Color LabelColor { get; set; }
        public TextAndButtonAndLabelControl.CSStyle SideStyle
        {
            get
            {
                return this.cs;
            }
            set
            {
                this.cs = value;
            }
        }

        public bool AllowLeftEmpty { get; set; }
        public TextAndButtonAndLabelControl.ButtonClick OnButtonClick;
    }

    /// <summary>
    /// The value is one string holding the text, caption and second caption joined by 'µ'; the
    /// getters below split it, and Paint draws each part separately.
    /// </summary>
    public class obneniaDataGridViewTextAndButtonAndLabelCell : DataGridViewTextBoxCell
    {
        public obneniaDataGridViewTextAndButtonAndLabelCell()
            : base()
        {

        }


        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
        }

        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseMove(e);
        }


        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);
        }

        public override Type EditType
        {
            get
            {
                return typeof(obneniaDataGridViewTextAndButtonAndLabelEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                // Values are stored as strings.
                return typeof(string);
            }
        }
        /// <summary>
        /// Stores value.ToString(), so DBNull.Value becomes an empty string; a null value makes
        /// ToString throw, and that, like any failure in the base call, is reported as false.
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
        /// <summary>
        /// Besides returning the raw value, it sets the tooltip to the value with every µ removed;
        /// for example, "12µAli" shows as "12Ali".
        /// </summary>
        protected override object GetValue(int rowIndex)
        {
            object value1 = base.GetValue(rowIndex) ?? "";
            this.ToolTipText = value1.ToString().Replace("µ", "");
            return base.GetValue(rowIndex);
        }
        /// <summary>
        /// Returns the part before the first µ; a null or empty value gives an empty string, and a
        /// value without µ is returned whole.
        /// </summary>
        public string GetTextValue(int rowIndex)
        {
            object value = base.GetValue(rowIndex);
            return value == null || value.ToString() == "" ? "" : (value.ToString().Split('µ')[0]);
        }
        /// <summary>
        /// Returns the second µ part, or an empty string when there are fewer than two parts;
        /// GetLabel2Value follows the same rule for the third part.
        /// </summary>
        public string GetLabelValue(int rowIndex)
        {
            object value = base.GetValue(rowIndex) ?? "";
            value = value.ToString().Split('µ').Length < 2 ? "" : value.ToString().Split('µ')[1];


            return value.ToString();
        }
        public string GetLabel2Value(int rowIndex)
        {
            object value = base.GetValue(rowIndex) ?? "";
            value = value.ToString().Split('µ').Length < 3 ? "" : value.ToString().Split('µ')[2];


            return value.ToString();
        }
        FlatStyle flatStyle = FlatStyle.Standard;
        public FlatStyle FlatStyle
        {
            get { return flatStyle; }
            set
            {
                if (value == this.FlatStyle)
                    return;
                flatStyle = value;
            }
        }

        System.Windows.Forms.ButtonState State = System.Windows.Forms.ButtonState.Normal;
        private System.Windows.Forms.ButtonState ButtonState
        {
            get
            {
                return State;
            }

            set
            {
                if (ButtonState == value)
                    return;
                State = value;
            }
        }

        /// <summary>
        /// Copies the cell's value and the owning column's settings into the editing control when
        /// editing starts, and finishes with renderControl, which depends on everything set before
        /// it.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Nothing is done when the grid's editing control is of another type.
            if (!(this.DataGridView.EditingControl is obneniaDataGridViewTextAndButtonAndLabelEditingControl)) return;
            string value = (this.Value ?? "").ToString();
            // The raw value is captured above, before the grid initializes the control; when
            // MonoRuntime.IsMono is true, this step goes through MonoRuntime instead of the base
            // class.
            if (!MonoRuntime.IsMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle); else MonoRuntime.InitializeEditingControl(DataGridView, initialFormattedValue);
            obneniaDataGridViewTextAndButtonAndLabelEditingControl ctl = this.DataGridView.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl;
            obneniaDataGridViewTextAndButtonAndLabelColumn col = this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn;


            // Removing before adding keeps at most one TextChange subscription and one KeyDown
            // subscription from this cell on the control.
            ctl.TextChange -= tb_TextChange;
            ctl.TextChange += tb_TextChange;

            ctl.KeyDown -= tb_KeyDown;
            ctl.KeyDown += tb_KeyDown;
            ctl.SideStyle = col.SideStyle;
            ctl.TextBoxWidth = col.TextBoxWidth;
            ctl.Enability = (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).Enability;

            ctl.button1.Enabled = ctl.Enability == TextAndButtonAndLabelControl.EnableMode.EnableTextAndButtonAndLabel || ctl.Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyText;
            ctl.textbox1.ReadOnly = ctl.Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyText || ctl.Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyTextAndButtonAndLabel;
            ctl.AllowLeftEmpty = col.AllowLeftEmpty;
            ctl.Font = this.OwningColumn.DefaultCellStyle.Font;
            // The callback edits the style passed in, and its ForeColor becomes the caption color.
            // The direct ForeColor assignment below is later overwritten by renderControl with
            // this LabelColor, so the callback's color is the one shown.
            if (col.SetLabelForColor != null)
            {
                col.SetLabelForColor(rowIndex, dataGridViewCellStyle);
                ctl.LabelColor = dataGridViewCellStyle.ForeColor;
            }
            else ctl.LabelColor = col.LabelColor;
            // The caption font falls back to the column's default cell font; renderControl's fixed
            // 8-point font applies only when both are null.
            ctl.LabelFont = col.LabelFont ?? col.DefaultCellStyle.Font;
            ctl.Label1.ForeColor = col.LabelColor;

            ctl.Width = col.Width;
            ctl.Height = this.OwningRow.Height;
            ctl.ButtonWidth = col.ButtonWidth;
            // Set before renderControl, which needs the caption text to choose its layout.
            ctl.Text = value;
            ctl.RowIndex = this.RowIndex;
            ctl.OnButtonClick = col.OnButtonClick;
            ctl.ButtonText = col.ButtonText;
            ctl.renderControl();
        }

        public override void DetachEditingControl()
        {
            base.DetachEditingControl();
        }

        void tb_KeyDown(object sender, KeyEventArgs e)
        {
        }

        void tb_TextChange(object sender, EventArgs e)
        {
            // EditingControl is typed Control, so this assigns Control.Text rather than the hiding
            // µ-joined Text; it is what drives the editing control's OnTextChanged, which marks
            // the cell dirty.
            if (this.DataGridView != null)
                this.DataGridView.EditingControl.Text = (sender as TextBox).Text;


        }

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        /// <summary>
        /// Color for the second caption in vertical painting when SetLabel2ForColor is null;
        /// Color.Empty falls back to red, and the setter also overwrites the cell's Tag.
        /// </summary>
        Color l2c;
        public Color Label2Color
        {
            get { return l2c; }
            set { l2c = value; this.Tag = "a"; }
        }
        /// <summary>
        /// Draws the cell as separate base.Paint calls, each with its own bounds, font and
        /// formatted value. It changes the passed cellStyle along the way, so each later part
        /// starts from the previous part's changes.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {

            if (rowIndex < 0) return;

            // Restarting the width maximum at the first displayed row lets each paint pass measure
            // only the visible rows.
            if ((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).AutoSizeWidth)
            {

                if (rowIndex == this.DataGridView.FirstDisplayedScrollingRowIndex)
                {
                    (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).wdth = this.OwningColumn.MinimumWidth;
                }

            }

            Rectangle cellbounds = cellBounds;
            obneniaDataGridViewTextAndButtonAndLabelColumn col = this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn;
            if (col.SideStyle == TextAndButtonAndLabelControl.CSStyle.Horizantal)
            {
                // Horizontal layout: the text part is painted over the whole cell, then the
                // caption over a left strip whose width is the cell width minus the width capped
                // at TextBoxWidth. For example, 200 minus 100 gives a 100-pixel caption; a cell
                // narrower than TextBoxWidth leaves the caption zero wide.
                cellbounds.Width = cellBounds.Width > col.TextBoxWidth ? col.TextBoxWidth : cellBounds.Width;
                cellbounds.X = cellbounds.X + (cellBounds.Width > col.TextBoxWidth ? col.TextBoxWidth - cellBounds.Width : 0);
                Rectangle labelcellbounds = cellBounds;
                labelcellbounds.Width = cellBounds.Width - cellbounds.Width;
                System.Drawing.Font f = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size, cellStyle.Font.Style);
                cellStyle.Font = f;

                cellStyle.WrapMode = DataGridViewTriState.True;
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, GetTextValue(rowIndex), errorText, cellStyle, advancedBorderStyle, paintParts);
                f = new Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular);
                if ((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).LabelFont != null)
                    f = (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).LabelFont;
                if ((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).SetLabelForColor != null)
                    (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).SetLabelForColor(rowIndex, cellStyle);
                else
                {
                    cellStyle.ForeColor = (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).LabelColor;
                }
                cellStyle.Font = f;
                string value1 = GetLabelValue(rowIndex);
                base.Paint(graphics, clipBounds, labelcellbounds, rowIndex, cellState, value1, value1, errorText, cellStyle, advancedBorderStyle, paintParts);

            }
            else
            {
                // Vertical example for a 60-pixel cell with a caption: the text takes the top 40
                // pixels and the caption box runs from y+35 to y+60. The second caption uses the
                // left 55x40 area. Without a caption the text takes the full height, and empty
                // captions are not painted.
                string value1 = GetLabelValue(rowIndex);
                string value2 = GetLabel2Value(rowIndex);
                cellbounds.Height = value1 == "" ? cellBounds.Height : cellBounds.Height * 2 / 3; ;
                Rectangle labelcellbounds = cellBounds;
                labelcellbounds.Height = cellBounds.Height - cellbounds.Height + 5;
                labelcellbounds.Y = labelcellbounds.Y + cellBounds.Height * 2 / 3 - 5;
                System.Drawing.Font f = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size, cellStyle.Font.Style);
                // With a caption present, the text is drawn one point smaller in a regular style.
                if (value1 != "")
                {
                    f = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size - 1, System.Drawing.FontStyle.Regular);
                    cellStyle.Font = f;
                }

                base.Paint(graphics, clipBounds, cellbounds, rowIndex, cellState, value, GetTextValue(rowIndex), errorText, cellStyle, advancedBorderStyle, paintParts);
                cellStyle.ForeColor = this.OwningColumn.DefaultCellStyle.ForeColor;
                f = new Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular);
                cellStyle.Font = f;
                cellStyle.ForeColor = (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).LabelColor;
                // In vertical layout, the caption width measured in the 8-point label font raises
                // the column's running maximum. At the last displayed row, counting a partly
                // visible one, the column width becomes max(wdth + 10, MinimumWidth) and the grid
                // is laid out again. Example: captions of 80 and 120 pixels with MinimumWidth 100
                // give a width of 130.
                if ((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).AutoSizeWidth)
                {

                    float cellWidth = graphics.MeasureString(value1, cellStyle.Font).Width;
                    (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).wdth = Math.Max((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).wdth, (int)cellWidth);
                    this.OwningColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    if (rowIndex == this.DataGridView.FirstDisplayedScrollingRowIndex + this.DataGridView.DisplayedRowCount(true) - 1)
                        if (this.OwningColumn.Width != Math.Max((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).wdth + 10, this.OwningColumn.MinimumWidth))
                        {
                            this.OwningColumn.Width =
                                                        Math.Max((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).wdth + 10,
                                                        this.OwningColumn.MinimumWidth);

                            this.DataGridView.PerformLayout();
                        }

                }
                if (value1 != "")
                    base.Paint(graphics, clipBounds, labelcellbounds, rowIndex, cellState, value1, value1, errorText, cellStyle, advancedBorderStyle, paintParts);
                Rectangle labelcellbounds2 = cellBounds;
                labelcellbounds2.Width = 55;
                labelcellbounds2.Height = cellbounds.Height;
                if ((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).SetLabel2ForColor != null)
                    (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).SetLabel2ForColor(rowIndex, cellStyle);
                else
                {

                    cellStyle.ForeColor = this.Label2Color.IsEmpty ? Color.Red : this.Label2Color;
                }
                f = new Font("Tahoma", 8.0f, System.Drawing.FontStyle.Bold);
                cellStyle.Font = f;
                if (value2 != "")
                    base.Paint(graphics, clipBounds, labelcellbounds2, rowIndex, cellState, value2, value2, errorText, cellStyle, advancedBorderStyle, paintParts);
            }

        }


    }

    /// <summary>
    /// Implements the grid's editing-control contract on top of the composite control; the value
    /// exchanged with the grid is the µ-joined Text, and any text change marks the cell dirty.
    /// </summary>
    public class obneniaDataGridViewTextAndButtonAndLabelEditingControl : TextAndButtonAndLabelControl, System.Windows.Forms.IDataGridViewEditingControl
    {
        public obneniaDataGridViewTextAndButtonAndLabelEditingControl()
            : base()
        {
        }

        /// <summary>
        /// Inside this class Text resolves to the hiding µ-joined property, so the grid reads and
        /// writes the full composite rather than only the typed text.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value.ToString();
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);

        }
        DataGridView dataGridView;
        int rowIndex;
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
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


        /// <summary>
        /// Right always goes to the grid. Left stays in the editor only when the whole text is
        /// selected, and then the caret moves to the end; for example, "abc" fully selected puts it
        /// at 3. Otherwise the grid takes Left, and every other key stays in the editor.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Right:
                    return false;
                case Keys.Left:
                    if (textbox1.SelectedText == textbox1.Text)
                    {
                        textbox1.SelectionStart = textbox1.Text.Length;
                        return true;
                    }
                    return false;
                default:
                    return true;
            }
        }
        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        bool valueChanged = false;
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

        public System.Windows.Forms.Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Tells the grid that the cell changed, so it commits the editor's value.
            EditingControlValueChanged = true; if (EditingControlDataGridView != null) EditingControlDataGridView.NotifyCurrentCellDirty(true);

            // Re-parses the composite when the typed text itself holds a µ. Typing "abµcd" with
            // caption "L" reads as "abµcdµL", whose first part "ab" differs from the box text, so
            // Text is reassigned: the box keeps "ab", the caption becomes "cd" and "L" moves to
            // the second caption.
            if (textbox1.Text != this.Text.Split('µ')[0])
                this.Text = this.Text;

        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

        }

        /// <summary>
        /// Keys passed on through base still reach the parent's two-key-code button check; the
        /// checks below run in order, and the first two do not return.
        /// </summary>
        protected override bool ProcessCmdKey(ref  Message msg, Keys keyData)
        {
            // In ReadOnlyText, Delete or Backspace clears the box and sets the current cell to
            // DBNull.Value, which SetValue stores as an empty string.
            if ((keyData == Keys.Delete || keyData == Keys.Back) && this.Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyText)
            {
                textbox1.Text = "";
                this.dataGridView.CurrentCell.Value = DBNull.Value;
            }

            // Return on an empty box asks for a value through OnButtonClick, passing an empty
            // string and the current row index, unless empty is allowed or the button is disabled.
            if (keyData == Keys.Return)
            {
                if (this.textbox1.Text == "" && AllowLeftEmpty == false)
                    if (this.button1.Enabled)
                        if (this.OnButtonClick != null)
                            this.OnButtonClick("", this.dataGridView.CurrentRow.Index);
            }

            // In either read-only text mode with no modifier held, only Backspace, Enter, F1-F12
            // and the listed navigation and edit keys reach the base; any other key is consumed,
            // so nothing is typed.
            if ((this.Enability == EnableMode.ReadOnlyTextAndButtonAndLabel || this.Enability == EnableMode.ReadOnlyText) && ModifierKeys == Keys.None)
            {
                if ((ushort)keyData == (int)Keys.Back || (ushort)keyData == (int)Keys.Enter)
                    return base.ProcessCmdKey(ref msg, keyData);

                int num = (int)keyData;
                if ((num >= (int)Keys.F1 && num <= (int)Keys.F12)
                    || (num == (int)Keys.Next
                    || num == (int)Keys.PageDown
                    || num == (int)Keys.End
                    || num == (int)Keys.Home
                    || num == (int)Keys.Escape
                    || num == (int)Keys.Back
                    || num == (int)Keys.Delete

                    || num == (int)Keys.Left
                    || num == (int)Keys.Add
                    || num == (int)Keys.Right
                    || num == (int)Keys.Down
                    || num == (int)Keys.Up)
                    )
                    return base.ProcessCmdKey(ref msg, keyData);
                else
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);


        }

        /// <summary>
        /// Every resize re-runs the layout, including the size changes made while the grid sets up
        /// the editor.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            renderControl();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }
    }
}
