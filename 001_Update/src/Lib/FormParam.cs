using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Lib
{
    /// <summary>
    /// What an AutoForm edits: its title, the procedure that lists the rows (spr_X lists the
    /// table X) and the columns; Table holds the rows, a typed column per field.
    /// </summary>
    public class FormParam
    {
        public string Title;
        public string FormName;
        public string ProcedureName;
        public bool ReadOnly;
        public bool CanDelete;
        public List<GUIColumn> Columns;
        public DataTable Table = new DataTable();

        public FormParam(string Title, string FormName, string ProcedureName, bool ReadOnly, List<GUIColumn> Columns, bool CanDelete)
        {
            this.Title = Title;
            this.FormName = FormName;
            this.ProcedureName = ProcedureName;
            this.ReadOnly = ReadOnly;
            this.Columns = Columns;
            this.CanDelete = CanDelete;
            foreach (GUIColumn c in Columns.Where(x => !string.IsNullOrEmpty(x.Field)))
            {
                DataColumn dc = Table.Columns.Add(c.Field, ClrType(c.Type));
                dc.AllowDBNull = true;
                if (c.DefaultValue != null && !(c.DefaultValue is string && (string)c.DefaultValue == "" && dc.DataType != typeof(string)))
                    dc.DefaultValue = Convert.ChangeType(c.DefaultValue is bool && dc.DataType != typeof(bool) ? ((bool)c.DefaultValue ? 1 : 0) : c.DefaultValue, dc.DataType);
            }
        }

        /// <summary>The table the rows are saved to: the procedure's name without "spr_".</summary>
        public string TableName
        {
            get { return ProcedureName.StartsWith("spr_", StringComparison.OrdinalIgnoreCase) ? ProcedureName.Substring(4) : ProcedureName; }
        }

        /// <summary>The key: the first field column.</summary>
        public string KeyField
        {
            get { return Columns.First(x => !string.IsNullOrEmpty(x.Field)).Field; }
        }

        static Type ClrType(SqlDbType t)
        {
            switch (t)
            {
                case SqlDbType.Int: case SqlDbType.SmallInt: case SqlDbType.TinyInt: return typeof(int);
                case SqlDbType.BigInt: return typeof(long);
                case SqlDbType.Bit: return typeof(bool);
                case SqlDbType.Decimal: case SqlDbType.Money: case SqlDbType.Float: return typeof(decimal);
                case SqlDbType.DateTime: case SqlDbType.Date: return typeof(DateTime);
                default: return typeof(string);
            }
        }
    }
}
