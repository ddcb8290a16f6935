namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// アイテムの１番大きい数値
    /// </summary>
    internal static class SafetyCommunicationMaxRange
    {
        /// <summary>ネットワークNo</summary>
        public const uint NetworkNo = 3;

        /// <summary>局番</summary>
        public const uint StationNo = 3;

        /// <summary>伝送間隔監視時間</summary>
        public const uint TransmissionIntervalMonitoringTime = 6;

        /// <summary>安全リフレッシュ監視時間</summary>
        public const uint SafetyRefreshMonitoringTime = 6;

        /// <summary>ユニットデバイス</summary>
        public const uint Device = 6;

        /// <summary>安全コード</summary>
        public const uint SafetyCode = 8;
    }
}
