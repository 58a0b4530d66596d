using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Lib
{
    /// <summary>
    /// dt.Cast&lt;DataRow&gt;(): the rows of a DataTable as a sequence.
    /// </summary>
    public static class DataTableCast
    {
        public static IEnumerable<T> Cast<T>(this DataTable dt)
        {
            return dt.Rows.Cast<T>();
        }
    }
}
