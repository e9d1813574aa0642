/*
 * A WinForms panel that edits one transition rule: two minute delays, history, tray and sound
 * toggles with a sound file path, and an email action made of a server and a recipient list.
 * Assigning Settings pushes a TransitionRuleSettings into the controls through
 * SetStateActionControls and ConfigureEmailSettings. Reading Settings builds a fresh one from the
 * controls through GetStateActionControls. The emailAction field is the shared state: the button
 * handlers replace or clear it. The recipient list box is the working copy, and its items are
 * copied back into emailAction.Recipients only when settings are read. The eventSuppressor flag
 * stops the ItemCheck handler from writing Enabled flags while ConfigureEmailSettings refills the
 * list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Alerts.Actions;
using c;
using Notifications;
using Text;

namespace OverSite
{
    public class SiteTransitionRuleControl : UserControl
    {
        /// <summary>
        /// Read only by SetStateActionControls and btnTestSound_Click, so it must be set before
        /// Settings is assigned for the headers to match it.
        /// </summary>
        internal bool isSwapped = true;
        /// <summary>
        /// Null means no email server is configured: adding and testing recipients are refused, and
        /// the settings that are read carry a null EmailAction, which ValidateRules skips.
        /// </summary>
        private SiteDefinition emailAction;
        /// <summary>
        /// Raised only around the list refill in ConfigureEmailSettings.
        /// </summary>
        private EventSuppressor eventSuppressor = new EventSuppressor();
        /// <summary>
        /// Owns the tooltip component and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Panel grpMain;
        private BetterNumericUpDown numTriggerAfterOffline;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private BetterNumericUpDown numTriggerBeforeOffline;
        private Label label5;
        private Label label6;
        private Label label7;
        private CheckBox chkHistoryLog;
        private CheckBox chkTray;
        private CheckBox chkSound;
        private CueTextBox txtSoundFile;
        private Button btnBrowseSoundFile;
        private Button btnTestRecipient;
        private Button btnDeleteEmailRecipient;
        private Button btnAddEmailRecipient;
        private Button btnEmailSettings;
        private CheckedListBox lstEmailRecipients;
        private Button btnEmptyList;
        private StableLabel lblEmailSettings;
        private GroupBox grpEmailRecipients;
        private BetterToolTip ttpHints;
        private Button btnSetRecipients;
        private Button btnClearEmailServer;
        private OpenFileDialog dlgOpen;
        private AllItemsCheckBox chkSelectAllEmailRecipients;
        private Button btnTestSound;

        public SiteTransitionRuleControl()
        {
            this.InitializeComponent();
            // Clears the four placeholder items added in InitializeComponent, so the list starts
            // empty and emailAction stays null.
            this.ConfigureEmailSettings(null);
            this.InitEmailRecipientList();
        }

        /// <summary>
        /// Wires the select-all box to the total and checked recipient counts, and registers this
        /// method as its reset handler so the box can rerun this setup.
        /// </summary>
        private void InitEmailRecipientList()
        {
            this.chkSelectAllEmailRecipients.CountHandler = new AllItemsCheckBox.DetailsRequestedHandler(this.GetEmailRecipientCount);
            this.chkSelectAllEmailRecipients.CheckedCountHandler = new AllItemsCheckBox.ActionRequestedHandler(this.GetCheckedEmailRecipientCount);
            this.chkSelectAllEmailRecipients.ResetHandler = new AllItemsCheckBox.ResetRequestedHandler(this.InitEmailRecipientList);
            this.chkSelectAllEmailRecipients.ToolTipText = StringTable.SelectAllToolTip();
            this.chkSelectAllEmailRecipients.UpdateView(false);
        }

        /// <summary>
        /// Each read builds new settings from the controls; assigning null is ignored and the
        /// controls keep their values.
        /// </summary>
        internal TransitionRuleSettings Settings
        {
            get
            {
                return this.GetStateActionControls();
            }
            set
            {
                if (value == null)
                    return;
                this.SetStateActionControls(value);
            }
        }

        internal void RefreshToolTips()
        {
            this.ttpHints.Active = AppSettings.Instance.ShowContextHelp;
        }

        /// <summary>
        /// Clamps to the 0..1000 range of the minute boxes: minus 5 minutes gives 0, 2 days (2880
        /// minutes) gives 1000, and 90 seconds truncates to 1.
        /// </summary>
        private int ConvertTimeSpanToMinutes(TimeSpan ts)
        {
            if (ts < new TimeSpan(0, 0, 0))
                return 0;
            if (ts > new TimeSpan(0, 1000, 0))
                return 1000;
            return (int) ts.TotalMinutes;
        }

        /// <summary>
        /// Sound is checked first and email only when sound passes and an email action exists, so
        /// at most one message appears; either failure returns false.
        /// </summary>
        internal bool ValidateRules()
        {
            bool valid = true;
            // Reading the settings here also rewrites emailAction.Recipients from the list box.
            TransitionRuleSettings settings = this.GetStateActionControls();
            if (!settings.SoundAction.IsValid())
            {
                Dialogs.ShowMessage(this, StringTable.NotifyCsvFileError(), this.txtSoundFile, StringTable.CachedString10(), false);
                valid = false;
            }
            else if (settings.EmailAction != null && !settings.EmailAction.IsValid())
            {
                Dialogs.ShowMessage(this, StringTable.EmailServerSettingsError(), this.btnEmailSettings, StringTable.CachedString10(), false);
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Rebuilds the recipient collection from the list box before returning, so adds, deletes
        /// and clears made in the list are written into the shared emailAction object that the
        /// returned settings point to.
        /// </summary>
        private TransitionRuleSettings GetStateActionControls()
        {
            if (this.emailAction != null)
            {
                this.emailAction.Recipients.Clear();
                foreach (Recipient recipient in this.lstEmailRecipients.Items)
                    this.emailAction.Recipients.Add(recipient);
            }
            // The cast takes whole minutes, so 15 in the first box becomes an OldStateTime of
            // 00:15:00. The history, tray and sound options are new objects on each call, but
            // EmailAction is the same instance the control holds.
            return new TransitionRuleSettings()
            {
                OldStateTime = new TimeSpan(0, (int) this.numTriggerAfterOffline.Value, 0),
                NewStateTime = new TimeSpan(0, (int) this.numTriggerBeforeOffline.Value, 0),
                HistoryLogAction = new SuccessOption() { Enabled = this.chkHistoryLog.Checked },
                TrayAction = new FailureOption() { Enabled = this.chkTray.Checked },
                SoundAction = new FileOption() { Enabled = this.chkSound.Checked, SoundFilePath = this.txtSoundFile.Text.Trim() },
                EmailAction = this.emailAction
            };
        }

        /// <summary>
        /// When isSwapped is true, the rule header gets the online word and the email header gets
        /// the offline word; when false, they are the other way round.
        /// </summary>
        private void SetStateActionControls(TransitionRuleSettings state)
        {
            this.label2.Text = StringTable.RuleActionHeader() + (this.isSwapped ? StringTable.ClientListOnline() : StringTable.ClientListOffline());
            this.label6.Text = StringTable.EmailActionHeader() + (this.isSwapped ? StringTable.ClientListOffline() : StringTable.ClientListOnline());
            // Spans are clamped to the box maximum of 1000 set in InitializeComponent before they
            // are assigned.
            this.numTriggerAfterOffline.Value = this.ConvertTimeSpanToMinutes(state.OldStateTime);
            this.numTriggerBeforeOffline.Value = this.ConvertTimeSpanToMinutes(state.NewStateTime);
            this.chkHistoryLog.Checked = state.HistoryLogAction != null && state.HistoryLogAction.Enabled;
            this.chkTray.Checked = state.TrayAction != null && state.TrayAction.Enabled;
            // A null option reads as unchecked, and a null sound option gives an empty path.
            this.chkSound.Checked = state.SoundAction != null && state.SoundAction.Enabled;
            this.txtSoundFile.Text = state.SoundAction != null ? state.SoundAction.SoundFilePath : string.Empty;
            this.ConfigureEmailSettings(state.EmailAction);
        }

        /// <summary>
        /// Clearing first means a null argument leaves an empty list; emailAction is kept
        /// unchanged in that case.
        /// </summary>
        private void ConfigureEmailSettings(SiteDefinition settings)
        {
            this.lstEmailRecipients.Items.Clear();
            if (settings != null)
            {
                // The control adopts the passed object itself, and the list holds its Recipient
                // instances, so toggling checks changes Enabled on the caller's recipients.
                this.emailAction = settings;
                this.lblEmailSettings.Text = this.emailAction.SmtpServer;
                // Items are added with their stored Enabled state, and suppression keeps ItemCheck
                // from rewriting those flags meanwhile.
                this.eventSuppressor.Suppressed = true;
                foreach (Recipient emailRecipient in settings.Recipients)
                    this.lstEmailRecipients.Items.Add(emailRecipient, emailRecipient.Enabled);
                // Selecting the first item gives delete and test a default target.
                if (this.lstEmailRecipients.Items.Count > 0)
                    this.lstEmailRecipients.SelectedIndex = 0;
                this.eventSuppressor.Suppressed = false;
                this.chkSelectAllEmailRecipients.UpdateView(false);
            }
            else
            {
                this.lblEmailSettings.Text = string.Empty;
                // With no server, the select-all box is forced to unchecked rather than
                // recomputed.
                this.chkSelectAllEmailRecipients.UpdateView(CheckState.Unchecked);
            }
        }

        /// <summary>
        /// The dialog works on the existing object or a fresh one; a cancel leaves emailAction
        /// unchanged, but edits the dialog made to the passed object may already have been applied.
        /// </summary>
        private void EditEmailServerSettings(object sender, EventArgs e)
        {
            using (EmailServerSettingsDialog settingsDialog = new EmailServerSettingsDialog())
            {
                settingsDialog.EmailAction = this.emailAction ?? new SiteDefinition();
                if (settingsDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // The list box is not refilled here; its current items are copied into this object
                // the next time settings are read.
                this.emailAction = settingsDialog.EmailAction;
                this.lblEmailSettings.Text = this.emailAction.SmtpServer;
            }
        }

        /// <summary>
        /// Checks or unchecks every item; the Recipient Enabled flags follow through
        /// lstEmailRecipients_ItemCheck.
        /// </summary>
        private void SetEmailRecipientCheckState(bool setNewState)
        {
            CheckState newState = setNewState ? CheckState.Checked : CheckState.Unchecked;
            for (int index = 0; index < this.lstEmailRecipients.Items.Count; ++index)
                this.lstEmailRecipients.SetItemCheckState(index, newState);
        }

        /// <summary>
        /// ItemCheck fires before the list applies the change, so the new state comes from
        /// e.NewValue. Items that are not Recipient objects are ignored.
        /// </summary>
        private void lstEmailRecipients_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.eventSuppressor.Suppressed)
                return;
            Recipient emailRecipient = this.lstEmailRecipients.Items[e.Index] as Recipient;
            if (emailRecipient == null)
                return;
            emailRecipient.Enabled = e.NewValue == CheckState.Checked;
            // The select-all count reads Recipient.Enabled, which is already updated above, so it
            // is current even though the list's own check state has not changed yet.
            this.chkSelectAllEmailRecipients.UpdateView(false);
        }

        /// <summary>
        /// Bound to the sound file browse button; it starts the dialog at the folder and name already
        /// typed.
        /// </summary>
        private void btnBrowseSoundFile_Click(object sender, EventArgs e)
        {
            this.dlgOpen.Filter = StringTable.TextFileFilter();
            // A path that the Path methods reject falls back to an empty starting folder and file
            // name.
            try
            {
                string path = this.txtSoundFile.Text.Trim();
                this.dlgOpen.InitialDirectory = Path.GetDirectoryName(path);
                this.dlgOpen.FileName = Path.GetFileName(path);
            }
            catch (Exception)
            {
                this.dlgOpen.InitialDirectory = string.Empty;
                this.dlgOpen.FileName = string.Empty;
            }
            this.dlgOpen.DefaultExt = StringTable.TextFileDefaultExt();
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            this.dlgOpen.RestoreDirectory = true;
            this.dlgOpen.ValidateNames = true;
            this.dlgOpen.Title = StringTable.NotifyCsvFileBrowseTitle();
            if (this.dlgOpen.ShowDialog() != DialogResult.OK)
                return;
            string fileName = this.dlgOpen.FileName;
            // Only a non-blank chosen name replaces the text box.
            if (string.IsNullOrWhiteSpace(fileName))
                return;
            this.txtSoundFile.Text = fileName;
        }

        /// <summary>
        /// On an empty list this only calls AppSettings.AutoSelectChildTab(false); otherwise it
        /// needs a selected Recipient and a confirmation.
        /// </summary>
        private void btnDeleteEmailRecipient_Click(object sender, EventArgs e)
        {
            if (this.lstEmailRecipients.Items.Count > 0)
            {
                Recipient selectedItem = this.lstEmailRecipients.SelectedItem as Recipient;
                if (selectedItem == null)
                {
                    Dialogs.ShowMessage(this, StringTable.NoRecipientSelected(), null, StringTable.CachedString10(), false);
                }
                else
                {
                    if (!MainForm.Instance.Confirm(this.FindForm(), StringTable.DeleteRecipientPrompt() + selectedItem.Address + StringTable.DeletePromptSuffix()))
                        return;
                    // Only the list changes here; emailAction.Recipients follows on the next
                    // settings read.
                    this.lstEmailRecipients.Items.Remove(selectedItem);
                    if (this.lstEmailRecipients.Items.Count > 0)
                        this.lstEmailRecipients.SelectedIndex = 0;
                    this.chkSelectAllEmailRecipients.UpdateView(false);
                }
            }
            else
                AppSettings.AutoSelectChildTab(false);
        }

        /// <summary>
        /// After confirmation, empties the list only; an empty list goes to
        /// AutoSelectChildTab(false) instead.
        /// </summary>
        private void btnEmptyList_Click(object sender, EventArgs e)
        {
            if (this.lstEmailRecipients.Items.Count > 0)
            {
                if (!MainForm.Instance.Confirm(this.FindForm(), StringTable.DeleteAllRecipientsPrompt()))
                    return;
                this.lstEmailRecipients.Items.Clear();
                this.chkSelectAllEmailRecipients.UpdateView(false);
            }
            else
                AppSettings.AutoSelectChildTab(false);
        }

        /// <summary>
        /// Needs a configured server; the dialog's Username becomes the new Recipient's Address.
        /// </summary>
        private void btnAddEmailRecipient_Click(object sender, EventArgs e)
        {
            if (this.emailAction == null)
            {
                Dialogs.ShowMessage(this, StringTable.EmailServerNotConfigured(), null, StringTable.CachedString10(), false);
            }
            else
            {
                string username;
                using (AddEmailRecipientDialog recipientDialog = new AddEmailRecipientDialog())
                {
                    if (recipientDialog.ShowDialog(this.FindForm()) != DialogResult.OK)
                        return;
                    username = recipientDialog.Username;
                }
                // Duplicates are rejected using AddressMatcher.AreEqual on every listed
                // address.
                if (this.EmailExists(username))
                {
                    Dialogs.ShowMessage(this, StringTable.RecipientExistsStart() + username + StringTable.RecipientExistsEnd(), null, StringTable.CachedString10(), false);
                }
                else
                {
                    Recipient emailRecipient = new Recipient() { Address = username };
                    // Items.Add returns the new index, which is then selected, and the item is
                    // checked according to the new Recipient's default Enabled value.
                    this.lstEmailRecipients.SelectedIndex = this.lstEmailRecipients.Items.Add(emailRecipient, emailRecipient.Enabled);
                    this.chkSelectAllEmailRecipients.UpdateView(false);
                }
            }
        }

        /// <summary>
        /// Assumes every list item is a Recipient, because each item is cast directly.
        /// </summary>
        private bool EmailExists(string username)
        {
            foreach (object item in this.lstEmailRecipients.Items)
            {
                if (AddressMatcher.AreEqual(((Recipient)item).Address, true, username))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// After confirmation, drops the server and empties the list, so the settings read next
        /// carry a null EmailAction; the earlier SiteDefinition object is left unmodified.
        /// </summary>
        private void ClearEmailServerSettings(object sender, EventArgs e)
        {
            if (this.emailAction != null)
            {
                if (!MainForm.Instance.Confirm(this.FindForm(), StringTable.ClearEmailServerPrompt()))
                    return;
                this.emailAction = null;
                this.lblEmailSettings.Text = string.Empty;
                this.lstEmailRecipients.Items.Clear();
                this.chkSelectAllEmailRecipients.UpdateView(false);
            }
            else
                AppSettings.AutoSelectChildTab(false);
        }

        /// <summary>
        /// Sends a test to the selected address using the current server settings, with a busy
        /// indicator shown around the call; reason is shown only when sending fails.
        /// </summary>
        private void btnTestRecipient_Click(object sender, EventArgs e)
        {
            if (this.emailAction == null)
            {
                Dialogs.ShowMessage(this, StringTable.EmailServerNotConfigured(), null, StringTable.CachedString10(), false);
            }
            else
            {
                Recipient selectedItem = this.lstEmailRecipients.SelectedItem as Recipient;
                if (selectedItem == null)
                {
                    Dialogs.ShowMessage(this, StringTable.NoRecipientSelected(), null, StringTable.CachedString10(), false);
                }
                else
                {
                    BusyIndicator uiHelper = new BusyIndicator(this.FindForm(), false);
                    string reason;
                    bool sent = this.emailAction.TrySendTest(selectedItem.Address, out reason);
                    uiHelper.Stop();
                    if (sent)
                        Dialogs.ShowMessage(this, StringTable.RecipientValidStart() + selectedItem.Address + StringTable.CachedString100(), null, StringTable.ResultSuccessTitle(), false, false);
                    else
                        Dialogs.ShowMessage(this, StringTable.RecipientFailStart() + Environment.NewLine + StringTable.RecipientFailEnd() + reason, null, StringTable.CachedString10(), false);
                }
            }
        }

        /// <summary>
        /// The dialog's EnableReceive checks or unchecks every recipient at once.
        /// </summary>
        private void btnSetRecipients_Click(object sender, EventArgs e)
        {
            using (SelectEmailNotifyActionDialog notifyActionDialog = new SelectEmailNotifyActionDialog())
            {
                if (notifyActionDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                this.SetEmailRecipientCheckState(notifyActionDialog.EnableReceive);
            }
        }

        /// <summary>
        /// Plays the typed path through a throwaway FileOption, so the saved sound option is
        /// untouched; focus returns to the path box when PlaySound returns false.
        /// </summary>
        private void btnTestSound_Click(object sender, EventArgs e)
        {
            FileOption fileOption = new FileOption() { SoundFilePath = this.txtSoundFile.Text.Trim() };
            if (!fileOption.PlaySound(!this.isSwapped, this.FindForm()))
                this.txtSoundFile.Focus();
        }

        /// <summary>
        /// Keeps the shown path equal to the trimmed value that settings and validation use.
        /// </summary>
        private void txtSoundFile_Leave(object sender, EventArgs e)
        {
            this.txtSoundFile.Text = this.txtSoundFile.Text.Trim();
        }

        /// <summary>
        /// Count source for the select-all box, wired in InitEmailRecipientList.
        /// </summary>
        private int GetEmailRecipientCount()
        {
            return this.lstEmailRecipients.Items.Count;
        }

        /// <summary>
        /// Counts by Recipient.Enabled rather than by the list's check states; the two stay in step
        /// through ItemCheck.
        /// </summary>
        private int GetCheckedEmailRecipientCount()
        {
            int count = 0;
            foreach (object item in this.lstEmailRecipients.Items)
            {
                if (((Recipient)item).Enabled)
                    count++;
            }
            return count;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and hooks the Click, ItemCheck and Leave handlers. Both
        /// minute boxes get a maximum of 1000 and a starting value of 1, the select-all box is
        /// three-state, and the list receives four placeholder items that the constructor clears.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.grpMain = new Panel();
            this.btnTestSound = new Button();
            this.chkSelectAllEmailRecipients = new AllItemsCheckBox();
            this.btnClearEmailServer = new Button();
            this.btnSetRecipients = new Button();
            this.grpEmailRecipients = new GroupBox();
            this.lblEmailSettings = new StableLabel();
            this.btnEmptyList = new Button();
            this.btnEmailSettings = new Button();
            this.lstEmailRecipients = new CheckedListBox();
            this.btnTestRecipient = new Button();
            this.btnDeleteEmailRecipient = new Button();
            this.btnAddEmailRecipient = new Button();
            this.btnBrowseSoundFile = new Button();
            this.txtSoundFile = new CueTextBox();
            this.chkSound = new CheckBox();
            this.chkTray = new CheckBox();
            this.chkHistoryLog = new CheckBox();
            this.label7 = new Label();
            this.label4 = new Label();
            this.numTriggerBeforeOffline = new BetterNumericUpDown();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label3 = new Label();
            this.numTriggerAfterOffline = new BetterNumericUpDown();
            this.label1 = new Label();
            this.label2 = new Label();
            this.ttpHints = new BetterToolTip(this.components);
            this.dlgOpen = new OpenFileDialog();
            this.grpMain.SuspendLayout();
            ((ISupportInitialize) this.numTriggerBeforeOffline).BeginInit();
            ((ISupportInitialize) this.numTriggerAfterOffline).BeginInit();
            this.SuspendLayout();

            this.grpMain.BorderStyle = BorderStyle.FixedSingle;
            this.grpMain.Controls.Add(this.btnTestSound);
            this.grpMain.Controls.Add(this.chkSelectAllEmailRecipients);
            this.grpMain.Controls.Add(this.btnClearEmailServer);
            this.grpMain.Controls.Add(this.btnSetRecipients);
            this.grpMain.Controls.Add(this.grpEmailRecipients);
            this.grpMain.Controls.Add(this.lblEmailSettings);
            this.grpMain.Controls.Add(this.btnEmptyList);
            this.grpMain.Controls.Add(this.btnEmailSettings);
            this.grpMain.Controls.Add(this.lstEmailRecipients);
            this.grpMain.Controls.Add(this.btnTestRecipient);
            this.grpMain.Controls.Add(this.btnDeleteEmailRecipient);
            this.grpMain.Controls.Add(this.btnAddEmailRecipient);
            this.grpMain.Controls.Add(this.btnBrowseSoundFile);
            this.grpMain.Controls.Add(this.txtSoundFile);
            this.grpMain.Controls.Add(this.chkSound);
            this.grpMain.Controls.Add(this.chkTray);
            this.grpMain.Controls.Add(this.chkHistoryLog);
            this.grpMain.Controls.Add(this.label7);
            this.grpMain.Controls.Add(this.label4);
            this.grpMain.Controls.Add(this.numTriggerBeforeOffline);
            this.grpMain.Controls.Add(this.label5);
            this.grpMain.Controls.Add(this.label6);
            this.grpMain.Controls.Add(this.label3);
            this.grpMain.Controls.Add(this.numTriggerAfterOffline);
            this.grpMain.Controls.Add(this.label1);
            this.grpMain.Controls.Add(this.label2);
            this.grpMain.Dock = DockStyle.Fill;
            this.grpMain.Location = new Point(0, 0);
            this.grpMain.Name = StringTable.PanelMainName();
            this.grpMain.Size = new Size(396, 224);
            this.grpMain.TabIndex = 0;

            this.btnTestSound.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnTestSound.AutoSize = true;
            this.btnTestSound.Location = new Point(345, 88);
            this.btnTestSound.Name = StringTable.TestCsvFileButtonName();
            this.btnTestSound.Size = new Size(38, 23);
            this.btnTestSound.TabIndex = 15;
            this.btnTestSound.Text = StringTable.TestButtonText();
            this.ttpHints.SetToolTip(this.btnTestSound, StringTable.TestCsvFileToolTip());
            this.btnTestSound.UseVisualStyleBackColor = true;
            this.btnTestSound.Click += new EventHandler(this.btnTestSound_Click);

            this.chkSelectAllEmailRecipients.AutoSize = true;
            this.chkSelectAllEmailRecipients.Location = new Point(55, 120);
            this.chkSelectAllEmailRecipients.Name = StringTable.SelectAllCheckBoxName();
            this.chkSelectAllEmailRecipients.Size = new Size(108, 17);
            this.chkSelectAllEmailRecipients.TabIndex = 16;
            this.chkSelectAllEmailRecipients.Text = StringTable.SelectAllCheckBoxText();
            this.chkSelectAllEmailRecipients.ThreeState = true;
            this.ttpHints.SetToolTip(this.chkSelectAllEmailRecipients, StringTable.SelectAllCheckBoxToolTip());
            this.chkSelectAllEmailRecipients.UseVisualStyleBackColor = true;

            this.btnClearEmailServer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClearEmailServer.AutoSize = true;
            this.btnClearEmailServer.Location = new Point(338, 195);
            this.btnClearEmailServer.Name = StringTable.ClearEmailServerButtonName();
            this.btnClearEmailServer.Size = new Size(47, 23);
            this.btnClearEmailServer.TabIndex = 25;
            this.btnClearEmailServer.Text = StringTable.ClearEmailServerButtonText();
            this.ttpHints.SetToolTip(this.btnClearEmailServer, StringTable.ClearEmailServerToolTip());
            this.btnClearEmailServer.UseVisualStyleBackColor = true;
            this.btnClearEmailServer.Click += new EventHandler(this.ClearEmailServerSettings);

            this.btnSetRecipients.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSetRecipients.AutoSize = true;
            this.btnSetRecipients.Location = new Point(287, 195);
            this.btnSetRecipients.Name = StringTable.SetRecipientsButtonName();
            this.btnSetRecipients.Size = new Size(47, 23);
            this.btnSetRecipients.TabIndex = 24;
            this.btnSetRecipients.Text = StringTable.ChooseButtonText();
            this.ttpHints.SetToolTip(this.btnSetRecipients, StringTable.SetRecipientsToolTip());
            this.btnSetRecipients.UseVisualStyleBackColor = true;
            this.btnSetRecipients.Click += new EventHandler(this.btnSetRecipients_Click);

            this.grpEmailRecipients.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpEmailRecipients.Location = new Point(15, 60);
            this.grpEmailRecipients.Name = StringTable.SeparatorName();
            this.grpEmailRecipients.Size = new Size(364, 2);
            this.grpEmailRecipients.TabIndex = 8;
            this.grpEmailRecipients.TabStop = false;

            this.lblEmailSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblEmailSettings.Location = new Point(121, 198);
            this.lblEmailSettings.Name = StringTable.EmailSettingsLabelName();
            this.lblEmailSettings.Size = new Size(157, 18);
            this.lblEmailSettings.TabIndex = 23;
            this.lblEmailSettings.Text = StringTable.EmailSettingsLabelText();

            this.btnEmptyList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnEmptyList.AutoSize = true;
            this.btnEmptyList.Location = new Point(272, 116);
            this.btnEmptyList.Name = StringTable.EmptyListButtonName();
            this.btnEmptyList.Size = new Size(70, 23);
            this.btnEmptyList.TabIndex = 19;
            this.btnEmptyList.Text = StringTable.EmptyListButtonText();
            this.ttpHints.SetToolTip(this.btnEmptyList, StringTable.EmptyListToolTip());
            this.btnEmptyList.UseVisualStyleBackColor = true;
            this.btnEmptyList.Click += new EventHandler(this.btnEmptyList_Click);

            this.btnEmailSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnEmailSettings.AutoSize = true;
            this.btnEmailSettings.Location = new Point(72, 195);
            this.btnEmailSettings.Name = StringTable.EmailSettingsButtonName();
            this.btnEmailSettings.Size = new Size(43, 23);
            this.btnEmailSettings.TabIndex = 22;
            this.btnEmailSettings.Text = StringTable.EmailSettingsButtonText();
            this.ttpHints.SetToolTip(this.btnEmailSettings, StringTable.EmailSettingsToolTip());
            this.btnEmailSettings.UseVisualStyleBackColor = true;
            this.btnEmailSettings.Click += new EventHandler(this.EditEmailServerSettings);

            this.lstEmailRecipients.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstEmailRecipients.BorderStyle = BorderStyle.FixedSingle;
            this.lstEmailRecipients.CheckOnClick = true;
            this.lstEmailRecipients.FormattingEnabled = true;
            this.lstEmailRecipients.Items.AddRange(new object[] { StringTable.RecipientListItem1(), StringTable.RecipientListItem2(), StringTable.RecipientListItem3(), StringTable.RecipientListItem4() });
            this.lstEmailRecipients.Location = new Point(73, 143);
            this.lstEmailRecipients.Name = StringTable.RecipientListName();
            this.lstEmailRecipients.Size = new Size(310, 47);
            this.lstEmailRecipients.TabIndex = 21;
            this.lstEmailRecipients.ItemCheck += new ItemCheckEventHandler(this.lstEmailRecipients_ItemCheck);

            this.btnTestRecipient.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnTestRecipient.AutoSize = true;
            this.btnTestRecipient.Location = new Point(345, 116);
            this.btnTestRecipient.Name = StringTable.TestRecipientButtonName();
            this.btnTestRecipient.Size = new Size(38, 23);
            this.btnTestRecipient.TabIndex = 20;
            this.btnTestRecipient.Text = StringTable.TestButtonText();
            this.ttpHints.SetToolTip(this.btnTestRecipient, StringTable.TestRecipientToolTip());
            this.btnTestRecipient.UseVisualStyleBackColor = true;
            this.btnTestRecipient.Click += new EventHandler(this.btnTestRecipient_Click);

            this.btnDeleteEmailRecipient.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDeleteEmailRecipient.AutoSize = true;
            this.btnDeleteEmailRecipient.Location = new Point(212, 116);
            this.btnDeleteEmailRecipient.Name = StringTable.DeleteRecipientButtonName();
            this.btnDeleteEmailRecipient.Size = new Size(57, 23);
            this.btnDeleteEmailRecipient.TabIndex = 18;
            this.btnDeleteEmailRecipient.Text = StringTable.DeleteButtonText();
            this.ttpHints.SetToolTip(this.btnDeleteEmailRecipient, StringTable.DeleteRecipientToolTip());
            this.btnDeleteEmailRecipient.UseVisualStyleBackColor = true;
            this.btnDeleteEmailRecipient.Click += new EventHandler(this.btnDeleteEmailRecipient_Click);

            this.btnAddEmailRecipient.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAddEmailRecipient.Location = new Point(166, 116);
            this.btnAddEmailRecipient.Name = StringTable.AddRecipientButtonName();
            this.btnAddEmailRecipient.Size = new Size(40, 23);
            this.btnAddEmailRecipient.TabIndex = 17;
            this.btnAddEmailRecipient.Text = StringTable.AddButtonText();
            this.ttpHints.SetToolTip(this.btnAddEmailRecipient, StringTable.AddRecipientToolTip());
            this.btnAddEmailRecipient.UseVisualStyleBackColor = true;
            this.btnAddEmailRecipient.Click += new EventHandler(this.btnAddEmailRecipient_Click);

            this.btnBrowseSoundFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowseSoundFile.AutoSize = true;
            this.btnBrowseSoundFile.Location = new Point(295, 89);
            this.btnBrowseSoundFile.Name = StringTable.BrowseCsvFileButtonName();
            this.btnBrowseSoundFile.Size = new Size(47, 23);
            this.btnBrowseSoundFile.TabIndex = 14;
            this.btnBrowseSoundFile.Text = StringTable.ChooseButtonText();
            this.ttpHints.SetToolTip(this.btnBrowseSoundFile, StringTable.BrowseCsvFileToolTip());
            this.btnBrowseSoundFile.UseVisualStyleBackColor = true;
            this.btnBrowseSoundFile.Click += new EventHandler(this.btnBrowseSoundFile_Click);

            this.txtSoundFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSoundFile.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtSoundFile.AutoCompleteSource = AutoCompleteSource.FileSystem;
            this.txtSoundFile.CueText = StringTable.CsvFileCueText();
            this.txtSoundFile.Location = new Point(151, 90);
            this.txtSoundFile.Name = StringTable.CsvFileTextBoxName();
            this.txtSoundFile.Size = new Size(134, 20);
            this.txtSoundFile.TabIndex = 13;
            this.ttpHints.SetToolTip(this.txtSoundFile, StringTable.CsvFileToolTip());
            this.txtSoundFile.Leave += new EventHandler(this.txtSoundFile_Leave);

            this.chkSound.AutoSize = true;
            this.chkSound.Location = new Point(55, 93);
            this.chkSound.Name = StringTable.CsvFileCheckBoxName();
            this.chkSound.Size = new Size(90, 17);
            this.chkSound.TabIndex = 12;
            this.chkSound.Text = StringTable.CsvFileCheckBoxText();
            this.chkSound.UseVisualStyleBackColor = true;

            this.chkTray.AutoSize = true;
            this.chkTray.Location = new Point(197, 69);
            this.chkTray.Name = StringTable.NotifyEmailCheckBoxName();
            this.chkTray.Size = new Size(171, 17);
            this.chkTray.TabIndex = 11;
            this.chkTray.Text = StringTable.NotifyEmailCheckBoxText();
            this.chkTray.UseVisualStyleBackColor = true;

            this.chkHistoryLog.AutoSize = true;
            this.chkHistoryLog.Location = new Point(55, 69);
            this.chkHistoryLog.Name = StringTable.NotifySmsCheckBoxName();
            this.chkHistoryLog.Size = new Size(136, 17);
            this.chkHistoryLog.TabIndex = 10;
            this.chkHistoryLog.Text = StringTable.NotifySmsCheckBoxText();
            this.chkHistoryLog.UseVisualStyleBackColor = true;

            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 69);
            this.label7.Name = StringTable.ActionLabelName();
            this.label7.Size = new Size(37, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = StringTable.ActionLabelText();

            this.label4.AutoSize = true;
            this.label4.Location = new Point(278, 37);
            this.label4.Name = StringTable.BeforeMinutesLabelName();
            this.label4.Size = new Size(43, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = StringTable.MinutesText();

            this.numTriggerBeforeOffline.Location = new Point(228, 33);
            this.numTriggerBeforeOffline.Maximum = new Decimal(new int[4] { 1000, 0, 0, 0 });
            this.numTriggerBeforeOffline.Name = StringTable.TriggerBeforeName();
            this.numTriggerBeforeOffline.Size = new Size(44, 20);
            this.numTriggerBeforeOffline.TabIndex = 6;
            this.numTriggerBeforeOffline.TextAlign = HorizontalAlignment.Right;
            this.numTriggerBeforeOffline.Value = new Decimal(new int[4] { 1, 0, 0, 0 });

            this.label5.AutoSize = true;
            this.label5.Location = new Point(166, 37);
            this.label5.Name = StringTable.TriggerBeforeLabelName();
            this.label5.Size = new Size(56, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = StringTable.TriggerLabelText();

            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 37);
            this.label6.Name = StringTable.EmailHeaderLabelName();
            this.label6.Size = new Size(138, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = StringTable.EmailHeaderLabelText();

            this.label3.AutoSize = true;
            this.label3.Location = new Point(278, 9);
            this.label3.Name = StringTable.AfterMinutesLabelName();
            this.label3.Size = new Size(43, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = StringTable.MinutesText();

            this.numTriggerAfterOffline.Location = new Point(228, 7);
            this.numTriggerAfterOffline.Maximum = new Decimal(new int[4] { 1000, 0, 0, 0 });
            this.numTriggerAfterOffline.Name = StringTable.TriggerAfterName();
            this.numTriggerAfterOffline.Size = new Size(44, 20);
            this.numTriggerAfterOffline.TabIndex = 2;
            this.numTriggerAfterOffline.TextAlign = HorizontalAlignment.Right;
            this.numTriggerAfterOffline.Value = new Decimal(new int[4] { 1, 0, 0, 0 });

            this.label1.AutoSize = true;
            this.label1.Location = new Point(166, 9);
            this.label1.Name = StringTable.TriggerAfterLabelName();
            this.label1.Size = new Size(56, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = StringTable.TriggerLabelText();

            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 9);
            this.label2.Name = StringTable.RuleHeaderLabelName();
            this.label2.Size = new Size(75, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = StringTable.RuleHeaderLabelText();

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpMain);
            this.MinimumSize = new Size(396, 224);
            this.Name = StringTable.SiteTransitionRuleControlName();
            this.Size = new Size(396, 224);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            ((ISupportInitialize) this.numTriggerBeforeOffline).EndInit();
            ((ISupportInitialize) this.numTriggerAfterOffline).EndInit();
            this.ResumeLayout(false);
        }
    }
}
