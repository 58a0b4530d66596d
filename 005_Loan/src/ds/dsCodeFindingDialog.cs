using System.Data;

namespace Loan.ds
{
    /// <summary>The code picker cache's data (CMPAction).</summary>
    public class dsCodeFindingDialog : DataSet
    {
        public class acc_CodePicker_ComboDataTable : TypedTable
        {
            public acc_CodePicker_ComboDataTable() : base("acc_CodePicker_Combo")
            {
                Col("xCode_", typeof(int));
                Col("xCode", typeof(string));
                Col("xFullName", typeof(string));
                Col("xLevel_", typeof(int));
            }
        }
    }
}
