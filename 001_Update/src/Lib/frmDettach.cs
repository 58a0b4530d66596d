using System.Data.SqlClient;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Detaching a company database from the server.
    /// </summary>
    public class frmDettach : Form
    {
        /// <summary>
        /// Detaches Database through the server of ConnectionString (its files stay).
        /// </summary>
        public static void Detach(string Database, string ConnectionString)
        {
            SqlConnection.ClearAllPools();
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand("EXEC sp_detach_db @dbname = @DBName", cn))
            {
                cmd.Parameters.AddWithValue("@DBName", Database);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
