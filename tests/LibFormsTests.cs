/*
 * Checks behaviour of the shared forms framework on three forms: navigator paging and permissions,
 * filtering with the filter view, and refusing a save. LibFormsDb builds their database once, and
 * a timer closes every modal form. The assembly attribute turns off xUnit parallelism for the
 * whole test assembly, which every class that logs in needs.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lib;
using Xunit;

// The session (Login, Util) is static: tests that log in must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A company database made from the template, its period closed, with three salary documents of the
    /// period and a loan of each of two borrowers.
    /// </summary>
    public class LibFormsDb
    {
        public readonly Credential Crd = new Credential { Server = "(local)", Integrity = false, SQLUID = "sa", SQLPWD = "sa", Database = "master" };

        public LibFormsDb()
        {
            string bak = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Data", "Empty", "accBak.bak"));
            Exception error = null;
            Assert.True(DataTier.CreateNewDb("_LibForms", bak, Path.GetTempPath(), Crd.ConnectionString, "Loan", "1395", ref error), error?.ToString());
            Crd.Database = "_LibForms$1395";
            // spPeriod_Insert returns the new period's id in x_; the period is created closed.
            object period = DataTier.GetTableData("exec dbo.spPeriod_Insert @xName = N'1395', @xStartDate = '1395/01/01', @xEndDate = '1395/12/29', @xIsClosed = 1", Crd.ConnectionString).Rows[0]["x_"];
            // The registry makes it the current period, and three salary documents numbered 1 to 3
            // are placed in it.
            DataTier.GetTableData("update _registry set xValue = '" + period + "' where xRegister_Name = 'xPeriod_'; insert into tSalaryCredit (xPeriod_, xDate, xDocNo) values ("
                + period + ", '1395/01/31', 1), (" + period + ", '1395/02/31', 2), (" + period + ", '1395/03/31', 3)", Crd.ConnectionString);
            object code2 = DataTier.GetTableData("select x_ from tCode where xCode = '201'", Crd.ConnectionString).Rows[0][0];
            foreach (string name in new[] { "رضا", "مريم" })
            {
                // The code is '2010010' plus the name's length, so رضا gives 20100103 and مريم
                // gives 20100104, two distinct codes.
                object code = DataTier.GetTableData("exec dbo.spCode3_Insert @xCode2_ = " + code2 + ", @xCode3 = '2010010" + name.Length + "', @xCode3_Name = N'" + name + "', @xNature = 2", Crd.ConnectionString).Rows[0][0];
                // Each borrower gets a loan of 200000 in two instalments.
                DataTier.GetTableData("exec dbo.spLoan_Insert @xCode_ = " + code + ", @xDate = '1395/01/10', @xPrice = 200000, @xCount = 2, @xFirstDate = '1395/02/10'", Crd.ConnectionString);
            }
        }
    }

    /// <summary>What the forms framework (frmBase, obneniaNavigator, obneniaFilterView) does that no module's test goes through.</summary>
    public class LibFormsTests : IClassFixture<LibFormsDb>, IDisposable
    {
        /// <summary>Closes the message boxes and pickers the forms show.</summary>
        readonly Timer answer = new Timer { Interval = 200 };
        Form form;

        public LibFormsTests(LibFormsDb db)
        {
            Assert.True(Login.LogIn(db.Crd, "مدير", "123"));
            // Nothing is recorded: every modal window is simply closed, which answers a question
            // as a refusal.
            answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            answer.Start();
        }

        public void Dispose()
        {
            answer.Dispose();
            form?.Dispose();
            // No session is left behind: Transmit.Fill puts a logged-in session's database into
            // commands of other databases.
            Login.CrdBase = null;
            Util.xCurUser_ = -1;
        }

        /// <summary>
        /// Keeps the form so Dispose can release it; each test opens one.
        /// </summary>
        T Open<T>(T f) where T : Form
        {
            form = f;
            f.Show();
            return f;
        }

        [Fact]
        public void ClosedPeriodDocuments_PagedOnTheServer_NoneAddedOrDeleted()
        {
            obneniaNavigator nav = Open(new Salary.frmSalaryCredit()).Navigator;
            nav.btnFirst_Click(null, null);
            Assert.Equal(1, nav["xDocNo"]);
            nav.btnNext_Click(null, null);
            Assert.Equal(2, nav["xDocNo"]);
            nav.btnLast_Click(null, null);
            Assert.Equal(3, nav["xDocNo"]);
            // Position reads 3 on the third of three documents.
            Assert.Equal(3, nav.Position);
            Assert.False(nav.EnableNext);
            // In a closed period the navigator allows neither insert nor delete.
            Assert.False(nav.EnableInsert || nav.EnableDelete);
        }

        [Fact]
        public void LoanRemain_NameFilter_ListsTheMatchingLoans()
        {
            Loan.frmLoanRemain f = Open(new Loan.frmLoanRemain());
            Assert.Equal(2, f.Navigator.Bindingsrc.Count);
            // "مر" matches only مريم, so one of the two loans remains.
            f.Controls.Find("filterView1", true)[0].Text = "مر";
            Assert.Equal(new[] { "مريم" }, f.Navigator.Bindingsrc.Cast<DataRowView>().Select(r => r["xFullName"].ToString()));
        }

        [Fact]
        public void NewStatement_WithoutBankCode_IsRefusedOnSave()
        {
            obneniaNavigator nav = Open(new Loan.frmImportBankPayament()).Navigator;
            nav.btnInsert_Click(null, null);
            nav.btnSave_Click(null, null);
            Assert.Equal(obneniaNavigator.SaveResult.Canceled, nav.SaveStatus);
            // This database is separate from the bank-payment one, so any statement row here would
            // come from this save.
            Assert.Equal(0, DataTier.GetTableData("select x_ from tFishPayment", CommandType.Text).Rows.Count);
        }
    }
}
