using System;

namespace Notifications
{
    /// <summary>
    /// One watched web address of a site. Its fields are split on '|' and its text fields are
    /// hex, so its spec never holds the '§' that separates the members of its PageSet.
    /// </summary>
    class Page
    {
        const char FIELD_SEPARATOR = '|';
        const string SPEC_MEMBER_NAME_Id = "id";
        const string SPEC_MEMBER_NAME_Address = "address";
        const string SPEC_MEMBER_NAME_Title = "title";
        const string SPEC_MEMBER_NAME_Enabled = "enabled";
        const string SPEC_MEMBER_NAME_Paused = "paused";
        const string SPEC_MEMBER_NAME_Order = "order";
        const string SPEC_MEMBER_NAME_Created = "created";
        const string SPEC_MEMBER_NAME_Updated = "updated";

        internal int Id;
        /// <summary>
        /// The address checked.
        /// </summary>
        internal string checkEntry = string.Empty;
        internal string Title = string.Empty;
        internal bool Enabled = true;
        internal bool Paused;
        /// <summary>
        /// Negative means no order, which the grid shows blank.
        /// </summary>
        internal int Order = -1;
        internal DateTime Created = DateTime.MinValue;
        /// <summary>
        /// The time of the last successful check.
        /// </summary>
        internal DateTime Updated = DateTime.MinValue;

        internal PageSet m_enclosingPageSet;

        /// <summary>
        /// The site whose page set holds this page.
        /// </summary>
        internal SiteNode Site => this.m_enclosingPageSet?.CurrentSpec;

        internal Page(string spec)
        {
            foreach (string fieldSpec in spec.Split(new char[] { FIELD_SEPARATOR }))
            {
                string fieldName;
                string fieldValue;
                if (KeyValueCodec.GetItemNameValuePair(fieldSpec, out fieldName, out fieldValue))
                {
                    switch (fieldName)
                    {
                        case SPEC_MEMBER_NAME_Id: this.Id = int.Parse(fieldValue); break;
                        case SPEC_MEMBER_NAME_Address: this.checkEntry = KeyValueCodec.FromAsciiHex(fieldValue); break;
                        case SPEC_MEMBER_NAME_Title: this.Title = KeyValueCodec.FromAsciiHex(fieldValue); break;
                        case SPEC_MEMBER_NAME_Enabled: this.Enabled = bool.Parse(fieldValue); break;
                        case SPEC_MEMBER_NAME_Paused: this.Paused = bool.Parse(fieldValue); break;
                        case SPEC_MEMBER_NAME_Order: this.Order = int.Parse(fieldValue); break;
                        case SPEC_MEMBER_NAME_Created: this.Created = KeyValueCodec.DateTimeForParse(fieldValue); break;
                        case SPEC_MEMBER_NAME_Updated: this.Updated = KeyValueCodec.DateTimeForParse(fieldValue); break;
                    }
                }
            }
        }

        internal string GetEntrySpec()
        {
            return string.Join(FIELD_SEPARATOR.ToString(),
                SPEC_MEMBER_NAME_Id + KeyValueCodec.NameValueSeparator + this.Id,
                SPEC_MEMBER_NAME_Address + KeyValueCodec.NameValueSeparator + KeyValueCodec.ToAsciiHex(this.checkEntry),
                SPEC_MEMBER_NAME_Title + KeyValueCodec.NameValueSeparator + KeyValueCodec.ToAsciiHex(this.Title),
                SPEC_MEMBER_NAME_Enabled + KeyValueCodec.NameValueSeparator + this.Enabled,
                SPEC_MEMBER_NAME_Paused + KeyValueCodec.NameValueSeparator + this.Paused,
                SPEC_MEMBER_NAME_Order + KeyValueCodec.NameValueSeparator + this.Order,
                SPEC_MEMBER_NAME_Created + KeyValueCodec.NameValueSeparator + KeyValueCodec.ToParseableString(this.Created),
                SPEC_MEMBER_NAME_Updated + KeyValueCodec.NameValueSeparator + KeyValueCodec.ToParseableString(this.Updated));
        }

        /// <summary>
        /// A paused page stays enabled but is skipped by the watcher.
        /// </summary>
        internal bool IsCheckEnabled()
        {
            return this.Enabled && !this.Paused;
        }
    }
}
