namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// FixedScan column widths for the program grid. Safety is the narrowest at 15, sized for a
    /// single check mark.
    /// </summary>
    internal static class ProgramSetting_ColWidth
    {
        /// <summary>
        /// No
        /// </summary>
        public const int No = 50;

        /// <summary>
        /// 実行タイプ
        /// </summary>
        public const int ExecType = 90;

        /// <summary>
        /// 実行情報
        /// </summary>
        public const int ExecInfo = 180;

        /// <summary>
        /// Safety
        /// </summary>
        public const int Safety = 15;
    }
}
