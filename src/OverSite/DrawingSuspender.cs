using System.Windows.Forms;

namespace OverSite
{
    /// <summary>
    /// Holds back layout of a control while it is rebuilt. Only SuspendLayout and Invalidate are
    /// used, because the redraw messages of Win32 do not exist under Mono.
    /// </summary>
    public static class DrawingSuspender
    {
        public static void Suspend(Control control)
        {
            control.SuspendLayout();
        }

        /// <summary>
        /// Calls must pair with Suspend, since layout suspension is counted and stays on until
        /// every Suspend has been resumed.
        /// </summary>
        public static void Resume(Control control)
        {
            control.ResumeLayout();
            // Repaints the control and its children once, with everything changed meanwhile.
            control.Invalidate(true);
        }
    }
}
