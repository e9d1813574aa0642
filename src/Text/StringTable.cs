/*
 * Hands out a fixed set of strings by index. Each string is decoded from a slice of a shared UTF-8
 * byte buffer the first time it is asked for, then kept in a parallel array. Each public accessor
 * hard-codes three numbers: its cache slot, the byte offset where its text starts and the byte
 * length of that text. It reads its slot, and when the slot still holds null it calls the private
 * decoder, which converts the slice, stores the result in that slot and returns it. Both static
 * arrays are shared by every accessor and must be assigned before the first call, with the cache
 * covering indices 0 through 368 and the buffer reaching the end of the furthest slice.
 */
namespace Text
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
    internal partial class StringTable
    {
        /// <summary>
        /// Backing store of UTF-8 bytes that every accessor slices. It is only read in this class,
        /// never written. It must be at least 0x4289 + 14 = 0x4297 (17047) bytes long to cover the
        /// slice of CachedString368; a shorter buffer makes GetString throw
        /// ArgumentOutOfRangeException. If it is null when a slot is first decoded, GetString
        /// throws ArgumentNullException.
        /// </summary>
        internal static byte[] EncodedBytes;
        /// <summary>
        /// Memo array indexed by accessor number, where a null entry means the string has not been
        /// decoded yet. Every accessor indexes it before doing anything else, so a null array fails
        /// with NullReferenceException on any call. An array shorter than 369 entries fails with
        /// IndexOutOfRangeException for the higher accessors.
        /// </summary>
        internal static string[] CachedStrings;

        /// <summary>
        /// Decodes one slice and records it. The index picks the cache slot, while offset and
        /// length, both counted in bytes, pick the slice. A caller must pass the same index it read
        /// from; otherwise the result lands in some other slot, possibly overwriting it, and the
        /// caller's own slot stays null, so every later call decodes again.
        /// </summary>
        private static string DecodeString(int index, int offset, int length)
        {
            // Encoding.UTF8 replaces malformed byte sequences with U+FFFD instead of throwing. The
            // length counts bytes, not characters: 33 bytes give at most 33 characters, and fewer
            // when some characters need two to four bytes.
            string value = System.Text.Encoding.UTF8.GetString(EncodedBytes, offset, length);
            // Storing before returning is what lets later calls skip the decode. There is no lock,
            // so two threads that both find the slot null each decode and write, and whichever
            // write happens last remains in the slot.
            CachedStrings[index] = value;
            // Returns the instance just decoded, which is also the one now in the slot unless
            // another thread wrote the same slot in the meantime.
            return value;
        }

        /// <summary>
        /// Every accessor below follows this shape: the ?? operator returns the slot when it is
        /// non-null and decodes only otherwise. Slot 0 takes bytes 0 through 32 (offset 0, length
        /// 0x21 = 33). Since 0 + 33 = 0x21 is exactly where CachedString1 starts, the slices sit
        /// back to back.
        /// </summary>
        public static string CachedString0()
        {
            // Only null slots are decoded. If EncodedBytes were replaced after this slot was
            // filled, this accessor would keep returning the string built from the earlier bytes.
            return (CachedStrings[0] ?? DecodeString(0, 0, 0x21));
        }

        /// <summary>
        /// Offset 0x21 (33) plus length 0x22 (34) gives 67, which is 0x43, the start used by
        /// CachedString2. Enlarging a length here without shifting the later offsets would make
        /// this slice take in the first bytes of the next one.
        /// </summary>
        public static string CachedString1()
        {
            return (CachedStrings[1] ?? DecodeString(1, 0x21, 0x22));
        }

        /// <summary>
        /// The length 30 is written in decimal while the offset is in hex: 0x43 (67) + 30 = 97 =
        /// 0x61, the next offset. The mixed bases mean nothing, so compare values, not spelling.
        /// </summary>
        public static string CachedString2()
        {
            return (CachedStrings[2] ?? DecodeString(2, 0x43, 30));
        }

        /// <summary>
        /// 0x61 (97) + 0x1d (29) = 126 = 0x7e, where CachedString4 begins.
        /// </summary>
        public static string CachedString3()
        {
            return (CachedStrings[3] ?? DecodeString(3, 0x61, 0x1d));
        }

        /// <summary>
        /// 0x7e (126) + 15 = 141 = 0x8d, where slot 5 begins.
        /// </summary>
        public static string CachedString4()
        {
            return (CachedStrings[4] ?? DecodeString(4, 0x7e, 15));
        }

        /// <summary>
        /// 0x8d (141) + 0x10 (16) = 157 = 0x9d, the start of slot 6.
        /// </summary>
        public static string CachedString5()
        {
            return (CachedStrings[5] ?? DecodeString(5, 0x8d, 0x10));
        }

        /// <summary>
        /// 157 + 0x18 (24) = 181 = 0xb5, the start of CachedString7.
        /// </summary>
        public static string CachedString6()
        {
            return (CachedStrings[6] ?? DecodeString(6, 0x9d, 0x18));
        }

        /// <summary>
        /// 181 + 0x16 (22) = 203 = 0xcb, the start of CachedString8.
        /// </summary>
        public static string CachedString7()
        {
            return (CachedStrings[7] ?? DecodeString(7, 0xb5, 0x16));
        }

        /// <summary>
        /// 203 + 0x1c (28) = 231 = 0xe7, the start of CachedString9.
        /// </summary>
        public static string CachedString8()
        {
            return (CachedStrings[8] ?? DecodeString(8, 0xcb, 0x1c));
        }

        /// <summary>
        /// 231 + 0x1a (26) = 257 = 0x101. Slots 10 and 11 both start at this offset, because slot
        /// 10 is zero bytes long.
        /// </summary>
        public static string CachedString9()
        {
            return (CachedStrings[9] ?? DecodeString(9, 0xe7, 0x1a));
        }

        /// <summary>
        /// A length of 0 gives an empty string. That value is non-null, so it is cached like any
        /// other and later calls return it without decoding. Its offset 0x101 matches the start of
        /// CachedString11, which causes no overlap only because this slice is empty.
        /// </summary>
        public static string CachedString10()
        {
            return (CachedStrings[10] ?? DecodeString(10, 0x101, 0));
        }

        /// <summary>
        /// Three one-byte slices follow, at 0x101, 0x102 and 0x103. A single byte decodes to one
        /// character only when it is below 0x80; any higher lone byte is incomplete UTF-8 and comes
        /// back as U+FFFD.
        /// </summary>
        public static string CachedString11()
        {
            return (CachedStrings[11] ?? DecodeString(11, 0x101, 1));
        }

        public static string CachedString12()
        {
            return (CachedStrings[12] ?? DecodeString(12, 0x102, 1));
        }

        public static string CachedString13()
        {
            return (CachedStrings[13] ?? DecodeString(13, 0x103, 1));
        }

        /// <summary>
        /// The offset 260 is decimal for 0x104, the byte right after the one-byte slice of
        /// CachedString13 at 0x103. Then 260 + 2 = 262 = 0x106, where CachedString15 starts.
        /// </summary>
        public static string CachedString14()
        {
            return (CachedStrings[14] ?? DecodeString(14, 260, 2));
        }

        /// <summary>
        /// 262 + 0x18 (24) = 286 = 0x11e, the start of CachedString16.
        /// </summary>
        public static string CachedString15()
        {
            return (CachedStrings[15] ?? DecodeString(15, 0x106, 0x18));
        }

        /// <summary>
        /// From here the slot index is also written in hex, 0x10 = 16. The index that is read and
        /// the index passed to DecodeString must stay identical. 286 + 0x24 (36) = 322 = 0x142.
        /// </summary>
        public static string CachedString16()
        {
            return (CachedStrings[0x10] ?? DecodeString(0x10, 0x11e, 0x24));
        }

        /// <summary>
        /// 322 + 0x25 (37) = 359 = 0x167, the start of CachedString18.
        /// </summary>
        public static string CachedString17()
        {
            return (CachedStrings[0x11] ?? DecodeString(0x11, 0x142, 0x25));
        }

        /// <summary>
        /// 359 + 11 = 370 = 0x172, the start of CachedString19.
        /// </summary>
        public static string CachedString18()
        {
            return (CachedStrings[0x12] ?? DecodeString(0x12, 0x167, 11));
        }

        /// <summary>
        /// 370 + 0x17 (23) = 393 = 0x189, the start of slot 20.
        /// </summary>
        public static string CachedString19()
        {
            return (CachedStrings[0x13] ?? DecodeString(0x13, 0x172, 0x17));
        }

        /// <summary>
        /// Slot 20 is written in decimal (0x14). 393 + 9 = 402 = 0x192, where the one-byte slice of
        /// CachedString21 sits.
        /// </summary>
        public static string CachedString20()
        {
            return (CachedStrings[20] ?? DecodeString(20, 0x189, 9));
        }

        /// <summary>
        /// One byte at 402; the next slice starts at 403 = 0x193.
        /// </summary>
        public static string CachedString21()
        {
            return (CachedStrings[0x15] ?? DecodeString(0x15, 0x192, 1));
        }

        /// <summary>
        /// Length 0x7f is 127 bytes, running from 403 (0x193) through 529. The next slice therefore
        /// starts at 530, which CachedString23 writes in decimal.
        /// </summary>
        public static string CachedString22()
        {
            return (CachedStrings[0x16] ?? DecodeString(0x16, 0x193, 0x7f));
        }

        /// <summary>
        /// 530 + 0xff (255) = 785 = 0x311. This is one of two 255-byte slices in a row, and 255
        /// bytes yield at most 255 characters.
        /// </summary>
        public static string CachedString23()
        {
            return (CachedStrings[0x17] ?? DecodeString(0x17, 530, 0xff));
        }

        /// <summary>
        /// 785 + 255 = 1040 = 0x410, where the four-byte slice of CachedString25 begins.
        /// </summary>
        public static string CachedString24()
        {
            return (CachedStrings[0x18] ?? DecodeString(0x18, 0x311, 0xff));
        }

        /// <summary>
        /// 1040 + 4 = 1044 = 0x414, the start of CachedString26.
        /// </summary>
        public static string CachedString25()
        {
            return (CachedStrings[0x19] ?? DecodeString(0x19, 0x410, 4));
        }

        /// <summary>
        /// Two five-byte slices follow: 0x414 + 5 = 0x419, then 0x419 + 5 = 0x41e.
        /// </summary>
        public static string CachedString26()
        {
            return (CachedStrings[0x1a] ?? DecodeString(0x1a, 0x414, 5));
        }

        public static string CachedString27()
        {
            return (CachedStrings[0x1b] ?? DecodeString(0x1b, 0x419, 5));
        }

        /// <summary>
        /// 0x41e (1054) + 8 = 1062 = 0x426, the start of CachedString29.
        /// </summary>
        public static string CachedString28()
        {
            return (CachedStrings[0x1c] ?? DecodeString(0x1c, 0x41e, 8));
        }

        /// <summary>
        /// 1062 + 0x10 (16) = 1078 = 0x436, the start of CachedString30.
        /// </summary>
        public static string CachedString29()
        {
            return (CachedStrings[0x1d] ?? DecodeString(0x1d, 0x426, 0x10));
        }

        /// <summary>
        /// 1078 + 10 = 1088 = 0x440, the start of CachedString31.
        /// </summary>
        public static string CachedString30()
        {
            return (CachedStrings[0x1e] ?? DecodeString(0x1e, 0x436, 10));
        }

        /// <summary>
        /// 1088 + 5 = 1093 = 0x445, the start of CachedString32.
        /// </summary>
        public static string CachedString31()
        {
            return (CachedStrings[0x1f] ?? DecodeString(0x1f, 0x440, 5));
        }

        /// <summary>
        /// 1093 + 0x2b (43) = 1136 = 0x470, where the two-byte slice of CachedString33 begins.
        /// </summary>
        public static string CachedString32()
        {
            return (CachedStrings[0x20] ?? DecodeString(0x20, 0x445, 0x2b));
        }

        /// <summary>
        /// 0x470 + 2 = 0x472, the start of CachedString34.
        /// </summary>
        public static string CachedString33()
        {
            return (CachedStrings[0x21] ?? DecodeString(0x21, 0x470, 2));
        }

        public static string CachedString34()
        {
            return (CachedStrings[0x22] ?? DecodeString(0x22, 0x472, 9));
        }

        public static string CachedString35()
        {
            return (CachedStrings[0x23] ?? DecodeString(0x23, 0x47b, 0x18));
        }

        /// <summary>
        /// 0x493 + 0x19 (25) = 0x4ac, the start of CachedString37.
        /// </summary>
        public static string CachedString36()
        {
            return (CachedStrings[0x24] ?? DecodeString(0x24, 0x493, 0x19));
        }

        public static string CachedString37()
        {
            return (CachedStrings[0x25] ?? DecodeString(0x25, 0x4ac, 0x15));
        }

        public static string CachedString38()
        {
            return (CachedStrings[0x26] ?? DecodeString(0x26, 0x4c1, 0x16));
        }

        public static string CachedString39()
        {
            return (CachedStrings[0x27] ?? DecodeString(0x27, 0x4d7, 20));
        }

        /// <summary>
        /// Slot 40 is decimal (0x28). 0x4eb + 0x2c (44) = 0x517, where CachedString41 begins.
        /// </summary>
        public static string CachedString40()
        {
            return (CachedStrings[40] ?? DecodeString(40, 0x4eb, 0x2c));
        }

        public static string CachedString41()
        {
            return (CachedStrings[0x29] ?? DecodeString(0x29, 0x517, 30));
        }

        public static string CachedString42()
        {
            return (CachedStrings[0x2a] ?? DecodeString(0x2a, 0x535, 7));
        }

        public static string CachedString43()
        {
            return (CachedStrings[0x2b] ?? DecodeString(0x2b, 0x53c, 8));
        }

        /// <summary>
        /// Slots 44 through 49 are short slices of 1, 1, 2, 2, 8 and 1 bytes starting at 0x544.
        /// They begin at 0x544, 0x545, 0x546, 0x548, 0x54a and 0x552, and end at 0x553, where
        /// CachedString50 begins.
        /// </summary>
        public static string CachedString44()
        {
            return (CachedStrings[0x2c] ?? DecodeString(0x2c, 0x544, 1));
        }

        public static string CachedString45()
        {
            return (CachedStrings[0x2d] ?? DecodeString(0x2d, 0x545, 1));
        }

        public static string CachedString46()
        {
            return (CachedStrings[0x2e] ?? DecodeString(0x2e, 0x546, 2));
        }

        public static string CachedString47()
        {
            return (CachedStrings[0x2f] ?? DecodeString(0x2f, 0x548, 2));
        }

        public static string CachedString48()
        {
            return (CachedStrings[0x30] ?? DecodeString(0x30, 0x54a, 8));
        }

        public static string CachedString49()
        {
            return (CachedStrings[0x31] ?? DecodeString(0x31, 0x552, 1));
        }

        /// <summary>
        /// Slot 50 is decimal (0x32). 0x553 + 0x21 (33) = 0x574, the start of CachedString51.
        /// </summary>
        public static string CachedString50()
        {
            return (CachedStrings[50] ?? DecodeString(50, 0x553, 0x21));
        }

        public static string CachedString51()
        {
            return (CachedStrings[0x33] ?? DecodeString(0x33, 0x574, 0x1b));
        }

        public static string CachedString52()
        {
            return (CachedStrings[0x34] ?? DecodeString(0x34, 0x58f, 0x19));
        }

        public static string CachedString53()
        {
            return (CachedStrings[0x35] ?? DecodeString(0x35, 0x5a8, 12));
        }

        public static string CachedString54()
        {
            return (CachedStrings[0x36] ?? DecodeString(0x36, 0x5b4, 7));
        }

        public static string CachedString55()
        {
            return (CachedStrings[0x37] ?? DecodeString(0x37, 0x5bb, 12));
        }

        public static string CachedString56()
        {
            return (CachedStrings[0x38] ?? DecodeString(0x38, 0x5c7, 13));
        }

        public static string CachedString57()
        {
            return (CachedStrings[0x39] ?? DecodeString(0x39, 0x5d4, 14));
        }

        public static string CachedString58()
        {
            return (CachedStrings[0x3a] ?? DecodeString(0x3a, 0x5e2, 20));
        }

        public static string CachedString59()
        {
            return (CachedStrings[0x3b] ?? DecodeString(0x3b, 0x5f6, 0x13));
        }

        public static string CachedString60()
        {
            return (CachedStrings[0x3c] ?? DecodeString(0x3c, 0x609, 5));
        }

        public static string CachedString61()
        {
            return (CachedStrings[0x3d] ?? DecodeString(0x3d, 0x60e, 15));
        }

        public static string CachedString62()
        {
            return (CachedStrings[0x3e] ?? DecodeString(0x3e, 0x61d, 0x11));
        }

        /// <summary>
        /// Length 0x56 is 86 bytes: 0x62e + 0x56 = 0x684, the start of CachedString64.
        /// </summary>
        public static string CachedString63()
        {
            return (CachedStrings[0x3f] ?? DecodeString(0x3f, 0x62e, 0x56));
        }

        /// <summary>
        /// The length 50 is decimal for 0x32: 0x684 + 0x32 = 0x6b6, the start of CachedString65.
        /// </summary>
        public static string CachedString64()
        {
            return (CachedStrings[0x40] ?? DecodeString(0x40, 0x684, 50));
        }

        public static string CachedString65()
        {
            return (CachedStrings[0x41] ?? DecodeString(0x41, 0x6b6, 0x22));
        }

        public static string CachedString66()
        {
            return (CachedStrings[0x42] ?? DecodeString(0x42, 0x6d8, 11));
        }

        public static string CachedString67()
        {
            return (CachedStrings[0x43] ?? DecodeString(0x43, 0x6e3, 0x15));
        }

        public static string CachedString68()
        {
            return (CachedStrings[0x44] ?? DecodeString(0x44, 0x6f8, 0x13));
        }

        public static string CachedString69()
        {
            return (CachedStrings[0x45] ?? DecodeString(0x45, 0x70b, 0x21));
        }

        public static string CachedString70()
        {
            return (CachedStrings[0x46] ?? DecodeString(0x46, 0x72c, 14));
        }

        public static string CachedString71()
        {
            return (CachedStrings[0x47] ?? DecodeString(0x47, 0x73a, 0x17));
        }

        public static string CachedString72()
        {
            return (CachedStrings[0x48] ?? DecodeString(0x48, 0x751, 15));
        }

        /// <summary>
        /// Slots 73 to 75 have lengths 3, 4 and 6, running 0x760 to 0x763 to 0x767 to 0x76d.
        /// </summary>
        public static string CachedString73()
        {
            return (CachedStrings[0x49] ?? DecodeString(0x49, 0x760, 3));
        }

        public static string CachedString74()
        {
            return (CachedStrings[0x4a] ?? DecodeString(0x4a, 0x763, 4));
        }

        public static string CachedString75()
        {
            return (CachedStrings[0x4b] ?? DecodeString(0x4b, 0x767, 6));
        }

        public static string CachedString76()
        {
            return (CachedStrings[0x4c] ?? DecodeString(0x4c, 0x76d, 0x1a));
        }

        /// <summary>
        /// 0x787 + 0x20 (32) = 0x7a7, which CachedString78 writes as decimal 1959.
        /// </summary>
        public static string CachedString77()
        {
            return (CachedStrings[0x4d] ?? DecodeString(0x4d, 0x787, 0x20));
        }

        /// <summary>
        /// Offset 1959 is 0x7a7. 1959 + 0x21 (33) = 1992 = 0x7c8, where CachedString79 starts.
        /// </summary>
        public static string CachedString78()
        {
            return (CachedStrings[0x4e] ?? DecodeString(0x4e, 1959, 0x21));
        }

        public static string CachedString79()
        {
            return (CachedStrings[0x4f] ?? DecodeString(0x4f, 0x7c8, 0x23));
        }

        /// <summary>
        /// Slot 80 is decimal (0x50). 0x7eb + 15 = 0x7fa, the start of CachedString81.
        /// </summary>
        public static string CachedString80()
        {
            return (CachedStrings[80] ?? DecodeString(80, 0x7eb, 15));
        }

        public static string CachedString81()
        {
            return (CachedStrings[0x51] ?? DecodeString(0x51, 0x7fa, 0x2a));
        }

        public static string CachedString82()
        {
            return (CachedStrings[0x52] ?? DecodeString(0x52, 0x824, 0x22));
        }

        public static string CachedString83()
        {
            return (CachedStrings[0x53] ?? DecodeString(0x53, 0x846, 0x15));
        }

        public static string CachedString84()
        {
            return (CachedStrings[0x54] ?? DecodeString(0x54, 0x85b, 10));
        }

        public static string CachedString85()
        {
            return (CachedStrings[0x55] ?? DecodeString(0x55, 0x865, 8));
        }

        public static string CachedString86()
        {
            return (CachedStrings[0x56] ?? DecodeString(0x56, 0x86d, 0x13));
        }

        /// <summary>
        /// One-byte slice at 0x880; the next slice starts at 0x881.
        /// </summary>
        public static string CachedString87()
        {
            return (CachedStrings[0x57] ?? DecodeString(0x57, 0x880, 1));
        }

        public static string CachedString88()
        {
            return (CachedStrings[0x58] ?? DecodeString(0x58, 0x881, 0x19));
        }

        public static string CachedString89()
        {
            return (CachedStrings[0x59] ?? DecodeString(0x59, 0x89a, 12));
        }

        /// <summary>
        /// Slot 90 is decimal (0x5a). 0x8a6 + 0x2b (43) = 0x8d1, the start of the four-byte slice
        /// of CachedString91.
        /// </summary>
        public static string CachedString90()
        {
            return (CachedStrings[90] ?? DecodeString(90, 0x8a6, 0x2b));
        }

        public static string CachedString91()
        {
            return (CachedStrings[0x5b] ?? DecodeString(0x5b, 0x8d1, 4));
        }

        public static string CachedString92()
        {
            return (CachedStrings[0x5c] ?? DecodeString(0x5c, 0x8d5, 0x21));
        }

        public static string CachedString93()
        {
            return (CachedStrings[0x5d] ?? DecodeString(0x5d, 0x8f6, 0x2f));
        }

        public static string CachedString94()
        {
            return (CachedStrings[0x5e] ?? DecodeString(0x5e, 0x925, 0x30));
        }

        public static string CachedString95()
        {
            return (CachedStrings[0x5f] ?? DecodeString(0x5f, 0x955, 0x2b));
        }

        public static string CachedString96()
        {
            return (CachedStrings[0x60] ?? DecodeString(0x60, 0x980, 6));
        }

        public static string CachedString97()
        {
            return (CachedStrings[0x61] ?? DecodeString(0x61, 0x986, 20));
        }

        public static string CachedString98()
        {
            return (CachedStrings[0x62] ?? DecodeString(0x62, 0x99a, 0x15));
        }

        public static string CachedString99()
        {
            return (CachedStrings[0x63] ?? DecodeString(0x63, 0x9af, 0x16));
        }

        /// <summary>
        /// Slot 100 (0x64) is a single byte at 0x9c5; CachedString101 starts at 0x9c6.
        /// </summary>
        public static string CachedString100()
        {
            return (CachedStrings[100] ?? DecodeString(100, 0x9c5, 1));
        }

        public static string CachedString101()
        {
            return (CachedStrings[0x65] ?? DecodeString(0x65, 0x9c6, 0x19));
        }

        public static string CachedString102()
        {
            return (CachedStrings[0x66] ?? DecodeString(0x66, 0x9df, 0x1d));
        }

        public static string CachedString103()
        {
            return (CachedStrings[0x67] ?? DecodeString(0x67, 0x9fc, 11));
        }

        public static string CachedString104()
        {
            return (CachedStrings[0x68] ?? DecodeString(0x68, 0xa07, 9));
        }

        public static string CachedString105()
        {
            return (CachedStrings[0x69] ?? DecodeString(0x69, 0xa10, 13));
        }

        public static string CachedString106()
        {
            return (CachedStrings[0x6a] ?? DecodeString(0x6a, 0xa1d, 4));
        }

        public static string CachedString107()
        {
            return (CachedStrings[0x6b] ?? DecodeString(0x6b, 0xa21, 9));
        }

        public static string CachedString108()
        {
            return (CachedStrings[0x6c] ?? DecodeString(0x6c, 0xa2a, 14));
        }

        /// <summary>
        /// Lengths 60, 60 and 0x34 (52) repeat for slots 109 to 111, 115 to 117, 118 to 120 and 121
        /// to 123. Equal lengths say nothing about equal content, because each slice has its own
        /// offset. Here 0xa38 + 60 = 0xa74.
        /// </summary>
        public static string CachedString109()
        {
            return (CachedStrings[0x6d] ?? DecodeString(0x6d, 0xa38, 60));
        }

        /// <summary>
        /// Slot 110 is decimal (0x6e). 0xa74 + 60 = 0xab0, the start of CachedString111.
        /// </summary>
        public static string CachedString110()
        {
            return (CachedStrings[110] ?? DecodeString(110, 0xa74, 60));
        }

        /// <summary>
        /// 0xab0 + 0x34 (52) = 0xae4, where the ten-byte slice of CachedString112 begins.
        /// </summary>
        public static string CachedString111()
        {
            return (CachedStrings[0x6f] ?? DecodeString(0x6f, 0xab0, 0x34));
        }

        public static string CachedString112()
        {
            return (CachedStrings[0x70] ?? DecodeString(0x70, 0xae4, 10));
        }

        public static string CachedString113()
        {
            return (CachedStrings[0x71] ?? DecodeString(0x71, 0xaee, 10));
        }

        public static string CachedString114()
        {
            return (CachedStrings[0x72] ?? DecodeString(0x72, 0xaf8, 11));
        }

        /// <summary>
        /// 0xb03 + 60 = 0xb3f, the start of CachedString116.
        /// </summary>
        public static string CachedString115()
        {
            return (CachedStrings[0x73] ?? DecodeString(0x73, 0xb03, 60));
        }

        public static string CachedString116()
        {
            return (CachedStrings[0x74] ?? DecodeString(0x74, 0xb3f, 60));
        }

        public static string CachedString117()
        {
            return (CachedStrings[0x75] ?? DecodeString(0x75, 0xb7b, 0x34));
        }

        /// <summary>
        /// 0xbaf + 60 = 0xbeb, the start of CachedString119.
        /// </summary>
        public static string CachedString118()
        {
            return (CachedStrings[0x76] ?? DecodeString(0x76, 0xbaf, 60));
        }

        public static string CachedString119()
        {
            return (CachedStrings[0x77] ?? DecodeString(0x77, 0xbeb, 60));
        }

        /// <summary>
        /// Slot 120 is decimal (0x78). 0xc27 + 0x34 = 0xc5b, the start of CachedString121.
        /// </summary>
        public static string CachedString120()
        {
            return (CachedStrings[120] ?? DecodeString(120, 0xc27, 0x34));
        }

        public static string CachedString121()
        {
            return (CachedStrings[0x79] ?? DecodeString(0x79, 0xc5b, 60));
        }

        public static string CachedString122()
        {
            return (CachedStrings[0x7a] ?? DecodeString(0x7a, 0xc97, 60));
        }

        /// <summary>
        /// 0xcd3 + 0x34 = 0xd07, the start of CachedString124.
        /// </summary>
        public static string CachedString123()
        {
            return (CachedStrings[0x7b] ?? DecodeString(0x7b, 0xcd3, 0x34));
        }

        public static string CachedString124()
        {
            return (CachedStrings[0x7c] ?? DecodeString(0x7c, 0xd07, 0x12));
        }

        public static string CachedString125()
        {
            return (CachedStrings[0x7d] ?? DecodeString(0x7d, 0xd19, 14));
        }

        public static string CachedString126()
        {
            return (CachedStrings[0x7e] ?? DecodeString(0x7e, 0xd27, 0x15));
        }

        /// <summary>
        /// One byte at 0xd3c; CachedString128 starts at 0xd3d.
        /// </summary>
        public static string CachedString127()
        {
            return (CachedStrings[0x7f] ?? DecodeString(0x7f, 0xd3c, 1));
        }

        public static string CachedString128()
        {
            return (CachedStrings[0x80] ?? DecodeString(0x80, 0xd3d, 12));
        }

        public static string CachedString129()
        {
            return (CachedStrings[0x81] ?? DecodeString(0x81, 0xd49, 0x26));
        }

        /// <summary>
        /// Slot 130 is decimal (0x82). 0xd6f + 0x2d (45) = 0xd9c, the start of CachedString131.
        /// </summary>
        public static string CachedString130()
        {
            return (CachedStrings[130] ?? DecodeString(130, 0xd6f, 0x2d));
        }

        public static string CachedString131()
        {
            return (CachedStrings[0x83] ?? DecodeString(0x83, 0xd9c, 10));
        }

        public static string CachedString132()
        {
            return (CachedStrings[0x84] ?? DecodeString(0x84, 0xda6, 12));
        }

        public static string CachedString133()
        {
            return (CachedStrings[0x85] ?? DecodeString(0x85, 0xdb2, 0x10));
        }

        public static string CachedString134()
        {
            return (CachedStrings[0x86] ?? DecodeString(0x86, 0xdc2, 0x10));
        }

        public static string CachedString135()
        {
            return (CachedStrings[0x87] ?? DecodeString(0x87, 0xdd2, 14));
        }

        public static string CachedString136()
        {
            return (CachedStrings[0x88] ?? DecodeString(0x88, 0xde0, 0x30));
        }

        /// <summary>
        /// One byte at 0xe10; the next slice starts at 0xe11.
        /// </summary>
        public static string CachedString137()
        {
            return (CachedStrings[0x89] ?? DecodeString(0x89, 0xe10, 1));
        }

        public static string CachedString138()
        {
            return (CachedStrings[0x8a] ?? DecodeString(0x8a, 0xe11, 0x13));
        }

        public static string CachedString139()
        {
            return (CachedStrings[0x8b] ?? DecodeString(0x8b, 0xe24, 15));
        }

        /// <summary>
        /// Slot 140 is decimal (0x8c). 0xe33 + 0x13 (19) = 0xe46, the start of CachedString141.
        /// </summary>
        public static string CachedString140()
        {
            return (CachedStrings[140] ?? DecodeString(140, 0xe33, 0x13));
        }

        public static string CachedString141()
        {
            return (CachedStrings[0x8d] ?? DecodeString(0x8d, 0xe46, 12));
        }

        public static string CachedString142()
        {
            return (CachedStrings[0x8e] ?? DecodeString(0x8e, 0xe52, 0x1a));
        }

        public static string CachedString143()
        {
            return (CachedStrings[0x8f] ?? DecodeString(0x8f, 0xe6c, 0x16));
        }

        public static string CachedString144()
        {
            return (CachedStrings[0x90] ?? DecodeString(0x90, 0xe82, 0x1f));
        }

        public static string CachedString145()
        {
            return (CachedStrings[0x91] ?? DecodeString(0x91, 0xea1, 11));
        }

        public static string CachedString146()
        {
            return (CachedStrings[0x92] ?? DecodeString(0x92, 0xeac, 7));
        }

        public static string CachedString147()
        {
            return (CachedStrings[0x93] ?? DecodeString(0x93, 0xeb3, 0x11));
        }

        public static string CachedString148()
        {
            return (CachedStrings[0x94] ?? DecodeString(0x94, 0xec4, 8));
        }

        public static string CachedString149()
        {
            return (CachedStrings[0x95] ?? DecodeString(0x95, 0xecc, 7));
        }

        /// <summary>
        /// 0xed3 + 7 = 0xeda, the start of CachedString151.
        /// </summary>
        public static string CachedString150()
        {
            return (CachedStrings[0x96] ?? DecodeString(0x96, 0xed3, 7));
        }

        public static string CachedString151()
        {
            return (CachedStrings[0x97] ?? DecodeString(0x97, 0xeda, 9));
        }

        public static string CachedString152()
        {
            return (CachedStrings[0x98] ?? DecodeString(0x98, 0xee3, 10));
        }

        public static string CachedString153()
        {
            return (CachedStrings[0x99] ?? DecodeString(0x99, 0xeed, 10));
        }

        public static string CachedString154()
        {
            return (CachedStrings[0x9a] ?? DecodeString(0x9a, 0xef7, 8));
        }

        public static string CachedString155()
        {
            return (CachedStrings[0x9b] ?? DecodeString(0x9b, 0xeff, 7));
        }

        public static string CachedString156()
        {
            return (CachedStrings[0x9c] ?? DecodeString(0x9c, 0xf06, 8));
        }

        public static string CachedString157()
        {
            return (CachedStrings[0x9d] ?? DecodeString(0x9d, 0xf0e, 15));
        }

        public static string CachedString158()
        {
            return (CachedStrings[0x9e] ?? DecodeString(0x9e, 0xf1d, 60));
        }

        public static string CachedString159()
        {
            return (CachedStrings[0x9f] ?? DecodeString(0x9f, 0xf59, 0x38));
        }

        /// <summary>
        /// Slot 160 is decimal (0xa0). 0xf91 + 0x5b (91) = 0xfec, the start of CachedString161.
        /// </summary>
        public static string CachedString160()
        {
            return (CachedStrings[160] ?? DecodeString(160, 0xf91, 0x5b));
        }

        /// <summary>
        /// The length 110 is decimal for 0x6e: 0xfec + 0x6e = 0x105a, the start of CachedString162.
        /// </summary>
        public static string CachedString161()
        {
            return (CachedStrings[0xa1] ?? DecodeString(0xa1, 0xfec, 110));
        }

        public static string CachedString162()
        {
            return (CachedStrings[0xa2] ?? DecodeString(0xa2, 0x105a, 0x52));
        }

        public static string CachedString163()
        {
            return (CachedStrings[0xa3] ?? DecodeString(0xa3, 0x10ac, 0x77));
        }

        public static string CachedString164()
        {
            return (CachedStrings[0xa4] ?? DecodeString(0xa4, 0x1123, 0x4c));
        }

        public static string CachedString165()
        {
            return (CachedStrings[0xa5] ?? DecodeString(0xa5, 0x116f, 0x3f));
        }

        public static string CachedString166()
        {
            return (CachedStrings[0xa6] ?? DecodeString(0xa6, 0x11ae, 0x2d));
        }

        public static string CachedString167()
        {
            return (CachedStrings[0xa7] ?? DecodeString(0xa7, 0x11db, 0x7b));
        }

        /// <summary>
        /// Length 0x99 is 153 bytes, among the longest slices: 0x1256 + 0x99 = 0x12ef, the start of
        /// CachedString169.
        /// </summary>
        public static string CachedString168()
        {
            return (CachedStrings[0xa8] ?? DecodeString(0xa8, 0x1256, 0x99));
        }

        public static string CachedString169()
        {
            return (CachedStrings[0xa9] ?? DecodeString(0xa9, 0x12ef, 0x39));
        }

        public static string CachedString170()
        {
            return (CachedStrings[170] ?? DecodeString(170, 0x1328, 0x7a));
        }

        public static string CachedString171()
        {
            return (CachedStrings[0xab] ?? DecodeString(0xab, 0x13a2, 0x2f));
        }

        public static string CachedString172()
        {
            return (CachedStrings[0xac] ?? DecodeString(0xac, 0x13d1, 0x41));
        }

        public static string CachedString173()
        {
            return (CachedStrings[0xad] ?? DecodeString(0xad, 0x1412, 0x48));
        }

        public static string CachedString174()
        {
            return (CachedStrings[0xae] ?? DecodeString(0xae, 0x145a, 0x39));
        }

        /// <summary>
        /// Again a decimal length of 110 (0x6e): 0x1493 + 0x6e = 0x1501.
        /// </summary>
        public static string CachedString175()
        {
            return (CachedStrings[0xaf] ?? DecodeString(0xaf, 0x1493, 110));
        }

        public static string CachedString176()
        {
            return (CachedStrings[0xb0] ?? DecodeString(0xb0, 0x1501, 0x42));
        }

        public static string CachedString177()
        {
            return (CachedStrings[0xb1] ?? DecodeString(0xb1, 0x1543, 0x53));
        }

        /// <summary>
        /// 0x1596 + 0x81 (129) = 0x1617, the start of CachedString179.
        /// </summary>
        public static string CachedString178()
        {
            return (CachedStrings[0xb2] ?? DecodeString(0xb2, 0x1596, 0x81));
        }

        public static string CachedString179()
        {
            return (CachedStrings[0xb3] ?? DecodeString(0xb3, 0x1617, 0x78));
        }

        public static string CachedString180()
        {
            return (CachedStrings[180] ?? DecodeString(180, 0x168f, 0x56));
        }

        public static string CachedString181()
        {
            return (CachedStrings[0xb5] ?? DecodeString(0xb5, 0x16e5, 0x7d));
        }

        public static string CachedString182()
        {
            return (CachedStrings[0xb6] ?? DecodeString(0xb6, 0x1762, 0x83));
        }

        public static string CachedString183()
        {
            return (CachedStrings[0xb7] ?? DecodeString(0xb7, 0x17e5, 0x3e));
        }

        public static string CachedString184()
        {
            return (CachedStrings[0xb8] ?? DecodeString(0xb8, 0x1823, 0x44));
        }

        public static string CachedString185()
        {
            return (CachedStrings[0xb9] ?? DecodeString(0xb9, 0x1867, 0x34));
        }

        public static string CachedString186()
        {
            return (CachedStrings[0xba] ?? DecodeString(0xba, 0x189b, 0x2a));
        }

        public static string CachedString187()
        {
            return (CachedStrings[0xbb] ?? DecodeString(0xbb, 0x18c5, 0x30));
        }

        public static string CachedString188()
        {
            return (CachedStrings[0xbc] ?? DecodeString(0xbc, 0x18f5, 0x4d));
        }

        public static string CachedString189()
        {
            return (CachedStrings[0xbd] ?? DecodeString(0xbd, 0x1942, 80));
        }

        /// <summary>
        /// Slot 190 is decimal (0xbe), and so is the length 120 (0x78): 0x1992 + 0x78 = 0x1a0a.
        /// </summary>
        public static string CachedString190()
        {
            return (CachedStrings[190] ?? DecodeString(190, 0x1992, 120));
        }

        public static string CachedString191()
        {
            return (CachedStrings[0xbf] ?? DecodeString(0xbf, 0x1a0a, 0x4a));
        }

        public static string CachedString192()
        {
            return (CachedStrings[0xc0] ?? DecodeString(0xc0, 0x1a54, 0x8a));
        }

        public static string CachedString193()
        {
            return (CachedStrings[0xc1] ?? DecodeString(0xc1, 0x1ade, 0x37));
        }

        public static string CachedString194()
        {
            return (CachedStrings[0xc2] ?? DecodeString(0xc2, 0x1b15, 0x56));
        }

        public static string CachedString195()
        {
            return (CachedStrings[0xc3] ?? DecodeString(0xc3, 0x1b6b, 0x4b));
        }

        public static string CachedString196()
        {
            return (CachedStrings[0xc4] ?? DecodeString(0xc4, 0x1bb6, 0x54));
        }

        public static string CachedString197()
        {
            return (CachedStrings[0xc5] ?? DecodeString(0xc5, 0x1c0a, 0x67));
        }

        public static string CachedString198()
        {
            return (CachedStrings[0xc6] ?? DecodeString(0xc6, 0x1c71, 0x5d));
        }

        /// <summary>
        /// 0x1cce + 0x8e (142) = 0x1d5c, the offset CachedString200 reads from.
        /// </summary>
        public static string CachedString199()
        {
            return (CachedStrings[0xc7] ?? DecodeString(0xc7, 0x1cce, 0x8e));
        }

        public static string CachedString200()
        {
            return (CachedStrings[200] ?? DecodeString(200, 0x1d5c, 0x67));
        }

        public static string CachedString201()
        {
            return (CachedStrings[0xc9] ?? DecodeString(0xc9, 0x1dc3, 0x7d));
        }

        public static string CachedString202()
        {
            return (CachedStrings[0xca] ?? DecodeString(0xca, 0x1e40, 0x8a));
        }

        public static string CachedString203()
        {
            return (CachedStrings[0xcb] ?? DecodeString(0xcb, 0x1eca, 0x4d));
        }

        public static string CachedString204()
        {
            return (CachedStrings[0xcc] ?? DecodeString(0xcc, 0x1f17, 0x4f));
        }

        public static string CachedString205()
        {
            return (CachedStrings[0xcd] ?? DecodeString(0xcd, 0x1f66, 60));
        }

        public static string CachedString206()
        {
            return (CachedStrings[0xce] ?? DecodeString(0xce, 0x1fa2, 0x4d));
        }

        public static string CachedString207()
        {
            return (CachedStrings[0xcf] ?? DecodeString(0xcf, 0x1fef, 0x42));
        }

        public static string CachedString208()
        {
            return (CachedStrings[0xd0] ?? DecodeString(0xd0, 0x2031, 0x4e));
        }

        public static string CachedString209()
        {
            return (CachedStrings[0xd1] ?? DecodeString(0xd1, 0x207f, 0x58));
        }

        /// <summary>
        /// Slot 210 is decimal (0xd2). 0x20d7 + 0x7a (122) = 0x2151.
        /// </summary>
        public static string CachedString210()
        {
            return (CachedStrings[210] ?? DecodeString(210, 0x20d7, 0x7a));
        }

        public static string CachedString211()
        {
            return (CachedStrings[0xd3] ?? DecodeString(0xd3, 0x2151, 0x63));
        }

        public static string CachedString212()
        {
            return (CachedStrings[0xd4] ?? DecodeString(0xd4, 0x21b4, 0x53));
        }

        public static string CachedString213()
        {
            return (CachedStrings[0xd5] ?? DecodeString(0xd5, 0x2207, 0x5e));
        }

        public static string CachedString214()
        {
            return (CachedStrings[0xd6] ?? DecodeString(0xd6, 0x2265, 0x37));
        }

        public static string CachedString215()
        {
            return (CachedStrings[0xd7] ?? DecodeString(0xd7, 0x229c, 0x2d));
        }

        public static string CachedString216()
        {
            return (CachedStrings[0xd8] ?? DecodeString(0xd8, 0x22c9, 0x41));
        }

        public static string CachedString217()
        {
            return (CachedStrings[0xd9] ?? DecodeString(0xd9, 0x230a, 0x43));
        }

        public static string CachedString218()
        {
            return (CachedStrings[0xda] ?? DecodeString(0xda, 0x234d, 60));
        }

        public static string CachedString219()
        {
            return (CachedStrings[0xdb] ?? DecodeString(0xdb, 0x2389, 0x69));
        }

        public static string CachedString220()
        {
            return (CachedStrings[220] ?? DecodeString(220, 0x23f2, 0x3b));
        }

        public static string CachedString221()
        {
            return (CachedStrings[0xdd] ?? DecodeString(0xdd, 0x242d, 0x3a));
        }

        public static string CachedString222()
        {
            return (CachedStrings[0xde] ?? DecodeString(0xde, 0x2467, 0x35));
        }

        public static string CachedString223()
        {
            return (CachedStrings[0xdf] ?? DecodeString(0xdf, 0x249c, 0x5a));
        }

        public static string CachedString224()
        {
            return (CachedStrings[0xe0] ?? DecodeString(0xe0, 0x24f6, 0x6a));
        }

        /// <summary>
        /// The length 100 is decimal for 0x64: 0x2560 + 0x64 = 0x25c4. Then 0x25c4 + 0x3c (60) =
        /// 0x2600 for the following slice.
        /// </summary>
        public static string CachedString225()
        {
            return (CachedStrings[0xe1] ?? DecodeString(0xe1, 0x2560, 100));
        }

        public static string CachedString226()
        {
            return (CachedStrings[0xe2] ?? DecodeString(0xe2, 0x25c4, 0x3c));
        }

        public static string CachedString227()
        {
            return (CachedStrings[0xe3] ?? DecodeString(0xe3, 0x2600, 0x3d));
        }

        public static string CachedString228()
        {
            return (CachedStrings[0xe4] ?? DecodeString(0xe4, 0x263d, 0x3b));
        }

        public static string CachedString229()
        {
            return (CachedStrings[0xe5] ?? DecodeString(0xe5, 0x2678, 0x39));
        }

        public static string CachedString230()
        {
            return (CachedStrings[230] ?? DecodeString(230, 0x26b1, 0x42));
        }

        public static string CachedString231()
        {
            return (CachedStrings[0xe7] ?? DecodeString(0xe7, 0x26f3, 0x3d));
        }

        public static string CachedString232()
        {
            return (CachedStrings[0xe8] ?? DecodeString(0xe8, 0x2730, 0x73));
        }

        public static string CachedString233()
        {
            return (CachedStrings[0xe9] ?? DecodeString(0xe9, 0x27a3, 0x4e));
        }

        public static string CachedString234()
        {
            return (CachedStrings[0xea] ?? DecodeString(0xea, 0x27f1, 0x7f));
        }

        public static string CachedString235()
        {
            return (CachedStrings[0xeb] ?? DecodeString(0xeb, 0x2870, 0x5d));
        }

        public static string CachedString236()
        {
            return (CachedStrings[0xec] ?? DecodeString(0xec, 0x28cd, 0x39));
        }

        public static string CachedString237()
        {
            return (CachedStrings[0xed] ?? DecodeString(0xed, 0x2906, 0x63));
        }

        public static string CachedString238()
        {
            return (CachedStrings[0xee] ?? DecodeString(0xee, 0x2969, 0x6a));
        }

        public static string CachedString239()
        {
            return (CachedStrings[0xef] ?? DecodeString(0xef, 0x29d3, 0x61));
        }

        /// <summary>
        /// Slot 240 is decimal (0xf0). 0x2a34 + 0x78 (120) = 0x2aac, the start of CachedString241.
        /// </summary>
        public static string CachedString240()
        {
            return (CachedStrings[240] ?? DecodeString(240, 0x2a34, 0x78));
        }

        public static string CachedString241()
        {
            return (CachedStrings[0xf1] ?? DecodeString(0xf1, 0x2aac, 0x77));
        }

        public static string CachedString242()
        {
            return (CachedStrings[0xf2] ?? DecodeString(0xf2, 0x2b23, 0x4d));
        }

        public static string CachedString243()
        {
            return (CachedStrings[0xf3] ?? DecodeString(0xf3, 0x2b70, 0x37));
        }

        public static string CachedString244()
        {
            return (CachedStrings[0xf4] ?? DecodeString(0xf4, 0x2ba7, 0x78));
        }

        public static string CachedString245()
        {
            return (CachedStrings[0xf5] ?? DecodeString(0xf5, 0x2c1f, 0x45));
        }

        public static string CachedString246()
        {
            return (CachedStrings[0xf6] ?? DecodeString(0xf6, 0x2c64, 0x3b));
        }

        public static string CachedString247()
        {
            return (CachedStrings[0xf7] ?? DecodeString(0xf7, 0x2c9f, 0x45));
        }

        public static string CachedString248()
        {
            return (CachedStrings[0xf8] ?? DecodeString(0xf8, 0x2ce4, 0x3d));
        }

        public static string CachedString249()
        {
            return (CachedStrings[0xf9] ?? DecodeString(0xf9, 0x2d21, 0x4a));
        }

        /// <summary>
        /// Slot 250 is decimal (0xfa). 0x2d6b + 0x40 (64) = 0x2dab, the start of CachedString251.
        /// </summary>
        public static string CachedString250()
        {
            return (CachedStrings[250] ?? DecodeString(250, 0x2d6b, 0x40));
        }

        public static string CachedString251()
        {
            return (CachedStrings[0xfb] ?? DecodeString(0xfb, 0x2dab, 0x4c));
        }

        public static string CachedString252()
        {
            return (CachedStrings[0xfc] ?? DecodeString(0xfc, 0x2df7, 0x45));
        }

        public static string CachedString253()
        {
            return (CachedStrings[0xfd] ?? DecodeString(0xfd, 0x2e3c, 0x41));
        }

        public static string CachedString254()
        {
            return (CachedStrings[0xfe] ?? DecodeString(0xfe, 0x2e7d, 0x49));
        }

        /// <summary>
        /// Slot 0xff (255) is the last index that fits in one byte. Indices are ints, so the next
        /// accessor uses 0x100 without any change in form. 0x2ec6 + 0x44 = 0x2f0a.
        /// </summary>
        public static string CachedString255()
        {
            return (CachedStrings[0xff] ?? DecodeString(0xff, 0x2ec6, 0x44));
        }

        /// <summary>
        /// 0x2f0a + 0x61 (97) = 0x2f6b, the start of CachedString257.
        /// </summary>
        public static string CachedString256()
        {
            return (CachedStrings[0x100] ?? DecodeString(0x100, 0x2f0a, 0x61));
        }

        public static string CachedString257()
        {
            return (CachedStrings[0x101] ?? DecodeString(0x101, 0x2f6b, 0x77));
        }

        public static string CachedString258()
        {
            return (CachedStrings[0x102] ?? DecodeString(0x102, 0x2fe2, 0x2c));
        }

        public static string CachedString259()
        {
            return (CachedStrings[0x103] ?? DecodeString(0x103, 0x300e, 0x5d));
        }

        public static string CachedString260()
        {
            return (CachedStrings[260] ?? DecodeString(260, 0x306b, 0x5c));
        }

        public static string CachedString261()
        {
            return (CachedStrings[0x105] ?? DecodeString(0x105, 0x30c7, 0x44));
        }

        /// <summary>
        /// The length 70 is decimal for 0x46: 0x310b + 0x46 = 0x3151.
        /// </summary>
        public static string CachedString262()
        {
            return (CachedStrings[0x106] ?? DecodeString(0x106, 0x310b, 70));
        }

        public static string CachedString263()
        {
            return (CachedStrings[0x107] ?? DecodeString(0x107, 0x3151, 0x3b));
        }

        public static string CachedString264()
        {
            return (CachedStrings[0x108] ?? DecodeString(0x108, 0x318c, 0x34));
        }

        public static string CachedString265()
        {
            return (CachedStrings[0x109] ?? DecodeString(0x109, 0x31c0, 0x33));
        }

        public static string CachedString266()
        {
            return (CachedStrings[0x10a] ?? DecodeString(0x10a, 0x31f3, 0x4b));
        }

        public static string CachedString267()
        {
            return (CachedStrings[0x10b] ?? DecodeString(0x10b, 0x323e, 0x55));
        }

        public static string CachedString268()
        {
            return (CachedStrings[0x10c] ?? DecodeString(0x10c, 0x3293, 0x47));
        }

        /// <summary>
        /// The length 50 is decimal for 0x32: 0x32da + 0x32 = 0x330c, which slot 270 reads from.
        /// </summary>
        public static string CachedString269()
        {
            return (CachedStrings[0x10d] ?? DecodeString(0x10d, 0x32da, 50));
        }

        public static string CachedString270()
        {
            return (CachedStrings[270] ?? DecodeString(270, 0x330c, 0x49));
        }

        public static string CachedString271()
        {
            return (CachedStrings[0x10f] ?? DecodeString(0x10f, 0x3355, 0x2a));
        }

        public static string CachedString272()
        {
            return (CachedStrings[0x110] ?? DecodeString(0x110, 0x337f, 0x38));
        }

        public static string CachedString273()
        {
            return (CachedStrings[0x111] ?? DecodeString(0x111, 0x33b7, 0x5e));
        }

        public static string CachedString274()
        {
            return (CachedStrings[0x112] ?? DecodeString(0x112, 0x3415, 0x33));
        }

        public static string CachedString275()
        {
            return (CachedStrings[0x113] ?? DecodeString(0x113, 0x3448, 0x70));
        }

        public static string CachedString276()
        {
            return (CachedStrings[0x114] ?? DecodeString(0x114, 0x34b8, 0x4e));
        }

        public static string CachedString277()
        {
            return (CachedStrings[0x115] ?? DecodeString(0x115, 0x3506, 0x4e));
        }

        public static string CachedString278()
        {
            return (CachedStrings[0x116] ?? DecodeString(0x116, 0x3554, 0x4a));
        }

        public static string CachedString279()
        {
            return (CachedStrings[0x117] ?? DecodeString(0x117, 0x359e, 0x57));
        }

        public static string CachedString280()
        {
            return (CachedStrings[280] ?? DecodeString(280, 0x35f5, 0x31));
        }

        public static string CachedString281()
        {
            return (CachedStrings[0x119] ?? DecodeString(0x119, 0x3626, 0x42));
        }

        public static string CachedString282()
        {
            return (CachedStrings[0x11a] ?? DecodeString(0x11a, 0x3668, 0x48));
        }

        public static string CachedString283()
        {
            return (CachedStrings[0x11b] ?? DecodeString(0x11b, 0x36b0, 0x60));
        }

        /// <summary>
        /// The length 90 is decimal for 0x5a: 0x3710 + 0x5a = 0x376a, the start of CachedString285.
        /// </summary>
        public static string CachedString284()
        {
            return (CachedStrings[0x11c] ?? DecodeString(0x11c, 0x3710, 90));
        }

        public static string CachedString285()
        {
            return (CachedStrings[0x11d] ?? DecodeString(0x11d, 0x376a, 0x4c));
        }

        public static string CachedString286()
        {
            return (CachedStrings[0x11e] ?? DecodeString(0x11e, 0x37b6, 0x2e));
        }

        public static string CachedString287()
        {
            return (CachedStrings[0x11f] ?? DecodeString(0x11f, 0x37e4, 0x57));
        }

        public static string CachedString288()
        {
            return (CachedStrings[0x120] ?? DecodeString(0x120, 0x383b, 0x26));
        }

        public static string CachedString289()
        {
            return (CachedStrings[0x121] ?? DecodeString(0x121, 0x3861, 0x45));
        }

        public static string CachedString290()
        {
            return (CachedStrings[290] ?? DecodeString(290, 0x38a6, 0x3d));
        }

        public static string CachedString291()
        {
            return (CachedStrings[0x123] ?? DecodeString(0x123, 0x38e3, 0x1a));
        }

        public static string CachedString292()
        {
            return (CachedStrings[0x124] ?? DecodeString(0x124, 0x38fd, 0x1a));
        }

        public static string CachedString293()
        {
            return (CachedStrings[0x125] ?? DecodeString(0x125, 0x3917, 7));
        }

        /// <summary>
        /// The length 50 is decimal for 0x32: 0x391e + 0x32 = 0x3950, the start of CachedString295.
        /// </summary>
        public static string CachedString294()
        {
            return (CachedStrings[0x126] ?? DecodeString(0x126, 0x391e, 50));
        }

        public static string CachedString295()
        {
            return (CachedStrings[0x127] ?? DecodeString(0x127, 0x3950, 0x17));
        }

        public static string CachedString296()
        {
            return (CachedStrings[0x128] ?? DecodeString(0x128, 0x3967, 0x11));
        }

        public static string CachedString297()
        {
            return (CachedStrings[0x129] ?? DecodeString(0x129, 0x3978, 0x17));
        }

        public static string CachedString298()
        {
            return (CachedStrings[0x12a] ?? DecodeString(0x12a, 0x398f, 0x17));
        }

        public static string CachedString299()
        {
            return (CachedStrings[0x12b] ?? DecodeString(0x12b, 0x39a6, 0x16));
        }

        /// <summary>
        /// Slot 300 is decimal (0x12c). 0x39bc + 15 = 0x39cb, the start of CachedString301.
        /// </summary>
        public static string CachedString300()
        {
            return (CachedStrings[300] ?? DecodeString(300, 0x39bc, 15));
        }

        public static string CachedString301()
        {
            return (CachedStrings[0x12d] ?? DecodeString(0x12d, 0x39cb, 0x1a));
        }

        public static string CachedString302()
        {
            return (CachedStrings[0x12e] ?? DecodeString(0x12e, 0x39e5, 0x1b));
        }

        public static string CachedString303()
        {
            return (CachedStrings[0x12f] ?? DecodeString(0x12f, 0x3a00, 0x16));
        }

        public static string CachedString304()
        {
            return (CachedStrings[0x130] ?? DecodeString(0x130, 0x3a16, 0x17));
        }

        public static string CachedString305()
        {
            return (CachedStrings[0x131] ?? DecodeString(0x131, 0x3a2d, 0x22));
        }

        public static string CachedString306()
        {
            return (CachedStrings[0x132] ?? DecodeString(0x132, 0x3a4f, 0x17));
        }

        public static string CachedString307()
        {
            return (CachedStrings[0x133] ?? DecodeString(0x133, 0x3a66, 30));
        }

        public static string CachedString308()
        {
            return (CachedStrings[0x134] ?? DecodeString(0x134, 0x3a84, 12));
        }

        public static string CachedString309()
        {
            return (CachedStrings[0x135] ?? DecodeString(0x135, 0x3a90, 15));
        }

        /// <summary>
        /// Slots 310 to 314 have lengths 2, 3, 0x2d, 1 and 2. They run 0x3a9f, 0x3aa1, 0x3aa4,
        /// 0x3ad1, 0x3ad2 and end at 0x3ad4, where CachedString315 begins.
        /// </summary>
        public static string CachedString310()
        {
            return (CachedStrings[310] ?? DecodeString(310, 0x3a9f, 2));
        }

        public static string CachedString311()
        {
            return (CachedStrings[0x137] ?? DecodeString(0x137, 0x3aa1, 3));
        }

        public static string CachedString312()
        {
            return (CachedStrings[0x138] ?? DecodeString(0x138, 0x3aa4, 0x2d));
        }

        public static string CachedString313()
        {
            return (CachedStrings[0x139] ?? DecodeString(0x139, 0x3ad1, 1));
        }

        public static string CachedString314()
        {
            return (CachedStrings[0x13a] ?? DecodeString(0x13a, 0x3ad2, 2));
        }

        public static string CachedString315()
        {
            return (CachedStrings[0x13b] ?? DecodeString(0x13b, 0x3ad4, 0x1d));
        }

        public static string CachedString316()
        {
            return (CachedStrings[0x13c] ?? DecodeString(0x13c, 0x3af1, 6));
        }

        public static string CachedString317()
        {
            return (CachedStrings[0x13d] ?? DecodeString(0x13d, 0x3af7, 0x4f));
        }

        public static string CachedString318()
        {
            return (CachedStrings[0x13e] ?? DecodeString(0x13e, 0x3b46, 0x11));
        }

        public static string CachedString319()
        {
            return (CachedStrings[0x13f] ?? DecodeString(0x13f, 0x3b57, 10));
        }

        public static string CachedString320()
        {
            return (CachedStrings[320] ?? DecodeString(320, 0x3b61, 0x19));
        }

        public static string CachedString321()
        {
            return (CachedStrings[0x141] ?? DecodeString(0x141, 0x3b7a, 10));
        }

        public static string CachedString322()
        {
            return (CachedStrings[0x142] ?? DecodeString(0x142, 0x3b84, 4));
        }

        public static string CachedString323()
        {
            return (CachedStrings[0x143] ?? DecodeString(0x143, 0x3b88, 0x18));
        }

        public static string CachedString324()
        {
            return (CachedStrings[0x144] ?? DecodeString(0x144, 0x3ba0, 10));
        }

        public static string CachedString325()
        {
            return (CachedStrings[0x145] ?? DecodeString(0x145, 0x3baa, 4));
        }

        public static string CachedString326()
        {
            return (CachedStrings[0x146] ?? DecodeString(0x146, 0x3bae, 20));
        }

        /// <summary>
        /// 0x3bc2 + 12 = 0x3bce, which CachedString328 writes as decimal 15310.
        /// </summary>
        public static string CachedString327()
        {
            return (CachedStrings[0x147] ?? DecodeString(0x147, 0x3bc2, 12));
        }

        /// <summary>
        /// Offset 15310 is 0x3bce. 15310 + 6 = 15316 = 0x3bd4, where CachedString329 starts.
        /// </summary>
        public static string CachedString328()
        {
            return (CachedStrings[0x148] ?? DecodeString(0x148, 15310, 6));
        }

        public static string CachedString329()
        {
            return (CachedStrings[0x149] ?? DecodeString(0x149, 0x3bd4, 0x3e));
        }

        public static string CachedString330()
        {
            return (CachedStrings[330] ?? DecodeString(330, 0x3c12, 11));
        }

        public static string CachedString331()
        {
            return (CachedStrings[0x14b] ?? DecodeString(0x14b, 0x3c1d, 0x3f));
        }

        public static string CachedString332()
        {
            return (CachedStrings[0x14c] ?? DecodeString(0x14c, 0x3c5c, 11));
        }

        public static string CachedString333()
        {
            return (CachedStrings[0x14d] ?? DecodeString(0x14d, 0x3c67, 4));
        }

        public static string CachedString334()
        {
            return (CachedStrings[0x14e] ?? DecodeString(0x14e, 0x3c6b, 9));
        }

        public static string CachedString335()
        {
            return (CachedStrings[0x14f] ?? DecodeString(0x14f, 0x3c74, 11));
        }

        public static string CachedString336()
        {
            return (CachedStrings[0x150] ?? DecodeString(0x150, 0x3c7f, 14));
        }

        public static string CachedString337()
        {
            return (CachedStrings[0x151] ?? DecodeString(0x151, 0x3c8d, 0x81));
        }

        public static string CachedString338()
        {
            return (CachedStrings[0x152] ?? DecodeString(0x152, 0x3d0e, 0x73));
        }

        public static string CachedString339()
        {
            return (CachedStrings[0x153] ?? DecodeString(0x153, 0x3d81, 0x55));
        }

        /// <summary>
        /// Slot 340 is decimal (0x154). 0x3dd6 + 0x83 (131) = 0x3e59, which CachedString341 writes
        /// as decimal 15961.
        /// </summary>
        public static string CachedString340()
        {
            return (CachedStrings[340] ?? DecodeString(340, 0x3dd6, 0x83));
        }

        /// <summary>
        /// Offset 15961 is 0x3e59. 15961 + 0x69 (105) = 16066 = 0x3ec2, where CachedString342
        /// starts.
        /// </summary>
        public static string CachedString341()
        {
            return (CachedStrings[0x155] ?? DecodeString(0x155, 15961, 0x69));
        }

        public static string CachedString342()
        {
            return (CachedStrings[0x156] ?? DecodeString(0x156, 0x3ec2, 0x6b));
        }

        /// <summary>
        /// Length 0x98 is 152 bytes: 0x3f2d + 0x98 = 0x3fc5, the start of CachedString344.
        /// </summary>
        public static string CachedString343()
        {
            return (CachedStrings[0x157] ?? DecodeString(0x157, 0x3f2d, 0x98));
        }

        public static string CachedString344()
        {
            return (CachedStrings[0x158] ?? DecodeString(0x158, 0x3fc5, 0x5f));
        }

        public static string CachedString345()
        {
            return (CachedStrings[0x159] ?? DecodeString(0x159, 0x4024, 20));
        }

        public static string CachedString346()
        {
            return (CachedStrings[0x15a] ?? DecodeString(0x15a, 0x4038, 7));
        }

        public static string CachedString347()
        {
            return (CachedStrings[0x15b] ?? DecodeString(0x15b, 0x403f, 0x13));
        }

        public static string CachedString348()
        {
            return (CachedStrings[0x15c] ?? DecodeString(0x15c, 0x4052, 7));
        }

        public static string CachedString349()
        {
            return (CachedStrings[0x15d] ?? DecodeString(0x15d, 0x4059, 0x19));
        }

        /// <summary>
        /// Slot 350 is decimal (0x15e). 0x4072 + 0x1a (26) = 0x408c.
        /// </summary>
        public static string CachedString350()
        {
            return (CachedStrings[350] ?? DecodeString(350, 0x4072, 0x1a));
        }

        public static string CachedString351()
        {
            return (CachedStrings[0x15f] ?? DecodeString(0x15f, 0x408c, 20));
        }

        public static string CachedString352()
        {
            return (CachedStrings[0x160] ?? DecodeString(0x160, 0x40a0, 0x1b));
        }

        public static string CachedString353()
        {
            return (CachedStrings[0x161] ?? DecodeString(0x161, 0x40bb, 0x15));
        }

        public static string CachedString354()
        {
            return (CachedStrings[0x162] ?? DecodeString(0x162, 0x40d0, 20));
        }

        public static string CachedString355()
        {
            return (CachedStrings[0x163] ?? DecodeString(0x163, 0x40e4, 0x10));
        }

        public static string CachedString356()
        {
            return (CachedStrings[0x164] ?? DecodeString(0x164, 0x40f4, 0x22));
        }

        public static string CachedString357()
        {
            return (CachedStrings[0x165] ?? DecodeString(0x165, 0x4116, 0x15));
        }

        public static string CachedString358()
        {
            return (CachedStrings[0x166] ?? DecodeString(0x166, 0x412b, 0x2b));
        }

        public static string CachedString359()
        {
            return (CachedStrings[0x167] ?? DecodeString(0x167, 0x4156, 15));
        }

        /// <summary>
        /// Slot 360 is decimal (0x168). 0x4165 + 10 = 0x416f, where the two-byte slice of
        /// CachedString361 begins.
        /// </summary>
        public static string CachedString360()
        {
            return (CachedStrings[360] ?? DecodeString(360, 0x4165, 10));
        }

        public static string CachedString361()
        {
            return (CachedStrings[0x169] ?? DecodeString(0x169, 0x416f, 2));
        }

        public static string CachedString362()
        {
            return (CachedStrings[0x16a] ?? DecodeString(0x16a, 0x4171, 0x17));
        }

        /// <summary>
        /// 0x4188 + 0x88 (136) = 0x4210, the start of CachedString364.
        /// </summary>
        public static string CachedString363()
        {
            return (CachedStrings[0x16b] ?? DecodeString(0x16b, 0x4188, 0x88));
        }

        public static string CachedString364()
        {
            return (CachedStrings[0x16c] ?? DecodeString(0x16c, 0x4210, 0x1b));
        }

        public static string CachedString365()
        {
            return (CachedStrings[0x16d] ?? DecodeString(0x16d, 0x422b, 0x15));
        }

        public static string CachedString366()
        {
            return (CachedStrings[0x16e] ?? DecodeString(0x16e, 0x4240, 0x13));
        }

        /// <summary>
        /// 0x4253 + 0x36 (54) = 0x4289, the offset used by the last accessor.
        /// </summary>
        public static string CachedString367()
        {
            return (CachedStrings[0x16f] ?? DecodeString(0x16f, 0x4253, 0x36));
        }

        /// <summary>
        /// Highest slot, 0x170 = 368, so CachedStrings needs at least 369 entries. Its slice runs
        /// from 0x4289 for 14 bytes to 0x4297, the minimum length EncodedBytes needs for this call
        /// to succeed.
        /// </summary>
        public static string CachedString368()
        {
            return (CachedStrings[0x170] ?? DecodeString(0x170, 0x4289, 14));
        }
    }
}
