/*
 * Event data that reports the outcome of an apply step as a Results value, which handlers can read
 * or replace through Result.
 */
using System;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
    public class ApplyEventArgs : EventArgs
    {
        /// <summary>
        /// The constructor leaves this unset, so Result reads Success (0) until a handler assigns
        /// Cancel.
        /// </summary>
        private Results m_result;

        public ApplyEventArgs()
        {
        }

        ///////////////////////////////////////////////////////////////////
        // Public properties
        public Results Result
        {
            get { return m_result; }
            set { m_result = value; }
        }

        ///////////////////////////////////////////////////////////////////
        // Public enums
        public enum Results : int
        {
            Success = 0,
            Cancel
        }
    }
}
