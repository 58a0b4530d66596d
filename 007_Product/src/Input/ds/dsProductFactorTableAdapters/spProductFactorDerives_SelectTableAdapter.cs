/*
 * Maps a voucher's by-products to four stored procedures. Fill selects one voucher's rows by
 * @xProductFactor_, and on save the insert, update and delete commands carry each changed row's
 * values.
 */
using System.Data;

namespace Product.Input.ds.dsProductFactorTableAdapters
{
    /// <summary>The voucher's lines through dbo.spProductFactorDerives_Select (@xProductFactor_) / _Insert / _Update / _Delete.</summary>
    public class spProductFactorDerives_SelectTableAdapter : ProcTableAdapter
    {
        public spProductFactorDerives_SelectTableAdapter()
        {
            Adapter.SelectCommand = Proc("spProductFactorDerives_Select", "xProductFactor_", SqlDbType.Int);
            Adapter.InsertCommand = Proc("spProductFactorDerives_Insert", "xProductFactor_", SqlDbType.Int, "xMatter_", SqlDbType.Int,
                "xDepot_", SqlDbType.Int, "xAmount", SqlDbType.Decimal, "xPrice", SqlDbType.BigInt);
            Adapter.UpdateCommand = Proc("spProductFactorDerives_Update", "x_", SqlDbType.Int, "xProductFactor_", SqlDbType.Int,
                "xMatter_", SqlDbType.Int, "xDepot_", SqlDbType.Int, "xAmount", SqlDbType.Decimal, "xPrice", SqlDbType.BigInt);
            Adapter.DeleteCommand = Proc("spProductFactorDerives_Delete", "x_", SqlDbType.Int);
            // A deleted row keeps only its original values, so @x_ must come from the Original
            // version; otherwise the delete could not read the id of the row it removes.
            Adapter.DeleteCommand.Parameters["@x_"].SourceVersion = DataRowVersion.Original;
        }

        public int Fill(DataTable dataTable, int? xProductFactor_)
        {
            return Fill(dataTable, "@xProductFactor_", xProductFactor_);
        }
    }
}
