/*
 * Opens the form that matches a reference kind for a given record id, so a caller can jump from a
 * flow entry to its source document; kinds with no case, such as 4, open nothing.
 */
using AccountingClassLib;
using Lib;


namespace Loan
{
    public class LoanZalmetroLib
    {
        public static void CodeFlowRefShow(int Kind, int x_, bool UseTmpCrd)
        {
            // Forwards with -2 as the details id, which only kind 5 reads.
            CodeFlowRefShow(Kind, x_, UseTmpCrd, -2);
        }
        public static void CodeFlowRefShow(int Kind, int x_, bool UseTmpCrd, int xDetails_)
        {
            switch (Kind)
            {
                case 1:
                    ShowForms.ShowArticle(int.Parse(x_.ToString()));
                    break;

                case 2:
                    // The loan and loan-return forms get the current period and the id as strings;
                    // ShowDialog blocks until the form closes.
                    new frmLoan(ShowForms.Which.م_م_داخلی, Util.xCurPeriod_.ToString(), x_.ToString()).ShowDialog();
                    break;

                case 3:
                    new frmLoanReturn(ShowForms.Which.م_م_داخلی, Util.xCurPeriod_.ToString(), x_.ToString()).ShowDialog();
                    break;

                case 5:
                    // Opens in a view-only state with both ids.
                    new frmImportBankPayament(x_, xDetails_)
                    {
                        xOpenState = frmBase.OpenState.م_م_مشاهدهء_داده_فقط
                    }.ShowDialog();
                    break;
            }
        }
    }
}
