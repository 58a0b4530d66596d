// Stand-in for Simego SQLTools (MsSqlServer): the server and its databases, read through
// System.Data.SqlClient.
namespace Simego.SQLTools.MsSql
{
    public class MsSqlServer
    {
        public MsSqlServer(MsSqlServerConnection connection)
        {
            Connection = connection;
            Databases = new MsSqlDatabaseCollection(this);
        }

        public MsSqlServerConnection Connection { get; private set; }

        public MsSqlDatabaseCollection Databases { get; private set; }
    }

    public class MsSqlDatabaseCollection
    {
        private readonly MsSqlServer server;

        internal MsSqlDatabaseCollection(MsSqlServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// The database of that name on the server; it is first read when one of its members is used.
        /// </summary>
        public MsSqlDatabase this[string name]
        {
            get { return new MsSqlDatabase(server.Connection, name); }
        }
    }
}
