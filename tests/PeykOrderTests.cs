/*
 * UI tests for Peyk.frmOrder on the PeykDb fixture's company. Each test gets a fresh instance,
 * which logs in, starts a timer that keeps closing pickers, report previews and message boxes,
 * resets tOrder and tPath to one route at tariff 1000, and shows the form. Tests reach private
 * controls through F and start orders with NewOrder. When a test needs to work in a window the
 * form opens modally, it stops the answer timer and scripts that window with When, so the window
 * is not closed first. Dispose closes the form and the timer.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Lib;
using Xunit;

namespace Tests
{
    /// <summary>The order screen as the main window's Peyk menu opens it, on the Peyk test company.</summary>
    public class PeykOrderTests : IClassFixture<PeykDb>, IDisposable
    {
        /// <summary>Cancels the pickers the form opens by itself (a new order has no customer yet) and closes a print preview.</summary>
        readonly Timer answer = new Timer { Interval = 200 };
        readonly Peyk.frmOrder form;

        public PeykOrderTests(PeykDb db)
        {
            Assert.True(Login.LogIn(db.Crd, "مدير", "123"));
            answer.Tick += (s, a) =>
            {
                // ToArray copies the matching forms first, because Close changes
                // Application.OpenForms while the loop would still be walking it.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x is frmDialog || x is frmShowFReport || x.GetType().Name.Contains("MessageBox")).ToArray())
                    f.Close();
            };
            answer.Start();
            // The single route, with key 1 and tariff 1000, is what the price assertions rely on.
            Sql("delete from tOrder; delete from tPath; insert into tPath(intpath_id, strpath_name, Tariff) values (1, 'R1', 1000)");
            form = new Peyk.frmOrder();
            form.Show();
            // DoEvents lets the form's load and pending messages run before the test starts.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            answer.Dispose();
        }

        static DataTable Sql(string sql)
        {
            return DataTier.GetTableData(sql, CommandType.Text);
        }

        T F<T>(string name)
        {
            // F reads only non-public instance fields of frmOrder; a wrong name makes GetField
            // return null, and the call throws a NullReferenceException.
            return (T)typeof(Peyk.frmOrder).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Does what a user would in the window of type T once it opens (until the timer is disposed).</summary>
        static Timer When<T>(Action<T> act) where T : Form
        {
            Timer t = new Timer { Interval = 100 };
            // Each tick looks for open windows of type T; the first that is found stops the timer
            // and the action runs once. The using around each call disposes the timer after the
            // opening call returns.
            t.Tick += (s, a) => { foreach (T f in Application.OpenForms.OfType<T>().ToArray()) { t.Stop(); act(f); } };
            t.Start();
            return t;
        }

        /// <summary>جديد, and the customer picked: the combo's choice, then its commit.</summary>
        void NewOrder(int? id = null)
        {
            form.Navigator.btnInsert_Click(form.Navigator, EventArgs.Empty);
            ComboBox customer = F<ComboBox>("pType");
            // With no id the customer is PeykLib.OtherPerson, whose title the tests expect to be
            // saved as "متفرقه".
            customer.SelectedValue = id ?? Peyk.PeykLib.OtherPerson;
            // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
            // protected raiser is invoked to run the form's commit handler.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(customer, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void Order_NewOrderDefaults_PriceAndCommission_SavedAndNumbered()
        {
            obneniaNavigator nav = form.Navigator;
            string period = Util.xCurPeriod_.ToString();
            Util.xCurPeriodStartDate = "1300/01/01";
            // The period is widened to 1300–1499, so order dates fall inside it.
            Util.xCurPeriodEndDate = "1499/12/29";
            for (int n = 1; n <= 2; n++)
            {
                NewOrder();
                // The number is the period key, "00", the order's count and the period key again;
                // with period 7, the first two are "70017" and "70027".
                Assert.Equal(period + "00" + n + period, nav["xNo"]);
                Assert.Equal(1, nav["xServiceStatus"]);
                Assert.Equal(Util.xCurPeriod_, nav["xPeriod_"]);
                Assert.Equal(Util.xCurDate, nav["xDate"]);
                F<ComboBox>("pPerson_").SelectedValue = 1;
                // The price comes from route 1's tariff of 1000.
                Assert.Equal("1000", F<Components.CalvezaPrice>("calvezaPrice1").Price);
                F<ComboBox>("pOrderKind").SelectedValue = 2;
                // With a price of 1000 and order kind 2, the commission must be 150.
                Assert.Equal("150", F<Components.CalvezaPrice>("msMCreditCard").Price);
                Assert.Equal(obneniaNavigator.SaveResult.SavedSuccesfully, nav.Save());
            }
            DataTable t = Sql("select xNo, xServicePrice, xCommission, xShareOrder_, xShareTitle from tOrder order by x_");
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal(period + "002" + period, t.Rows[1]["xNo"]);
            Assert.Equal(1000L, Convert.ToInt64(t.Rows[1]["xServicePrice"]));
            Assert.Equal(150m, Convert.ToDecimal(t.Rows[1]["xCommission"]));
            Assert.Equal(Peyk.PeykLib.OtherPerson, t.Rows[1]["xShareOrder_"]);
            Assert.Equal("متفرقه", t.Rows[1]["xShareTitle"]);
        }

        [Fact]
        public void Order_NewOrderShowsNoCustomerNorRouteUntilOneIsPicked()
        {
            Sql("insert into tPath(intpath_id, strpath_name, strpath_arzeshafzoodeh_no, Tariff) values (2, 'R2', 'N-2', 2000)");
            // RefreshTable reloads the route list, so the combo offers the route inserted just
            // above.
            form.pdats["spPath_Select"].RefreshTable();
            form.Navigator.btnInsert_Click(form.Navigator, EventArgs.Empty);
            Assert.Equal(-1, F<ComboBox>("pTypeName").SelectedIndex);
            Assert.Equal(-1, F<ComboBox>("pPersonTel").SelectedIndex);
            // the second route picked with the route picker
            answer.Stop();
            using (When<frmDialog>(d => { DataGridView g = d.Controls.OfType<DataGridView>().First(); g.CurrentCell = g.Rows[1].Cells[0]; ((Button)d.Controls.OfType<FlowLayoutPanel>().First().Controls[0]).PerformClick(); answer.Start(); }))
                F<Button>("btnSelectPerson").PerformClick();
            Assert.Equal("N-2", F<ComboBox>("pPersonTel").Text);
            Assert.Equal("2000", F<Components.CalvezaPrice>("calvezaPrice1").Price);
        }

        [Fact]
        public void Order_RegisterButtonSavesTheOrder()
        {
            NewOrder();
            F<Button>("btnSave").PerformClick();
            Assert.False(form.Navigator.Editable);
            Assert.Equal(1, Sql("select * from tOrder").Rows.Count);
            // a saved order edited: the box's validation puts its text in the row, ثبت saves it
            form.Navigator.btnEdit_Click(form.Navigator, EventArgs.Empty);
            F<TextBox>("tbCourier").Text = "پيك دو";
            // WriteValue pushes the text into the bound row, as validation on leaving the box
            // would.
            F<TextBox>("tbCourier").DataBindings[0].WriteValue();
            F<Button>("btnSave").PerformClick();
            Assert.Equal("پيك دو", Sql("select xCourier from tOrder").Rows[0][0]);
        }

        [Fact]
        public void Order_NewOrderAfterASavedOneHoldsNoneOfItsValues()
        {
            NewOrder();
            F<ComboBox>("pPerson_").SelectedValue = 1;
            F<TextBox>("tbCourier").Text = "پيك يك";
            form.Navigator.Save();
            NewOrder();
            Assert.Equal("", F<TextBox>("tbCourier").Text);
            form.Navigator.Save();
            DataRow r = Sql("select xCourier, xServicePrice from tOrder order by x_").Rows[1];
            Assert.Equal(DBNull.Value, r["xCourier"]);
            // An empty price may be read back as an empty value or as 0, so either is accepted.
            Assert.Contains(r["xServicePrice"].ToString(), new[] { "", "0" });
        }

        [Fact]
        public void Order_NewOrderWithTheCustomerComboFocused_ThePickersCustomerTextsAreSaved()
        {
            // جديد opens the customer picker by itself; its customer is picked
            answer.Stop();
            F<ComboBox>("pType").Focus();
            using (When<frmDialog>(d => { ((Button)d.Controls.OfType<FlowLayoutPanel>().First().Controls[0]).PerformClick(); answer.Start(); }))
            {
                form.Navigator.btnInsert_Click(form.Navigator, EventArgs.Empty);
                // DoEvents lets the picker that the insert opens run and close before the
                // assertions.
                Application.DoEvents();
            }
            Assert.Equal("متفرقه", F<TextBox>("tbType").Text);
            form.Navigator.Save();
            DataRow r = Sql("select xType, xShareTitle from tOrder").Rows[0];
            Assert.Equal("متفرقه", r["xType"]);
            Assert.Equal("متفرقه", r["xShareTitle"]);
        }

        [Fact]
        public void Order_NoToSavingANewOrderDropsItAndLeavesTheSavedOneAsItWas()
        {
            // The insert's "returning x_" yields the new person's key, which is also used as the
            // customer id.
            int nine = Convert.ToInt32(Sql("insert into tCode (xCode, xCode_Name, xLevel_, xIsPerson) values ('P9', N'مشتري نه', 3, 1);" +
                "insert into tPerson (x_, xPerson_Name, xKind, xAddress) select x_, xCode_Name, 1, N'نشاني نه' from tCode where xCode = 'P9' returning x_").Rows[0][0]);
            // The customer combo's table is reloaded so the new customer can be chosen.
            form.pdats["spShare_Combo"].RefreshTable();
            NewOrder(nine);
            F<ComboBox>("pPerson_").SelectedValue = 1;
            F<ComboBox>("pOrderKind").SelectedValue = 2;
            form.Navigator.Save();
            // The whole saved row is joined into one string, so any changed column shows up in the
            // comparison.
            string saved = string.Join("|", Sql("select * from tOrder").Rows[0].ItemArray);
            NewOrder();
            // بازخواني, and not Yes to "تغييرات ذخيره شود؟" (the timer closes the question)
            form.Navigator.btnRefresh_Click(form.Navigator, EventArgs.Empty);
            // Only the first order may remain, and every column must be unchanged.
            Assert.Equal(saved, string.Join("|", Sql("select * from tOrder").Rows.Cast<DataRow>().Single().ItemArray));
        }

        [Fact]
        public void Order_ADriverPickedInAShownOrder_IsNotWrittenIntoItByTheNextNewOrder()
        {
            int driver9 = Convert.ToInt32(Sql("insert into tCode (xCode, xCode_Name, xLevel_, xIsPerson) values ('D9', N'راننده نه', 3, 1);" +
                "insert into tPerson (x_, xPerson_Name, xKind) select x_, xCode_Name, (select PersonKindTblCode from tPersonKind where KindCode = 'Driver') from tCode where xCode = 'D9' returning x_").Rows[0][0]);
            // The driver list is reloaded so the driver just added can be picked.
            form.pdats["spDriver_Combo"].RefreshTable();
            NewOrder();
            form.Navigator.Save();
            string saved = string.Join("|", Sql("select * from tOrder").Rows[0].ItemArray);
            // the shown order, not editing: its driver combo takes a pick; then جديد, and the new order saved
            ComboBox driver = F<ComboBox>("pPerson_Driver");
            driver.Focus();
            driver.SelectedValue = driver9;
            Assert.Equal(driver9, driver.SelectedValue);
            NewOrder();
            form.Navigator.Save();
            // The first order's row must be unchanged after the second order is saved.
            Assert.Equal(saved, string.Join("|", Sql("select * from tOrder order by x_").Rows[0].ItemArray));
        }

        [Fact]
        public void Order_DoubleClickOnTheDriverComboAddsADriverAndPicksIt()
        {
            form.Navigator.btnInsert_Click(form.Navigator, EventArgs.Empty);
            using (When<Accounting.frmPerson>(p =>
            {
                p.Controls.OfType<TextBox>().First().Text = "راننده يك";
                p.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
            }))
                // A double click reaches a combo box as a second press.
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(F<ComboBox>("pPerson_Driver"), new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
            DataTable t = Sql("select x_ from tPerson where xPerson_Name = N'راننده يك'");
            // The new driver's key must now be the order's xDriver_.
            Assert.Equal(Convert.ToInt32(t.Rows[0][0]), Convert.ToInt32(form.Navigator["xDriver_"]));
        }

        [Fact]
        public void DriverCheckIn_F2RecordsOneCheckInDatedInPersian()
        {
            // tDriverIn is emptied so the count below sees only this check-in.
            Sql("delete from tDriverIn");
            using (When<Peyk.frmRegDriverIo>(d =>
            {
                // The driver typed by his code.
                d.Controls.OfType<ComboBox>().First().Text = "7";
                d.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
            }))
                F<Button>("btnAddDriver").PerformClick();
            DataTable t = Sql("select Driver, xDate from tDriverIn");
            Assert.Equal(1, t.Rows.Count);
            // The driver is the 7 typed into the dialog's combo.
            Assert.Equal(7, Convert.ToInt32(t.Rows[0]["Driver"]));
            Assert.Equal(Util.xCurDate, t.Rows[0]["xDate"].ToString());
            // The form's own list of check-ins must show exactly the one row just added.
            Assert.Single(F<BindingSource>("spDriverIo_BindingSource").Cast<DataRowView>());
        }

        [Fact]
        public void CallerId_RingShowsTheNumberInTheLineBox()
        {
            // OnActivated is invoked directly, so the form runs its activation code without really
            // getting focus.
            typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
            Application.DoEvents();
            // The phone list is refreshed by a hidden table name before the caller is looked up.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => CallerId.CallerIdSource.Ring("O", "0211234"));
            TextBox line = F<TextBox>("tbLineO");
            // The line box must show the number even though Ring threw.
            Assert.Equal("شماره تماس : 0211234", line.Text);
        }
    }
}
