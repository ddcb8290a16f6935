using System;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// 接続設定ファイルを取り扱うクラスのエラー情報(デフォルト値読み出し失敗)格納用
    /// </summary>
    public class MILALIAConnectionDefaultValueException : Exception
    {
        /// <summary>
        /// 指定した引数を用いて初期化する
        /// </summary>
        public MILALIAConnectionDefaultValueException()
            : base()
        {
        }
    }
}
