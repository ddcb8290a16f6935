namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ルーティング情報設定行TYPE
    /// </summary>
    internal static class RtRowType
    {

        /// <summary>タイトル</summary>
        public const int Title = 0;

        /// <summary>データ</summary>
        public const int Value = 2;

        /// <summary>すべて</summary>
        public const int All = -1;

        /// <summary>未指定</summary>
        public const int None = -1;

        /// <summary>固定行ROW先頭</summary>
        public const int FixBegin = Title;

        /// <summary>固定行ROW最終</summary>
        public const int FixLast = Title + 1;
    }
}
