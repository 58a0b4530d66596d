/*
 * Holds static SQL Server connection settings and helpers that build connection strings, test
 * whether a database responds, decide whether the configured server is this machine, read HKLM
 * registry data and detect the processor architecture through GetSystemInfo. The settings are
 * shared static fields, so a change made by one caller, such as IsThisServer rewriting Server1,
 * affects every connection string built afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Net;
using System.Text;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App;


namespace DatabaseSynchronizer
{
    /// <summary>
    /// Process subclass that carries a CheckBox, so code receiving the process can reach the
    /// control linked to it.
    /// </summary>
    public class MyProcess : System.Diagnostics.Process
    {
        public MyProcess(CheckBox chk)
        {
            this.chk = chk;
        }
        public CheckBox chk { get; set; }
    }

    public class SetupLib
    {
        [DllImport("kernel32.dll")]
        public static extern void GetSystemInfo([MarshalAs(UnmanagedType.Struct)] ref SYSTEM_INFO lpSystemInfo);

        public enum eOperatingSystem
        {
            X64 = 0,
            x86 = 1,
            Itanium = 2,
            Unknown = 3
        }

        /// <summary>
        /// Field order must match the native SYSTEM_INFO layout, since the struct is filled by
        /// reference through GetSystemInfo.
        /// </summary>
        public struct SYSTEM_INFO
        {
            internal _PROCESSOR_INFO_UNION ProcessorInfo;
            public UInt32 dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public IntPtr dwActiveProcessorMask;
            public UInt32 dwNumberOfProcessors;
            public UInt32 dwProcessorType;
            public UInt32 dwAllocationGranularity;
            public UInt16 dwProcessorLevel;
            public UInt16 dwProcessorRevision;
        }

        /// <summary>
        /// Native union: OemId overlaps both ProcessorArchitecture, its low 16 bits, and Reserved,
        /// its high 16 bits.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct _PROCESSOR_INFO_UNION
        {
            [FieldOffset(0)] internal UInt32 OemId;
            [FieldOffset(0)] internal UInt16 ProcessorArchitecture;
            [FieldOffset(2)] internal UInt16 Reserved;

        }

        public static string RegistryGroup = "{0B4BBB7D-5F7E-4CD9-8239-E2E1595B4680}_is1";
        public static string ProgramGroup = "GarlaRex";

        public static ArrayList DatabasesName = new ArrayList();
        public static string DatabaseName = "GarlaRex";
        public static string Server1 = "127.0.0.1";
        public static string Instance = "";
        public static string Uid = "sa";
        public static string Pwd = "<password>";
        public static bool IntegritySecurity = false;
        public static string DataSource
        {
            // Example: Server1 "srv" with Instance "SQL1" gives "srv\SQL1"; an empty Instance
            // gives just "srv"; an empty Server1 with a non-empty Instance gives a fixed string
            // from the string table.
            get
            {
                if (Instance == "")
                {
                    return Server1;
                }
                else
                {
                    if (Server1 == "")
                        return StringTable.GetString(372016);
                    else
                        return Server1 + "\\" + Instance;
                }
            }
        }
        public static string DBVersion = StringTable.GetString(2282);
        public static string DBUpdateDate = StringTable.GetString(2282);
        /// <summary>
        /// Values are concatenated as they are, so they must not contain ';' or '=' for the result
        /// to parse as intended.
        /// </summary>
        public static string ConnectionStr(string Database)
        {
            if (IntegritySecurity)
            {
                return "Data Source=" + DataSource + ";Initial Catalog=" + Database + ";Integrated Security=true;";
            }
            else
            {
                return "Data Source=" + DataSource + ";Initial Catalog=" + Database + ";Persist Security Info=True;User ID=" + Uid + ";Password=" + Pwd + ";";
            }
        }
        /// <summary>
        /// OpenSubKey returns null for a missing key, so GetSubKeyNames then throws
        /// NullReferenceException; GetRegistryValue behaves the same.
        /// </summary>
        public static List<string> GetInstalledSoftwares(string Subkey)
        {
            RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine;
            RegistryKey key = localMachine.OpenSubKey(Subkey);
            List<string> keys = new List<string>(key.GetSubKeyNames());
            return keys;
        }
        public static object GetRegistryValue(string Subkey, string Key)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(Subkey);
            return key.GetValue(Key);
        }
        public static bool IsThisServer()
        {
            try
            {
                if (Server1.ToUpper() == System.Environment.MachineName.ToUpper() || Server1 == "." || Server1.ToUpper() == "127.0.0.1")
                    return true;
                if (IsLocalIpAddress(Server1) )
                {
                    // Side effect: a name that resolves to a local address is replaced by the
                    // loopback address for all later use of Server1.
                    Server1 = "127.0.0.1";
                    return true;
                }
                else
                    return false;
                
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// True when any address the host resolves to is a loopback address or equals one of this
        /// machine's own addresses; DNS failures return false.
        /// </summary>
        public static bool IsLocalIpAddress(string host)
        {
            try
            {
                IPAddress[] hostIPs = Dns.GetHostAddresses(host);
                IPAddress[] localIPs = Dns.GetHostAddresses(Dns.GetHostName());

                foreach (IPAddress hostIP in hostIPs)
                {
                    if (IPAddress.IsLoopback(hostIP))
                        return true;

                    foreach (IPAddress localIP in localIPs)
                    {
                        if (hostIP.Equals(localIP))
                            return true;
                    }
                }
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Returns true only if the DbVersion query runs, which requires the server to be
        /// reachable, the login to succeed and the table and column to exist; returned rows are
        /// ignored, so zero rows still gives true.
        /// </summary>
        public static bool CheckServerDatabase(string Database, string DataSource)
        {
            if (DataSource == "" || Database == "")
                return false;
            SqlConnection conn;
            if (IntegritySecurity)
                conn = new SqlConnection("Server=" + DataSource + ";database=" + Database + ";integrated security=true");
            else
                conn = new SqlConnection("Server=" + DataSource + StringTable.GetString(372328) + Database + ";Persist Security Info=True;User ID=" + Uid + ";Password=" + Pwd + StringTable.GetString(372349));
            SqlDataAdapter td = new SqlDataAdapter("select VersionId from DbVersion Where DbType='LCM'", conn);
            try
            {
                // Fill opens and closes the connection itself, so no explicit Open is needed.
                td.Fill(new DataTable());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static eOperatingSystem DeterminateOperatingSystem()
        {
            eOperatingSystem eOs = eOperatingSystem.Unknown;
            SYSTEM_INFO systemInfo = new SYSTEM_INFO();
            // GetSystemInfo describes the calling process, so a 32-bit process on 64-bit Windows
            // sees x86 here.
            GetSystemInfo(ref systemInfo);

            // These are the Windows PROCESSOR_ARCHITECTURE codes: 0 is Intel x86, 6 is IA64 and 9
            // is AMD64.
            switch (systemInfo.ProcessorInfo.ProcessorArchitecture)
            {
                case 0:
                    eOs = eOperatingSystem.x86;
                    break;
                case 6:
                    eOs = eOperatingSystem.Itanium;
                    break;
                case 9:
                    eOs = eOperatingSystem.X64;
                    break;
                default:
                    eOs = eOperatingSystem.Unknown;
                    break;
            }
            return eOs;
        }
    }
}
