namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// ビット状態
    /// </summary>
    public enum BitStatus
    {
        /// <summary>
        /// ステータスフラグ
        /// </summary>
        Status,

        /// <summary>
        /// エラー警告フラグ
        /// </summary>
        ErrWrn
    }
}
