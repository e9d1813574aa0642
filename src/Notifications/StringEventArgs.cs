/*
 * Carries one string through an event; the constructor stores it through Value, which any handler
 * can read and also replace.
 */
using System;

namespace Notifications
{
    internal class StringEventArgs : EventArgs
    {
        private string value;

        internal StringEventArgs(string value)
        {
            this.Value = value;
        }

        internal string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }
    }
}
