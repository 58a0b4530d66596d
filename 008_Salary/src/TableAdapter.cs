using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace Salary
{
    /// <summary>
    /// A table of the typed DataSets: its columns are made by the constructor (Clone makes the
    /// table again through it), its rows are TRow.
    /// </summary>
    public abstract class SalaryTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        protected SalaryTable(string name, params (string Name, Type Type)[] columns)
        {
            TableName = name;
            foreach (var c in columns)
                Columns.Add(c.Name, c.Type);
        }

        /// <summary>x_ is the key; new rows get negative ids until the database gives theirs.</summary>
        protected void Key()
        {
            DataColumn x = Columns["x_"];
            x.AutoIncrement = true;
            x.AutoIncrementSeed = -1;
            x.AutoIncrementStep = -1;
            PrimaryKey = new[] { x };
        }

        /// <summary>New rows start these columns at 0 (the forms parse every amount).</summary>
        protected void Zero(params string[] names)
        {
            foreach (string n in names)
                Columns[n].DefaultValue = 0m;
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            if (typeof(TRow) == typeof(DataRow))
                return base.NewRowFromBuilder(builder);
            return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { builder }, null);
        }
    }

    /// <summary>
    /// What the TableAdapters of the typed DataSets share: a connection to the company database
    /// (the forms set its ConnectionString), fills through a stored procedure or a SELECT, and
    /// for an edited table the INSERT/UPDATE/DELETE commands of its columns.
    /// </summary>
    public abstract class TableAdapter : Component
    {
        public SqlConnection Connection { get; set; } = new SqlConnection();
        public bool ClearBeforeFill { get; set; } = true;

        /// <summary>Fills table from a stored procedure (type StoredProcedure) or SQL text; parameters as name, value.</summary>
        protected int Fill(DataTable table, string command, CommandType type, params object[] parameters)
        {
            using (SqlCommand cmd = new SqlCommand(command, Connection) { CommandType = type })
            {
                for (int i = 0; i < parameters.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                if (ClearBeforeFill)
                    table.Clear();
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    return da.Fill(table);
            }
        }

        /// <summary>
        /// Saves the changes of table (DataSet table named as the database table, key x_) to its
        /// database table: new rows get the id the database gives them.
        /// </summary>
        protected int Update(DataTable table)
        {
            return Update(table, table.TableName, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c != "x_").ToArray());
        }

        /// <summary>Saves the changes of table to the database table name, writing only columns.</summary>
        protected int Update(DataTable table, string name, params string[] columns)
        {
            string all = "x_, " + string.Join(", ", columns);
            using (SqlDataAdapter da = new SqlDataAdapter())
            {
                da.InsertCommand = Command("INSERT INTO dbo." + name + " (" + string.Join(", ", columns) + ") VALUES (" +
                    string.Join(", ", columns.Select(c => "@" + c)) + "); SELECT " + all + " FROM dbo." + name + " WHERE x_ = SCOPE_IDENTITY()", columns);
                da.InsertCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
                da.UpdateCommand = Command("UPDATE dbo." + name + " SET " + string.Join(", ", columns.Select(c => c + " = @" + c)) +
                    " WHERE x_ = @Original_x_", columns);
                da.UpdateCommand.Parameters.Add(new SqlParameter("@Original_x_", SqlDbType.Int, 4, ParameterDirection.Input, false, 0, 0, "x_", DataRowVersion.Original, null));
                da.DeleteCommand = Command("DELETE FROM dbo." + name + " WHERE x_ = @Original_x_", new string[0]);
                da.DeleteCommand.Parameters.Add(new SqlParameter("@Original_x_", SqlDbType.Int, 4, ParameterDirection.Input, false, 0, 0, "x_", DataRowVersion.Original, null));
                return da.Update(table);
            }
        }

        SqlCommand Command(string text, string[] columns)
        {
            SqlCommand cmd = new SqlCommand(text, Connection);
            foreach (string c in columns)
                cmd.Parameters.Add(new SqlParameter { ParameterName = "@" + c, SourceColumn = c });
            return cmd;
        }
    }
}
