using System;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails
{
    /// <summary>
    /// Exception to report an error in a specified failure handler.
    /// </summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        #region Class variables

        /// <summary>
        /// Formatted text for a readable
        /// report, the initial exception and the nested one.
        /// </summary>
        private const string formatString =
            "\n{0}: {1}\n" +
            "--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n" +
            "--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        /// <summary>
        /// The exception that occurred while trying to handle
        /// the loading problem.
        /// </summary>
        private Exception nestedException;
        #endregion

        #region Construction and deconstruction

        /// <summary>
        /// innerException is the original load failure. nestedException is the one raised while
        /// handling it, and is kept separately because an exception has only one InnerException.
        /// </summary>
        public ModuleLoadExceptionHandlerException(
            string message,
            Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            this.nestedException = nestedException;
        }

        protected ModuleLoadExceptionHandlerException(
            SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key must match the one written in GetObjectData, or the nested exception cannot
            // be read back.
            nestedException = (Exception)info.GetValue("NestedException",
                typeof(Exception));
        }

        #endregion

        #region Properties

        public Exception NestedException
        {
            get { return nestedException; }
            set { nestedException = value; }
        }
        #endregion

        #region Special class methods

        /***********************************************************************
        *  ToString method that formats the text in a easily readable fashion,
        *  including the base- and the nested exception.
        ***********************************************************************/
        public override string ToString()
        {
            // A null inner or nested exception gives an empty section, so the report always keeps
            // both start and end markers.
            string innerText = (InnerException != null ?
                InnerException.ToString() : String.Empty);
            string nestedText = (nestedException != null ?
                nestedException.ToString() : String.Empty);

            // Argument order follows the placeholders: {0} type, {1} message, {2} primary, {3}
            // nested.
            object[] args = { GetType(),
                (Message != null ? Message : String.Empty),
                (innerText != null ? innerText : String.Empty),
                (nestedText != null ? nestedText : String.Empty) };

            return String.Format(formatString, args);
        }

        /***********************************************************************
        *  Serialization.
        ***********************************************************************/
        [SecurityCritical]
        public override void GetObjectData(
            SerializationInfo info, StreamingContext context)
        {
            // Base data goes first so the message and inner exception survive. The nested
            // exception is then stored under its own key.
            base.GetObjectData(info, context);

            info.AddValue("NestedException", nestedException,
                typeof(Exception));
        }
        #endregion
        }
}
