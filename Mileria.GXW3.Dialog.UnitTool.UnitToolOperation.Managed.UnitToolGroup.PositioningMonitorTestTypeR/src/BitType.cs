namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// ビットの種類を示します。
    /// </summary>
    public enum BitType
    {
        /// <summary>
        /// OFF 状態を示します。
        /// </summary>
        BIT_OFF = 0,

        /// <summary>
        /// ON 状態を示します。
        /// </summary>
        BIT_ON,
    }
}
