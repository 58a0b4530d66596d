/*
 * Drives the bank-statement import form end to end against a SQL Server company database that
 * BankPaymentDb builds once for the whole class. Each test opens the form, fills its fields,
 * writes an xlsx statement with ClosedXML into the temp folder and clicks buttons by name. A 200
 * ms timer answers the modal windows those clicks open: it types the current `file` into the
 * open-file dialog and clicks Open, and it records and closes any other modal form. The `file`
 * field must therefore be set before btnImport is clicked. Results are checked by querying
 * spFishPaymentDetails_Select and the voucher tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Lib;
using Xunit;

namespace Tests
{
    /// <summary>A company database with a bank code and two members, one with a known bank account.</summary>
    public class BankPaymentDb
    {
        /// <summary>
        /// Connects to master first; the constructor switches Database once the company database
        /// exists.
        /// </summary>
        public readonly Credential Crd = new Credential { Server = "(local)", Integrity = false, SQLUID = "sa", SQLPWD = "sa", Database = "master" };

        public BankPaymentDb()
        {
            // Resolved from the test output folder two levels up, so the tests must run from a
            // build folder that sits two levels below the one holding bin.
            string bak = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Data", "Empty", "accBak.bak"));
            Exception error = null;
            // CreateNewDb fills error through ref, so a failed creation shows its reason in the
            // assert message.
            Assert.True(DataTier.CreateNewDb("_BankPayment", bak, Path.GetTempPath(), Crd.ConnectionString, "Loan", "1395", ref error), error?.ToString());
            Crd.Database = "_BankPayment$1395";
            // The period 1395/01/01 to 1395/12/29 holds every statement date used below. Bank code
            // 101001 sits under 101, and two members sit under 201. Only 201001 gets the bank
            // account '0101.2.33.4', which the import's first row matches; 201002 has no account.
            DataTier.GetTableData(@"insert into _registry (xUser_, xRegister_Name, xValue, xIsSystem) values
                    (0, 'xCurPeriodStartDate', '1395/01/01', 0), (0, 'xCurPeriodEndDate', '1395/12/29', 0);
                insert into tCode(xCode, xCode_Name, xLevel_, xParentCode_, xNature) values
                    ('101001', 'بانك ملي', 3, (select x_ from tCode where xCode = '101'), -1),
                    ('201001', 'علي رضايي', 3, (select x_ from tCode where xCode = '201'), 0),
                    ('201002', 'حسن كريمي', 3, (select x_ from tCode where xCode = '201'), 0);
                insert into tPerson(x_, xPerson_Name, xBankAccount) select x_, xCode_Name, '0101.2.33.4' from tCode where xCode = '201001';
                insert into tPerson(x_, xPerson_Name) select x_, xCode_Name from tCode where xCode = '201002';", Crd.ConnectionString);
        }
    }

    /// <summary>
    /// The fixture's database is shared by all three tests, so rows left by one test stay for the
    /// next; the empty-file test therefore compares counts before and after instead of absolute
    /// numbers.
    /// </summary>
    public class BankPaymentTests : IClassFixture<BankPaymentDb>, IDisposable
    {
        readonly List<Form> forms = new List<Form>();
        /// <summary>The texts of the message boxes the program showed (each answered by closing it).</summary>
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks through the UI message loop, so it fires while a clicked
        /// button sits in a modal ShowDialog loop; that is how dialogs opened by the clicks get
        /// answered.
        /// </summary>
        readonly Timer answer = new Timer { Interval = 200 };
        /// <summary>
        /// Read by the timer when the open-file dialog appears.
        /// </summary>
        string file;

        public BankPaymentTests(BankPaymentDb db)
        {
            // Sets the static session that Dispose clears.
            Assert.True(Login.LogIn(db.Crd, "مدير", "123"));
            // The open-file dialog gets the test's file; a message box is noted and closed.
            answer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, because Close changes Application.OpenForms during the
                // loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The open-file dialog is told apart by its editable (DropDown) combo; a
                    // message box has none and falls to the else branch.
                    ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name != null)
                    {
                        name.Text = file;
                        // The ampersand is stripped because the button text may carry a mnemonic
                        // marker.
                        All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                    }
                    else
                    {
                        // Only the window's title is kept; the tests count entries rather than
                        // read them.
                        messages.Add(f.Text);
                        f.Close();
                    }
                }
            };
            answer.Start();
        }

        /// <summary>
        /// xUnit makes a new instance for each test and disposes it after, so messages and forms
        /// never carry over, and the static session is reset before the next LogIn.
        /// </summary>
        public void Dispose()
        {
            answer.Dispose();
            forms.ForEach(f => f.Dispose());
            Login.CrdBase = null;
            Util.xCurUser_ = -1;
        }

        /// <summary>
        /// Depth-first: each child is followed by all its descendants, so controls are found
        /// however deeply panels nest them.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>
        /// Show rather than ShowDialog, so the test keeps running; the form is kept for disposal.
        /// </summary>
        Loan.frmImportBankPayament Open()
        {
            Loan.frmImportBankPayament f = new Loan.frmImportBankPayament();
            forms.Add(f);
            f.Show();
            return f;
        }

        /// <summary>
        /// A name that matches no button gives null, and PerformClick then throws a
        /// NullReferenceException.
        /// </summary>
        void Click(Form f, string button)
        {
            Button b = All(f).OfType<Button>().FirstOrDefault(x => x.Name == button);
            b.PerformClick();
        }

        /// <summary>A statement: the titles, then (description, name, account, deposit, withdrawal) rows.</summary>
        string Statement(params object[][] rows)
        {
            // A unique name for each call, so statements of different tests never collide.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (XLWorkbook wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.Worksheets.Add("Sheet1");
                // Seven titles; data rows start at column 3, so each row's values begin at the
                // description.
                string[] titles = { "رديف", "تاريخ", "توضيحات", "نام", "حساب بانكي", "واريز", "برداشت" };
                for (int c = 0; c < titles.Length; c++)
                    ws.Cell(1, c + 1).Value = titles[c];
                for (int r = 0; r < rows.Length; r++)
                {
                    ws.Cell(r + 2, 1).Value = r + 1;
                    // The date is built from the row index: r = 0 gives 1395/05/01, and it only
                    // stays a valid date for up to nine rows.
                    ws.Cell(r + 2, 2).Value = "1395/05/0" + (r + 1);
                    for (int c = 0; c < rows[r].Length; c++)
                        ws.Cell(r + 2, c + 3).Value = rows[r][c];
                }
                wb.SaveAs(path);
            }
            return path;
        }

        static DataTable Deposits(int statement)
        {
            return DataTier.GetTableData("select xRow, xCode, xPrice, xOkPercent, xNo, xStatus from dbo.spFishPaymentDetails_Select(" + statement + ", -2)",
                CommandType.Text);
        }

        [Fact]
        public void ImportStatement_MatchByAccount_RegisterVouchers_SavedAfterReopening()
        {
            Loan.frmImportBankPayament f = Open();
            f.Navigator.btnInsert_Click(null, null);
            All(f).OfType<Components.obneniaDateTextbox>().First().Date = "1395/05/10";
            Accounting.SelectCodeNew bank = All(f).OfType<Accounting.SelectCodeNew>().First();
            bank.SelectedValue = DataTier.GetTableData("select x_ from tCode where xCode = '101001'", CommandType.Text).Rows[0][0];
            bank.DataBindings[0].WriteValue(); // as the picker's validation does when the user leaves it
            // Row one matches 201001 by account. Row two has an unknown name and account and its
            // amount as the text "700,000". Row three is a fee with only a withdrawal of 5000, and
            // it is not among the two deposit lines checked below.
            file = Statement(new object[] { "واريز نقدي", "علي رضايي", "0101.2.33.4", 2500000000 },
                new object[] { "انتقال", "ناشناس", "9999", "700,000" },
                new object[] { "كارمزد", "", "", "", 5000 });
            Click(f, "btnImport");
            // Importing saves the statement, so the navigator's current x_ is its new id.
            int statement = (int)f.Navigator["x_"];
            Assert.True(statement > 0);
            Assert.Equal(2, Deposits(statement).Rows.Count);
            Assert.Contains(All(f).OfType<DataGridView>().First().Rows.Cast<DataGridViewRow>(), r => "0101.2.33.4".Equals(r.Cells["xBankAccount"].Value));

            // Matching fills row 0 with member 201001 at 100 percent and leaves row 1, the unknown
            // sender, without a code.
            Click(f, "button1");
            DataTable rows = Deposits(statement);
            // The price is compared as a long, because 2,500,000,000 exceeds int's 2,147,483,647.
            Assert.Equal(new object[] { "201001", 2500000000L, 100 }, new[] { rows.Rows[0]["xCode"], rows.Rows[0]["xPrice"], rows.Rows[0]["xOkPercent"] });
            Assert.Equal(DBNull.Value, rows.Rows[1]["xCode"]);
            // Matching saved what it wrote: the row it inserted or updated is not added twice.
            Assert.Equal(2, rows.Rows.Count);

            // Registering vouchers numbers only the matched line; the unmatched one keeps a null
            // xNo.
            Click(f, "btnRegArticle");
            rows = Deposits(statement);
            Assert.NotEqual(DBNull.Value, rows.Rows[0]["xNo"]);
            Assert.Equal(DBNull.Value, rows.Rows[1]["xNo"]);
            // The casts to bigint make the amounts compare equal to long literals. The expected
            // pair is a debit of 2,500,000,000 on bank 101001 and a credit of the same on member
            // 201001.
            DataTable lines = DataTier.GetTableData("select c.xCode, cast(d.xDebit as bigint), cast(d.xCredit as bigint) from tArticleDetails d join tCode c on c.x_ = d.xCode_ order by d.xRow",
                CommandType.Text);
            Assert.Equal(new object[] { "101001", 2500000000L, 0L, "201001", 0L, 2500000000L },
                lines.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).ToArray());

            // A freshly opened form lands on the statement just saved.
            Loan.frmImportBankPayament again = Open();
            Assert.Equal(statement, (int)again.Navigator["x_"]);
            // The loaded dataset sits in a private field, read through reflection to check that
            // the stored xNo came back.
            Loan.Input.ds.dsFishPayament ds = (Loan.Input.ds.dsFishPayament)typeof(Loan.frmImportBankPayament)
                .GetField("dsFishPayament2", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(again);
            Assert.Equal(rows.Rows[0]["xNo"], ds.spFishPaymentDetails_Select.First(r => r.xRow.Equals(rows.Rows[0]["xRow"]))["xNo"]);
        }

        [Fact]
        public void New_OnShownStatement_SavedAsItsOwnWithItsOwnLines_OneDroppedLeavesNothingToAsk()
        {
            Loan.frmImportBankPayament f = Open();
            Accounting.SelectCodeNew bank = All(f).OfType<Accounting.SelectCodeNew>().First();
            // Holds the ids of the two statements saved in the loop.
            int[] x = new int[2];
            for (int i = 0; i < 2; i++)
            {
                f.Navigator.btnInsert_Click(null, null);
                // a new statement shows no lines (the one shown before had its own)
                Assert.Empty(All(f).OfType<DataGridView>().First().Rows);
                All(f).OfType<Components.obneniaDateTextbox>().First().Date = "1395/04/0" + (i + 1);
                bank.SelectedValue = DataTier.GetTableData("select x_ from tCode where xCode = '101001'", CommandType.Text).Rows[0][0];
                bank.DataBindings[0].WriteValue();
                All(f).OfType<TextBox>().First(t => t.Name == "tbComments").Text = "statement " + (i + 1);
                // Each statement has one deposit line, 1000 and then 2000.
                file = Statement(new object[] { "واريز نقدي", "علي رضايي", "0101.2.33.4", 1000 * (i + 1) });
                Click(f, "btnImport");
                x[i] = (int)f.Navigator["x_"];
            }
            DataTable saved = DataTier.GetTableData("select p.x_, p.xComments, count(d.x_) from tFishPayment p left join tFishPaymentDetails d on d.xFishPayment_ = p.x_ where p.x_ in ("
                + x[0] + ", " + x[1] + ") group by p.x_, p.xComments order by p.x_", CommandType.Text);
            Assert.Equal(new object[] { x[0], "statement 1", 1L, x[1], "statement 2", 1L }, saved.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).ToArray());
            // a comment typed in a new statement, then جديد answered No (the question closed): بازخواني drops the next one unasked
            int asked = messages.Count;
            // Baseline of recorded messages before the unsaved-change check. Insert after typing
            // asks once, and the timer closes that question, which counts as No. Refresh then
            // discards without asking, so exactly one new message appears and the navigator is
            // back on x[1].
            f.Navigator.btnInsert_Click(null, null);
            TextBox comments = All(f).OfType<TextBox>().First(t => t.Name == "tbComments");
            comments.Focus();
            comments.Text = "typed";
            f.Navigator.btnInsert_Click(null, null);
            f.Navigator.btnRefresh_Click(null, null);
            Assert.Equal(asked + 1, messages.Count);
            Assert.Equal(x[1], f.Navigator["x_"]);
        }

        [Fact]
        public void Import_EmptyOrUnreadableFile_RefusedWithMessage()
        {
            Loan.frmImportBankPayament f = Open();
            // Counts lines across the whole shared database, since earlier tests may have added
            // some.
            Func<object> count = () => DataTier.GetTableData("select count(*) from tFishPaymentDetails", CommandType.Text).Rows[0][0];
            object before = count();
            // No rows: a sheet holding only the title row.
            file = Statement();
            Click(f, "btnImport");
            file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            // A text file named .xlsx, which the workbook reader cannot open.
            File.WriteAllText(file, "not a workbook");
            Click(f, "btnImport");
            // Each refused import shows one message, and messages is fresh for this test instance.
            Assert.Equal(2, messages.Count);
            Assert.Equal(before, count());
        }
    }
}
