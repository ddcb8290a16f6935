/*
 * Exception raised with an integer code, stored in the Code property inherited from
 * Gxw3ApplicationException (the ApplicationException alias, not System.ApplicationException).
 */
using System;
using ApplicationException = Mileria.GXW3.Exception.Managed.Gxw3ApplicationException;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    [Serializable]
    public class StViewException : ApplicationException
    {
        /// <summary>
        /// Internal, so only code in this assembly can create it.
        /// </summary>
        internal StViewException(int code)
        {
            Code = code;
        }
    }
}
