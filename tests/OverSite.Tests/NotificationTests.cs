using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alerts.Actions;
using Notifications;
using Xunit;

namespace OverSite.Tests
{
    public class NotificationTests
    {
        private static TransitionRuleSettings Rule(params NotifyAction[] actions)
        {
            // Both times are set to zero because IsArmed needs both times set.
            TransitionRuleSettings rule = new TransitionRuleSettings() { OldStateTime = TimeSpan.Zero, NewStateTime = TimeSpan.Zero };
            // Each slot takes the first action of its type, or null if none was given.
            rule.HistoryLogAction = actions.OfType<SuccessOption>().FirstOrDefault();
            rule.TrayAction = actions.OfType<FailureOption>().FirstOrDefault();
            rule.SoundAction = actions.OfType<FileOption>().FirstOrDefault();
            rule.EmailAction = actions.OfType<SiteDefinition>().FirstOrDefault();
            return rule;
        }

        private static SiteDefinition Mail(int port, params Recipient[] recipients)
        {
            // The password holds an '=' and non-ASCII characters, so that saving and reading it
            // exercises escaping.
            SiteDefinition mail = new SiteDefinition() { SmtpServer = "localhost", SmtpPort = port, AccountName = "watcher@localhost", Password = "pa=ss±word¿" };
            mail.Recipients.AddRange(recipients);
            return mail;
        }

        [Fact]
        public void RulesEditedInBothEditorsAreReadBackAfterARestart()
        {
            string path = TestSettings.Load();
            // The down rule mixes enabled and disabled actions and recipients with a sound path
            // that contains '=' and non-ASCII characters.
            TransitionRuleSettings down = Rule(new SuccessOption(), new FailureOption() { Enabled = false }, new FileOption() { SoundFilePath = "/tmp/a¿b=c.wav", Enabled = false }, Mail(2525, new Recipient() { Address = "ops@localhost" }, new Recipient() { Address = "off@localhost", Enabled = false }));
            down.OldStateTime = TimeSpan.FromMinutes(3);
            down.NewStateTime = TimeSpan.FromMinutes(2);
            TransitionRuleSettings up = Rule(new FailureOption());
            string downSpec;
            using (MainForm form = new MainForm(path))
            {
                Reach.Field<SiteTransitionRuleControl>(form, "ruleDown").Settings = down;
                Reach.Field<SiteTransitionRuleControl>(form, "ruleUp").Settings = up;
                // The spec is taken back from the editor after assigning it, so the later compare
                // is against what the editor holds.
                downSpec = Reach.Field<SiteTransitionRuleControl>(form, "ruleDown").Settings.Serialize();
                Reach.Field<ToolStripButton>(form, "buttonSaveRules").PerformClick();
            }

            // Rules are re-read from the saved file into AppSettings before a new window opens on
            // them.
            TestSettings.Reload(path);
            using (MainForm form = new MainForm(path))
            {
                Assert.Equal(downSpec, Reach.Field<SiteTransitionRuleControl>(form, "ruleDown").Settings.Serialize());
                TransitionRuleSettings readDown = AppSettings.DownRule;
                Assert.Equal(TimeSpan.FromMinutes(3), readDown.OldStateTime);
                Assert.Equal("/tmp/a¿b=c.wav", readDown.SoundAction.SoundFilePath);
                Assert.Equal("pa=ss±word¿", readDown.EmailAction.Password);
                Assert.Equal(new[] { true, false }, readDown.EmailAction.Recipients.Select(r => r.Enabled));
                Assert.False(readDown.TrayAction.Enabled);
                Assert.True(AppSettings.UpRule.TrayAction.Enabled);
                // The up rule was given only a tray action, so its e-mail slot reads back empty.
                Assert.Null(AppSettings.UpRule.EmailAction);
            }
        }

        [Fact]
        public void CopiesAndClonesKeepEveryField()
        {
            TransitionRuleSettings rule = Rule(new SuccessOption() { Enabled = false }, new FileOption() { SoundFilePath = "x.wav" }, Mail(587, new Recipient() { Address = "a@b" }));
            // A copied rule and each cloned action must serialize exactly as the original.
            Assert.Equal(rule.Serialize(), rule.Copy().Serialize());
            foreach (NotifyAction action in rule.EnumerateActions())
            {
                Assert.Equal(action.ToSettingsString(), action.Clone().ToSettingsString());
            }
            // An unset time is not written, and reads back unset.
            Assert.False(new TransitionRuleSettings(new TransitionRuleSettings() { NewStateTime = TimeSpan.Zero }.Serialize()).HasBothTimes());
            // An unknown action name parses to null rather than throwing.
            Assert.Null(NotifyAction.Parse("UnknownAction=enabled=True"));
        }

        [Fact]
        public void SpecFormsRoundTrip()
        {
            string name, value;
            // Only the first '=' splits the pair, so the value keeps any later ones.
            Assert.True(KeyValueCodec.GetItemNameValuePair("a=b=c", out name, out value));
            Assert.Equal(("a", "b=c"), (name, value));
            Assert.False(KeyValueCodec.GetItemNameValuePair("abc", out name, out value));

            // A local time with 89 extra ticks. It checks that the round trip keeps sub-second
            // ticks and the Local kind.
            DateTime local = new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Local).AddTicks(89);
            Assert.Equal(local, KeyValueCodec.DateTimeForParse(KeyValueCodec.ToParseableString(local)));
            Assert.Equal(DateTimeKind.Local, KeyValueCodec.DateTimeForParse(KeyValueCodec.ToParseableString(local)).Kind);
            // Two days 03:04:05 plus six ticks, to check that days and ticks both survive the
            // round trip.
            TimeSpan span = new TimeSpan(2, 3, 4, 5).Add(TimeSpan.FromTicks(6));
            Assert.Equal(span, KeyValueCodec.ToTimeSpanForm(KeyValueCodec.FromTimeSpanForm(span)));
            Assert.Equal("§±¿»|=é", KeyValueCodec.FromAsciiHex(KeyValueCodec.ToAsciiHex("§±¿»|=é")));

