namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// SafeTyCommunication列タイプ
    /// </summary>
    internal static class SafetyCommunicationColType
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

		/// <summary>局種別</summary>
		public const int StationType = 4;

        /// <summary>ユニット名</summary>
        public const int UnitName = 5;

        /// <summary>通信先</summary>
        public const int CommunicationDestination = 6;

        /// <summary>オープン種別</summary>
        public const int OpenType = 7;

        /// <summary>伝送間隔監視時間(μs)</summary>
        public const int TransmissionIntervalMonitoringTime = 8;

        /// <summary>安全リフレッシュ監視時間(μs)</summary>
        public const int SafetyRefreshMonitoringTime = 9;

        /// <summary>受信相手</summary>
        public const int ReceiveTarget = 10;

        /// <summary>受信ユニットデバイス</summary>
        public const int ReceiveUnitDevice = 11;

        /// <summary>受信点数</summary>
        public const int ReceivePoint = 12;

        /// <summary>受信先頭リフレッシュデバイス</summary>
        public const int ReceiveUnitIONo = 13;

        /// <summary>受信最終リフレッシュデバイス</summary>
        public const int ReceiveEndIONo = 14;

        /// <summary>送信ユニットデバイス</summary>
        public const int SendUnitDevice = 15;

        /// <summary>送信点数</summary>
        public const int SendPoint = 16;

        /// <summary>送信先頭リフレッシュデバイス</summary>
        public const int SendUnitIONo = 17;

        /// <summary>送信最終リフレッシュデバイス</summary>
        public const int SendEndIONo = 18;

        /// <summary>送信相手</summary>
        public const int SendTarget = 19;

        /// <summary>安全通信プロトコルバージョン</summary>
        public const int SafetyProtocolVersion = 20;

        /// <summary>相手局</summary>
        public const int ErrPos_CommunicationTarget = 1;

        /// <summary>ネットワークNo</summary>
        public const int ErrPos_NetworkNo = 2;

        /// <summary>局番</summary>
        public const int ErrPos_StationNo = 3;

        /// <summary>通信先</summary>
        public const int ErrPos_CommunicationDestination = 4;

        /// <summary>オープン種別</summary>
        public const int ErrPos_OpenType = 5;

        /// <summary>伝送間隔監視時間(μs)</summary>
        public const int ErrPos_TransmissionIntervalMonitoringTime = 6;


        /// <summary>安全リフレッシュ監視時間(μs)</summary>
        public const int ErrPos_SafetyRefreshMonitoringTime = 7;

        /// <summary>受信ユニットデバイス</summary>
        public const int ErrPos_ReceiveUnitDevice = 8;

        /// <summary>受信点数</summary>
        public const int ErrPos_ReceivePoint = 9;

        /// <summary>受信ユニットデバイス開始No</summary>
        public const int ErrPos_ReceiveUnitNo = 10;

        /// <summary>受信ユニットデバイス終了No</summary>
        public const int ErrPos_ReceiveEndNo = 11;

        /// <summary>送信ユニットデバイス</summary>
        public const int ErrPos_SendUnitDevice = 12;

        /// <summary>送信点数</summary>
        public const int ErrPos_SendPoint = 13;

        /// <summary>送信ユニットデバイス開始No</summary>
        public const int ErrPos_SendUnitNo = 14;

        /// <summary>送信ユニットデバイス終了No</summary>
        public const int ErrPos_SendEndNo = 15;

        /// <summary>IPアドレス</summary>
        public const int ErrPos_IPAddress = 16;

        /// <summary>CPUNo</summary>
        public const int ErrPos_CPUNo = 17;

        /// <summary>安全コード</summary>
        public const int ErrPos_SafetyCode = 18;
        
        /// <summary>All</summary>
        public const int ErrPos_All = 0;
    }
}
