/*
 * Declares an intermediate parameter wrapping one slot-information record, read through ref and
 * written by value.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_SlotInfo : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 GetSlotInfo(ref ST_PARAM_SLOTINFO stSlotInfo);
        UInt32 SetSlotInfo(ST_PARAM_SLOTINFO stSlotInfo);
        #endregion
    }
}
