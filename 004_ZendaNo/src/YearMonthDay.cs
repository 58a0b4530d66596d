namespace ZendaNo
{
    /// <summary>
    /// A date given by its year, month and day in one calendar (Persian or Hijri, as the caller made it).
    /// </summary>
    public class YearMonthDay
    {
        public YearMonthDay(int year, int month, int day)
        {
            Year = year;
            Month = month;
            Day = day;
        }
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
    }
}
