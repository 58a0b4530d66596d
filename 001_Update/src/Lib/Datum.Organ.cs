using System;
using System.Data;
using System.Data.SqlClient;

namespace Lib
{
    public static partial class Datum
    {
        /// <summary>
        /// One table of a form's DataSet with the adapter that fills and saves it, always on the
        /// company database of the session.
        /// </summary>
        public class Organ
        {
            public DataSet ds;
            public string TableName;
            public SqlDataAdapter da;
            /// <summary>An edited table that the navigator saves (false for look-up lists).</summary>
            public bool IsDataTable;
            public object InParameters;
            public object OutParameters;

            public Organ(DataSet ds, string TableName, SqlDataAdapter da, bool IsDataTable = true, object InParameters = null, object OutParameters = null)
            {
                this.ds = ds;
                this.TableName = TableName;
                this.da = da;
                this.IsDataTable = IsDataTable;
                this.InParameters = InParameters;
                this.OutParameters = OutParameters;
            }

            public DataTable Table
            {
                get { return ds.Tables[TableName]; }
            }

            /// <summary>
            /// Connection string of the company database the user logged into ("" before login).
            /// </summary>
            public static string ConnectionStr
            {
                get { return Login.CrdBase == null ? "" : Login.CrdBase.ConnectionString; }
            }

            public static string GetConnectionStr()
            {
                return ConnectionStr;
            }

            /// <summary>
            /// Puts the session's company connection into every command of da. Before login a
            /// command keeps the connection it has.
            /// </summary>
            internal static void Connect(SqlDataAdapter da)
            {
                string cnn = ConnectionStr;
                if (cnn == "")
                    return;
                SqlConnection shared = null;
                foreach (SqlCommand cmd in new[] { da.SelectCommand, da.InsertCommand, da.UpdateCommand, da.DeleteCommand })
                {
                    if (cmd == null)
                        continue;
                    if (cmd.Connection == null)
                        cmd.Connection = shared ?? (shared = new SqlConnection(cnn));
                    else if (cmd.Connection.State == ConnectionState.Closed && cmd.Connection.ConnectionString != cnn)
                        cmd.Connection.ConnectionString = cnn;
                }
            }

            public void Fill()
            {
                Connect(da);
                da.Fill(Table);
            }

            /// <summary>
            /// Clears the table and fills it again with the adapter's current parameters.
            /// </summary>
            public void RefreshTable()
            {
                Table.Clear();
                Fill();
            }

            /// <summary>
            /// Saves the table's changes through the adapter.
            /// </summary>
            public int Update()
            {
                Connect(da);
                return da.Update(Table);
            }

            /// <summary>
            /// A named parameter value, given as text.
            /// </summary>
            public class SqlInParameter
            {
                public string Name;
                public object Value;

                public SqlInParameter(string Name, string Value)
                {
                    this.Name = Name;
                    this.Value = Value;
                }

                public static explicit operator SqlInParameter(SqlParameter p)
                {
                    return new SqlInParameter(p.ParameterName, null) { Value = p.Value };
                }
            }
        }
    }
}
