// Stand-in for Simego SQLTools (Common.SqlColumn): one column as the catalog describes it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Simego.SQLTools.Common
{
    public class SqlColumn
    {
        public string Name { get; set; }
        public string DataType { get; set; }
        /// <summary>Characters or bytes; -1 for (max); 0 where the type has no length.</summary>
        public int Length { get; set; }
        public int Precision { get; set; }
        public int Scale { get; set; }
        public bool AllowNull { get; set; }
        public string Default { get; set; }
        public bool Identity { get; set; }
        public long Seed { get; set; }
        public long Increment { get; set; }

        private static readonly string[] sized = { "char", "varchar", "nchar", "nvarchar", "binary", "varbinary", "character", "character varying" };
        private static readonly string[] exact = { "decimal", "numeric" };

        /// <summary>
        /// The column's line in a CREATE TABLE, e.g. [ID] int IDENTITY(1,1) NOT NULL.
        /// </summary>
        public string Script()
        {
            string type = DataType;
            if (Array.IndexOf(sized, DataType.ToLower()) >= 0 && Length != 0)
                type += "(" + (Length < 0 ? "max" : Length.ToString()) + ")";
            else if (Array.IndexOf(exact, DataType.ToLower()) >= 0 && Precision > 0)
                type += "(" + Precision + "," + Scale + ")";
            string s = "[" + Name.Replace("]", "]]") + "] " + type;
            if (Identity)
                s += " IDENTITY(" + Seed + "," + Increment + ")";
            s += AllowNull ? " NULL" : " NOT NULL";
            if (!Identity && !string.IsNullOrEmpty(Default))
                s += " DEFAULT " + Default;
            return s;
        }
    }

    public class SqlColumnCollection : IEnumerable<SqlColumn>
    {
        private readonly List<SqlColumn> columns;

        public SqlColumnCollection(List<SqlColumn> columns)
        {
            this.columns = columns;
        }

        public int Count
        {
            get { return columns.Count; }
        }

        /// <summary>
        /// The column of that name (ignoring case), or null.
        /// </summary>
        public SqlColumn this[string name]
        {
            get { return columns.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator<SqlColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
