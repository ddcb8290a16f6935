namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ネットワークの固定値
    /// </summary>
    internal static class SafetyCommunicationParamFixedValue
    {
        /// <summary>プロトコル種別,送信点数,受信点数の登録最大数 N:N局</summary>
        public const int NetWorkType = 1;

        /// <summary>自局の局番</summary>
        public const int MasterStationNo = 0;

        /// <summary>自局と安全通信相手先との接続数</summary>
        public const int ConnectionCount = 1;

        /// <summary>安全通信プロトコルバージョン</summary>
        public const int SafetyProtocolVersion = 2;

        /// <summary>安全通信ユニットの受信点数</summary>
        public const int ReceivePoint = 0;

        /// <summary>安全通信ユニットの送信点数</summary>
        public const int SendPoint = 0;

        /// <summary>マスター局の送信点数</summary>
        public const int MasterLocalSDataSize = 8;
    }
}
