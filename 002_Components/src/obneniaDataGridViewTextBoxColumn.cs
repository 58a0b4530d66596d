/*
 * Defines a grid column of obneniaDataGridViewTextBoxCell whose LeftToRight flag sets the
 * direction used while editing.
 */
using System.Windows.Forms;

namespace Components
{
    public class obneniaDataGridViewTextBoxColumn : obneniaDataGridViewColumn
    {


        /// <summary>
        /// Read by the editing control's ApplyCellStyleToEditingControl: true forces left-to-right
        /// editing, and false leaves the direction inherited.
        /// </summary>
        public bool LeftToRight = false;
        public obneniaDataGridViewTextBoxColumn()
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
               
                return new obneniaDataGridViewTextBoxCell();
            }
        }
    }
}
