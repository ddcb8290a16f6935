/*
 * Defines the call graph operator's application-level exception. It extends
 * Gxw3ApplicationException and is built from a message alone, or from a message plus an integer
 * code that is kept in the inherited Code member.
 */
using System;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed
{
    /// <summary>
    ///  CallGraphOperatorアプリケーション例外クラス
    /// </summary>
    /// <note>
    ///  各レイヤー毎に用意する。
    ///  ここで定義するCodeについては、後でGUI向けメッセージを作成する必要があるため、
    ///  MsgSheet.csvへも追加する。
    /// </note>
    [Serializable]
    public class CallGraphApplicationException : Gxw3ApplicationException
    {
        public CallGraphApplicationException( string message ) : base( message ) { }

        /// <summary>
        /// Only this overload assigns Code. The message-only overload leaves Code as the base class
        /// leaves it.
        /// </summary>
        public CallGraphApplicationException( string message, int code ) : base( message )
        {
            Code = code;
        }
    }
}
