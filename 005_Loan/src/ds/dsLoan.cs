/*
 * Holds the single table behind frmLoan, whose fields bind to its columns by name. frmLoan's Proc
 * helper also matches stored procedure parameters to these columns by name: for "@xPrice" it looks
 * up column xPrice. The table is built as a field initializer and only joined to the set in the
 * constructor, so a new table needs both lines.
 */
using System.Data;

namespace Loan.Input.ds
{
    /// <summary>The loan form's data (frmLoan).</summary>
    public class dsLoan : DataSet
    {
        public readonly spLoan_SelectDataTable spLoan_Select = new spLoan_SelectDataTable();

        public dsLoan()
        {
            DataSetName = "dsLoan";
            Tables.Add(spLoan_Select);
        }

        public class spLoan_SelectDataTable : TypedTable
        {
            /// <summary>
            /// The fields let frmLoan set default values on these columns directly. x_ comes from
            /// Key and every other column from Col.
            /// </summary>
            public readonly DataColumn x_Column, xNoColumn, xCode_Column, xDateColumn, xPriceColumn, xCountColumn, xFirstPaymentColumn,
                xPaymentColumn, xFirstDateColumn, xPaymentAccountColumn, xCommentsColumn, xPeriod_Column;

            public spLoan_SelectDataTable() : base("spLoan_Select")
            {
                x_Column = Key("x_");
                xNoColumn = Col("xNo", typeof(int));
                xCode_Column = Col("xCode_", typeof(int));
                xDateColumn = Col("xDate", typeof(string));
                xPriceColumn = Col("xPrice", typeof(long));
                xCountColumn = Col("xCount", typeof(int));
                xFirstPaymentColumn = Col("xFirstPayment", typeof(long));
                xPaymentColumn = Col("xPayment", typeof(long));
                xFirstDateColumn = Col("xFirstDate", typeof(string));
                xPaymentAccountColumn = Col("xPaymentAccount", typeof(string));
                xCommentsColumn = Col("xComments", typeof(string));
                xPeriod_Column = Col("xPeriod_", typeof(int));
                // The creator and editor columns get no field, so they are reachable only by name.
                // frmLoan's "@xUser_" parameter matches neither of them and takes the current user
                // instead.
                Col("xUser_Creator_", typeof(int));
                Col("xUser_Editor_", typeof(int));
            }
        }
    }
}
