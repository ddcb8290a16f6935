/*
 * Two serializable exception types for actions, one under the application exception base and one
 * under the system exception base; each can also carry a numeric code.
 */
using System;

using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Controller.Action.Managed {
    [Serializable]
    public class ActionApplicationException : Gxw3ApplicationException {
        public ActionApplicationException(string message) : base(message) { }
        /// <summary>
        /// Code is assigned only by this overload; the one-argument constructor leaves it as the
        /// base sets it.
        /// </summary>
        public ActionApplicationException(string message, int code) : base(message) { Code = code; }
    }

    [Serializable]
    public class ActionSystemException : Gxw3SystemException {
        public ActionSystemException(string message) : base(message) { }
        public ActionSystemException(string message, int code) : base(message) { Code = code; }
    }
}
