#region Using
#endregion

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
	/// <summary>
    /// 更新状態列挙型
    /// </summary>
    enum MonitorUpdateStatus
    {
        // 更新未実施
        MonitorNotUpdated = 0x0000,
        // 更新中
        MonitorUpdating = 0x0001,
        // 更新完了
        MonitorUpdateComplete = 0x0002,
        // 更新失敗
        MonitorUpdateFailed = 0xFFFF
    }
}
