/*
 * Combines a borderless text box with two image buttons docked at the left, so they act as one
 * input control that reports button clicks through delegates. Each click passes the current text
 * and the stored RowIndex to OnButtonClick or OnButton2Click, then returns focus to the text box.
 * renderControl lays the parts out and wires the text box's TextChanged to the control's
 * TextChange event. The constructor calls it once after adding the children.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Data;

namespace Components
{
    public class TextAndDoubleButtonControl : UserControl
    {
        #region Vars
        public TextBox textbox1;
        public Button button1, button2;
        public ButtonClick OnButtonClick;
        public ButtonClick OnButton2Click;
        public int RowIndex = 0;
        public enum EnableMode { EnableTextAndDoubleButton, ReadOnlyText,ReadOnlyButton,ReadOnlyTextAndDoubleButton };
        public EnableMode Enability = EnableMode.EnableTextAndDoubleButton;
        public bool AllowLeftEmpty = false;
        #endregion
        string txt = "";
        /// <summary>
        /// Receives the text box text and the control's RowIndex at the time of the click.
        /// </summary>
        public delegate void ButtonClick(object value, int RowIndex);
        public TextAndDoubleButtonControl()
        {
            textbox1 = new TextBox();
            this.Controls.Add(textbox1);
            button1 = new Button();
            button1.ImageAlign = ContentAlignment.MiddleCenter;
            button1.Image = global::Components.Properties.Resources.btnInsert_Image;
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            button2 = new Button();
            button2.ImageAlign = ContentAlignment.MiddleCenter;
            button2.Image = global::Components.Properties.Resources.btnSave_Image;
            this.button2.Dock = System.Windows.Forms.DockStyle.Left;

            this.Controls.Add(button2);
            this.Controls.Add(button1);
            // Layout reads the buttons' sizes and the text box height, so it runs only after all
            // three children exist.
            renderControl();
            button1.Click += new EventHandler(button1_Click);
            button2.Click += new EventHandler(button2_Click);
        }
        void button1_Click(object sender, EventArgs e)
        {
            if (this.OnButtonClick != null)
                this.OnButtonClick(this.Text, RowIndex);
            textbox1.Select();
        }
        void button2_Click(object sender, EventArgs e)
        {
            if (this.OnButton2Click != null)
                this.OnButton2Click(this.Text, RowIndex);
            textbox1.Select();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            IntPtr par = msg.WParam;
            // Two specific key codes act as a shortcut for button1 while it is enabled, and those
            // keys are consumed. When button1 is disabled they fall through to normal processing.
            switch (par.ToInt32())
            {
                case (char)107:
                case (char)187:
                    if (button1.Enabled)
                    {
                        button1.PerformClick();
                        return true;
                    }
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);

        }
        /// <summary>
        /// Hides Control.Text and reads and writes the inner text box, so the click delegates
        /// receive what the text box holds.
        /// </summary>
        [Bindable(true)]
        public string Text
        {
            get { return textbox1.Text; }
            set { this.textbox1.Text = value; }
        }
        public event EventHandler TextChange;
        public string ButtonText
        {
            get { return button1.Text; }
            set { button1.Text = value; }
        }
        /// <summary>
        /// Reading returns button1's width, while setting resizes both buttons so they stay equal.
        /// </summary>
        [DefaultValue(50)]
        public int ButtonWidth
        {
            get { return button1.Width; }
            set { button2.Width = button1.Width = value; }
        }
        public void renderControl()
        {
            // Buttons take five sixths of the text box height in integer arithmetic, so a height
            // of 22 gives 110/6 = 18.
            button2.Height=button1.Height = textbox1.Height * 5 / 6;
            this.textbox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // The text box starts after both buttons and is centred vertically in the control.
            this.textbox1.Location = new System.Drawing.Point(this.ButtonWidth * 2, Height / 2 - this.textbox1.Height / 2);
            // The text box is disabled here, so it only displays text until something enables it
            // again.
            textbox1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(0, this.textbox1.Top);
            this.button2.Location = new System.Drawing.Point(this.ButtonWidth, this.textbox1.Top);
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button1.Image = global::Components.Properties.Resources.btnInsert_Image;
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            button1.Width = ButtonWidth;
            button1.UseMnemonic = false;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Margin = new Padding(0);
            button1.Margin = new Padding(0);
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button2.Image = global::Components.Properties.Resources.btnSave_Image;
            this.button2.Dock = System.Windows.Forms.DockStyle.Left;
            this.button2.Width = ButtonWidth;
            this.button2.BackColor = System.Drawing.SystemColors.ButtonFace;
            // The text box gets the width left after both buttons minus a 5-pixel margin, so a
            // 200-wide control with 50-wide buttons gives 95.
            textbox1.Width = Width - ButtonWidth * 2 - 5;
            textbox1.WordWrap = true;
            // Removing the handler before adding it keeps exactly one handler attached, however
            // often renderControl runs.
            textbox1.TextChanged -= new EventHandler(textbox1_TextChanged);
            textbox1.TextChanged += new EventHandler(textbox1_TextChanged);
        }

        void textbox1_TextChanged(object sender, EventArgs e)
        {
            if (this.TextChange != null)
                this.TextChange(sender, e);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TextAndDoubleButtonControl
            // 
            this.Name = "TextAndDoubleButtonControl";
            this.ResumeLayout(false);

        }
    }
}
