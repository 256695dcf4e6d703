/*
 * Null-propagating versions of DateTime's UTC, local and date conversions, plus truncation of a
 * DateTime down to a whole multiple of a TimeSpan.
 */
using System;

namespace Sap.Talritec.Utilities.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Converts the specfied DateTime? to UTC time.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static DateTime? ToUniversalTimeNullable(this DateTime? source)
        {
            // Null in gives null out rather than a converted default value.
            if (!source.HasValue)
            {
                return null;
            }
            return source.Value.ToUniversalTime();
        }

        public static DateTime? ToLocalTimeNullable(this DateTime? source)
        {
            if (!source.HasValue)
            {
                return null;
            }
            return source.Value.ToLocalTime();
        }

        public static DateTime? GetDateNullable(this DateTime? source)
        {
            if (!source.HasValue)
            {
                return null;
            }
            return source.Value.Date;
        }

        /// <summary>
        /// Truncates the given DateTime to the specified timespan. 
        /// </summary>
        /// <param name="source"></param>
        /// <param name="timeSpan"></param>
        /// <returns></returns>
        public static DateTime Truncate(this DateTime source, TimeSpan timeSpan)
        {
            // A zero span returns the value unchanged, which also avoids a modulo by zero.
            if (timeSpan != TimeSpan.Zero)
            {
                // Removes the remainder of the ticks modulo the span and keeps Kind; for example
                // 12:34:56.789 truncated to one minute gives 12:34:00.
                source = new DateTime(source.Ticks - (source.Ticks % timeSpan.Ticks), source.Kind);
            }
            return source;
        }
    }
}
