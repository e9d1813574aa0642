using System;
using System.Globalization;

namespace Notifications
{
    internal static class DateFormatter
    {
        /// <summary>
        /// For messages: date and time to the minute.
        /// </summary>
        internal static string DateTimeFormattedShort(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// For the exported CSV: sortable, to the second, with no comma in it.
        /// </summary>
        internal static string DisplayString(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// For the grid; MinValue means never, which shows blank.
        /// </summary>
        internal static string Format(DateTime time)
        {
            return time == DateTime.MinValue ? string.Empty : DisplayString(time);
        }
    }
}
