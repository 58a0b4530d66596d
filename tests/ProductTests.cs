using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lib;
using Product;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A company database from the build's template with a period, the default user logged in, and
    /// the goods the formulas use: product P (kind 3), items A and B, by-product D, combined good M (kind 6).
    /// </summary>
    public class ProductCompanyDb : IDisposable
    {
        public readonly Credential Crd = new Credential { Server = "(local)", Database = "master" };
        public readonly bool Created;
        public readonly Exception Error = new Exception();
        public int P, A, B, D, M;

        public ProductCompanyDb()
        {
            string bak = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Data", "Empty", "accBak.bak");
            Exception error = Error;
            Created = DataTier.CreateNewDb("_ProductTest", Path.GetFullPath(bak), Path.GetTempPath(), Crd.ConnectionString, "Loan", "1395", ref error);
            Error = error;
            Crd.Database = "_ProductTest$1395";
            if (!Created)
                return;
            Run("insert into tPeriod(xName, xStartDate, xEndDate) values ('1395', '1395/01/01', '1395/12/29'); " +
                "update _registry set xValue = (select max(x_) from tPeriod)::varchar where xUser_ = 0 and xRegister_Name = 'xPeriod_'; " +
                "insert into tMatter(xMatterCode, xMatterName, xUnit_, xMatterKind_, xBuyPrice) values " +
                "('P1', 'Cake', 1, 3, 0), ('A1', 'Flour', 2, 1, 1000), ('B1', 'Sugar', 2, 1, 300), ('D1', 'Crumbs', 2, 1, 50), ('M1', 'Gift box', 1, 6, 0)");
            DataTable t = Query("select x_, xMatterCode from tMatter order by x_");
            int Id(string code) => (int)t.Select("xMatterCode = '" + code + "'")[0]["x_"];
            P = Id("P1"); A = Id("A1"); B = Id("B1"); D = Id("D1"); M = Id("M1");
        }

        /// <summary>Ends the session, so fixtures made later don't run on this database.</summary>
        public void Dispose()
        {
            Login.CrdBase = null;
        }

        public DataTable Query(string sql)
        {
            DataTable dt = new DataTable();
            new SqlDataAdapter(sql, Crd.ConnectionString).Fill(dt);
            return dt;
        }

        public void Run(string sql)
        {
            using (SqlConnection c = new SqlConnection(Crd.ConnectionString))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }
    }

    /// <summary>frmProduct (formulas) and frmProductFind, shown under Xvfb and driven as a user would.</summary>
    public class ProductTests : IClassFixture<ProductCompanyDb>, IDisposable
    {
        readonly ProductCompanyDb db;

        public ProductTests(ProductCompanyDb db)
        {
            this.db = db;
            Assert.True(db.Created, db.Error.ToString());
            Assert.True(Login.LogIn(db.Crd, "مدير", "123"));
            db.Run("delete from tProduct");
        }

        /// <summary>A formula form a failed test left open is disposed, so no later test finds it on screen.</summary>
        public void Dispose()
        {
            foreach (frmProduct f in Application.OpenForms.OfType<frmProduct>().ToArray())
                f.Dispose();
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// While it lives, answers on the UI thread each window that opens as a user would: the goods
        /// list picks the next of codes (a null code cancels it), a Lib.frmDialog list its third row, the
        /// find dialog searches find, and any other window (a message) is closed (counted in Closed).
        /// </summary>
        sealed class Answerer : IDisposable
        {
            readonly System.Collections.Generic.Queue<string> codes;
            readonly string find;
            readonly Form[] open = Application.OpenForms.Cast<Form>().ToArray();
            readonly System.Collections.Generic.HashSet<Form> answered = new System.Collections.Generic.HashSet<Form>();
            readonly System.Threading.Thread watch;
            volatile bool stop;
            public int Closed;

            public Answerer(string find, params string[] codes)
            {
                this.find = find;
                this.codes = new System.Collections.Generic.Queue<string>(codes);
                watch = new System.Threading.Thread(() =>
                {
                    while (!stop)
                    {
                        System.Threading.Thread.Sleep(200);
                        try
                        {
                            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                                if (!open.Contains(f) && f.IsHandleCreated && f.Visible && answered.Add(f))
                                    f.BeginInvoke((Action)(() => Answer(f)));
                        }
                        catch (InvalidOperationException) { }
                    }
                });
                watch.Start();
            }

            void Answer(Form f)
            {
                if (f is Accounting.frmMatterList && codes.Count > 0)
                {
                    string code = codes.Dequeue();
                    if (code == null) { f.Close(); return; }
                    Field<TextBox>(f, "tbSearch").Text = code;
                    OkOf(f).PerformClick();
                }
                else if (f is frmDialog)
                {
                    DataGridView g = f.Controls.OfType<DataGridView>().First();
                    g.CurrentCell = g.Rows[2].Cells[0];
                    OkOf(f).PerformClick();
                }
                else if (f is frmProductFind)
                {
                    Field<TextBox>(f, "tbAccountNo").Text = find;
                    Field<Button>(f, "btnOk").PerformClick();
                }
                else
                {
                    Closed++;
                    f.Close();
                }
            }

            static Button OkOf(Form f)
            {
                return f.Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<Button>().First();
            }

            public void Dispose()
            {
                for (int i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                stop = true;
                watch.Join();
            }
        }

        frmProduct Open(frmProduct.ProductKind kind, bool linesInGrid = false)
        {
            frmProduct f = new frmProduct(kind, -1);
            // Define types the lines through the navigators (NotWorkInGrid), ItemsGrid_ in the grid.
            Field<obneniaNavigator>(f, "NvgtrDetails").NotWorkInGrid = Field<obneniaNavigator>(f, "obneniaNavigator2").NotWorkInGrid = !linesInGrid;
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>A new formula for product, not saved: overhead 500, items A1 × 2 and B1 × 3 picked from the goods list and priced by the price type "buy price", by-product D1.</summary>
        void Define(frmProduct f, int product)
        {
            obneniaNavigator nav = f.Navigator, details = Field<obneniaNavigator>(f, "NvgtrDetails"), derives = Field<obneniaNavigator>(f, "obneniaNavigator2");
            using (new Answerer(null))
            {
                nav.btnInsert_Click(null, null);
                Field<Accounting.SelectMatter>(f, "cmxMatterCode").SelectedValue = product;
                Field<Accounting.SelectMatter>(f, "cmxMatterCode").DataBindings[0].WriteValue();
                nav["xExpense"] = 500;
                foreach (var line in new[] { Tuple.Create(db.A, 2m), Tuple.Create(db.B, 3m) })
                {
                    details.btnInsert_Click(null, null);
                    details.Bindingsrc.Position = details.Bindingsrc.Count - 1;
                    details["xMatter_"] = line.Item1;
                    details["xAmount"] = line.Item2;
                    details.EndEdit();
                    f.GetType().GetMethod("dgvtbcxPriceTypeName_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { "", 0 });
                }
                derives.btnInsert_Click(null, null);
                derives["xMatter_"] = db.D;
                derives["xAmount"] = 1m;
                derives.EndEdit();
            }
        }

        /// <summary>Lets the UI run until done holds (at most 10 s).</summary>
        static void Until(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void ProductionFormula_SavesItemsByProductAndFinishedValue_AndRefusesSecondForSameProduct()
        {
            frmProduct f = Open(frmProduct.ProductKind.Product);
            Define(f, db.P);
            f.Navigator.btnSave_Click(null, null);
            Assert.Equal(obneniaNavigator.SaveResult.SavedSuccesfully, f.Navigator.SaveStatus);
            DataTable p = db.Query("select x_, xFinalValue, xExpense from tProduct where xMatter_ = " + db.P);
            Assert.Equal(1, p.Rows.Count);
            Assert.Equal(2 * 1000 + 3 * 300 + 500L, Convert.ToInt64(p.Rows[0]["xFinalValue"]));
            Assert.Equal("1000,300", string.Join(",", db.Query("select xPrice from tProductDetails where xProduct_ = " + p.Rows[0]["x_"] + " order by x_").Rows.Cast<DataRow>().Select(r => r[0])));
            Assert.Equal(db.D, db.Query("select xMatter_ from tProductDerives where xProduct_ = " + p.Rows[0]["x_"]).Rows[0][0]);

            f.Close();
            f = Open(frmProduct.ProductKind.Product);
            Define(f, db.P);
            using (new Answerer(null))
                f.Navigator.btnSave_Click(null, null);
            Assert.Equal(obneniaNavigator.SaveResult.Canceled, f.Navigator.SaveStatus);
            Assert.Equal(1, db.Query("select x_ from tProduct where xMatter_ = " + db.P).Rows.Count);
            f.Close();
        }

        /// <summary>After a save the form starts the next formula: refresh drops that untouched one without a question and shows the saved one.</summary>
        [Fact]
        public void ProductionFormula_RefreshAfterSave_AsksNothingAndShowsTheSavedFormula()
        {
            frmProduct f = Open(frmProduct.ProductKind.Product);
            Define(f, db.P);
            f.Navigator.btnSave_Click(null, null);
            Answerer a;
            using (a = new Answerer(null))
                f.Navigator.btnRefresh_Click(null, null);
            Assert.Equal(0, a.Closed);
            Assert.False(f.Navigator.Editable);
            Assert.Equal(db.P, f.Navigator["xMatter_"]);
            f.Close();
        }

        /// <summary>A new formula's product list loaded again (its list dialog's بازخواني, or a product made there) leaves it with no product, as it was.</summary>
        [Fact]
        public void NewFormula_ProductListReloaded_KeepsNoProduct()
        {
            frmProduct f = Open(frmProduct.ProductKind.Product);
            f.Navigator.btnInsert_Click(null, null);
            Accounting.SelectMatter product = Field<Accounting.SelectMatter>(f, "cmxMatterCode");
            product.RefreshSelectCode();
            product.DataBindings[0].WriteValue();   // the box left
            Assert.Equal(DBNull.Value, f.Navigator["xMatter_"]);
            f.Close();
        }

        /// <summary>A mouse click on a grid cell, as the grid gets it from the window system.</summary>
        static void Click(DataGridView g, int col, int row)
        {
            g.Focus();
            System.Drawing.Rectangle r = g.GetCellDisplayRectangle(col, row, false);
            MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g, new object[] { m });
            Application.DoEvents();
        }

        /// <summary>Keys typed into the focused control: a key-down message (pre-processed as the message loop does), then its character.</summary>
        static void Type(Form f, string text)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (char ch in text)
            {
                Control c = f.ActiveControl;
                while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null) c = ((ContainerControl)c).ActiveControl;
                Message m = Message.Create(c.Handle, 0x100, (IntPtr)(ch == '\r' ? Keys.Enter : (Keys)char.ToUpper(ch)), IntPtr.Zero);
                if (!c.PreProcessMessage(ref m))
                    foreach (Message k in new[] { m, Message.Create(c.Handle, 0x102, (IntPtr)ch, IntPtr.Zero) }) wndProc.Invoke(c, new object[] { k });
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Lines typed in the items grid: entering it adds a line, whose code cell opens the goods list (A1
        /// picked); the lines' new button adds another, whose list is closed and whose code is typed (B1,
        /// Enter); then its amount cell and line 1 are clicked.
        /// </summary>
        [Fact]
        public void ItemsGrid_LinesPickedFromTheListAndTypedByCode()
        {
            frmProduct f = Open(frmProduct.ProductKind.Product, true);
            DataGridView g = Field<DataGridView>(f, "calvezaDatagrid1");
            using (new Answerer(null, "A1"))
            {
                f.Navigator.btnInsert_Click(null, null);
                Field<Accounting.SelectMatter>(f, "cmxMatterCode").SelectedValue = db.P;
                Field<Accounting.SelectMatter>(f, "cmxMatterCode").DataBindings[0].WriteValue();
                Click(g, 1, 0);
                Until(() => (g[1, 0].Value ?? "").ToString() == "A1");
                Field<obneniaNavigator>(f, "NvgtrDetails").btnInsert_Click(null, null);
                Click(g, 1, 1);
                Until(() => g.EditingControl != null && Application.OpenForms.Count == 1);
                Type(f, "B1\r");
                Click(g, 5, 1);
                Click(g, 1, 0);
            }
            // a line deleted waits for the formula's save
            Field<BindingSource>(f, "bsProductDetails").Position = 0;
            using (Timer t = new Timer { Interval = 200, Enabled = true })
            {
                t.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().ToList()) if (m.GetType().FullName.Contains("MessageBox")) m.AcceptButton.PerformClick(); };
                Field<obneniaNavigator>(f, "NvgtrDetails").btnDelete_Click(null, null);
            }
            Assert.Equal(0, db.Query("select * from tProduct").Rows.Count);
            f.Navigator.btnSave_Click(null, null);
            Assert.False(f.IsDisposed);
            Assert.Equal(new object[] { db.B }, db.Query("select xMatter_ from tProductDetails order by x_").Rows.Cast<DataRow>().Select(r => r[0]));
            f.Close();
        }

        /// <summary>
        /// Lines typed in the grid keep their codes: line 1 picked from the list (A1) with its amount ended by Enter and
        /// its price type's button; line 2's list cancelled and B1 picked with the code cell's button; a third line's
        /// list cancelled and line 1 clicked (the empty line goes). An empty by-product line is dropped by the save.
        /// </summary>
        [Fact]
        public void ItemsGrid_LinesKeepTheirCodes_AndAnEmptyByProductLineIsDropped()
        {
            frmProduct f = Open(frmProduct.ProductKind.Product, true);
            DataGridView g = Field<DataGridView>(f, "calvezaDatagrid1");
            obneniaNavigator details = Field<obneniaNavigator>(f, "NvgtrDetails");
            Action button = () => ((Components.TextAndButtonControl)g.EditingControl).button1.PerformClick();
            using (new Answerer(null, "A1", null, "B1", null))
            {
                f.Navigator.btnInsert_Click(null, null);
                Field<Accounting.SelectMatter>(f, "cmxMatterCode").SelectedValue = db.P;
                Field<Accounting.SelectMatter>(f, "cmxMatterCode").DataBindings[0].WriteValue();
                Click(g, 1, 0);
                Click(g, 5, 0);
                Type(f, "2\r");
                button();
                Assert.Equal(Field<DataGridViewColumn>(f, "dgvtbcxPriceTypeName").Index, g.CurrentCell.ColumnIndex);
                details.btnInsert_Click(null, null);
                Click(g, 1, 1);
                button();
                Click(g, 5, 1);
                Type(f, "3\r");
                button();
                details.btnInsert_Click(null, null);
                Click(g, 1, 2);
                Click(g, 5, 0);
                Assert.Equal(new object[] { "A1", "B1" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Field<obneniaNavigator>(f, "obneniaNavigator2").btnInsert_Click(null, null);
                f.Navigator.btnSave_Click(null, null);
            }
            Assert.Equal(obneniaNavigator.SaveResult.SavedSuccesfully, f.Navigator.SaveStatus);
            Assert.Equal(2 * 1000 + 3 * 300L, Convert.ToInt64(db.Query("select xFinalValue from tProduct").Rows[0][0]));
            Assert.Equal(new object[] { db.A, db.B }, db.Query("select xMatter_ from tProductDetails order by x_").Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(0, db.Query("select * from tProductDerives").Rows.Count);
            f.Close();
        }

        /// <summary>With no formula shown, the lines' جديد adds no line (there is no formula to hold it) and ends nothing.</summary>
        [Fact]
        public void ItemsNew_WithNoFormula_AddsNoLine()
        {
            frmProduct f = Open(frmProduct.ProductKind.Product, true);
            Field<obneniaNavigator>(f, "NvgtrDetails").Items.Cast<ToolStripItem>().First(i => i.Text == "جديد").PerformClick();
            Assert.Empty(Field<BindingSource>(f, "bsProductDetails"));
            f.Close();
        }

        /// <summary>A formula deleted is reported as done, with no error, and the form shows the formula now at its place.</summary>
        [Fact]
        public void Delete_ShowsTheFormulaNowAtItsPlace()
        {
            object first = db.Query("insert into tProduct(xMatter_) values (" + db.P + "), (" + db.P + "); select min(x_) from tProduct").Rows[0][0];
            frmProduct f = Open(frmProduct.ProductKind.Product);
            int shown = 0;
            using (Timer t = new Timer { Interval = 200, Enabled = true })
            {
                t.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(x => x.GetType().FullName.Contains("MessageBox")).ToList()) { shown++; m.AcceptButton.PerformClick(); } };
                f.Navigator.btnDelete_Click(null, null);
            }
            Assert.Equal(1, shown);
            Assert.Equal(first, f.Navigator["x_"]);
            Assert.Equal(1, db.Query("select * from tProduct").Rows.Count);
            f.Close();
        }

        [Fact]
        public void ProductFind_FindsFormulaByProductName()
        {
            frmProduct f = Open(frmProduct.ProductKind.Product);
            Define(f, db.P);
            f.Navigator.btnSave_Click(null, null);
            f.Close();
            f = Open(frmProduct.ProductKind.Product);
            f.Navigator.btnFirst_Click(null, null);
            using (new Answerer("Cake"))
                f.Navigator.Items.Cast<ToolStripItem>().First(i => i.Text == "جستجو").PerformClick();
            Assert.Equal(db.P, f.Navigator["xMatter_"]);
            Assert.Equal(3400L, f.Navigator["xFinalValue"]);
            f.Close();
        }

        [Fact]
        public void CombinedGoodsFormula_ListsOnlyCombinedGoods()
        {
            frmProduct f = Open(frmProduct.ProductKind.MergedMatter);
            Assert.Equal("فرمول کالاهای ترکیبی", f.Text);
            DataView list = (DataView)Field<Accounting.SelectMatter>(f, "cmxMatterCode").Bindingsrc.List;
            Assert.Equal(new object[] { db.M }, list.Cast<DataRowView>().Select(r => r["x_"]).ToArray());
            f.Close();
        }
    }
}
