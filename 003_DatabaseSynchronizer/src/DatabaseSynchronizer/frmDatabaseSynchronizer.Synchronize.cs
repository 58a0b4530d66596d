/*
 * Brings a target SQL Server database in line with a source database, as a background worker's
 * DoWork handler. Source tables missing from the target are listed in scriptGrid, created from the
 * source's scripts and added to targetTables. Target tables the source lacks are then dropped. The
 * tgactivity lists of both databases are compared to fill differencesGrid, whose checked rows
 * SyncTableData can replay as stored statements. The last step repoints the target's vw_LastState
 * view at the source and lists its tables in tableGrid. The sourceTables and targetTables
 * dictionaries are keyed by table name and shared by these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Simego.SQLTools;
using Simego.SQLTools.MsSql;
using Simego;
using System.Linq;

namespace DatabaseSynchronizer
{
    public partial class frmDatabaseSynchronizer : Form
    {
        /// <summary>
        /// check new or updation tables.
        /// If new table then create table in destination db.
        /// </summary>
        private void SynchronizeDatabases(object sender, DoWorkEventArgs e)
        {
            // Only names absent from targetTables are queued, so tables already in the target are
            // never recreated here.
            foreach (var item in sourceTables.Keys)
            {
                if (!targetTables.ContainsKey(item))
                {
                    AddGridRow(scriptGrid, item, "Inprogress");
                }
            }

            // LoadTableScripts casts column 0 to bool and acts only on true rows, so every queued
            // row is checked first.
            for (int i = 0; i < scriptGrid.RowCount; i++)
            {
                scriptGrid[0, i].Value = true;
            }
            LoadTableScripts();

            // Every target table that the source lacks is dropped, except TESTTAB_CRF. Each pass
            // removes the key it dropped, so the loop ends even when a DROP fails.
            while (targetTables.Keys.Any(k => k != "TESTTAB_CRF" && !sourceTables.ContainsKey(k)))
            {
                // The key is looked up again on each pass because removing from targetTables while
                // enumerating its Keys would throw.
                string s = targetTables.Keys.First(k => k != "TESTTAB_CRF" && !sourceTables.ContainsKey(k));
                DataTier.GetTableData("DROP TABLE " + QuoteName(s), Connectionstr2);
                targetTables.Remove(s);
            }

            // Runs after creation and dropping, so the comparison sees the target's final set of
            // tables.
            CompareTableData();

            // Checks every difference row so that all of them are selected for syncing.
            for (int i = 0; i < differencesGrid.RowCount; i++)
            {
                differencesGrid[0, i].Value = true;
            }
            ProcessPendingChanges();
            // Runs last and fills tableGrid from the view.
            LoadTableList();
        }
        /// <summary>
        /// To Load gird with differnce details in Tables comparison between 2 databases.
        /// </summary>
        private void CompareTableData()
        {
            DataTable tgactivity = DataTier.GetTableData("Select * from tgactivity", Connectionstr1);
            DataTable tgactivity_d = DataTier.GetTableData("Select * from tgactivity", Connectionstr2);
            // The Select filter is evaluated again on each pass and skips rows whose Tablename is
            // empty.
            for (int i = 0; i < tgactivity.Select("Tablename <> ''").Length; i++)
            {                
                string tablename = tgactivity.Select("Tablename <> ''")[i]["Tablename"].ToString();
                // Single quotes are doubled so that a name with a quote stays a valid literal in
                // the DataTable filter expression.
                if (tgactivity_d.Select("Tablename='" + tablename.Replace("'", "''") + "'").Length == 0)
                {
                    // A table the target's tgactivity does not list is marked Inprogress without
                    // reading its contents.
                    AddGridRow(differencesGrid, tablename, "Inprogress");
                }
                else
                {
                    DataTable tablestate = DataTier.GetTableData("Select * from " + QuoteName(tablename), Connectionstr1);
                    DataTable tablestate_d = DataTier.GetTableData("Select * from " + QuoteName(tablename), Connectionstr2);
                    string sql_td = "";
                    string sql_td_d = "";
                    // Each side is reduced to one string of its trimmed first-column values, so
                    // source values "a " and "b" give "ab".
                    for (int td = 0; td < tablestate.Rows.Count; td++)
                    {
                        sql_td += tablestate.Rows[td][0].ToString().Trim();
                    }
                    for (int td = 0; td < tablestate_d.Rows.Count; td++)
                    {
                        sql_td_d += tablestate_d.Rows[td][0].ToString().Trim();
                    }
                    if (sql_td != sql_td_d)
                    {
                        // Tables whose strings differ are marked PL_INFO, and SyncTableData reads
                        // that marker in column 2.
                        AddGridRow(differencesGrid, tablename, "PL_INFO");
                    }
                }
               
            }
        }
        /// <summary>
        /// Script the new tables in source db.Create this tables in destination db
        /// Add new tables to Dest_tables
        /// </summary>
        private void LoadTableScripts()
        {
            // With nothing to create, progress moves on by a full 10 and RunDependencyScripts is
            // skipped.
            if (scriptGrid.RowCount == 0)
            {
                baseProgress = baseProgress + 10;
                return;
            }
            int i = 0;
            for (i = 0; i < scriptGrid.RowCount; i++)
            {
                if ((bool)scriptGrid[0, i].Value)
                {
                    try
                    {
                        // Integer division keeps progress between 0 and 9. For example, row 3 of 4
                        // gives 30 / 4 = 7.
                        baseProgress = ((i * 10) / scriptGrid.RowCount);
                        string tablename = scriptGrid[1, i].Value.ToString().Trim();
                        string SQL = sourceDatabase.UserTables[tablename].ScriptCreate();
                        // Line breaks become spaces, and the "on [USERDATA]" filegroup clause is
                        // removed before the script runs on the target.
                        SQL = SQL.Replace('\n', ' ');
                        SQL = SQL.Replace('\r', ' ');
                        SQL = SQL.Replace("on [USERDATA]", "");
                        DataTable table3 = DataTier.GetTableData(SQL, Connectionstr2);
                        // The table is recorded only after the CREATE succeeds. A duplicate key or
                        // any earlier failure lands in the catch and turns the row red, and later
                        // rows are still tried.
                        targetTables.Add(tablename, targetDatabase.UserTables[tablename] as MsSqlTable);
                        scriptGrid.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                    }
                    catch (Exception)
                    {
                        scriptGrid.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }
                }
            }
            RunDependencyScripts();
        }

        /// <summary>
        /// Runs the statements stored in each checked table of source db against dest db.
        /// Tables that fail are retried, at most 10 times.
        /// </summary>
        private void SyncTableData()
        {
            int i = 0;
            // The rows to try on each pass. Only rows that fail are carried to the next pass.
            System.Collections.ArrayList dataGridViewRows = new System.Collections.ArrayList();
            dataGridViewRows.AddRange(differencesGrid.Rows);
            // The counter rises only on a pass that has failures, so a table that always fails is
            // attempted 10 times before the loop stops.
            while (dataGridViewRows.Count > 0 && i < 10)
            {
                System.Collections.ArrayList dataGridViewRows1 = new System.Collections.ArrayList();
                foreach (DataGridViewRow y in dataGridViewRows)
                {
                    if ((bool)differencesGrid[0, y.Index].Value)
                    {
                        try
                        {
                            string tablename = differencesGrid[1, y.Index].Value.ToString();
                            DataTable d31 = DataTier.GetTableData("Select * from " + QuoteName(tablename), Connectionstr1);
                            string sql_d31 = "";
                            for (int p1 = 0; p1 < d31.Rows.Count; p1++)
                            {
                                // The source table's first-column values are joined untrimmed into
                                // one batch, which is run against the target.
                                sql_d31 += d31.Rows[p1][0].ToString();
                            }
                            if (differencesGrid[2, y.Index].Value.ToString() == "PL_INFO")
                            {
                                DataTable plinfo = DataTier.GetTableData("Select * from " + QuoteName("PLINFO" + tablename), Connectionstr2);
                            }
                            // This variant lets database errors reach the catch below, so the row
                            // can be marked or retried.
                            DataTable dft = DataTier.GetTableDataWithoutTryCatch(sql_d31, Connectionstr2);
                            y.DefaultCellStyle.BackColor = Color.LightGreen;
                            // Unchecking a row that succeeded keeps it out of later passes.
                            differencesGrid[0, y.Index].Value = false;
                        }
                        catch (Exception ve)
                        {
                            // For an Inprogress row, an explicit-value error is counted as done
                            // rather than retried.
                            if (ve.Message.Contains("does not allow explicit value") && differencesGrid[2, y.Index].Value.ToString() == "Inprogress")
                            {
                                y.DefaultCellStyle.BackColor = Color.LightGreen;
                                differencesGrid[0, y.Index].Value = false;
                                continue;

                            }
                            // The failed row stays checked and is queued, so the next pass runs it
                            // again.
                            differencesGrid.Rows[y.Index].Cells[0].Value = true;
                            dataGridViewRows1.Add(differencesGrid.Rows[y.Index]);
                            differencesGrid.Rows[y.Index].DefaultCellStyle.BackColor = Color.Red;
                        }
                    }
                }
                if (dataGridViewRows1.Count > 0)
                    i++;
                dataGridViewRows = dataGridViewRows1;
            }
        }

        private void ProcessPendingChanges()
        {
        }

        private static string QuoteName(string name)
        {
            // Wraps a name in brackets and doubles any closing bracket, so "a]b" becomes "[a]]b]".
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Points the state view of destination db to the source db and lists its tables.
        /// </summary>
        private void LoadTableList()
        {
            // The source database name is bracket-escaped the same way QuoteName does it, and used
            // as the first part of a three-part name.
            string sp = "ALTER VIEW [dbo].[vw_LastState] AS SELECT * FROM [" + sourceDatabase.Name.Replace("]", "]]") + "].dbo.[vw_Laststate]";
            DataTier.GetTableData(sp, Connectionstr2);
            // ALTER VIEW returns no rows: the tables are read from the repointed view.
            DataTable tables = DataTier.GetTableData("SELECT * FROM [dbo].[vw_LastState]", Connectionstr2);
            for (int i = 0; i < tables.Rows.Count; i++)
            {
                // Each row of the view adds one tableGrid entry, taken from its Tablename column.
                AddGridRow(tableGrid, tables.Rows[i]["Tablename"].ToString(), "Inprogress");
            }
        }
    }
}
