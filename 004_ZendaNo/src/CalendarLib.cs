/*
 * Converts between Persian, Gregorian and Hijri dates, formats Persian dates as text, and computes
 * three daily times for an index into two stored value tables. All date helpers share one static
 * PersianCalendar and one HijriCalendar. Persian input becomes a DateTime through
 * PersianCalendar.ToDateTime and is read back through the target calendar. The time calculation
 * passes month, day and the table values to oghat_sharei.Module1 and relies on Array_Return
 * holding the latest Sun results. The nested Resources class loads bitmaps and icons by name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace ZendaNo
{
    public class CalendarLib
    {
        private IContainer components = null;
        public static int[] chek = new int[3];
        static List<string> lst = new List<string>();
        static System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
        static System.Globalization.HijriCalendar hc = new System.Globalization.HijriCalendar();
        /// <summary>
        /// Parallel to Array_Tol_Joghrafiai: both hold 30 values, and azango's city argument picks
        /// the same index in each. Valid indexes are 0 to 29; any other value throws
        /// IndexOutOfRangeException. Add or remove entries in both arrays together.
        /// </summary>
        static float[] Array_Arz_Joghrafiai = { 34.09f, 38.25f, 37.55f, 32.68f, 31.32f, 33.64f, 37.47f, 27.19f, 28.97f, 32.86f, 38.08f, 35.7f, 33.46f, 37.28f, 29.5f, 36.68f, 36.57f, 35.58f, 35.31f, 32.33f, 29.62f, 36.28f, 34.64f, 30.29f, 34.34f, 36.84f, 36.31f, 34.8f, 30.67f, 31.89f };
        static float[] Array_Tol_Joghrafiai = { 49.7f, 48.3f, 45.07f, 51.64f, 48.68f, 46.42f, 57.33f, 56.29f, 50.84f, 59.21f, 46.28f, 51.41f, 48.34f, 49.59f, 60.86f, 48.5f, 53.06f, 53.39f, 47f, 50.86f, 52.52f, 50f, 50.88f, 57.06f, 47.09f, 54.44f, 59.58f, 48.52f, 51.59f, 54.35f };

        /// <summary>
        /// Converts the Persian date to a DateTime at midnight and reuses the DateTime overload. An
        /// invalid Persian date makes ToDateTime throw ArgumentOutOfRangeException.
        /// </summary>
        public static string GetWeekDayFarsi(YearMonthDay ymd)
        {
            DateTime dt = pc.ToDateTime(
                  ymd.Year, ymd.Month, ymd.Day, 0, 0, 0, 0);
            string s = GetWeekDayFarsi(dt);
            return s;
        }
        public static string GetWeekDayFarsi(DateTime dt)
        {
            // Format "d" gives the DayOfWeek number, from Sunday = 0 to Saturday = 6, so the names
            // below must stay in Sunday-first order.
            int weekDay = int.Parse(dt.DayOfWeek.ToString("d"));
            string[] WeekDays = new string[] { "يكشنبه", "دوشنبه", "سه شنبه", "چهارشنبه", "پنجشنبه", "جمعه", "شنبه" };
            string result = WeekDays[weekDay];
            return result;
        }
        public static string GetMonthFarsi(int Month)
        {
            string[] Months = {
                                  "فروردين",
                                  "ارديبهشت",
                                  "خرداد",
                                  "تير",
                                  "مرداد",
                                  "شهريور",
                                  "مهر",
                                  "آبان",
                                  "آذر",
                                  "دي",
                                  "بهمن",
                                  "اسفند"
                              };
            // Month is 1-based: 1 picks the first name and 12 the last, while 0 or 13 throws
            // IndexOutOfRangeException.
            string result = Months[Month - 1];
            return result;
        }
        public static string GetFullDateFarsi(DateTime dt)
        {
            string result = GetFullDateFarsi(new YearMonthDay(
                  pc.GetYear(dt), pc.GetMonth(dt), pc.GetDayOfMonth(dt)));
            return result;
        }
        public static string GetFullDateFarsi(YearMonthDay ymd)
        {
            // Joins the weekday, day number, month name and year with single spaces; for Persian
            // 1400/2/5 this gives the weekday, "5", the second month name, then "1400".
            string result = GetWeekDayFarsi(ymd)
                  + " " + ymd.Day + " " + GetMonthFarsi(ymd.Month) + " " + ymd.Year;
            return result;
        }
        public static YearMonthDay GetToday()
        {
            YearMonthDay ymd = new YearMonthDay(pc.GetYear(DateTime.Now), pc.GetMonth(
                DateTime.Now), pc.GetDayOfMonth(DateTime.Now));
            return ymd;
        }
        public static YearMonthDay GetTodayHijri(int Different)
        {
            // Different shifts the date by whole days before conversion, forward if positive and
            // back if negative; zero uses today unchanged.
            DateTime dt = hc.AddDays(DateTime.Now, Different);
            YearMonthDay Hijri = new YearMonthDay(hc.GetYear(dt), hc.GetMonth(
                dt), hc.GetDayOfMonth(dt));
            return Hijri;
        }
        /// <summary>
        /// Returns the dawn, noon and evening times as strings, in that order, in a new list.
        /// </summary>
        public static List<string> azango(string day, int month, int city)
        {
            // The static list is replaced on each call, so a list returned earlier isn't changed
            // by later calls.
            lst = new List<string>();
            object Month = month;
            // Val reads the leading number in day: "12" gives 12, and text without leading digits
            // gives 0.
            object Day = Conversion.Val(Conversions.ToString(day));
            object Tol = Conversion.Val(Conversions.ToString(Array_Tol_Joghrafiai[city]));
            object Arz = Conversion.Val(Conversions.ToString(Array_Arz_Joghrafiai[city]));
            // True for month values 0 through 5; every Hms call below receives this flag.
            bool summerTime = month >= 0 && month <= 5;

            object sobh = GetAzanTime(Month, Day, 4, Tol, Arz, 108d, false);
            lst.Add(Conversions.ToString(oghat_sharei.Module1.Hms(sobh, summerTime)));

            // Noon takes two Sun calls. The first, at hour 12, yields a time; converted to a byte,
            // that time becomes the hour for the second call, whose result is kept.
            oghat_sharei.Module1.Sun(Conversions.ToByte(Month), Conversions.ToByte(Day), 12, Conversions.ToSingle(Tol));
            object noon = oghat_sharei.Module1.Array_Return[0];
            oghat_sharei.Module1.Sun(Conversions.ToByte(Month), Conversions.ToByte(Day), Conversions.ToByte(noon), Conversions.ToSingle(Tol));
            object zohr = oghat_sharei.Module1.Array_Return[0];
            lst.Add(Conversions.ToString(oghat_sharei.Module1.Hms(zohr, summerTime)));

            object maghreb = GetAzanTime(Month, Day, 18, Tol, Arz, 94.3, true);
            lst.Add(Conversions.ToString(oghat_sharei.Module1.Hms(maghreb, summerTime)));
            return lst;
        }
        /// <summary>
        /// Refines a time in two passes. Each pass calls Sun at the current hour, then reads the
        /// time and declination from Array_Return. loc2hor turns the angle and Arz into an hour
        /// angle, which is subtracted when afterNoon is false and added when it is true, and the
        /// sum goes to Round with 24. For example, a start of 18 and a first result of 18.6 put the
        /// second Sun call at hour 19, because ToByte rounds.
        /// </summary>
        static object GetAzanTime(object Month, object Day, byte hour, object Tol, object Arz, double angle, bool afterNoon)
        {
            object time = hour;
            for (int step = 0; step < 2; step++)
            {
                oghat_sharei.Module1.Sun(Conversions.ToByte(Month), Conversions.ToByte(Day), Conversions.ToByte(time), Conversions.ToSingle(Tol));
                object sunTime = oghat_sharei.Module1.Array_Return[0];
                object declination = oghat_sharei.Module1.Array_Return[1];
                object hourAngle = oghat_sharei.Module1.loc2hor((object)angle, declination, Arz);
                object sum = afterNoon ? Operators.AddObject(sunTime, hourAngle) : Operators.SubtractObject(sunTime, hourAngle);
                time = oghat_sharei.Module1.Round(Conversions.ToSingle(sum), 24f);
            }
            return time;
        }
        #region "Function"
        /// <summary>
        /// Returns the inputs unchanged as {Year, Month, Day}, the same layout as the two
        /// conversions below.
        /// </summary>
        public static int[] showdatechengeshamsi(int Year, int Month, int Day)
        {
            int[] dt = { Year, Month, Day };
            return dt;
        }

        public static int[] showdatechengemiladi(int Year, int Month, int Day)
        {
            int[] dt = new int[3];
            // The DateTime's Year, Month and Day are Gregorian values. An invalid Persian date
            // throws ArgumentOutOfRangeException.
            DateTime date = pc.ToDateTime(Year, Month, Day, 0, 0, 0, 0);
            dt[0] = date.Year;
            dt[1] = date.Month;
            dt[2] = date.Day;
            return dt;
        }

        public static int[] showdatechengeghamari(int Year, int Month, int Day, int HijriDifferent)
        {
            int[] dt = new int[3];
            DateTime date = pc.ToDateTime(Year, Month, Day, 0, 0, 0, 0);
            // HijriDifferent moves the date by whole days before the Hijri parts are read, just as
            // Different does in GetTodayHijri.
            date = hc.AddDays(date, HijriDifferent);
            dt[0] = hc.GetYear(date);
            dt[1] = hc.GetMonth(date);
            dt[2] = hc.GetDayOfMonth(date);
            return dt;
        }
        #endregion
    }
    namespace Properties
    {
        /// <summary>
        /// Gives typed access to images and icons stored under the base name
        /// ZendaNo.Properties.Resources. Each property looks up its item by name using Culture,
        /// then casts it, so an item of another type throws InvalidCastException.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Resources
        {

            private static global::System.Resources.ResourceManager resourceMan;

            private static global::System.Globalization.CultureInfo resourceCulture;

            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Resources()
            {
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager
            {
                get
                {
                    // The ResourceManager is created on first use and reused for every later
                    // lookup.
                    if ((object.ReferenceEquals(resourceMan, null)))
                    {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZendaNo.Properties.Resources", typeof(Resources).Assembly);
                        resourceMan = temp;
                    }
                    return resourceMan;
                }
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Globalization.CultureInfo Culture
            {
                get
                {
                    // Null by default, in which case lookups use the current UI culture.
                    return resourceCulture;
                }
                set
                {
                    resourceCulture = value;
                }
            }

            internal static System.Drawing.Bitmap a
            {
                get
                {
                    object obj = ResourceManager.GetObject("a", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }

            internal static System.Drawing.Bitmap Ahkam_Moamelat
            {
                get
                {
                    // The resource key has a space where the property name has an underscore;
                    // renaming one must keep the other in step.
                    object obj = ResourceManager.GetObject("Ahkam Moamelat", resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
            }

            internal static System.Drawing.Icon App
            {
                get
                {
                    object obj = ResourceManager.GetObject("App", resourceCulture);
                    return ((System.Drawing.Icon)(obj));
                }
            }

            internal static System.Drawing.Icon AvidICON
            {
                get
                {
                    object obj = ResourceManager.GetObject("AvidICON", resourceCulture);
                    return ((System.Drawing.Icon)(obj));
                }
            }

            internal static System.Drawing.Icon pelralix
            {
                get
                {
                    object obj = ResourceManager.GetObject("pelralix", resourceCulture);
                    return ((System.Drawing.Icon)(obj));
                }
            }
        }
    }
}
