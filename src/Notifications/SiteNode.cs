using System;
using System.Collections.Generic;
using System.Linq;
using Alerts.Actions;

namespace Notifications
{
    /// <summary>
    /// A watched site: its pages, the log of its availability and the watcher that checks it.
    /// </summary>
    class SiteNode
    {
        internal string Name = string.Empty;

        /// <summary>
        /// One record per change of availability, oldest first.
        /// </summary>
        internal List<AvailabilityRecord> Log = new List<AvailabilityRecord>();

        internal readonly Watcher Watcher;

        private PageSet pages;

        internal SiteNode(string name)
        {
            this.Name = name;
            this.Watcher = new Watcher(this);
        }

        internal IEnumerable<Page> Pages => this.pages?.Pages ?? Enumerable.Empty<Page>();

        /// <summary>
        /// The site's own page set, not a copy, so what is changed on it is what Save writes. A
        /// site read with no pages has none until one is asked to be created.
        /// </summary>
        internal PageSet GetPages(bool create)
        {
            if (this.pages == null && create)
            {
                this.SetPages(new PageSet());
            }
            return this.pages;
        }

        internal void SetPages(PageSet pageSet)
        {
            pageSet.CurrentSpec = this;
            this.pages = pageSet;
        }

        /// <summary>
        /// Where the log starts: its first record, or now when it has none yet.
        /// </summary>
        internal DateTime CurrentLogStart => this.Log.Count > 0 ? this.Log[0].EventTimeUTC.ToLocalTime() : DateTime.Now;

        /// <summary>
        /// Each run of equal availability in the log is one activity, the last one lasting until
        /// now. An up run is Started when it opens the log and Restored after a down run; a down
        /// run is Stopped.
        /// </summary>
        private List<Activity> Activities()
        {
            List<Activity> activities = new List<Activity>();
            DateTime now = DateTime.Now;
            for (int i = 0; i < this.Log.Count; i++)
            {
                bool up = this.Log[i].IsAvailable();
                if (i > 0 && this.Log[i - 1].IsAvailable() == up)
                {
                    continue;
                }
                int next = this.Log.FindIndex(i, r => r.IsAvailable() != up);
                DateTime end = next < 0 ? now : this.Log[next].EventTimeUTC.ToLocalTime();
                ChunkSlot kind = !up ? ChunkSlot.Stopped : (i == 0 ? ChunkSlot.Started : ChunkSlot.Restored);
                activities.Add(new Activity(this.Log[i].EventTimeUTC.ToLocalTime(), end, kind));
            }
            return activities;
        }

        /// <summary>
        /// The activities that overlap the period from..to, in start order.
        /// </summary>
        internal IEnumerable<Activity> for_period(DateTime from, DateTime to)
        {
            List<Activity> overlapping = this.Activities().FindAll(a => a.StartTime() < to && a.EndTime() > from);
            overlapping.Sort();
            return overlapping;
        }

        /// <summary>
        /// How often the site was down and for how long in all.
        /// </summary>
        internal string DisruptionSummary()
        {
            List<Activity> down = this.Activities().FindAll(a => a.Kind == ChunkSlot.Stopped);
            TimeSpan total = new TimeSpan(down.Sum(a => (a.EndTime() - a.StartTime()).Ticks));
            return AddressMatcher.Format("disruption", down.Count) + ", down " + DurationFormatter.TimeSpanFormatted(total);
        }
    }
}
