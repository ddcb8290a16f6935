/*
 * Chooses which status an update touches: both statuses, only the unit status, or only the LED
 * status.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    /// <summary>
    /// 情報の更新対象項目
    /// </summary>
    public enum DataMngMember : int
    {
        All = 0,
        UnitStatus = 1,
        LEDStatus = 2,
    }
}
