/*
 * Date and time helpers: 24-hour clock detection, forcing UTC kind, and rounding down.
 */
using System;

namespace DalnoZa.Extensions
{
    public static class DateTimeExtensions
    {
        public static bool Is24Hour
        {
            // True when the current culture's long time pattern contains "H": "HH:mm:ss"
            // qualifies, "h:mm:ss tt" does not.
            get { return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern.Contains("H"); }
        }

        public static DateTime EnsureDateTimeKindUtc(this DateTime dateTime)
        {
            // Relabels Kind without converting the time, so local 10:00 becomes 10:00 UTC.
            return dateTime.Kind != DateTimeKind.Utc ? new DateTime(dateTime.Ticks, DateTimeKind.Utc) : dateTime;
        }

        public static DateTime? EnsureDateTimeKindUtc(this DateTime? dateTime)
        {
            return dateTime.HasValue ? (DateTime?)EnsureDateTimeKindUtc(dateTime.Value) : null;
        }

        public static DateTime RoundDown(this DateTime dt, TimeSpan d)
        {
            // Truncates to a multiple of d: 10:47 with 15 minutes gives 10:45. A zero d throws
            // DivideByZeroException.
            var delta = dt.Ticks % d.Ticks;
            return new DateTime(dt.Ticks - delta, dt.Kind);
        }
    }
}
