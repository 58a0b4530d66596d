/*
 * A masked box for prices that hands back its digits as a plain number string. The grouping mask
 * comes from the base class's GetMask. Both constructors run the base class's parameterless
 * constructor, so both get its mask format, left alignment and space prompt.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Components
{
    public class PriceTextbox : obneniaMaskedTextBox
    {
        private System.ComponentModel.Container components = null;
        private ToolTip tt = new ToolTip();
        private string price = "";

        public PriceTextbox(System.ComponentModel.IContainer container)
            : base()
        {
            container.Add(this);
            InitializeComponent();
            // Only this constructor caps the length at 18 characters.
            this.MaxLength = 18;
        }

        public PriceTextbox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        [Bindable(true), Category("obnenia"), DefaultValue(0)]
        public string Price
        {
            get
            {
                // Blanks, commas and leading zeros are stripped, so a shown "001,250" gives
                // "1250". An empty box reads as "0" through Text, which strips to "" and is
                // returned as "0".
                this.price = this.Text.Trim().Replace(",", "").TrimStart('0');
                return price == "" ? "0" : price;
            }
            set
            {
                price = value;
                int len = value.Length;
                // The mask is sized from the whole value's length, so "1250" gives "#,###" before
                // the text is put.
                Mask = GetMask(len);
                Text = value;
            }
        }
    }
}
