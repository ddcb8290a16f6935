using System;


namespace Mileria.GXW3.Entity.Managed.Storage
{
    /// <summary>
	/// <para>It is an exception that is thrown by Storage Service.</para>
	/// </summary>
	[Serializable()]
	public class StStorageException : System.Exception
	{
        /// <summary>
        /// <para>Default constructor.</para>
        /// </summary>
        public StStorageException()
        {
        }

        /// <summary>
        /// <para>It is an Get/Set procedure of a Error Code.</para>
        /// </summary>
        /// <remarks>
        /// <para>Error code.</para>
        /// </remarks>
        public StStorageException.ErrorCode Code
        {
            // The default constructor leaves this at zero, which matches no named code, so a
            // thrower has to set Code after constructing the exception. Code separates the kinds
            // of failure, because the message and inner exception are never set here.
            get;
            // Values are the fixed numbers 901, 902, 903 and 909, so the numbers must stay
            // unchanged for callers that compare them.
            set;
        }

        /// <summary>
        /// <para>It is a error code.</para>
        /// </summary>
        public enum ErrorCode : int
        {
            /// <summary>
            /// <para>It was java illegal argument exception.</para>
            /// </summary>
            IllegalArgument = 901,
            
            /// <summary>
            /// <para>It was java out of memory error.</para>
            /// </summary>
            OutOfMemory = 902,
            
            /// <summary>
            /// <para>It was block storage exception.</para>
            /// </summary>
            BlockStorageException = 903,
            
            /// <summary>
            /// <para>It was unexpected exception.</para>
            /// </summary>
            UnexpectedException = 909,
            
        }
	}
}
