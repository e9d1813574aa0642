using System;
using System.Globalization;

namespace Notifications
{
    internal static class DurationFormatter
    {
        /// <summary>
        /// Only a span above zero is worth showing.
        /// </summary>
        internal static bool TimeSpanMeaningful(TimeSpan span)
        {
            return span > TimeSpan.Zero;
        }

        /// <summary>
        /// For messages: whole days, then hours, minutes and seconds.
        /// </summary>
        internal static string TimeSpanFormatted(TimeSpan span)
        {
            return span.ToString(span.Days > 0 ? @"d\d\ hh\:mm\:ss" : @"hh\:mm\:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A time of day on the chart.
        /// </summary>
        internal static string DisplayString(TimeSpan timeOfDay)
        {
            return timeOfDay.ToString(@"hh\:mm\:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A check's duration or allowance in the grid, in seconds.
        /// </summary>
        internal static string Format(TimeSpan span)
        {
            return span.TotalSeconds.ToString("0.00", CultureInfo.InvariantCulture) + " s";
        }
    }
}
