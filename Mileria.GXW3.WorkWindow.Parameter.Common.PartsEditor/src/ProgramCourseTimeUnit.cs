namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// プログラム登録　ティック単位
    /// </summary>
    internal static class ProgramCourseTimeUnit
    {
        /// <summary>ms</summary>
        public const int MS = 6;

        /// <summary>s</summary>
        public const int S = 9;
    }
}
