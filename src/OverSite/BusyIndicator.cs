using System.Windows.Forms;

namespace OverSite
{
    /// <summary>
    /// Shows a wait cursor on a form from construction until Stop. The previous state is kept and
    /// put back, so nested indicators and a second Stop leave the form as it was.
    /// </summary>
    public class BusyIndicator
    {
        private readonly Form form;
        private readonly bool disableForm;
        private readonly bool previousUseWaitCursor;
        private readonly bool previousEnabled;
        private readonly Cursor previousCursor;

        /// <param name="form">The form to mark busy. It may be null, and then only the cursor
        /// changes.</param>
        /// <param name="disableForm">True also disables the form, so the user cannot click it
        /// while busy.</param>
        public BusyIndicator(Form form, bool disableForm)
        {
            this.form = form;
            this.disableForm = disableForm;
            // Callers do their work on the UI thread without returning to the message loop, so
            // Cursor.Current is set as well: it changes the cursor at once, where UseWaitCursor
            // may wait for the next mouse message.
            this.previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (this.form != null)
            {
                this.previousUseWaitCursor = this.form.UseWaitCursor;
                this.previousEnabled = this.form.Enabled;
                this.form.UseWaitCursor = true;
                if (this.disableForm)
                {
                    this.form.Enabled = false;
                }
            }
        }

        public void Stop()
        {
            if (this.form != null)
            {
                if (this.disableForm)
                {
                    this.form.Enabled = this.previousEnabled;
                }
                this.form.UseWaitCursor = this.previousUseWaitCursor;
            }
            Cursor.Current = this.previousCursor;
        }
    }
}
