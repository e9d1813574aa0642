/*
 * Clears empty or non-numeric edit text when focus is lost and resets the value to Minimum. Also
 * offers a setter that clamps input into Minimum..Maximum rather than hitting the Value setter's
 * out-of-range exception.
 */
using System;
using System.Windows.Forms;

namespace OverSite
{
    public class BetterNumericUpDown : NumericUpDown
    {
        public BetterNumericUpDown()
        {
        }

        private void ResetInvalidText()
        {
            if (string.IsNullOrEmpty(Controls[1].Text) || !decimal.TryParse(Controls[1].Text, out decimal d))
            {
                Controls[1].Text = string.Empty;
                // Stepping through Maximum forces a real change, so the text is redrawn even when
                // Value already equals Minimum.
                Value = Maximum;
                Value = Minimum;
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            ResetInvalidText();
            base.OnLostFocus(e);
        }

        internal decimal GetClampedValue()
        {
            return Value;
        }

        /// <summary>
        /// With range 0..10, 15 becomes 10 and -3 becomes 0.
        /// </summary>
        internal void SetClampedValue(decimal value)
        {
            if (value < Minimum)
            {
                Value = Minimum;
                return;
            }
            if (value > Maximum)
            {
                Value = Maximum;
                return;
            }
            Value = value;
        }
    }
}
