// Part of the Simego SQLTools stand-in: runs one statement through System.Data.SqlClient.
using System.Data;
using System.Data.SqlClient;

namespace Simego.SQLTools
{
    internal static class Sql
    {
        /// <summary>
        /// Runs the text with the given parameters (name, value, name, value ...) and returns the
        /// first result set.
        /// </summary>
        internal static DataTable Query(string connectionString, string text, params object[] parameters)
        {
            using (var c = new SqlConnection(connectionString))
            using (var cmd = new SqlCommand(text, c))
            {
                for (int i = 0; i + 1 < parameters.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                var t = new DataTable();
                new SqlDataAdapter(cmd).Fill(t);
                return t;
            }
        }
    }
}
