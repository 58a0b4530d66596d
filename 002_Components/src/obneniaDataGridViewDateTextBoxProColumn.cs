/*
 * A grid column for the date text cell; each read of CellTemplate creates a new cell.
 */
using System.Windows.Forms;

namespace Components
{
    public class obneniaDataGridViewDateTextBoxProColumn : obneniaDataGridViewColumn
    {
        public obneniaDataGridViewDateTextBoxProColumn()
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewDateTextBoxProCell();
            }
        }

    }
}
