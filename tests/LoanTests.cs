/*
 * These xUnit tests drive the Loan forms (frmCode3, frmLoanReturn, frmLoan, frmLoanRemain) through
 * their controls against a real database. LoanCompanyDb is a class fixture built once for the
 * whole class: it creates a database from the template backup, adds a period and records it in
 * _registry. Each LoanTests instance then logs the default user in with the fixture's credential.
 * Tests seed rows with Code, NewCode and NewLoan, open a form, and work on its private controls
 * through Ctl. Because a modal box blocks the call that opens it, a test calls Answer before that
 * call, never after. All tests share one database, so each uses account codes the others do not.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lib;
using Loan;
using Xunit;

namespace Tests
{
    /// <summary>A company database made from the template, logged into by the default user.</summary>
    public class LoanCompanyDb
    {
        /// <summary>
        /// Crd starts on master so that CreateNewDb can run there; the constructor then changes
        /// Database, so every later ConnectionString built from Crd targets the new database.
        /// </summary>
        public readonly Credential Crd = new Credential { Server = "(local)", Database = "master" };

        public LoanCompanyDb()
        {
            // The backup is found by climbing two directories from the test binaries into
            // bin/Data/Empty; GetFullPath resolves the ".." segments into an absolute path.
            string bak = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Data", "Empty", "accBak.bak"));
            Exception error = null;
            // CreateNewDb reports failure through the ref error, so passing error?.ToString() as
            // the message shows that exception whenever it returns false.
            Assert.True(DataTier.CreateNewDb("_LoanTest", bak, Path.GetTempPath(), Crd.ConnectionString, "Loan", "1395", ref error), error?.ToString());
            // This name is assumed to be the one CreateNewDb built from the "_LoanTest" and "1395"
            // arguments; if they differ, every later query fails to connect.
            Crd.Database = "_LoanTest$1395";
            // spPeriod_Insert returns the new period's key in column x_ of its first row, and that
            // key becomes the xPeriod_ registry value on the next line.
            object period = DataTier.GetTableData("exec dbo.spPeriod_Insert @xName = N'1395', @xStartDate = '1395/01/01', @xEndDate = '1395/12/29', @xIsClosed = 0", Crd.ConnectionString).Rows[0]["x_"];
            // Besides the period key, two user-0 rows give the period's start and end dates,
            // matching the dates passed to spPeriod_Insert.
            DataTier.GetTableData("update _registry set xValue = '" + period + "' where xRegister_Name = 'xPeriod_'; insert into _registry (xUser_, xRegister_Name, xValue, xIsSystem) values "
                + "(0, 'xCurPeriodStartDate', '1395/01/01', 0), (0, 'xCurPeriodEndDate', '1395/12/29', 0)", Crd.ConnectionString);
        }
    }

    /// <summary>
    /// xUnit builds one LoanCompanyDb for every test in this class and passes it to each new
    /// instance; Dispose runs after each test.
    /// </summary>
    public class LoanTests : IClassFixture<LoanCompanyDb>, IDisposable
    {
        /// <summary>The last answering timer: one with answers left over stops with its test.</summary>
        Timer answering;

        public LoanTests(LoanCompanyDb db)
        {
            // A fresh instance is made per test, so the login repeats before each one, with Crd
            // already pointing at _LoanTest$1395.
            Assert.True(Login.LogIn(db.Crd, "مدير", "123"));
        }

        public void Dispose()
        {
            // Only the most recent timer is held here; it may still be waiting with answers no
            // window used, and disposing it keeps it from answering a window in the next test.
            answering?.Dispose();
        }

        static T Ctl<T>(Form f, string name)
        {
            // Ctl reads an instance field by its designer name. A wrong name makes GetField return
            // null, and the call then throws a NullReferenceException rather than returning a
            // default.
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f);
        }

        /// <summary>Answers the next modal windows (message boxes or dialogs) with their button of that result.</summary>
        void Answer(DialogResult result, int times = 1)
        {
            // A Windows Forms timer ticks on the UI thread inside whatever message loop is
            // running, including the one a modal ShowDialog or MessageBox runs, so an answer
            // reaches a window whose opening call has not returned.
            Timer t = answering = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The last modal form in OpenForms is taken as the topmost. A tick with no modal
                // window does nothing and does not use up a count.
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
                if (modal == null)
                    return;
                // The count drops only when a window is found, and this tick still answers after
                // disposing. For example, Answer(OK, 2) clicks on two windows and then stops.
                if (--times == 0)
                    t.Dispose();
                // Buttons are searched among the window's controls and their direct children. If
                // none carries the wanted result, setting the modal form's DialogResult closes it
                // with that result anyway.
                Button b = modal.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<Button>().FirstOrDefault(x => x.DialogResult == result);
                if (b != null)
                    b.PerformClick();
                else
                    modal.DialogResult = result;
            };
            t.Start();
        }

        static int Code(string code)
        {
            // Rows[0] throws when no tCode row has this code, so the test stops at the missing
            // seed rather than at a later step.
            return (int)DataTier.GetTableData("select x_ from tCode where xCode = '" + code + "'", CommandType.Text).Rows[0][0];
        }

        static int NewCode(string code, string name, int nature)
        {
            // The parent is the code made of the first three characters, so "20100100" goes under
            // "201". The first cell of the procedure's result is returned as the new row's key.
            return (int)DataTier.GetTableData("exec dbo.spCode3_Insert @xCode2_ = " + Code(code.Substring(0, 3)) + ", @xCode3 = '" + code + "', @xCode3_Name = N'" + name + "', @xNature = " + nature, CommandType.Text).Rows[0][0];
        }

        static int NewLoan(int code, long price, int count)
        {
            // Every loan is dated 1395/01/10 with its first instalment on 1395/02/10, inside the
            // fixture's period. Price 3000000 with count 3 gives the 1,000,000 instalments the
            // receipt tests expect.
            return (int)DataTier.GetTableData("exec dbo.spLoan_Insert @xCode_ = " + code + ", @xDate = '1395/01/10', @xPrice = " + price + ", @xCount = " + count + ", @xFirstDate = '1395/02/10'", CommandType.Text).Rows[0][0];
        }

        [Fact]
        public void Code3_InsertUnderLevel2_ProposesCodeAndSaves()
        {
            using (frmCode3 f = new frmCode3(Code("102")))
            {
                f.Show();
                // One OK is queued for a box that the insert or the save may raise; an unused
                // answer is stopped by Dispose.
                Answer(DialogResult.OK);
                f.Navigator.btnInsert_Click(null, null);
                string code = f.Navigator["xCode3"].ToString();
                // No other test adds codes under 102, so the first proposed child is the parent's
                // code followed by 00000.
                Assert.Equal("10200000", code);
                f.Navigator["xCode3_Name"] = "حسن";
                f.Navigator.btnSave_Click(null, null);
                // Reading tCode back checks that the name reached the database, not only the
                // grid's row.
                Assert.Equal("حسن", DataTier.GetTableData("select xCode_Name from tCode where xCode = '" + code + "'", CommandType.Text).Rows[0][0]);
            }
        }

        [Fact]
        public void Code3_ANewCodeUnderACode_KeepsItsOwnAndIsSaved()
        {
            NewCode("30100000", "درآمد يك", 0);
            using (frmCode3 f = new frmCode3(Code("301")))
            {
                f.Show();
                DataGridView g = Ctl<DataGridView>(f, "dataGridView1");
                // Two OKs are queued for boxes the insert and the Tab or save steps may raise.
                Answer(DialogResult.OK, 2);
                f.Navigator.btnInsert_Click(null, null);
                // Tab from the new code (not in edit), a name, Tab
                foreach (string name in new[] { null, "درآمد دو" })
                {
                    if (name != null) g.EditingControl.Text = name;
                    // Before a cell is in edit mode EditingControl is null, so the first Tab goes
                    // to the grid itself.
                    Control c = (Control)g.EditingControl ?? g;
                    // 0x100 is WM_KEYDOWN; PreProcessMessage runs the key preprocessing that
                    // handles Tab, the same path a real key press takes.
                    Message tab = Message.Create(c.Handle, 0x100, (IntPtr)Keys.Tab, IntPtr.Zero);
                    c.PreProcessMessage(ref tab);
                }
                f.Navigator.btnSave_Click(null, null);
                // The saved child must be 30100001, the next code after the 30100000 seeded above,
                // and it must carry the name typed second.
                Assert.Equal("درآمد دو", DataTier.GetTableData("select xCode_Name from tCode where xCode = '30100001'", CommandType.Text).Rows[0][0]);
            }
        }

        [Fact]
        public void Code3_ANameTypedAfterACodeEditNotSaved_ShowsTheStoredCodes()
        {
            // Two seeded codes ensure that row 1 exists under 101 whatever other tests have added.
            NewCode("10100700", "صندوق پنج", -1);
            NewCode("10100800", "صندوق شش", -1);
            using (frmCode3 f = new frmCode3(Code("101")))
            {
                f.Show();
                DataGridView g = Ctl<DataGridView>(f, "dataGridView1");
                f.Navigator.btnEdit_Click(null, null);
                // Visiting row 0's code cell in edit mode and then moving to row 1 recreates the
                // "after a code edit" step before the name is typed.
                g.CurrentCell = g["dgvtbcxCode3", 0];
                g.CurrentCell = g["dgvtbcxCode3_Name", 1];
                g.EditingControl.Text = "X";
                // No answers the question the refresh raises about unsaved changes, so the typed
                // "X" is dropped.
                Answer(DialogResult.No);
                f.Navigator.btnRefresh_Click(null, null);
                // After the refresh, the name shown in row 1 must equal the stored name of the
                // code shown in the same row.
                Assert.Equal(DataTier.GetTableData("select xCode_Name from tCode where xCode = '" + g["dgvtbcxCode3", 1].Value + "'", CommandType.Text).Rows[0][0], g["dgvtbcxCode3_Name", 1].Value);
            }
        }

        [Fact]
        public void Code3_EscapeInANatureCellADigitWasTypedIn_PutsTheNatureBack_TheCellIsLeft()
        {
            NewCode("10100900", "صندوق نه", -1);
            using (frmCode3 f = new frmCode3(Code("101")))
            {
                f.Show();
                DataGridView g = Ctl<DataGridView>(f, "dataGridView1");
                f.Navigator.btnEdit_Click(null, null);
                // The row is found by its code because the grid's order depends on the codes other
                // tests have added.
                int row = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["dgvtbcxCode3"].Value.ToString() == "10100900").Index;
                g.CurrentCell = g["dgvtbcxNature", row];
                g.BeginEdit(true);
                // 7 typed before the text, then Escape, as the combo's own text box gets them
                ComboBox c = (ComboBox)g.EditingControl;
                // textbox_ctrl is the combo's private inner text box, where typed keys arrive, so
                // the keys are sent to it and not to the combo.
                TextBox box = (TextBox)typeof(ComboBox).GetField("textbox_ctrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
                box.Focus();
                // With the caret at 0, the typed 7 lands before the stored "-1", giving "7-1".
                box.Select(0, 0);
                MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                // WndProc is protected, so it is invoked through reflection with WM_KEYDOWN then
                // WM_CHAR (0x102), the pair a real key press delivers.
                foreach (Message key in new[] { Message.Create(box.Handle, 0x100, (IntPtr)Keys.D7, IntPtr.Zero), Message.Create(box.Handle, 0x102, (IntPtr)'7', IntPtr.Zero) })
                    wndProc.Invoke(box, new object[] { key });
                Assert.Equal("7-1", c.Text);
                Message escape = Message.Create(box.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                // Escape goes through PreProcessMessage, where the grid handles cancelling an
                // edit.
                box.PreProcessMessage(ref escape);
                g.CurrentCell = g["dgvtbcxCode3_Name", row];
                // Leaving the cell must succeed, and the nature must be back to -1, the value
                // NewCode stored.
                Assert.Equal(new object[] { "dgvtbcxCode3_Name", -1 }, new object[] { g.CurrentCell.OwningColumn.Name, g["dgvtbcxNature", row].Value });
            }
        }

        [Fact]
        public void Code3_Level1ChangedFromItsSecondLevel2_ShowsTheFirstLevel2OfTheOther()
        {
            using (frmCode3 f = new frmCode3())
            {
                f.Show();
                // The level-2 combo is set to 102 first, so the change of level 1 comes from a
                // selection other than the first.
                Ctl<ComboBox>(f, "cmxCode2").SelectedValue = Code("102");
                Ctl<ComboBox>(f, "cmxCode1").SelectedValue = Code("2");
                // After level 1 changes to 2, the level-2 combo must show 201, the first code
                // under 2.
                Assert.Equal("201", Ctl<ComboBox>(f, "cmxCode2").Text);
            }
        }

        [Fact]
        public void LoanReturn_ReceivesInstalments_ComputesAmountAndFine_UpdatesStatus()
        {
            int borrower = NewCode("20100100", "رضا", 2), bank = NewCode("10100100", "بانك ملي", -1);
            int loan = NewLoan(borrower, 3000000, 3);
            // The fine percentage is put in the registry record before the form opens, so the fine
            // calculation reads 2.
            Registery.SystemRecord[Registery.SR.LoanPercentageForCalcFine] = "2";
            using (frmLoanReturn f = new frmLoanReturn())
            {
                f.Show();
                f.Navigator.btnInsert_Click(null, null);
                // 1395/03/20 falls after the first two due dates, 1395/02/10 and the one a month
                // later, so both instalments are late.
                Ctl<Components.obneniaDateTextbox>(f, "tbDate").Date = "1395/03/20";
                Ctl<SelectCode>(f, "cmxCode").SelectedValue = borrower;
                Ctl<ComboBox>(f, "cmxLoan").SelectedValue = loan;
                Ctl<SelectCode>(f, "cmxBankCode").SelectedValue = bank;
                Ctl<NumericUpDown>(f, "tbCount").Value = 2;
                // Two Yes answers are queued for the questions validation raises.
                Answer(DialogResult.Yes, 2);
                // ValidateChildren fires the controls' Validating and Validated events, where the
                // form fills the amounts from the chosen count.
                f.ValidateChildren();
                // Two instalments of 1,000,000, both due before 1395/03/20: 2% fine on each.
                Assert.Equal("xLoanCode_= " + borrower, Ctl<BindingSource>(f, "bsLoanCombo").Filter);
                Assert.Equal("2000000", Ctl<Components.CalvezaPrice>(f, "tbPaymentPrice").Price);
                // The fine is 2% of each late instalment: 20,000 × 2 = 40,000.
                Assert.Equal("40000", Ctl<Components.CalvezaPrice>(f, "tbFinePrice").Price);
                // A second validation pass runs before the save, as leaving the last control
                // would.
                f.ValidateChildren();
                f.Navigator.btnSave_Click(null, null);

                // The saved receipt shows the instalments it paid, with nothing left to save.
                DataGridView grid = Ctl<DataGridView>(f, "dataGridView1");
                // The saved receipt's grid must list instalment rows 1 and 2, the two this receipt
                // paid.
                Assert.Equal(new object[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[Ctl<DataGridViewColumn>(f, "xRowDataGridViewTextBoxColumn").Index].Value));
                Assert.False(f.Navigator.ds.HasChanges());
                DataRow r = DataTier.GetTableData("select xPaymentPrice, xSumFinePrice from tLoanReturn where xLoan_ = " + loan, CommandType.Text).Rows[0];
                Assert.Equal(2000000L, r["xPaymentPrice"]);
                Assert.Equal(40000L, r["xSumFinePrice"]);
                Assert.Equal("2", Ctl<Components.CalvezaPrice>(f, "tbCountPaid").Price);
                // Of the loan's 3 instalments, 2 are paid and 1 remains.
                Assert.Equal("1", Ctl<Components.CalvezaPrice>(f, "tbCountRemained").Price);
                SelectCode cmxBankCode = Ctl<SelectCode>(f, "cmxBankCode");
                // The bank account's balance is the payment plus the fine: 2,000,000 + 40,000 =
                // 2,040,000.
                Assert.Equal(2040000L, cmxBankCode.GetRemainPrice());
            }
        }

        [Fact]
        public void LoanReturn_ACountTypedAgain_IsTheOneComputedAndSaved()
        {
            int borrower = NewCode("20100500", "نرگس", 2), bank = NewCode("10100500", "صندوق سه", -1);
            int loan = NewLoan(borrower, 3000000, 3);
            using (frmLoanReturn f = new frmLoanReturn())
            {
                f.Show();
                f.Navigator.btnInsert_Click(null, null);
                Ctl<SelectCode>(f, "cmxCode").SelectedValue = borrower;
                Ctl<ComboBox>(f, "cmxLoan").SelectedValue = loan;
                Ctl<SelectCode>(f, "cmxBankCode").SelectedValue = bank;
                // 3 typed in the count box, then 2, each validated
                foreach (string count in new[] { "3", "2" })
                {
                    // The text goes into the NumericUpDown's inner TextBox, as typing does, so
                    // Value comes from the control's own parsing during validation rather than
                    // from a direct assignment.
                    Ctl<NumericUpDown>(f, "tbCount").Controls.OfType<TextBox>().First().Text = count;
                    Answer(DialogResult.Yes);
                    f.ValidateChildren();
                }
                Assert.Equal("2000000", Ctl<Components.CalvezaPrice>(f, "tbPaymentPrice").Price);
                f.Navigator.btnSave_Click(null, null);
                // The count saved must be the 2 typed last, not the 3 typed first.
                Assert.Equal(2, DataTier.GetTableData("select xCountPayment from tLoanReturn where xLoan_ = " + loan, CommandType.Text).Rows[0][0]);
            }
        }

        [Fact]
        public void LoanReturn_NewReceiptShowsNoLoan_ABorrowersLoanShownIsTheLoanSaved()
        {
            int borrower = NewCode("20100400", "سارا", 2), bank = NewCode("10100400", "صندوق دو", -1);
            int loan = NewLoan(borrower, 600000, 2);
            // The second loan makes the borrower's loan list hold two entries, so the test can
            // tell which one is picked.
            NewLoan(borrower, 800000, 2);
            using (frmLoanReturn f = new frmLoanReturn())
            {
                f.Show();
                f.Navigator.btnInsert_Click(null, null);
                ComboBox cmxLoan = Ctl<ComboBox>(f, "cmxLoan");
                // A new receipt must start with an empty loan box, before any borrower is chosen.
                Assert.Equal("", cmxLoan.Text);
                // The borrower's two loans: the combo shows the first, and that one is saved.
                Ctl<SelectCode>(f, "cmxCode").SelectedValue = borrower;
                Ctl<SelectCode>(f, "cmxBankCode").SelectedValue = bank;
                Answer(DialogResult.Yes);
                f.ValidateChildren();
                f.Navigator.btnSave_Click(null, null);
                // cmxLoan is never set, so the first loan of the borrower's list (the 600000 one)
                // must be both shown and saved.
                Assert.Equal(loan, cmxLoan.SelectedValue);
                Assert.Equal(loan, DataTier.GetTableData("select xLoan_ from tLoanReturn where xLoanCode_ = " + borrower, CommandType.Text).Rows[0][0]);
            }
        }

        [Fact]
        public void LoanReturn_ReturnOrCtrlCInAShownReceiptThenANewOneSaved_KeepsTheShownOnes()
        {
            int borrower = NewCode("20100600", "بهرام", 2), bank = NewCode("10100600", "صندوق چهار", -1);
            int loan = NewLoan(borrower, 2000000, 2);
            // A receipt inserted directly through the procedure returns its key. The test's
            // comments call it the shown receipt, the one on screen when the form opens.
            object shown = DataTier.GetTableData("exec dbo.spLoanReturn_Insert @xDate = '1395/02/10', @xPeriod_ = " + Util.xCurPeriod_ + ", @xBankCode_ = " + bank
                + ", @xLoanCode_ = " + borrower + ", @xPaymentPrice = 1000000, @xCountPayment = 1, @xLoan_ = " + loan, CommandType.Text).Rows[0][0];
            // string_agg with the || operator joins the key, borrower and article of every receipt
            // up to the shown one, in key order, into one string compared before and after.
            string receipts = "select string_agg(x_ || ' ' || xLoanCode_ || ' ' || xArticle_, ',' order by x_) from tLoanReturn where x_ <= " + shown;
            object before = DataTier.GetTableData(receipts, CommandType.Text).Rows[0][0];
            using (frmLoanReturn f = new frmLoanReturn())
            {
                f.Show();
                // Return in the date box of the shown receipt: the focus moves on to the borrower
                Control date = Ctl<Components.obneniaDateTextbox>(f, "tbDate").Controls.Cast<Control>().First(c => c.ContainsFocus);
                Message enter = Message.Create(date.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                date.PreProcessMessage(ref enter);
                SelectCode code = Ctl<SelectCode>(f, "cmxCode");
                Assert.True(code.ContainsFocus);
                // Ctrl+C in the borrower's code box (Mono's keyboard state holds Ctrl down), then Tab: the borrower stays
                object shownBorrower = code.SelectedValue;
                code.cmxAccountNo.Focus();
                // Reflection reaches the static Keyboard of Mono's XplatUIX11 and its
                // key_state_table. Setting the ControlKey entry to 0x80 makes Ctrl read as held
                // while the C key messages run.
                object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                byte[] down = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
                down[(int)Keys.ControlKey] = 0x80;
                try
                {
                    // A WM_KEYDOWN for C is followed by a WM_CHAR carrying 3, the character Ctrl+C
                    // produces.
                    foreach (Message key in new[] { Message.Create(code.cmxAccountNo.Handle, 0x100, (IntPtr)Keys.C, IntPtr.Zero), Message.Create(code.cmxAccountNo.Handle, 0x102, (IntPtr)3, IntPtr.Zero) })
                        typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(code.cmxAccountNo, new object[] { key });
                }
                finally
                {
                    // The key state is process-wide, so Ctrl is released even if a key message
                    // throws; otherwise later tests would see it held.
                    down[(int)Keys.ControlKey] = 0;
                }
                // OnValidated is invoked directly in place of leaving the box with Tab.
                typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(code.cmxAccountNo, new object[] { EventArgs.Empty });
                Assert.Equal(shownBorrower, code.SelectedValue);
                f.Navigator.btnInsert_Click(null, null);
                code.SelectedValue = borrower;
                Ctl<ComboBox>(f, "cmxLoan").SelectedValue = loan;
                Ctl<SelectCode>(f, "cmxBankCode").SelectedValue = bank;
                Answer(DialogResult.Yes);
                f.ValidateChildren();
                f.Navigator.btnSave_Click(null, null);
                // The count is returned as a bigint (2L): the receipt seeded directly plus the one
                // saved through the form.
                Assert.Equal(2L, DataTier.GetTableData("select count(*) from tLoanReturn where xLoan_ = " + loan, CommandType.Text).Rows[0][0]);
                // The keys, borrowers and articles of the earlier receipts must be unchanged by
                // the new save.
                Assert.Equal(before, DataTier.GetTableData(receipts, CommandType.Text).Rows[0][0]);
            }
        }

        [Fact]
        public void Loan_NewLoan_SavesTheCountTypedLast_ShowsTheNumberGivenAndClosesAfterSave()
        {
            int borrower = NewCode("20100300", "علي", 2);
            bool closed = false;
            using (frmLoan f = new frmLoan { _State = 1 }) // as اقساط مانده's Insert opens it
            {
                // With ShowDialogOnEnter off, entering the code box does not open its picker,
                // which would block the scripted steps.
                Ctl<SelectCode>(f, "cmxCode").ShowDialogOnEnter = false;
                // The timer is kept in answering so that Dispose stops it if the dialog never
                // opens.
                Timer t = answering = new Timer { Interval = 50 };
                t.Tick += (s, e) =>
                {
                    // Stopping on the first tick makes the script run once, inside ShowDialog's
                    // message loop.
                    t.Stop();
                    Ctl<SelectCode>(f, "cmxCode").SelectedValue = borrower;
                    Ctl<Components.CalvezaPrice>(f, "tbPrice").Price = "1000000";
                    // 3 typed in the count box, then 5, each left with Tab
                    NumericUpDown tbCount = Ctl<NumericUpDown>(f, "tbCount");
                    foreach (string count in new[] { "3", "5" })
                    {
                        tbCount.Focus();
                        tbCount.Controls.OfType<TextBox>().First().Text = count;
                        // SelectNextControl moves focus forward as Tab would, so the count box
                        // loses focus and validates the text typed.
                        f.SelectNextControl(tbCount, true, true, true, true);
                    }
                    f.Navigator.btnSave_Click(null, null);
                    // closed records whether the save hid the form. If it did not, the form is
                    // cancelled so ShowDialog returns and the assertion fails rather than hanging.
                    if (!(closed = !f.Visible))
                        f.DialogResult = DialogResult.Cancel;
                };
                t.Start();
                f.ShowDialog();
                Assert.Equal(DataTier.GetTableData("select xNo from tLoan where xCode_ = " + borrower, CommandType.Text).Rows[0][0].ToString(), Ctl<TextBox>(f, "tbNo").Text);
                Assert.True(closed);
            }
            DataRow loan = DataTier.GetTableData("select xCount, (select count(*) from tLoanDetails d where d.xLoan_ = l.x_) as xDetails from tLoan l where xCode_ = " + borrower, CommandType.Text).Rows[0];
            // The loan must hold 5 as its count, with 5 detail rows, both from the count typed
            // last.
            Assert.Equal("5 5", loan["xCount"] + " " + loan["xDetails"]);
        }

        [Fact]
        public void LoanRemain_ListsLoansWithUnpaidInstalmentsOnly()
        {
            int borrower = NewCode("20100200", "مريم", 2), bank = NewCode("10100200", "صندوق", -1);
            // The paid loan has one instalment of 400000; the receipt below pays exactly that,
            // leaving it with nothing due.
            int open = NewLoan(borrower, 500000, 2), paid = NewLoan(borrower, 400000, 1);
            DataTier.GetTableData("exec dbo.spLoanReturn_Insert @xDate = '1395/02/01', @xPeriod_ = " + Util.xCurPeriod_ + ", @xBankCode_ = " + bank
                + ", @xLoanCode_ = " + borrower + ", @xPaymentPrice = 400000, @xCountPayment = 1, @xLoan_ = " + paid, CommandType.Text);
            using (frmLoanRemain f = new frmLoanRemain())
            {
                f.Show();
                // The key of every loan listed in the form's binding source is gathered, so both
                // what must appear and what must not can be checked.
                int[] loans = Ctl<BindingSource>(f, "bsBookCode").Cast<DataRowView>().Select(x => (int)x["xLoan_"]).ToArray();
                Assert.Contains(open, loans);
                Assert.DoesNotContain(paid, loans);
            }
        }
    }
}
