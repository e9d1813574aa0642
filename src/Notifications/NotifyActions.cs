/*
 * Defines what happens when a monitored item changes between up and down. A TransitionRuleSettings
 * holds two time thresholds and at most one action of each kind, and its Notify runs every enabled
 * action with a description, the old state's time, the new state and how long the old state
 * lasted. The actions derive from NotifyAction and either log a line, show a tray balloon tip,
 * play a sound, or send email over SMTP. Settings persist as nested name/value strings, each level
 * joined by its own character ('±' for rules, '¿' for action fields, '»' for recipient fields) so
 * inner specs survive the outer split. Copy and Clone depend on the parsing constructors reading
 * exactly what Serialize and BuildSettings write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Media;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using Text;
using Alerts.Actions;

namespace Notifications
{
    class TransitionRuleSettings
    {
        #region Instance members

        /// <summary>
        /// TimeSpan.MinValue marks a time that has not been set; HasBothTimes and Serialize both
        /// depend on that marker.
        /// </summary>
        internal TimeSpan OldStateTime = TimeSpan.MinValue;
        internal TimeSpan NewStateTime = TimeSpan.MinValue;

        /// <summary>
        /// At most one action of each kind. The parsing constructor keeps the last one it finds for
        /// each kind.
        /// </summary>
        internal FailureOption TrayAction;
        internal SuccessOption HistoryLogAction;
        internal FileOption SoundAction;
        internal SiteDefinition EmailAction;

        /// <summary>
        /// Checks if both times are set.
        /// </summary>
        /// <returns></returns>
        internal bool HasBothTimes()
        {
            return ((OldStateTime > TimeSpan.MinValue)
                 && (NewStateTime > TimeSpan.MinValue)
                   );
        }

        /// <summary>
        /// List of all NotifyAction subclasses this TransitionRuleSettings has defined.
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<NotifyAction> EnumerateActions()
        {
            // Order matters: Notify and Serialize both follow it, so the log line is written
            // before the tray tip, the sound and the email.
            if (this.HistoryLogAction != null) { yield return this.HistoryLogAction; }
            if (this.TrayAction != null) { yield return this.TrayAction; }
            if (this.SoundAction != null) { yield return this.SoundAction; }
            if (this.EmailAction != null) { yield return this.EmailAction; }
        }

        /// <summary>
        /// A rule fires only when both thresholds are set and at least one action is enabled.
        /// </summary>
        internal bool IsArmed()
        {
            return ((this.HasBothTimes()) &&
                    (this.HasEnabledAction())
            );
        }

        internal bool HasEnabledAction()
        {
            // Email counts only when it also has at least one recipient, though that recipient
            // need not be active. A rule can therefore be armed while its email Notify finds
            // nobody to send to.
            return    ((this.HistoryLogAction != null) && this.HistoryLogAction.Enabled)
                   || ((this.TrayAction != null) && this.TrayAction.Enabled)
                   || ((this.SoundAction != null) && this.SoundAction.Enabled)
                   || ((this.EmailAction != null) && this.EmailAction.Enabled && (this.EmailAction.Recipients.Count > 0))
                    ;
        }

        /// <summary>
        /// Runs the enabled actions one after another on the calling thread. Sound playback and
        /// SMTP sends are synchronous, so later actions wait for them.
        /// </summary>
        internal void Notify(string desc, System.DateTime oldStateTime, bool newStateIsUp, TimeSpan oldStateTimeSpanInStatus)
        {
            foreach (NotifyAction na in this.EnumerateActions())
            {
                if (na.Enabled)
                {
                    na.Notify(desc, oldStateTime, newStateIsUp, oldStateTimeSpanInStatus);
                }
            }
        }

        #endregion

        #region Instance Reading and Writing members

        private const char MEMBER_SEPARATOR = '±';  // unusual char to separate members , 100% distinct from ItemSeparator
        private const string SPEC_MEMBER_NAME_OldStateTimeSpec = "oldStateTime";
        private const string SPEC_MEMBER_NAME_NewStateTimeSpec = "newStateTime";
        private const string SPEC_MEMBER_NAME_NotificationsList = "notifyAction";

        internal TransitionRuleSettings()
        {
        }

        /// <summary>
        /// Unknown member names and unknown action kinds (where Parse returns null) are skipped, so
        /// any member missing from the spec keeps its default.
        /// </summary>
        internal TransitionRuleSettings(string sNotifyChannelSpec)
        {
            // Splits on MEMBER_SEPARATOR, the character Serialize joins with.
            foreach (string memberSpec in sNotifyChannelSpec.Split(new char[] { TransitionRuleSettings.MEMBER_SEPARATOR }))
            {
                string memberItemName;
                string memberItemValue;
                if (KeyValueCodec.GetItemNameValuePair(memberSpec, out memberItemName, out memberItemValue))
                {
                    if (memberItemName == SPEC_MEMBER_NAME_OldStateTimeSpec)
                    {
                        // A missing time stays TimeSpan.MinValue, meaning unset.
                        OldStateTime = KeyValueCodec.ToTimeSpanForm(memberItemValue);
                    }
                    else if (memberItemName == SPEC_MEMBER_NAME_NewStateTimeSpec)
                    {
                        NewStateTime = KeyValueCodec.ToTimeSpanForm(memberItemValue);
                    }
                    else if (memberItemName == SPEC_MEMBER_NAME_NotificationsList)
                    {
                        // The value is itself a kind-name and settings pair; Parse picks the
                        // subclass from the kind name.
                        NotifyAction ni = NotifyAction.Parse(memberItemValue);
                        if (ni != null)
                        {
                            FailureOption tna;
                            SuccessOption hla;
                            FileOption psa;
                            SiteDefinition ea;
                            // The as-chain puts the parsed action into the matching slot; a second
                            // action of the same kind replaces the first.
                            if ((tna = ni as FailureOption) != null)
                            {
                                TrayAction = tna;
                            }
                            else if ((hla = ni as SuccessOption) != null)
                            {
                                HistoryLogAction = hla;
                            }
                            else if ((psa = ni as FileOption) != null)
                            {
                                SoundAction = psa;
                            }
                            else if ((ea = ni as SiteDefinition) != null)
                            {
                                EmailAction = ea;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Times below TimeSpan.Zero, including the MinValue marker, are left out, so a reparsed
        /// rule sees them as unset. MEMBER_SEPARATOR goes only between members, never before the
        /// first.
        /// </summary>
        internal string Serialize()
        {
            string sData = string.Empty;

            if (this.OldStateTime >= TimeSpan.Zero)
            {
                sData += SPEC_MEMBER_NAME_OldStateTimeSpec + KeyValueCodec.NameValueSeparator + KeyValueCodec.FromTimeSpanForm(this.OldStateTime);
            }
            if (this.NewStateTime >= TimeSpan.Zero)
            {
                if (!string.IsNullOrEmpty(sData)) { sData += MEMBER_SEPARATOR; }
                sData += SPEC_MEMBER_NAME_NewStateTimeSpec + KeyValueCodec.NameValueSeparator + KeyValueCodec.FromTimeSpanForm(this.NewStateTime);
            }

            foreach (NotifyAction na in this.EnumerateActions())
            {
                // Example: a rule with both times and only a log action serializes as the old
                // time, '±', the new time, '±', then the log action's notifyAction spec.
                if (!string.IsNullOrEmpty(sData)) { sData += MEMBER_SEPARATOR; }
                sData += SPEC_MEMBER_NAME_NotificationsList + KeyValueCodec.NameValueSeparator + na.ToSettingsString();
            }

            return sData;
        }

        /// <summary>
        /// Makes an independent copy by serializing and parsing again, so each action becomes a new
        /// instance. Anything Serialize leaves out does not reach the copy, and the email password
        /// passes through Encrypt and then Decrypt.
        /// </summary>
        internal TransitionRuleSettings Copy()
        {
            string cloneThis = this.Serialize();

            TransitionRuleSettings clone = new TransitionRuleSettings(cloneThis);

            return clone;
        }

        #endregion
    }

    abstract class NotifyAction
    {
        /// <summary>
        /// Protected so subclasses split and join their own fields on the same character that the
        /// base constructor splits on.
        /// </summary>
        protected const char ItemSeparator = '¿'; // infrequent char to separate fields
        private const string SPECVAR__enabled = "enabled";

        abstract internal string KindName();
        abstract internal void Notify(string desc, System.DateTime oldStateTime, bool newStateIsUp, TimeSpan oldStateTimeSpanInStatus);

        /// <summary>
        /// Defaults to true, and stays true when a parsed spec has no enabled field.
        /// </summary>
        internal bool Enabled = true;

        internal NotifyAction()
        {
        }

        /// <summary>
        /// Prefixes the subclass's kind name so Parse can choose the class; BuildSettings on its
        /// own lacks that prefix.
        /// </summary>
        internal string ToSettingsString()
        {
            return KindName() + KeyValueCodec.NameValueSeparator + BuildSettings();
        }

        /// <summary>
        /// Returns null when the spec has no name/value pair or when the kind name matches none of
        /// the four ActionName constants.
        /// </summary>
        internal static NotifyAction Parse(string spec)
        {
            NotifyAction na = null;

            string className, classInstanceSpec;

            if (KeyValueCodec.GetItemNameValuePair(spec, out className, out classInstanceSpec))
            {
                if (className == SuccessOption.ActionName)
                {
                    na = new SuccessOption(classInstanceSpec);
                }
                else if (className == FailureOption.ActionName)
                {
                    na = new FailureOption(classInstanceSpec);
                }
                else if (className == FileOption.ActionName)
                {
                    na = new FileOption(classInstanceSpec);
                }
                else if (className == SiteDefinition.ActionName)
                {
                    na = new SiteDefinition(classInstanceSpec);
                }
            }

            return na;
        }

        /// <summary>
        /// Subclasses call this first and append their own fields after ItemSeparator, so the
        /// enabled field always comes first.
        /// </summary>
        virtual internal string BuildSettings()
        {
            return string.Empty + SPECVAR__enabled + KeyValueCodec.NameValueSeparator + this.Enabled.ToString();
        }

        /// <summary>
        /// Reads only the enabled field; subclass constructors split the same spec again for their
        /// own fields. A value other than true or false, in any letter case, makes bool.Parse
        /// throw.
        /// </summary>
        internal NotifyAction(string specs)
        {
            foreach (string fieldSpec in specs.Split(new char[] { ItemSeparator }))
            {
                string fieldName;
                string fieldValue;
                if (KeyValueCodec.GetItemNameValuePair(fieldSpec, out fieldName, out fieldValue))
                {
                    if (fieldName == SPECVAR__enabled)
                    {
                        Enabled = bool.Parse(fieldValue);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds a fresh instance of the same subclass from BuildSettings; a subclass other than
        /// the four listed gives null.
        /// </summary>
        internal NotifyAction Clone()
        {
            NotifyAction clone = null;

            string cloneThis = this.BuildSettings();

            if (this is SuccessOption)
            {
                clone = new SuccessOption(cloneThis);
            }
            else if (this is FailureOption)
            {
                clone = new FailureOption(cloneThis);
            }
            else if (this is FileOption)
            {
                clone = new FileOption(cloneThis);
            }
            else if (this is SiteDefinition)
            {
                clone = new SiteDefinition(cloneThis);
            }

            return clone;
        }

        /// <summary>
        /// The base action has nothing to check; FileOption and SiteDefinition override this.
        /// </summary>
        virtual internal bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Composes the text shared by the log, tray and email actions from StringTable pieces: the
        /// description, the new state, and when the old state began.
        /// </summary>
        protected string BuildMessage(string desc, System.DateTime oldStateTime, bool newStateIsUp, TimeSpan oldStateTimeSpanInStatus)
        {
            string newMsg = StringTable.CachedString313() + desc + StringTable.MessageRelationship() + (newStateIsUp ? StringTable.StatusUp() : StringTable.StatusDown()) + StringTable.MessageSinceTime() + DateFormatter.DateTimeFormattedShort(oldStateTime);
            // The secondary clause names the old state, which is the opposite of the new one. It
            // is added only when DurationFormatter judges the duration meaningful.
            if (DurationFormatter.TimeSpanMeaningful(oldStateTimeSpanInStatus))
            {
                newMsg += StringTable.MessageSecondary() + (newStateIsUp ? StringTable.StatusDown() : StringTable.StatusUp()) + StringTable.MessageDurationPrefix() + DurationFormatter.TimeSpanFormatted(oldStateTimeSpanInStatus);
            }
            newMsg += StringTable.CachedString100();
            return newMsg;
        }
    }

    class Recipient
    {
        /// <summary>
        /// Differs from NotifyAction.ItemSeparator, so a recipient spec nested inside an email
        /// action's fields stays whole when the action's spec is split.
        /// </summary>
        private const char SEPARATOR = '»';
        private const string SPECVAR__enabled = "enabled";
        private const string SPEC_MEMBER_NAME_Address = "address";

        internal bool Enabled = true;

        /// <summary>
        /// Held as plain text in memory; the settings string stores it through ToAsciiHex, and the
        /// constructor reads it back with FromAsciiHex.
        /// </summary>
        internal string Address = string.Empty;

        internal Recipient()
        {
        }

        /// <summary>
        /// Unknown fields are ignored. A missing address stays empty, and a missing enabled flag
        /// stays true.
        /// </summary>
        internal Recipient(string specs)
        {
            foreach (string fieldSpec in specs.Split(new char[] { SEPARATOR }))
            {
                string fieldName;
                string fieldValue;
                if (KeyValueCodec.GetItemNameValuePair(fieldSpec, out fieldName, out fieldValue))
                {
                    if (fieldName == SPECVAR__enabled)
                    {
                        Enabled = bool.Parse(fieldValue);
                    }
                    else if (fieldName == SPEC_MEMBER_NAME_Address)
                    {
                        Address = KeyValueCodec.FromAsciiHex(fieldValue);
                    }
                }
            }
        }

        internal string ToSettingsString()
        {
            return SPECVAR__enabled + KeyValueCodec.NameValueSeparator + Enabled.ToString() + SEPARATOR + SPEC_MEMBER_NAME_Address + KeyValueCodec.NameValueSeparator + KeyValueCodec.ToAsciiHex(Address);
        }

        override public string ToString()
        {
            return Address;
        }

        /// <summary>
        /// A recipient gets mail only when it is enabled and its address is not blank or
        /// whitespace.
        /// </summary>
        internal bool IsActive()
        {
            return Enabled && HasAddress();
        }

        internal bool HasAddress()
        {
            return !string.IsNullOrWhiteSpace(Address);
        }
    }
}

namespace Alerts.Actions
{
    using Notifications;

    class FailureOption : NotifyAction
    {
        internal const string ActionName = "TrayNotifyAction";

        override internal string KindName()
        {
            return ActionName;
        }

        internal FailureOption()
        {
        }

        internal FailureOption(string specs) : base(specs)
        {
        }

        /// <summary>
        /// Shows the message as a balloon tip on the main form, with the Info icon for a change to
        /// up and the Error icon for a change to down.
        /// </summary>
        override internal void Notify(string desc, System.DateTime oldStateTime, bool newStateIsUp, TimeSpan oldStateTimeSpanInStatus)
        {
            OverSite.MainForm.Instance.HandleBalloonTip(BuildMessage(desc, oldStateTime, newStateIsUp, oldStateTimeSpanInStatus), newStateIsUp ? ToolTipIcon.Info : ToolTipIcon.Error, false);
        }
    }

    class SuccessOption : NotifyAction
    {
        internal const string ActionName = "HistoryLogNotifyAction";

        override internal string KindName()
        {
            return ActionName;
        }

        internal SuccessOption()
        {
        }

        internal SuccessOption(string specs) : base(specs)
        {
        }

        /// <summary>
        /// Writes the composed message as one line through AppSettings.LogLine.
        /// </summary>
        override internal void Notify(string desc, System.DateTime oldStateTime, bool newStateIsUp, TimeSpan oldStateTimeSpanInStatus)
        {
            AppSettings.LogLine(BuildMessage(desc, oldStateTime, newStateIsUp, oldStateTimeSpanInStatus));
        }
    }

    class FileOption : NotifyAction
    {
        internal const string ActionName = "PlaySoundNotifyAction";
        
        /// <summary>
        /// Static, so the 30-second throttle is shared by every FileOption instance rather than
        /// kept per rule.
        /// </summary>
        private static readonly TimeSpan playNotificationMinInterval = new TimeSpan(hours: 0, minutes: 0, seconds: 30);
        /// <summary>
        /// Time of the last sound that was allowed to play; starting at MinValue lets the first
        /// call play.
        /// </summary>
        private static System.DateTime playNotificationMinIntervalEnd = System.DateTime.MinValue;
        private static Object playNotificationMinIntervalEndLock = new object();

        private const string SPEC_MEMBER_NAME_SoundFilePath = "soundFilePath";

        override internal string KindName()
        {
            return ActionName;
        }

        internal string SoundFilePath = string.Empty;

        internal FileOption()
        {
        }

        internal FileOption(string specs) : base(specs)
        {
            foreach (string fieldSpec in specs.Split(new char[] { ItemSeparator }))
            {
                string fieldName;
                string fieldValue;
                if (KeyValueCodec.GetItemNameValuePair(fieldSpec, out fieldName, out fieldValue))
                {
                    if (fieldName == SPEC_MEMBER_NAME_SoundFilePath)
                    {
                        SoundFilePath = KeyValueCodec.FromAsciiHex(fieldValue);
                    }
                }
            }
        }

        /// <summary>
        /// The path is written only when it is not blank, so a missing field parses back to an
        /// empty path. base.BuildSettings is never empty, so the separator is always added before
        /// the path.
        /// </summary>
        internal override string BuildSettings()
        {
            string sData = base.BuildSettings();

            if (!string.IsNullOrWhiteSpace(SoundFilePath))
            {
                if (!string.IsNullOrWhiteSpace(sData)) { sData += ItemSeparator; }
                sData += SPEC_MEMBER_NAME_SoundFilePath + KeyValueCodec.NameValueSeparator + KeyValueCodec.ToAsciiHex(SoundFilePath);
            }

            return sData;
        }

        /// <summary>
        /// Plays at most once per 30 seconds across all instances. Example: a sound at 10:00:00
        /// blocks a call at 10:00:20 without moving the mark, and a call at 10:00:31 plays and
        /// moves it. The mark is updated inside the lock while the sound plays outside it, so a
        /// concurrent caller is refused rather than queued behind playback.
        /// </summary>
        override internal void Notify(string desc, System.DateTime oldStateTime, bool newStateIsUp, TimeSpan oldStateTimeSpanInStatus)
        {
            System.DateTime now = System.DateTime.Now;
            
            bool isItTimeToAlert = false;
            
            lock (FileOption.playNotificationMinIntervalEndLock)
            {
                // Strictly greater: a call exactly 30 seconds after the mark is still refused.
                if (now > (FileOption.playNotificationMinIntervalEnd + FileOption.playNotificationMinInterval))
                {
                    isItTimeToAlert = true;

                    FileOption.playNotificationMinIntervalEnd = now;
                }
            }

            if (isItTimeToAlert)
            {
                // Passing no parent form sends any playback error to the log instead of a dialog.
                this.PlaySound(newStateIsUp, null);
            }
        }

        /// <summary>
        /// Plays the configured file, or a built-in sound chosen by the new state when no path is
        /// set, and blocks until playback ends. Returns true only when playback finishes without an
        /// exception.
        /// </summary>
        internal bool PlaySound(bool newStateIsUp, System.Windows.Forms.Form dialogParentControl = null)
        {
            bool soundAvailable = false;

            string playSoundErrMsg = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(this.SoundFilePath))
                {
                    using (System.Media.SoundPlayer sp = new System.Media.SoundPlayer(this.SoundFilePath))
                    {
                        sp.PlaySync();
                    }
                }
                else
                {
                    // The resource stream is disposed only after the player that reads it has been
                    // disposed.
                    using (System.IO.UnmanagedMemoryStream wav = newStateIsUp ? SoundResources.InformativeOneNoteUp() : SoundResources.Melancholy())
                    {
                        using (System.Media.SoundPlayer sp = new System.Media.SoundPlayer(wav))
                        {
                            sp.PlaySync();
                        }
                    }
                }
                soundAvailable = true;
            }
            catch (Exception e)
            {
                // The message names the file when one is configured, or the built-in sound
                // otherwise, and ends with the exception's message.
                playSoundErrMsg = (!string.IsNullOrEmpty(this.SoundFilePath) ? StringTable.SoundFileErrorPrefix() + this.SoundFilePath + StringTable.SoundFileErrorSuffix() : StringTable.BuiltInSoundError()) + StringTable.SoundPlayFailed() + Environment.NewLine + StringTable.ExceptionMessagePrefix() + e.Message;

                // Without a parent form the error is logged; with one it is shown in the dialog
                // below instead.
                if (dialogParentControl == null)
                {
                    AppSettings.LogLine(playSoundErrMsg);
                }
            }

            if ((dialogParentControl != null) && !string.IsNullOrWhiteSpace(playSoundErrMsg))
            {
                Dialogs.ShowMessage(dialogParentControl, playSoundErrMsg, null, StringTable.CachedString10(), false);
            }

            return soundAvailable;
        }

        /// <summary>
        /// Disabled actions, and actions with no path, pass. Otherwise the action is invalid when
        /// IsFileSizeGreaterThan(path, 1000) returns false.
        /// </summary>
        override internal bool IsValid()
        {
            bool valid = true;

            if (this.Enabled && !string.IsNullOrWhiteSpace(this.SoundFilePath) && !EnumFormatter.IsFileSizeGreaterThan(this.SoundFilePath, 1000))
            {
                valid = false;
            }

            return valid;
        }
    }

    class SiteDefinition : NotifyAction
    {
        internal const string ActionName = "EmailNotifyAction";

        private const string SPEC_MEMBER_NAME_SmtpServer = "smtpServer";
        private const string SPEC_MEMBER_NAME_SmtpPort = "smtpPort";
        private const string SPEC_MEMBER_NAME_AccountName = "accountName";
        private const string SPEC_MEMBER_NAME_Password = "password";
        private const string SPEC_MEMBER_NAME_EmailRecipientsList = "recipient";

        override internal string KindName()
        {
            return ActionName;
        }

        internal string SmtpServer = string.Empty;
        /// <summary>
        /// Stays 587 until a parsed spec supplies smtpPort.
        /// </summary>
        internal int SmtpPort = 587;
        internal string AccountName = string.Empty;
        internal string Password = string.Empty;
        internal List<Recipient> Recipients = new List<Recipient>();

        /// <summary>
        /// Joins the address of every recipient, active or not, with CachedString33; an empty list
        /// gives an empty string.
        /// </summary>
        internal string JoinRecipients()
        {
            string s = string.Empty;

            foreach (Recipient rp in this.Recipients)
            {
                if (!string.IsNullOrEmpty(s)) { s += StringTable.CachedString33(); }
                s += rp.Address;
            }

            return s;
        }

        /// <summary>
        /// Compares server and account name through AddressMatcher with the true flag, the port
        /// exactly, and the recipients by count and address only. Password and enabled flags play
        /// no part, and recipient order does not matter.
        /// </summary>
        internal bool IsSameAs(SiteDefinition other)
        {
            bool same = true;

            if (!AddressMatcher.AreEqual(this.SmtpServer, true, other.SmtpServer)
                || (this.SmtpPort != other.SmtpPort)
                || !AddressMatcher.AreEqual(this.AccountName, true, other.AccountName)
                || (this.Recipients.Count != other.Recipients.Count))
            {
                same = false;
            }
            else
            {
                foreach (Recipient rp in this.Recipients)
                {
                    // Every recipient here needs an address match somewhere in the other list.
                    if (other.Recipients.Find(item => { return AddressMatcher.AreEqual(item.Address, true, rp.Address); }) == null)
                    {
                        same = false;
                        break;
                    }
                }
            }

            return same;
        }

        // Constructor methods

        internal SiteDefinition()
        {
        }

        // Construction / Deserialization from stored Specification

        internal SiteDefinition(string specs) : base(specs)
        {
            // The base constructor has already read the enabled field. This loop reads the SMTP
            // fields and adds one Recipient per recipient field, in stored order. A non-numeric
            // port makes int.Parse throw.
            foreach (string fieldSpec in specs.Split(new char[] { ItemSeparator }))
            {
                string fieldName;
                string fieldValue;
                if (KeyValueCodec.GetItemNameValuePair(fieldSpec, out fieldName, out fieldValue))
                {
                    if (fieldName == SPEC_MEMBER_NAME_SmtpServer)
                    {
                        SmtpServer = KeyValueCodec.FromAsciiHex(fieldValue);
                    }
                    else if (fieldName == SPEC_MEMBER_NAME_SmtpPort)
                    {
                        SmtpPort = int.Parse(fieldValue);
                    }
                    else if (fieldName == SPEC_MEMBER_NAME_AccountName)
                    {
                        AccountName = KeyValueCodec.FromAsciiHex(fieldValue);
                    }
                    else if (fieldName == SPEC_MEMBER_NAME_Password)
                    {
                        // The password is read through Decrypt and written through Encrypt.
                        // The two must stay a matching pair.
                        Password = EnumFormatter.Decrypt(fieldValue);
                    }
                    else if (fieldName == SPEC_MEMBER_NAME_EmailRecipientsList)
                    {
                        Recipients.Add(new Recipient(fieldValue));
                    }
                }
            }
        }

        /// <summary>
        /// All four SMTP fields are written even when empty, so a round trip restores them as
        /// empty. Each recipient becomes its own recipient item carrying its »-joined spec.
        /// </summary>
        internal override string BuildSettings()
        {
            string sData = base.BuildSettings();

            if (!string.IsNullOrWhiteSpace(sData))
            {
                sData += ItemSeparator;
            }
            sData += SPEC_MEMBER_NAME_SmtpServer + KeyValueCodec.NameValueSeparator + KeyValueCodec.ToAsciiHex(this.SmtpServer);

            sData += ItemSeparator + SPEC_MEMBER_NAME_SmtpPort + KeyValueCodec.NameValueSeparator + this.SmtpPort;

            sData += ItemSeparator + SPEC_MEMBER_NAME_AccountName + KeyValueCodec.NameValueSeparator + KeyValueCodec.ToAsciiHex(this.AccountName);

            sData += ItemSeparator + SPEC_MEMBER_NAME_Password + KeyValueCodec.NameValueSeparator + EnumFormatter.Encrypt(this.Password);

            foreach (Recipient rpObj in this.Recipients)
            {
                sData += ItemSeparator + SPEC_MEMBER_NAME_EmailRecipientsList + KeyValueCodec.NameValueSeparator + rpObj.ToSettingsString();
            }

            return sData;
        }

        /// <summary>
        /// Is the current setting in Notification Action variables at least minimally valid, all that can be checked withing this action independently.
        /// </summary>
        /// <returns></returns>
        internal bool HasValidSettings()
        {
            // Example: port 587 passes, while 0 or 25000 fails. The password and recipients are
            // not checked here.
            return (!string.IsNullOrWhiteSpace(this.SmtpServer)
                        && (this.SmtpPort > 0) && (this.SmtpPort <= 10000)
                        && !string.IsNullOrWhiteSpace(this.AccountName)
                   );
        }

        /// <summary>
        /// Is at least one email recipient defined.
        /// </summary>
        /// <returns></returns>
        internal bool HasRecipients()
        {
            return (this.Recipients.Count > 0);
        }

        /// <summary>
        /// Recipient checks are left to HasEnabledAction and Notify.
        /// </summary>
        override internal bool IsValid()
        {
            return HasValidSettings();
        }

        /// <summary>
        /// Returns silently when the settings are invalid. Otherwise one SmtpClient with SSL and
        /// the account's credentials sends a separate message to each active recipient, from the
        /// account name. The subject combines the new state, the machine name and the description.
        /// </summary>
        override internal void Notify(string desc, System.DateTime oldStateTime, bool newStateIsUp, TimeSpan oldStateTimeSpanInStatus)
        {
            if (!this.IsValid())
            {
                return;
            }

            try
            {
                // When no recipient is active, nothing is sent and no client is created.
                List<Recipient> enabledEmailRecipientsList = Recipients.FindAll(item => { return item.IsActive(); });
                if (enabledEmailRecipientsList.Count > 0)
                {
                    // No Timeout is set here, so the SmtpClient default applies, unlike the
                    // 60-second limit in TrySendTest.
                    SmtpClient client = new SmtpClient(SmtpServer);
                    client.Port = SmtpPort;
                    client.Credentials = new NetworkCredential(AccountName, Password);
                    client.EnableSsl = true;

                    using (client)
                    {
                        // An exception for any recipient stops the remaining sends and is logged
                        // once by the catch below.
                        foreach (Recipient rp in enabledEmailRecipientsList)
                        {
                            client.Send(AccountName, rp.Address, StringTable.MailSubjectPrefix() + (newStateIsUp ? StringTable.StatusUp() : StringTable.StatusDown()) + StringTable.MailSubjectFromHost() + Environment.MachineName + StringTable.MailSubjectSeparator() + desc, BuildMessage(desc, oldStateTime, newStateIsUp, oldStateTimeSpanInStatus));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged with the server, port and account and never rethrown to the
                // caller.
                AppSettings.LogLine(StringTable.EmailFailedPart1() + SmtpServer + StringTable.EmailFailedPart2() + string.Format(StringTable.EmailFailedPart3(), SmtpPort, AccountName) + StringTable.EmailFailedPart4() + e.Message);
            }
        }

        /// <summary>
        /// Sends one test message to the given address whether or not the action is valid or
        /// enabled. On failure it returns false, with the exception text plus the inner exception's
        /// message when there is one.
        /// </summary>
        internal bool TrySendTest(string recipientAddr, out string errorMessage)
        {
            bool emailSent = false;
            errorMessage = string.Empty;
            try
            {
                SmtpClient client = new SmtpClient(SmtpServer);
                client.Port = SmtpPort;
                client.Credentials = new NetworkCredential(AccountName, Password);
                client.EnableSsl = true;
                client.Timeout = 60000; // 1 min

                using (client)
                {
                    client.Send(AccountName, recipientAddr, StringTable.EmailTestTitle(), StringTable.EmailTestFromHost() + Environment.MachineName + String.Format(StringTable.EmailTestBody(), AccountName, SmtpPort));
                }
                emailSent = true;
            }
            catch (Exception xc)
            {
                errorMessage = xc.Message;
                if ((xc.InnerException != null) && !string.IsNullOrWhiteSpace(xc.InnerException.Message))
                {
                    errorMessage += Environment.NewLine + xc.InnerException.Message;
                }
            }
            return emailSent;
        }
    }
}
