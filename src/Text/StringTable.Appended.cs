/*
 * Gives named, read-only access to table entries 0x171 through 0x21f (369 to 543), 175 accessors
 * in all, each bound to one fixed slot. The static constructor sizes both shared arrays before any
 * accessor can run, and every accessor reads the CachedStrings slot for its index, falling back to
 * DecodeString when that slot is null. Each accessor passes DecodeString its own index, the start
 * 0x4297 and the length 0, so the accessors differ only in name and slot. Indices rise by one from
 * accessor to accessor, with no gap or repeat, and the names follow ordinal, case-sensitive order.
 */
namespace Text
{
    /// <summary>
    /// Entries appended after 368, as the comment on that entry says: each starts at 17047
    /// (0x4297) and is zero bytes long, so every one reads as an empty string and none moves an
    /// offset of the table before it.
    /// </summary>
    internal partial class StringTable
    {
        /// <summary>
        /// Assigns both arrays once, before any accessor runs. The byte block is a blank
        /// placeholder of the table's full length, each byte a space.
        /// </summary>
        static StringTable()
        {
            // The length 0x4297 (17047) equals the start every accessor below passes, so start
            // plus length 0 ends exactly at the array's end: the range is empty but still inside
            // bounds. With that start, any length above 0 would run past the last byte, index
            // 17046.
            EncodedBytes = new byte[0x4297];
            // A new byte array starts with every element 0, and this loop writes each of the 17047
            // elements once, so afterwards no element holds 0.
            for (int i = 0; i < EncodedBytes.Length; i++)
            {
                // The cast turns the char literal into its ASCII code, 0x20, which fits in a byte.
                EncodedBytes[i] = (byte) ' ';
            }
            // One slot for every entry, up to the last one appended below.
            CachedStrings = new string[0x220];
        }

        /// <summary>
        /// The accessors share one pattern: return the slot when it is not null, else return
        /// whatever DecodeString gives for (index, start, length). Slot 0x171, which is 369, is the
        /// lowest any accessor here reads.
        /// </summary>
        public static string ActionLabelName()
        {
            // A new string array holds null in every slot, so the first call of any accessor here
            // always reaches DecodeString. This line only reads the slot and never writes it, so
            // whether later calls are served from CachedStrings depends on DecodeString alone.
            return (CachedStrings[0x171] ?? DecodeString(0x171, 0x4297, 0));
        }

        public static string ActionLabelText()
        {
            return (CachedStrings[0x172] ?? DecodeString(0x172, 0x4297, 0));
        }

        public static string AddButtonText()
        {
            return (CachedStrings[0x173] ?? DecodeString(0x173, 0x4297, 0));
        }

        public static string AddRecipientButtonName()
        {
            return (CachedStrings[0x174] ?? DecodeString(0x174, 0x4297, 0));
        }

        public static string AddRecipientToolTip()
        {
            return (CachedStrings[0x175] ?? DecodeString(0x175, 0x4297, 0));
        }

        public static string AfterMinutesLabelName()
        {
            return (CachedStrings[0x176] ?? DecodeString(0x176, 0x4297, 0));
        }

        public static string AllowanceColumnHeader()
        {
            return (CachedStrings[0x177] ?? DecodeString(0x177, 0x4297, 0));
        }

        public static string AllowanceColumnToolTip()
        {
            return (CachedStrings[0x178] ?? DecodeString(0x178, 0x4297, 0));
        }

        public static string BeforeMinutesLabelName()
        {
            return (CachedStrings[0x179] ?? DecodeString(0x179, 0x4297, 0));
        }

        public static string BrowseCsvFileButtonName()
        {
            return (CachedStrings[0x17a] ?? DecodeString(0x17a, 0x4297, 0));
        }

        public static string BrowseCsvFileToolTip()
        {
            return (CachedStrings[0x17b] ?? DecodeString(0x17b, 0x4297, 0));
        }

        public static string BuiltInSoundError()
        {
            return (CachedStrings[0x17c] ?? DecodeString(0x17c, 0x4297, 0));
        }

