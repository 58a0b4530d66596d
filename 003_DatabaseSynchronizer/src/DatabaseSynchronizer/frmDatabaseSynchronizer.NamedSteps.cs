/*
 * Holds small form helpers: an opacity setter that takes a percentage, a grid reset used before a
 * second comparison pass, and named steps that the synchronization sequence calls in a fixed
 * order. Each named step has an empty body, so calling it changes no state, and the order of these
 * calls has no effect.
 */
using System.Data;

namespace DatabaseSynchronizer
{
    public partial class frmDatabaseSynchronizer
    {
        private void SetfrmOpacityvalue(frmDatabaseSynchronizer frm, int op)
        {
            // Dividing by 100.0 turns the percentage into the 0-to-1 fraction Opacity expects, so
            // 75 gives 0.75, while integer division by 100 would give 0.
            frm.Opacity = op / 100.0;
        }

        /// <summary>
        /// Clears the change-log grids before CompareDatabases2 runs again, so the first pass's rows
        /// are not applied twice.
        /// </summary>
        private void ClearGrids()
        {
            // Only differencesGrid2 and unmatchedGrid are emptied; differencesGrid and
            // differenceGrid keep their rows.
            differencesGrid2.Rows.Clear();
            unmatchedGrid.Rows.Clear();
        }

        // The steps below are known only by their names and call sites: the project holds nothing of
        // what they ran, so they run nothing.
        private void tableAdd(string table, string id) { }
        /// <summary>
        /// Both the table name and the row are accepted but never read.
        /// </summary>
        private void performProgramUpdate(string table, DataRow row) { }
        private void GetIndexes() { }
        private void GetConstraintsFromCatalog() { }
        private void GetParameterizedColumns() { }
        private void GetNonParameterizedColumns() { }
        private void LoadAllColumns() { }
        private void GetIdentityColumns() { }
        private void GetPrimaryKeyColumns() { }
        private void LoadCheckConstraints() { }
        private void ReleaseTempState() { }
        private void CheckDataLogicFiles() { }
        private void DropLegacyObjects() { }
        private void RefreshStatistics() { }
        private void LoadSchemaInfo() { }
        private void RunPostChecks() { }
        private void LoadProgramSettings() { }
        private void RunSafeStatement() { }
        private void LoadGoldSettings() { }
        private void LoadAccountingSettings() { }
        private void LoadConfig() { }
        private void ApplyObjectChanges() { }
        private void LoadDropColumn() { }
        private void RunVersionUpgrade() { }
        private void LoadDatabaseInfo() { }
        private void ProcessRowsForDatabase() { }
        private void LoadPermissions() { }
        private void LoadDatabaseExtras() { }
        private void LoadAuditLog() { }
        private void CreateDatabaseLink() { }
        private void CreateMirrorSchema() { }
        private void DropDatabaseObjects() { }
        private void LoadRoles() { }
        private void ResetCache() { }
        private void LoadSourceObjects() { }
        private void LoadDatabaseUsers() { }
        private void CreateGoldLinks() { }
    }
}
