namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// ルーティング関連のデータの範囲
    /// </summary>
    internal static class RtDataRange {
        /// <summary>中継局ネットワーク番号最小値</summary>
        public const uint RelayStationNetworkNoMin = 1;

        /// <summary>中継局ネットワーク番号最大値</summary>
        public const uint RelayStationNetworkNoMax = 239;

        /// <summary>中継局局番最小値</summary>
        public const uint RelayStationCodeMin = 0;

        /// <summary>中継局局番最大値（0～120）</summary>
        public const uint RelayStationCodeMax = 120;

        /// <summary>中継局局番最大値（0～125）</summary>
        public const uint RelayStationCodeZero = 125;

        /// <summary>中継局局番0</summary>
        public const uint RelayStationCodeEmpty = 0;

        /// <summary>宛先局ネットワーク番号最小値</summary>
        public const uint DestinationStationNetworkNoMin = 1;

        /// <summary>宛先局ネットワーク番号最大値</summary>
        public const uint DestinationStationNetworkNoMax = 239;
    }
}
