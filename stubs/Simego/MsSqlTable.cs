// Stand-in for Simego SQLTools (MsSqlTable): a user table whose columns, identity and primary key
// are read from INFORMATION_SCHEMA and sys.identity_columns through System.Data.SqlClient.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Simego.SQLTools.Common;

namespace Simego.SQLTools.MsSql
{
    public class MsSqlTable : SqlTable
    {
        private readonly MsSqlDatabase database;
        private SqlColumnCollection columns;

        internal MsSqlTable(MsSqlDatabase database, string name) : base(name)
        {
            this.database = database;
        }

        public MsSqlDatabase Database
        {
            get { return database; }
        }

        public override SqlColumnCollection Columns
        {
            get
            {
                if (columns == null)
                    columns = ReadColumns();
                return columns;
            }
        }

        private SqlColumnCollection ReadColumns()
        {
            DataTable t = Sql.Query(database.ConnectionString,
                "SELECT COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE, IS_NULLABLE, COLUMN_DEFAULT " +
                "FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = @schema AND TABLE_NAME = @table ORDER BY ORDINAL_POSITION",
                "@schema", "dbo", "@table", Name);
            DataTable id = Sql.Query(database.ConnectionString,
                "SELECT name, seed_value, increment_value FROM sys.identity_columns WHERE object_id = OBJECT_ID(@table)",
                "@table", "[dbo].[" + Name.Replace("]", "]]") + "]");
            var list = new List<SqlColumn>();
            foreach (DataRow r in t.Rows)
            {
                var c = new SqlColumn
                {
                    Name = r["COLUMN_NAME"].ToString(),
                    DataType = r["DATA_TYPE"].ToString(),
                    Length = ToInt(r["CHARACTER_MAXIMUM_LENGTH"]),
                    Precision = ToInt(r["NUMERIC_PRECISION"]),
                    Scale = ToInt(r["NUMERIC_SCALE"]),
                    AllowNull = r["IS_NULLABLE"].ToString() == "YES",
                    Default = r["COLUMN_DEFAULT"] == DBNull.Value ? null : r["COLUMN_DEFAULT"].ToString()
                };
                foreach (DataRow i in id.Rows)
                    if (string.Equals(i["name"].ToString(), c.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        c.Identity = true;
                        c.Seed = Convert.ToInt64(i["seed_value"]);
                        c.Increment = Convert.ToInt64(i["increment_value"]);
                    }
                list.Add(c);
            }
            return new SqlColumnCollection(list);
        }

        protected override List<string> PrimaryKey(out string constraintName)
        {
            DataTable t = Sql.Query(database.ConnectionString,
                "SELECT k.CONSTRAINT_NAME, k.COLUMN_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS t " +
                "JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k ON k.CONSTRAINT_SCHEMA = t.CONSTRAINT_SCHEMA AND k.CONSTRAINT_NAME = t.CONSTRAINT_NAME " +
                "WHERE t.TABLE_SCHEMA = @schema AND t.TABLE_NAME = @table AND t.CONSTRAINT_TYPE = @type ORDER BY k.ORDINAL_POSITION",
                "@schema", "dbo", "@table", Name, "@type", "PRIMARY KEY");
            var keys = new List<string>();
            constraintName = "PK_" + Name;
            foreach (DataRow r in t.Rows)
            {
                constraintName = r["CONSTRAINT_NAME"].ToString();
                keys.Add(r["COLUMN_NAME"].ToString());
            }
            return keys;
        }

        private static int ToInt(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
    }

    public class MsSqlTableCollection : IEnumerable<MsSqlTable>
    {
        private readonly List<MsSqlTable> tables;

        internal MsSqlTableCollection(List<MsSqlTable> tables)
        {
            this.tables = tables;
        }

        public int Count
        {
            get { return tables.Count; }
        }

        /// <summary>
        /// The table of that name (ignoring case), or null.
        /// </summary>
        public MsSqlTable this[string name]
        {
            get { return tables.Find(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator<MsSqlTable> GetEnumerator()
        {
            return tables.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
