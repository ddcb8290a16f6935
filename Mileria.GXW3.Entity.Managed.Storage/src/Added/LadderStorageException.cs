// Written from its callers: the ladder storage's pieces (src/LadderStorage*.cs) throw it with a
// Code, and the ladder editor (089) catches it around the storage's reads. The same form as the
// ST storage's StStorageException beside it, with the codes the pieces set.
using System;

namespace Mileria.GXW3.Entity.Managed.Storage
{
    /// <summary>
    /// <para>It is an exception that is thrown by the ladder storage.</para>
    /// </summary>
    [Serializable()]
    public class LadderStorageException : System.Exception
    {
        public LadderStorageException()
        {
        }

        /// <summary>
        /// <para>Error code: which kind of failure, set by the thrower after construction.</para>
        /// </summary>
        public LadderStorageException.ErrorCode Code
        {
            get;
            set;
        }

        /// <summary>
        /// <para>The error codes, numbered as the ST storage's.</para>
        /// </summary>
        public enum ErrorCode : int
        {
            IllegalArgument = 901,
            OutOfMemory = 902,
            BlockStorageException = 903,
            UnexpectedException = 909,
        }
    }
}
