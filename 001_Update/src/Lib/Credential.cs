using System;
using System.Data;
using System.Data.SqlClient;

namespace Lib
{
    /// <summary>
    /// A connection to a company database: server, login, database and what is shown of it.
    /// </summary>
    public class Credential
    {
        public string Server = "(local)";
        public string Instance = "";
        public string Port = "";
        public bool Integrity = true;
        public string SQLUID = "";
        public string SQLPWD = "";
        public string Database = "master";
        public string FilePath = "";
        public string CompanyName = "";
        public string CommonName = "";
        /// <summary>Fiscal year of the database, e.g. "1395".</summary>
        public string Period = "";
        public string DatabaseVersion = "";
        public string DongleKindFarsi = "";
        public Info.EditionMode DongleKind = Info.EditionMode.NoDongle;

        /// <summary>server[\instance][,port]</summary>
        public string DataSource
        {
            get
            {
                return Server + (string.IsNullOrEmpty(Instance) ? "" : "\\" + Instance) + (string.IsNullOrEmpty(Port) ? "" : "," + Port);
            }
        }

        public string ConnectionString
        {
            get
            {
                SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
                b.DataSource = DataSource;
                b.InitialCatalog = Database;
                b.IntegratedSecurity = Integrity;
                if (!Integrity)
                {
                    b.UserID = SQLUID ?? "";
                    b.Password = SQLPWD ?? "";
                }
                return b.ConnectionString;
            }
        }

        /// <summary>
        /// Where Regedit saves this connection; the shortcut hands it to the program.
        /// </summary>
        public string FullPath
        {
            get { return Regedit.PathOf(this); }
        }

        /// <summary>Data file of the database, as the server lists it.</summary>
        public string FilePathFromDB
        {
            get { return Read("select filename from sysdatabases where name = @name", "master"); }
        }

        public string CompanyNameFormDB
        {
            get { return Read("select xValue from _registry where xUser_ = 0 and xRegister_Name = @name", "xCompanyName"); }
        }

        public string DatabaseVersionFromDB
        {
            get { return Read("select xValue from _registry where xUser_ = 0 and xRegister_Name = @name", "xDatabaseVersion"); }
        }

        public string DongleKindFarsiFromDB
        {
            get
            {
                string kind = Read("select xValue from _registry where xUser_ = 0 and xRegister_Name = @name", "xDongleKind");
                Info.EditionMode m;
                return Enum.TryParse(kind, out m) ? Info.DongleEditionFarsi(m) : "";
            }
        }

        /// <summary>
        /// First value of sql with @name = name, "" when it cannot be read. A name of "master"
        /// runs sql on master with @name = this database.
        /// </summary>
        string Read(string sql, string name)
        {
            Credential c = Clone();
            if (name == "master")
            {
                c.Database = "master";
                name = Database;
            }
            try
            {
                using (SqlConnection cn = new SqlConnection(c.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    cmd.Parameters.AddWithValue("@name", name);
                    cn.Open();
                    object o = cmd.ExecuteScalar();
                    return o == null || o == DBNull.Value ? "" : o.ToString();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// True when the server accepts this connection.
        /// </summary>
        public bool CheckAvailable()
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(ConnectionString);
            b.ConnectTimeout = 5;
            try
            {
                using (SqlConnection cn = new SqlConnection(b.ConnectionString))
                    cn.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Credential Clone()
        {
            return (Credential)MemberwiseClone();
        }
    }
}
