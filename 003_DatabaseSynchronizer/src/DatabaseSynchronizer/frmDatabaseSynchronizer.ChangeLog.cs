/*
 * Compares each selected table's rows between the databases behind Connectionstr1 and
 * Connectionstr2, matching rows by their ID column, then pushes the differences into the second
 * database. The first pass fills differencesGrid2 with source-only rows ("INSERT") and changed
 * rows (a concatenated change tag), and fills unmatchedGrid with target-only rows ("DELETE"). The
 * second pass runs dbo.Hyp_PerformProgramUpdate on Connectionstr2 for every checked differences
 * row and colours it green or red. The last pass runs the same procedure for each unmatched row.
 * progressValue moves up to 20 in the first pass and 10 more in the second.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;
using Ionic.Zip;
using Simego.SQLTools.MsSql;
using Simego.SQLTools.Common;

namespace DatabaseSynchronizer
{
    public partial class frmDatabaseSynchronizer : Form
    {

        /// <summary>
        /// Runs as a DoWork handler, so loadTableWorker is polled for cancellation, but only inside
        /// the per-record comparison loop; neither apply loop checks it.
        /// </summary>
        void CompareDatabases2(object sender, DoWorkEventArgs e)
        {
            // Counts tables visited, including null entries, so progress keeps advancing for every
            // item in selectedTables.
            int i = 0;

            foreach (SqlTable tableToCompare in selectedTables)
            {

                try
                {
                    i++;
                    if (tableToCompare == null)
                    {
                        continue;
                    }
                    // Integer progress over the first phase: with 3 selected tables, table 1 gives
                    // 20*1/3 = 6 and table 3 gives 20.
                    progressValue = (20 * i) / selectedTables.Count;
                    // Skips tables whose name is not among sourceDatabase.UserTables, so only
                    // tables present in the source are compared.
                    bool exists = false;
                    foreach (SqlTable t in sourceDatabase.UserTables)
                    {
                        if (t.Name == tableToCompare.Name)
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        continue;
                    }
                    // Collects IDs present on both sides; only these get the field-by-field
                    // comparison below.
                    ArrayList differentRecs = new ArrayList();
                    this.SetLabelText(statusLabel2, tableToCompare.Name);



                    // Both whole tables are loaded into memory, and every later lookup uses
                    // DataTable.Select on these copies.
                    DataTable tb1 = DataTier.GetTableData("SELECT * FROM " + tableToCompare.Name, Connectionstr1);
                    DataTable tb2 = DataTier.GetTableData("SELECT * FROM " + tableToCompare.Name, Connectionstr2);



                    // Each ID list is searched with IndexOf, so the matching below is a linear
                    // scan for every ID.
                    ArrayList ids1 = new ArrayList();
                    foreach (DataRow r in tb1.Rows)
                    {
                        ids1.Add(r["ID"]);
                    }
                    ArrayList ids2 = new ArrayList();
                    foreach (DataRow r in tb2.Rows)
                    {
                        ids2.Add(r["ID"]);
                    }
                    // An ID found only in the source becomes an INSERT row keyed "Table-ID"; that
                    // key is split on '-' again in the apply loop.
                    foreach (string s in ids1)
                    {
                        if (ids2.IndexOf(s) == -1)
                        {
                            this.AddGridRow(differencesGrid2, tableToCompare.Name + "-" + s, "INSERT");
                        }
                        else
                        {
                            differentRecs.Add(s);
                        }

                    }
                    // An ID found only in the target goes to unmatchedGrid as DELETE, which the
                    // last loop sends to the procedure.
                    foreach (string s in ids2)
                    {
                        if (ids1.IndexOf(s) == -1)
                        {
                            this.AddGridRow(unmatchedGrid, tableToCompare.Name + "-" + s, "DELETE");
                        }

                    }
                    // A culture-aware string comparison, not a numeric version check; when it
                    // sorts lower, every target ID is handed to tableAdd.
                    if (minimumVersion.CompareTo("2.0.0.0") < 0)
                    {
                        foreach (string s in ids2)
                        {
                            this.tableAdd(tableToCompare.Name, s);
                        }
                    }
                    foreach (string s in differentRecs)
                    {
                        // Cancelling stops the whole handler at once, so no grid rows are applied
                        // in that run.
                        if (loadTableWorker.CancellationPending)
                        {
                            this.SetLabelText(statusLabel2, "Comparison Cancel");
                            return;

                        }
                        // Select(...)[0] assumes the ID exists in both tables, which holds because
                        // s came from the shared list.
                        DataRow dr1 = tb1.Select("ID='" + s + "'")[0];
                        DataRow dr2 = tb2.Select("ID='" + s + "'")[0];
                        // Tags are appended without separators, so SCRIPT and ColumnORDER both
                        // differing gives "DATAPOSITION", and differing ts_SCRIPT and
                        // ts_SCRIPT_ALTER give "STRUCTURESTRUCTURE".
                        string change = "";
                        if (dr1["SCRIPT"].ToString() != dr2["SCRIPT"].ToString())
                        {
                            change += "DATA";
                        }
                        // Adds STRUCTURE when only one side's SCRIPT contains "DROP TABLE".
                        if (dr1["SCRIPT"].ToString().Contains("DROP TABLE") != dr2["SCRIPT"].ToString().Contains("DROP TABLE"))
                            change += "STRUCTURE";
                        // For a DROP TABLE script the row matched by the ID =
                        // <table>_SelectedVersion condition is read on both sides; Rows[0] throws
                        // if none matches, and the outer catch then abandons the rest of that
                        // table.
                        if (dr1["SCRIPT"].ToString().Contains("DROP TABLE"))
                        {
                            DataRow drTableCreateVersion1 = DataTier.GetTableData("select * from " + tableToCompare.Name + " where ID = " + tableToCompare.Name + "_SelectedVersion", Connectionstr1).Rows[0];
                            DataRow drTableCreateVersion2 = DataTier.GetTableData("select * from " + tableToCompare.Name + " where ID = " + tableToCompare.Name + "_SelectedVersion", Connectionstr2).Rows[0];
                            if (drTableCreateVersion1["SCRIPT"].ToString() != drTableCreateVersion2["SCRIPT"].ToString())
                                change += "STRUCTURE_GLOBAL";
                            if (drTableCreateVersion1["TRIGGERled"].ToString() != drTableCreateVersion2["TRIGGERled"].ToString())
                                change += "STRUCTURE_TRIGGER";


                        }
                        if (dr1["ts_SCRIPT"].ToString() != dr2["ts_SCRIPT"].ToString())
                            change += "STRUCTURE";
                        if (dr1["ts_SCRIPT_ALTER"].ToString() != dr2["ts_SCRIPT_ALTER"].ToString())
                            change += "STRUCTURE";
                        if (dr1["ColumnORDER"].ToString() != dr2["ColumnORDER"].ToString())
                            change += "POSITION";
                        if (dr1["Insert_Position"].ToString() != dr2["Insert_Position"].ToString())
                            change += "POSITION";
                        // Only rows with at least one tag are listed; identical records produce
                        // nothing.
                        if (change != "")
                            this.AddGridRow(differencesGrid2, tableToCompare.Name + "-" + s, change);
                    }
                }
                catch (Exception)
                {

                }
            }

            // Every listed row is checked so the apply loop below processes all of them.
            for (int rowIndex = 0; rowIndex < differencesGrid2.RowCount; rowIndex++)
            {
                differencesGrid2[0, rowIndex].Value = true;
            }
            // With nothing to apply, the second phase's 10 points are granted at once.
            if (differencesGrid2.RowCount == 0)
            {
                progressValue += 10f;
            }
            for (int rowIndex = 0; rowIndex < differencesGrid2.RowCount; rowIndex++)
            {
                differencesGrid2[0, rowIndex].Value = true;
            }

            // Tracks the row index alongside foreach so colours and checkboxes land on the current
            // row; it is incremented even when the row throws.
            int changeIndex = 0;
            foreach (DataGridViewRow dgr in differencesGrid2.Rows)
            {
                try
                {
                    if ((bool)dgr.Cells[0].Value)
                    {
                        // The key "Table-ID" yields the table from the first segment and the ID
                        // from the second.
                        string[] cellValue = dgr.Cells[1].Value.ToString().Split('-');
                        string tableName = cellValue[0].Trim();
                        string IdRecToUpdate = cellValue[1].Trim();
                        // Reloads the full source table to fetch the single record being applied.
                        DataRow dr = DataTier.GetTableData("SELECT * FROM " + tableName, Connectionstr1).Select("ID='" + IdRecToUpdate + "'")[0];

                        string scriptExec = "";
                        // Removes the "DROP TABLE" text, so the value passed as @change keeps the
                        // rest of the script.
                        string extraScript = dr["SCRIPT"].ToString().Replace("DROP TABLE", "");
                        if (dgr.Cells[2].Value.ToString() != "INSERT")
                        {
                            string positionScript = "";
                            // This is a substring test on the literal, true when the uppercased
                            // script is text such as "ADD COLUMN" or "ALTER COLUMN"; a longer
                            // script will not match.
                            if ("ADD COLUMN, ALTER COLUMN".Contains(extraScript.ToUpper()))
                                positionScript = "', @Position='" + ((int)dr["ColumnORDER"] % 4001) + "'";
                            else if ("CREATE INDEX".Contains(extraScript.ToUpper()))
                                positionScript = "', @Position='" + dr["ts_SCRIPT_ALTER"].ToString() + "',@xtraSQLAfter='" + dr["Insert_Position"].ToString() + "'";
                            scriptExec = "exec dbo.Hyp_PerformProgramUpdate @tableName='" + tableName + "', @Id='" + IdRecToUpdate + "', @change='" + extraScript + positionScript;
                            // STRUCTURE_GLOBAL or STRUCTURE_TRIGGER tags also trigger
                            // performProgramUpdate with the source row.
                            if (dgr.Cells[2].Value.ToString().Contains("STRUCTURE_GLOBAL") || dgr.Cells[2].Value.ToString().Contains("STRUCTURE_TRIGGER"))
                                this.performProgramUpdate(tableName, dr);

                        }
                        else
                        {
                            bool hasExtraSQL = false;
                            string SQLAdditionalScript = "";
                            string SQLBeforeScript = "";
                            // For a DROP TABLE record, the matched row's SCRIPT and TRIGGERled
                            // values are sent as @xtraSQLAfter and @xtraSQLBefore.
                            if (dr["SCRIPT"].ToString().Contains("DROP TABLE"))
                            {
                                DataRow drTableCreate = DataTier.GetTableData("select * from " + tableName + " where ID = " + tableName + "_SelectedVersion", Connectionstr1).Rows[0];
                                hasExtraSQL = true;
                                SQLAdditionalScript = drTableCreate["SCRIPT"].ToString();
                                SQLBeforeScript = drTableCreate["TRIGGERled"].ToString();
                            }
                            // Position is reduced modulo 4001 and capped at 3000, so 7500 gives
                            // 3499 and then 3000.
                            int position = 0;
                            int.TryParse(((int)dr["ColumnORDER"] % 4001).ToString(), out position);
                            if (position > 3000)
                                position = 3000;
                            string positionScript = "";
                            if ("ADD COLUMN, ALTER COLUMN".Contains(extraScript.ToUpper()))
                                positionScript = "', @Position='" + position.ToString() + "'";
                            else if ("CREATE INDEX".Contains(extraScript.ToUpper()))
                                positionScript = "', @Position='" + dr["ts_SCRIPT_ALTER"].ToString() + "',@xtraSQLAfter='" + dr["Insert_Position"].ToString() + "'";
                            scriptExec = "exec dbo.Hyp_PerformProgramUpdate @tableName='" + tableName + "', @Id='" + IdRecToUpdate + "', @change='" + extraScript +
                                positionScript + (hasExtraSQL ? ",@xtraSQLBefore='" + SQLBeforeScript + "',@xtraSQLAfter='" + SQLAdditionalScript + "'" : "");
                        }
                        // Success marks the row green and unchecks it; failure leaves it checked
                        // and red.
                        try
                        {
                            DataTable dtTemp = DataTier.GetTableData(scriptExec, Connectionstr2);
                            this.differencesGrid2.Rows[changeIndex].DefaultCellStyle.BackColor = Color.LightGreen;
                            this.differencesGrid2[0, changeIndex].Value = false;
                        }
                        catch (Exception)
                        {
                            this.differencesGrid2.Rows[changeIndex].DefaultCellStyle.BackColor = Color.Red;
                        }
                        // When ts_SCRIPT is "ADD COLUMN" and Original_DB_Name is set, columns are
                        // reordered first, ignoring errors, and the update is then repeated.
                        if (dr["ts_SCRIPT"].ToString() == "ADD COLUMN" && dr["Original_DB_Name"] != DBNull.Value)
                        {
                            string scriptExecReloadPosition = "exec Hyp_ReOrderColumns '" + tableName + "', '" + IdRecToUpdate + "', '" + IdRecToUpdate + "', '" + dr["Original_DB_Name"].ToString() + "'";
                            try
                            {
                                DataTable dtTemp = DataTier.GetTableData(scriptExecReloadPosition, Connectionstr2);
                            }
                            catch { }
                            string reloadPositionScript = "";
                            if ("ADD COLUMN, ALTER COLUMN".Contains(dr["SCRIPT"].ToString().ToUpper()))
                                reloadPositionScript = "', @Position='" + ((int)dr["ColumnORDER"] % 4001) + "'";
                            else if ("CREATE INDEX".Contains(dr["SCRIPT"].ToString().ToUpper()))
                                reloadPositionScript = "', @Position='" + dr["ts_SCRIPT_ALTER"].ToString() + "',@xtraSQLAfter='" + dr["Insert_Position"].ToString() + "'";
                            // The enclosing condition already requires ts_SCRIPT "ADD COLUMN", so
                            // @Reload is always 1 here.
                            scriptExec = "exec dbo.Hyp_PerformProgramUpdate @tableName='" + tableName + "', @Id='" + IdRecToUpdate + "', @change='" + dr["SCRIPT"] +
                                reloadPositionScript + (dr["ts_SCRIPT"].ToString() == "ADD COLUMN" ? ", @Reload=1" : ", @Reload=0");
                            try
                            {
                                DataTable dtTemp = DataTier.GetTableData(scriptExec, Connectionstr2);
                            }
                            catch (Exception)
                            {
                                this.differencesGrid2.Rows[changeIndex].DefaultCellStyle.BackColor = Color.Red;
                            }
                        }


                    }

                    // Spreads the second phase's 10 points evenly over the grid rows, e.g. 0.25
                    // each for 40 rows.
                    progressValue += 10f / differencesGrid2.RowCount;
                }
                catch (Exception)
                {
                }

                changeIndex++;
            }

            int ignoreIndex = 0;
            // Each target-only record is sent to the procedure on Connectionstr2 with only the
            // table and an unquoted ID.
            foreach (DataGridViewRow dgr in unmatchedGrid.Rows)
            {
                string[] cellValue = dgr.Cells[0].Value.ToString().Split('-');
                string tableName = cellValue[0].Trim();
                string IdRecToUpdate = cellValue[1].Trim();
                string scriptExec = "";
                if (dgr.Cells[1].Value.ToString() == "DELETE")
                {

                    scriptExec = "exec dbo.Hyp_PerformProgramUpdate @tableName='" + tableName + "', @Id=" + IdRecToUpdate;
                }
                // A failed call only turns the row red; the remaining rows still run.
                try
                {
                    DataTable dtTemp = DataTier.GetTableData(scriptExec, Connectionstr2);

                }
                catch (Exception)
                {
                    this.unmatchedGrid.Rows[ignoreIndex].DefaultCellStyle.BackColor = Color.Red;
                }

                ignoreIndex++;
            }
        }


    }
}
