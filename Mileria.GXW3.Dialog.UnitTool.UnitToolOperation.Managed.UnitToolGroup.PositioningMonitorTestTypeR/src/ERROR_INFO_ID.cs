namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// エラーに対して表示する情報の種類を設定します。
    /// </summary>
    public enum ERROR_INFO_ID
    {
        /// <summary>
        /// エラーの事象を表すID。
        /// </summary>
        ID_DESCRIPTION,

        /// <summary>
        /// エラーの際の解決法を表すID。
        /// </summary>
        ID_SOLUTION,
    }
}
