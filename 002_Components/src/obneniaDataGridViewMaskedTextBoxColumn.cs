/*
 * Declares a grid column that creates a new obneniaDataGridViewMaskedTextBoxCell on each
 * CellTemplate read and carries a UseStarCaracter flag, false by default.
 */
using System.Windows.Forms;
using System.Drawing.Design;

namespace Components{
    public class obneniaDataGridViewMaskedTextBoxColumn : obneniaDataGridViewColumn 
    {
            
        public obneniaDataGridViewMaskedTextBoxColumn()
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewMaskedTextBoxCell();
            }
        }
        bool useStarCaracter  = false;
        public bool UseStarCaracter
        {
            get { return useStarCaracter; }
            set { useStarCaracter = value; }
        }
    }
}
