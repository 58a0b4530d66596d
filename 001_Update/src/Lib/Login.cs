using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;

namespace Lib
{
    /// <summary>
    /// The session: which company database is open and who logged in.
    /// </summary>
    public static class Login
    {
        /// <summary>First command-line argument: the saved connection (Credential.FullPath).</summary>
        public static string ArgApp = "";

        /// <summary>Connection of the open company database (null before login).</summary>
        public static Credential CrdBase;

        /// <summary>Name of the open company database.</summary>
        public static string DataBase
        {
            get { return CrdBase == null ? "" : CrdBase.Database; }
        }

        /// <summary>
        /// Puts this computer's processor id into Info.CPUCode (shown for activation).
        /// </summary>
        public static void SetCpuId()
        {
            string id = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") + "|" + Environment.ProcessorCount + "|" + Environment.MachineName;
            using (MD5 md5 = MD5.Create())
                Info.CPUCode = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(id)), 0, 6).Replace("-", "");
        }

        /// <summary>
        /// Logs user in on the database of crd: on success the session (CrdBase, Util's values)
        /// is set and true returned.
        /// </summary>
        public static bool LogIn(Credential crd, string user, string password)
        {
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter("select x_ from tSecUser where xUserName = @xUserName and xPassword = @xPassword", crd.ConnectionString))
            {
                da.SelectCommand.Parameters.AddWithValue("@xUserName", user ?? "");
                da.SelectCommand.Parameters.AddWithValue("@xPassword", password ?? "");
                da.Fill(dt);
            }
            if (dt.Rows.Count == 0)
                return false;
            CrdBase = crd;
            Util.Load(Convert.ToInt32(dt.Rows[0]["x_"]));
            // The salary forms parse CrdBase.Period as the fiscal year.
            if (string.IsNullOrEmpty(crd.Period))
                crd.Period = Util.xCurYear;
            return true;
        }
    }
}
