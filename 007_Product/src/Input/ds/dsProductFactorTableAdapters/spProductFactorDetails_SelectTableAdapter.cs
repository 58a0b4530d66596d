/*
 * Maps a voucher's consumed materials to four stored procedures. Fill loads the lines of one
 * voucher by @xProductFactor_, and the other commands write added, changed and deleted lines when
 * the table is saved.
 */
using System.Data;

namespace Product.Input.ds.dsProductFactorTableAdapters
{
    /// <summary>The voucher's lines through dbo.spProductFactorDetails_Select (@xProductFactor_) / _Insert / _Update / _Delete.</summary>
    public class spProductFactorDetails_SelectTableAdapter : ProcTableAdapter
    {
        public spProductFactorDetails_SelectTableAdapter()
        {
            Adapter.SelectCommand = Proc("spProductFactorDetails_Select", "xProductFactor_", SqlDbType.Int);
            Adapter.InsertCommand = Proc("spProductFactorDetails_Insert", "xProductFactor_", SqlDbType.Int, "xMatter_", SqlDbType.Int,
                "xDepot_", SqlDbType.Int, "xAmount", SqlDbType.Decimal, "xPrice", SqlDbType.BigInt);
            // Update sends x_ to name the line it changes. Insert leaves x_ out, so a new line's
            // negative id never reaches the database.
            Adapter.UpdateCommand = Proc("spProductFactorDetails_Update", "x_", SqlDbType.Int, "xProductFactor_", SqlDbType.Int,
                "xMatter_", SqlDbType.Int, "xDepot_", SqlDbType.Int, "xAmount", SqlDbType.Decimal, "xPrice", SqlDbType.BigInt);
            Adapter.DeleteCommand = Proc("spProductFactorDetails_Delete", "x_", SqlDbType.Int);
            // The id of a deleted line is read from its original values, the only ones a deleted
            // row has.
            Adapter.DeleteCommand.Parameters["@x_"].SourceVersion = DataRowVersion.Original;
        }

        public int Fill(DataTable dataTable, int? xProductFactor_)
        {
            return Fill(dataTable, "@xProductFactor_", xProductFactor_);
        }
    }
}
