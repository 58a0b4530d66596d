/*
 * Defines the one table of the outstanding instalments list, declared in namespace Loan, not
 * Loan.Input.ds like the other data sets. No column is kept in a field, so all are reached by
 * name. Counts are ints, and the amounts xPayedPrice, xPriceRemain and xPayment are long.
 */
using System.Data;

namespace Loan
{
    /// <summary>The outstanding instalments list's data (frmLoanRemain).</summary>
    public class dsSelectLoanRemain : DataSet
    {
        public readonly spGetLoanRemainListDataTable spGetLoanRemainList = new spGetLoanRemainListDataTable();

        public dsSelectLoanRemain()
        {
            DataSetName = "dsSelectLoanRemain";
            Tables.Add(spGetLoanRemainList);
        }

        public class spGetLoanRemainListDataTable : TypedTable
        {
            public spGetLoanRemainListDataTable() : base("spGetLoanRemainList")
            {
                Col("xLoan_", typeof(int));
                Col("xNo", typeof(int));
                Col("xDate", typeof(string));
                Col("xFullName", typeof(string));
                Col("xCode", typeof(string));
                Col("xPaymentAccount", typeof(string));
                Col("xCountReceipt", typeof(int));
                Col("xCountRemain", typeof(int));
                Col("xCountDelay", typeof(int));
                Col("xPayedPrice", typeof(long));
                Col("xPriceRemain", typeof(long));
                Col("xLoanCode_", typeof(int));
                Col("xFirstDate", typeof(string));
                Col("xPayment", typeof(long));
            }
        }
    }
}
