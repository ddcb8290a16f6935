namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// SafetyCommunication列タイプ
    /// </summary>
    internal static class SafetyCommunicationTSNColType
    {
        /// <summary>すべて</summary>
        public const int All = -1;

        /// <summary>未指定</summary>
        public const int None = -1;

        /// <summary>No</summary>
        public const int No = 0;

        /// <summary>相手局</summary>
        public const int CommunicationTarget = 1;

        /// <summary>ネットワークNo</summary>
        public const int NetworkNo = 2;

        /// <summary>局番</summary>
        public const int StationNo = 3;

        /// <summary>IPアドレス</summary>
        public const int IPAddress = 4;

        /// <summary>局種別</summary>
		public const int StationType = 5;

        /// <summary>ユニット名</summary>
        public const int UnitName = 6;

        /// <summary>通信先</summary>
        public const int CommunicationDestination = 7;

        /// <summary>CpuNo</summary>
        public const int CpuNo = 8;

        /// <summary>オープン種別</summary>
        public const int OpenType = 9;

        /// <summary>伝送間隔監視時間(0.1ms)</summary>
        public const int TransmissionIntervalMonitoringTime = 10;

        /// <summary>安全リフレッシュ監視時間(0.1ms)</summary>
        public const int SafetyRefreshMonitoringTime = 11;

        /// <summary>受信相手</summary>
        public const int ReceiveTarget = 12;

        /// <summary>受信ユニットデバイス</summary>
        public const int ReceiveUnitDevice = 13;

        /// <summary>受信点数</summary>
        public const int ReceivePoint = 14;

        /// <summary>受信先頭リフレッシュデバイス</summary>
        public const int ReceiveUnitIONo = 15;

        /// <summary>受信最終リフレッシュデバイス</summary>
        public const int ReceiveEndIONo = 16;

        /// <summary>送信ユニットデバイス</summary>
        public const int SendUnitDevice = 17;

        /// <summary>送信点数</summary>
        public const int SendPoint = 18;

        /// <summary>送信先頭リフレッシュデバイス</summary>
        public const int SendUnitIONo = 19;

        /// <summary>送信最終リフレッシュデバイス</summary>
        public const int SendEndIONo = 20;

        /// <summary>送信相手</summary>
        public const int SendTarget = 21;

        /// <summary>安全コード</summary>
        public const int SafetyCode = 22;

        /// <summary>安全通信プロトコルバージョン</summary>
        public const int SafetyProtocolVersion = 23;
    }
}
