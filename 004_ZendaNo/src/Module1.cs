using System;

namespace oghat_sharei
{
    /// <summary>
    /// Prayer-time astronomy that ZendaNo.CalendarLib.azango calls. Times are hours of Iran Standard Time
    /// (UTC+3:30, the zone of the province capitals CalendarLib lists); angles are degrees.
    /// </summary>
    public static class Module1
    {
        /// <summary>
        /// Filled by Sun: [0] the time of the sun's transit (noon), [1] the sun's declination.
        /// </summary>
        public static double[] Array_Return = new double[2];

        /// <summary>
        /// The sun at the given hour of a Persian month (0 = Farvardin, the count by which azango gives summer
        /// time to the first six months) and day, seen at the given east longitude.
        /// </summary>
        public static void Sun(byte month, byte day, byte hour, float longitude)
        {
            // The Persian year starts at the March equinox, so a month and day give the same sun every year:
            // count the days from 1 Farvardin 1379 (20 March 2000, Julian day 2451623.5) and from J2000.
            int dayOfYear = (month < 6 ? month * 31 : 186 + (month - 6) * 30) + day - 1;
            double d = 2451623.5 - 2451545.0 + dayOfYear + (hour - 3.5) / 24.0;
            double g = Rad(357.529 + 0.98560028 * d);
            double q = 280.459 + 0.98564736 * d;
            double l = Rad(q + 1.915 * Math.Sin(g) + 0.020 * Math.Sin(2 * g));
            double e = Rad(23.439 - 0.00000036 * d);
            double rightAscension = Math.Atan2(Math.Cos(e) * Math.Sin(l), Math.Cos(l)) / Rad(15);
            // Equation of time in hours: mean sun minus true sun, brought into -12..12.
            double equationOfTime = q / 15 - rightAscension;
            equationOfTime -= 24 * Math.Round(equationOfTime / 24);
            Array_Return[0] = 12 + 3.5 - longitude / 15.0 - equationOfTime;
            Array_Return[1] = Math.Asin(Math.Sin(e) * Math.Sin(l)) / Rad(1);
        }

        /// <summary>
        /// The hour angle, in hours, at which the sun stands at the given zenith angle (90 = horizon, 108 = 18
        /// degrees below it) for the declination and latitude given.
        /// </summary>
        public static object loc2hor(object angle, object declination, object latitude)
        {
            double z = Rad(Convert.ToDouble(angle)), d = Rad(Convert.ToDouble(declination)), f = Rad(Convert.ToDouble(latitude));
            double cosH = (Math.Cos(z) - Math.Sin(f) * Math.Sin(d)) / (Math.Cos(f) * Math.Cos(d));
            return Math.Acos(cosH) / Rad(15);
        }

        /// <summary>
        /// Brings a value into 0..range (a time of day into 0..24).
        /// </summary>
        public static float Round(float value, float range)
        {
            return value - range * (float)Math.Floor(value / range);
        }

        /// <summary>
        /// A time of day in hours as "h:mm:ss", one hour later in summer time.
        /// </summary>
        public static string Hms(object time, bool summerTime)
        {
            int seconds = (int)Math.Round((Convert.ToDouble(time) + (summerTime ? 1 : 0)) * 3600) % 86400;
            return seconds / 3600 + ":" + (seconds / 60 % 60).ToString("00") + ":" + (seconds % 60).ToString("00");
        }

        static double Rad(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
