using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Alerts.Actions;
using c;
using Notifications;
using Xunit;

namespace OverSite.Tests
{
    /// <summary>
    /// The buttons of the transition-rule editor, clicked on the down rule's editor of
    /// the program's own window, each dialog and message answered as a user would.
    /// </summary>
    public class RuleEditorTests : IDisposable
    {
        // Answers armed in a test answer nothing after it, and the watchdog closes any window no
        // answer took (an unexpected message, say), so a fault fails its own test instead of
        // hanging the run or answering for the next test.
        private bool finished;
        /// <summary>
        /// Set by Open. Each test opens one window, so each test instance has one watchdog, and
        /// Dispose stops it.
        /// </summary>
        private Timer watchdog;

        /// <summary>
        /// xUnit creates one instance per test and disposes it afterwards. Setting finished first
        /// makes every answer this test still has armed refuse all windows from now on, because
        /// Answer checks the flag on each tick.
        /// </summary>
        public void Dispose()
        {
            this.finished = true;
            this.watchdog?.Dispose();
        }

        /// <summary>
        /// The first Cancel leaves no mail action at all. OK stores all four values and shows the
        /// server on the label. A later Cancel with other values leaves the label and the action as
        /// the OK left them.
        /// </summary>
        [Fact]
        public void ServerSettingsDialogSetsTheServerAndCancelKeepsIt()
        {
            using (MainForm form = this.Open())
            {
                SiteTransitionRuleControl editor = Editor(form);
                this.AnswerServerDialog("smtp.example.com", 2525, "me", "secret", ok: false);
                Click(editor, "btnEmailSettings");
                Assert.Null(editor.Settings.EmailAction);

                this.AnswerServerDialog("smtp.example.com", 2525, "me", "secret", ok: true);
                Click(editor, "btnEmailSettings");
                Assert.Equal("smtp.example.com", Reach.Field<Label>(editor, "lblEmailSettings").Text);
                SiteDefinition mail = editor.Settings.EmailAction;
                Assert.Equal(new object[] { "smtp.example.com", 2525, "me", "secret" }, new object[] { mail.SmtpServer, mail.SmtpPort, mail.AccountName, mail.Password });

                this.AnswerServerDialog("other.example.com", 25, "you", "x", ok: false);
                Click(editor, "btnEmailSettings");
                Assert.Equal("smtp.example.com", Reach.Field<Label>(editor, "lblEmailSettings").Text);
                mail = editor.Settings.EmailAction;
                Assert.Equal(new object[] { "smtp.example.com", 2525, "me", "secret" }, new object[] { mail.SmtpServer, mail.SmtpPort, mail.AccountName, mail.Password });
            }
        }

        [Fact]
        public void RecipientIsAddedOnceAndDeletedOnlyWhenConfirmed()
        {
            SiteDefinition mail = Mail("localhost", 25, "me", "a@example.com");
            mail.Recipients[0].Enabled = false;
            using (MainForm form = this.Open(Rule(mail)))
            {
                SiteTransitionRuleControl editor = Editor(form);
                this.AnswerAddDialog("b@example.com");
                Click(editor, "btnAddEmailRecipient");
                Assert.Equal(new[] { "a@example.com", "b@example.com" }, Addresses(editor));
                Assert.Equal(CheckState.Indeterminate, SelectAll(editor));

                // The same address in other case, with spaces, is refused with a message.
                this.AnswerAddDialog("  B@Example.COM ");
                // Armed together with the add answer before the single click. Each answer picks
                // its own window type, and the refusal appears after the add dialog closes.
                Shown refused = this.AnswerMessage(DialogResult.OK);
                Click(editor, "btnAddEmailRecipient");
                Assert.True(refused.Seen);
                Assert.Equal(new[] { "a@example.com", "b@example.com" }, Addresses(editor));

                // Delete takes the selected recipient, not the first one, and only after Yes.
                Reach.Field<CheckedListBox>(editor, "lstEmailRecipients").SelectedIndex = 1;
                this.AnswerMessage(DialogResult.No);
                Click(editor, "btnDeleteEmailRecipient");
                Assert.Equal(new[] { "a@example.com", "b@example.com" }, Addresses(editor));
                this.AnswerMessage(DialogResult.Yes);
                Click(editor, "btnDeleteEmailRecipient");
                Assert.Equal(new[] { "a@example.com" }, Addresses(editor));
                Assert.Equal(CheckState.Unchecked, SelectAll(editor));
            }
        }

