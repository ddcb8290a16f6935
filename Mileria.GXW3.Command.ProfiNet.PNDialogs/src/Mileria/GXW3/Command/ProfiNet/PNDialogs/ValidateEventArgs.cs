/*
 * Event data in which handlers report a validation outcome as an integer Result and a Changes
 * string, with two flags derived from them.
 */
using System;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
    public class ValidateEventArgs : EventArgs
    {
        private int m_iResult;
        private string m_strChanges;

        public ValidateEventArgs()
        {
            // Initialize
            m_iResult = 0;
            // Starts empty rather than null because ValidateHasChanged reads its Length, and
            // setting Changes to null would make that getter throw.
            m_strChanges = "";
        }

        ///////////////////////////////////////////////////////////////////////
        // Public properties
        public int Result
        {
            get { return m_iResult; }
            set { m_iResult = value; }
        }

        public string Changes
        {
            get { return m_strChanges; }
            set { m_strChanges = value; }
        }

        /// <summary>Whether any setting changed (Changes names them).</summary>
        public bool ValidateHasChanged
        {
            get { return m_strChanges.Length > 0; }
        }

        /// <summary>Whether the settings are valid (Result 0).</summary>
        public bool ValidateValue
        {
            // Any nonzero Result, such as 1 or -1, makes this false, while a new instance reads
            // true.
            get { return m_iResult == 0; }
        }
    }
}
