using System;

namespace Notifications
{
    internal static class AddressMatcher
    {
        internal static bool AreEqual(string a, bool ignoreCase, string b)
        {
            return string.Equals(a, b, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }

        /// <summary>
        /// A count with its word, the word taking an "s" for any count but one.
        /// </summary>
        internal static string Format(string word, int count)
        {
            return count + " " + word + (count == 1 ? string.Empty : "s");
        }

        /// <summary>
        /// The text cut to at most max characters.
        /// </summary>
        internal static string Scan(string text, int max)
        {
            return text.Length > max ? text.Substring(0, max) : text;
        }
    }
}