        /// <summary>
        /// No leaves both recipients. Yes empties the list but keeps the server settings, and an
        /// empty list shows select-all as Unchecked.
        /// </summary>
        [Fact]
        public void ListIsEmptiedOnlyWhenConfirmed()
        {
            using (MainForm form = this.Open(Rule(Mail("localhost", 25, "me", "a@example.com", "b@example.com"))))
            {
                SiteTransitionRuleControl editor = Editor(form);
                this.AnswerMessage(DialogResult.No);
                Click(editor, "btnEmptyList");
                Assert.Equal(2, editor.Settings.EmailAction.Recipients.Count);

                this.AnswerMessage(DialogResult.Yes);
                Click(editor, "btnEmptyList");
                Assert.Empty(editor.Settings.EmailAction.Recipients);
                Assert.Equal("localhost", editor.Settings.EmailAction.SmtpServer);
                Assert.Equal(CheckState.Unchecked, SelectAll(editor));
            }
        }

        /// <summary>
        /// With a checked and b unchecked, the box starts Indeterminate. Checking b makes it
        /// Checked, and unchecking both makes it Unchecked. The last assertion shows that checks
        /// made in the list are written back to each recipient's Enabled.
        /// </summary>
        [Fact]
        public void SelectAllBoxShowsHowManyRecipientsAreChecked()
        {
            SiteDefinition mail = Mail("localhost", 25, "me", "a@example.com", "b@example.com");
            mail.Recipients[1].Enabled = false;
            using (MainForm form = this.Open(Rule(mail)))
            {
                SiteTransitionRuleControl editor = Editor(form);
                CheckedListBox list = Reach.Field<CheckedListBox>(editor, "lstEmailRecipients");
                Assert.Equal(CheckState.Indeterminate, SelectAll(editor));
                list.SetItemChecked(1, true);
                Assert.Equal(CheckState.Checked, SelectAll(editor));
                list.SetItemChecked(0, false);
                list.SetItemChecked(1, false);
                Assert.Equal(CheckState.Unchecked, SelectAll(editor));
                Assert.All(editor.Settings.EmailAction.Recipients, r => Assert.False(r.Enabled));
            }
        }

        /// <summary>
        /// Starts from one checked and one unchecked recipient. The dialog's uncheck-all and
        /// check-all answers each set every recipient alike: in the settings, in the select-all
        /// box, and in the list's checked items (2 of 2).
        /// </summary>
        [Fact]
        public void ChooseDialogChecksOrUnchecksEveryRecipient()
        {
            SiteDefinition mail = Mail("localhost", 25, "me", "a@example.com", "b@example.com");
            mail.Recipients[1].Enabled = false;
            using (MainForm form = this.Open(Rule(mail)))
            {
                SiteTransitionRuleControl editor = Editor(form);
                this.AnswerChooseDialog(checkAll: false);
                Click(editor, "btnSetRecipients");
                Assert.All(editor.Settings.EmailAction.Recipients, r => Assert.False(r.Enabled));
                Assert.Equal(CheckState.Unchecked, SelectAll(editor));

                this.AnswerChooseDialog(checkAll: true);
                Click(editor, "btnSetRecipients");
                Assert.All(editor.Settings.EmailAction.Recipients, r => Assert.True(r.Enabled));
                Assert.Equal(CheckState.Checked, SelectAll(editor));
                Assert.Equal(2, Reach.Field<CheckedListBox>(editor, "lstEmailRecipients").CheckedItems.Count);
            }
        }

        /// <summary>
        /// No keeps the server. Yes drops the whole mail action, so the label is emptied and the
        /// list is cleared.
        /// </summary>
        [Fact]
        public void ClearDropsServerAndRecipientsOnlyWhenConfirmed()
        {
            using (MainForm form = this.Open(Rule(Mail("localhost", 25, "me", "a@example.com"))))
            {
                SiteTransitionRuleControl editor = Editor(form);
                this.AnswerMessage(DialogResult.No);
                Click(editor, "btnClearEmailServer");
                Assert.Equal("localhost", editor.Settings.EmailAction.SmtpServer);

                this.AnswerMessage(DialogResult.Yes);
                Click(editor, "btnClearEmailServer");
                Assert.Null(editor.Settings.EmailAction);
                Assert.Equal(string.Empty, Reach.Field<Label>(editor, "lblEmailSettings").Text);
                Assert.Empty(Reach.Field<CheckedListBox>(editor, "lstEmailRecipients").Items);

                // With no server there is nowhere to keep a recipient: add says so instead.
                Shown refused = this.AnswerMessage(DialogResult.OK);
                Click(editor, "btnAddEmailRecipient");
                Assert.True(refused.Seen);
                Assert.Empty(Reach.Field<CheckedListBox>(editor, "lstEmailRecipients").Items);
            }
        }

