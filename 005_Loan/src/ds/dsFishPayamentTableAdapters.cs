using System;
using System.Data;
using System.Data.SqlClient;

namespace Loan.Input.ds.dsFishPayamentTableAdapters
{
    /// <summary>The statements: dbo.spFishPayment_Select, saved by spFishPayment_Insert/Update/Delete.</summary>
    public class spFishPayment_SelectTableAdapter : ProcTableAdapter
    {
        public spFishPayment_SelectTableAdapter()
        {
            Adapter.TableMappings.Add("Table", "spFishPayment_Select");
            Adapter.InsertCommand = Proc("dbo.spFishPayment_Insert", P("@xDate", SqlDbType.Char, "xDate"),
                P("@xBankCode_", SqlDbType.Int, "xBankCode_"), P("@xComments", SqlDbType.NVarChar, "xComments"),
                P("@xPeriod_", SqlDbType.Int, "xPeriod_"));
            Adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
            Adapter.UpdateCommand = Proc("dbo.spFishPayment_Update", P("@x_", SqlDbType.Int, "x_"), P("@xDate", SqlDbType.Char, "xDate"),
                P("@xBankCode_", SqlDbType.Int, "xBankCode_"), P("@xComments", SqlDbType.NVarChar, "xComments"),
                P("@xPeriod_", SqlDbType.Int, "xPeriod_"));
            Adapter.DeleteCommand = Proc("dbo.spFishPayment_Delete", P("@x_", SqlDbType.Int, "x_"));
            Adapter.DeleteCommand.Parameters[0].SourceVersion = DataRowVersion.Original;
        }

        public int Fill(dsFishPayament.spFishPayment_SelectDataTable table, int? x_)
        {
            return FillTable(table, Proc("dbo.spFishPayment_Select", new SqlParameter("@x_", (object)x_ ?? DBNull.Value)));
        }

        public int Update(dsFishPayament.spFishPayment_SelectDataTable table)
        {
            return UpdateTable(table);
        }
    }

    /// <summary>
    /// The deposit rows: dbo.spFishPaymentDetails_Select (-1 / -2 = any statement / any row), saved by
    /// spFishPaymentDetails_Insert/Update/Delete, which also run as queries on one row.
    /// </summary>
    public class spFishPaymentDetails_SelectTableAdapter : ProcTableAdapter
    {
        static readonly string[] Saved = { "xArticle_", "xRow", "xDate", "xTime", "xComments", "xDebit", "xCredit", "xRem", "xFishPayment_",
            "xCode_", "xPrice", "xResult", "xOkPercent", "xRegKind", "xBankAccount", "xName", "xArticleNo" };

        public spFishPaymentDetails_SelectTableAdapter()
        {
            Adapter.TableMappings.Add("Table", "spFishPaymentDetails_Select");
            Adapter.InsertCommand = Proc("dbo.spFishPaymentDetails_Insert");
            Adapter.UpdateCommand = Proc("dbo.spFishPaymentDetails_Update", P("@x_", SqlDbType.Int, "x_"));
            foreach (string c in Saved)
            {
                SqlDbType t = c == "xDebit" || c == "xCredit" || c == "xRem" || c == "xPrice" ? SqlDbType.BigInt
                    : c.EndsWith("_") || c == "xRow" || c == "xResult" || c == "xOkPercent" || c == "xRegKind" ? SqlDbType.Int : SqlDbType.NVarChar;
                Adapter.InsertCommand.Parameters.Add(P("@" + c, t, c));
                if (c != "xFishPayment_" && c != "xArticle_" && c != "xResult")
                    Adapter.UpdateCommand.Parameters.Add(P("@" + c, t, c));
            }
            Adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
            Adapter.DeleteCommand = Proc("dbo.spFishPaymentDetails_Delete", P("@x_", SqlDbType.Int, "x_"));
            Adapter.DeleteCommand.Parameters[0].SourceVersion = DataRowVersion.Original;
        }

        public int Fill(dsFishPayament.spFishPaymentDetails_SelectDataTable table, int? xFishPayment_, int? x_)
        {
            return FillTable(table, Proc("dbo.spFishPaymentDetails_Select", new SqlParameter("@xFishPayment_", (object)xFishPayment_ ?? DBNull.Value),
                new SqlParameter("@x_", (object)x_ ?? DBNull.Value)));
        }

        public int Update(dsFishPayament.spFishPaymentDetails_SelectDataTable table)
        {
            return UpdateTable(table);
        }

        /// <summary>Inserts one deposit row; gives its new id.</summary>
        public object spFishPaymentDetails_Insert(int? xArticle_, int? xRow, string xDate, string xTime, string xComments, long? xDebit, long? xCredit,
            long? xRem, int? xFishPayment_, int? xCode_, long? xPrice, int? xResult, int? xOkPercent)
        {
            return Run(Proc("dbo.spFishPaymentDetails_Insert", V("@xArticle_", xArticle_), V("@xRow", xRow), V("@xDate", xDate), V("@xTime", xTime),
                V("@xComments", xComments), V("@xDebit", xDebit), V("@xCredit", xCredit), V("@xRem", xRem), V("@xFishPayment_", xFishPayment_),
                V("@xCode_", xCode_), V("@xPrice", xPrice), V("@xResult", xResult), V("@xOkPercent", xOkPercent)), true);
        }

        /// <summary>Sets the member, kind, amount, certainty and account of one deposit row.</summary>
        public int spFishPaymentDetails_Update(int? xCode_, int? xRegKind, long? xPrice, int? xOkPercent, string xBankAccount, int? x_)
        {
            return (int)Run(Proc("dbo.spFishPaymentDetails_Update", V("@xCode_", xCode_), V("@xRegKind", xRegKind), V("@xPrice", xPrice),
                V("@xOkPercent", xOkPercent), V("@xBankAccount", xBankAccount), V("@x_", x_)), false);
        }

        static SqlParameter V(string name, object value)
        {
            return new SqlParameter(name, value ?? DBNull.Value);
        }
    }
}
