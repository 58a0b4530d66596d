/*
 * Runs a database synchronization as a fixed sequence of steps on a form. It connects to one
 * server, loads a source and a target database from it, then marks every row of several grids as
 * selected and calls each step in turn. Most steps build SQL by joining text read from StringTable
 * with a database or table name and send it through DataTier.GetTableData on Connectionstr2; many
 * ignore any exception so the sequence keeps going. Progress is reported by adding to
 * extraProgress, and grid rows are colored light green or red to show the outcome.
 * RunSynchronizationSteps sets the order, waits for compareWorker and syncWorker to be idle before
 * using their grids, and ends by setting Finished and closing the form on the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using Simego.SQLTools.Common;
using Simego.SQLTools.MsSql;
using App;
namespace DatabaseSynchronizer
{
    public partial class frmDatabaseSynchronizer : Form
    {
  
        /// <summary>
        /// Builds and runs statements for one table of the source database, using the column named
        /// in drRow as the key column. The column list and that column's Identity and Increment
        /// settings decide which StringTable pieces go into the SQL; no exception is caught here.
        /// </summary>
        private void SyncTable(string tableName, DataRow drRow)
        {
            // drRow must contain the column named by this StringTable entry, and its value must be
            // a column of tableName, or the lookup below yields null and the Identity test throws.
            string identity1 = drRow[StringTable.ReadString(14927)].ToString();
            string strColumns = "";
            MsSqlTable tbl = (MsSqlTable)sourceDatabase.UserTables[tableName];
            // Joins every column name of the source table, each followed by the same StringTable
            // separator, in the table's column order.
            foreach (SqlColumn col in tbl.Columns)
                strColumns += col.Name + StringTable.ReadString(15694);
            // Strips trailing ',' characters so the list can be placed straight into the
            // statements built below.
            strColumns = strColumns.TrimEnd(',');
            SqlColumn colIdentity1 = (SqlColumn)(sourceDatabase.UserTables[tableName] as MsSqlTable).Columns[identity1];
            string strLastRow = StringTable.ReadString(21501) + strColumns + StringTable.ReadString(21516) + tableName + StringTable.ReadString(21563) + tableName;
 
            DataTier.GetTableData(strLastRow, Connectionstr2);
            // The final piece is added only when the key column is an identity; inside that, an
            // extra piece is added only when its Increment is above zero, so a non-identity column
            // adds nothing.
            string strSql = StringTable.ReadString(21610) + tableName + StringTable.ReadString(21635) + tableName + StringTable.ReadString(21696) + identity1 + StringTable.ReadString(21723) + tableName + StringTable.ReadString(15815) + identity1 + StringTable.ReadString(21828) + (colIdentity1.Identity ? StringTable.ReadString(21839) + (colIdentity1.Increment > 0 ? StringTable.ReadString(21856) : "") : "");
            
            DataTable dtCloumns = DataTier.GetTableData(strSql, Connectionstr2);
            // A positive Increment wraps the statement with table-specific text before and after
            // it; otherwise StringTable entry 1898 is used in both places.
            string strSql1 = (colIdentity1.Increment > 0 ? StringTable.ReadString(21867) + tableName + StringTable.ReadString(21910) : StringTable.ReadString(1898)) + StringTable.ReadString(21921) + tableName + StringTable.ReadString(15691) + strColumns + StringTable.ReadString(21946) + strColumns + StringTable.ReadString(21993) + tableName
                + (colIdentity1.Increment > 0 ? StringTable.ReadString(21867) + tableName + StringTable.ReadString(22014) : StringTable.ReadString(1898)) + StringTable.ReadString(22027) + tableName;
            DataTable dtDropTemp = DataTier.GetTableData(strSql1, Connectionstr2);
            
        }
 
        /// <summary>
        /// Retries every checked row of differenceGrid in passes. Each pass reads statement text
        /// for the row's table from Connectionstr1, concatenates the first column of every returned
        /// row and runs the result on Connectionstr2. Rows that throw go into the next pass; the
        /// loop stops when a pass has no failures or after 10 passes with failures, so a row that
        /// always fails stays red and checked.
        /// </summary>
        private void RetryFailedRows()
        {
            extraProgress += 10;
 
            // An empty grid still counts the 10 progress points added above.
            if (differenceGrid.RowCount == 0)
                return;
            int i = 0;
            ArrayList arrayList = new ArrayList();
            arrayList.AddRange(differenceGrid.Rows);
            while (arrayList.Count > 0 && i < 10)
            {
                ArrayList arrayListFail = new ArrayList();

                for (int j = 0; j < arrayList.Count; j++)
                {
                    DataGridViewRow dgr = (DataGridViewRow)arrayList[j];
                    // Only rows whose first cell is true are run; the cast needs that cell to hold
                    // a Boolean.
                    if ((Boolean)differenceGrid[0, dgr.Index].Value == true)
                    {
                        try
                        {
                            string tableName = differenceGrid[1, dgr.Index].Value.ToString();
                            DataTable dt = DataTier.GetTableData(StringTable.ReadString(18763) + tableName + StringTable.ReadString(14469), Connectionstr1);
                            string strNewColumns = "";
                            for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                                strNewColumns += dt.Rows[i1][0].ToString();
                            // When the third cell matches this StringTable text, an extra
                            // statement for the table runs before the fetched script.
                            if (differenceGrid[2, dgr.Index].Value.ToString() == StringTable.ReadString(14507))
                            {
                                string strSql = StringTable.ReadString(22058) + tableName;
                                DataTier.GetTableData(strSql, Connectionstr2);
                            }
                            
                            DataTable dt1 = DataTier.GetTableData(strNewColumns, Connectionstr2);
 
                            // Unchecking a row that succeeded marks it done for any later step
                            // that reads the first cell.
                            dgr.DefaultCellStyle.BackColor = Color.LightGreen;
                            differenceGrid[0, dgr.Index].Value = false;
                        }
                        catch (Exception)
                        {
                            // A failed row stays checked, turns red and is retried in the next
                            // pass.
                            int t = arrayListFail.Add(dgr);
                            dgr.DefaultCellStyle.BackColor = Color.Red;
                        }
                    }
                }
                // The pass counter only grows when something failed, so an all-success pass ends
                // the loop through an empty list instead.
                if (arrayListFail.Count > 0)
                    i++;
                arrayList = arrayListFail;
            }
        }
 
        /// <summary>
        /// Runs a statement built from DatabaseName; any exception from either call is ignored.
        /// </summary>
        private void RunCleanupQuery()
        {
            try
            {
                string strSql = "";
                DataTable dt = DataTier.GetTableData(StringTable.ReadString(22089) + DatabaseName + StringTable.ReadString(22919), Connectionstr2);
 
                DataTable dt2 = DataTier.GetTableData(strSql, Connectionstr2);
            }
            catch
            {
 
            }
        }

        /// <summary>
        /// Runs one statement with DatabaseName inserted in three places; errors are ignored.
        /// </summary>
        private void ApplyPermissionScript()
        {
            try
            {
                string strSql = StringTable.ReadString(23119) + DatabaseName + StringTable.ReadString(23913) + DatabaseName + StringTable.ReadString(24767) + DatabaseName + StringTable.ReadString(25819);
                DataTier.GetTableData(strSql, Connectionstr2);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs one statement built around DatabaseName and ignores any exception.
        /// </summary>
        private void RunDatabaseDropQuery()
        {
            try
            {
                DataTable dt = DataTier.GetTableData(StringTable.ReadString(26379) + DatabaseName + StringTable.ReadString(27085), Connectionstr2);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Inserts the source database name twice; unlike its neighbours it has no try block, so a
        /// failure propagates to RunSynchronizationSteps.
        /// </summary>
        private void ApplyDatabaseSettings()
        {
            string strSql = StringTable.ReadString(27162) + sourceDatabase.Name + StringTable.ReadString(28306) + sourceDatabase.Name + StringTable.ReadString(29110);
            DataTable dt = DataTier.GetTableData(strSql, Connectionstr2);
        }

        /// <summary>
        /// Runs a fixed StringTable statement with no name inserted; exceptions propagate.
        /// </summary>
        private void RunStaticScript()
        {
            string strSql = StringTable.ReadString(29314);
            DataTier.GetTableData(strSql, Connectionstr2);
        }

        /// <summary>
        /// Runs one combined statement naming the source database four times. On success every
        /// tableGrid row turns light green and is unchecked; on any exception every row turns red
        /// and keeps its checkbox.
        /// </summary>
        private void MarkRowsByExecution()
        {
            string strSql = "";
            try
            {
                strSql = StringTable.ReadString(30354);
                strSql = strSql + StringTable.ReadString(14598) + sourceDatabase.Name + StringTable.ReadString(30492) + sourceDatabase.Name + StringTable.ReadString(30786) + sourceDatabase.Name + StringTable.ReadString(30851) + sourceDatabase.Name + StringTable.ReadString(30890);
                DataTier.GetTableData(strSql, Connectionstr2);
                for (int i = 0; i < tableGrid.Rows.Count; i++)
                {
                    tableGrid.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                    tableGrid[0, i].Value = false;
                }
            }
            catch (Exception)
            {
                for (int i = 0; i < tableGrid.Rows.Count; i++)
                    tableGrid.Rows[i].DefaultCellStyle.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Runs a statement built from DatabaseName; errors are ignored.
        /// </summary>
        private void DropTempTable()
        {
            try
            {
                string strSql = StringTable.ReadString(30987) + DatabaseName + StringTable.ReadString(31595);
                DataTable dt = DataTier.GetTableData(strSql, Connectionstr2);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Inserts DatabaseName three times and runs the result; errors are ignored.
        /// </summary>
        private void CreateTempTables()
        {
            try
            {
                string strSql = StringTable.ReadString(31913) + DatabaseName + StringTable.ReadString(32429) + DatabaseName + StringTable.ReadString(33019) + DatabaseName + StringTable.ReadString(33571);
                DataTable dt = DataTier.GetTableData(strSql, Connectionstr2);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Form event handler that does nothing once Finished is set. It opens one server
        /// connection and uses it as both source and target, so the two databases, DatabaseName and
        /// db2, live on the same server.
        /// </summary>
        void ConnectAndLoadDatabases(object sender, EventArgs e)
        {
            if (!Finished)
            {
                errorLogger = new ErrorLogHandler(ClearGrids);

                MsSqlServerConnection ssc = new MsSqlServerConnection();
                ssc.ServerName = serverName;
                sourceServer = new MsSqlServer(ssc);
                ssc.TestConnection();
                // The target is the same MsSqlServer object as the source, not a second
                // connection.
                targetServer = sourceServer;
                sourceDatabase = (MsSqlDatabase)sourceServer.Databases[DatabaseName];
                targetDatabase = (MsSqlDatabase)targetServer.Databases[db2];

                string strSql = "";
                // The starting statement depends on which program is running; its result is
                // discarded and any error is ignored.
                strSql = StringTable.ReadString(34235);
                if (Lib.CurrentProgram == Lib.Programs.AccountingGoldEN)
                    strSql = StringTable.ReadString(34330);

                try
                {
                    DataTier.GetTableDataWithoutTryCatch(strSql, Connectionstr2);
                }
                catch
                {
                }
                // minimumVersion is compared as text with string.CompareTo, not as a number, so
                // each step here runs only when it sorts before the given text.
                if (minimumVersion.CompareTo(StringTable.ReadString(34425)) < 0)
                    ReleaseTempState();
                CheckDataLogicFiles();
                if (minimumVersion.CompareTo(StringTable.ReadString(34440)) < 0)
                    DropLegacyObjects();
                RefreshStatistics();
 
                // Fills the name lookups for both databases before btnSynchronize runs.
                foreach (MsSqlTable tb in sourceDatabase.UserTables)
                        sourceTables.Add(tb.Name, tb);

                foreach (MsSqlTable tb in targetDatabase.UserTables)
                        targetTables.Add(tb.Name, tb);

                btnSynchronize();

            }
        }

        /// <summary>
        /// Sets Finished and closes the form. When called from a worker thread it invokes
        /// statusHandler, which RunSynchronizationSteps sets to this method, so the call comes back
        /// here on the UI thread.
        /// </summary>
        private void MarkFinishedAndClose()
        {            
            if (this.InvokeRequired)
            {
                this.Invoke(statusHandler);
            }
            else
            {
                Finished = true;
                this.Close();
            }
        }

        /// <summary>
        /// Drives the whole sequence. The caller's flag is set to true before any step runs. Steps
        /// that fill grids are followed by selecting every row of that grid and calling EndEdit so
        /// the checkbox values are committed before the next step reads them.
        /// </summary>
        private void RunSynchronizationSteps(ref bool myResetFlag)
        {
            for (int i = 0; i < differencesGrid.RowCount; i++)
            {
                differencesGrid[0, i].Value = true;
            }

            myResetFlag = true;
            // Schema loading and post checks run only when minimumVersion sorts before this text.
            if (minimumVersion.CompareTo(StringTable.ReadString(14957)) < 0)
            {
                LoadSchemaInfo();
                RunPostChecks();
            }
            LoadProgramSettings();
            RunSafeStatement();
            LoadGoldSettings();
            LoadAccountingSettings();
            LoadJournalTable();

            // Loops until compareWorker reports it is not busy, then selects all rows of
            // sourceGrid before SyncSelectedObjects uses them.
            while (true)
            {
                if (!compareWorker.IsBusy)
                {
                    for (int i = 0; i < sourceGrid.RowCount; i++)
                    {
                        sourceGrid[0, i].Value = true;
                    }
                    sourceGrid.EndEdit();
                    SyncSelectedObjects();
                    break;
                }
            }
            LoadConfig();
            SyncTableData();

            // Same wait for syncWorker before every differenceGrid row is checked and
            // RetryFailedRows runs.
            while (true)
            {
                if (!syncWorker.IsBusy)
                {
                    for (int i = 0; i < differenceGrid.RowCount; i++)
                    {
                        differenceGrid[0, i].Value = true;
                    }
                    differenceGrid.EndEdit();
                    RetryFailedRows();
                    break;
                }
            }
 
            for (int i = 0; i < objectGrid.RowCount; i++)
            {
                objectGrid[0, i].Value = true;
            }
            bool tmpB = objectGrid.EndEdit();
            ApplyObjectChanges();
            extraProgress += 2;
            LoadDropColumn();
            extraProgress += 2;
            errorLogger();
            CompareDatabases2(null, null);
            RunStaticScript();
            RunDatabaseNameQuery();

            string strSql = "";
            try
            {
                // This statement names DatabaseName twice; a failure is ignored.
                strSql = StringTable.ReadString(34455) + DatabaseName + StringTable.ReadString(35033) + DatabaseName + StringTable.ReadString(36429);
                DataTable dtDB = DataTier.GetTableData(strSql, Connectionstr2);
            }
            catch
            {
            }
            RunCleanupQuery();
            extraProgress += 2;
            for (int i = 0; i < runGrid.RowCount; i++)
            {
                runGrid[0, i].Value = true;
            }
            bool tmpB1 = runGrid.EndEdit();
            extraProgress += 2;
            RunVersionUpgrade();
            LoadDatabaseInfo();
            ApplyPermissionScript();
            RunDatabaseDropQuery();
            extraProgress += 2;
            MarkRowsByExecution();
            extraProgress += 2;
            DropTempTable();
            extraProgress += 2;
            CreateTempTables();
            extraProgress += 2;
            ProcessRowsForDatabase();
            LoadPermissions();
            LoadDatabaseExtras();
            LoadAccountingTables();
            LoadProTables();
            if (Lib.CurrentProgram == Lib.Programs.Accounting)
            {
                PrepareAccountingQuery();
                LoadAccountingTable();
            }
            RunVersionSpecificScripts();
            LoadAuditLog();
            CreateDatabaseLink();
            if (Lib.CurrentProgram == Lib.Programs.AccountingPro)
                CreateMirrorSchema();
            DropDatabaseObjects();
            LoadRoles();
            extraProgress++;

            // ResetCache runs only when CompareTo returns exactly 1 against the first text and
            // exactly -1 against the second, that is, when minimumVersion sorts strictly between
            // them.
            if (minimumVersion.CompareTo(StringTable.ReadString(36635)) == 1 && minimumVersion.CompareTo(StringTable.ReadString(36650)) == -1)
                ResetCache();

            // A failure while writing the version is ignored so the remaining steps still run.
            try
            {
                WriteDbVersion();
            }
            catch { }

            LoadSourceObjects();
            LoadDatabaseUsers();
            CreateGoldLinks();
            extraProgress += 2;
            // statusHandler must be assigned before MarkFinishedAndClose runs, because that method
            // invokes it when called off the UI thread.
            statusHandler = new StatusUpdateHandler(MarkFinishedAndClose);
            statusHandler();
        }

        /// <summary>
        /// Writes SetupLib.DBVersion and SetupLib.DBUpdateDate. When autoSync is true each value is
        /// placed in the second slot as well; otherwise StringTable entry 37611 fills that slot.
        /// </summary>
        private void WriteDbVersion()
        {
            string strResume = StringTable.ReadString(36665) + SetupLib.DBVersion + StringTable.ReadString(37365) + (autoSync ? SetupLib.DBVersion : StringTable.ReadString(37611))
                + StringTable.ReadString(37626) + SetupLib.DBUpdateDate + StringTable.ReadString(37365) + (autoSync ? SetupLib.DBUpdateDate : StringTable.ReadString(37611)) + StringTable.ReadString(38240);
            DataTable dtTempBackRes = DataTier.GetTableData(strResume, Connectionstr2);
        }

        /// <summary>
        /// Runs one statement built around the source database name; exceptions propagate.
        /// </summary>
        private void RunDatabaseNameQuery()
        {
            string strSql = StringTable.ReadString(38542) + sourceDatabase.Name + StringTable.ReadString(39268);
            DataTable dt = DataTier.GetTableData(strSql, Connectionstr2);
        }

        /// <summary>
        /// Two independent checks on minimumVersion: the first script runs when it starts with one
        /// text or sorts at or below another, and the second runs when it sorts at or below a
        /// third, so both may run.
        /// </summary>
        private void RunVersionSpecificScripts()
        {
            string strSql;
            if (minimumVersion.StartsWith(StringTable.ReadString(40514)) || minimumVersion.CompareTo(StringTable.ReadString(40521)) <= 0)
            {
                strSql = StringTable.ReadString(40546);
                DataTable dt = DataTier.GetTableData(strSql, Connectionstr2);
            }
            if (minimumVersion.CompareTo(StringTable.ReadString(40930)) <= 0)
            {
                strSql = StringTable.ReadString(40959);
                DataTable dt1 = DataTier.GetTableData(strSql, Connectionstr2);
            }
        }
    }
}
