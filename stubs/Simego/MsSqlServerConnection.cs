// Stand-in for Simego SQLTools (MsSqlServerConnection): only the members that 003_DatabaseSynchronizer
// and 009_Startup call, working through System.Data.SqlClient.
using System.Data.SqlClient;

namespace Simego.SQLTools.MsSql
{
    public class MsSqlServerConnection
    {
        public string ServerName { get; set; }

        /// <summary>
        /// Callers give only the server, so the login is the Windows login of the user.
        /// </summary>
        public string GetConnectionString(string database)
        {
            var b = new SqlConnectionStringBuilder();
            b.DataSource = ServerName;
            b.InitialCatalog = database ?? "master";
            b.IntegratedSecurity = true;
            return b.ConnectionString;
        }

        /// <summary>
        /// Opens and closes a connection to master; throws when the server can't be reached.
        /// </summary>
        public void TestConnection()
        {
            using (var c = new SqlConnection(GetConnectionString("master")))
                c.Open();
        }
    }
}
