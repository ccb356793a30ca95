using System;

namespace game
{
    public static class StampExtensions
    {
        /// <summary>
        /// A Unix time stamp (seconds, UTC) as a UTC DateTime.
        /// </summary>
        public static DateTime ToDateTime(this uint stamp)
        {
            return DateTimeOffset.FromUnixTimeSeconds(stamp).UtcDateTime;
        }
    }
}
