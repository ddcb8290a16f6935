/*
 * Event data that carries two flags, Generate and UseAR, set at construction, plus a
 * MapDocHasChanged flag that starts false.
 */
using System;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
    public class IOMapDocEventArgs : EventArgs
    {
        public IOMapDocEventArgs(bool p_generate, bool p_useAR)
        {
            Generate = p_generate;
            UseAR = p_useAR;
        }

        ///////////////////////////////////////////////////////////////////////////
        // Public Property
        public bool Generate { get; set; }
        public bool UseAR { get; set; }

        public bool MapDocHasChanged { get; set; }

        /// <summary>Whether the I/O map document is generated.</summary>
        public bool MapDocValue
        {
            // Reads Generate each time it is called, so a later change to Generate shows here.
            get { return Generate; }
        }
    }
}
