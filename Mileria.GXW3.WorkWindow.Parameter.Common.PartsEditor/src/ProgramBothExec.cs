namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    //V85以降対応
    /// <summary>
    /// プログラム登録　双方実行設定
    /// </summary>
    internal static class ProgramBothExec
    {
        /// <summary>制御系CPU</summary>
        public const int Control = 0;

        /// <summary>両系</summary>
        public const int Both = 1;
    }
}