        public static string ChildrenToolTipPrefix()
        {
            return (CachedStrings[0x17d] ?? DecodeString(0x17d, 0x4297, 0));
        }

        public static string ChildrenToolTipWord()
        {
            return (CachedStrings[0x17e] ?? DecodeString(0x17e, 0x4297, 0));
        }

        public static string ChooseButtonText()
        {
            return (CachedStrings[0x17f] ?? DecodeString(0x17f, 0x4297, 0));
        }

        public static string ClearEmailServerButtonName()
        {
            return (CachedStrings[0x180] ?? DecodeString(0x180, 0x4297, 0));
        }

        public static string ClearEmailServerButtonText()
        {
            return (CachedStrings[0x181] ?? DecodeString(0x181, 0x4297, 0));
        }

        public static string ClearEmailServerPrompt()
        {
            return (CachedStrings[0x182] ?? DecodeString(0x182, 0x4297, 0));
        }

        public static string ClearEmailServerToolTip()
        {
            return (CachedStrings[0x183] ?? DecodeString(0x183, 0x4297, 0));
        }

        /// <summary>
        /// Offline sorts before Online, so the pair takes slots 0x184 and 0x185 (388 and 389), in
        /// that order.
        /// </summary>
        public static string ClientListOffline()
        {
            return (CachedStrings[0x184] ?? DecodeString(0x184, 0x4297, 0));
        }

        public static string ClientListOnline()
        {
            return (CachedStrings[0x185] ?? DecodeString(0x185, 0x4297, 0));
        }

        public static string CollapsedSymbol()
        {
            return (CachedStrings[0x186] ?? DecodeString(0x186, 0x4297, 0));
        }

        public static string CombinedSeries()
        {
            return (CachedStrings[0x187] ?? DecodeString(0x187, 0x4297, 0));
        }

        public static string CreatedColumnHeader()
        {
            return (CachedStrings[0x188] ?? DecodeString(0x188, 0x4297, 0));
        }

        public static string CreatedColumnToolTip()
        {
            return (CachedStrings[0x189] ?? DecodeString(0x189, 0x4297, 0));
        }

        public static string CsvFileCheckBoxName()
        {
            return (CachedStrings[0x18a] ?? DecodeString(0x18a, 0x4297, 0));
        }

        public static string CsvFileCheckBoxText()
        {
            return (CachedStrings[0x18b] ?? DecodeString(0x18b, 0x4297, 0));
        }

        public static string CsvFileCueText()
        {
            return (CachedStrings[0x18c] ?? DecodeString(0x18c, 0x4297, 0));
        }

        public static string CsvFileTextBoxName()
        {
            return (CachedStrings[0x18d] ?? DecodeString(0x18d, 0x4297, 0));
        }

        public static string CsvFileToolTip()
        {
            return (CachedStrings[0x18e] ?? DecodeString(0x18e, 0x4297, 0));
        }

        public static string DeleteAllRecipientsPrompt()
        {
            return (CachedStrings[0x18f] ?? DecodeString(0x18f, 0x4297, 0));
        }

        public static string DeleteButtonText()
        {
            return (CachedStrings[0x190] ?? DecodeString(0x190, 0x4297, 0));
        }

        public static string DeletePromptSuffix()
        {
            return (CachedStrings[0x191] ?? DecodeString(0x191, 0x4297, 0));
        }

        public static string DeleteRecipientButtonName()
        {
            return (CachedStrings[0x192] ?? DecodeString(0x192, 0x4297, 0));
        }

        public static string DeleteRecipientPrompt()
        {
            return (CachedStrings[0x193] ?? DecodeString(0x193, 0x4297, 0));
        }

        public static string DeleteRecipientToolTip()
        {
            return (CachedStrings[0x194] ?? DecodeString(0x194, 0x4297, 0));
        }

        /// <summary>
        /// Slot 0x195 is 405, which makes this the 37th of the 175 accessors: 405 - 369 + 1 = 37.
        /// </summary>
        public static string Discovered()
        {
            return (CachedStrings[0x195] ?? DecodeString(0x195, 0x4297, 0));
        }

