/*
 * Declares a grid column that creates a new obneniaDataGridViewTextAndDoubleButtonCell on each
 * CellTemplate read. It holds settings named after those of TextAndDoubleButtonControl: two click
 * delegates, a button width and text, an EnableMode and an AllowLeftEmpty flag.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;

namespace Components
{
    public class obneniaDataGridViewTextAndDoubleButtonColumn : obneniaDataGridViewColumn 
    {

        #region Vars
        public TextAndDoubleButtonControl.ButtonClick OnButtonClick;
        public TextAndDoubleButtonControl.ButtonClick OnButton2Click;
        int btnWidth = 0;
        private string btntext = "";
        public TextAndDoubleButtonControl.EnableMode Enability = TextAndDoubleButtonControl.EnableMode.EnableTextAndDoubleButton;
        private bool allowLeftEmpty = false;
        #endregion
        public obneniaDataGridViewTextAndDoubleButtonColumn()
            : base()
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewTextAndDoubleButtonCell();
            }
        }

        /// <summary>
        /// Starts at 0, unlike the control's own ButtonWidth, which reports its button's width. The
        /// attributes show it in the property grid under the obnenia category.
        /// </summary>
        [Category("obnenia")]
        [Browsable(true)]
        public int ButtonWidth
        {
            get { return btnWidth; }
            set { btnWidth = value; }
        }

        public string ButtonText
        {
            get { return btntext; }
            set { btntext = value; }
        }

        public bool AllowLeftEmpty
        {
            get { return allowLeftEmpty; }
            set { allowLeftEmpty = value; }
        }

    }


}
