using System;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Controller.Checker.Managed
{
    /// <summary>
    /// represents application-level exceptions thrown by the controller related to checker.
    /// </summary>
    [Serializable()]
    public class CheckerControllerException : Gxw3ApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the CheckerControllerException
        /// class with the specified error message.
        /// </summary>
        /// <param name="message">error message</param>
        public CheckerControllerException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CheckerControllerException
        /// class with the specified error message and error code.
        /// </summary>
        /// <param name="message">error message</param>
        /// <param name="code">error code</param>
        public CheckerControllerException(string message, int code)
            : base(message)
        {
            // Code is set after the base constructor runs, so the one-argument constructor leaves
            // it at whatever the base class gives it.
            this.Code = code;
        }
    }
}
