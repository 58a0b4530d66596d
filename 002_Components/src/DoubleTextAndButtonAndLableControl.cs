/*
 * Builds a composite input control with a main text box, a label and an insert button, plus a
 * second set (read-only text box, button, label) that is shown only when With2LableButton is true.
 * The constructor creates the first set, and then renderControl adds the second set, sizes and
 * docks every part, picks fonts and wires the text-change relays. renderControl is public, so it
 * can run again after widths, fonts or With2LableButton change. The Text property packs textbox1,
 * Label1 and textbox2 into one µ-separated string, and both button callbacks receive that string
 * along with RowIndex. Pressing + clicks the button that belongs to the focused part.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Components.Properties;

namespace Components
{
    public class DoubleTextAndButtonAndLableControl : System.Windows.Forms.UserControl
    {
        #region EventHandler

        /// <summary>
        /// Callback signature for both buttons: value is the packed Text string (textbox1, Label1
        /// and textbox2 joined by µ), and RowIndex is the control's RowIndex field at click time.
        /// </summary>
        public delegate void ButtonClick(object value, int RowIndex);

        #endregion

        #region Declaration
        public TextBox textbox2;
        public obneniaRadButton button2;
        public Label Label2;
        public TextBox textbox1;
        public obneniaRadButton button1;
        public Label Label1;
        /// <summary>
        /// Passed unchanged to OnButtonClick and OnButton2Click; nothing in this class assigns it,
        /// so callbacks see whatever value the host last set.
        /// </summary>
        public int RowIndex = 0;
        public System.Drawing.Font LabelFont { get; set; }
        public ButtonClick OnButtonClick;
        public ButtonClick OnButton2Click;
        public TextAndButtonAndLabelControl.EnableMode Enability = TextAndButtonAndLabelControl.EnableMode.EnableTextAndButtonAndLabel;
        public bool AllowLeftEmpty = false;
        public bool DisableTextBox1 = false;
        
        string txt = "";
        /// <summary>
        /// Backs SideStyle; with the Vertical default, renderControl gives textbox1 the Nazanin
        /// font instead of the control's own font.
        /// </summary>
        TextAndButtonAndLabelControl.CSStyle cs = TextAndButtonAndLabelControl.CSStyle.Vertical;
        
        #endregion

        #region Contructor
        public DoubleTextAndButtonAndLableControl()
        {
            textbox1 = new TextBox();
            button1 = new obneniaRadButton();
            Label1 = new Label();

            button1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            button1.Image = Resources.btnInsert_Image;
            button1.Dock = DockStyle.Left;
            
            Controls.Add(button1);
            Controls.Add(Label1);
            Controls.Add(textbox1);

            textbox2 = new TextBox();
            button2 = new obneniaRadButton();
            Label2 = new Label();

            button2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            button2.Image = Resources.btnInsert_Image;

            // renderControl runs here with the default field values, so the second set starts
            // hidden and textbox1 sizes itself from its own current width.
            renderControl();

            button1.Click += new System.EventHandler(button1_Click);
            button2.Click += new System.EventHandler(button2_Click);

            if (DisableTextBox1)
            {
                textbox1.Visible = false;
                button1.Visible = false;
                textbox2.Focus();
            }
            else
                textbox1.Focus();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The null check lets the control work without a handler; the click then only moves
            // focus back.
            if (OnButtonClick != null)
                OnButtonClick(this.Text, RowIndex);

            // Focus returns to textbox1 so typing can continue after a click or a + key press.
            textbox1.Select();
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            if (OnButton2Click != null)
                OnButton2Click(this.Text, RowIndex);

            textbox2.Select();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam of a key message carries the virtual-key code, so only the key itself is
            // compared, not the modifier bits in keyData.
            switch((int)(msg.WParam))
            {
                case (int)Keys.Add:
                case (int)Keys.Oemplus:
                    {
                        // Returning true consumes the key, so the + character is not also typed
                        // into the focused box; button1 is checked first and wins when both
                        // conditions could hold.
                        if ((button1.Enabled && textbox1.Focused) || button1.Focused)
                        {
                            button1.PerformClick();
                            return true;
                        }
                        else if ((button2.Enabled && textbox2.Focused) || button2.Focused)
                        {
                            button2.PerformClick();
                            return true;
                        }
                        // Any other focus state falls through to normal handling, and + is typed
                        // as usual.
                        break;
                    }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Properties
        [Bindable(true)]
        public new string Text
        {
            get
            {
                // Example: textbox1 "12", Label1 "Bolt" and textbox2 "7" give "12µBoltµ7". A µ
                // inside any part shifts the later parts when the string goes back through the
                // setter.
                return textbox1.Text + '\u00b5' + Label1.Text + '\u00b5' + textbox2.Text;
            }
            set
            {
                if (value == null)
                    value = "";

                // A missing part clears its target instead of keeping old text: "12" fills
                // textbox1 and empties Label1 and textbox2, "12µBolt" empties only textbox2, and
                // any parts after the third are ignored.
                if (value.ToString() == "")
                    textbox1.Text = "";
                else
                    textbox1.Text = value.ToString().Split('\u00b5')[0];

                if (value.ToString().Split('\u00b5').Length < 2)
                    Label1.Text = "";
                else
                    Label1.Text = value.ToString().Split('\u00b5')[1];

                if (value.ToString().Split('\u00b5').Length < 3)
                    textbox2.Text = "";
                else
                    textbox2.Text = value.ToString().Split('\u00b5')[2];

            }
        }
        /// <summary>
        /// Raised with the inner text box as sender, not this control, whenever textbox1
        /// (TextChange) or textbox2 (Text2Change) changes.
        /// </summary>
        public event EventHandler TextChange;
        public event EventHandler Text2Change;
        public string ButtonText
        {
            get { return button1.Text; }
            set { button1.Text = value; }
        }
        [DefaultValue(50)]
        public int ButtonWidth
        {
            get { return button1.Width; }
            set { button1.Width = 24; }
        }

        [DefaultValue(50)]
        public int TextBoxWidth
        {
            // Reads and writes textbox1 directly; renderControl uses the current value both for
            // textbox1's own width and for the label width.
            get { return textbox1.Width; }
            set { textbox1.Width = value; }
        }

        /// <summary>
        /// Copied to Label1.ForeColor only when renderControl runs, so a later change needs another
        /// renderControl call.
        /// </summary>
        public System.Drawing.Color LabelColor { get; set; }

        public TextAndButtonAndLabelControl.CSStyle SideStyle
        {
            get { return this.cs; }
            set { this.cs = value; }
        }

        /// <summary>
        /// Read by renderControl: true shows textbox2, button2 and Label2 and reserves 130 pixels
        /// for them.
        /// </summary>
        public bool With2LableButton = false;


        #endregion

        #region Methods
        public void renderControl()
        {
            this.Controls.Add(textbox2);
            this.Controls.Add(button2);
            this.Controls.Add(Label2);
            // The second set is always added to Controls but stays hidden unless With2LableButton
            // is true; textbox2 is read-only in every case.
            textbox2.Visible = Label2.Visible = button2.Visible = With2LableButton;
            textbox2.ReadOnly = true;
            button2.Dock = DockStyle.Left;
            textbox1.Dock = DockStyle.Left;
            textbox1.BorderStyle = BorderStyle.None;

            // Xpoint is the pixel strip reserved for button2 plus textbox2.
            int Xpoint = (With2LableButton ? 130 : 0);
            button2.TabStop = button1.TabStop = false;
            textbox1.Height = this.Height;
            // Example: with the second set shown and textbox1 currently 50 wide, textbox1 becomes
            // 130 - 50 = 80; without the second set it keeps its width, and with DisableTextBox1
            // set it collapses to 0.
            textbox1.Width = ((this.DisableTextBox1) ? 0 : (With2LableButton ? Math.Abs(Xpoint) - Math.Abs(TextBoxWidth) : TextBoxWidth));
            textbox1.Multiline = true;
            // Docked right, textbox1 stays against the right edge and keeps the width set above
            // when the control resizes.
            textbox1.Dock = DockStyle.Right;
            textbox1.Margin = new Padding(3, 3, 10, 0);


            Label1.Location = new Point(ButtonWidth + Xpoint, 0);
            Label1.Height = this.Height;
            Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Label1 fills the space between the button area and textbox1; for example, a control
            // width of 300, ButtonWidth 24, TextBoxWidth 80 and Xpoint 130 gives 66.
            Label1.Width = this.Width - ButtonWidth - TextBoxWidth - Xpoint;

            Label2.Location = new Point(Label1.Location.X, 0);
            Label2.Height = this.Height;
            Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Label2.AutoSize = true;
            // Label2 shares Label1's left position and is brought to the front, so it draws over
            // Label1 when both are visible.
            Label2.BringToFront();

            // Horizantal style keeps the control's own font for textbox1; every other style swaps
            // in Nazanin at the same size and style.
            if (this.SideStyle == TextAndButtonAndLabelControl.CSStyle.Horizantal)
                textbox1.Font = this.Font;
            else
                textbox1.Font = new System.Drawing.Font("Nazanin", this.Font.Size, this.Font.Style);

            if (LabelFont != null)
                Label1.Font = LabelFont;
            else
                Label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);

            Label1.ForeColor = LabelColor;

            // Removing before adding keeps a single subscription when renderControl runs more than
            // once, so TextChange fires once per change.
            this.textbox1.TextChanged -= new System.EventHandler(this.textbox1_TextChanged);
            this.textbox1.TextChanged += new System.EventHandler(this.textbox1_TextChanged);

            this.Label1.TextChanged += new System.EventHandler(this.Label1_TextChanged);

            if (With2LableButton)
            {
                textbox2.BorderStyle = BorderStyle.None;
                textbox2.Location = new Point(ButtonWidth, 0);
                textbox2.Height = this.Height;
                // textbox2 takes the reserved strip minus button2's width at this moment, which is
                // before button2 is resized further down.
                textbox2.Width = Xpoint - (button2.Width);
                textbox2.Multiline = true;
                if (this.SideStyle != TextAndButtonAndLabelControl.CSStyle.Horizantal && LabelFont != null)
                    textbox2.Font = LabelFont;
                else
                    textbox2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);

                
                button2.Location = new Point(0, 0);
                button2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                button2.Image = Resources.btnInsert_Image;
                button2.Dock = DockStyle.Left;
                button2.Width = ButtonWidth;
                textbox1.Dock = DockStyle.Right;
                textbox2.Dock = DockStyle.Left;
                textbox2.WordWrap = true;

                this.textbox2.TextChanged -= new System.EventHandler(this.textbox2_TextChanged);
                this.textbox2.TextChanged += new System.EventHandler(this.textbox2_TextChanged);

            }

            if (DisableTextBox1)
            {
                textbox1.Visible = false;
                button1.Visible = false;
                textbox2.Focus();
            }
            else
                textbox1.Focus();
        }

        private void Label1_TextChanged(object sender, EventArgs e)
        {
        }
        private void textbox1_TextChanged(object sender, EventArgs e)
        {
            if (TextChange != null)
                TextChange(sender, e);
        }
        private void textbox2_TextChanged(object sender, EventArgs e)
        {
            if (Text2Change != null)
                Text2Change(sender, e);
        }
#endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // DoubleTextAndButtonAndLableControl
            this.Name = "DoubleTextAndButtonAndLableControl";
            this.ResumeLayout(false);

        }
    }
}
