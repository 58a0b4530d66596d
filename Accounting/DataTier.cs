using System.Collections;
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

        /// <summary>
        /// The finished price of the production vouchers that changed (dbo.spCalcProductFinishedPrice):
        /// each key is "voucher-goods-depot-kind"; "*2" for the goods and depot recomputes the
        /// voucher from its lines, a goods item and depot (a line changed or deleted) also re-prices
        /// that item in the later vouchers when CalcNextFactors.
        /// </summary>
        public static void CalcProductFinishedPrice(ArrayList Keys, bool CalcNextFactors)
        {
            using (SqlConnection cnn = new SqlConnection(Lib.Datum.Organ.ConnectionStr))
            {
                cnn.Open();
                foreach (object key in Keys)
                {
                    string[] k = key.ToString().Split('-');
                    int factor, matter, depot;
                    if (k.Length < 3 || !int.TryParse(k[0], out factor))
                        continue;
                    SqlCommand cmd = new SqlCommand("dbo.spCalcProductFinishedPrice", cnn) { CommandType = CommandType.StoredProcedure };
                    cmd.Parameters.AddWithValue("@xProductFactor_", factor);
                    if (CalcNextFactors && int.TryParse(k[1], out matter))
                        cmd.Parameters.AddWithValue("@xMatter_", matter);
                    if (CalcNextFactors && int.TryParse(k[2], out depot))
                        cmd.Parameters.AddWithValue("@xDepot_", depot);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
