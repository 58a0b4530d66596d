using System;
using ZendaNo;

namespace ZendaNoExample
{
    /// <summary>
    /// Example of the ZendaNo library: converts a Persian date and prints that day's prayer times for a
    /// province capital.  Usage: ZendaNoExample year month day city   (e.g. 1403 1 15 Tehran, or a city index 0..29)
    /// </summary>
    static class Program
    {
        // The province capitals in the order of CalendarLib's latitude/longitude tables.
        static readonly string[] Cities = { "Arak", "Ardabil", "Urmia", "Isfahan", "Ahvaz", "Ilam", "Bojnurd",
            "BandarAbbas", "Bushehr", "Birjand", "Tabriz", "Tehran", "Khorramabad", "Rasht", "Zahedan", "Zanjan", "Sari",
            "Semnan", "Sanandaj", "Shahrekord", "Shiraz", "Qazvin", "Qom", "Kerman", "Kermanshah", "Gorgan", "Mashhad",
            "Hamedan", "Yasuj", "Yazd" };

        static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine("usage: ZendaNoExample year month day city   (city: " + string.Join(", ", Cities) + ", or 0..29)");
                return 2;
            }
            int year = int.Parse(args[0]), month = int.Parse(args[1]), day = int.Parse(args[2]);
            int city = Array.FindIndex(Cities, c => c.Equals(args[3], StringComparison.OrdinalIgnoreCase));
            if (city < 0) city = int.Parse(args[3]);

            int[] g = CalendarLib.showdatechengemiladi(year, month, day);
            int[] h = CalendarLib.showdatechengeghamari(year, month, day, 0);
            Console.WriteLine("Persian:   " + CalendarLib.GetFullDateFarsi(new YearMonthDay(year, month, day)));
            Console.WriteLine("Gregorian: " + g[0] + "-" + g[1].ToString("00") + "-" + g[2].ToString("00"));
            Console.WriteLine("Hijri:     " + h[0] + "/" + h[1] + "/" + h[2]);
            // azango counts months from 0 (Farvardin).
            var times = CalendarLib.azango(day.ToString(), month - 1, city);
            Console.WriteLine("Prayer times in " + Cities[city] + ": dawn " + times[0] + ", noon " + times[1] + ", sunset " + times[2]);
            return 0;
        }
    }
}
