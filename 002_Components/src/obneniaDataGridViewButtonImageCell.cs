/*
 * Paints a grid button cell as usual and then draws its owning column's Image centred on top.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Components
{
    public class obneniaDataGridViewButtonImageCell : DataGridViewButtonCell
    {
        public obneniaDataGridViewButtonImageCell()
        {
        }
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The base button is painted first so the image lies over it.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            obneniaDataGridViewButtonImageColumn c1 = this.OwningColumn as obneniaDataGridViewButtonImageColumn;
            Image img1 = (Image)c1.Image;

            try
            {
                // For example, a 100-wide cell with a 16-wide image draws at X plus 42. A null
                // image throws on its Width inside this try and is swallowed, leaving a plain
                // button.
                graphics.DrawImage(img1,
                                        cellBounds.X + (cellBounds.Width - img1.Width) / 2,
                                        cellBounds.Y + (cellBounds.Height - img1.Height) / 2,
                                        img1.Width,
                                        img1.Height);
            }
            catch
            {
            }
        }
    }
}
