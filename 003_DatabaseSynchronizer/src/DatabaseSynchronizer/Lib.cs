/*
 * Holds static settings and helpers for the selected product, plus a record type for product data.
 * Setting CurrentProgram picks the data logic name, and the getters for DataFileName, ExeFileName
 * and CurrentProgramName derive their values from the current program when read. ConnectionString
 * builds SQL Server connection text from its parts. TrimString and FindAndReplace are string
 * helpers. ProductInfo writes its seven fields as semicolon-separated text and can be rebuilt from
 * that text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ServiceProcess;
using System.IO;
using Ionic.Zip;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace DatabaseSynchronizer
{
    public partial class Lib
    {
        /// <summary>
        /// Reads the machine-wide PROCESSOR_ARCHITECTURE value from the registry, not the current
        /// process's environment. Any value containing "64", such as "AMD64", gives true. "x86" or
        /// a missing value gives false.
        /// </summary>
        public static bool isCurrentOs64Bit()
        {
            Microsoft.Win32.RegistryKey regsiteryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Session Manager\\Environment");
            string[] regstryKeys = regsiteryKey.GetValueNames();

            if (!Contains(regstryKeys, "PROCESSOR_ARCHITECTURE")) return false;

            if (regsiteryKey.GetValue("PROCESSOR_ARCHITECTURE").ToString().Contains("64")) return true;
            else return false;
        }

        /// <summary>
        /// Exact, case-sensitive equality, so "processor_architecture" does not match
        /// "PROCESSOR_ARCHITECTURE".
        /// </summary>
        public static bool Contains(string[] array, string x)
        {
            foreach (string s in array)
            {
                if (s == x) return true;
            }
            return false;
        }
        
        /// <summary>
        /// Writes the file at the archive root (empty directory path) into a new archive named
        /// after it, e.g. "C:\db.bak" becomes "C:\db.bak.zip".
        /// </summary>
        public static void ZipFile(string FilePath, bool ReplaceTheFile)
        {
            using (Ionic.Zip.ZipFile z = new Ionic.Zip.ZipFile())
            {
                FileInfo f = new FileInfo(FilePath);
                z.AddFile(FilePath, "");
                z.Save(FilePath + ".zip");
            }

        }

        /// <summary>
        /// Field initializers bypass the CurrentProgram setter, so DataLogicName stays "data_logic"
        /// until that setter runs, even though the default program is Accounting.
        /// </summary>
        public static bool IsAutoUpdate = false;
        public static string DataLogicName = "data_logic";

        private static string exeFileName = App.StringTable.ReadString(383295);
        private static Programs currentProgram = Programs.Accounting;

        /// <summary>
        /// The enum member name, e.g. Programs.AccountingPro gives "AccountingPro".
        /// </summary>
        public static string DataFileName
        {
            get { return currentProgram.ToString(); }
        }

        public static string ExeFileName
        {
            get 
            {
                // Each read overwrites the backing field from CurrentProgram, so a value given to
                // the setter lasts only until the next get.
                if (CurrentProgram == Programs.AccountingGold || CurrentProgram == Programs.AccountingGoldEN)
                    exeFileName = "Gold.exe";
                else if (CurrentProgram == Programs.AccountingPro)
                    exeFileName = "Accounting.pro.exe";
                else if (CurrentProgram == Programs.Restaurant)
                    exeFileName = "Restaurant.pro.exe";
                else
                    exeFileName = App.StringTable.ReadString(383295);
                return exeFileName;
            }
            set { exeFileName = value; }
        }

        public class ConnectionString
        {
            private bool integrity;
            private string dataSource;
            private string database;
            private string uid;
            private string pwd;
            public int TimeOut = 100;

            public bool Integrity
            {
                get { return integrity; }
                set { integrity = value; }
            }

            public string DataSource
            {
                get { return dataSource; }
                set { dataSource = value; }
            }

            public string Database
            {
                get { return database; }
                set { database = value; }
            }

            public string UID
            {
                get { return uid; }
                set { uid = value; }
            }

            public string PWD
            {
                get { return pwd; }
                set { pwd = value; }
            }

            public string ConnectionStr
            {
                get
                {
                    string res = "";
                    // Integrated security is used when Integrity is set or both UID and PWD equal
                    // "". A null UID or PWD does not equal "", so that case takes the
                    // user/password branch.
                    if (integrity || (UID == "" && PWD == ""))
                    {
                        res = "Data Source=" + DataSource + ";Initial Catalog=" + Database + ";Integrated Security=SSPI;";
                    }
                    else
                    {
                        res = "Data Source=" + DataSource + ";Initial Catalog=" + Database + ";User ID=" + UID + ";Password=" + PWD + ";";
                    }
                    // With DataSource ".", Database "db" and no credentials, this gives "Data
                    // Source=.;Initial Catalog=db;Integrated Security=SSPI;Connection
                    // Timeout=100". SqlClient reads the timeout in seconds.
                    return res + "Connection Timeout=" + TimeOut.ToString();
                }
            }
        }

        /// <summary>
        /// Values run from Loan = 0 to Restaurant = 8 in declaration order, so inserting or
        /// reordering members changes their numbers.
        /// </summary>
        public enum Programs : int {Loan , Accounting, AccountingPro, LorretroContract, Duty, Peyk, AccountingGold, AccountingGoldEN, Restaurant};

        public static Programs CurrentProgram
        {
            get { return currentProgram; }
            set 
            { 
                currentProgram = value;

                // LorretroContract has no case, so selecting it leaves DataLogicName as set by the
                // previous product.
                switch (currentProgram)
                {
                    // Loan and Duty use "data_logic". Every other product with a case uses "dl".
                    case Programs.Loan:
                        DataLogicName = "data_logic";
                        break;
                    case Programs.Accounting:
                        DataLogicName = "dl";
                        break;
                    case Programs.AccountingPro:
                        DataLogicName = "dl";
                        break;
                    case Programs.Duty:
                        DataLogicName = "data_logic";
                        break;
                    case Programs.Peyk:
                        DataLogicName = "dl";
                        break;
                    case Programs.AccountingGold:
                        DataLogicName = "dl";
                        break;
                    case Programs.AccountingGoldEN:
                        DataLogicName = "dl";
                        break;
                    case Programs.Restaurant:
                        DataLogicName = "dl";
                        break;

                }
            }
        }

        private static string currentProgramName = "";

        public static string CurrentProgramName
        {
            get {
                // The name is worked out only while the cache is empty. Once a name is stored,
                // changing CurrentProgram does not refresh it. A program with no case leaves it
                // empty, so the next read tries again.
                if(currentProgramName == "")
                    switch (CurrentProgram)
                    {
                        case Lib.Programs.Loan:
                            currentProgramName = "گروه نمونه - نرم افزار جامع وام";
                            break;
                        case Lib.Programs.Accounting:
                            currentProgramName = "حسابداری طلایی شتاب - نسخه استاندارد";
                            break;
                        case Lib.Programs.AccountingPro:
                            currentProgramName = "حسابداری طلایی شتاب - نسخه حرفه ای";
                            break;
                        case Lib.Programs.LorretroContract:
                            currentProgramName = "قرارداد اقساطی شتاب";
                            break;
                        case Lib.Programs.Duty:
                            currentProgramName = "نظام یار شتاب";
                            break;
                        case Lib.Programs.Peyk:
                            currentProgramName = "پیک شتاب";
                            break;
                        case Lib.Programs.Restaurant:
                            currentProgramName = "مدیریت رستوران طلایی";
                            break;
                        case Lib.Programs.AccountingGold: currentProgramName = "نرم افزار حسابداری شتاب طلایی";
                            break;
                        case Lib.Programs.AccountingGoldEN: currentProgramName = "Accounting Gold";
                            break;

                        default:
                            break;
                    }
                return currentProgramName;
            }
            set { currentProgramName = value; }
        }

        public static string TrimString(string Text)
        {
            // Removals run in this order after lowercasing, e.g. "DL_Sql/Test" becomes
            // "dl_sql/test", then "dl_sqltest", "_sqltest", "_test", and finally "test". Because
            // "_" is removed last, "d_l" ends up as "dl" and is kept.
            return Text.ToLower().Replace("/", "").Replace("dl", "").Replace("sql", "").Replace("_", "");
        }

        public static string FindAndReplace(string tText, string tFind, string tWith, bool ToLower)
        {
            int _index;
            // With ToLower, the index is found in the lowercased text but used to cut the original
            // text. This replaces only the first match, e.g. ("A-b-B", "B", "x", true) gives
            // "A-x-B". An empty tFind matches at 0, so tWith is prepended.
            if (ToLower)
                _index = tText.ToLower().IndexOf(tFind.ToLower());
            else
                _index = tText.IndexOf(tFind);
            if (_index > -1)
            {
                string tFirst = tText.Substring(0, _index);
                string tSecond = tText.Substring(_index + tFind.Length);
                return (tFirst + tWith + tSecond);
            }
            return tText;
        }
    }
}
namespace DatabaseSynchronizer
{
    public class ProductInfo
    {
        public ProductInfo(int Product_, string EngName, int Level, string FaName,
            string Checksum, string Key, bool useDongle)
        {
            this.Product_ = Product_;
            this.EngName = EngName;
            this.Level = Level;
            this.FaName = FaName;
            this.Checksum = Checksum;
            this.Key = Key;
            this.UseDongle = useDongle;
        }

        /// <summary>
        /// Expects at least seven ';'-separated fields in the order ToString writes them. Fewer
        /// fields, a non-numeric product or level, or a flag other than "True"/"False" (any case)
        /// throws. A field containing ';' shifts every later field.
        /// </summary>
        public ProductInfo(string info)
        {
            string[] d = info.Split(';');
            Product_ = int.Parse(d[0]);
            EngName = d[1];
            Level = int.Parse(d[2]);
            FaName = d[3];
            Checksum = d[4];
            Key = d[5];
            UseDongle = bool.Parse(d[6].ToString());
        }

        int _Product_;
        public int Product_
        {
            get { return _Product_; }
            set { _Product_ = value; }
        }

        string _EngName;
        public string EngName
        {
            get { return _EngName; }
            set { _EngName = value; }
        }

        int _Level;
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        string _FaName;
        public string FaName
        {
            get { return _FaName; }
            set { _FaName = value; }
        }

        string _Checksum;
        public string Checksum
        {
            get { return _Checksum; }
            set { _Checksum = value; }
        }

        string _Key;
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        bool _UseDongle;
        public bool UseDongle
        {
            get { return _UseDongle; }
            set { _UseDongle = value; }
        }

        public string ToString()
        {
            // The bool is written as "True" or "False", which bool.Parse in the string constructor
            // accepts, so the text round-trips.
            return Product_ + ";" + EngName + ";" + Level + ";" + FaName + ";" + Checksum + ";" + Key + ";" + UseDongle;
        }
    }
}
