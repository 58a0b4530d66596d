/*
 * Fills a voucher's cost shares: the constructor gives the adapter only a select command, and Fill
 * passes the int? voucher id as @xProductFactor_.
 */
using System.Data;

namespace Product.Input.ds.dsProductFactorTableAdapters
{
    /// <summary>The costs shared out to a voucher (dbo.spProductFactorCostShared).</summary>
    public class spProductFactorCostSharedTableAdapter : ProcTableAdapter
    {
        public spProductFactorCostSharedTableAdapter()
        {
            Adapter.SelectCommand = Proc("spProductFactorCostShared", "xProductFactor_", SqlDbType.Int);
        }

        public int Fill(DataTable dataTable, int? xProductFactor_)
        {
            return Fill(dataTable, "@xProductFactor_", xProductFactor_);
        }
    }
}
