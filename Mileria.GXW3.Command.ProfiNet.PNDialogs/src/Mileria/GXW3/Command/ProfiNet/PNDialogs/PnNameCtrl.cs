/*
 * A text box whose Validate method checks the current text against a name pattern and returns the
 * result without changing the text.
 */
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
    public class PnNameCtrl : TextBox
    {
        public PnNameCtrl()
        {
        }

        public bool Validate()
        {
            bool ret = false;

            string targetValue = this.Text;

            // Both ends must be a lowercase letter or digit, and dots or hyphens may appear only
            // inside, so "a1" and "x-y.z" pass but "a", "-ab" and "Ab" fail.
            if( targetValue.Length > 0
                && Regex.IsMatch( targetValue
                                , @"^[0-9a-z][0-9a-z\.\-]*[0-9a-z]$" ) )
            {
                ret = true;
            }

            return ret;
        }

    }
}
