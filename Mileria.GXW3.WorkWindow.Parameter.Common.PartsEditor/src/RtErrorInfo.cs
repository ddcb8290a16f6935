namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ルーティング情報設定エラーパス
    /// </summary>
    internal static class RtErrorInfo
    {
        /// <summary>中継局ネットワーク番号：伝送局のデータ</summary>
        public const uint ErrPos_RoutingSet_TransferNetworkNo = 1;

        /// <summary>中継局ネットワーク番号</summary>
        public const uint ErrPos_RoutingSet_RelayNetworkNo = 2;

        /// <summary>中継局局番</summary>
        public const uint ErrPos_RoutingSet_RelayStationNo = 3;

    }
}