        public static string DiscoveredLegendMessage()
        {
            return (CachedStrings[0x196] ?? DecodeString(0x196, 0x4297, 0));
        }

        public static string DurationColumnHeader()
        {
            return (CachedStrings[0x197] ?? DecodeString(0x197, 0x4297, 0));
        }

        public static string DurationColumnToolTip()
        {
            return (CachedStrings[0x198] ?? DecodeString(0x198, 0x4297, 0));
        }

        public static string EmailActionHeader()
        {
            return (CachedStrings[0x199] ?? DecodeString(0x199, 0x4297, 0));
        }

        /// <summary>
        /// The four numbered parts take consecutive slots, 0x19a through 0x19d (410 to 413),
        /// because their names differ only in the final digit.
        /// </summary>
        public static string EmailFailedPart1()
        {
            return (CachedStrings[0x19a] ?? DecodeString(0x19a, 0x4297, 0));
        }

        public static string EmailFailedPart2()
        {
            return (CachedStrings[0x19b] ?? DecodeString(0x19b, 0x4297, 0));
        }

        public static string EmailFailedPart3()
        {
            return (CachedStrings[0x19c] ?? DecodeString(0x19c, 0x4297, 0));
        }

        public static string EmailFailedPart4()
        {
            return (CachedStrings[0x19d] ?? DecodeString(0x19d, 0x4297, 0));
        }

        public static string EmailHeaderLabelName()
        {
            return (CachedStrings[0x19e] ?? DecodeString(0x19e, 0x4297, 0));
        }

        public static string EmailHeaderLabelText()
        {
            return (CachedStrings[0x19f] ?? DecodeString(0x19f, 0x4297, 0));
        }

        public static string EmailServerNotConfigured()
        {
            return (CachedStrings[0x1a0] ?? DecodeString(0x1a0, 0x4297, 0));
        }

        public static string EmailServerSettingsError()
        {
            return (CachedStrings[0x1a1] ?? DecodeString(0x1a1, 0x4297, 0));
        }

        public static string EmailSettingsButtonName()
        {
            return (CachedStrings[0x1a2] ?? DecodeString(0x1a2, 0x4297, 0));
        }

        public static string EmailSettingsButtonText()
        {
            return (CachedStrings[0x1a3] ?? DecodeString(0x1a3, 0x4297, 0));
        }

        public static string EmailSettingsLabelName()
        {
            return (CachedStrings[0x1a4] ?? DecodeString(0x1a4, 0x4297, 0));
        }

        public static string EmailSettingsLabelText()
        {
            return (CachedStrings[0x1a5] ?? DecodeString(0x1a5, 0x4297, 0));
        }

        public static string EmailSettingsToolTip()
        {
            return (CachedStrings[0x1a6] ?? DecodeString(0x1a6, 0x4297, 0));
        }

        public static string EmailTestBody()
        {
            return (CachedStrings[0x1a7] ?? DecodeString(0x1a7, 0x4297, 0));
        }

        public static string EmailTestFromHost()
        {
            return (CachedStrings[0x1a8] ?? DecodeString(0x1a8, 0x4297, 0));
        }

        public static string EmailTestTitle()
        {
            return (CachedStrings[0x1a9] ?? DecodeString(0x1a9, 0x4297, 0));
        }

        public static string EmptyListButtonName()
        {
            return (CachedStrings[0x1aa] ?? DecodeString(0x1aa, 0x4297, 0));
        }

        public static string EmptyListButtonText()
        {
            return (CachedStrings[0x1ab] ?? DecodeString(0x1ab, 0x4297, 0));
        }

        public static string EmptyListToolTip()
        {
            return (CachedStrings[0x1ac] ?? DecodeString(0x1ac, 0x4297, 0));
        }

        /// <summary>
        /// EnabledColumnCaption comes before EnabledColumnHeader because 'C' sorts before 'H', so
        /// the two take slots 0x1ad and 0x1ae.
        /// </summary>
        public static string EnabledColumnCaption()
        {
            return (CachedStrings[0x1ad] ?? DecodeString(0x1ad, 0x4297, 0));
        }

