namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// プログラム登録　行Fix設定
    /// </summary>
    internal static class ProgramFixRow
    {
        /// <summary>上</summary>
        public const int Top = 0;

        /// <summary>下</summary>
        public const int Btm = 1;

    }
}
