using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using Alerts.Actions;
using OverSite;

namespace Notifications
{
    /// <summary>
    /// The settings the user can change, held by AppSettings.Instance.
    /// </summary>
    internal class Preferences
    {
        internal bool ShowContextHelp = true;
    }

    /// <summary>
    /// The program's settings and sites, read from and written to one plain text file: one entry
    /// a line, name=value. A site line starts a site; the pages and log lines after it are that
    /// site's.
    /// </summary>
    internal static class AppSettings
    {
        const string SETTING_AdvancedMode = "advancedMode";
        const string SETTING_ShowContextHelp = "showContextHelp";
        const string SETTING_CheckInterval = "checkInterval";
        const string SETTING_CheckAllowance = "checkAllowance";
        const string SETTING_DownRule = "downRule";
        const string SETTING_UpRule = "upRule";
        const string SETTING_Site = "site";
        const string SETTING_Pages = "pages";
        const string SETTING_Log = "log";

        internal static readonly object SyncRoot = new object();

        private static readonly object logLock = new object();

        internal static Preferences Instance = new Preferences();

        internal static bool AdvancedMode;

        internal static List<SiteNode> Sites = new List<SiteNode>();

        /// <summary>
        /// Fires when a site goes down.
        /// </summary>
        internal static TransitionRuleSettings DownRule = new TransitionRuleSettings();

        /// <summary>
        /// Fires when a site comes back.
        /// </summary>
        internal static TransitionRuleSettings UpRule = new TransitionRuleSettings();

        internal static TimeSpan CheckInterval = TimeSpan.FromMinutes(1);

        internal static TimeSpan CheckAllowance = TimeSpan.FromSeconds(10);

        internal static string SettingsPath;

        internal static event EventHandler<DataChangedEventArgs> DataChanged;

        /// <summary>
        /// Reads the settings file; a file that does not exist yet leaves the defaults.
        /// </summary>
        internal static void Load(string path)
        {
            SettingsPath = Path.GetFullPath(path);
            if (!File.Exists(SettingsPath))
            {
                return;
            }

            lock (SyncRoot)
            {
                Sites.Clear();
                SiteNode site = null;
                foreach (string line in File.ReadAllLines(SettingsPath))
                {
                    string name;
                    string value;
                    if (!KeyValueCodec.GetItemNameValuePair(line, out name, out value))
                    {
                        continue;
                    }
                    switch (name)
                    {
                        case SETTING_AdvancedMode: AdvancedMode = bool.Parse(value); break;
                        case SETTING_ShowContextHelp: Instance.ShowContextHelp = bool.Parse(value); break;
                        case SETTING_CheckInterval: CheckInterval = KeyValueCodec.ToTimeSpanForm(value); break;
                        case SETTING_CheckAllowance: CheckAllowance = KeyValueCodec.ToTimeSpanForm(value); break;
                        case SETTING_DownRule: DownRule = new TransitionRuleSettings(value); break;
                        case SETTING_UpRule: UpRule = new TransitionRuleSettings(value); break;
                        case SETTING_Site: site = new SiteNode(value); Sites.Add(site); break;
                        case SETTING_Pages: site.SetPages(new PageSet(value)); break;
                        case SETTING_Log: site.Log.Add(new AvailabilityRecord(value)); break;
                    }
                }
            }
        }

        internal static void Save()
        {
            lock (SyncRoot)
            {
                List<string> lines = new List<string>
                {
                    SETTING_AdvancedMode + KeyValueCodec.NameValueSeparator + AdvancedMode,
                    SETTING_ShowContextHelp + KeyValueCodec.NameValueSeparator + Instance.ShowContextHelp,
                    SETTING_CheckInterval + KeyValueCodec.NameValueSeparator + KeyValueCodec.FromTimeSpanForm(CheckInterval),
                    SETTING_CheckAllowance + KeyValueCodec.NameValueSeparator + KeyValueCodec.FromTimeSpanForm(CheckAllowance),
                    SETTING_DownRule + KeyValueCodec.NameValueSeparator + DownRule.Serialize(),
                    SETTING_UpRule + KeyValueCodec.NameValueSeparator + UpRule.Serialize(),
                };
                foreach (SiteNode site in Sites)
                {
                    lines.Add(SETTING_Site + KeyValueCodec.NameValueSeparator + site.Name);
                    PageSet pages = site.GetPages(false);
                    if (pages != null)
                    {
                        lines.Add(SETTING_Pages + KeyValueCodec.NameValueSeparator + pages.ToSettingsString());
                    }
                    lock (site)
                    {
                        lines.AddRange(site.Log.Select(record => SETTING_Log + KeyValueCodec.NameValueSeparator + record.Serialize()));
                    }
                }
                File.WriteAllLines(SettingsPath, lines);
            }
        }

        /// <summary>
        /// Appends a timestamped line to the history log, the file beside the settings file.
        /// </summary>
        internal static void LogLine(string text)
        {
            lock (logLock)
            {
                File.AppendAllText(Path.ChangeExtension(SettingsPath, "log"), DateFormatter.DisplayString(DateTime.Now) + " " + text + Environment.NewLine);
            }
        }

        internal static void RaiseDataChanged(bool enabled)
        {
            DataChanged?.Invoke(null, new DataChangedEventArgs(enabled));
        }

        /// <summary>
        /// Every site and page as a grid item. Sites are sorted by the key, and each site's pages,
        /// sorted by the same key, follow it, so the list stays a tree.
        /// </summary>
        internal static List<GridItem> GetSortedItems<T>(Func<GridItem, T> key, bool ascending)
        {
            Func<IEnumerable<GridItem>, IEnumerable<GridItem>> sort = items => ascending ? items.OrderBy(key) : items.OrderByDescending(key);
            List<GridItem> sorted = new List<GridItem>();
            lock (SyncRoot)
            {
                foreach (GridItem site in sort(Sites.Select(s => new GridItem(s))))
                {
                    sorted.Add(site);
                    sorted.AddRange(sort(site.Children()));
                }
            }
            return sorted;
        }

        /// <summary>
        /// A list command found nothing to act on; unless silent, a beep says so.
        /// </summary>
        internal static void AutoSelectChildTab(bool silent)
        {
            if (!silent)
            {
                SystemSounds.Beep.Play();
            }
        }

        /// <summary>
        /// A command needs a selected site and there is none; the user is told, in the history
        /// log or in a message box.
        /// </summary>
        internal static void ReportNoSelection(bool toLog)
        {
            if (toLog)
            {
                LogLine("No site is selected.");
            }
            else
            {
                Dialogs.ShowMessage(MainForm.Instance, "No site is selected.", null, "OverSite", false, false);
            }
        }
    }
}