        public static string EnabledColumnHeader()
        {
            return (CachedStrings[0x1ae] ?? DecodeString(0x1ae, 0x4297, 0));
        }

        public static string EndTimeLabel()
        {
            return (CachedStrings[0x1af] ?? DecodeString(0x1af, 0x4297, 0));
        }

        public static string ExceptionMessagePrefix()
        {
            return (CachedStrings[0x1b0] ?? DecodeString(0x1b0, 0x4297, 0));
        }

        public static string FileExportSaveAs()
        {
            return (CachedStrings[0x1b1] ?? DecodeString(0x1b1, 0x4297, 0));
        }

        /// <summary>
        /// Ordinal order puts uppercase 'S' (0x53) before lowercase 'e' (0x65). That is why
        /// FileExportStarting (0x1b2) sits ahead of FileExportedTitle (0x1b3) even though a
        /// case-blind sort would swap them, and an entry added here has to follow the same rule.
        /// </summary>
        public static string FileExportStarting()
        {
            return (CachedStrings[0x1b2] ?? DecodeString(0x1b2, 0x4297, 0));
        }

        public static string FileExportedTitle()
        {
            return (CachedStrings[0x1b3] ?? DecodeString(0x1b3, 0x4297, 0));
        }

        public static string FirstImageKey()
        {
            return (CachedStrings[0x1b4] ?? DecodeString(0x1b4, 0x4297, 0));
        }

        public static string FirstSiteMarker()
        {
            return (CachedStrings[0x1b5] ?? DecodeString(0x1b5, 0x4297, 0));
        }

        public static string FormatTimeSeriesXAxisLabel()
        {
            return (CachedStrings[0x1b6] ?? DecodeString(0x1b6, 0x4297, 0));
        }

        public static string FormatTimeSeriesYAxisLabel()
        {
            return (CachedStrings[0x1b7] ?? DecodeString(0x1b7, 0x4297, 0));
        }

        public static string IconsColumnCaption()
        {
            return (CachedStrings[0x1b8] ?? DecodeString(0x1b8, 0x4297, 0));
        }

        public static string ImageStreamKey()
        {
            return (CachedStrings[0x1b9] ?? DecodeString(0x1b9, 0x4297, 0));
        }

        public static string LegendName()
        {
            return (CachedStrings[0x1ba] ?? DecodeString(0x1ba, 0x4297, 0));
        }

        public static string MailSubjectFromHost()
        {
            return (CachedStrings[0x1bb] ?? DecodeString(0x1bb, 0x4297, 0));
        }

        public static string MailSubjectPrefix()
        {
            return (CachedStrings[0x1bc] ?? DecodeString(0x1bc, 0x4297, 0));
        }

        public static string MailSubjectSeparator()
        {
            return (CachedStrings[0x1bd] ?? DecodeString(0x1bd, 0x4297, 0));
        }

        public static string MessageDurationPrefix()
        {
            return (CachedStrings[0x1be] ?? DecodeString(0x1be, 0x4297, 0));
        }

        public static string MessageRelationship()
        {
            return (CachedStrings[0x1bf] ?? DecodeString(0x1bf, 0x4297, 0));
        }

        public static string MessageSecondary()
        {
            return (CachedStrings[0x1c0] ?? DecodeString(0x1c0, 0x4297, 0));
        }

        public static string MessageSinceTime()
        {
            return (CachedStrings[0x1c1] ?? DecodeString(0x1c1, 0x4297, 0));
        }

        public static string MinutesText()
        {
            return (CachedStrings[0x1c2] ?? DecodeString(0x1c2, 0x4297, 0));
        }

        /// <summary>
        /// NameColumnHeader, NoRecipientSelected, NoSitesMarker and the names starting with Notify
        /// follow one another as "Na" &lt; "NoR" &lt; "NoS" &lt; "Not", taking slots 0x1c3 through
        /// 0x1c5 and then 0x1c6 onward.
        /// </summary>
        public static string NameColumnHeader()
        {
            return (CachedStrings[0x1c3] ?? DecodeString(0x1c3, 0x4297, 0));
        }

