/*
 * Defines a serializable module-load exception that carries a second, nested exception next to the
 * usual inner one. The nested exception survives serialization because it is stored and read back
 * under the "NestedException" key. ToString lays out the type, message, inner and nested
 * exceptions in one block, and uses an empty string for any of them that is null.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails {
  [Serializable]
  internal class ModuleLoadExceptionHandlerException : ModuleLoadException {
    /// <summary>
    /// Placeholder 0 is the type, 1 the message, 2 the inner exception's text and 3 the nested
    /// exception's text. Each exception section is fenced by start and end lines.
    /// </summary>
    private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
    private Exception nestedException;

    /// <summary>
    /// Deserialization constructor: it reads the value that GetObjectData stored, so the key and
    /// type must match in both places.
    /// </summary>
    protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
      : base(info, context) {
      this.NestedException = (Exception) info.GetValue("NestedException", typeof (Exception));
    }

    public ModuleLoadExceptionHandlerException(
      string message,
      Exception innerException,
      Exception nestedException)
      : base(message, innerException) {
      this.NestedException = nestedException;
    }

    public Exception NestedException {
      get {
        return this.nestedException;
      }
      set {
        this.nestedException = value;
      }
    }

    public override string ToString() {
      object[] args = new object[4];
      args[0] = (object) this.GetType();
      args[1] = this.Message != null ? (object) this.Message : (object) string.Empty;
      args[2] = this.InnerException != null ? (object) this.InnerException.ToString() : (object) string.Empty;
      args[3] = this.NestedException != null ? (object) this.NestedException.ToString() : (object) string.Empty;
      return string.Format(formatString, args);
    }

    [SecurityCritical]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
      // Stored with declared type Exception, which is the type the deserializing constructor asks
      // for.
      info.AddValue("NestedException", (object) this.NestedException, typeof (Exception));
    }
  }
}
