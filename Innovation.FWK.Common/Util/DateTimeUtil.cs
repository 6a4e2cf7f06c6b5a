using System;

namespace Innovation.FWK.Common.Util
{
    /// <summary>
    /// Turns the seconds since 1970-01-01 UTC that servers send into local time.
    /// </summary>
    public class DateTimeUtil
    {
        private static readonly DateTime __epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime ToLocalTime(long seconds)
        {
            return __epoch.AddSeconds(seconds).ToLocalTime();
        }

        /// <summary>
        /// The seconds written as text, such as "1300000000".
        /// </summary>
        public static DateTime ToLocalTime(string seconds)
        {
            return ToLocalTime(Convert.ToInt64(seconds));
        }
    }
}
