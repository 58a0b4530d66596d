// Stand-in for Simego SQLTools (MsSqlDatabase): a database's tables and objects, read from its
// catalog (INFORMATION_SCHEMA, sysobjects) through System.Data.SqlClient, statements run on it,
// and attaching data files.
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Simego.SQLTools.Common;

namespace Simego.SQLTools.MsSql
{
    public class MsSqlDatabase
    {
        internal MsSqlDatabase(MsSqlServerConnection connection, string name)
        {
            Connection = connection;
            Name = name;
        }

        public MsSqlServerConnection Connection { get; private set; }

        public string Name { get; private set; }

        internal string ConnectionString
        {
            get { return Connection.GetConnectionString(Name); }
        }

        /// <summary>
        /// The user tables as they stand when this is read.
        /// </summary>
        public MsSqlTableCollection UserTables
        {
            get
            {
                DataTable t = Sql.Query(ConnectionString,
                    "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = @schema AND TABLE_TYPE = @type ORDER BY TABLE_NAME",
                    "@schema", "dbo", "@type", "BASE TABLE");
                var list = new List<MsSqlTable>();
                foreach (DataRow r in t.Rows)
                    list.Add(new MsSqlTable(this, r["TABLE_NAME"].ToString()));
                return new MsSqlTableCollection(list);
            }
        }

        /// <summary>
        /// Tables, views, procedures, functions and triggers, from sysobjects.
        /// </summary>
        public IEnumerable<SqlObject> Objects
        {
            get
            {
                DataTable t = Sql.Query(ConnectionString,
                    "SELECT name, xtype FROM sysobjects WHERE xtype IN (@u, @v, @p, @fn, @if, @tf, @tr) ORDER BY name",
                    "@u", "U", "@v", "V", "@p", "P", "@fn", "FN", "@if", "IF", "@tf", "TF", "@tr", "TR");
                var list = new List<SqlObject>();
                foreach (DataRow r in t.Rows)
                    list.Add(new SqlObject(r["name"].ToString(), SqlObject.TypeOf(r["xtype"].ToString().Trim())));
                return list;
            }
        }

        /// <summary>
        /// Runs the statement with the given command timeout (seconds); returns 1 when it ran,
        /// and throws the server's error when it did not.
        /// </summary>
        public int ExecuteSql(int timeout, string sql, SqlParameter[] parameters, SqlTransaction transaction)
        {
            SqlConnection c = transaction != null ? transaction.Connection : new SqlConnection(ConnectionString);
            try
            {
                if (c.State != ConnectionState.Open)
                    c.Open();
                using (var cmd = new SqlCommand(sql, c, transaction))
                {
                    cmd.CommandTimeout = timeout;
                    if (parameters != null)
                        cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                }
                return 1;
            }
            finally
            {
                if (transaction == null)
                    c.Dispose();
            }
        }

        /// <summary>
        /// Attaches the data files as database dbName (sp_attach_db); returns the attached database.
        /// </summary>
        public static MsSqlDatabase AttachDatabase(MsSqlServerConnection connection, string dbName, string[] files)
        {
            var sql = new StringBuilder("EXEC sp_attach_db @dbname = @dbname");
            var args = new List<object> { "@dbname", dbName };
            for (int i = 0; i < files.Length; i++)
            {
                sql.Append(", @filename" + (i + 1) + " = @filename" + (i + 1));
                args.Add("@filename" + (i + 1));
                args.Add(files[i]);
            }
            Sql.Query(connection.GetConnectionString("master"), sql.ToString(), args.ToArray());
            return new MsSqlDatabase(connection, dbName);
        }
    }
}
