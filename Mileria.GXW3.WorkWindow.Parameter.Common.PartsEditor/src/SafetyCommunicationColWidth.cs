namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// SafetyCommunication列幅
    /// </summary>
    internal static class SafetyCommunicationColWidth
    {
        /// <summary>選択チェックボックス</summary>
        public const int IsSelect = 30;
        /// <summary>通信先</summary>
        public const int CommunicationDestination = 90;
        /// <summary>IPアドレス</summary>
        public const int IPAddress = 120;
        /// <summary>局種別</summary>
        public const int StationType = 150;
        /// <summary>接続数</summary>
        public const int ConnectionCount = 150;
        /// <summary>ユニット名</summary>
        public const int UnitName = 150;
        /// <summary>相手局</summary>
        public const int CommunicationTarget = 100;
        /// <summary>安全通信プロトコルバージョン</summary>
        public const int SafetyProtocolVersion = 150;
        
    }
}