        [Fact]
        public void TestMailGoesToTheSelectedRecipientAndAServerDownIsReported()
        {
            using (SmtpStandIn smtp = new SmtpStandIn())
            using (MainForm form = this.Open(Rule(Mail("localhost", smtp.Port, "me@example.com", "a@example.com", "b@example.com"))))
            {
                SiteTransitionRuleControl editor = Editor(form);
                Reach.Field<CheckedListBox>(editor, "lstEmailRecipients").SelectedIndex = 1;
                Shown report = this.AnswerMessage(DialogResult.OK);
                Click(editor, "btnTestRecipient");
                Assert.Equal("Information", report.Kind);
                Assert.Contains("b@example.com", report.Text);
                Assert.Equal(1, smtp.Received);
                string mail = File.ReadAllText(Directory.GetFiles(smtp.MailDir, "*.eml").Single());
                Assert.Contains("X-Stub-RcptTo: b@example.com", mail);

                smtp.Dispose();
                WaitUntilClosed(smtp.Port);
                report = this.AnswerMessage(DialogResult.OK);
                Click(editor, "btnTestRecipient");
                Assert.Equal("Warning", report.Kind);
                Assert.False(string.IsNullOrWhiteSpace(report.Text));
                Assert.Equal(1, smtp.Received);
            }
        }

        /// <summary>
        /// Sound is routed to a raw output file before the first sound plays. The 16000 sample
        /// bytes are i times 7 wrapped to a byte (i = 37 gives 259, stored as 3). At the header's
        /// 16000 bytes a second, they make one second of sound.
        /// </summary>
        [Fact]
        public void BrowsePicksASoundFileAndTestPlaysIt()
        {
            string output = StandIns.UseSoundFile();
            byte[] samples = Enumerable.Range(0, 16000).Select(i => (byte) (i * 7)).ToArray();
            string wav = Wav(samples);
            using (MainForm form = this.Open())
            {
                SiteTransitionRuleControl editor = Editor(form);
                OpenFileDialog dialog = Reach.Field<OpenFileDialog>(editor, "dlgOpen");
                // The file dialog's window is the one held in the dialog's private form field. The
                // answer types the path into its file name box and presses its open button, as a
                // user would.
                this.Answer(f => f == Reach.Field<Form>(dialog, "form"), f =>
                {
                    Reach.Field<ComboBox>(dialog, "fileNameComboBox").Text = wav;
                    Reach.Field<Button>(dialog, "openSaveButton").PerformClick();
                });
                Click(editor, "btnBrowseSoundFile");
                Assert.Equal(wav, editor.Settings.SoundAction.SoundFilePath);

                Click(editor, "btnTestSound");
                // Runs a collection and any pending finalizers before the output file is read, so
                // anything released only when collected has been released first.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                byte[] played = File.ReadAllBytes(output);
                Assert.NotEmpty(played);
                // Only a prefix is compared. The output may hold fewer bytes than the samples, but
                // it must hold at least one, and each byte it holds must match.
                Assert.Equal(samples.Take(played.Length), played);
            }
        }

        /// <summary>
        /// While sound is enabled, a 1000-byte file is refused and a 1001-byte file is accepted. A
        /// refused save shows a message and leaves AppSettings.DownRule as the very same object,
        /// which Assert.Same checks by reference. With sound off, the 1000-byte path is still
        /// saved.
        /// </summary>
        [Fact]
        public void SavingRefusesAnEnabledSoundFileOf1000BytesOrLess()
        {
            string small = Path.GetTempFileName();
            File.WriteAllBytes(small, new byte[1000]);
            string large = Path.GetTempFileName();
            File.WriteAllBytes(large, new byte[1001]);
            using (MainForm form = this.Open())
            {
                SiteTransitionRuleControl editor = Editor(form);
                Reach.Field<CheckBox>(editor, "chkSound").Checked = true;
                Reach.Field<TextBox>(editor, "txtSoundFile").Text = small;
                TransitionRuleSettings inForce = AppSettings.DownRule;
                Shown refused = this.AnswerMessage(DialogResult.OK);
                SaveRules(form);
                Assert.True(refused.Seen);
                Assert.Same(inForce, AppSettings.DownRule);

                // Off, the same file does not matter.
                Reach.Field<CheckBox>(editor, "chkSound").Checked = false;
                SaveRules(form);
                Assert.Equal(small, AppSettings.DownRule.SoundAction.SoundFilePath);

                Reach.Field<CheckBox>(editor, "chkSound").Checked = true;
                Reach.Field<TextBox>(editor, "txtSoundFile").Text = large;
                SaveRules(form);
                Assert.True(AppSettings.DownRule.SoundAction.Enabled);
                Assert.Equal(large, AppSettings.DownRule.SoundAction.SoundFilePath);
            }
        }

