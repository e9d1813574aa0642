using System;
using System.ComponentModel;
using System.IO;

namespace Notifications
{
    internal static class EnumFormatter
    {
        /// <summary>
        /// Mixed into the stored password so the settings file does not show it as typed.
        /// </summary>
        private const string PasswordMask = "OverSite";

        /// <summary>
        /// The value's [Description] where it has one, else its name.
        /// </summary>
        internal static string Format(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var description = field == null ? null : (DescriptionAttribute) Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return description != null ? description.Description : value.ToString();
        }

        /// <summary>
        /// A missing file is not greater than any size.
        /// </summary>
        internal static bool IsFileSizeGreaterThan(string path, long bytes)
        {
            return File.Exists(path) && new FileInfo(path).Length > bytes;
        }

        /// <summary>
        /// The masked text is written as hex, which holds none of the spec separators.
        /// </summary>
        internal static string Encrypt(string password)
        {
            return KeyValueCodec.ToAsciiHex(Mask(password));
        }

        internal static string Decrypt(string stored)
        {
            return Mask(KeyValueCodec.FromAsciiHex(stored));
        }

        /// <summary>
        /// The mask is ASCII, so every masked character stays in its own UTF-16 range and a
        /// second pass gives the text back.
        /// </summary>
        private static string Mask(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                chars[i] ^= PasswordMask[i % PasswordMask.Length];
            }
            return new string(chars);
        }
    }
}
