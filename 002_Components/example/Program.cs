using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Components;
using Telerik.WinControls.UI;
using VelmeVex.Controls.UI;

namespace ComponentsExample
{
    /// <summary>
    /// Opens one form with the Components controls that no module form uses: the tile start
    /// screen, the collapsible button panel, the Telerik-based grid and combo, the date-range
    /// setter, the two-column look-up combo and the price box. What the user does shows in the
    /// status line at the bottom.
    /// </summary>
    public class frmExample : Form
    {
        readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 24, BorderStyle = BorderStyle.Fixed3D };

        public frmExample()
        {
            Text = "Components example";
            ClientSize = new Size(1000, 720);
            // The settings a host writes (login and period selection) before the controls read them.
            CMP.xCurrentDate = "1403/05/10";
            CMP.xStartPeriod = "1403/01/01";
            CMP.xEndPeriod = "1403/12/29";
            CMP.CurPriceFormat = "#,##0";

            DataTable people = new DataTable("People");
            people.Columns.Add("xCode", typeof(int));
            people.Columns.Add("xName", typeof(string));
            people.Columns.Add("xCity", typeof(string));
            people.Rows.Add(1, "علی رضایی", "تهران");
            people.Rows.Add(2, "مريم كريمي", "شیراز");
            people.Rows.Add(3, "Sara Daneshvar", "Tabriz");
            people.Rows.Add(4, "حسین یزدانی", "یزد");

            // Tile start screen: clicking a tile (or Enter on the orange one) reports it.
            KPanorama panorama = new KPanorama { Location = new Point(10, 10), Size = new Size(620, 330), Name = "panorama" };
            panorama.UserName = "admin";
            for (int g = 0; g < 2; g++)
            {
                TileGroupElement group = new TileGroupElement { Text = g == 0 ? "Loan" : "Salary", ColumnsCount = 2, RowsCount = 2 };
                for (int i = 0; i < 4; i++)
                {
                    RadTileElement tile = new RadTileElement { Text = group.Text + " " + (i + 1), Row = i / 2, Column = i % 2 };
                    tile.Click += (s, e) => Report("tile clicked: " + ((RadTileElement)s).Text);
                    group.Items.Add(tile);
                }
                panorama.Groups.Add(group);
            }

            // Telerik-based grid over the table, with a digits-only code column.
            obneniaRadDataGridView radGrid = new obneniaRadDataGridView { Location = new Point(10, 350), Size = new Size(620, 150), Name = "radGrid" };
            radGrid.MasterTemplate.AutoGenerateColumns = false;
            radGrid.MasterTemplate.AllowAddNewRow = false;
            radGrid.Columns.Add(new obneniaRadDataGridViewColumn { FieldName = "xCode", HeaderText = "Code", CellKeyPress = CMP.CellKeyPress.DigitalOnly });
            radGrid.Columns.Add(new obneniaRadDataGridViewColumn { FieldName = "xName", HeaderText = "Name" });
            radGrid.Columns.Add(new obneniaRadDataGridViewColumn { FieldName = "xCity", HeaderText = "City" });
            radGrid.DataSource = new BindingSource(people.Copy(), "");

            // Date range: two Persian date boxes and the quick setter above them.
            // Sized as a designer sizes them: the boxes lay out their year, month and day on a size change.
            obneniaDateTextbox date1 = new obneniaDateTextbox { Location = new Point(650, 50), Size = new Size(120, 24), Name = "date1" };
            obneniaDateTextbox date2 = new obneniaDateTextbox { Location = new Point(650, 90), Size = new Size(120, 24), Name = "date2" };
            date1.TextChanged += (s, e) => Report("from " + date1.Date + " to " + date2.Date);
            date2.TextChanged += (s, e) => Report("from " + date1.Date + " to " + date2.Date);
            DateConciliator conciliator = new DateConciliator { Location = new Point(650, 10), Size = new Size(date1.Width + 75, 32), Datetb1 = date1, Datetb2 = date2, Name = "conciliator" };

            // Look-up combos over the same table.
            // The list is wider than the box (the second column takes the rest) and filters a BindingSource as you type.
            MultiColumnComboBox multi = new MultiColumnComboBox { Location = new Point(650, 140), Width = 200, DropDownWidth = 330, Name = "multi" };
            multi.DataSource = new BindingSource(people.Copy(), "");
            multi.DisplayMember = "xName";
            multi.DisplayMember2 = "xCity";
            multi.ValueMember = "xCode";
            multi.SelectedIndexChanged += (s, e) => Report("MultiColumnComboBox: " + multi.SelectedValue);

            obneniaMultiColumnComboBox radCombo = new obneniaMultiColumnComboBox { Location = new Point(650, 180), Size = new Size(330, 24), Name = "radCombo" };
            radCombo.DataSource = people;
            radCombo.DisplayMember = "xName";
            radCombo.ValueMember = "xCode";
            radCombo.SelectedIndexChanged += (s, e) => Report("obneniaMultiColumnComboBox: " + radCombo.SelectedValue);

            // Price box: grouped digits; the tooltip tells the amount in words.
            CalvezaPrice price = new CalvezaPrice { Location = new Point(650, 220), Width = 330, Name = "price", ShowTooltip = true };
            price.TextChanged += (s, e) => Report("price " + price.Price);

            // Collapsible menu group with two buttons.
            CollapsiblePanel panel = new CollapsiblePanel { Location = new Point(650, 260), Size = new Size(330, 130), Name = "panel" };
            panel.HeaderText = "Reports";
            for (int i = 0; i < 2; i++)
            {
                obneniaRadButton button = new obneniaRadButton { Text = "Report " + (i + 1), Location = new Point(10, 10 + i * 40), Size = new Size(150, 32) };
                button.Click += (s, e) => Report(((Control)s).Text + " clicked");
                panel.PanelContainer.Controls.Add(button);
            }

            Controls.AddRange(new Control[] { panorama, radGrid, conciliator, date1, date2, multi, radCombo, price, panel, status });
        }

        void Report(string text)
        {
            status.Text = text;
            Console.WriteLine(text);
        }

        // The host-form contract the grids call by reflection at their edges.
        public void NextControl(Control control) { SelectNextControl(control, true, true, true, true); }
        public void PreviousControl(Control control) { SelectNextControl(control, false, true, true, true); }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmExample());
        }
    }
}
