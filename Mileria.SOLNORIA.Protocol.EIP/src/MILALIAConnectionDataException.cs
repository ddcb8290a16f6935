using System;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// 接続設定ファイルを取り扱うクラスのエラー情報格納用
    /// </summary>
    internal class MILALIAConnectionDataException : Exception
    {
        /// <summary>
        /// 指定した引数を用いて初期化する
        /// </summary>
        internal MILALIAConnectionDataException()
            : base()
        {
        }

        /// <summary>
        /// 指定した引数を用いて初期化する
        /// </summary>
        /// <param name="message">【入力】例外情報</param>
        internal MILALIAConnectionDataException(string message)
            : base(message)
        {
        }
    }
}
