/*
 * Runs a series of SQL queries against the database reached through Connectionstr2 and reads each
 * result into a DataTable via DataTier.GetTableData. Each statement comes from numbered entries in
 * App.StringTable; some methods splice the form's DatabaseName between a prefix entry and a suffix
 * entry, and others use one entry as the whole statement. Several methods first check
 * Lib.CurrentProgram and return early unless the running program is one of the kinds they list. As
 * a result, which queries run depends on the program kind. The methods share only the form state
 * DatabaseName and Connectionstr2, and none calls another. Dispose releases the form's designer
 * components.
 */
namespace DatabaseSynchronizer
{
    using System.Data;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    public partial class frmDatabaseSynchronizer : System.Windows.Forms.Form
    {

        private void LoadAccountingTables()
        {
            string SQLStatement = "";
            // The single `|` evaluates all three comparisons, but the result matches `||`.
            // Accounting, AccountingGold and AccountingGoldEN go on to query; any other program,
            // AccountingPro included, returns before any statement is built.
            if (!(Lib.CurrentProgram == Lib.Programs.AccountingGold | Lib.CurrentProgram == Lib.Programs.AccountingGoldEN | Lib.CurrentProgram == Lib.Programs.Accounting))
                return;

            // DatabaseName is joined into the statement text between two string-table entries
            // rather than passed as a parameter, so it must be set before this method is called.
            SQLStatement = App.StringTable.ReadString(142561) + DatabaseName + App.StringTable.ReadString(145009);
            DataTable dt2 = DataTier.GetTableData(SQLStatement, Connectionstr2);

            // The second query reads a different pair of entries but uses the same DatabaseName
            // and connection as the first.
            SQLStatement = App.StringTable.ReadString(145173) + DatabaseName + App.StringTable.ReadString(147099);
            DataTable dt3 = DataTier.GetTableData(SQLStatement, Connectionstr2);

        }

        private void LoadProTables()
        {
            string SQLStatement = "";
            // This set differs from the one in LoadAccountingTables. AccountingPro is allowed and
            // AccountingGoldEN is not, so an AccountingGoldEN run performs the two queries above
            // but skips this one.
            if (!(Lib.CurrentProgram == Lib.Programs.AccountingGold | Lib.CurrentProgram == Lib.Programs.Accounting | Lib.CurrentProgram == Lib.Programs.AccountingPro))
                return;

            SQLStatement = App.StringTable.ReadString(147261) + DatabaseName + App.StringTable.ReadString(147837);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }
        private void LoadAccountingTable()
        {
            string SQLStatement = "";

            // Only plain Accounting passes; the Gold and Pro variants return here.
            if (!(Lib.CurrentProgram == Lib.Programs.Accounting))
                return;

            SQLStatement = App.StringTable.ReadString(148033) + DatabaseName + App.StringTable.ReadString(148245);
            DataTable dt0 = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }

        private void PrepareAccountingQuery()
        {
            string SQLStatement = "";
            // This is the same guard as LoadAccountingTable, so the two methods act for exactly
            // the same program.
            if (!(Lib.CurrentProgram == Lib.Programs.Accounting))
                return;

            SQLStatement = "  objectname=" + ' ' + "(Cat) " + "_ استعلام التحديث 'تحديث أنماط الملف للأصناف '  ";
        }

        /// <summary>
        /// There is no program check and no DatabaseName here, so this statement runs unchanged for
        /// every program kind. The same holds for the single-entry loaders that follow, except for
        /// the guarded second query in LoadAccountingExtras.
        /// </summary>
        private void LoadBaseTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(149621);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }

        private void LoadRegisterTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(151049);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }

        private void LoadLedgerTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(151719);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }

        private void LoadJournalTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(156803);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }
        private void LoadAccountingExtras()
        {
            string SQLStatement = "";
            // This first query runs for every program; only the follow-up below is limited by
            // program kind.
            SQLStatement = App.StringTable.ReadString(157349);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);

            // Only the two Gold variants run the extra query. Plain Accounting and AccountingPro
            // stop after the first statement.
            if (Lib.CurrentProgram == Lib.Programs.AccountingGoldEN | Lib.CurrentProgram == Lib.Programs.AccountingGold)
            {
                SQLStatement = App.StringTable.ReadString(158037);
                DataTable dt1 = DataTier.GetTableData(SQLStatement, Connectionstr2);
            }
        }
        private void LoadUnitTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(158158);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }

        private void LoadCustomerTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(164540);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }

        private void LoadSupplierTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(169974);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }
        private void LoadStockTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(172498);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }

        private void LoadPriceTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(176368);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }

        private void LoadInvoiceTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(221914);
            DataTable dt1 = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }
        private void LoadPaymentTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(222019);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }
        private void LoadOrderTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(222177);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }
        private void LoadReceiptTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(222787);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }
        private void LoadTaxTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(313537);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);
        }
        private void LoadBranchTable()
        {
            string SQLStatement = "";
            SQLStatement = App.StringTable.ReadString(314253);
            DataTable dt = DataTier.GetTableData(SQLStatement, Connectionstr2);

        }

        /// <summary>
        /// The components container is disposed only when it exists, because it may be null. It is
        /// disposed only on an explicit dispose, not from a finalizer. base.Dispose runs afterwards
        /// in every case so that the form itself is still released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
