using System;

namespace OverSite
{
    /// <summary>
    /// Carries the grid item an event is about; null when there is none.
    /// </summary>
    internal class ItemEventArgs : EventArgs
    {
        internal ItemEventArgs(GridItem item)
        {
            this.Item = item;
        }

        internal GridItem Item { get; }
    }
}