        /// <summary>
        /// The rule is loaded with an empty account name, and its save is refused. After OK on the
        /// server dialog with account me, port 10001 is still refused. Port 10000 saves and keeps
        /// the one recipient, even with an empty password.
        /// </summary>
        [Fact]
        public void SavingRefusesMailWithoutValidServerSettings()
        {
            using (MainForm form = this.Open(Rule(Mail("localhost", 25, "", "a@example.com"))))
            {
                SiteTransitionRuleControl editor = Editor(form);
                TransitionRuleSettings inForce = AppSettings.DownRule;
                Shown refused = this.AnswerMessage(DialogResult.OK);
                SaveRules(form);
                Assert.True(refused.Seen);
                Assert.Same(inForce, AppSettings.DownRule);

                this.AnswerServerDialog("localhost", 10001, "me", "", ok: true);
                Click(editor, "btnEmailSettings");
                refused = this.AnswerMessage(DialogResult.OK);
                SaveRules(form);
                Assert.True(refused.Seen);
                Assert.Same(inForce, AppSettings.DownRule);

                this.AnswerServerDialog("localhost", 10000, "me", "", ok: true);
                Click(editor, "btnEmailSettings");
                SaveRules(form);
                Assert.Equal(10000, AppSettings.DownRule.EmailAction.SmtpPort);
                Assert.Equal("a@example.com", AppSettings.DownRule.EmailAction.Recipients.Single().Address);
            }
        }

        // The program's window on a settings file holding the given down rule, shown, since a
        // button on a hidden window takes no click.
        private MainForm Open(TransitionRuleSettings downRule = null)
        {
            // A given rule becomes one downRule= line holding its serialized form. With no rule
            // the file is empty, and the down rule stays the fresh one set before loading.
            TestSettings.Load(downRule == null ? new string[0] : new[] { "downRule=" + downRule.Serialize() });
            MainForm form = new MainForm(AppSettings.SettingsPath);
            // Started before Show, so it is already ticking through every modal window the test's
            // clicks open.
            this.watchdog = Watchdog();
            form.Show();
            return form;
        }

        private void Answer(Func<Form, bool> pick, Action<Form> answer)
        {
            // The finished check runs before the test's own pick on every tick, so that pick is
            // never called after Dispose.
            UserAnswers.Answer(f => !this.finished && pick(f), answer);
        }

