using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace Product.Input.ds.dsProductFactorTableAdapters
{
    /// <summary>
    /// What the voucher's TableAdapters share: a connection and an adapter whose commands are the
    /// dbo procedures of one table (select, and insert/update/delete with the columns of the same
    /// names; insert and update give the saved row back).
    /// </summary>
    public class ProcTableAdapter : Component
    {
        SqlConnection connection;

        public SqlDataAdapter Adapter { get; } = new SqlDataAdapter();

        public SqlConnection Connection
        {
            get { return connection ?? (Connection = new SqlConnection()); }
            set
            {
                connection = value;
                foreach (SqlCommand c in new[] { Adapter.SelectCommand, Adapter.InsertCommand, Adapter.UpdateCommand, Adapter.DeleteCommand })
                    if (c != null)
                        c.Connection = value;
            }
        }

        /// <summary>A procedure command; each parameter "@name" with its type, source column "name".</summary>
        protected SqlCommand Proc(string name, params object[] parameters)
        {
            SqlCommand cmd = new SqlCommand("dbo." + name, Connection) { CommandType = CommandType.StoredProcedure, UpdatedRowSource = UpdateRowSource.FirstReturnedRecord };
            for (int i = 0; i < parameters.Length; i += 2)
            {
                string p = (string)parameters[i];
                cmd.Parameters.Add(new SqlParameter("@" + p, (SqlDbType)parameters[i + 1]) { SourceColumn = p });
            }
            return cmd;
        }

        protected int Fill(DataTable dataTable, string parameter, object value)
        {
            Adapter.SelectCommand.Parameters[parameter].Value = value ?? (object)System.DBNull.Value;
            dataTable.Clear();
            return Adapter.Fill(dataTable);
        }

        public virtual int Update(DataTable dataTable)
        {
            return Adapter.Update(dataTable);
        }
    }
}
