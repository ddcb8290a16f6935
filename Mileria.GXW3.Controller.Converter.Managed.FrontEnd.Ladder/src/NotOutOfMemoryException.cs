/*
 * Declares an internal exception type deriving from Gxw3Exception, whose two constructors pass
 * nothing or a message straight to the base.
 */
using System;

using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder
{
    /// <summary>
    /// It adds no state or behaviour, so only its type lets callers catch it apart from other
    /// Gxw3Exception errors.
    /// </summary>
    internal class NotOutOfMemoryException : Gxw3Exception
    {
        #region [ Constructors ]
        /// <summary>
        /// NotOutOfMemoryExceptionをイニシャライズします。
        /// </summary>
        public NotOutOfMemoryException()
            : base()
        {
        }

        /// <summary>
        /// NotOutOfMemoryExceptionをイニシャライズします。
        /// </summary>
        /// <param name="message">例外メッセージ</param>
        public NotOutOfMemoryException(string message)
            : base(message)
        {
        }
        #endregion
    }
}
