using System.Data;

namespace Loan.def.ds
{
    /// <summary>The detail codes form's data (frmCode3): levels 1 and 2 over the level-3 codes.</summary>
    public class dsCode3 : DataSet
    {
        public readonly spCode1_ComboDataTable spCode1_Combo = new spCode1_ComboDataTable();
        public readonly spCode2_ComboDataTable spCode2_Combo = new spCode2_ComboDataTable();
        public readonly spCode3_SelectDataTable spCode3_Select = new spCode3_SelectDataTable();
        public readonly _SearchTitle_SelectDataTable _SearchTitle_Select = new _SearchTitle_SelectDataTable();

        public dsCode3()
        {
            DataSetName = "dsCode3";
            Tables.AddRange(new DataTable[] { spCode1_Combo, spCode2_Combo, spCode3_Select, _SearchTitle_Select });
            Relations.Add(new DataRelation("spCode1_Combo_spCode2_Combo", spCode1_Combo.Columns["x_"], spCode2_Combo.Columns["xCode1_"], false));
            Relations.Add(new DataRelation("spCode2_Combo_spCode3_Select", spCode2_Combo.Columns["x_"], spCode3_Select.xCode2_Column, false));
        }

        public class spCode1_ComboDataTable : TypedTable
        {
            public spCode1_ComboDataTable() : base("spCode1_Combo")
            {
                Col("x_", typeof(int));
                Col("xCode1", typeof(string));
                Col("xCode1_Name", typeof(string));
            }
        }

        public class spCode2_ComboDataTable : TypedTable
        {
            public spCode2_ComboDataTable() : base("spCode2_Combo")
            {
                Col("x_", typeof(int));
                Col("xCode1_", typeof(int));
                Col("xCode2", typeof(string));
                Col("xCode2_Name", typeof(string));
            }
        }

        public class spCode3_SelectDataTable : TypedTable
        {
            public readonly DataColumn x_Column, xCode2_Column, xCode3Column, xCode3_NameColumn, xIsPersonColumn, xPerson_Column, xNatureColumn,
                xUser_Creator_Column, xUser_Editor_Column, xCode2Column;

            public spCode3_SelectDataTable() : base("spCode3_Select")
            {
                x_Column = Key("x_");
                xCode2_Column = Col("xCode2_", typeof(int));
                xCode3Column = Col("xCode3", typeof(string));
                xCode3_NameColumn = Col("xCode3_Name", typeof(string));
                xIsPersonColumn = Col("xIsPerson", typeof(int));
                xPerson_Column = Col("xPerson_", typeof(int));
                xNatureColumn = Col("xNature", typeof(int));
                xUser_Creator_Column = Col("xUser_Creator_", typeof(int));
                xUser_Editor_Column = Col("xUser_Editor_", typeof(int));
                xCode2Column = Col("xCode2", typeof(string));
            }
        }

        public class _SearchTitle_SelectDataTable : TypedTable
        {
            public _SearchTitle_SelectDataTable() : base("_SearchTitle_Select")
            {
                Col("x_", typeof(int));
                Col("xIntValue", typeof(int));
                Col("xCharValue", typeof(string));
                Col("xTitle", typeof(string));
            }
        }
    }
}
