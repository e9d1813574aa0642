using System;
using System.Media;
using System.Windows.Forms;

namespace Notifications
{
    internal static class Dialogs
    {
        /// <summary>
        /// One OK message box over the owner. The focus control, when given, gets the focus back
        /// afterwards, so the user lands on the field the message is about.
        /// </summary>
        internal static void ShowMessage(Control owner, string text, Control focus, string caption, bool beep, bool isError = true)
        {
            if (beep)
            {
                SystemSounds.Beep.Play();
            }
            MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, isError ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            focus?.Focus();
        }

        /// <summary>
        /// Runs the action on the control's own thread, since the watcher reports from its timer
        /// thread.
        /// </summary>
        internal static void InvokeOnUi(Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
