using System;
using System.Drawing;
using System.Windows.Forms;

namespace c
{
    public class CueTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;

        private string cueText = string.Empty;

        /// <summary>
        /// Grey hint drawn while the box is empty and not focused; it is never part of Text, so
        /// code reading Text sees only what the user typed.
        /// </summary>
        public string CueText
        {
            get
            {
                return this.cueText;
            }
            set
            {
                this.cueText = value ?? string.Empty;
                this.Invalidate();
            }
        }

        /// <summary>
        /// EM_SETCUEBANNER is ignored by Mono, and with UserPaint set Windows would stop drawing
        /// the native edit text, so the hint is painted over whatever the base control drew, after
        /// it has handled WM_PAINT; this works on both.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && this.cueText.Length > 0 && this.TextLength == 0 && !this.Focused)
            {
                using (Graphics graphics = this.CreateGraphics())
                    TextRenderer.DrawText(graphics, this.cueText, this.Font, this.ClientRectangle, SystemColors.GrayText, this.BackColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        // Focus changes do not alter the text, so the base control would not repaint by itself and
        // the hint would stay visible while typing starts, or not come back on leaving.
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        // Clearing the text from code must bring the hint back without waiting for another paint.
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }
    }
}
