using System;

namespace Notifications
{
    /// <summary>
    /// A log entry stamped with the time it happened. Its fields are split on '|', like those of
    /// the records built on it, which append their own fields after these.
    /// </summary>
    class TimedRecord
    {
        const char FIELD_SEPARATOR = '|';
        const string SPEC_MEMBER_NAME_EventTime = "eventTime";

        internal readonly DateTime EventTimeUTC;

        internal TimedRecord(DateTime eventTime)
        {
            this.EventTimeUTC = eventTime.ToUniversalTime();
        }

        internal TimedRecord(string spec)
        {
            foreach (string fieldSpec in spec.Split(new char[] { TimedRecord.FIELD_SEPARATOR }))
            {
                string fieldName;
                string fieldValue;
                if (KeyValueCodec.GetItemNameValuePair(fieldSpec, out fieldName, out fieldValue) && fieldName == SPEC_MEMBER_NAME_EventTime)
                {
                    this.EventTimeUTC = KeyValueCodec.DateTimeForParse(fieldValue);
                }
            }
        }

        virtual internal string Serialize()
        {
            return SPEC_MEMBER_NAME_EventTime + KeyValueCodec.NameValueSeparator + KeyValueCodec.ToParseableString(this.EventTimeUTC);
        }
    }
}
