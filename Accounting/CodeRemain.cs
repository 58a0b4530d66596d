using System;
using System.Data;

namespace Accounting
{
    /// <summary>
    /// The flows and balance of one code (DataTier.GetCodeRemainTable).
    /// </summary>
    public class CodeRemain
    {
        public decimal xDebitFlow;
        public decimal xCreditFlow;
        public decimal xRemain;

        public CodeRemain(DataRow dr)
        {
            xDebitFlow = Convert.ToDecimal(dr["xDebitFlow"]);
            xCreditFlow = Convert.ToDecimal(dr["xCreditFlow"]);
            xRemain = Convert.ToDecimal(dr["xRemain"]);
        }
    }
}
