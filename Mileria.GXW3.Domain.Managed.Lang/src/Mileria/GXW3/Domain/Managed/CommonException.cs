using System;

using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Domain.Managed
{
    /// <summary>
    /// CommonException
    /// </summary>
    [Serializable]
    public class CommonException : Gxw3ApplicationException
    {
        /// <summary>
        /// Error Code
        /// </summary>
        public uint ErrorCode { get; private set; }

        /// <summary>
        /// CommonException
        /// </summary>
        /// <param name="errorCode">error code</param>
        public CommonException(uint errorCode) : base()
        {
            // The code is kept here, and the base constructor gets no message. Callers are
            // expected to tell failures apart by this value, not by the text.
            ErrorCode = errorCode;
        }
    }
}
