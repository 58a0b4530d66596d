/*
 * Grid column that holds settings for autocomplete-and-button cells: button width and text, a
 * DataTable with its DisplayMember, and the OnButtonClick delegate. The properties only store
 * values; nothing in this class applies them.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Components
{
    public class obneniaDataGridViewAutoCompleteTextAndButtonColumn : obneniaDataGridViewColumn
    {
        private int btnWidth = 0;
        private string btntext = "";
        public AutoCompleteTextAndButtonControl.ButtonClick OnButtonClick;
        private System.Data.DataTable table;
        private string displaymember;

        public obneniaDataGridViewAutoCompleteTextAndButtonColumn()
            : base()
        {
        }

        /// <summary>
        /// Each read of this property builds a new cell object, so callers never share one instance
        /// through this getter.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewAutoCompleteTextAndButtonCell();
            }
        }

        /// <summary>
        /// Starts at 0 and appears in the designer property grid under the 'obnenia' category.
        /// </summary>
        [Browsable(true)
        , Category("obnenia")]
        public int ButtonWidth
        {
            get
            {
                return btnWidth;
            }
            set
            {
                btnWidth = value;
            }
        }

        public string ButtonText
        {
            get
            {
                return btntext;
            }
            set
            {
                btntext = value;
            }
        }

        public System.Data.DataTable Table
        {
            get { return table; }
            set { table = value; }
        }

        public string DisplayMember
        {
            get { return displaymember; }
            set { displaymember = value; }
        }
    }
}
