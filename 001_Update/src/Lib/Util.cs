using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// The session's values (read after login from _registry and tPeriod) and small helpers.
    /// Dates are Persian calendar text "yyyy/MM/dd".
    /// </summary>
    public static partial class Util
    {
        /// <summary>Logged-in user, -1 while nobody is logged in.</summary>
        public static int xCurUser_ = -1;
        /// <summary>Current period (tPeriod.x_), -1 when none.</summary>
        public static int xCurPeriod_ = -1;
        public static string xCurPeriodStartDate = "";
        public static string xCurPeriodEndDate = "";
        public static bool xIsClosedPeriod;
        public static int xCurrentStorage_;
        public static int xCurrentCostCenter_;
        public static int xCalcMatterPriceRemainKind;

        public static int UserID
        {
            get { return xCurUser_; }
        }

        /// <summary>Today.</summary>
        public static string xCurDate
        {
            get { return ToPersian(DateTime.Today); }
        }

        /// <summary>Month of today, "1" to "12".</summary>
        public static string xCurMonth
        {
            get { return new PersianCalendar().GetMonth(DateTime.Today).ToString(); }
        }

        /// <summary>Year of the current period.</summary>
        public static string xCurYear
        {
            get { return xCurPeriodStartDate.Length >= 4 ? xCurPeriodStartDate.Substring(0, 4) : xCurDate.Substring(0, 4); }
        }

        /// <summary>The user's report date range, remembered in _registry; the current period's until set.</summary>
        public static string xUserStartDate
        {
            get { string d = Registery.Read("xUserStartDate", xCurUser_); return d != "" ? d : xCurPeriodStartDate; }
            set { Registery.Write("xUserStartDate", value, xCurUser_); }
        }

        public static string xUserEndDate
        {
            get { string d = Registery.Read("xUserEndDate", xCurUser_); return d != "" ? d : xCurPeriodEndDate; }
            set { Registery.Write("xUserEndDate", value, xCurUser_); }
        }

        /// <summary>Folder of the program, without a trailing separator.</summary>
        public static string AppPath
        {
            get { return Application.StartupPath.TrimEnd('\\', '/'); }
        }

        /// <summary>Folder of the report files.</summary>
        public static string FReportPath
        {
            get { return AppPath + @"\Reports\"; }
        }

        /// <summary>
        /// The mu separator: between code and name in a code + name cell (Components split at
        /// 'µ'), and between the entries of an Excel column map.
        /// </summary>
        public const char MooChar = 'µ';

        /// <summary>
        /// Reads the session of user on the logged-in company database.
        /// </summary>
        internal static void Load(int user)
        {
            xCurUser_ = user;
            xCurPeriod_ = ToInt(Registery.Read("xPeriod_", user), -1);
            xCurrentStorage_ = ToInt(Registery.Read("xCurrentStorage_", user), 0);
            xCurrentCostCenter_ = ToInt(Registery.Read("xCurrentCostCenter_", user), 0);
            xCalcMatterPriceRemainKind = ToInt(Registery.Read("xCalcMatterPriceRemainKind", user), 0);
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter("select xStartDate, xEndDate, xIsClosed from tPeriod where x_ = @x_", Datum.Organ.ConnectionStr))
            {
                da.SelectCommand.Parameters.AddWithValue("@x_", xCurPeriod_);
                da.Fill(dt);
            }
            DataRow r = dt.Rows.Count > 0 ? dt.Rows[0] : null;
            xIsClosedPeriod = r != null && ToInt(r["xIsClosed"].ToString(), 0) != 0;
            xCurPeriodStartDate = Registery.Read("xCurPeriodStartDate", user);
            if (xCurPeriodStartDate == "" && r != null)
                xCurPeriodStartDate = r["xStartDate"].ToString().Trim();
            xCurPeriodEndDate = Registery.Read("xCurPeriodEndDate", user);
            if (xCurPeriodEndDate == "" && r != null)
                xCurPeriodEndDate = r["xEndDate"].ToString().Trim();
            SetComponents();
        }

        static int ToInt(string s, int def)
        {
            int i;
            return int.TryParse(s, out i) ? i : def;
        }

        static string ToPersian(DateTime d)
        {
            PersianCalendar pc = new PersianCalendar();
            return pc.GetYear(d).ToString("0000") + "/" + pc.GetMonth(d).ToString("00") + "/" + pc.GetDayOfMonth(d).ToString("00");
        }

        /// <summary>
        /// Text in the letters and digits the database holds: Persian yeh/kaf as Arabic ones,
        /// Persian and Arabic digits as Latin ones.
        /// </summary>
        public static string FarsiToSystem(string s)
        {
            StringBuilder sb = new StringBuilder(s ?? "");
            for (int i = 0; i < sb.Length; i++)
            {
                char c = sb[i];
                if (c == 'ی' || c == 'ى')
                    sb[i] = 'ي';
                else if (c == 'ک')
                    sb[i] = 'ك';
                else if (c >= '۰' && c <= '۹')
                    sb[i] = (char)('0' + c - '۰');
                else if (c >= '٠' && c <= '٩')
                    sb[i] = (char)('0' + c - '٠');
            }
            return sb.ToString();
        }

        public static string ReverseString(string s)
        {
            return new string((s ?? "").Reverse().ToArray());
        }

        /// <summary>
        /// The code and name shown together in a code + name cell.
        /// </summary>
        public static string GetMerge(string Code, string Name)
        {
            return Code + MooChar + Name;
        }

        /// <summary>
        /// s as a number, def when it is empty or not a number.
        /// </summary>
        public static long NEmpty(string s, long def)
        {
            long l;
            decimal d;
            if (long.TryParse(s, out l))
                return l;
            return decimal.TryParse(s, out d) ? (long)d : def;
        }

        /// <summary>
        /// The combo's selected value as text, null when nothing or 0 is selected.
        /// </summary>
        public static string ComboNotZero(ComboBox cmb)
        {
            object v = cmb.SelectedValue;
            if (v == null || v == DBNull.Value || v.ToString() == "" || v.ToString() == "0")
                return null;
            return v.ToString();
        }

        public static int? SqlIntNull(object o)
        {
            if (o == null || o == DBNull.Value || o.ToString() == "")
                return null;
            return Convert.ToInt32(o);
        }
    }
}
