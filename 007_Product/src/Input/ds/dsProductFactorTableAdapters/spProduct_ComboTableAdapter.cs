/*
 * Fills the formula list through the stored procedure dbo.spProduct_Combo, passing two integer
 * flags, @xWithAll and @xSortByCode. Connection is created empty on first use, so it needs a
 * connection string before Fill; SqlDataAdapter opens and closes a closed connection itself.
 * ClearBeforeFill, true by default, empties the table before the new rows arrive.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace Product.Input.ds.dsProductFactorTableAdapters
{
    /// <summary>Fills spProduct_Combo through dbo.spProduct_Combo.</summary>
    public class spProduct_ComboTableAdapter : Component
    {
        SqlConnection connection;

        public bool ClearBeforeFill { get; set; } = true;

        public SqlConnection Connection
        {
            get { return connection ?? (connection = new SqlConnection()); }
            set { connection = value; }
        }

        public int Fill(DataTable dataTable, int xWithAll, int xSortByCode)
        {
            SqlCommand cmd = new SqlCommand("dbo.spProduct_Combo", Connection) { CommandType = CommandType.StoredProcedure };
            cmd.Parameters.AddWithValue("@xWithAll", xWithAll);
            cmd.Parameters.AddWithValue("@xSortByCode", xSortByCode);
            if (ClearBeforeFill)
                dataTable.Clear();
            return new SqlDataAdapter(cmd).Fill(dataTable);
        }
    }
}
