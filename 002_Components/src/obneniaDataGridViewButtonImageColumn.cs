/*
 * Button column whose template cell draws the column's Image over each button; the setter only
 * stores the image and does not repaint cells.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Components
{
    public class obneniaDataGridViewButtonImageColumn : DataGridViewButtonColumn
    {
        private Image _Image;

        public Image Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        public obneniaDataGridViewButtonImageColumn()
        {
            this.CellTemplate = new obneniaDataGridViewButtonImageCell();

        }
    }
}
