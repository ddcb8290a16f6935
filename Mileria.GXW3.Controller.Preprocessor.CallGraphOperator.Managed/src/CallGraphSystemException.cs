/*
 * Defines the call graph operator's system-level exception on top of Gxw3SystemException. It is
 * built from a message alone, or from a message plus an integer code written to the inherited Code
 * member.
 */
using System;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed
{
    /// <summary>
    ///  CallGraphOperatorシステム例外クラス
    /// </summary>
    /// <note>
    ///  各レイヤー毎に用意する。
    ///  ここで定義するCodeについては、後でGUI向けメッセージを作成する必要があるため、
    ///  MsgSheet.csvへも追加する。
    /// </note>
    [Serializable]
    public class CallGraphSystemException : Gxw3SystemException
    {
        public CallGraphSystemException( string message ) : base( message ) { }

        /// <summary>
        /// Code is set after the base constructor has stored the message.
        /// </summary>
        public CallGraphSystemException( string message, int code ) : base( message )
        {
            Code = code;
        }
    }
}
