namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    /// <summary>
    /// 色の種別
    /// </summary>
    public enum Colors
    {
        /// <summary>
        /// セルの色
        /// </summary>
        CellColor,

        /// <summary>
        /// 文字の色
        /// </summary>
        ForeColor
    }
}
