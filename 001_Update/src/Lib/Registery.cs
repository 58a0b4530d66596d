/*
 * Reads and writes named settings through three indexers keyed by enum members. User and company
 * settings are rows in the _registry table of the connected database: company settings use user 0.
 * A user setting falls back to user 0's row when the user has none. Station settings sit under a
 * registry key of the current user, with built-in defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace Lib
{
    /// <summary>
    /// Settings: per user (UserRecord) and per company (SystemRecord) in the company database's
    /// _registry table, per computer (StationRecord) in the registry. A user setting not saved
    /// yet reads the default row of user 0.
    /// </summary>
    public static class Registery
    {
        /// <summary>User settings.</summary>
        public enum UR
        {
            xControlStyle,
            xLoan,
            Sort,
            xProductFacSort,
            FrmProduct_xCurProduct_,
            CurMonth,
            Passive_strOrder
        }

        /// <summary>Company settings.</summary>
        public enum SR
        {
            LoanPercentageForCalcFine,
            CallerIDVersion,
            Tafsil,
            Logo,
            ZirDastMahSal_C,
            yearModifiable,
            Persons_,
            MusColumns,
            Hadaksar_Amalkard_PersonelNewWorking30DayAudit_CountHourInMonth,
            Hadaksar_Amalkard_System_PersonelInsured_Percent,
            Hadaksar_Amalkard_System_PersonelLeader_Percent,
            Hadaksar_Amalkard_System_PriceUnitInExtraDhourt,
            Hadaksar_Amalkard_System_PriceUnitInNightingDhourt,
            Hadaksar_Amalkard_System_PriceUnitInShiftDhourt
        }

        /// <summary>Settings of this computer.</summary>
        public enum STR
        {
            PrintCopy
        }

        /// <summary>
        /// Settings indexed by an enum member; the member's name is the key.
        /// </summary>
        public class Rec<T>
        {
            /// <summary>
            /// Reads and writes go to these delegates, so Rec does not depend on where a setting is
            /// stored.
            /// </summary>
            readonly Func<string, string> get;
            readonly Action<string, string> set;

            internal Rec(Func<string, string> get, Action<string, string> set)
            {
                this.get = get;
                this.set = set;
            }

            public string this[T key]
            {
                // The key is the member's name; for example, UR.Sort reads the setting "Sort".
                get { return get(key.ToString()); }
                set { set(key.ToString(), value); }
            }
        }

        /// <summary>
        /// The lambdas read Util.xCurUser_ on each access, so a change of user takes effect without
        /// rebuilding the record.
        /// </summary>
        public static readonly Rec<UR> UserRecord = new Rec<UR>(n => Read(n, Util.xCurUser_), (n, v) => Write(n, v, Util.xCurUser_));
        /// <summary>
        /// Company settings are stored under user 0, the same rows that act as defaults for user
        /// settings.
        /// </summary>
        public static readonly Rec<SR> SystemRecord = new Rec<SR>(n => Read(n, 0), (n, v) => Write(n, v, 0));
        public static readonly Rec<STR> StationRecord = new Rec<STR>(ReadStation, WriteStation);

        static readonly Dictionary<string, string> StationDefaults = new Dictionary<string, string> { { "PrintCopy", "1" } };

        /// <summary>
        /// Value of name for user, else its default (user 0), else "".
        /// </summary>
        internal static string Read(string name, int user)
        {
            // Ordering by xUser_ descending puts the user's own row before the user-0 row. Traced:
            // user 5 with rows for 5 and 0 reads row 5; with only row 0, it reads row 0.
            DataTable dt = Query("select xUser_, xValue from _registry where xRegister_Name = @xRegister_Name and (xUser_ = @xUser_ or xUser_ = 0) order by xUser_ desc",
                name, null, user);
            return dt.Rows.Count == 0 ? "" : dt.Rows[0]["xValue"].ToString();
        }

        internal static void Write(string name, string value, int user)
        {
            // The user's row is deleted and then inserted again in one batch, so each name keeps
            // at most one row per user. A null value is stored as "".
            Query("delete from _registry where xRegister_Name = @xRegister_Name and xUser_ = @xUser_; " +
                "insert into _registry(xUser_, xRegister_Name, xValue, xIsSystem) values (@xUser_, @xRegister_Name, @xValue, 0)", name, value ?? "", user);
        }

        static DataTable Query(string sql, string name, string value, int user)
        {
            DataTable dt = new DataTable();
            // The batch runs through the adapter's select command even for delete and insert; Fill
            // then returns an empty table.
            using (SqlDataAdapter da = new SqlDataAdapter(sql, Datum.Organ.ConnectionStr))
            {
                da.SelectCommand.Parameters.AddWithValue("@xRegister_Name", name);
                da.SelectCommand.Parameters.AddWithValue("@xUser_", user);
                // Read passes a null value because its SQL has no @xValue. Write never does, so
                // its insert always gets @xValue.
                if (value != null)
                    da.SelectCommand.Parameters.AddWithValue("@xValue", value);
                da.Fill(dt);
            }
            return dt;
        }

        const string StationKey = @"Software\Lib\Station";

        static string ReadStation(string name)
        {
            string def;
            // If the name has no built-in default, def stays null, and the fallback below becomes
            // "".
            StationDefaults.TryGetValue(name, out def);
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(StationKey))
                return k == null ? def ?? "" : (string)k.GetValue(name, def ?? "");
        }

        static void WriteStation(string name, string value)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(StationKey))
                k.SetValue(name, value ?? "");
        }
    }
}
