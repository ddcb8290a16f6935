namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// 列タイプ(ルーティング情報設定)
    /// </summary>
    internal static class RtColType {
        /// <summary>No</summary>
        public const int No = 0;

        /// <summary>中継局</summary>
        public const int RelayStation = 1;

        /// <summary>中継局ネットワークNo</summary>
        public const int RelayStationNetworkNo = 1;

        /// <summary>中継局局番</summary>
        public const int RelayStationCode = 2;

        /// <summary>→</summary>
        public const int Arrow = 3;

        /// <summary>宛先局</summary>
        public const int DestinationStation = 4;

        /// <summary>宛先局ネットワークNo</summary>
        public const int DestinationStationNetworkNo = 4;

        /// <summary>マックス</summary>
        public const int Max = 5;

        /// <summary>すべて</summary>
        public const int All = -1;

        /// <summary>未指定</summary>
        public const int None = -1;

        /// <summary>固定行COL先頭</summary>
        public const int FixBegin = No;

        /// <summary>固定行COL最終</summary>
        public const int FixLast = No;
    }
}