        public static string NoRecipientSelected()
        {
            return (CachedStrings[0x1c4] ?? DecodeString(0x1c4, 0x4297, 0));
        }

        public static string NoSitesMarker()
        {
            return (CachedStrings[0x1c5] ?? DecodeString(0x1c5, 0x4297, 0));
        }

        public static string NotifyCsvFileBrowseTitle()
        {
            return (CachedStrings[0x1c6] ?? DecodeString(0x1c6, 0x4297, 0));
        }

        public static string NotifyCsvFileError()
        {
            return (CachedStrings[0x1c7] ?? DecodeString(0x1c7, 0x4297, 0));
        }

        public static string NotifyEmailCheckBoxName()
        {
            return (CachedStrings[0x1c8] ?? DecodeString(0x1c8, 0x4297, 0));
        }

        public static string NotifyEmailCheckBoxText()
        {
            return (CachedStrings[0x1c9] ?? DecodeString(0x1c9, 0x4297, 0));
        }

        public static string NotifySmsCheckBoxName()
        {
            return (CachedStrings[0x1ca] ?? DecodeString(0x1ca, 0x4297, 0));
        }

        public static string NotifySmsCheckBoxText()
        {
            return (CachedStrings[0x1cb] ?? DecodeString(0x1cb, 0x4297, 0));
        }

        public static string OrderColumnHeader()
        {
            return (CachedStrings[0x1cc] ?? DecodeString(0x1cc, 0x4297, 0));
        }

        public static string OrderColumnToolTip()
        {
            return (CachedStrings[0x1cd] ?? DecodeString(0x1cd, 0x4297, 0));
        }

        public static string PanelMainName()
        {
            return (CachedStrings[0x1ce] ?? DecodeString(0x1ce, 0x4297, 0));
        }

        public static string PausedColumnHeader()
        {
            return (CachedStrings[0x1cf] ?? DecodeString(0x1cf, 0x4297, 0));
        }

        public static string PausedColumnToolTip()
        {
            return (CachedStrings[0x1d0] ?? DecodeString(0x1d0, 0x4297, 0));
        }

        public static string PickerRangeMessage()
        {
            return (CachedStrings[0x1d1] ?? DecodeString(0x1d1, 0x4297, 0));
        }

        public static string RecipientExistsEnd()
        {
            return (CachedStrings[0x1d2] ?? DecodeString(0x1d2, 0x4297, 0));
        }

        public static string RecipientExistsStart()
        {
            return (CachedStrings[0x1d3] ?? DecodeString(0x1d3, 0x4297, 0));
        }

        public static string RecipientFailEnd()
        {
            return (CachedStrings[0x1d4] ?? DecodeString(0x1d4, 0x4297, 0));
        }

        public static string RecipientFailStart()
        {
            return (CachedStrings[0x1d5] ?? DecodeString(0x1d5, 0x4297, 0));
        }

        /// <summary>
        /// These four items take slots 0x1d6 to 0x1d9 (470 to 473), and RecipientListName follows
        /// them at 0x1da.
        /// </summary>
        public static string RecipientListItem1()
        {
            return (CachedStrings[0x1d6] ?? DecodeString(0x1d6, 0x4297, 0));
        }

        public static string RecipientListItem2()
        {
            return (CachedStrings[0x1d7] ?? DecodeString(0x1d7, 0x4297, 0));
        }

        public static string RecipientListItem3()
        {
            return (CachedStrings[0x1d8] ?? DecodeString(0x1d8, 0x4297, 0));
        }

        public static string RecipientListItem4()
        {
            return (CachedStrings[0x1d9] ?? DecodeString(0x1d9, 0x4297, 0));
        }

        public static string RecipientListName()
        {
            return (CachedStrings[0x1da] ?? DecodeString(0x1da, 0x4297, 0));
        }

        public static string RecipientValidStart()
        {
            return (CachedStrings[0x1db] ?? DecodeString(0x1db, 0x4297, 0));
        }

