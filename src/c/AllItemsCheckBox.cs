using System;
using System.Windows.Forms;

namespace c
{
    /// <summary>
    /// A "select all" box that only mirrors how many items of a list are checked; it asks its
    /// owner for the counts instead of holding a reference to the list.
    /// </summary>
    public class AllItemsCheckBox : CheckBox
    {
        public delegate int DetailsRequestedHandler();

        public delegate int ActionRequestedHandler();

        public delegate void ResetRequestedHandler();

        private ToolTip toolTip;
        private string toolTipText = string.Empty;

        /// <summary>
        /// Returns how many items there are.
        /// </summary>
        public DetailsRequestedHandler CountHandler { get; set; }

        /// <summary>
        /// Returns how many of the items are checked.
        /// </summary>
        public ActionRequestedHandler CheckedCountHandler { get; set; }

        /// <summary>
        /// Called by UpdateView(true) before counting, so the owner can rebuild its items first.
        /// </summary>
        public ResetRequestedHandler ResetHandler { get; set; }

        public string ToolTipText
        {
            get
            {
                return this.toolTipText;
            }
            set
            {
                this.toolTipText = value ?? string.Empty;
                // Created on first use, because a box that never gets a hint needs no tooltip.
                if (this.toolTip == null)
                    this.toolTip = new ToolTip();
                this.toolTip.SetToolTip(this, this.toolTipText);
            }
        }

        public void UpdateView(CheckState state)
        {
            this.CheckState = state;
        }

        /// <summary>
        /// Shows Checked when every item is checked, Unchecked when none is (or there are none),
        /// and Indeterminate in between. With reset true the ResetHandler runs first.
        /// </summary>
        public void UpdateView(bool reset)
        {
            if (reset && this.ResetHandler != null)
                this.ResetHandler();
            // Missing handlers count as an empty list.
            int count = this.CountHandler != null ? this.CountHandler() : 0;
            int checkedCount = this.CheckedCountHandler != null ? this.CheckedCountHandler() : 0;
            if (count <= 0 || checkedCount <= 0)
                this.UpdateView(CheckState.Unchecked);
            else if (checkedCount >= count)
                this.UpdateView(CheckState.Checked);
            else
                this.UpdateView(CheckState.Indeterminate);
        }

        /// <summary>
        /// The box only reports the items' state; checking or unchecking them all is done
        /// elsewhere, so the state a click toggled to is replaced by the computed one.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.UpdateView(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.toolTip != null)
            {
                this.toolTip.Dispose();
                this.toolTip = null;
            }
            base.Dispose(disposing);
        }
    }
}
