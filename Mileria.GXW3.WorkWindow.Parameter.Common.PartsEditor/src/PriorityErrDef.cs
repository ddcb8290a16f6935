namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 優先順位のエラー情報
    /// </summary>
    //V85以降対応
    internal static class PriorityErrDef
    {
        /// <summary>優先順位</summary>
        public const int ErrPos_Interrupt_Priority = 2;

        /// <summary>定周期割込みプログラム優先順位</summary>
        public const int ErrPos_Interrupt_FixedScanPriority = 3;

        /// <summary>割込みプログラムの優先順位（SM8204が1:高精度時の表示）</summary>
        /// <remarks>使用しない</remarks>
        public const int ErrPos_Interrupt_ProgramPriority = 4;
    }
}
