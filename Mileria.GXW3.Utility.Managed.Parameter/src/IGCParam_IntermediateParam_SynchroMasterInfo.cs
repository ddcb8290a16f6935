/*
 * Declares an intermediate parameter wrapping one synchro master record, read through ref and
 * written by value.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_SynchroMasterInfo :
        IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 GetSynchroMasterInfo(ref ST_PARAM_SYNCHROMASTERINFO stSynchroMasterInfo);
        UInt32 SetSynchroMasterInfo(ST_PARAM_SYNCHROMASTERINFO stSynchroMasterInfo);
        #endregion
    }
}
