using System;
using System.Data;

namespace Loan
{
    /// <summary>
    /// Base of the typed tables of the Loan DataSets (their .xsd files are not in the project):
    /// the columns are made by name and type, as the procedures return them.
    /// </summary>
    public abstract class TypedTable : DataTable
    {
        protected TypedTable(string name) : base(name)
        {
        }

        protected DataColumn Col(string name, Type type)
        {
            return Columns.Add(name, type);
        }

        /// <summary>The key column x_: new rows get negative keys until the database gives theirs.</summary>
        protected DataColumn Key(string name)
        {
            DataColumn c = Col(name, typeof(int));
            c.AutoIncrement = true;
            c.AutoIncrementSeed = c.AutoIncrementStep = -1;
            PrimaryKey = new[] { c };
            return c;
        }

        public int Count
        {
            get { return Rows.Count; }
        }
    }
}