        public static string Restored()
        {
            return (CachedStrings[0x1dc] ?? DecodeString(0x1dc, 0x4297, 0));
        }

        public static string RestoredLegendMessage()
        {
            return (CachedStrings[0x1dd] ?? DecodeString(0x1dd, 0x4297, 0));
        }

        public static string ResultSuccessTitle()
        {
            return (CachedStrings[0x1de] ?? DecodeString(0x1de, 0x4297, 0));
        }

        public static string RuleActionHeader()
        {
            return (CachedStrings[0x1df] ?? DecodeString(0x1df, 0x4297, 0));
        }

        public static string RuleHeaderLabelName()
        {
            return (CachedStrings[0x1e0] ?? DecodeString(0x1e0, 0x4297, 0));
        }

        public static string RuleHeaderLabelText()
        {
            return (CachedStrings[0x1e1] ?? DecodeString(0x1e1, 0x4297, 0));
        }

        public static string SaveTimeSeriesDialogDefaultExtension()
        {
            return (CachedStrings[0x1e2] ?? DecodeString(0x1e2, 0x4297, 0));
        }

        public static string SaveTimeSeriesDialogDefaultFilename()
        {
            return (CachedStrings[0x1e3] ?? DecodeString(0x1e3, 0x4297, 0));
        }

        public static string SaveTimeSeriesDialogErrorMessage2()
        {
            return (CachedStrings[0x1e4] ?? DecodeString(0x1e4, 0x4297, 0));
        }

        public static string SaveTimeSeriesDialogSubtitle()
        {
            return (CachedStrings[0x1e5] ?? DecodeString(0x1e5, 0x4297, 0));
        }

        public static string SaveTimeSeriesDialogTextFileFilter()
        {
            return (CachedStrings[0x1e6] ?? DecodeString(0x1e6, 0x4297, 0));
        }

        public static string SaveTimeSeriesDialogTitle()
        {
            return (CachedStrings[0x1e7] ?? DecodeString(0x1e7, 0x4297, 0));
        }

        public static string SaveTimeSeriesExceptionReason()
        {
            return (CachedStrings[0x1e8] ?? DecodeString(0x1e8, 0x4297, 0));
        }

        public static string SaveTimeSeriesFormatHeadings()
        {
            return (CachedStrings[0x1e9] ?? DecodeString(0x1e9, 0x4297, 0));
        }

        public static string SaveTimeSeriesHeaderDisruptions()
        {
            return (CachedStrings[0x1ea] ?? DecodeString(0x1ea, 0x4297, 0));
        }

        public static string SecondImageKey()
        {
            return (CachedStrings[0x1eb] ?? DecodeString(0x1eb, 0x4297, 0));
        }

        /// <summary>
        /// SelectAllCheckBoxToolTip (0x1ee) comes before SelectAllToolTip (0x1ef) because, after
        /// the shared "SelectAll", 'C' sorts before 'T'.
        /// </summary>
        public static string SelectAllCheckBoxName()
        {
            return (CachedStrings[0x1ec] ?? DecodeString(0x1ec, 0x4297, 0));
        }

        public static string SelectAllCheckBoxText()
        {
            return (CachedStrings[0x1ed] ?? DecodeString(0x1ed, 0x4297, 0));
        }

        public static string SelectAllCheckBoxToolTip()
        {
            return (CachedStrings[0x1ee] ?? DecodeString(0x1ee, 0x4297, 0));
        }

        public static string SelectAllToolTip()
        {
            return (CachedStrings[0x1ef] ?? DecodeString(0x1ef, 0x4297, 0));
        }

        public static string Separator()
        {
            return (CachedStrings[0x1f0] ?? DecodeString(0x1f0, 0x4297, 0));
        }

        public static string SeparatorName()
        {
            return (CachedStrings[0x1f1] ?? DecodeString(0x1f1, 0x4297, 0));
        }

        public static string SetRecipientsButtonName()
        {
            return (CachedStrings[0x1f2] ?? DecodeString(0x1f2, 0x4297, 0));
        }

