using System.Data;
using System.Data.SqlClient;

namespace Accounting
{
    /// <summary>
    /// Accounting queries on the company database of the session.
    /// </summary>
    public static class DataTier
    {
        /// <summary>
        /// Debit flow, credit flow and balance of a code in the current period, from the voucher
        /// lines (dbo.fCodeRemainPeriod).
        /// </summary>
        public static CodeRemain GetCodeRemainTable(string xCode_)
        {
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter("select * from dbo.fCodeRemainPeriod(@xCode_, @xPeriod_)", Lib.Datum.Organ.ConnectionStr))
            {
                da.SelectCommand.Parameters.AddWithValue("@xCode_", int.Parse(xCode_));
                da.SelectCommand.Parameters.AddWithValue("@xPeriod_", Lib.Util.xCurPeriod_);
                da.Fill(dt);
            }
            return new CodeRemain(dt.Rows[0]);
        }
    }
}
