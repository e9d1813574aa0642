using System;
using System.Collections.Generic;
using System.Linq;
using Notifications;

namespace OverSite
{
    /// <summary>
    /// A row of the site grid: a site or one of its pages. Items are made afresh whenever they
    /// are needed, so the grid matches them by Data, never by reference.
    /// </summary>
    internal class GridItem
    {
        internal GridItem(object data)
        {
            this.Data = data;
        }

        internal object Data { get; }

        private SiteNode SiteData => this.Data as SiteNode;

        private Page PageData => this.Data as Page;

        /// <summary>
        /// A site's name, or a page's address.
        /// </summary>
        internal string Name => this.SiteData?.Name ?? this.PageData.checkEntry;

        internal string Title => this.PageData?.Title ?? string.Empty;

        /// <summary>
        /// A site is enabled while any of its pages is.
        /// </summary>
        internal bool Enabled => this.SiteData != null ? this.SiteData.Pages.Any(p => p.Enabled) : this.PageData.Enabled;

        internal int Order => this.PageData?.Order ?? -1;

        /// <summary>
        /// Only a page can be paused; setting it on a site does nothing.
        /// </summary>
        internal bool Paused
        {
            get { return this.PageData != null && this.PageData.Paused; }
            set
            {
                if (this.PageData != null)
                {
                    this.PageData.Paused = value;
                }
            }
        }

        /// <summary>
        /// A page's own site; null for a site.
        /// </summary>
        internal SiteNode Site => this.PageData?.Site;

        internal Watcher Watcher => (this.SiteData ?? this.Site).Watcher;

        internal DateTime Created => this.PageData?.Created ?? DateTime.MinValue;

        internal DateTime Updated => this.PageData?.Updated ?? DateTime.MinValue;

        internal string CreatedText => DateFormatter.Format(this.Created);

        internal string UpdatedText => DateFormatter.Format(this.Updated);

        internal int ChildCount => this.SiteData?.Pages.Count() ?? 0;

        internal IEnumerable<GridItem> Children()
        {
            return this.SiteData?.Pages.Select(p => new GridItem(p)) ?? Enumerable.Empty<GridItem>();
        }

        internal GridItem Parent => this.Site != null ? new GridItem(this.Site) : null;

        internal GridItem Root => this.Parent?.Root ?? this;
    }
}
