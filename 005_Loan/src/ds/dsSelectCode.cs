/*
 * Defines the one table behind the code picker: nineteen columns for a code, its level, parent,
 * group and kind names and flags. No column is kept in a field, so callers reach them only by
 * name, such as "xCode_" or "xFullName". Flags such as xIsParent and xIsActive are ints, not
 * bools.
 */
using System.Data;

namespace Loan.Input.ds
{
    /// <summary>The code picker's data (SelectCode).</summary>
    public class dsSelectCode : DataSet
    {
        public readonly spCode_ComboDataTable spCode_Combo = new spCode_ComboDataTable();

        public dsSelectCode()
        {
            DataSetName = "dsSelectCode";
            Tables.Add(spCode_Combo);
        }

        public class spCode_ComboDataTable : TypedTable
        {
            public spCode_ComboDataTable() : base("spCode_Combo")
            {
                // xCode_ is an int while xCode, xSimpleCode and xParentCode are strings. A caller
                // reading one must not use it for the other.
                Col("xCode_", typeof(int));
                Col("xLevel_", typeof(int));
                Col("xIsParent", typeof(int));
                Col("xParentCode_", typeof(int));
                Col("xParentCode", typeof(string));
                Col("xSimpleCode", typeof(string));
                Col("xCode", typeof(string));
                Col("xFullName", typeof(string));
                Col("xNature", typeof(int));
                Col("xGroup_", typeof(int));
                Col("xIsActive", typeof(int));
                Col("xShowInBalance", typeof(int));
                Col("xIsUnique", typeof(int));
                Col("xUniqueCode_", typeof(int));
                Col("xCodeKind_", typeof(int));
                Col("xRegedInArticle", typeof(int));
                Col("xCodeGroup_Name", typeof(string));
                Col("xCodeKind_Name", typeof(string));
                Col("xType", typeof(int));
            }
        }
    }
}
