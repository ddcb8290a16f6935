using System.Diagnostics.CodeAnalysis;

namespace Mileria.SOLNORIA.Communication.Easysocket
{
    /// <summary>
    /// Easysocket接続時に使用されるセッション情報クラス
    /// </summary>
    public class SOLNORIAEasysocketSessionInfo
    {
        /// <summary>
        /// セッション番号
        /// </summary>
        public ushort SessionNo { get; set; }
        /// <summary>
        /// セッションID
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:Properties should not return arrays")]
        public byte[] SessionID { get; set; }
    }
}
