// Stand-in for Simego SQLTools (MsSqlServerConnection): only the members that 003_DatabaseSynchronizer
// and 009_Startup call, working through System.Data.SqlClient.
using System;
using System.Data.SqlClient;

namespace Simego.SQLTools.MsSql
{
    public class MsSqlServerConnection
    {
        public string ServerName { get; set; }

        /// <summary>
        /// Callers give only the server, so the login is the user's own: the Windows login on
        /// Windows; elsewhere (Mono's SqlClient can send a Windows login only through Kerberos) the
        /// user's name as a SQL login without a password.
        /// </summary>
        public string GetConnectionString(string database)
        {
            var b = new SqlConnectionStringBuilder();
            b.DataSource = ServerName;
            b.InitialCatalog = database ?? "master";
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                b.IntegratedSecurity = true;
            else
                b.UserID = Environment.UserName;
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