        public static string SetRecipientsToolTip()
        {
            return (CachedStrings[0x1f3] ?? DecodeString(0x1f3, 0x4297, 0));
        }

        public static string SiteToolTipPrefix()
        {
            return (CachedStrings[0x1f4] ?? DecodeString(0x1f4, 0x4297, 0));
        }

        public static string SiteTransitionRuleControlName()
        {
            return (CachedStrings[0x1f5] ?? DecodeString(0x1f5, 0x4297, 0));
        }

        public static string SortKeySeparator()
        {
            return (CachedStrings[0x1f6] ?? DecodeString(0x1f6, 0x4297, 0));
        }

        public static string SoundFileErrorPrefix()
        {
            return (CachedStrings[0x1f7] ?? DecodeString(0x1f7, 0x4297, 0));
        }

        public static string SoundFileErrorSuffix()
        {
            return (CachedStrings[0x1f8] ?? DecodeString(0x1f8, 0x4297, 0));
        }

        public static string SoundPlayFailed()
        {
            return (CachedStrings[0x1f9] ?? DecodeString(0x1f9, 0x4297, 0));
        }

        public static string StartBeforeMinDateMessage()
        {
            return (CachedStrings[0x1fa] ?? DecodeString(0x1fa, 0x4297, 0));
        }

        /// <summary>
        /// StartTimeLabel (0x1fb) comes before Started (0x1fc) by the same case-sensitive rule: 'T'
        /// (0x54) sorts before 'e' (0x65) after the shared "Start".
        /// </summary>
        public static string StartTimeLabel()
        {
            return (CachedStrings[0x1fb] ?? DecodeString(0x1fb, 0x4297, 0));
        }

        public static string Started()
        {
            return (CachedStrings[0x1fc] ?? DecodeString(0x1fc, 0x4297, 0));
        }

        public static string StartedLegendMessage()
        {
            return (CachedStrings[0x1fd] ?? DecodeString(0x1fd, 0x4297, 0));
        }

        public static string StatusColumnHeader()
        {
            return (CachedStrings[0x1fe] ?? DecodeString(0x1fe, 0x4297, 0));
        }

        /// <summary>
        /// StatusDown is at 0x1ff and StatusUp at 0x203. They are not adjacent because the three
        /// StatusToolTip names sort between "StatusD" and "StatusU" and take 0x200 to 0x202.
        /// </summary>
        public static string StatusDown()
        {
            return (CachedStrings[0x1ff] ?? DecodeString(0x1ff, 0x4297, 0));
        }

        public static string StatusToolTipFirstLine()
        {
            return (CachedStrings[0x200] ?? DecodeString(0x200, 0x4297, 0));
        }

        public static string StatusToolTipSecondLine()
        {
            return (CachedStrings[0x201] ?? DecodeString(0x201, 0x4297, 0));
        }

        public static string StatusToolTipThirdLine()
        {
            return (CachedStrings[0x202] ?? DecodeString(0x202, 0x4297, 0));
        }

        public static string StatusUp()
        {
            return (CachedStrings[0x203] ?? DecodeString(0x203, 0x4297, 0));
        }

        public static string Stopped()
        {
            return (CachedStrings[0x204] ?? DecodeString(0x204, 0x4297, 0));
        }

        public static string StoppedLegendMessage()
        {
            return (CachedStrings[0x205] ?? DecodeString(0x205, 0x4297, 0));
        }

        public static string Suspended()
        {
            return (CachedStrings[0x206] ?? DecodeString(0x206, 0x4297, 0));
        }

        public static string SuspendedLegendMessage()
        {
            return (CachedStrings[0x207] ?? DecodeString(0x207, 0x4297, 0));
        }

        public static string TestButtonText()
        {
            return (CachedStrings[0x208] ?? DecodeString(0x208, 0x4297, 0));
        }

        public static string TestCsvFileButtonName()
        {
            return (CachedStrings[0x209] ?? DecodeString(0x209, 0x4297, 0));
        }

