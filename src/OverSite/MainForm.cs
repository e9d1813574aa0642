using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Notifications;

namespace OverSite
{
    /// <summary>
    /// The main window: the site grid on top, the chart of the selected site below it, and the
    /// two transition-rule editors beside the chart.
    /// </summary>
    public class MainForm : Form
    {
        internal static MainForm Instance;

        private SplitContainer splitMain;
        private SplitContainer splitBottom;
        private SiteWrappersGridView gridSites;
        private TimeSeriesGraphControl chartSite;
        private FlowLayoutPanel panelRules;
        private SiteTransitionRuleControl ruleDown;
        private SiteTransitionRuleControl ruleUp;
        private ToolStrip toolStrip;
        private ToolStripButton buttonEnableAll;
        private ToolStripButton buttonDisableAll;
        private ToolStripButton buttonExpandAll;
        private ToolStripButton buttonCollapseAll;
        private ToolStripButton buttonSaveRules;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel labelContents;
        private NotifyIcon notifyIcon;

        public MainForm(string settingsPath)
        {
            Instance = this;
            AppSettings.Load(settingsPath);
            this.InitializeComponent();

            this.gridSites.ConfigureColumns();
            this.gridSites.SelectedItemChanged += this.OnSelectedItemChanged;
            this.gridSites.EditRequested += this.OnEditRequested;
            this.gridSites.StatusActivated += this.OnStatusActivated;
            this.gridSites.ContentsChanged += this.OnContentsChanged;

            this.chartSite.SyncLegendCheckBox();
            this.chartSite.ReloadSettings();

            // Each editor works on a copy, so nothing changes the rules in force until they are
            // saved.
            this.ruleDown.isSwapped = true;
            this.ruleDown.Settings = AppSettings.DownRule.Copy();
            this.ruleUp.isSwapped = false;
            this.ruleUp.Settings = AppSettings.UpRule.Copy();
            this.ruleDown.RefreshToolTips();
            this.ruleUp.RefreshToolTips();

            foreach (SiteNode site in AppSettings.Sites)
            {
                site.Watcher.Checked += this.OnSiteChecked;
                site.Watcher.Start();
            }
        }

        /// <summary>
        /// The grid is filled once the window is loaded, since a grid with no handle yet takes no
        /// current cell, and the first row's selection is what shows its site's chart.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.gridSites.ShowAll();
        }

        /// <summary>
        /// Shows a balloon from the tray icon; a sticky one stays up longer.
        /// </summary>
        internal void HandleBalloonTip(string text, ToolTipIcon icon, bool sticky)
        {
            // Rules fire on a watcher's timer thread.
            Dialogs.InvokeOnUi(this, () => this.notifyIcon.ShowBalloonTip(sticky ? 30000 : 5000, this.Text, text, icon));
        }