            string stored = EnumFormatter.Encrypt("§±¿»|=é");
            Assert.Equal("§±¿»|=é", EnumFormatter.Decrypt(stored));
            // The stored form shares no character with the original text and differs from its
            // plain hex form.
            Assert.DoesNotContain(stored, c => "§±¿»|=é".Contains(c) || c == 'é');
            Assert.NotEqual(KeyValueCodec.ToAsciiHex("§±¿»|=é"), stored);

            AvailabilityRecord record = new AvailabilityRecord(local, true);
            AvailabilityRecord read = new AvailabilityRecord(record.Serialize());
            Assert.True(read.IsAvailable());
            // A record made from a local time keeps that instant in UTC through Serialize and
            // parse.
            Assert.Equal(local.ToUniversalTime(), read.EventTimeUTC);
            // Without its field a record reads as unavailable.
            Assert.False(new AvailabilityRecord(new TimedRecord(local).Serialize()).IsAvailable());
        }

        [Fact]
        public void RuleIsArmedOnlyWithBothTimesAndAnEnabledAction()
        {
            // An enabled action with both times set arms the rule.
            Assert.True(Rule(new SuccessOption()).IsArmed());
            Assert.False(Rule(new SuccessOption() { Enabled = false }).IsArmed());
            // With only one time set, the rule is not armed even with an enabled action.
            Assert.False(new TransitionRuleSettings() { OldStateTime = TimeSpan.Zero, HistoryLogAction = new SuccessOption() }.IsArmed());
            // E-mail counts only with a recipient.
            Assert.False(Rule(Mail(1)).IsArmed());
            // A default recipient, with no address given, is enough to arm the rule.
            Assert.True(Rule(Mail(1, new Recipient())).IsArmed());
        }

        [Fact]
        public void HistoryLogActionWritesTheLineAndSkipsWhenDisabled()
        {
            string path = TestSettings.Load();
            // The history log file is the settings path with a .log extension. The disabled action
            // writes nothing to it.
            Rule(new SuccessOption()).Notify("Alpha", DateTime.Now, false, TimeSpan.FromMinutes(5));
            Rule(new SuccessOption() { Enabled = false }).Notify("Beta", DateTime.Now, false, TimeSpan.FromMinutes(5));
            string log = File.ReadAllText(Path.ChangeExtension(path, "log"));
            Assert.Contains("Alpha", log);
            Assert.DoesNotContain("Beta", log);
        }

        [Fact]
        public void TrayActionShowsTheBalloonOfTheMainWindow()
        {
            using (MainForm form = new MainForm(TestSettings.Load()))
            {
                form.Show();
                bool shown = false;
                // Subscribed before Notify so the balloon's event cannot be missed.
                Reach.Field<NotifyIcon>(form, "notifyIcon").BalloonTipShown += (sender, e) => shown = true;
                Rule(new FailureOption()).Notify("Alpha", DateTime.Now, false, TimeSpan.Zero);
                // Lets queued window messages run, so the balloon shows before the assert.
                Application.DoEvents();
                Assert.True(shown);
            }
        }

        [Fact]
        public void SoundActionPlaysTheBuiltInSoundIntoTheDevice()
        {
            // The file the test reads for output; a length above zero shows that samples were
            // written.
            string file = StandIns.UseSoundFile();
            TestSettings.Load();
            // No sound path is given, so the built-in sound is used.
            Rule(new FileOption()).Notify("Alpha", DateTime.Now, true, TimeSpan.Zero);
            // The device gets the last part of the samples only when the player is finalized.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.True(new FileInfo(file).Length > 0);
        }

        [Fact]
        public void EmailActionSendsOneMessagePerActiveRecipient()
        {
            using (SmtpStandIn smtp = new SmtpStandIn())
            {
                TestSettings.Load();
                // Four recipients: two enabled with addresses, one disabled, and a default one
                // with no address. Only the first two get a message.
                Rule(Mail(smtp.Port, new Recipient() { Address = "a@localhost" }, new Recipient() { Address = "b@localhost" }, new Recipient() { Address = "c@localhost", Enabled = false }, new Recipient())).Notify("Alpha", DateTime.Now, false, TimeSpan.Zero);
                Assert.Equal(2, smtp.Received);
            }
        }

        [Fact]
        public void EmailFailureIsWrittenToTheHistoryLog()
        {
            string path = TestSettings.Load();
            // Nothing listens on this port, so sending fails, and the failure text, which names
            // the server, goes to the history log.
            int port = StandIns.FreePort();
            Rule(Mail(port, new Recipient() { Address = "a@localhost" })).Notify("Alpha", DateTime.Now, false, TimeSpan.Zero);
            Assert.Contains("localhost", File.ReadAllText(Path.ChangeExtension(path, "log")));
        }
    }
}
