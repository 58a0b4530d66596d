/*
 * Fills the amount-type list with a parameterised query: the rows of dbo.tAmountType whose x_ lies
 * between xFrom_ and xTo_, both ends included, in x_ order. Fill(t, 1, 3) returns ids 1, 2 and 3,
 * and Fill(t, 3, 1) returns none. The connection starts empty and needs a connection string before
 * Fill. ClearBeforeFill, true by default, empties the table first; without it, rows are appended.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace Product.def.ds.dsProductTableAdapters
{
    /// <summary>
    /// Fills dsProduct's tAmountType: the weight-calculation types whose ids lie between the two
    /// numbers given.
    /// </summary>
    public class tAmountTypeTableAdapter : Component
    {
        SqlConnection connection;

        public bool ClearBeforeFill { get; set; } = true;

        public SqlConnection Connection
        {
            get { return connection ?? (connection = new SqlConnection()); }
            set { connection = value; }
        }

        public int Fill(DataTable dataTable, int xFrom_, int xTo_)
        {
            SqlCommand cmd = new SqlCommand("select x_, xAmountTypeName from dbo.tAmountType where x_ between @xFrom_ and @xTo_ order by x_", Connection);
            cmd.Parameters.AddWithValue("@xFrom_", xFrom_);
            cmd.Parameters.AddWithValue("@xTo_", xTo_);
            if (ClearBeforeFill)
                dataTable.Clear();
            return new SqlDataAdapter(cmd).Fill(dataTable);
        }
    }
}
