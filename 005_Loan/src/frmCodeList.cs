namespace Loan
{
    /// <summary>
    /// The code-list dialog of the Loan pickers: the codes of one list kind (xType: -1 debit,
    /// 0 credit, 2 borrowers; 1 every code), given by Tag (DEBITLIST, CREDITLIST, PAYMENTLIST, CODELIST) or
    /// by ListTypeForFrmBase, further narrowed by FilterOnLoading.
    /// </summary>
    public class frmCodeList : Accounting.frmCodeListBase
    {
        public string FilterOnLoading = "";
        public int ListTypeForFrmBase = 1;

        public frmCodeList(int xCode_)
            : base(xCode_, WhichList.SimpleCode)
        {
        }

        protected override string ListFilter
        {
            get
            {
                int type = ListTypeForFrmBase;
                switch (Tag as string)
                {
                    case "DEBITLIST": type = -1; break;
                    case "CREDITLIST": type = 0; break;
                    case "PAYMENTLIST": type = 2; break;
                    case "CODELIST": type = 1; break;
                }
                string filter = base.ListFilter;
                if (type != 1)
                    filter += " and xType = " + type;
                if (!string.IsNullOrEmpty(FilterOnLoading))
                    filter += " and (" + FilterOnLoading + ")";
                return filter;
            }
        }
    }
}
