/*
 * Holds a set of monitored pages with its settings, and turns that set into separator-delimited
 * name/value text and back. It also defines small timed-entry and label types used alongside it. A
 * PageSet is built either empty, stamped with the current time, or by parsing a string in the form
 * ToSettingsString writes. Pages should be added through AddSite so each one keeps a reference
 * back to its set. ITimedEntry orders entries by start time and then by end time.
 * AvailabilityRecord extends its base record's text with one availability flag, and ActivityLabels
 * maps ChunkSlot values to display strings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Text;

namespace Notifications
{
    class PageSet
    {
        // constants
        const char MEMBER_SEPARATOR = '§'; // infrequent char to separate members
        const string SPEC_MEMBER_NAME_Timestamp = "timestamp";
        const string SPEC_MEMBER_NAME_SiteSpec = "siteSpec";
        const string SPEC_MEMBER_NAME_SitesPingableLimit = "sitesPingableLimit";

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        internal SiteNode CurrentSpec;

        /// <summary>
        /// Stays DateTime.MinValue when the set is built from a string that has no timestamp
        /// member; only the parameterless constructor sets it to the current time.
        /// </summary>
        internal DateTime Timestamp = DateTime.MinValue;

        internal List<Page> Pages = new List<Page>();

        /// <summary>
        /// Number of sites that may be pinged. The parsing constructor replaces a value of zero or
        /// less with the page count, but never with less than one.
        /// </summary>
        internal int SitesPingableLimit = 1; // default

        internal PageSet()
        {
            this.Timestamp = DateTime.Now;
        }

        /// <summary>
        /// Ticks of Timestamp as a decimal string, counted in 100-nanosecond intervals since
        /// DateTime.MinValue.
        /// </summary>
        internal string TimestampTicks()
        {
            return this.Timestamp.Ticks.ToString();
        }

        /// <summary>
        /// Builds a summary string: the limit as a name/value pair, then the checkEntry of each
        /// page whose check is enabled, with FirstSiteMarker before the first one and
        /// CachedString33 between later ones. NoSitesMarker is appended when no page is enabled,
        /// and pages with checks off are skipped entirely.
        /// </summary>
        internal string Serialize()
        {
            string sData = string.Empty;

            sData += SPEC_MEMBER_NAME_SitesPingableLimit + KeyValueCodec.NameValueSeparator + this.SitesPingableLimit;

            int nextIndex = 0;
            foreach (Page site in Pages)
            {
                if (site.IsCheckEnabled())
                {
                    // Example: three enabled pages A, B and C give the limit, FirstSiteMarker, A,
                    // CachedString33, B, CachedString33, C.
                    if (nextIndex == 0) { sData += StringTable.FirstSiteMarker(); } else if (nextIndex > 0) { sData += StringTable.CachedString33(); }
                    nextIndex++;

                    sData += site.checkEntry;
                }
            }

            if (nextIndex == 0) { sData += StringTable.NoSitesMarker(); }

            return sData;
        }

        internal bool HasPingableSite()
        {
            // True as soon as any page has its check enabled; false for an empty list.
            return null != this.Pages.Find(item => { return item.IsCheckEnabled(); });
        }

        /// <summary>
        /// Parses the §-separated name/value members that ToSettingsString writes. Unknown names
        /// and items that GetItemNameValuePair rejects are ignored. Each siteSpec adds one page in
        /// order, and a later timestamp or limit overrides an earlier one. A non-numeric limit
        /// makes int.Parse throw.
        /// </summary>
        internal PageSet(string m)
        {
            foreach (string memberSpec in m.Split(new char[] { PageSet.MEMBER_SEPARATOR }))
            {
                string memberItemName;
                string memberItemValue;
                if (KeyValueCodec.GetItemNameValuePair(memberSpec, out memberItemName, out memberItemValue))
                {
                    if (memberItemName == SPEC_MEMBER_NAME_Timestamp)
                    {
                        Timestamp = KeyValueCodec.DateTimeForParse(memberItemValue);
                    }
                    else if (memberItemName == SPEC_MEMBER_NAME_SiteSpec)
                    {
                        // Goes through AddSite so the new page gets its back reference to this
                        // set.
                        AddSite(new Page(memberItemValue));
                    }
                    else if (memberItemName == SPEC_MEMBER_NAME_SitesPingableLimit)
                    {
                        SitesPingableLimit = int.Parse(memberItemValue);
                    }
                }
            }
            // Example: a stored limit of 0 with three pages becomes 3; with no pages it becomes 1.
            if (SitesPingableLimit <= 0)
            {
                SitesPingableLimit = Math.Max(1, Pages.Count);
            }
        }

        /// <summary>
        /// Writes the timestamp first, then one siteSpec member per page whether or not its check
        /// is enabled, then the limit, all joined by MEMBER_SEPARATOR, which the parsing
        /// constructor splits on.
        /// </summary>
        internal string ToSettingsString()
        {
            string sData = string.Empty;
            sData += SPEC_MEMBER_NAME_Timestamp + KeyValueCodec.NameValueSeparator + KeyValueCodec.ToParseableString(this.Timestamp);

            foreach (Page site in Pages)
            {
                sData += MEMBER_SEPARATOR + SPEC_MEMBER_NAME_SiteSpec + KeyValueCodec.NameValueSeparator + site.GetEntrySpec();
            }

            sData += MEMBER_SEPARATOR + SPEC_MEMBER_NAME_SitesPingableLimit + KeyValueCodec.NameValueSeparator + this.SitesPingableLimit;

            return sData;
        }

        /// <summary>
        /// Use this rather than Pages.Add, so each Page gets its back reference to the enclosing
        /// set.
        /// </summary>
        internal void AddSite(Page site)
        {
            site.m_enclosingPageSet = this;
            this.Pages.Add(site);
        }
    }

    class ITimedEntry : IComparable
    {
        /// <summary>
        /// Both bounds stay DateTime.MinValue when the parameterless constructor is used.
        /// </summary>
        protected DateTime startTime = DateTime.MinValue;
        protected DateTime endTime = DateTime.MinValue;

        internal ITimedEntry()
        {
        }

        internal ITimedEntry(DateTime start, DateTime end)
        {
            this.startTime = start;
            this.endTime = end;
        }

        internal DateTime StartTime()
        {
            return this.startTime;
        }

        internal DateTime EndTime()
        {
            return this.endTime;
        }

        internal string ToSettingsString()
        {
            // Formats both bounds with DateTime.ToString, so the text follows the current
            // culture's date format.
            return StringTable.StartTimeLabel() + this.startTime.ToString() + StringTable.EndTimeLabel() + this.endTime.ToString();
        }

        /// <summary>
        /// Orders by start time, then by end time. Example: start 09:00 and end 10:00 compared with
        /// start 09:00 and end 11:00 returns -1. Null, or any object that is not an ITimedEntry,
        /// compares as equal (0).
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 0;

            ITimedEntry eec = obj as ITimedEntry;
            if (eec != null)
            {
                if (this.startTime > eec.startTime)
                {
                    result = 1;
                }
                else if (this.startTime < eec.startTime)
                {
                    result = -1;
                }
                else if (this.endTime > eec.endTime)
                {
                    result = 1;
                }
                else if (this.endTime < eec.endTime)
                {
                    result = -1;
                }
            }

            return result;
        }
    }

    internal static class ActivityLabels
    {
        /// <summary>
        /// Extension method on ChunkSlot; any value not listed below yields an empty string.
        /// </summary>
        internal static string DisplayString(this ChunkSlot e)
        {
            switch (e)
            {
                case ChunkSlot.Undiscovered:
                    return StringTable.Undiscovered();
                case ChunkSlot.Discovered:
                    return StringTable.Discovered();
                case ChunkSlot.Started:
                    return StringTable.Started();
                case ChunkSlot.Restored:
                    return StringTable.Restored();
                case ChunkSlot.Stopped:
                    return StringTable.Stopped();
                case ChunkSlot.Suspended:
                    return StringTable.Suspended();
                case ChunkSlot.Unrestored:
                    return StringTable.Unrestored();
                default:
                    return string.Empty;
            }
        }
    }
}

namespace Alerts.Actions
{
    using Notifications;

    class AvailabilityRecord : TimedRecord
    {
        const char FIELD_SEPARATOR = '|';
        const string SPEC_MEMBER_NAME_SrvrNetAvail = "Available";

        /// <summary>
        /// Stays false when the parsed spec has no Available field.
        /// </summary>
        readonly bool m_srvrNetAvail;

        internal bool IsAvailable()
        {
            return this.m_srvrNetAvail;
        }

        internal AvailabilityRecord(DateTime dt, bool srvrNetAvail) : base(dt)
        {
            this.m_srvrNetAvail = srvrNetAvail;
        }

        /// <summary>
        /// The base record parses the same spec first. This constructor then scans the |-separated
        /// fields and stops at the first Available field. A value bool.Parse cannot read throws
        /// FormatException.
        /// </summary>
        internal AvailabilityRecord(string existingLevelMarkEventSpec) : base(existingLevelMarkEventSpec)
        {
            foreach (string fieldSpec in existingLevelMarkEventSpec.Split(new char[] { AvailabilityRecord.FIELD_SEPARATOR }))
            {
                string fieldName;
                string fieldValue;
                if (KeyValueCodec.GetItemNameValuePair(fieldSpec, out fieldName, out fieldValue))
                {
                    if (fieldName == AvailabilityRecord.SPEC_MEMBER_NAME_SrvrNetAvail)
                    {
                        this.m_srvrNetAvail = bool.Parse(fieldValue);
                        return;
                    }
                }
            }
        }

        override internal string Serialize()
        {
            // Appends the flag after the base fields. bool.ToString writes True or False, which
            // bool.Parse in the string constructor accepts.
            return base.Serialize() + FIELD_SEPARATOR + SPEC_MEMBER_NAME_SrvrNetAvail + KeyValueCodec.NameValueSeparator + this.IsAvailable().ToString();
        }
    }

    class Activity : ITimedEntry
    {
        internal ChunkSlot Kind;
        internal string Note = string.Empty;

        internal Activity(DateTime start, DateTime end, ChunkSlot kind) : base(start, end)
        {
            this.Kind = kind;
        }
    }
}
