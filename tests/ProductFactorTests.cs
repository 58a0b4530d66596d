/*
 * Tests the production voucher form against a restored company database that holds one product
 * formula. Each test opens the form and starts a voucher, then picks the product. It copies the
 * formula's items with the form's first private shortcut and saves, then checks the grid tables,
 * the price boxes and the rows written. ProductFactorDb is a class fixture built once for all
 * tests, so tests that add products drop them again in finally blocks. The form field holds the
 * single open form: Open disposes the previous one, and Dispose ends the login so the next test
 * starts without a session.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lib;
using Xunit;

namespace Tests
{
    /// <summary>A company database with a product whose formula consumes two goods and gives one by-product.</summary>
    public class ProductFactorDb
    {
        /// <summary>
        /// Starts on master; the constructor switches to the restored database once it exists.
        /// </summary>
        public readonly Credential Crd = new Credential { Server = "(local)", Integrity = false, SQLUID = "sa", SQLPWD = "sa", Database = "master" };
        /// <summary>
        /// The id of the product row (tProduct.x_) whose formula the tests pick, read from the
        /// batch's last select.
        /// </summary>
        public readonly int Formula;

        public ProductFactorDb()
        {
            string bak = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Data", "Empty", "accBak.bak"));
            Exception error = null;
            Assert.True(DataTier.CreateNewDb("_ProductFactor", bak, Path.GetTempPath(), Crd.ConnectionString, "Loan", "1395", ref error), error?.ToString());
            Crd.Database = "_ProductFactor$1395";
            // One batch sets the current period in the registry and adds two goods with buy prices
            // 120 and 75, the product and a by-product. The formula takes 2 of the first good and
            // 0.5 of the second per unit of product, gives 0.1 of the by-product, and carries 35
            // of expense per unit.
            Formula = Convert.ToInt32(DataTier.GetTableData(
                "insert into _registry (xUser_, xRegister_Name, xValue, xIsSystem) values (0, 'xCurPeriodStartDate', '1395/01/01', 0), (0, 'xCurPeriodEndDate', '1395/12/29', 0);" +
                "insert into tMatter (xMatterCode, xMatterName, xUnit_, xMatterKind_, xBuyPrice) values ('m1', 'flour', 1, 1, 120), ('m2', 'sugar', 1, 1, 75), ('p1', 'cake', 1, 3, 0), ('d1', 'crumbs', 1, 1, 20);" +
                "insert into tProduct (xMatter_, xAmount, xExpense) select x_, 1, 35 from tMatter where xMatterCode = 'p1';" +
                "insert into tProductDetails (xProduct_, xMatter_, xAmount, xDepot_) select p.x_, m.x_, case m.xMatterCode when 'm1' then 2 else 0.5 end, 0 from tProduct p, tMatter m where m.xMatterCode in ('m1', 'm2');" +
                "insert into tProductDerives (xProduct_, xMatter_, xAmount, xDepot_) select p.x_, m.x_, 0.1, 0 from tProduct p, tMatter m where m.xMatterCode = 'd1';" +
                "select x_ from tProduct", Crd.ConnectionString).Rows[0][0]);
        }
    }

    public class ProductFactorTests : IClassFixture<ProductFactorDb>, IDisposable
    {
        readonly ProductFactorDb db;
        /// <summary>
        /// Shared by Open, Find, Save and Dispose; holds the form the current test is driving.
        /// </summary>
        Product.frmProductFactor form;

        public ProductFactorTests(ProductFactorDb db)
        {
            this.db = db;
            Assert.True(Login.LogIn(db.Crd, "مدير", "123"));
        }

        public void Dispose()
        {
            form?.Dispose();
            // Clearing the login base and current user leaves no session behind for the next
            // test's login.
            Login.CrdBase = null;
            Util.xCurUser_ = -1;
        }

        Product.frmProductFactor Open(string xFactor_ = null)
        {
            form?.Dispose();
            // With an id the form opens on that saved voucher; without one it opens in its default
            // state.
            form = xFactor_ == null ? new Product.frmProductFactor() : new Product.frmProductFactor(xFactor_);
            form.Show();
            return form;
        }

        T Find<T>(string name) where T : Control
        {
            // Searches nested controls; indexing [0] throws when no control has the name, and the
            // cast throws when the type differs.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Saves, closing the (modal) message box a refused save shows.</summary>
        obneniaNavigator.SaveResult Save()
        {
            using (Timer t = new Timer { Interval = 300 })
            {
                // Modal forms, such as a refused save's message box, are closed; the timer only
                // ticks while such a box's own loop pumps messages.
                t.Tick += (s, a) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => {  f.Close(); });
                t.Start();
                // The timer is disposed when the using block ends, right after the save returns,
                // so it cannot close forms in later steps.
                form.Navigator.btnSave_Click(null, null);
            }
            return form.Navigator.SaveStatus;
        }

        static DataTable Rows(string sql)
        {
            return DataTier.GetTableData(sql, CommandType.Text);
        }

        /// <summary>A new product of that code and name whose formula is one unit of the good; its formula's id.</summary>
        static int NewFormula(string code, string name, string good)
        {
            // Inserts the product as matter kind 3, its product row with amount 1 and no expense,
            // and one unit of the good. max(p.x_) takes the product just added and min(m.x_) one
            // matter of the good's code. The id returned is the new product row's.
            return Convert.ToInt32(Rows("insert into tMatter (xMatterCode, xMatterName, xUnit_, xMatterKind_) values ('" + code + "', '" + name + "', 1, 3);" +
                "insert into tProduct (xMatter_, xAmount, xExpense) select x_, 1, 0 from tMatter where xMatterCode = '" + code + "';" +
                "insert into tProductDetails (xProduct_, xMatter_, xAmount, xDepot_) select max(p.x_), min(m.x_), 1, 0 from tProduct p, tMatter m where m.xMatterCode = '" + good + "';" +
                "select max(x_) from tProduct").Rows[0][0]);
        }

        /// <summary>Drops a product NewFormula made, with its formula and vouchers.</summary>
        static void DropFormula(int formula, string code)
        {
            // Vouchers of the product are deleted first, then the product and its matter.
            Rows("delete from tProductFactor where xProduct_ = " + formula + "; delete from tProduct where x_ = " + formula + "; delete from tMatter where xMatterCode = '" + code + "'");
        }

        [Fact]
        public void Voucher_CopiesAndScalesFormulaItems_PricesThem_SavesAndReadsBack_NextNumberFollows()
        {
            Open().Navigator.btnInsert_Click(null, null);
            // The number the insert assigns is read now so the voucher can be found after saving.
            int no = Convert.ToInt32(form.Navigator["xNo"]);
            // Both the product box and the navigator's field are set, so the control shows the
            // product and the bound row carries it.
            Find<Product.SelectProduct>("cmxProductCode").SelectedValue = db.Formula;
            form.Navigator["xProduct_"] = db.Formula;
            Find<TextBox>("tbAmount").Text = "10";
            form.Navigator["xAmount"] = 10m;
            // The first private shortcut copies the formula's items into the details and derives
            // tables, scaled by the voucher's amount.
            form.PrivateShortcuts[0].Act(form, EventArgs.Empty);

            // 2 and 0.5 units of the goods per unit of product, at their prices (fGetMatterPrice).
            DataRow[] lines = form.Navigator.ds.Tables["spProductFactorDetails_Select"].Select("", "xAmount desc");
            Assert.Equal(new[] { 20m, 5m }, lines.Select(r => Convert.ToDecimal(r["xAmount"])));
            // Each line is priced at its good's buy price from the fixture.
            Assert.Equal(new[] { 120L, 75L }, lines.Select(r => Convert.ToInt64(r["xPrice"])));
            // 0.1 of by-product per unit times 10 units gives the single by-product line, of
            // amount 1.
            Assert.Equal(1m, Convert.ToDecimal(form.Navigator.ds.Tables["spProductFactorDerives_Select"].Rows[0]["xAmount"]));
            // 2400 + 375 + overhead 35 x 10 = 3125; 312 a unit.
            Assert.Equal("3125", Find<Components.CalvezaPrice>("tbPriceSum").Price);
            // 3125 over 10 units is 312.5; the box must show 312.
            Assert.Equal("312", Find<Components.CalvezaPrice>("tbPrice").Price);

            Assert.Equal(obneniaNavigator.SaveResult.SavedSuccesfully, Save());
            DataRow saved = Rows("select x_, xNo, xAmount, xPrice, xPriceSum, xExpense from tProductFactor where xNo = " + no).Rows[0];
            // The stored expense is 35 per unit times 10, or 350; unit price and sum match the
            // boxes above.
            Assert.Equal(new object[] { 10m, 312L, 3125L, 350L }, new object[] { Convert.ToDecimal(saved["xAmount"]), saved["xPrice"], saved["xPriceSum"], saved["xExpense"] });
            string id = saved["x_"].ToString();
            Assert.Equal(2, Rows("select * from tProductFactorDetails where xProductFactor_ = " + id).Rows.Count);
            Assert.Equal(1, Rows("select * from tProductFactorDerives where xProductFactor_ = " + id).Rows.Count);

            // Opened on its id, the voucher is read back with its lines; the next one gets the next number.
            Open(id);
            // Opening on the id loads that saved voucher, not a new one.
            Assert.Equal(id, form.Navigator["x_"].ToString());
            Assert.Equal(2, form.Navigator.ds.Tables["spProductFactorDetails_Select"].Rows.Count);
            Assert.Equal("312", Find<Components.CalvezaPrice>("tbPrice").Price);
            form.Navigator.btnInsert_Click(null, null);
            // The next insert takes the following number and starts with no lines.
            Assert.Equal(no + 1, Convert.ToInt32(form.Navigator["xNo"]));
            Assert.Equal(0, form.Navigator.ds.Tables["spProductFactorDetails_Select"].Rows.Count);
            Find<Product.SelectProduct>("cmxProductCode").SelectedValue = db.Formula;
            form.Navigator["xProduct_"] = db.Formula;
            Find<TextBox>("tbAmount").Text = "1";
            form.Navigator["xAmount"] = 1m;
            form.PrivateShortcuts[0].Act(form, EventArgs.Empty);
            Assert.Equal(obneniaNavigator.SaveResult.SavedSuccesfully, Save());
            // the saved voucher's position and the new count
            Assert.Equal("فاکتور 2 of 2", form.Navigator.Items.OfType<ToolStripLabel>().First().Text);
            // Each voucher keeps two lines, so saving the second left the first's lines untouched.
            Assert.Equal(new[] { 2, 2 }, Rows("select count(*) from tProductFactorDetails group by xProductFactor_ order by xProductFactor_").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
        }

        [Fact]
        public void InsertingTheItemsAgain_ReplacesTheLines()
        {
            Open().Navigator.btnInsert_Click(null, null);
            Find<Product.SelectProduct>("cmxProductCode").SelectedValue = db.Formula;
            form.Navigator["xProduct_"] = db.Formula;
            // Run twice: if the copy appended, four lines would be found instead of two.
            for (int i = 0; i < 2; i++)
                form.PrivateShortcuts[0].Act(form, EventArgs.Empty);
            Assert.Equal(2, form.Navigator.ds.Tables["spProductFactorDetails_Select"].Rows.Count);
        }

        [Fact]
        public void NewFromTheProductBoxOfAShownVoucher_CopiesNoItems()
        {
            // each voucher's product: the list's first, then p2 (one m2), after it
            int p2 = NewFormula("p2", "tart", "m2");
            try
            {
                Open();
                // The second round shows a saved voucher whose product, p2, is not the list's
                // first.
                foreach (int shown in new[] { db.Formula, p2 })
                {
                    form.Navigator.btnInsert_Click(null, null);
                    Product.SelectProduct product = Find<Product.SelectProduct>("cmxProductCode");
                    product.SelectedValue = shown;
                    form.Navigator["xProduct_"] = shown;
                    Find<TextBox>("tbAmount").Text = "1";
                    form.Navigator["xAmount"] = 1m;
                    form.PrivateShortcuts[0].Act(form, EventArgs.Empty);
                    Assert.Equal(obneniaNavigator.SaveResult.SavedSuccesfully, Save());
                    // the saved voucher shown, a click in its product box, جديد
                    product.Focus();
                    form.Navigator.btnInsert_Click(null, null);
                    // The new voucher must start with no lines copied from the product the box
                    // shows.
                    Assert.Equal(0, form.Navigator.ds.Tables["spProductFactorDetails_Select"].Rows.Count);
                    form.Navigator.btnRefresh_Click(null, null);
                }
            }
            finally
            {
                // Runs even when an assert fails, so p2 does not stay in the shared database.
                DropFormula(p2, "p2");
            }
        }

        [Fact]
        public void AltF_InTheProductBox_CopiesTheItemsOnce_ScaledByTheAmount()
        {
            Open().Navigator.btnInsert_Click(null, null);
            // The amount is set before the product, so the copy Alt+F makes is scaled by 10.
            Find<TextBox>("tbAmount").Text = "10";
            Product.SelectProduct product = Find<Product.SelectProduct>("cmxProductCode");
            product.Focus();
            product.SelectedValue = db.Formula;
            int questions = 0;
            using (Timer t = new Timer { Interval = 100 })
            {
                // Any modal form that appears counts as a question; setting DialogResult to Yes
                // answers and closes it.
                t.Tick += (s, a) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { questions++; f.DialogResult = DialogResult.Yes; });
                t.Start();
                for (int i = 0; i < 2; i++)
                {
                    Message m = Message.Create(form.Handle, 0x104, (IntPtr)Keys.F, IntPtr.Zero);
                    // ProcessCmdKey is protected, so it is invoked by reflection with an Alt+F key
                    // message, as the form would get it from the keyboard.
                    typeof(Form).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { m, Keys.Alt | Keys.F });
                    Application.DoEvents();
                }
            }
            Assert.Equal(0, questions);
            // Only two lines, 20 and 5, after two presses: the items were copied once, 2 and 0.5
            // units times 10.
            Assert.Equal(new[] { 20m, 5m }, form.Navigator.ds.Tables["spProductFactorDetails_Select"].Select("", "xAmount desc").Select(r => Convert.ToDecimal(r["xAmount"])));
        }

        [Fact]
        public void ProductPicker_FirstOpening_ListsTheProducts()
        {
            Open().Navigator.btnInsert_Click(null, null);
            int listed = -1;
            using (Timer t = new Timer { Interval = 100 })
            {
                // The picker dialog's grid rows are counted, then the dialog is closed so
                // PerformClick can return.
                t.Tick += (s, a) => Application.OpenForms.OfType<Lib.frmDialog>().ToList().ForEach(f => { listed = f.Controls.OfType<DataGridView>().Single().Rows.Count; f.Close(); });
                t.Start();
                Find<Button>("btnShowList").PerformClick();
            }
            // One row: the one product the fixture made, since the others tests add are dropped
            // again.
            Assert.Equal(1, listed);
        }

        /// <summary>
        /// -1 until the formula form is seen; the timer in SavedWithNewFormula sets it and
        /// ProductPicker_New's answer reads it to tell its two steps apart.
        /// </summary>
        int p3 = -1;

        /// <summary>
        /// A new voucher's product picked by pick, where فرمول تولید, once open, saves a formula of a new product p3 (one m1)
        /// and is closed (other forms on top are given to answer); the voucher is saved with its line, both dropped after.
        /// </summary>
        void SavedWithNewFormula(Action<Form> answer, Action pick)
        {
            try
            {
                Open().Navigator.btnInsert_Click(null, null);
                using (Timer t = new Timer { Interval = 100 })
                {
                    t.Tick += (s, a) =>
                    {
                        // The last open form is taken as the one on top.
                        Form top = Application.OpenForms.Cast<Form>().Last();
                        if (!(top is Product.frmProduct))
                            answer(top);
                        else
                        {
                            // The formula is written straight to the database while the formula
                            // form is open; closing that form returns control to the form below
                            // it.
                            p3 = NewFormula("p3", "pie", "m1");
                            top.Close();
                        }
                    };
                    t.Start();
                    pick();
                }
                // The product box must now hold the product just made.
                Assert.Equal(p3, Find<Product.SelectProduct>("cmxProductCode").SelectedValue);
                Find<TextBox>("tbAmount").Text = "1";
                form.Navigator["xAmount"] = 1m;
                form.PrivateShortcuts[0].Act(form, EventArgs.Empty);
                Assert.Equal(obneniaNavigator.SaveResult.SavedSuccesfully, Save());
                // Exactly one line, the single unit of the good in p3's formula, was saved with
                // p3's voucher.
                Assert.Equal(1, Rows("select * from tProductFactorDetails l join tProductFactor f on f.x_ = l.xProductFactor_ where f.xProduct_ = " + p3).Rows.Count);
            }
            finally
            {
                DropFormula(p3, "p3");
            }
        }

        [Fact]
        public void ProductPicker_New_ListsTheNewFormula_PickedAndSaved()
        {
            // the list's جديد (its third button), then the new formula, the last by code, picked (تاييد)
            SavedWithNewFormula(top =>
            {
                // Forms without a grid, such as the formula form, are left alone.
                DataGridView g = top.Controls.OfType<DataGridView>().SingleOrDefault();
                Control.ControlCollection buttons = top.Controls.OfType<FlowLayoutPanel>().SingleOrDefault()?.Controls;
                // Before p3 exists the list's third button is clicked; BeginInvoke posts the
                // click, so this tick handler returns first instead of running the opened form
                // inside it.
                if (g != null && p3 < 0)
                    top.BeginInvoke((Action)((Button)buttons[2]).PerformClick);
                else if (g != null)
                {
                    // Once p3 exists, the last row, p3 in the list's code order, is made current
                    // and the first button picks it.
                    g.CurrentCell = g.Rows[g.RowCount - 1].Cells[0];
                    ((Button)buttons[0]).PerformClick();
                }
            }, () => Find<Button>("btnShowList").PerformClick());
        }

        [Fact]
        public void F3_NewFormula_IsPickedAndSaved()
        {
            // F3 goes to the cmxAccountNo box through its protected OnKeyDown; no other form needs
            // an answer here.
            SavedWithNewFormula(top => { }, () => typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(Find<Components.MultiColumnComboBox>("cmxAccountNo"), new object[] { new KeyEventArgs(Keys.F3) }));
        }

        [Fact]
        public void Voucher_WithoutProduct_IsRefused()
        {
            Open().Navigator.btnInsert_Click(null, null);
            int no = Convert.ToInt32(form.Navigator["xNo"]);
            Find<TextBox>("tbAmount").Text = "3";
            // An amount and a price are given, so the product is the only field missing.
            form.Navigator["xAmount"] = 3m;
            Find<Components.CalvezaPrice>("tbPrice").Price = "5";
            Assert.Equal(obneniaNavigator.SaveResult.Canceled, Save());
            // No voucher with the reserved number was written.
            Assert.Equal(0, Rows("select * from tProductFactor where xNo = " + no).Rows.Count);
        }
    }
}
