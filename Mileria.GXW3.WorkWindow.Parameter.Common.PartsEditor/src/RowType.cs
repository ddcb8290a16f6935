namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// 行Type
    /// </summary>
    internal static class RowType {
        /// <summary>タイトル</summary>
        public const int Title = 0;

        /// <summary>値</summary>
        public const int Value = 1;

        /// <summary>すべて</summary>
        public const int All = -1;

        /// <summary>未指定</summary>
        public const int None = -1;
    }
}
