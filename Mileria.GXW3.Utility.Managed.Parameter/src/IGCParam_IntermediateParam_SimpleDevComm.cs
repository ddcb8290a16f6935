/*
 * Declares an intermediate parameter holding a latency time and a list of external device entries.
 * The latency time has its own setter and getter, and the entries are added and read by index.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_SimpleDevComm : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 SetLatencyTime(UInt32 dwLatencyTime);
        UInt32 GetLatencyTime(ref UInt32 dwLatencyTime);
        UInt32 AddData(ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stSimpleExtDev);
        UInt32 GetListSize(ref UInt32 dwListSize);
        /// <summary>
        /// Takes the ref record first and the index second, the opposite order of GetAtData in the
        /// sibling interfaces.
        /// </summary>
        UInt32 GetAtData(ref ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stSimpleExtDev, UInt32 dwIndex);
        #endregion
    }
}
