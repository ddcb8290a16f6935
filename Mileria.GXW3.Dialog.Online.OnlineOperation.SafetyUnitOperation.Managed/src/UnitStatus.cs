/*
 * Lists the values shown in the unit and LED status columns. None is held by cleared entries and
 * is returned for unknown units or indexes, while the other values cover unit states, LED states,
 * a timeout and errors.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    /// <summary>
    /// ユニットステータス
    /// </summary>
    public enum UnitStatus : int
    {
        None = 0,
        StopError = 1,
        UST_Valid = 2,
        UST_Invalid = 3,
        UST_ResetWaitValid = 4,
        UST_ResetWaitInvalid = 5,
        LED_Executing = 6,
        LED_Stopping = 7,
        LED_ExecError = 8,
        WAR_Timeout = 9,
        ERR_Unsupported = 10,
        ERR_Compare = 11,
        ERR_Validation1 = 12,
        ERR_Validation2 = 13,
        ERR_Invalidation1 = 14,
        ERR_Invalidation2 = 15,
    }
}