        /// <summary>
        /// Cancels any modal window still open at two ticks a second apart.
        /// </summary>
        private static Timer Watchdog()
        {
            // open holds the modal windows seen at the previous tick. A window is cancelled only
            // when it appears in both lists. So a window opened just before a tick survives that
            // tick and is cancelled at the next one, one to two seconds after it opened. Intersect
            // compares Form references.
            Form[] open = new Form[0];
            Timer timer = new Timer() { Interval = 1000 };
            timer.Tick += (sender, e) =>
            {
                Form[] before = open;
                open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray();
                foreach (Form form in open.Intersect(before))
                    form.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            return timer;
        }

        private static TransitionRuleSettings Rule(SiteDefinition mail)
        {
            return new TransitionRuleSettings() { EmailAction = mail };
        }

        /// <summary>
        /// The password is always secret. Recipients are added in the given order with only their
        /// address set.
        /// </summary>
        private static SiteDefinition Mail(string server, int port, string account, params string[] recipients)
        {
            SiteDefinition mail = new SiteDefinition() { SmtpServer = server, SmtpPort = port, AccountName = account, Password = "secret" };
            mail.Recipients.AddRange(recipients.Select(a => new Recipient() { Address = a }));
            return mail;
        }

        private static SiteTransitionRuleControl Editor(MainForm form)
        {
            return Reach.Field<SiteTransitionRuleControl>(form, "ruleDown");
        }

        private static void Click(SiteTransitionRuleControl editor, string button)
        {
            Reach.Field<Button>(editor, button).PerformClick();
        }

        private static void SaveRules(MainForm form)
        {
            // Saves through the toolbar button, so the window's own checks run before AppSettings
            // takes the new rules.
            Reach.Field<ToolStripButton>(form, "buttonSaveRules").PerformClick();
        }

        private static string[] Addresses(SiteTransitionRuleControl editor)
        {
            return editor.Settings.EmailAction.Recipients.Select(r => r.Address).ToArray();
        }

        private static CheckState SelectAll(SiteTransitionRuleControl editor)
        {
            // Its state says whether all, some or none of the listed recipients are checked:
            // Checked, Indeterminate or Unchecked.
            return Reach.Field<AllItemsCheckBox>(editor, "chkSelectAllEmailRecipients").CheckState;
        }

        private void AnswerServerDialog(string server, int port, string account, string password, bool ok)
        {
            this.Answer(f => f is EmailServerSettingsDialog, f =>
            {
                Reach.Field<TextBox>(f, "txtServer").Text = server;
                Reach.Field<NumericUpDown>(f, "numPort").Value = port;
                Reach.Field<TextBox>(f, "txtAccount").Text = account;
                Reach.Field<TextBox>(f, "txtPassword").Text = password;
                Reach.Field<Button>(f, ok ? "btnOK" : "btnCancel").PerformClick();
            });
        }

        private void AnswerAddDialog(string address)
        {
            this.Answer(f => f is AddEmailRecipientDialog, f =>
            {
                Reach.Field<TextBox>(f, "txtAddress").Text = address;
                Reach.Field<Button>(f, "btnOK").PerformClick();
            });
        }

        private void AnswerChooseDialog(bool checkAll)
        {
            this.Answer(f => f is SelectEmailNotifyActionDialog, f =>
            {
                Reach.Field<RadioButton>(f, checkAll ? "rdoCheckAll" : "rdoUncheckAll").Checked = true;
                Reach.Field<Button>(f, "btnOK").PerformClick();
            });
        }

        /// <summary>
        /// What the message box said: its kind (by its icon) and its text.
        /// </summary>
        private sealed class Shown
        {
            /// <summary>
            /// Stays false, with Kind and Text null, if no message box appeared before the
            /// assertion reads it.
            /// </summary>
            internal bool Seen;
            internal string Kind;
            internal string Text;
        }

        /// <summary>
        /// The returned object is filled in later, on the tick that answers. Read it only after the
        /// click that shows the message has returned.
        /// </summary>
        private Shown AnswerMessage(DialogResult button)
        {
            Shown shown = new Shown();
            this.Answer(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                shown.Seen = true;
                // The private alert_type value as text, which the tests compare with names such as
                // Information and Warning.
                shown.Kind = Reach.Field<object>(f, "alert_type").ToString();
                shown.Text = Reach.Field<string>(f, "msgbox_text");
                // Setting DialogResult on a modal form closes it, and the show call returns that
                // button.
                f.DialogResult = button;
            });
            return shown;
        }

        private static void WaitUntilClosed(int port)
        {
            // Makes up to 100 tries, 100 ms apart, about ten seconds in all. Returns at the first
            // refused connection, and also simply returns after the last try if the port still
            // accepts.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    // A connection that succeeds is closed at once. Only a SocketException, as
                    // from a refused connection, ends the wait early.
                    using (new TcpClient("127.0.0.1", port))
                    {
                    }
                }
                catch (SocketException)
                {
                    return;
                }
                System.Threading.Thread.Sleep(100);
            }
        }

        private static string Wav(byte[] samples)
        {
            // A unique temporary name, so no two tests share or overwrite a sound file.
            string path = Path.Combine(Path.GetTempPath(), "oversite-tests-" + Guid.NewGuid().ToString("N") + ".wav");
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // A PCM WAV header. The RIFF size of 36 plus n counts the 4-byte WAVE tag, the
                // 24-byte fmt chunk and the 8-byte data chunk header that come before the n data
                // bytes.
                w.Write("RIFF".ToCharArray());
                w.Write(36 + samples.Length);
                w.Write("WAVEfmt ".ToCharArray());
                // A 16-byte fmt chunk: format 1 (PCM), one channel, 8000 samples a second, 16 bits
                // a sample. That gives 2 bytes a frame and 8000 × 2 = 16000 bytes a second.
                w.Write(16);
                w.Write((short) 1);
                w.Write((short) 1);
                w.Write(8000);
                w.Write(16000);
                w.Write((short) 2);
                w.Write((short) 16);
                w.Write("data".ToCharArray());
                // The data chunk size is the raw byte count, so the 16000 test bytes last one
                // second at this rate.
                w.Write(samples.Length);
                w.Write(samples);
            }
            return path;
        }
    }
}
