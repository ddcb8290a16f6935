namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// ルーティング関連の定義値
    /// </summary>
    internal static class RtExt {
        /// <summary>NodeID初期値</summary>
        public const uint NoneNodeID = 0;

        /// <summary>トップレベルLS</summary>
        public const int TopLevel = 0;

        /// <summary>リソース最大数</summary>
        public const int ResorceMax = 2;

    }
}
