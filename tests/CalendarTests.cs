using System;
using System.Linq;
using Xunit;
using ZendaNo;

namespace Tests
{
    public class CalendarTests
    {
        [Fact]
        public void ConvertsPersianDatesToGregorianAndHijri()
        {
            Assert.Equal(new[] { 2024, 3, 20 }, CalendarLib.showdatechengemiladi(1403, 1, 1));
            Assert.Equal("چهارشنبه 1 فروردين 1403", CalendarLib.GetFullDateFarsi(new DateTime(2024, 3, 20)));
            Assert.Equal(new[] { 1445, 9, 11 }, CalendarLib.showdatechengeghamari(1403, 1, 1, 0));
            // The Hijri offset moves the day before the parts are read, so the month changes too.
            Assert.Equal(new[] { 1445, 8, 29 }, CalendarLib.showdatechengeghamari(1403, 1, 1, -11));
        }

        static double Hours(string hms) => TimeSpan.Parse(hms).TotalHours;

        [Fact]
        public void PrayerTimesOfTwoCallsAreEachTheirOwnDay()
        {
            // Tehran (11), 1 Farvardin, summer time: noon 12:12 + 1h, dawn (sun 18 degrees below) and sunset a
            // quarter of a day before and after.
            var tehran = CalendarLib.azango("1", 0, 11).ToList();
            Assert.InRange(Hours(tehran[1]), 13.17, 13.23);
            Assert.InRange(Hours(tehran[0]), 5.6, 5.85);
            Assert.InRange(Hours(tehran[2]), 19.4, 19.65);
            // Mashhad (26), 1 Dey, no summer time: noon 11:30. A second call used to return the first call's times.
            var mashhad = CalendarLib.azango("1", 9, 26);
            Assert.Equal(3, mashhad.Count);
            Assert.InRange(Hours(mashhad[1]), 11.47, 11.53);
            Assert.NotEqual(tehran[1], mashhad[1]);
        }
    }
}
