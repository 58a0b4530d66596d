using System.Data;
using System.Data.SqlClient;

namespace Loan
{
    /// <summary>
    /// Base of the Loan TableAdapters (their .xsd files are not in the project): one connection
    /// (the form sets its ConnectionString), the stored procedures that fill and save a table,
    /// and the procedures called as queries.
    /// </summary>
    public abstract class ProcTableAdapter
    {
        protected readonly SqlDataAdapter Adapter = new SqlDataAdapter();

        public SqlConnection Connection { get; set; } = new SqlConnection();
        public bool ClearBeforeFill { get; set; } = true;

        /// <summary>A stored procedure on Connection with these parameters.</summary>
        protected SqlCommand Proc(string name, params SqlParameter[] ps)
        {
            SqlCommand cmd = new SqlCommand(name, Connection) { CommandType = CommandType.StoredProcedure };
            cmd.Parameters.AddRange(ps);
            return cmd;
        }

        /// <summary>A parameter taking the current value of a column when the table is saved.</summary>
        protected static SqlParameter P(string name, SqlDbType type, string column)
        {
            return new SqlParameter(name, type) { SourceColumn = column };
        }

        protected int FillTable(DataTable table, SqlCommand select)
        {
            select.Connection = Connection;
            Adapter.SelectCommand = select;
            if (ClearBeforeFill)
                table.Clear();
            return Adapter.Fill(table);
        }

        protected int UpdateTable(DataTable table)
        {
            foreach (SqlCommand c in new[] { Adapter.InsertCommand, Adapter.UpdateCommand, Adapter.DeleteCommand })
                c.Connection = Connection;
            return Adapter.Update(table);
        }

        /// <summary>Runs a query procedure: its first value (ExecuteScalar), or the rows it touched.</summary>
        protected object Run(SqlCommand cmd, bool scalar)
        {
            bool open = Connection.State == ConnectionState.Open;
            if (!open)
                Connection.Open();
            try
            {
                return scalar ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
            finally
            {
                if (!open)
                    Connection.Close();
            }
        }
    }
}
