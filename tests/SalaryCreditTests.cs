/*
 * Drives the salary credit form (frmSalaryCredit) the way a user would, against one company
 * database that xUnit builds once and shares across the class's tests; every test logs in anew and
 * gets a fresh form. The form's private controls and datasets are reached by reflection through
 * Field. Modal questions, message boxes, the Excel import window and the file dialog are answered
 * by a WinForms timer in Answering while the triggering call blocks in the dialog's loop. Results
 * are checked both in the bound detail table and in the database tables the save writes: the
 * document, its details and its accounting article. Because the database is shared, later tests
 * pick their document by max(x_) or by counts taken before the action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Lib;
using Salary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A company database of year 1403 made from the template, with two personnel accounts (type 1,
    /// the company's personnel type) of base salaries 30,000,000 and 60,000,000.
    /// </summary>
    public class SalaryCreditDb
    {
        /// <summary>
        /// Starts on master, because the company database does not exist yet; the constructor then
        /// points Database at the new one.
        /// </summary>
        public readonly Credential Crd = new Credential { Server = "(local)", Integrity = false, SQLUID = "sa", SQLPWD = "sa", Database = "master", Period = "1403" };

        public SalaryCreditDb()
        {
            // The template backup is found by going two folders up from the test binaries into
            // bin/Data/Empty.
            string bak = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Data", "Empty", "accBak.bak"));
            Exception error = null;
            // The call's message is only built when it fails, so a failed creation reports the
            // exception it returned.
            Assert.True(DataTier.CreateNewDb("_SalaryCredit", bak, Path.GetTempPath(), Crd.ConnectionString, "Loan", "1403", ref error), error?.ToString());
            // The name follows the name$year pattern: "_SalaryCredit" plus "$1403".
            Crd.Database = "_SalaryCredit$1403";
            // Each person's code is "2010" plus their number under account 201, so 101 becomes
            // 2010101. The base is (number − 100) × 30,000,000, so 101 gets 30,000,000 and 102
            // gets 60,000,000. The statements use PostgreSQL-style || and ::int.
            DataTier.GetTableData("insert into tPersonel (xFullName, xPersonelNo) values ('علي', '101'), ('رضا', '102'); " +
                "insert into tCode (xCode, xCode_Name, xLevel_, xParentCode_) select '2010' || p.xPersonelNo, p.xFullName, 3, c.x_ " +
                "from tPersonel p, tCode c where c.xCode = '201'; " +
                "insert into tPersonAccount (xPersonType_, xCode_, xPersonel_, xSalaryBasePrice) select 1, c.x_, p.x_, (p.xPersonelNo::int - 100) * 30000000 " +
                "from tPersonel p join tCode c on c.xCode = '2010' || p.xPersonelNo; " +
                "update _registry set xValue = '1' where xRegister_Name = 'Persons_'", Crd.ConnectionString);
        }
    }

    /// <summary>
    /// The fixture is created once for the class, while the constructor and Dispose run around
    /// every test.
    /// </summary>
    public class SalaryCreditTests : IClassFixture<SalaryCreditDb>, IDisposable
    {
        /// <summary>
        /// Every form a test opens, collected so Dispose can free them even when an assertion
        /// fails.
        /// </summary>
        readonly List<Form> forms = new List<Form>();

        public SalaryCreditTests(SalaryCreditDb db)
        {
            // Every test runs as this user; Dispose clears CrdBase again, so tests in other
            // classes start logged out.
            Assert.True(Login.LogIn(db.Crd, "مدير", "123"));
        }

        public void Dispose()
        {
            // Disposes each opened form, then clears the login that the constructor set.
            forms.ForEach(f => f.Dispose());
            Login.CrdBase = null;
        }

        /// <summary>
        /// Either builds a new form or takes one built with a document id. It records the form for
        /// disposal and shows it, so its load handlers run and its controls get handles before the
        /// test uses them.
        /// </summary>
        frmSalaryCredit Open(frmSalaryCredit f = null)
        {
            f = f ?? new frmSalaryCredit();
            forms.Add(f);
            f.Show();
            return f;
        }

        /// <summary>
        /// Reads a non-public instance field by reflection. Pass type when the field is declared on
        /// a base class, because GetField on the runtime type does not return a base class's
        /// private fields.
        /// </summary>
        static T Field<T>(object o, string name, Type type = null)
        {
            return (T)(type ?? o.GetType()).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static DataTable Rows(string sql)
        {
            // Unlike the fixture's setup, this passes no connection string and relies on the
            // overload that takes only a command type.
            return DataTier.GetTableData(sql, CommandType.Text);
        }

        /// <summary>Runs act, answering its dialogs: message boxes and the Excel import with OK, the file dialog with file.</summary>
        static void Answering(Action act, string file = null)
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing while act sits in a
            // modal dialog's message loop; every 200 ms it handles whatever dialog is open.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                // The open forms are copied first, because clicking a button closes a form and
                // changes Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Forms are recognised by type name for message boxes and Mono's file dialog,
                    // and by class for frmImportExcel; any other form is left alone.
                    if (f.GetType().FullName.Contains("MessageBox") || f is frmImportExcel)
                        f.AcceptButton.PerformClick();
                    else if (f.GetType().FullName.Contains("DialogForm"))
                    {
                        // Mono's file dialog: its form belongs to the FileDialog (owner).
                        object dialog = Field<object>(f, "owner");
                        // If file is null, the name box gets null text.
                        Field<ComboBox>(dialog, "fileNameComboBox", typeof(FileDialog)).Text = file;
                        Field<Button>(dialog, "openSaveButton", typeof(FileDialog)).PerformClick();
                    }
                }
            };
            // The timer is started before act, because act does not return until its dialog
            // closes.
            t.Start();
            try
            {
                act();
            }
            finally
            {
                // Disposing the timer in finally stops it from answering dialogs of later steps or
                // tests, even when act throws.
                t.Dispose();
            }
        }

        /// <summary>An .xlsx of the rows (the first the titles) and the company's column map: field, the sheet's title, type.</summary>
        static string Sheet(params object[][] rows)
        {
            // Entries are separated by µ and each is field, sheet title and .NET type; the titles
            // Code, Base and Days must match the header row the tests pass in. This sets a shared
            // registry value that stays after the call, and the export test clears it.
            Registery.SystemRecord[Registery.SR.MusColumns] = "xCode,Code,System.String,µxSalaryBasePrice,Base,System.Int64,µxActivityDays,Days,System.Int32,";
            // A GUID name keeps each test's sheet file apart in the temp folder.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (XLWorkbook wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.AddWorksheet("1");
                // ClosedXML cells are 1-based, so rows[0] lands in row 1 as the titles.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        ws.Cell(r + 1, c + 1).Value = rows[r][c];
                wb.SaveAs(file);
            }
            return file;
        }

        [Fact]
        public void NewDocument_AllPersons_RowNetAndTotal_SavedWithArticle_RowDeleted_ArticlePostedAgain_Duplicated()
        {
            // A new document, all persons added, the rows' days and the first row's overtime typed.
            frmSalaryCredit f = Open();
            // The document navigator's insert starts a new document; the form's own btnInsert on
            // the next line adds every person as a row.
            f.Navigator.btnInsert_Click(null, null);
            Field<Button>(f, "btnInsert").PerformClick();
            DataTable d = Field<dsSalaryCredit>(f, "dsSalaryCredit1").spSalaryCreditDetails_Select;
            d.Rows[0]["xActivityDays"] = 30;
            d.Rows[0]["xAddHoure"] = 10m;
            d.Rows[1]["xActivityDays"] = 30;
            // Rows come in code order, with each base taken from the person's account.
            Assert.Equal(new[] { "2010101 علي 30000000", "2010102 رضا 60000000" }, d.Rows.Cast<DataRow>().Select(r => r["xCode"] + " " + r["xCode_Name"] + " " + r["xSalaryBasePrice"]));
            // 30 days x 1,000,000 + 10 h x 1,000,000 x 1.4 / 7.33 = 30,000,000 + 1,909,959.
            Assert.Equal(31909959L, d.Rows[0]["xCreditPrice"]);
            // The total is the sum of the rows' nets: 31,909,959 + 30 days × 2,000,000 =
            // 91,909,959.
            Assert.Equal(91909959L, f.Navigator["xSumPrice"]);
            f.Navigator.Save();

            DataRow saved = Rows("select s.xDocNo, s.xSumPrice, a.xNo, (select count(*) from tSalaryCreditDetails x where x.xSalaryCredit_ = s.x_) as n " +
                "from tSalaryCredit s join tArticle a on a.x_ = s.xArticle_").Rows[0];
            // The first document is numbered 1, and its article is numbered 1 as well, with both
            // detail rows stored.
            Assert.Equal("1 91909959 1 2", saved["xDocNo"] + " " + saved["xSumPrice"] + " " + saved["xNo"] + " " + saved["n"]);

            // Reopened on the document, it is read back; its second row deleted (that edits it), the total follows; repeated, the copy is the next document.
            frmSalaryCredit again = Open(new frmSalaryCredit((int)f.Navigator["x_"]));
            // The second row now reads 60,000,000 from the database, that is 30 days × (60,000,000
            // / 30).
            Assert.Equal(new object[] { 31909959L, 60000000L }, Field<dsSalaryCredit>(again, "dsSalaryCredit1").spSalaryCreditDetails_Select.Rows.Cast<DataRow>().Select(r => r["xCreditPrice"]));
            Field<BindingSource>(again, "bsSalaryCreditDetails").Position = 1;
            // The deletion goes through the rows' navigator, and its confirmation is answered by
            // Answering.
            Answering(() => Field<obneniaNavigator>(again, "obneniaNavigator2").btnDelete_Click(null, null));
            string sum = "select xSumPrice || ' ' || (select count(*) from tSalaryCreditDetails x where x.xSalaryCredit_ = s.x_) from tSalaryCredit s";
            // Before Save, the database still holds the old total and both rows, so deleting a row
            // only edits the form.
            Assert.Equal("91909959 2", Rows(sum).Rows[0][0]);
            again.Navigator.Save();
            Assert.Equal("31909959 1", Rows(sum).Rows[0][0]);
            // After the save, the article's debit lines are rebuilt to match: one line carrying
            // the remaining net.
            Assert.Equal("31909959 1", Rows("select sum(xDebit) || ' ' || count(xCode_) from tArticleDetails").Rows[0][0]);
            Answering(() => Field<ToolStripButton>(again.Navigator, "btnRepeat").PerformClick());
            Assert.Equal(2, again.Navigator["xDocNo"]);
            // Repeating copies the document with its single row, so two documents now hold one row
            // each and the nets total 2 × 31,909,959 = 63,819,918.
            Assert.Equal("2 63819918 2", Rows("select count(*) || ' ' || sum(xCreditPrice) || ' ' || count(distinct xSalaryCredit_) from tSalaryCreditDetails").Rows[0][0]);
        }

        [Fact]
        public void NewDocument_RowsNavigatorMoved_NothingAskedOrSaved_DocumentSavedOnce()
        {
            // A new document, all persons added, the second row's days 25 (2,000,000 a day); the rows' navigator goes to the first row (a question would be answered Yes).
            frmSalaryCredit f = Open();
            f.Navigator.btnInsert_Click(null, null);
            Field<Button>(f, "btnInsert").PerformClick();
            // Position 1 selects the second row before its days change, so the move to the first
            // row leaves an edited row.
            Field<BindingSource>(f, "bsSalaryCreditDetails").Position = 1;
            Field<dsSalaryCredit>(f, "dsSalaryCredit1").spSalaryCreditDetails_Select.Rows[1]["xActivityDays"] = 25;
            string docs = "select count(*) from tSalaryCredit";
            // Documents are counted beforehand because the shared database already holds other
            // tests' documents.
            long count = (long)Rows(docs).Rows[0][0];
            Answering(() => Field<obneniaNavigator>(f, "obneniaNavigator2").btnFirst_Click(null, null));
            // Moving within the rows must not write the document.
            Assert.Equal(count, (long)Rows(docs).Rows[0][0]);
            f.Navigator.Save();
            Assert.Equal(count + 1, (long)Rows(docs).Rows[0][0]);
            // Only the second row has days, 25 × 2,000,000 = 50,000,000, and the article's debits
            // total the same.
            Assert.Equal("50000000 50000000", Rows("select s.xSumPrice || ' ' || sum(a.xDebit) from tSalaryCredit s join tArticleDetails a on a.xArticle_ = s.xArticle_ " +
                "where s.x_ = (select max(x_) from tSalaryCredit) group by s.xSumPrice").Rows[0][0]);
        }

        [Fact]
        public void NewDocument_DaysTyped_NewAsks_YesSavesIt()
        {
            // A new document, all persons added, the first row's days 20 (1,000,000 a day); جديد, its question answered Yes.
            frmSalaryCredit f = Open();
            f.Navigator.btnInsert_Click(null, null);
            Field<Button>(f, "btnInsert").PerformClick();
            Field<dsSalaryCredit>(f, "dsSalaryCredit1").spSalaryCreditDetails_Select.Rows[0]["xActivityDays"] = 20;
            // Pressing insert again with unsaved days asks first, and the accepted answer saves
            // the document before the new one starts.
            Answering(() => f.Navigator.btnInsert_Click(null, null));
            // 20 days × (30,000,000 / 30) = 20,000,000, in both the document total and its
            // article.
            Assert.Equal("20000000 20000000", Rows("select s.xSumPrice || ' ' || sum(a.xDebit) from tSalaryCredit s join tArticleDetails a on a.xArticle_ = s.xArticle_ " +
                "where s.x_ = (select max(x_) from tSalaryCredit) group by s.xSumPrice").Rows[0][0]);
        }

        [Fact]
        public void NewDocument_LateMinutesTyped_BaseChanged_FineAndNetFollowTheNewBase()
        {
            // A new document, all persons added, the first row's days 30 and an hour late (30 + 30 minutes); then its base doubled.
            frmSalaryCredit f = Open();
            f.Navigator.btnInsert_Click(null, null);
            Field<Button>(f, "btnInsert").PerformClick();
            DataRow r = Field<dsSalaryCredit>(f, "dsSalaryCredit1").spSalaryCreditDetails_Select.Rows[0];
            r["xActivityDays"] = 30;
            r["xEntryDelay"] = 30m;
            r["xLeavingSooner"] = 30m;
            // 1 h x 1,000,000 x 1.4 / 7.33 = 190,995; then 1 h x 2,000,000 x 1.4 / 7.33 = 381,991.
            Assert.Equal("190995 29809005", r["xLateFine"] + " " + r["xCreditPrice"]);
            r["xSalaryBasePrice"] = 60000000L;
            // Changing the base recalculates the fine and the net: 2,000,000 × 1.4 / 7.33 =
            // 381,991.8 gives 381,991, and 60,000,000 − 381,991 = 59,618,009.
            Assert.Equal("381991 59618009", r["xLateFine"] + " " + r["xCreditPrice"]);
        }

        [Fact]
        public void SavedDocumentsRowsAllDeleted_ARowInserted_IsNumberedOne()
        {
            // A document of all persons saved; its rows deleted (that edits it), then a row inserted.
            frmSalaryCredit f = Open();
            f.Navigator.btnInsert_Click(null, null);
            Field<Button>(f, "btnInsert").PerformClick();
            f.Navigator.Save();
            BindingSource rows = Field<BindingSource>(f, "bsSalaryCreditDetails");
            obneniaNavigator details = Field<obneniaNavigator>(f, "obneniaNavigator2");
            // Each delete asks, so every pass goes through Answering until the binding source is
            // empty.
            while (rows.Count > 0)
                Answering(() => details.btnDelete_Click(null, null));
            details.btnInsert_Click(null, null);
            // With no rows left, row numbering starts again at 1 rather than continuing from the
            // deleted rows.
            Assert.Equal(1, ((DataRowView)rows.Current)["xRow"]);
        }

        [Fact]
        public void ImportFromSheet_RowsMatchedToPersonsByCode()
        {
            frmSalaryCredit f = Open();
            f.Navigator.btnInsert_Click(null, null);
            // No persons are added here: the sheet's one row, code 2010102, is the only source of
            // rows.
            Answering(() => Field<Button>(f, "btnExcelImport").PerformClick(), Sheet(new object[] { "Code", "Base", "Days" }, new object[] { "2010102", 60000000, 31 }));
            DataRow r = Field<dsSalaryCredit>(f, "dsSalaryCredit1").spSalaryCreditDetails_Select.Rows.Cast<DataRow>().Single();
            // The name comes from matching the code to the person, the row is numbered 1, and the
            // net is 31 days × (60,000,000 / 30) = 62,000,000.
            Assert.Equal("رضا 1 62000000", r["xCode_Name"] + " " + r["xRow"] + " " + r["xCreditPrice"]);
        }

        [Fact]
        public void DocumentExported_ImportedIntoANewOne_SavedWithTheSameRows_AnEmptyCellLeavesTheRowsValue()
        {
            // A document of all persons, the first row's overtime 10 h and leave 2:30, saved and exported by its navigator
            // (the column map is the grid's: two of its headers are "ساعت")
            Registery.SystemRecord[Registery.SR.MusColumns] = "";
            frmSalaryCredit f = Open();
            f.Navigator.btnInsert_Click(null, null);
            Field<Button>(f, "btnInsert").PerformClick();
            DataTable d = Field<dsSalaryCredit>(f, "dsSalaryCredit1").spSalaryCreditDetails_Select;
            d.Rows[0]["xAddHoure"] = 10m;
            d.Rows[0]["xLeaveHour"] = new TimeSpan(2, 30, 0);
            f.Navigator.Save();
            int first = (int)f.Navigator["x_"];
            string file = f.Navigator.ExportFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            Field<ToolStripButton>(f.Navigator, "btnExport").PerformClick();
            // The second row's overtime emptied in the sheet; جديد, the sheet imported, saved
            using (XLWorkbook wb = new XLWorkbook(file))
            {
                IXLWorksheet ws = wb.Worksheet(1);
                // Row 1 holds the titles, so row 3 is the second data row, and the column is the
                // first header titled "ساعت".
                ws.Cell(3, ws.Row(1).CellsUsed().First(c => c.GetString() == "ساعت").Address.ColumnNumber).Clear();
                wb.Save();
            }
            f.Navigator.btnInsert_Click(null, null);
            // The import is run on a new document and answers both the file dialog and the import
            // window.
            Answering(() => Field<Button>(f, "btnExcelImport").PerformClick(), file);
            Answering(() => f.Navigator.Save());
            // Each document is turned into one string: code, overtime, leave and net per row in
            // xRow order, followed by its article's debit total. {0} is filled twice with the same
            // id.
            string rows = "select string_agg(concat_ws(' ', d.xCode_, d.xAddHoure, d.xLeaveHour, d.xCreditPrice), ', ' order by d.xRow) || ' ' || " +
                "(select sum(a.xDebit) from tSalaryCredit s join tArticleDetails a on a.xArticle_ = s.xArticle_ where s.x_ = {0}) from tSalaryCreditDetails d where d.xSalaryCredit_ = {0}";
            Assert.NotEqual(first, f.Navigator["x_"]);
            // The new document and the first must give the same string, so the cleared cell kept
            // the row's own value.
            Assert.Equal(Rows(string.Format(rows, first)).Rows[0][0], Rows(string.Format(rows, f.Navigator["x_"])).Rows[0][0]);
        }

        [Fact]
        public void FirstRowDeleted_NextDeleteRemovesTheRowShownCurrent()
        {
            // A third person, for this test only: a new document, all persons added, the first row's daily wage selected and deleted twice.
            Rows("insert into tCode (xCode, xCode_Name, xLevel_, xParentCode_) select '2010103', 'حسن', 3, x_ from tCode where xCode = '201'; " +
                "insert into tPersonAccount (xPersonType_, xCode_, xSalaryBasePrice) select 1, x_, 90000000 from tCode where xCode = '2010103'");
            try
            {
                frmSalaryCredit f = Open();
                f.Navigator.btnInsert_Click(null, null);
                Field<Button>(f, "btnInsert").PerformClick();
                DataGridView g = Field<DataGridView>(f, "dataGridView1");
                // The grid gets focus before its current cell is set to the first row's daily wage
                // column.
                g.Focus();
                g.CurrentCell = g[Field<DataGridViewColumn>(f, "xSalaryDayPrice").Index, 0];
                for (int i = 0; i < 2; i++)
                    Answering(() => Field<obneniaNavigator>(f, "obneniaNavigator2").btnDelete_Click(null, null));
                // After two deletes only 2010103 is left: the second delete removed the row that
                // had moved up into first place, not some other row.
                Assert.Equal(new object[] { "2010103" }, Field<BindingSource>(f, "bsSalaryCreditDetails").Cast<DataRowView>().Select(r => r["xCode"]));
            }
            finally
            {
                Rows("delete from tPersonAccount where xCode_ = (select x_ from tCode where xCode = '2010103'); delete from tCode where xCode = '2010103'");
            }
        }

        [Fact]
        public void RowSelectedAndDeleted_SheetImported_RowAddedAndDocumentSaved()
        {
            // A new document of month 3 (31 days), all persons added, the first row's daily wage selected in the grid and deleted.
            frmSalaryCredit f = Open();
            f.Navigator.btnInsert_Click(null, null);
            // Month 3 is set before persons are added, so the added rows start with that month's
            // 31 days.
            f.Navigator["xMonth"] = 3;
            Field<Button>(f, "btnInsert").PerformClick();
            DataGridView g = Field<DataGridView>(f, "dataGridView1");
            g.Focus();
            g.CurrentCell = g[Field<DataGridViewColumn>(f, "xSalaryDayPrice").Index, 0];
            Answering(() => Field<obneniaNavigator>(f, "obneniaNavigator2").btnDelete_Click(null, null));
            // With the focus out of the grid (a click in the description), the deleted person comes back from a sheet.
            Field<Control>(f, "tbComments").Focus();
            Answering(() => Field<Button>(f, "btnExcelImport").PerformClick(), Sheet(new object[] { "Code", "Base", "Days" }, new object[] { "2010101", 30000000, 25 }));
            f.Navigator.Save();
            string doc = " = (select max(x_) from tSalaryCredit)";
            // The imported row takes the sheet's 25 days, giving 25 × 1,000,000 = 25,000,000. The
            // kept row has 31 × 2,000,000 = 62,000,000.
            Assert.Equal(new object[] { "2010101 25 25000000", "2010102 31 62000000" }, Rows("select c.xCode || ' ' || d.xActivityDays || ' ' || d.xCreditPrice " +
                "from tSalaryCreditDetails d join tCode c on c.x_ = d.xCode_ where d.xSalaryCredit_" + doc + " order by c.xCode").Rows.Cast<DataRow>().Select(x => x[0]));
            // The total is 25,000,000 + 62,000,000 = 87,000,000, and the article's debits match
            // it.
            Assert.Equal("87000000 87000000", Rows("select s.xSumPrice || ' ' || sum(a.xDebit) from tSalaryCredit s join tArticleDetails a on a.xArticle_ = s.xArticle_ where s.x_" + doc + " group by s.xSumPrice").Rows[0][0]);
        }
    }
}
