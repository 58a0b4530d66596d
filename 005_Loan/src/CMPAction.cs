/*
 * Keeps one shared in-memory table of codes, filled by the dbo.acc_CodePicker_Combo stored
 * procedure, and offers grid-sum and code-check helpers built on it. UpdateCodeCombo fills the
 * table and records which level setting it used. CodeValidation fills the table on first use with
 * that recorded setting, then searches it. Both members are static, so every caller shares the
 * same table and flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Lib;
using static Lib.Datum;

namespace Loan
{
        public class CMPAction
        {
            public static ds.dsCodeFindingDialog.acc_CodePicker_ComboDataTable dtCodePicker_Combo = new ds.dsCodeFindingDialog.acc_CodePicker_ComboDataTable(); 
            public static bool xShowAllLevelCode = false;
            /// <summary>
            /// Null, DBNull and blank cells count as zero, so the cells "5", null and " 2.5 "
            /// return "7.5".
            /// </summary>
            public static string SetSumColDGV(Components.obneniaDataGridView dg, string ColName)
            {
                decimal d = 0;
                foreach (DataGridViewRow dr in dg.Rows)
                {
                    var x = ((dr.Cells[ColName].Value ?? "0") != DBNull.Value ? (dr.Cells[ColName].Value ?? "0").ToString() : "0");
                    d += Decimal.Parse(x.Trim() != "" ? x.Trim() : "0");
                }
                return d.ToString();
            }
            public static void UpdateCodeCombo(bool ShowAllLevel)
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                // The stored procedure gets "1" when all levels are requested and "0" otherwise.
                cmd.Parameters.Add("@xLevel_", ShowAllLevel ? "1" : "0");
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "dbo.acc_CodePicker_Combo";
                System.Data.SqlClient.SqlDataAdapter dadapter = new System.Data.SqlClient.SqlDataAdapter(cmd);
                Lib.Datum.Transmit.Fill(dadapter, dtCodePicker_Combo, null, null, false);
                // The flag is recorded so that a later lazy reload in CodeValidation uses the same
                // level setting.
                xShowAllLevelCode = ShowAllLevel;
            }
            public static bool CodeValidation(string Code)
            {
                if (dtCodePicker_Combo.Count == 0)
                    UpdateCodeCombo(xShowAllLevelCode);
                // Single quotes are doubled so that a code like O'B does not break the filter
                // expression, and a null code is searched as an empty string.
                if (dtCodePicker_Combo.Select("xCode = '" + (Code ?? "").Replace("'", "''") + "'").Length > 0)
                    return true;
                else
                    return false;

            }
        }

}
