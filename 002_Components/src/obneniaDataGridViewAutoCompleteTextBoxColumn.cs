/*
 * Defines a grid column whose cells are auto-complete text cells. It also holds the DataTable and
 * DisplayMember that each cell copies into its editing control when editing starts.
 */
using System.Windows.Forms;
using System.Data;

namespace Components
{
    public class obneniaDataGridViewAutoCompleteTextBoxColumn : DataGridViewColumn
    {
        public obneniaDataGridViewAutoCompleteTextBoxColumn()
        {

        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewAutoCompleteTextBoxCell();
            }
        }

        private DataTable table;

        /// <summary>
        /// Read by the cell on each edit start, so a change applies from the next edit onward.
        /// </summary>
        public DataTable Table
        {
            get { return table; }
            set { table = value; }
        }
        private string displayMember;
        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; }
        }

    }
}
