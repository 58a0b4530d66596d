using System;
using System.Windows;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace Components
{
    /// <summary>
    /// Spinner that selects its whole value on entry so typing replaces it.
    /// </summary>
    public class NumericUpDown : System.Windows.Forms.NumericUpDown
    {
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.Enter += new System.EventHandler(this.shNumericUpDown_Enter);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        public NumericUpDown()
            :base()
        {
            InitializeComponent();
        }

        private void shNumericUpDown_Enter(object sender, EventArgs e)
        {
            // Selects as many characters as the displayed text holds, which is the whole value
            // as shown.
            this.Select(0, base.Text.Length);
        }

        /// <summary>
        /// Mono's NumericUpDown leaves ChangingText set when the number it puts is the text already shown (no
        /// TextChanged clears it), and then takes the next number typed for its own: Value stayed at the old one.
        /// .NET clears it once the text is put.
        /// </summary>
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }

        [Bindable(true), Category("obnenia")]
        public override string Text
        {
            get
            {
                // Empty text reads as "0", matching the masked box.
                if (base.Text == "")
                    return "0";
                else
                    return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Replaces the first binding with one on "Text" that keeps the same source and field, with
        /// formatting enabled. Any other bindings are dropped. The base handler is not called.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {

            if (this.DataBindings.Count > 0)
            {
                object source = this.DataBindings[0].DataSource;
                string bindingmember = this.DataBindings[0].BindingMemberInfo.BindingField;
                this.DataBindings.Clear();
                Binding b = new Binding("Text", source, bindingmember);
                this.DataBindings.Add(b);
                b.FormattingEnabled = true;
            }
        }
    }
}
