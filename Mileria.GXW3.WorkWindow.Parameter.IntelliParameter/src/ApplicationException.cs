/*
 * Wraps an integer error code in an application exception derived from Gxw3ApplicationException.
 */
using System;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    class ApplicationException : Gxw3ApplicationException
    {
        public ApplicationException(int code)
        {
            // The parameterless base constructor runs first, then the code is set through the
            // inherited Code property.
            base.Code = code;
        }
    }
}
