/*
 * Saves and loads the voucher header, and after a save moves the header's new id into the lines.
 * The constructor builds one shared list of nine columns for both insert and update, then adds the
 * fields that only one of them sends. Update notes the negative ids of new headers, saves, and
 * then rewrites the xProductFactor_ of every line in both line tables that still holds one of
 * those ids.
 */
using System.Collections.Generic;
using System.Data;

namespace Product.Input.ds.dsProductFactorTableAdapters
{
    /// <summary>
    /// The voucher header through dbo.spProductFactor_Select (@xId_) / _Insert / _Update / _Delete.
    /// A new voucher's id given by the database is written into its lines (xProductFactor_).
    /// </summary>
    public class spProductFactor_SelectTableAdapter : ProcTableAdapter
    {
        public spProductFactor_SelectTableAdapter()
        {
            Adapter.SelectCommand = Proc("spProductFactor_Select", "xId_", SqlDbType.Int);
            // Insert adds the creator and period to these columns, and update adds the id and
            // editor, so the creator and period are sent only when a voucher is first saved.
            object[] columns = { "xNo", SqlDbType.Int, "xDate", SqlDbType.Char, "xProduct_", SqlDbType.Int, "xDepot_", SqlDbType.Int,
                "xPrdDepot_", SqlDbType.Int, "xAmount", SqlDbType.Decimal, "xExpense", SqlDbType.BigInt, "xPrice", SqlDbType.BigInt,
                "xPriceSum", SqlDbType.BigInt };
            List<object> insert = new List<object>(columns) { "xUser_Creator_", SqlDbType.Int, "xPeriod_", SqlDbType.Int };
            List<object> update = new List<object>(columns) { "x_", SqlDbType.Int, "xUser_Editor_", SqlDbType.Int };
            Adapter.InsertCommand = Proc("spProductFactor_Insert", insert.ToArray());
            Adapter.UpdateCommand = Proc("spProductFactor_Update", update.ToArray());
            Adapter.DeleteCommand = Proc("spProductFactor_Delete", "x_", SqlDbType.Int);
            Adapter.DeleteCommand.Parameters["@x_"].SourceVersion = DataRowVersion.Original;
        }

        public override int Update(DataTable dataTable)
        {
            // Temporary ids are noted before saving, because they are the values the lines carry
            // in xProductFactor_.
            Dictionary<DataRow, object> added = new Dictionary<DataRow, object>();
            foreach (DataRow r in dataTable.Rows)
                if (r.RowState == DataRowState.Added)
                    added[r] = r["x_"];
            int n = base.Update(dataTable);
            // Each line that still holds a noted temporary id takes the header's current x_: a
            // voucher saved as -1 that now holds 87 moves its lines from -1 to 87. The table must
            // belong to a DataSet that has both line tables. The lines must be saved after this
            // call, or they would send -1.
            foreach (KeyValuePair<DataRow, object> a in added)
                foreach (string lines in new[] { "spProductFactorDetails_Select", "spProductFactorDerives_Select" })
                    foreach (DataRow l in dataTable.DataSet.Tables[lines].Select("xProductFactor_ = " + a.Value))
                        l["xProductFactor_"] = a.Key["x_"];
            return n;
        }
    }
}
