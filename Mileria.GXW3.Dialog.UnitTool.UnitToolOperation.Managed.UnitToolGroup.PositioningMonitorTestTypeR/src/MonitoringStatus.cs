namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// 監視状態
    /// </summary>
    public enum MonitoringStatus
    {
        /// <summary>
        /// 監視停止状態
        /// </summary>
        Stop = 0,

        /// <summary>
        /// 監視開始状態
        /// </summary>
        Start
    }
}
