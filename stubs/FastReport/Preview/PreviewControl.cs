// Stand-in for FastReport (not the real renderer): the preview of a report, a plain view of its
// parameters and of each registered data source in a grid, with a Print button.
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FastReport.Preview
{
    public class PreviewControl : UserControl
    {
        public Report Report { get; private set; }

        public PreviewControl(Report report)
        {
            Report = report;
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            if (report.Parameters.Count > 0)
            {
                TextBox t = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both };
                t.Lines = report.Parameters.Select(p => p.Name + ": " + p.Value).ToArray();
                TabPage page = new TabPage("Parameters");
                page.Controls.Add(t);
                tabs.TabPages.Add(page);
            }
            foreach (var d in report.DataSources)
            {
                DataGridView g = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = new DataView(d.Value) };
                TabPage page = new TabPage(d.Key) { Name = d.Key };
                page.Controls.Add(g);
                tabs.TabPages.Add(page);
            }
            ToolStrip bar = new ToolStrip { Dock = DockStyle.Top };
            bar.Items.Add("Print", null, (s, e) => Report.Print());
            Controls.Add(tabs);
            Controls.Add(bar);
        }
    }
}