        public static string TestCsvFileToolTip()
        {
            return (CachedStrings[0x20a] ?? DecodeString(0x20a, 0x4297, 0));
        }

        public static string TestRecipientButtonName()
        {
            return (CachedStrings[0x20b] ?? DecodeString(0x20b, 0x4297, 0));
        }

        public static string TestRecipientToolTip()
        {
            return (CachedStrings[0x20c] ?? DecodeString(0x20c, 0x4297, 0));
        }

        /// <summary>
        /// TextFileDefaultExt and TextFileFilter take 0x20d and 0x20e, since "D" sorts before "F"
        /// after the shared prefix.
        /// </summary>
        public static string TextFileDefaultExt()
        {
            return (CachedStrings[0x20d] ?? DecodeString(0x20d, 0x4297, 0));
        }

        public static string TextFileFilter()
        {
            return (CachedStrings[0x20e] ?? DecodeString(0x20e, 0x4297, 0));
        }

        public static string ThumbnailToolTip()
        {
            return (CachedStrings[0x20f] ?? DecodeString(0x20f, 0x4297, 0));
        }

        /// <summary>
        /// "TimeS" sorts before "Times", again uppercase first, so TimeSpanMidText (0x210) precedes
        /// TimestampedBy (0x211).
        /// </summary>
        public static string TimeSpanMidText()
        {
            return (CachedStrings[0x210] ?? DecodeString(0x210, 0x4297, 0));
        }

        public static string TimestampedBy()
        {
            return (CachedStrings[0x211] ?? DecodeString(0x211, 0x4297, 0));
        }

        public static string TitleColumnHeader()
        {
            return (CachedStrings[0x212] ?? DecodeString(0x212, 0x4297, 0));
        }

        public static string TitleColumnToolTip()
        {
            return (CachedStrings[0x213] ?? DecodeString(0x213, 0x4297, 0));
        }

        public static string ToolTipTimeSeriesXAxisLabel()
        {
            return (CachedStrings[0x214] ?? DecodeString(0x214, 0x4297, 0));
        }

        public static string ToolTipTimeSeriesYAxisLabel()
        {
            return (CachedStrings[0x215] ?? DecodeString(0x215, 0x4297, 0));
        }

        public static string TriggerAfterLabelName()
        {
            return (CachedStrings[0x216] ?? DecodeString(0x216, 0x4297, 0));
        }

        public static string TriggerAfterName()
        {
            return (CachedStrings[0x217] ?? DecodeString(0x217, 0x4297, 0));
        }

        public static string TriggerBeforeLabelName()
        {
            return (CachedStrings[0x218] ?? DecodeString(0x218, 0x4297, 0));
        }

        public static string TriggerBeforeName()
        {
            return (CachedStrings[0x219] ?? DecodeString(0x219, 0x4297, 0));
        }

        public static string TriggerLabelText()
        {
            return (CachedStrings[0x21a] ?? DecodeString(0x21a, 0x4297, 0));
        }

        public static string Undiscovered()
        {
            return (CachedStrings[0x21b] ?? DecodeString(0x21b, 0x4297, 0));
        }

        public static string UndiscoveredLegendMessage()
        {
            return (CachedStrings[0x21c] ?? DecodeString(0x21c, 0x4297, 0));
        }

        public static string Unrestored()
        {
            return (CachedStrings[0x21d] ?? DecodeString(0x21d, 0x4297, 0));
        }

        public static string UpdatedColumnHeader()
        {
            return (CachedStrings[0x21e] ?? DecodeString(0x21e, 0x4297, 0));
        }

        /// <summary>
        /// 0x21f is 543, the last index of the 0x220 (544) slots the static constructor allocates.
        /// An entry added after it needs that array length raised too, or the slot read for index
        /// 0x220 throws IndexOutOfRangeException. It also needs a start and length that stay within
        /// the 17047 bytes of EncodedBytes.
        /// </summary>
        public static string UpdatedColumnToolTip()
        {
            return (CachedStrings[0x21f] ?? DecodeString(0x21f, 0x4297, 0));
        }
    }
}
