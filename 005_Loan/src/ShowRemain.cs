using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Loan
{
    /// <summary>
    /// Shows an amount (a flow or a balance) grouped as Rials; with ShowCondition a balance says
    /// whether it is debit (positive) or credit (negative), in short with ShortForm.
    /// </summary>
    public class ShowRemain : UserControl
    {
        readonly Label lbNumber = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.Fixed3D };
        decimal number;
        bool shortForm;
        bool showCondition = true;

        public ShowRemain()
        {
            Controls.Add(lbNumber);
            ShowNumber();
        }

        public decimal Number
        {
            get { return number; }
            set { number = value; ShowNumber(); }
        }

        [DefaultValue(false)]
        public bool ShortForm
        {
            get { return shortForm; }
            set { shortForm = value; ShowNumber(); }
        }

        [DefaultValue(true)]
        public bool ShowCondition
        {
            get { return showCondition; }
            set { showCondition = value; ShowNumber(); }
        }

        void ShowNumber()
        {
            string text = Math.Abs(number).ToString(Lib.GUI.RialFormat);
            if (showCondition && number != 0)
                text += " " + (number > 0 ? (shortForm ? "بد" : "بدهكار") : (shortForm ? "بس" : "بستانكار"));
            lbNumber.Text = text;
        }
    }
}
