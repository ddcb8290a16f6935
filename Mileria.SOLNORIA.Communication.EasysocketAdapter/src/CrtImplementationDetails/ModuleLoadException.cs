/*
 * Defines three serializable exception types for a module that fails to load: a general exception,
 * a load exception, and a handler exception that carries a second, nested exception beside the
 * usual inner one. The handler exception writes its nested exception into the serialization data
 * under the key "NestedException" and reads it back by that same key in its serialization
 * constructor, so both places must keep the key in step. Its ToString puts type, message, primary
 * and nested exceptions into one block and uses an empty string for any part that is missing.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails
{
    [Serializable]
    internal class Exception : System.Exception
    {
        protected Exception(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public Exception(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        public Exception(string message)
            : base(message)
        {
        }
    }

    [Serializable]
    internal class ModuleLoadException : System.Exception
    {
        /// <summary>
        /// Fixed message text for the case where a second exception follows the primary one; it
        /// ends in a newline, so text appended after it starts on a new line.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ModuleLoadException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        public ModuleLoadException(string message)
            : base(message)
        {
        }
    }

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholder 0 takes the exception type, 1 the message, 2 the primary (inner) exception
        /// text and 3 the nested exception text, each inside its own start and end markers.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        private System.Exception nestedException;

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the value back by the same key GetObjectData writes; a nested exception stored
            // as null comes back as null.
            NestedException = (System.Exception)info.GetValue("NestedException", typeof(System.Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public System.Exception NestedException
        {
            get { return nestedException; }
            set { nestedException = value; }
        }

        public override string ToString()
        {
            // With no inner exception the primary block prints empty between its two markers, and
            // the nested block does the same when NestedException is null.
            string inner = (InnerException != null) ? InnerException.ToString() : string.Empty;
            string nested = (NestedException != null) ? NestedException.ToString() : string.Empty;

            object[] args = new object[4];
            args[0] = GetType();
            args[1] = (Message != null) ? Message : string.Empty;
            args[2] = (inner != null) ? inner : string.Empty;
            args[3] = (nested != null) ? nested : string.Empty;
            return string.Format(formatString, args);
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Base data is written first, then the nested exception is stored with its declared
            // type System.Exception, which matches the type the serialization constructor asks
            // for.
            info.AddValue("NestedException", NestedException, typeof(System.Exception));
        }
    }

} // namespace CrtImplementationDetails
