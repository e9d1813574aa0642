using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using Alerts.Actions;
using OverSite;

namespace Notifications
{
    /// <summary>
    /// Checks one site on a timer: an HTTP GET of each of its check-enabled pages, up to the
    /// site's pingable limit. The site is up when any page answers. A change of availability is
    /// appended to the site's log, and the rule for that direction fires once the change has
    /// lasted long enough.
    /// </summary>
    class Watcher
    {
        internal class CheckTiming
        {
            /// <summary>
            /// How long the last check took.
            /// </summary>
            internal TimeSpan Duration;

            /// <summary>
            /// The time each page is allowed to answer in.
            /// </summary>
            internal TimeSpan Allowance => AppSettings.CheckAllowance;
        }

        internal PowerState Status = PowerState.Unknown;

        internal readonly CheckTiming Timing = new CheckTiming();

        /// <summary>
        /// Raised after every check, on the timer's thread.
        /// </summary>
        internal event EventHandler Checked;

        private readonly SiteNode site;

        private Timer timer;

        /// <summary>
        /// The change a rule last fired for, so each change fires at most once.
        /// </summary>
        private AvailabilityRecord firedFor;

        internal Watcher(SiteNode site)
        {
            this.site = site;
        }

        internal void Start()
        {
            // The changes already in the log were recorded, and reported, before this start.
            this.firedFor = this.site.Log.LastOrDefault();
            // The timer is rearmed only when a check ends, so a slow check never overlaps the
            // next one.
            this.timer = new Timer(state => this.Check(), null, TimeSpan.Zero, Timeout.InfiniteTimeSpan);
        }

        internal void Stop()
        {
            this.timer?.Dispose();
            this.timer = null;
        }

        internal void Check()
        {
            List<Page> pages;
            lock (AppSettings.SyncRoot)
            {
                PageSet pageSet = this.site.GetPages(false);
                pages = this.site.Pages.Where(p => p.IsCheckEnabled()).Take(pageSet == null ? 0 : pageSet.SitesPingableLimit).ToList();
            }

            if (pages.Count == 0)
            {
                this.Status = PowerState.Suspended;
            }
            else
            {
                this.Status = PowerState.Awake;
                Stopwatch watch = Stopwatch.StartNew();
                bool up = false;
                foreach (Page page in pages)
                {
                    if (this.Answers(page.checkEntry))
                    {
                        up = true;
                        page.Updated = DateTime.Now;
                    }
                }
                this.Timing.Duration = watch.Elapsed;
                this.Record(up, DateTime.Now);
            }

            this.Checked?.Invoke(this, EventArgs.Empty);
            this.timer?.Change(AppSettings.CheckInterval, Timeout.InfiniteTimeSpan);
        }

        /// <summary>
        /// Any failure to get a response, a bad address included, counts as no answer.
        /// </summary>
        private bool Answers(string address)
        {
            try
            {
                WebRequest request = WebRequest.Create(address);
                request.Timeout = (int) this.Timing.Allowance.TotalMilliseconds;
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Appends a change to the log, then fires the rule of its direction when the old state
        /// lasted OldStateTime and the new one has lasted NewStateTime. The rule's actions run
        /// outside the locks, since a sound or a mail may take a while.
        /// </summary>
        internal void Record(bool up, DateTime now)
        {
            TransitionRuleSettings rule = null;
            AvailabilityRecord change = null;
            TimeSpan oldLength = TimeSpan.Zero;
            bool changed = false;

            lock (AppSettings.SyncRoot)
            {
                lock (this.site)
                {
                    List<AvailabilityRecord> log = this.site.Log;
                    if (log.Count == 0 || log[log.Count - 1].IsAvailable() != up)
                    {
                        log.Add(new AvailabilityRecord(now, up));
                        changed = true;
                    }

                    if (log.Count > 1 && log[log.Count - 1] != this.firedFor)
                    {
                        change = log[log.Count - 1];
                        oldLength = change.EventTimeUTC - log[log.Count - 2].EventTimeUTC;
                        TransitionRuleSettings candidate = up ? AppSettings.UpRule : AppSettings.DownRule;
                        if (candidate.IsArmed() && oldLength >= candidate.OldStateTime && now.ToUniversalTime() - change.EventTimeUTC >= candidate.NewStateTime)
                        {
                            rule = candidate;
                            this.firedFor = change;
                        }
                    }
                }
            }

            if (changed)
            {
                AppSettings.Save();
            }
            rule?.Notify(this.site.Name, change.EventTimeUTC.ToLocalTime(), up, oldLength);
        }
    }
}
