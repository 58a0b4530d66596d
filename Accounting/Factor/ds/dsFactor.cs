using System.Data;

namespace Accounting.Factor.ds
{
    /// <summary>
    /// The DataSet of the sales/purchase vouchers, of which the production voucher uses only the
    /// row type of a voucher line (spFactorDetails_SelectRow).
    /// </summary>
    public partial class dsFactor : DataSet
    {
        public class spFactorDetails_SelectRow : DataRow
        {
            internal spFactorDetails_SelectRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}
