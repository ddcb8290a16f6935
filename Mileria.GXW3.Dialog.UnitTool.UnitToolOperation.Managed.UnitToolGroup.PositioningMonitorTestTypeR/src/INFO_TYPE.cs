namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// 表示情報の種類を表します。
    /// </summary>
    public enum INFO_TYPE
    {
        /// <summary>
        /// 単一データ。
        /// </summary>
        SINGLE,

        /// <summary>
        /// 可変データ。
        /// </summary>
        VARIABLE,

        /// <summary>
        /// タイトル。
        /// </summary>
        TITLE,

        /// <summary>A lamp: one address whose bit shows ON or OFF.</summary>
        BIOND,
    }
}
