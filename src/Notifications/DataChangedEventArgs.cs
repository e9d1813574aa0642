using System;

namespace Notifications
{
    /// <summary>
    /// Raised when every page of every site is enabled or disabled at once.
    /// </summary>
    internal class DataChangedEventArgs : EventArgs
    {
        internal bool Enabled { get; }

        internal DataChangedEventArgs(bool enabled)
        {
            this.Enabled = enabled;
        }
    }
}
