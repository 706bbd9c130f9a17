/*
 * Converts between DateTime or DateTimeOffset values and Unix seconds by shifting tick counts by
 * the epoch offset instead of using calendar arithmetic. It also provides W3C-style string formats
 * and Min and Max helpers for two values.
 */
using System;
using System.Globalization;

namespace Jaldazo.Utils.Extensions
{
    public static class DateTimeExtensions
    {
        internal const long MinTicks = 0;
        internal const long MaxTicks = 3155378975999999999;

        private const int DaysTo10000 = 3652059;
        private const int DaysPer400Years = 146097;
        private const int DaysPer100Years = 36524;
        private const int DaysPer4Years = 1461;
        private const int DaysPerYear = 365;

        internal const int DaysTo1970 = 719162;

        const long TicksPerMillisecond = 10000;
        const long TicksPerSecond = 10000000;
        private const long TicksPerMinute = 600000000;
        private const long TicksPerHour = 36000000000;
        private const long TicksPerDay = 864000000000;

        const long UnixEpochTicks = 621355968000000000;
        const long UnixEpochSeconds = 62135596800;
        const long UnixEpochMilliseconds = 62135596800000;

        public static string ToW3CString(this DateTime dateTime)
        {
            // Invariant culture keeps the digits and separators fixed, and K writes "Z", a numeric
            // offset or nothing, depending on the value's Kind.
            return dateTime.ToString("yyyy-MM-ddTHH:mm:ss.fffK", CultureInfo.InvariantCulture);
        }

        public static string ToW3CDateString(this DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd");
        }

        public static DateTime Min(DateTime val1, DateTime val2)
        {
            // DateTime comparison looks only at ticks and ignores Kind, so on a tie val2 is
            // returned along with its Kind.
            if (val1 < val2) { return val1; }
            else { return val2; }
        }

        public static DateTime Max(DateTime val1, DateTime val2)
        {
            if (val1 > val2) { return val1; }
            else { return val2; }
        }

        public static DateTimeOffset FromUnixTimeSeconds(long seconds)
        {
            // These bounds keep the tick result in range. -62135596800 s maps to tick 0, and
            // (253402300799 + 62135596800) × 10^7 = 3155378975990000000 ticks, which is still
            // within MaxTicks.
            if (seconds < -UnixEpochSeconds || seconds > 253402300799L )
                throw new ArgumentOutOfRangeException("seconds", $"Argument out of range, min {-UnixEpochSeconds}, max {253402300799}");

            long ticks = seconds * TicksPerSecond + UnixEpochTicks; ;
            return new DateTimeOffset(ticks, TimeSpan.Zero);
        }

        public static long ToUnixTimeSeconds(this DateTimeOffset offset)
        {
            // Going through UtcDateTime removes the offset first, so the count is measured from
            // UTC.
            return ToUnixTimeSeconds(offset.UtcDateTime);
        }

        public static long ToUnixTimeSeconds(this DateTime dateTime)
        {
            // Raw Ticks are read without any conversion by Kind, and integer division drops
            // sub-second ticks. For example, UnixEpochTicks + 15,000,000 ticks gives 1.
            var seconds = dateTime.Ticks / TicksPerSecond;
            return seconds - UnixEpochSeconds;
        }
    }
}
