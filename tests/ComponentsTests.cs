/*
 * Exercises the 002_Components controls by building each in code, showing it on a real form
 * through Host, then driving it through key, click, text and binding entry points. Rows and Grid
 * give the combo, key-press and grid tests the same row shape: a three-column table behind a
 * BindingSource, bound by name to text columns. Nested subclasses ComboPro and Panorama expose
 * protected key and mouse handlers so tests can raise them directly. Static CMP values such as
 * xCurrentDate and CurPriceFormat are set before the control under test is built, and private
 * members are reached by reflection.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Components;
using Telerik.WinControls.UI;
using VelmeVex.Controls.UI;
using Xunit;

namespace Tests
{
    /// <summary>The controls of 002_Components, on a shown form under Mono + Xvfb.</summary>
    public class ComponentsTests
    {
        /// <summary>
        /// Shows the controls on a form kept off the taskbar and pumps pending messages once, so
        /// handles exist and bindings are applied before the test acts; callers dispose the form
        /// with using, which also disposes the controls it holds.
        /// </summary>
        static Form Host(params Control[] controls)
        {
            Form f = new Form { ShowInTaskbar = false };
            f.Controls.AddRange(controls);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Each name becomes one row with xRow numbered from 1 and xCode the same number as text,
        /// e.g. Rows("a", "b") gives (1, "a", "1") and (2, "b", "2"); the empty DataMember binds
        /// the table itself.
        /// </summary>
        static BindingSource Rows(params string[] names)
        {
            DataTable t = new DataTable("T");
            t.Columns.Add("xRow", typeof(int));
            t.Columns.Add("xName", typeof(string));
            t.Columns.Add("xCode", typeof(string));
            for (int i = 0; i < names.Length; i++) t.Rows.Add(i + 1, names[i], "" + (i + 1));
            return new BindingSource(t, "");
        }

        /// <summary>
        /// With AutoGenerateColumns off, only the three columns added below exist, each bound by
        /// name; only xCode gets the key-press mode under test, and the other two accept all keys.
        /// </summary>
        static obneniaDataGridView Grid(BindingSource bs, CMP.CellKeyPress codeKeys)
        {
            obneniaDataGridView g = new obneniaDataGridView { AutoGenerateColumns = false, DataSource = bs };
            foreach (string name in new[] { "xRow", "xName", "xCode" })
                g.Columns.Add(new obneniaDataGridViewTextBoxColumn { Name = name, DataPropertyName = name, CellKeyPress = name == "xCode" ? codeKeys : CMP.CellKeyPress.AllKeys });
            return g;
        }

        /// <summary>
        /// Each case lists characters that must pass and characters that must be refused, and
        /// Handled is expected true exactly for the refused ones; e.g. under DigitalOnly, '5' and
        /// '-' pass while 'a', '.' and '/' are dropped.
        /// </summary>
        [Theory]
        [InlineData(CMP.CellKeyPress.DigitalOnly, "5-", "a./")]
        [InlineData(CMP.CellKeyPress.DigitalWithDecimalPoint, "1.-n", "a/")]
        [InlineData(CMP.CellKeyPress.DigitalWithdivision, "9/", "-.a")]
        [InlineData(CMP.CellKeyPress.None, "aب1", "")]
        public void CellKeyPress_drops_the_characters_the_column_mode_refuses(CMP.CellKeyPress mode, string passes, string dropped)
        {
            obneniaDataGridView g = Grid(Rows("a"), mode);
            using (Host(g))
            {
                // The handler is called directly rather than through a typed key, so the current
                // cell is placed on xCode to pick the column whose mode is tested.
                g.CurrentCell = g.Rows[0].Cells["xCode"];
                foreach (char c in passes + dropped)
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(c);
                    g.DataGrid_OnCellKeyPress(g, e);
                    Assert.Equal(dropped.IndexOf(c) >= 0, e.Handled);
                }
            }
        }

        /// <summary>
        /// Exposes the protected OnKeyPress so a test can type one character at a time into the
        /// filter.
        /// </summary>
        class ComboPro : obneniaComboBoxPro { public void Type(char c) { OnKeyPress(new KeyPressEventArgs(c)); } }

        [Fact]
        public void ComboPro_filter_matches_both_spellings_of_yeh_and_kaf()
        {
            // Persian yeh typed matches rows written with Persian or Arabic yeh; Arabic kaf typed
            // matches rows written with Persian kaf.
            BindingSource bs = Rows("علی", "ولي", "کتاب", "بهرام");
            ComboPro combo = new ComboPro { DataSource = bs, DisplayMember = "xName", ValueMember = "xCode" };
            using (Host(combo))
            {
                // The filter is observed through bs, which after the key holds only the matching
                // rows.
                combo.Type('ی');
                Assert.Equal(new[] { "علی", "ولي" }, bs.Cast<DataRowView>().Select(r => (string)r["xName"]).ToArray());
                // Clearing the text starts the next search from an empty filter.
                combo.Text = "";
                combo.Type('ك');
                Assert.Equal("کتاب", ((DataRowView)bs[0])["xName"]);
                // A key that leaves no row, then Backspace: the list widens again.
                combo.Type('x');
                Assert.Equal(0, bs.Count);
                // '\b' is Backspace: removing the key that matched nothing brings back the single
                // kaf row.
                combo.Type('\b');
                Assert.Equal("کتاب", ((DataRowView)Assert.Single(bs.Cast<object>()))["xName"]);
            }
        }

        [Fact]
        public void ComboPro_WithEmptyRow_adds_the_empty_row_to_the_bound_table()
        {
            BindingSource bs = Rows("علی", "ولي");
            // The checks look at the underlying DataTable rather than the view: two rows bound
            // plus the empty row gives three, the last holding DBNull in xCode.
            ComboPro combo = new ComboPro { WithEmptyRow = true, DataSource = bs, DisplayMember = "xName", ValueMember = "xCode" };
            using (Host(combo))
            {
                DataTable t = (DataTable)bs.DataSource;
                Assert.Equal(3, t.Rows.Count);
                Assert.Equal(DBNull.Value, t.Rows[2]["xCode"]);
            }
        }

        [Fact]
        public void DateTextbox_reads_parts_and_validates_the_solar_calendar()
        {
            // With the current year at 1403, a one-digit year "2" is expected to read as 1402 and
            // a three-digit "399" as 1399.
            CMP.xCurrentDate = "1403/05/10";
            obneniaDateTextbox box = new obneniaDateTextbox();
            using (Host(box))
            {
                box.Date = "1403/06/31";
                Assert.Equal("1403/06/31", box.Date);
                box.tbYear.Text = "2";
                Assert.Equal("1402/06/31", box.Date);
                box.tbYear.Text = "399";
                Assert.Equal("1399/06/31", box.Date);
                // DateValidation is private and is reached by reflection; in the solar calendar
                // month 6 has 31 days, month 7 has 30, and there is no month 13.
                MethodInfo valid = typeof(obneniaDateTextbox).GetMethod("DateValidation", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.True((bool)valid.Invoke(box, null));
                box.Date = "1403/07/31";
                Assert.False((bool)valid.Invoke(box, null));
                box.Date = "1403/13/01";
                Assert.False((bool)valid.Invoke(box, null));
            }
        }

        [Fact]
        public void Conciliator_current_month_ends_on_the_month_last_day()
        {
            CMP.xCurrentDate = "1403/05/10";
            obneniaDateTextbox from = new obneniaDateTextbox(), to = new obneniaDateTextbox();
            DateConciliator conciliator = new DateConciliator { Datetb1 = from, Datetb2 = to };
            // cmnCurMonth is a private menu item reached by reflection; with the current date
            // 1403/05/10 the month runs from 1403/05/01 to 1403/05/31, since month 5 has 31 days.
            using (Host(from, to, conciliator))
            {
                ((ToolStripMenuItem)typeof(DateConciliator).GetField("cmnCurMonth", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(conciliator)).PerformClick();
                Assert.Equal("1403/05/01", from.Date);
                Assert.Equal("1403/05/31", to.Date);
            }
        }

        [Fact]
        public void RadButton_click_in_a_panel_beside_a_label_resets_the_other_buttons()
        {
            CollapsiblePanel panel = new CollapsiblePanel { Size = new System.Drawing.Size(330, 130) };
            obneniaRadButton first = new obneniaRadButton(), second = new obneniaRadButton { AccessibleName = "f" };
            // The panel holds a Label and two buttons; second starts with AccessibleName "f", and
            // clicking first is expected to clear it to empty.
            panel.PanelContainer.Controls.AddRange(new Control[] { new Label(), first, second });
            using (Host(panel))
            {
                first.PerformClick();
                Assert.Equal("", second.AccessibleName);
            }
        }

        [Fact]
        public void CalvezaPrice_groups_digits_and_says_the_amount_in_words()
        {
            // With the format "#,##0", the shown text groups thousands while Price keeps the bare
            // digits.
            CMP.CurPriceFormat = "#,##0";
            CalvezaPrice price = new CalvezaPrice();
            using (Host(price))
            {
                price.Text = "1234567";
                Assert.Equal("1,234,567", price.Text);
                Assert.Equal("1234567", price.Price);
            }
            // Num2Farsi is static and needs no form; Trim removes any spaces at the ends of the
            // words.
            Assert.Equal("یک هزار و دویست و پنجاه", CalvezaPrice.Num2Farsi("1250").Trim());
        }

        [Fact]
        public void Grid_Enter_follows_OrderColomns_and_insert_renumbers_xRow()
        {
            BindingSource bs = Rows("a", "b", "c");
            obneniaDataGridView g = Grid(bs, CMP.CellKeyPress.AllKeys);
            using (Host(g))
            {
                // OrderColomns lists xCode then xName; from xName, the last entry, Enter
                // navigation is expected to land on xCode.
                g.OrderColomns.Add(g.Columns["xCode"]);
                g.OrderColomns.Add(g.Columns["xName"]);
                // Any edit is ended before the current cell moves, so no cell is still editing
                // while it changes.
                g.EndEdit();
                g.CurrentCell = g.Rows[0].Cells["xName"];
                g.NavigateOrderColumns();
                Assert.Equal("xCode", g.CurrentCell.OwningColumn.Name);
                g.EndEdit();
                g.CurrentCell = g.Rows[1].Cells["xCode"];
                // The new row takes the current row's number 2 and is appended at the end of the
                // list, while b and c shift to 3 and 4, giving 1, 3, 4, 2 in list order.
                g.InsertRowBetweenRow();
                Assert.Equal(new[] { 1, 3, 4, 2 }, bs.Cast<DataRowView>().Select(r => (int)r["xRow"]).ToArray());
            }
        }

        [Fact]
        public void Grid_columns_open_their_own_editors_and_commit_under_Mono()
        {
            BindingSource bs = Rows("a");
            ((DataTable)bs.DataSource).Columns.Add("xPrice", typeof(string));
            ((DataTable)bs.DataSource).Columns.Add("xDate", typeof(string));
            // The two extra string columns back the price and date columns added after Grid's
            // three.
            obneniaDataGridView g = Grid(bs, CMP.CellKeyPress.AllKeys);
            g.Columns.Add(new CalvezaDataGridViewPriceTextBoxColumn { Name = "xPrice", DataPropertyName = "xPrice" });
            g.Columns.Add(new obneniaDataGridViewDateTextBoxColumn { Name = "xDate", DataPropertyName = "xDate" });
            g.Columns.Add(new obneniaDataGridViewTextAndButtonColumn { Name = "look", DataPropertyName = "xName" });
            using (Host(g))
            {
                // Ends any edit, moves to the named cell and starts editing if entering the cell
                // did not already do so, returning that column's own editing control.
                Func<string, Control> edit = name =>
                {
                    g.EndEdit();
                    g.CurrentCell = g.Rows[0].Cells[name];
                    if (!g.IsCurrentCellInEditMode) g.BeginEdit(true);
                    return g.EditingControl;
                };
                // Each call to edit first commits the previous editor through EndEdit, and the
                // final EndEdit commits the last, so the row ends with all three values; "look" is
                // bound to xName.
                Assert.IsType<CalvezaDataGridViewPriceTextBoxEditingControl>(edit("xPrice")).Text = "2500";
                Assert.IsType<obneniaDataGridViewDateTextBoxEditingControl>(edit("xDate")).Date = "1403/02/03";
                Assert.IsType<obneniaDataGridViewTextAndButtonEditingControl>(edit("look")).textbox1.Text = "Z9";
                g.EndEdit();
                DataRowView row = (DataRowView)bs[0];
                Assert.Equal(new object[] { "2500", "1403/02/03", "Z9" }, new[] { row["xPrice"], row["xDate"], row["xName"] });
            }
        }

        [Fact]
        public void RadGrid_Return_after_a_sorted_edit_moves_on_and_keeps_the_other_lines()
        {
            // The first line, which Mono's list puts in edit as it is bound, is committed when the grid leaves it.
            BindingSource bs = Rows("علی", "Sara", "حسین", "مريم");
            obneniaRadDataGridView g = new obneniaRadDataGridView { DataSource = bs };
            g.MasterTemplate.AllowAddNewRow = false;
            // The grid is used through its DataGridView base for sorting, cell access and the
            // editing control.
            DataGridView d = g;
            using (Host(g))
            {
                d.Sort(d.Columns["xName"], System.ComponentModel.ListSortDirection.Ascending);
                d.Focus();
                // d[1, 2] is the xName cell of the third row in sorted order.
                d.CurrentCell = d[1, 2];
                g.BeginEdit();
                d.EditingControl.Text = "Zed";
                // 0x100 is WM_KEYDOWN; passing Return through PreProcessMessage follows the
                // editor's own key path, as the message loop would.
                Message m = Message.Create(d.EditingControl.Handle, 0x100, (IntPtr)Keys.Return, IntPtr.Zero);
                d.EditingControl.PreProcessMessage(ref m);
                // Rows are compared in xRow order, so the sort does not affect the check: only the
                // edited row changed, and the current row moved on to the next line.
                Assert.Equal(new[] { "Zed", "Sara", "حسین", "مريم" }, bs.List.Cast<DataRowView>().OrderBy(r => r["xRow"]).Select(r => r["xName"]));
                Assert.Equal("مريم", d.CurrentRow.Cells["xName"].Value);
            }
        }

        class Panorama : KPanorama
        {
            /// <summary>
            /// Sends k through the protected ProcessCmdKey with a blank message.
            /// </summary>
            public void Key(Keys k) { Message m = new Message(); ProcessCmdKey(ref m, k); }
            /// <summary>
            /// Raises down, move and up with the left button, in that order, from (x, y) to (x +
            /// dx, y + dy).
            /// </summary>
            public void Drag(int x, int y, int dx, int dy)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x + dx, y + dy, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x + dx, y + dy, 0));
            }
        }

        [Fact]
        public void Panorama_tile_is_clicked_by_Enter()
        {
            Panorama panorama = new Panorama { Size = new System.Drawing.Size(600, 400) };
            TileGroupElement group = new TileGroupElement();
            RadTileElement tile = new RadTileElement { Text = "t" };
            int clicks = 0;
            tile.Click += (s, e) => clicks++;
            group.Items.Add(tile);
            panorama.Groups.Add(group);
            // After Focus, the single tile is expected to be the focused element.
            panorama.UserName = "admin";
            using (Host(panorama))
            {
                panorama.Focus();
                Assert.Same(tile, panorama.FocusedElement);
                // Return on the focused tile is expected to raise its Click exactly once.
                panorama.Key(Keys.Return);
                Assert.Equal(1, clicks);
            }
        }

        [Fact]
        public void Panorama_drag_on_the_title_bar_moves_the_form()
        {
            Panorama panorama = new Panorama { Size = new System.Drawing.Size(600, 400) };
            using (Form f = Host(panorama))
            {
                System.Drawing.Point form = f.Location, control = panorama.Location;
                // The drag starts at (100, 10), near the control's top edge, and moves by (30,
                // 20); the form is expected to move by the same offset while the panorama keeps
                // its place inside the form.
                panorama.Drag(100, 10, 30, 20);
                Assert.Equal(new System.Drawing.Point(form.X + 30, form.Y + 20), f.Location);
                Assert.Equal(control, panorama.Location);
            }
        }
    }
}
