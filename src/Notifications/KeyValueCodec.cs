using System;
using System.Globalization;
using System.Text;

namespace Notifications
{
    /// <summary>
    /// Text forms for the settings specs. Every To/From pair is a lossless round trip, and none
    /// of the forms holds a separator of the specs that nest them.
    /// </summary>
    internal static class KeyValueCodec
    {
        /// <summary>
        /// Joins a name to its value. Only the first one splits, so a value may hold more of them.
        /// </summary>
        internal const char NameValueSeparator = '=';

        internal static bool GetItemNameValuePair(string spec, out string name, out string value)
        {
            int at = spec.IndexOf(NameValueSeparator);
            name = at < 0 ? string.Empty : spec.Substring(0, at);
            value = at < 0 ? string.Empty : spec.Substring(at + 1);
            return at >= 0;
        }

        /// <summary>
        /// The round-trip form keeps every tick and the kind of the time.
        /// </summary>
        internal static string ToParseableString(DateTime time)
        {
            return time.ToString("o", CultureInfo.InvariantCulture);
        }

        internal static DateTime DateTimeForParse(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        internal static string FromTimeSpanForm(TimeSpan span)
        {
            return span.ToString("c", CultureInfo.InvariantCulture);
        }

        internal static TimeSpan ToTimeSpanForm(string text)
        {
            return TimeSpan.ParseExact(text, "c", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Hex of the UTF-8 bytes, so free text such as an address or a path can hold any
        /// separator character without breaking the spec around it.
        /// </summary>
        internal static string ToAsciiHex(string text)
        {
            StringBuilder hex = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(text))
            {
                hex.Append(b.ToString("x2", CultureInfo.InvariantCulture));
            }
            return hex.ToString();
        }

        internal static string FromAsciiHex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
