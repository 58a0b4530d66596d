/*
 * Sets up grid columns and whole grids the same way in every form: read-only state, caption,
 * width, display format, alignment and allowed keys. Every column setter starts with Set. Custom
 * column types get their extra properties only when the column really is of that type. Price and
 * amount formats come from the session values in CMP. A grid can get a SumBar total line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Components;

namespace Lib
{
    /// <summary>
    /// The look of the grids: column widths, number formats and the column setters the forms
    /// call on load. In every setter Col makes the column read-only (a computed column).
    /// </summary>
    public static class GUI
    {
        /// <summary>
        /// Fixed column widths in pixels, named by their value.
        /// </summary>
        public const int W035 = 35, W050 = 50, W060 = 60, W070 = 70, W075 = 75, W100 = 100, W125 = 125, W150 = 150, W200 = 200;

        /// <summary>Money: thousands separated, no decimals.</summary>
        public static string RialFormat = "#,0";

        /// <summary>Width of a column showing n characters (digits are narrower than letters).</summary>
        public static int SZ(int n, bool digits = true)
        {
            // Traced: SZ(10) is 10*8+12 = 92 pixels; SZ(10, false) is 10*10+12 = 112.
            return n * (digits ? 8 : 10) + 12;
        }

        /// <summary>Thousands separated with the given number of decimals.</summary>
        public static string GetDecimalFormat(int decimals)
        {
            // Traced: 2 decimals gives "#,0.00"; 0 or a negative count gives "#,0".
            return decimals <= 0 ? "#,0" : "#,0." + new string('0', decimals);
        }

        /// <summary>
        /// A Width of 0 or less keeps the column's current width. A computed (Col) column also gets
        /// a light gray background, so it looks different from the editable ones.
        /// </summary>
        static void Set(DataGridViewColumn c, bool Col, string Caption, int Width)
        {
            c.Visible = true;
            c.ReadOnly = Col;
            c.HeaderText = Caption;
            if (Width > 0)
                c.Width = Width;
            if (Col)
                c.DefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);
        }

        static void SetKeys(DataGridViewColumn c, CMP.CellKeyPress KeyPress)
        {
            // Only obneniaDataGridViewColumn takes a key filter, so KeyPress has no effect on any
            // other column type.
            obneniaDataGridViewColumn oc = c as obneniaDataGridViewColumn;
            if (oc != null)
                oc.CellKeyPress = KeyPress;
        }

        public static void SetHidenColumn(DataGridViewColumn c)
        {
            c.Visible = false;
        }

        public static void SetCustomizeColumn(DataGridViewColumn c, bool Col, string Caption, int Width = 0, CMP.CellKeyPress KeyPress = CMP.CellKeyPress.AllKeys)
        {
            Set(c, Col, Caption, Width);
            SetKeys(c, KeyPress);
        }

        public static void SetPriceColumn(DataGridViewColumn c, bool Col, string Caption, int Width = 0)
        {
            Set(c, Col, Caption, Width);
            // An empty session price format falls back to RialFormat; for example, 1234567 shows
            // as 1,234,567.
            c.DefaultCellStyle.Format = CMP.CurPriceFormat != "" ? CMP.CurPriceFormat : RialFormat;
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            SetKeys(c, CMP.CellKeyPress.DigitalOnly);
        }

        public static void SetAmountColumn(DataGridViewColumn c, bool Col, string Caption, int Width)
        {
            Set(c, Col, Caption, Width);
            // The number of decimals comes from the session's CMP.DecimalPoint, so 3 gives
            // "#,0.000".
            c.DefaultCellStyle.Format = GetDecimalFormat(CMP.DecimalPoint);
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            SetKeys(c, CMP.CellKeyPress.DigitalWithDecimalPoint);
        }

        public static void SetDateColumn(DataGridViewColumn c, bool Col, string Caption)
        {
            // The width fits 10 digits (92 pixels).
            Set(c, Col, Caption, SZ(10));
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        public static void SetBoolColomn(DataGridViewColumn c, bool Col, string Caption, int Width)
        {
            Set(c, Col, Caption, Width);
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>A code column whose code starts with the code in the ParentCode field.</summary>
        public static void SetCodeTextBoxColumn(DataGridViewColumn c, bool Col, string Caption, int Width, CMP.CellKeyPress KeyPress, string ParentCode)
        {
            SetCustomizeColumn(c, Col, Caption, Width, KeyPress);
            // ParentCode is set only on a DataGridViewMultiTextBoxColumn; any other type keeps
            // only the common settings.
            DataGridViewMultiTextBoxColumn mc = c as DataGridViewMultiTextBoxColumn;
            if (mc != null)
                mc.ParentCode = ParentCode;
        }

        public static void SetComboBoxColomn(DataGridViewColumn c, bool Col, string Caption, int Width, CMP.CellKeyPress KeyPress, string DisplayMember, string ValueMember, BindingSource DataSource)
        {
            SetCustomizeColumn(c, Col, Caption, Width, KeyPress);
            // The custom combo column is tried first. A column of neither type gets no display
            // member, value member or data source.
            obneniaDataGridViewComboBoxColumn oc = c as obneniaDataGridViewComboBoxColumn;
            DataGridViewComboBoxColumn wc = c as DataGridViewComboBoxColumn;
            if (oc != null)
            {
                oc.DisplayMember = DisplayMember;
                oc.ValueMember = ValueMember;
                oc.DataSource = DataSource;
            }
            else if (wc != null)
            {
                wc.DisplayMember = DisplayMember;
                wc.ValueMember = ValueMember;
                wc.DataSource = DataSource;
            }
        }

        public static void SetTextAndButtonColumn(DataGridViewColumn c, bool Col, string Caption, int Width, CMP.CellKeyPress KeyPress, int ButtonWidth, TextAndButtonControl.ButtonClick OnButtonClick)
        {
            SetCustomizeColumn(c, Col, Caption, Width, KeyPress);
            // Button width and click handler are set only on the custom text-and-button column.
            obneniaDataGridViewTextAndButtonColumn tc = c as obneniaDataGridViewTextAndButtonColumn;
            if (tc != null)
            {
                tc.ButtonWidth = ButtonWidth;
                tc.OnButtonClick = OnButtonClick;
            }
        }

        public static void SetTextAndButtonAndLabelColumn(DataGridViewColumn c, bool Col, string Caption, int Width, CMP.CellKeyPress KeyPress, int ButtonWidth, TextAndButtonAndLabelControl.ButtonClick OnButtonClick)
        {
            SetCustomizeColumn(c, Col, Caption, Width, KeyPress);
            // This is the same as the text-and-button setter, but for the column type that also
            // has a label.
            obneniaDataGridViewTextAndButtonAndLabelColumn tc = c as obneniaDataGridViewTextAndButtonAndLabelColumn;
            if (tc != null)
            {
                tc.ButtonWidth = ButtonWidth;
                tc.OnButtonClick = OnButtonClick;
            }
        }

        /// <summary>
        /// The common look of a grid: alternate rows in BackColor, the session's font and row
        /// height; with ShowSum a total row of the numeric columns under the grid.
        /// </summary>
        public static void SetDataGridView(DataGridView g, bool ShowSum, Color BackColor, bool AllowSort = true)
        {
            g.AlternatingRowsDefaultCellStyle.BackColor = BackColor;
            g.RowTemplate.Height = CMP.RowTemplateHeight;
            if (CMP.FontOfForm != null)
                g.Font = CMP.FontOfForm;
            g.AllowUserToResizeRows = false;
            g.RowHeadersWidth = 24;
            // The sort mode covers only the columns present at the time of the call, so columns
            // added later keep their own mode.
            foreach (DataGridViewColumn c in g.Columns)
                c.SortMode = AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            if (ShowSum)
                SumBar.Attach(g);
        }

        /// <summary>Lets a text box take only a decimal number.</summary>
        public static void DigitizeWithDecimalPoint(Control c)
        {
            // Each call adds another KeyPress handler, so the control should get it only once.
            c.KeyPress += (s, e) =>
            {
                // Both the culture's decimal separator and '.' count as a point. Only one point is
                // allowed: if the text already has either one, a second point is rejected.
                string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                bool point = e.KeyChar.ToString() == sep || e.KeyChar == '.';
                // Control keys such as Backspace and all digits pass. Anything else that is not
                // the first point, including '-', is swallowed by setting Handled.
                if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                    return;
                if (point && !((Control)s).Text.Contains(sep) && !((Control)s).Text.Contains("."))
                    return;
                e.Handled = true;
            };
        }
    }
}
