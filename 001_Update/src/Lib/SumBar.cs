/*
 * A label docked over the bottom of a grid that shows the sum of each visible numeric column. It
 * hooks the grid's binding, value-change, row-removal and resize events when it is built, so the
 * totals and position follow the grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// The total line that GUI.SetDataGridView puts at the bottom of a grid: the sum of each
    /// visible numeric column over the grid's rows, kept up to date.
    /// </summary>
    internal class SumBar : Label
    {
        readonly DataGridView grid;

        SumBar(DataGridView g)
        {
            grid = g;
            Height = 20;
            Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            BackColor = System.Drawing.SystemColors.Info;
            // Totals are recomputed after data binding, after a cell edit and after rows are
            // removed.
            g.DataBindingComplete += (s, e) => Recalc();
            g.CellValueChanged += (s, e) => Recalc();
            g.RowsRemoved += (s, e) => Recalc();
            g.Resize += (s, e) => Place();
            Place();
            Recalc();
        }

        void Place()
        {
            // The bar covers the bottom strip of the grid's client area and is placed again on
            // each resize.
            SetBounds(0, grid.ClientSize.Height - Height, grid.ClientSize.Width, Height);
        }

        public static void Attach(DataGridView g)
        {
            // A grid that already has a SumBar keeps it, so repeated calls add nothing.
            if (g.Controls.OfType<SumBar>().Any())
                return;
            g.Controls.Add(new SumBar(g));
        }

        void Recalc()
        {
            string text = "";
            // Columns are taken in display order, and only visible ones, so the text matches what
            // the user sees.
            foreach (DataGridViewColumn c in grid.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).OrderBy(x => x.DisplayIndex))
            {
                if (!IsNumber(c.ValueType))
                    continue;
                decimal sum = 0;
                foreach (DataGridViewRow r in grid.Rows)
                    if (!r.IsNewRow && r.Cells[c.Index].Value != null && r.Cells[c.Index].Value != DBNull.Value)
                        sum += Convert.ToDecimal(r.Cells[c.Index].Value);
                // The column's own format is used, or RialFormat when it has none; for example,
                // "Price: 1,234,567" followed by spaces.
                text += c.HeaderText + ": " + sum.ToString(string.IsNullOrEmpty(c.DefaultCellStyle.Format) ? GUI.RialFormat : c.DefaultCellStyle.Format) + "   ";
            }
            Text = text;
        }

        static bool IsNumber(Type t)
        {
            // Only these value types count; columns of any other type, such as byte, are not
            // summed.
            return t == typeof(int) || t == typeof(long) || t == typeof(decimal) || t == typeof(double) || t == typeof(short) || t == typeof(float);
        }
    }
}
