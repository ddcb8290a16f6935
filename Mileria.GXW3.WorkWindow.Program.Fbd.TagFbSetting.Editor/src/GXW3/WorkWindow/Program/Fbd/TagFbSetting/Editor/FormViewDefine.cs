namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// FormView定数
    /// </summary>
    internal static class FormViewDefine
    {
        #region Applyボタン

        /// <summary>
        /// Oｋボタン アンカー左端
        /// </summary>
        internal const int BUTTON_APPLY_ANCHOR_LEFT = 20;

        /// <summary>
        /// Oｋボタン アンカー高さ
        /// </summary>
        internal const int BUTTON_APPLY_ANCHOR_BOTTOM = 5;

        /// <summary>
        /// Oｋボタン アンカー上端
        /// </summary>
        internal const int BUTTON_APPLY_ANCHOR_TOP = 5;

        #endregion // Applyボタン

    }                       // end of internal static class FormViewDefine
}                               // end of namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
