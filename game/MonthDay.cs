using System;

namespace game
{
    /// <summary>
    /// A game day: days begin at DAY_STARTS_AT_HOUR local time, so 03:00 still counts as the day
    /// before. raw numbers the days, growing by one each day.
    /// </summary>
    public struct MonthDay
    {
        public const int DAY_STARTS_AT_HOUR = 5;

        public int raw;
        public int day;
        public int month;

        public static MonthDay FromStamp(double stamp)
        {
            DateTime d = stamp.ToDate().AddHours(-DAY_STARTS_AT_HOUR);
            return new MonthDay {
                raw = (int)(d.Date.Ticks / TimeSpan.TicksPerDay),
                day = d.Day,
                month = d.Month
            };
        }
    }
}