        internal bool Confirm(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void OnSelectedItemChanged(object sender, ItemEventArgs e)
        {
            this.chartSite.CurrentTimeline = e.Item == null ? null : (e.Item.Data as SiteNode ?? e.Item.Site);
        }

        /// <summary>
        /// Edits the text the row shows first: a site's name or a page's title.
        /// </summary>
        private void OnEditRequested(object sender, ItemEventArgs e)
        {
            SiteNode site = e.Item.Data as SiteNode;
            Page page = e.Item.Data as Page;
            string text = this.AskText(site != null ? "Site name" : "Page title", site != null ? site.Name : page.Title);
            if (text != null)
            {
                lock (AppSettings.SyncRoot)
                {
                    if (site != null)
                    {
                        site.Name = text;
                    }
                    else
                    {
                        page.Title = text;
                    }
                }
                AppSettings.Save();
                this.gridSites.RefreshItem(e.Item, false);
                this.chartSite.UpdateInfoLabel();
            }
        }

        /// <summary>
        /// Returns the text entered, or null when the user cancels.
        /// </summary>
        private string AskText(string caption, string text)
        {
            using (Form dialog = new Form())
            {
                TextBox box = new TextBox() { Text = text, Dock = DockStyle.Top };
                Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                dialog.Text = caption;
                dialog.ClientSize = new Size(320, 56);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.Controls.AddRange(new Control[] { box, ok });
                dialog.AcceptButton = ok;
                return dialog.ShowDialog(this) == DialogResult.OK ? box.Text.Trim() : null;
            }
        }

        /// <summary>
        /// Checks the row's site at once rather than at its next turn.
        /// </summary>
        private void OnStatusActivated(object sender, ItemEventArgs e)
        {
            Watcher watcher = e.Item.Watcher;
            ThreadPool.QueueUserWorkItem(state => watcher.Check());
        }

        private void OnContentsChanged(object sender, EventArgs e)
        {
            int pages = AppSettings.Sites.Sum(s => s.Pages.Count());
            int enabled = AppSettings.Sites.Sum(s => s.Pages.Count(p => p.Enabled));
            this.labelContents.Text = AppSettings.Sites.Count + " sites, " + pages + " pages, " + enabled + " enabled";
        }

        /// <summary>
        /// A check may have changed the site's status, timing and log, so its rows and, when it is
        /// the one shown, its chart are redrawn.
        /// </summary>
        private void OnSiteChecked(object sender, EventArgs e)
        {
            SiteNode site = AppSettings.Sites.Find(s => s.Watcher == sender);
            Dialogs.InvokeOnUi(this, () =>
            {
                if (site != null && !this.IsDisposed)
                {
                    this.gridSites.RefreshItem(new GridItem(site), true);
                    if (this.chartSite.CurrentTimeline == site)
                    {
                        this.chartSite.UpdateInfoLabel();
                        this.chartSite.RedrawChart();
                    }
                }
            });
        }

        /// <summary>
        /// Like a tick in the grid, the change is written to the settings at once.
        /// </summary>
        private void SetAllEnabled(bool enabled)
        {
            AppSettings.RaiseDataChanged(enabled);
            AppSettings.Save();
        }

        private void buttonSaveRules_Click(object sender, EventArgs e)
        {
            if (this.ruleDown.ValidateRules() && this.ruleUp.ValidateRules())
            {
                lock (AppSettings.SyncRoot)
                {
                    AppSettings.DownRule = this.ruleDown.Settings;
                    AppSettings.UpRule = this.ruleUp.Settings;
                }
                AppSettings.Save();
            }
        }

        /// <summary>
        /// Watchers stop first, so no check reports to a window that is going away.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (SiteNode site in AppSettings.Sites)
                {
                    site.Watcher.Stop();
                    site.Watcher.Checked -= this.OnSiteChecked;
                }
                this.gridSites.DetachSiteHandlers();
                this.notifyIcon.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitMain = new SplitContainer();
            this.splitBottom = new SplitContainer();
            this.gridSites = new SiteWrappersGridView();
            this.chartSite = new TimeSeriesGraphControl();
            this.panelRules = new FlowLayoutPanel();
            this.ruleDown = new SiteTransitionRuleControl();
            this.ruleUp = new SiteTransitionRuleControl();
            this.toolStrip = new ToolStrip();
            this.buttonEnableAll = new ToolStripButton("Enable all", null, (s, e) => this.SetAllEnabled(true));
            this.buttonDisableAll = new ToolStripButton("Disable all", null, (s, e) => this.SetAllEnabled(false));
            this.buttonExpandAll = new ToolStripButton("Expand all", null, (s, e) => this.gridSites.SetAllExpanded(true));
            this.buttonCollapseAll = new ToolStripButton("Collapse all", null, (s, e) => this.gridSites.SetAllExpanded(false));
            this.buttonSaveRules = new ToolStripButton("Save rules", null, this.buttonSaveRules_Click);
            this.statusStrip = new StatusStrip();
            this.labelContents = new ToolStripStatusLabel();
            this.notifyIcon = new NotifyIcon();
            this.SuspendLayout();

            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.buttonEnableAll, this.buttonDisableAll, this.buttonExpandAll, this.buttonCollapseAll, this.buttonSaveRules });
            this.statusStrip.Items.Add(this.labelContents);

            this.gridSites.Dock = DockStyle.Fill;
            this.chartSite.Dock = DockStyle.Fill;

            this.panelRules.Dock = DockStyle.Fill;
            this.panelRules.FlowDirection = FlowDirection.TopDown;
            this.panelRules.WrapContents = false;
            this.panelRules.AutoScroll = true;
            this.panelRules.Controls.Add(this.ruleDown);
            this.panelRules.Controls.Add(this.ruleUp);

            this.splitBottom.Dock = DockStyle.Fill;
            this.splitBottom.Panel1.Controls.Add(this.chartSite);
            this.splitBottom.Panel2.Controls.Add(this.panelRules);

            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.Orientation = Orientation.Horizontal;
            this.splitMain.Panel1.Controls.Add(this.gridSites);
            this.splitMain.Panel2.Controls.Add(this.splitBottom);

            this.notifyIcon.Icon = SystemIcons.Application;
            this.notifyIcon.Text = "OverSite";
            this.notifyIcon.Visible = true;

            this.ClientSize = new Size(1180, 840);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Text = "OverSite";
            this.ResumeLayout(false);
            this.PerformLayout();

            // Split positions are set once the window has its size, so each part gets the room
            // set here rather than the default half.
            this.splitMain.SplitterDistance = 240;
            this.splitBottom.SplitterDistance = this.ClientSize.Width - 520;
        }
    }
}
