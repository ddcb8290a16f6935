using System;
using Mileria.GXW3.Exception.Managed;


namespace Mileria.GXW3.Entity.Managed.Storage
{
    /// <summary>
    /// The int constructor stores any value, not only ErrorCode members; the parameterless one
    /// records UnexpectedException.
    /// </summary>
    [Serializable]
    public class DiagramStorageException : Gxw3Exception
    {
        /// <summary>
        /// DiagramStorageException default constructor.
        /// </summary>
        public DiagramStorageException() { Code = (int)ErrorCode.UnexpectedException; }

        /// <summary>
        /// DiagramStorageException constructor with error code.
        /// </summary>
        /// <param name="errCode"></param>
        public DiagramStorageException(int errCode) { Code = errCode; }

        /// <summary>
        /// Error Code definitions.
        /// </summary>
        public enum ErrorCode
        {
            IllegalArgument = 901,
            OutOfMemory = 902,
            BlockStorageException = 903,
            /// <summary>
            /// Lies outside the 901-909 range of the other codes; Code holds these as plain ints.
            /// </summary>
            SQLiteErrorCodeException = 1792,
            UnexpectedException = 909,
        }
    }
}
