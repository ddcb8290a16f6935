namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// プログラム登録　定周期単位
    /// </summary>
    internal static class ProgramFixedCycleUnit
    {
        /// <summary>ms</summary>
        public const int MS = 5;

        /// <summary>s</summary>
        public const int S = 9;
    }
}
