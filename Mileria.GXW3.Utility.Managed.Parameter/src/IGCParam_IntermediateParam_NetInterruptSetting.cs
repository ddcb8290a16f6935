/*
 * Declares an intermediate parameter holding a list of interrupt setting records. Items are added
 * with AddData, counted with GetListSize and read by index with GetAtData.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_NetInterruptSetting : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 AddData(ST_PARAM_INTERRUPT_SETTING stData);
        UInt32 GetListSize(ref UInt32 dwListSize);
        UInt32 GetAtData(UInt32 dwIndex, ref ST_PARAM_INTERRUPT_SETTING stData);
        #endregion
    }
}
