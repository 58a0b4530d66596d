/*
 * Pairs an AutoCompleteTextBox with an image button docked on its left. The constructor builds
 * both children, lays them out through renderControl and wires the button. A click, or the '=+'
 * keys, hands the current text and RowIndex to the OnButtonClick delegate. Text and TextChange
 * pass straight through to the inner text box, and Escape closes its suggestion box when it is
 * shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Components
{
    public class AutoCompleteTextAndButtonControl : UserControl
    {
        public AutoCompleteTextBox textbox1;
        obneniaRadButton button1;
        /// <summary>
        /// Not set here; it is passed unchanged to OnButtonClick so a handler can tell which row
        /// the click came from.
        /// </summary>
        public int RowIndex;
        public delegate void ButtonClick(object value, int RowIndex);
        public ButtonClick OnButtonClick;
        string txt = "";

        public AutoCompleteTextAndButtonControl()
        {
            textbox1 = new AutoCompleteTextBox();
            this.Controls.Add(textbox1);
            
            button1 = new obneniaRadButton();

            button1.ImageAlignment = ContentAlignment.MiddleCenter;
            button1.Image = global::Components.Properties.Resources.btnInsert_Image;
            button1.Dock = DockStyle.Left;
            this.Controls.Add(button1);
            renderControl();

            button1.Click += new EventHandler(button1_Click);
        }

        public bool ReadOnly
        {
            get
            {
                return textbox1.ReadOnly;
            }
            set
            {
                textbox1.ReadOnly = value;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if(OnButtonClick != null)
                OnButtonClick(Text, RowIndex);
            // Focus returns to the text box after the callback so typing can continue; this runs
            // even when no delegate is attached.
            textbox1.Select();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            Int32 keyid;
            // The switch works on the raw WParam of the message instead of keyData.
            keyid = msg.WParam.ToInt32();
            switch (keyid)
            {
                case 107:
                case 187:// '=+'
                    // In read-only mode these keys are not consumed and go on to base processing,
                    // so the keyboard cannot trigger the button.
                    if (!textbox1.ReadOnly)
                    {
                        button1.PerformClick();
                        return true;
                    }
                    else { break; }
                case 27://esc
                    // Escape is consumed only while the suggestion box exists and is visible;
                    // otherwise it reaches base processing.
                    if (textbox1.sugBox != null && textbox1.sugBox.Visible)
                    {
                        textbox1.sugBox.Hide();
                        return true;
                    }
                    else { break; }
                default:
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        [Bindable(true)]
        public string Text
        {
            get { return textbox1.Text; }
            set { textbox1.Text = value; }
        }

        /// <summary>
        /// Backing delegate for TextChange; textbox1_TextChanged raises it with the inner text box
        /// as sender.
        /// </summary>
        EventHandler ed;
        public event EventHandler TextChange
        {
            add { ed += value; }
            remove { ed -= value; }
        }

        public string ButtonText
        {
            get
            {
                return button1.Text;
            }
            set
            {
                button1.Text = value;
            }
        }

        [DefaultValue(50)]
        public int ButtonWidth
        {
            get
            {
                return button1.Width;
            }
            set
            {
                button1.Width = value;
            }
        }

        public void renderControl()
        {
            // The button is five sixths of the text box height and sits one sixth below its top.
            // For example, a 24-pixel text box gives a 20-pixel button placed 4 pixels down.
            button1.Height = textbox1.Height * 5 / 6;
            textbox1.BorderStyle = BorderStyle.None;

            // The vertical centring uses the text box height before that height is stretched to
            // the control's height further down.
            textbox1.Location = new Point(ButtonWidth, (this.Height / 2) - (textbox1.Height / 2));
            button1.Location = new Point(0, textbox1.Top + (textbox1.Height / 6));
            button1.ImageAlignment = ContentAlignment.MiddleCenter;
            button1.Image = global::Components.Properties.Resources.btnInsert_Image;
            button1.Dock = DockStyle.Left;
            button1.Width = ButtonWidth;

            // Leaves 5 pixels beside the button. For example, a 200-wide control with a 50-wide
            // button gives a 145-wide text box.
            textbox1.Width = this.Width - ButtonWidth - 5;
            textbox1.Height = this.Height;
            textbox1.WordWrap = true;

            // These handlers are added on every call, so a second call of renderControl would make
            // each edit raise TextChange twice.
            textbox1.TextChanged += new EventHandler(textbox1_TextChanged);
            textbox1.Enter += new EventHandler(textbox1_Enter);
        }

        void textbox1_Enter(object sender, EventArgs e)
        {
            
        }

        void textbox1_TextChanged(object sender, EventArgs e)
        {
            if(ed != null)
                ed(sender, e);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoCompleteTextAndButtonControl
            // 
            this.Name = "AutoCompleteTextAndButtonControl";
            this.ResumeLayout(false);

        }
    }
}
