// Stand-in for Simego SQLTools (Common.SqlTable): a table and its CREATE TABLE script.
using System.Collections.Generic;
using System.Text;

namespace Simego.SQLTools.Common
{
    public abstract class SqlTable
    {
        protected SqlTable(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public abstract SqlColumnCollection Columns { get; }

        /// <summary>
        /// The primary key's name and columns in key order (no columns: the table has none).
        /// </summary>
        protected abstract List<string> PrimaryKey(out string constraintName);

        /// <summary>
        /// CREATE TABLE [dbo].[Name] with each column's type, identity, nullability and default, and
        /// the primary key, on the USERDATA filegroup.
        /// </summary>
        public string ScriptCreate()
        {
            var s = new StringBuilder();
            s.Append("CREATE TABLE [dbo].[" + Name.Replace("]", "]]") + "] (\r\n");
            var lines = new List<string>();
            foreach (SqlColumn c in Columns)
                lines.Add("\t" + c.Script());
            string pkName;
            List<string> pk = PrimaryKey(out pkName);
            if (pk.Count > 0)
                lines.Add("\tCONSTRAINT [" + pkName.Replace("]", "]]") + "] PRIMARY KEY ([" + string.Join("], [", pk.ConvertAll(k => k.Replace("]", "]]"))) + "])");
            s.Append(string.Join(",\r\n", lines));
            s.Append("\r\n) on [USERDATA]\r\n");
            return s.ToString();
        }
    }
}
