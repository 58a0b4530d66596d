/*
 * Compares a source database (Connectionstr1, sourceDatabase) with a target (Connectionstr2,
 * targetDatabase) and copies selected objects across. CompareDatabases and CompareTableData have
 * DoWork signatures and report only through SetLabelText, SetProgressValue and AddGridRow;
 * CompareTableData also polls compareWorker for cancellation. The grid rows they add carry a tick
 * in column 0, the name in column 1 and a status in column 2. SyncSelectedObjects reads exactly
 * these back to decide what to script and whether to drop first. extraProgress is shared state
 * written by both CompareDatabases and SyncSelectedObjects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.VisualBasic;
using Simego.SQLTools.Common;
using Simego.SQLTools.MsSql;

namespace DatabaseSynchronizer
{
    public partial class frmDatabaseSynchronizer : Form
    {
        /// <summary>
        /// Matches source functions to target functions by name only, so a function present on both
        /// sides with different text still gets the exists status.
        /// </summary>
        private void CompareDatabases(object sender, DoWorkEventArgs e)
        {
            SetLabelText(statusLabel, ("lbl_status1.Text"));

            System.Collections.ArrayList sourceFunctions =
                new System.Collections.ArrayList();
            foreach (SqlObject obj in sourceDatabase.Objects)
            {
                if (obj.Type == SqlObject.SqlObjectType.Function)
                {
                    sourceFunctions.Add(obj);
                }
            }
            System.Collections.ArrayList destinationFunctions =
                new System.Collections.ArrayList();
            foreach (SqlObject obj in targetDatabase.Objects)
            {
                if (obj.Type == SqlObject.SqlObjectType.Function)
                {
                    destinationFunctions.Add(obj);
                }
            }

            // to set procesbar valus in int
            float i = 0;

            foreach (SqlObject obj in sourceFunctions)
            {
                i = i + 1;
                // i is a float, so the division is fractional: with 4 functions and i = 1, 1/4 *
                // 10 = 2.5, which truncates to 2, where integer division would give 0.
                extraProgress = (int)((i / sourceFunctions.Count) * 10);
                SetLabelText(statusLabel, obj.Name);

                SetProgressValue(objectProgressBar, (int)((((++i) / sourceFunctions.Count) * 50)));

                bool isExists = false;
                // Linear search over the target list for each source function, stopping at the
                // first equal name; == compares names case-sensitively.
                foreach (SqlObject existsObj in destinationFunctions)
                {
                    if (obj.Name == existsObj.Name)
                    {
                        isExists = true;
                        break;
                    }
                }

                // Absent and present functions are added to differenceGrid with different status
                // texts.
                if (!isExists)
                    AddGridRow(differenceGrid, obj.Name, ("lbl_status"));

                else
                    AddGridRow(differenceGrid, obj.Name, ("IsExists"));
            }
            SetLabelText(statusLabel, ("lbl_status2"));
        }

        private void CompareTableData(object sender, DoWorkEventArgs e)
        {
            string sql = ("InfoList");

            sourceTable = new DataTable();
            targetTable = new DataTable();
            // A failing source read is not caught and ends the handler; only the target read falls
            // back.
            sourceTable = DataTier.GetTableData(sql, Connectionstr1);
            try
            {
                targetTable = DataTier.GetTableData(sql, Connectionstr2);
            }
            catch
            {
                // With an empty target, every source name counts as missing and the target-only
                // pass adds nothing.
                targetTable = new DataTable();
            }

            ArrayList commonNames = new ArrayList();
            foreach (DataRow row in sourceTable.Rows)
            {
                // The row-count check short-circuits first, so the empty fallback table, which has
                // none of the queried columns, is never given a filter.
                bool isExists = targetTable.Rows.Count != 0 &&
                                targetTable.Select(("filter_name") + row[("col_name")].ToString() + "").Length != 0;
                if (!isExists)
                {
                    // One name may span several rows. Comparing with column 1 of the last grid row
                    // keeps consecutive repeats out: absent rows A, A, B add only A and B.
                    if (sourceGrid.RowCount == 0 ||
                        row[("col_name")].ToString() != sourceGrid[1, sourceGrid.RowCount - 1].Value.ToString())
                    {
                        AddGridRow(sourceGrid, row[("col_name")].ToString(), ("lbl_status"));
                    }
                }
                else
                {
                    // A name is added once per matching row, so a multi-row name repeats here; the
                    // last-row check below keeps the grids from repeating it.
                    commonNames.Add(row[("col_name")].ToString());
                }
            }

            foreach (DataRow row in targetTable.Rows)
            {
                if (sourceTable.Select(("filter_name") + row[("col_name")].ToString() + "").Length == 0)
                {
                    AddGridRow(targetGrid, row[("col_name")].ToString(), ("lbl_status"));
                }
            }

            int count = 0;
            foreach (string name in commonNames)
            {
                // Cancellation is checked once per name; on cancel, the finished status text is
                // not set.
                if (compareWorker.CancellationPending)
                {
                    SetLabelText(detailLabel, ("lbl_cancelled"));
                    return;
                }
                SetLabelText(detailLabel, name);
                // Multiplying before dividing keeps integer progress meaningful: with 3 names it
                // shows 33, 66, 100.
                SetProgressValue(tableProgressBar, ++count * 100 / commonNames.Count);

                string sourceText = "";
                string targetText = "";
                // All text rows of the name are joined in row order, and the two joined texts are
                // compared after Lib.TrimString.
                foreach (DataRow row in sourceTable.Select(("filter_name") + name + ""))
                {
                    sourceText += row[("col_text")].ToString();
                }
                foreach (DataRow row in targetTable.Select(("filter_name") + name + ""))
                {
                    targetText += row[("col_text")].ToString();
                }

                if (Lib.TrimString(sourceText) != Lib.TrimString(targetText))
                {
                    if (sourceGrid.RowCount == 0 ||
                        name != sourceGrid[1, sourceGrid.RowCount - 1].Value.ToString())
                    {
                        // "SPC" in any letter case is skipped here, so it never lands in either
                        // grid as changed.
                        if (name.ToUpper() == "SPC")
                            continue;
                        AddGridRow(sourceGrid, name, ("IsExists"));
                        AddGridRow(targetGrid, name, ("IsExists"));
                    }
                }
            }
            SetLabelText(detailLabel, ("lbl_status2"));
        }

        private void PrefetchTargetTable()
        {
            // Runs the query on the target and discards the result.
            string sql = ("prefetch_query");
            DataTier.GetTableData(sql, Connectionstr2);
        }

        /// <summary>
        /// Scripts every ticked sourceGrid row from the source onto the target, colouring each row
        /// by outcome, then retries the failed scripts.
        /// </summary>
        private void SyncSelectedObjects()
        {
            if (sourceGrid.RowCount == 0)
            {
                return;
            }
            ArrayList finishList = new ArrayList();
            for (int i = 0; i < sourceGrid.RowCount; i++)
            {
                if ((bool)sourceGrid[0, i].Value)
                {
                    string name = sourceGrid[1, i].Value.ToString().Trim();

                    string scriptName = string.Empty;
                    string script = string.Empty;
                    //To Avoid the user defined stored procedures
                    if (name == "SPC")
                        continue;

                    try
                    {
                        // sp_helptext returns the object's text as rows, which are joined in order
                        // below into one script.
                        scriptName = "sp_helptext " + name + "";

                        System.Data.DataTable dt = DataTier.GetTableData(scriptName, Connectionstr1);

                        for (int k = 0; k < dt.Rows.Count; k++)
                        {
                            script = script + dt.Rows[k][0].ToString();
                        }

                        // Objects marked "IsExists" exist on the target and are dropped first so
                        // the script can create them again; the others are created directly.
                        if (sourceGrid[2, i].Value.ToString() == "IsExists")
                        {
                            string dropQuery = "Drop Proc " + name;
                            DataTier.GetTableData(dropQuery, Connectionstr2);
                        }

                        // The whole joined text runs as one command on the target.
                        System.Data.DataTable result = DataTier.GetTableData(script, Connectionstr2);

                        //Changing the backcolor for successfull rows
                        sourceGrid.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                    }
                    catch (Exception)
                    {
                        // On any error the row turns red and its script is queued for the retry
                        // passes.
                        sourceGrid.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                        finishList.Add(script);
                    }
                    // Integer step: with 5 rows, row 3 adds 3*10/5 = 6.
                    extraProgress = extraProgress + (i * 10) / sourceGrid.RowCount;
                }
            }

            int count = 0;
            // At most 10 passes. A script that failed because it used an object created later can
            // succeed on a later pass; errors are swallowed and the script stays queued.
            while (finishList.Count > 0 && count < 10)
            {

                for (int j = 0; j < finishList.Count; j++)
                {
                    try
                    {
                        System.Data.DataTable dt = DataTier.GetTableData(finishList[j].ToString(), Connectionstr2);
                        finishList.Remove(finishList[j]);
                        j++;
                    }
                    catch { }

                }
                count++;

            }


        }

        private void RunDependencyScripts()
        {
            // The join with syscomments yields one row per comment row, so a trigger name can
            // repeat in dt.
            string sql = "select b.name from sysobjects b  join syscomments a on b.id = a.id where b.xtype = 'TR' ";
            DataTable dt = DataTier.GetTableData(sql, Connectionstr2);
            int count = dt.Rows.Count;
            string insertQuery = "";
            string deleteQuery = "";
            string updateQuery = "";
            string selectQuery = "";
            string triggerQuery = "";
            int i = 0;

            while (i < count)
            {
                string name = dt.Rows[i]["name"].ToString();
                // dtproperties is left out in both passes.
                if (name != "dtproperties")
                {
                    //To select Deleted Records
                    DataTable dt1 = DataTier.GetTableData("Select * from DELETED " + "" + name, Connectionstr2);

                    if (dt1.Rows.Count > 0)
                    {
                        // Only the first returned row adds a statement for this name.
                        deleteQuery = deleteQuery + "\r\n\r\nDELETE FROM " + name + " WHERE " +
                                      dt1.Rows[0]["Company"];
                    }

                    //To select the Inserted Records
                    System.Data.DataTableCollection dtC = DataTier.GetTablesData("Select * from INSERTED order by 2 " + "" + name, Connectionstr2);
                    // Only the second result set is read, and only when at least two come back.
                    if (dtC.Count >= 2)
                    {
                        DataTable dt3 = dtC[1];
                        int j = 0;
                        while (j < dt3.Rows.Count)
                        {
                            // The tests are independent: an exact match goes to insertQuery, and a
                            // Company value containing both substrings feeds both updateQuery and
                            // selectQuery.
                            if (dt3.Rows[j]["Company"].ToString() == "full_company")
                            {
                                insertQuery = insertQuery + "INSERT INTO " + name + " WHERE " + dt3.Rows[j]["Machine"];
                            }
                            if (dt3.Rows[j]["Company"].ToString().Contains("insert_comm"))
                            {
                                updateQuery = updateQuery + "INSERT INTO " + name + " WHERE " + dt3.Rows[j]["Machine"];
                            }
                            if (dt3.Rows[j]["Company"].ToString().Contains("select_comm"))
                            {
                                selectQuery = selectQuery + "INSERT INTO " + name + " WHERE " + dt3.Rows[j]["Machine"];
                            }

                            j++;
                        }
                    }
                }

                i++;
            }

            // Each batch runs even when nothing was added to it; the returned tables are not used.
            DataTableCollection d = DataTier.GetTablesData(insertQuery, Connectionstr2);
            d = DataTier.GetTablesData(deleteQuery, Connectionstr2);
            d = DataTier.GetTablesData(updateQuery, Connectionstr2);
            d = DataTier.GetTablesData(selectQuery, Connectionstr2);

            i = 0;
            while (i < count)
            {
                string name = dt.Rows[i]["name"].ToString();
                // The second pass also leaves out names that start with the given prefix.
                if (name != "dtproperties" && !name.StartsWith(("skip_prefix")))
                {
                    //To fecth the triggers 
                    DataTable trDT = DataTier.GetTableData("Select * from inserted where company='full_company'" + name, Connectionstr2);

                    int j = 0;
                    while (j < trDT.Rows.Count)
                    {
                        // Rows whose Machine text starts with "USE" are left out of the trigger
                        // batch.
                        if (!trDT.Rows[j]["Machine"].ToString().StartsWith("USE"))
                        {
                            triggerQuery = triggerQuery + ("trigger_prefix") + name + ("trigger_separator") + trDT.Rows[j]["Machine"];
                        }
                        j++;
                    }
                }

                i++;
            }

            // All collected trigger text runs on the target as one batch.
            d = DataTier.GetTablesData(triggerQuery, Connectionstr2);
        }

    }
}
