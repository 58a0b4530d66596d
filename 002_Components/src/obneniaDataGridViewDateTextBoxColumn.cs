/*
 * Defines a grid column whose new cells are date text cells.
 */
using System.Windows.Forms;

namespace Components
{
    public class obneniaDataGridViewDateTextBoxColumn : obneniaDataGridViewColumn
    {
        public obneniaDataGridViewDateTextBoxColumn()
        {
           
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewDateTextBoxCell();
            }
        }
    }
}
