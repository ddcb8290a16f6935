/*
 * Event data that holds a checked state given at construction, with a separate CheckedHasChanged
 * flag that starts false.
 */
using System;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
    public class CheckedChangeEventArgs : EventArgs
    {
        public CheckedChangeEventArgs(bool p_checked)
        {
            Checked = p_checked;
        }

        ///////////////////////////////////////////////////////////////////////////
        // Public Property
        public bool Checked { get; set; }

        public bool CheckedHasChanged { get; set; }

        /// <summary>
        /// A read-only alias of Checked, so later writes to Checked show here too.
        /// </summary>
        public bool CheckedValue
        {
            get { return Checked; }
        }
    }
}
