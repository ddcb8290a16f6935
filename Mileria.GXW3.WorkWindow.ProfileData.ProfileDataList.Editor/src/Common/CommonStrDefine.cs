namespace Mileria.GXW3.WorkWindow.ProfileData.Common
{
    /// <summary>
    /// チャート用表示文字列
    /// </summary>
    public static class CommonStrDefine
    {
        /// <summary>
        /// ルートプロジェクト名
        /// </summary>
        public const string ProjectRootName = "Project";
        /// <summary>
        /// Path追加文字
        /// </summary>
        public const string WorkPathAdditionalStr = "uns\\";
    }
}
