namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// プログラム設定　行タイプ
    /// </summary>
    internal static class ProgramRowType
    {
        /// <summary>タイトル</summary>
        public const int Title = 0;

        /// <summary>データ</summary>
        public const int Value = 2;

        /// <summary>すべて</summary>
        public const int All = -1;
    }
}
