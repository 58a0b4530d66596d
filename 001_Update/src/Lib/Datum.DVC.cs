using System;
using System.Data;
using System.Windows.Forms;

namespace Lib
{
    public static partial class Datum
    {
        /// <summary>
        /// Data validation column: a field of the rows of bs that SetDVC checks before saving.
        /// </summary>
        public class DVC
        {
            public BindingSource bs;
            public string Caption;
            public DataColumn Column;
            /// <summary>The field may stay empty.</summary>
            public bool AllowNull;
            /// <summary>The field may not repeat in its table.</summary>
            public bool IsUnique;
            /// <summary>The value that counts as empty besides null, DBNull and a blank text ("" or 0).</summary>
            public object EmptyValue;
            public string Filter;

            public DVC(BindingSource bs, string Caption, DataColumn Column, bool AllowNull = false, bool IsUnique = false, object EmptyValue = null, string Filter = "")
            {
                this.bs = bs;
                this.Caption = Caption;
                this.Column = Column;
                this.AllowNull = AllowNull;
                this.IsUnique = IsUnique;
                this.EmptyValue = EmptyValue;
                this.Filter = Filter;
            }

            internal bool IsEmpty(object value)
            {
                if (value == null || value == DBNull.Value || value is string && ((string)value).Trim() == "")
                    return true;
                if (EmptyValue == null)
                    return false;
                if (EmptyValue is string)
                    return value.ToString().Trim() == ((string)EmptyValue).Trim();
                decimal d;
                return decimal.TryParse(value.ToString(), out d) && d == Convert.ToDecimal(EmptyValue);
            }
        }
    }
}
