/*
 * Defines an exception that carries two other exceptions. The inner one goes to the base class,
 * and the nested one is kept in its own property. Serialization saves and restores the nested
 * exception under the key "NestedException", alongside the base class's data. ToString prints the
 * type and message, then both exceptions' text in marked blocks.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails
{
    [Serializable]
    class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
#region String Templates

        /// <summary>
        /// The placeholders are {0} for the type name, {1} for the message, {2} for the inner
        /// exception's text and {3} for the nested exception's text.
        /// </summary>
        const string
        formatString =
        "\n{0}: {1}\n" +

        "--- Start of primary exception ---\n" +
        "{2}\n" +
        "--- End of primary exception ---\n" +

        "\n--- Start of nested exception ---\n" +
        "{3}\n" +
        "--- End of nested exception ---\n";

#endregion

        public ModuleLoadExceptionHandlerException(string message, global::System.Exception innerException, global::System.Exception nestedException)
          : base(message, innerException)
        {
            this.NestedException = nestedException;
        }

        public global::System.Exception NestedException { get; set; }

#region Serialization Methods
        /// <summary>
        /// This reads the key that GetObjectData writes, so renaming it in one place alone breaks
        /// the round trip.
        /// </summary>
        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
            NestedException = (global::System.Exception)
            info.GetValue("NestedException", typeof(global::System.Exception)); 
        }


        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // A null NestedException is stored as null and comes back as null.
            info.AddValue("NestedException", NestedException, typeof(global::System.Exception));
        }

#endregion

        public override string ToString()
        {
            // A missing exception leaves an empty line between its start and end markers.
            string innerText = (InnerException != null) ? InnerException.ToString() : string.Empty;
            string nestedText = (NestedException != null) ? NestedException.ToString() : string.Empty;

            return String.Format(formatString,
                new object[] {
                GetType().ToString(),
                (Message != null) ? Message : string.Empty,
                innerText,
                nestedText
            });
        }
    }
};
