namespace DatabaseSynchronizer
{
    public partial class Lib
    {
        /// <summary>
        /// Texts the synchronizer reads by name (frmDatabaseSynchronizer.CompareTableData2).
        /// </summary>
        public static class Resources
        {
            /// <summary>
            /// The identity columns of the database: table and column.
            /// </summary>
            public static string IdentityColumnsQuery = "SELECT OBJECT_NAME(object_id) AS TableName, name AS ColumnName FROM sys.identity_columns";

            /// <summary>
            /// What the query's first cell holds when the server refuses it with error 2104 (the
            /// message text is not in the project, so the number stands for it).
            /// </summary>
            public static string Error2104 = "2104";
        }
    }
}
