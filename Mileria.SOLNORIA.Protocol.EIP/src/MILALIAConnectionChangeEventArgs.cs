/*
 * Carries one connection-data object as the payload of an event. The constructor stores the
 * reference it is given, and the read-only property hands it back. The reference is not checked
 * for null.
 */
using System;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// 接続情報変更イベントの引数クラス
    /// </summary>
    internal class MILALIAConnectionChangeEventArgs : EventArgs
    {
        /// <summary>変更した接続情報を取得する</summary>
        private MILALIAConnectionData m_cConnectionData;

        /// <summary>変更した接続情報を取得する</summary>
        public MILALIAConnectionData cConnectionData { get { return m_cConnectionData; } }

        /// <summary>
        /// 指定した引数を用いて初期化する
        /// </summary>
        /// <param name="in_cConnectionData">【入力】変更した接続情報</param>
        public MILALIAConnectionChangeEventArgs(MILALIAConnectionData in_cConnectionData)
        {
            m_cConnectionData = in_cConnectionData;
        }
    }
}
