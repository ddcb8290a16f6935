/*
 * Provides a NumericUpDown that rounds typed decimal text to a whole number the first time focus
 * leaves it, and keeps what the user had typed before that change. GotFocus clears the saved text.
 * Leave, Validating and LostFocus each save and round only while it is still null, so whichever of
 * them runs first does the work once per focus.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.Settings.PmsxSystem.PmsxSystemDlg.View
{
    class PmsxNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// Text before auto correction.
        /// </summary>
        public string TextBeforeAutoCorrection
        {
            get;
            private set;
        }

        public PmsxNumericUpDown()
        {
        }

        /// <summary>
        /// Resetting here re-arms rounding for the next exit from the control.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            // Clears text before auto correction. 
            TextBeforeAutoCorrection = null;
            base.OnGotFocus(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // The null check keeps later exit events from overwriting the saved text with text
            // that has already been rounded.
            if(TextBeforeAutoCorrection==null)
            {
                // copy text before auto correction
                TextBeforeAutoCorrection = this.Text;
                // round the text.
                this.Text = RoundText(this.Text.Trim());
            }
            base.OnValidating(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if(TextBeforeAutoCorrection==null)
            {
                // copy text before auto correction
                TextBeforeAutoCorrection = this.Text;
                // round the text.
                this.Text = RoundText(this.Text.Trim());
            }
            base.OnLeave(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            if(TextBeforeAutoCorrection==null)
            {
                // copy text before auto correction
                TextBeforeAutoCorrection = this.Text;
                // round the text.
                this.Text = RoundText(this.Text.Trim());
            }
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Not calling the base keeps the wheel from stepping Value, and clearing Handled marks the
        /// wheel message as not consumed by this control.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            HandledMouseEventArgs ex = e as HandledMouseEventArgs;
            if(ex!=null)
            {
                ex.Handled = false;
            }
        }

        private string RoundText(string textToBeRounded)
        {
            string ret;
            // Hexadecimal text is returned unchanged apart from the trim done by the callers.
            if(Hexadecimal==false)
            {
                decimal value = 0;
                if(decimal.TryParse(textToBeRounded, NumberStyles.Number, NumberFormat.DefaultInfo, out value) == true)
                {
                    // Midpoints round away from zero, so "2.5" becomes 3, "-2.5" becomes -3 and
                    // "2.4" becomes 2.
                    value = Math.Round(value, MidpointRounding.AwayFromZero);
                    ret = (string)value.ToString(NumberFormat.DefaultInfo);
                }
                else
                {
                    // When the text does not parse, such as "abc" or an empty string, the text
                    // falls back to the control's current Value.
                    ret = Value.ToString();
                }
            }
            else
            {
                ret = textToBeRounded;
            }
            return ret;
        }
    }
}
