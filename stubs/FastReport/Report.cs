// Stand-in for FastReport (not the real renderer): a report is a set of named data sources and
// parameters. Load reads the parameters a .frx file declares; Show previews the registered data
// in a plain window; Print prints it as text lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using FastReport.Data;

namespace FastReport
{
    public class Report : IDisposable
    {
        readonly List<KeyValuePair<string, DataTable>> data = new List<KeyValuePair<string, DataTable>>();

        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        /// <summary>The .frx file loaded ("" for none).</summary>
        public string FileName { get; private set; } = "";

        /// <summary>The registered data sources, by name, in the order they were registered.</summary>
        public IList<KeyValuePair<string, DataTable>> DataSources
        {
            get { return data.AsReadOnly(); }
        }

        /// <summary>
        /// Loads a report file: its declared parameters (Parameter elements with a Name and an
        /// optional Value) become the report's parameters.
        /// </summary>
        public void Load(string fileName)
        {
            Parameters.Clear();
            foreach (Parameter p in Utils.FrxReader.ReadParameters(fileName))
                Parameters.Add(p);
            FileName = fileName;
        }

        public void RegisterData(DataTable data, string name)
        {
            this.data.RemoveAll(x => x.Key == name);
            this.data.Add(new KeyValuePair<string, DataTable>(name, data));
        }

        /// <summary>
        /// Registers rows (a DataRowCollection or any list of DataRows) as one data source.
        /// </summary>
        public void RegisterData(IEnumerable data, string name)
        {
            DataRow[] rows = data.Cast<DataRow>().ToArray();
            DataTable dt = rows.Length > 0 ? rows[0].Table.Clone() : new DataTable(name);
            foreach (DataRow r in rows)
                dt.ImportRow(r);
            RegisterData(dt, name);
        }

        /// <summary>
        /// Sets a parameter's value, adding the parameter when the report does not declare it.
        /// </summary>
        public void SetParameterValue(string complexName, object value)
        {
            Parameter p = Parameters.FindByName(complexName);
            if (p == null)
                Parameters.Add(p = new Parameter(complexName));
            p.Value = value;
        }

        /// <summary>
        /// Opens the preview window of the registered data and waits until it is closed.
        /// </summary>
        public void Show()
        {
            using (Form f = new Form())
            {
                f.Text = FileName == "" ? "Preview" : System.IO.Path.GetFileNameWithoutExtension(FileName);
                f.Size = new Size(800, 600);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.Controls.Add(new Preview.PreviewControl(this) { Dock = DockStyle.Fill });
                f.ShowDialog();
            }
        }

        /// <summary>The text the report prints: its parameters, then each data source as rows.</summary>
        public IEnumerable<string> TextLines()
        {
            foreach (Parameter p in Parameters)
                yield return p.Name + ": " + p.Value;
            foreach (var d in data)
            {
                yield return "";
                yield return d.Key;
                yield return string.Join(" | ", d.Value.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                foreach (DataRow r in d.Value.Rows)
                    if (r.RowState != DataRowState.Deleted)
                        yield return string.Join(" | ", r.ItemArray.Select(v => Convert.ToString(v)));
            }
        }

        /// <summary>
        /// Prints the report's text on PrintSettings.Printer (the default printer when empty),
        /// PrintSettings.Copies times. False when nothing could be printed.
        /// </summary>
        public bool Print()
        {
            List<string> lines = TextLines().ToList();
            int next = 0;
            using (PrintDocument doc = new PrintDocument())
            using (Font font = new Font(FontFamily.GenericMonospace, 9))
            {
                if (!string.IsNullOrEmpty(PrintSettings.Printer))
                    doc.PrinterSettings.PrinterName = PrintSettings.Printer;
                if (!doc.PrinterSettings.IsValid)
                    return false;
                doc.PrinterSettings.Copies = (short)Math.Max(1, PrintSettings.Copies);
                doc.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top, h = font.GetHeight(e.Graphics);
                    while (next < lines.Count && y + h <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += h;
                    }
                    e.HasMorePages = next < lines.Count;
                };
                doc.Print();
            }
            return true;
        }

        public void Dispose()
        {
        }
    }
}
