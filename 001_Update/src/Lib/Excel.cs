using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace Lib
{
    /// <summary>
    /// Spreadsheet files (.xlsx): a grid written out as shown, and the first sheet read back as
    /// a table whose columns are the headers of its first row.
    /// </summary>
    public class Excel
    {
        public Excel()
        {
        }

        /// <summary>Writes the visible columns of the grid, headers first, to Path.</summary>
        public static void Export(DataGridView Grid, string Path)
        {
            DataGridViewColumn[] cols = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
            using (XLWorkbook wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.Worksheets.Add("Sheet1");
                ws.RightToLeft = Grid.RightToLeft == RightToLeft.Yes;
                for (int i = 0; i < cols.Length; i++)
                    ws.Cell(1, i + 1).Value = cols[i].HeaderText;
                int row = 2;
                foreach (DataGridViewRow r in Grid.Rows)
                {
                    if (r.IsNewRow)
                        continue;
                    for (int i = 0; i < cols.Length; i++)
                    {
                        object v = r.Cells[cols[i].Index].Value;
                        if (v is bool || v is DateTime || IsNumber(v))
                            ws.Cell(row, i + 1).Value = v;
                        else if (v != null && v != DBNull.Value)
                            ws.Cell(row, i + 1).SetValue(v.ToString()); // a text: given as Value, one that looks like a time (a TimeSpan's) was kept as a number
                    }
                    row++;
                }
                wb.SaveAs(Path);
            }
        }

        static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is decimal || v is double || v is float || v is byte;
        }

        /// <summary>The first sheet of Path: a text column per header of row 1 (its caption; a header met again, or none,
        /// names its column by its place), a row per later used row.</summary>
        public static DataTable Read(string Path)
        {
            DataTable dt = new DataTable();
            using (XLWorkbook wb = new XLWorkbook(Path))
            {
                IXLWorksheet ws = wb.Worksheets.First();
                IXLRange used = ws.RangeUsed();
                if (used == null)
                    return dt;
                int first = used.FirstColumn().ColumnNumber(), last = used.LastColumn().ColumnNumber();
                int top = used.FirstRow().RowNumber(), bottom = used.LastRow().RowNumber();
                for (int c = first; c <= last; c++)
                {
                    string name = ws.Cell(top, c).GetString().Trim(), header = name;
                    if (name == "" || dt.Columns.Contains(name))
                        name = "Column" + c;
                    dt.Columns.Add(name, typeof(string)).Caption = header;
                }
                for (int r = top + 1; r <= bottom; r++)
                {
                    DataRow row = dt.NewRow();
                    bool any = false;
                    for (int c = first; c <= last; c++)
                    {
                        string s = ws.Cell(r, c).GetFormattedString().Trim();
                        if (s == "")
                            continue;
                        row[c - first] = s;
                        any = true;
                    }
                    if (any)
                        dt.Rows.Add(row);
                }
            }
            return dt;
        }
    }
}
