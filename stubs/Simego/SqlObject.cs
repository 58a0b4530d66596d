// Stand-in for Simego SQLTools (Common.SqlObject): a schema object's name and kind.
namespace Simego.SQLTools.Common
{
    public class SqlObject
    {
        public enum SqlObjectType { Table, View, StoredProcedure, Function, Trigger }

        public SqlObject(string name, SqlObjectType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; private set; }

        public SqlObjectType Type { get; private set; }

        /// <summary>
        /// The kind of a sysobjects xtype: U, V, P, FN/IF/TF, TR.
        /// </summary>
        internal static SqlObjectType TypeOf(string xtype)
        {
            switch (xtype)
            {
                case "U": return SqlObjectType.Table;
                case "V": return SqlObjectType.View;
                case "P": return SqlObjectType.StoredProcedure;
                case "TR": return SqlObjectType.Trigger;
                default: return SqlObjectType.Function;
            }
        }
    }
}
