/*
 * Exception that carries a second exception, NestedException, next to the usual InnerException,
 * keeps it across serialization and prints both in ToString. GetObjectData writes it under the key
 * "NestedException" typed as Exception, and the protected constructor reads that same key back, so
 * the two must change together.
 */
namespace CrtImplementationDetails
{
    using System;
    using System.Runtime.Serialization;
    using System.Security;

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders: {0} is the runtime type, {1} the message, {2} the inner exception text and
        /// {3} the nested exception text, each fenced by start and end marker lines.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            string name = "NestedException";
            Type type = typeof(Exception);
            this.NestedException = (Exception) info.GetValue(name, type);
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            this.NestedException = nestedException;
        }

        public override string ToString()
        {
            // A missing inner or nested exception prints as an empty block between its markers
            // instead of dropping the block.
            string inner = (this.InnerException != null) ? this.InnerException.ToString() : string.Empty;
            string nested = (this.NestedException != null) ? this.NestedException.ToString() : string.Empty;
            object[] args = new object[]
            {
                this.GetType(),
                this.Message ?? string.Empty,
                inner ?? string.Empty,
                nested ?? string.Empty
            };
            return string.Format(formatString, args);
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            Exception nestedException = this.NestedException;
            Type type = typeof(Exception);
            info.AddValue("NestedException", nestedException, type);
        }

        public Exception NestedException { get; set; }
    }
}
