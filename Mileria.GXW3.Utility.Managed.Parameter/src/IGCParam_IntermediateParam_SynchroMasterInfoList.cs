/*
 * Declares an intermediate parameter holding a list of synchro master records. Records are added
 * one at a time and read back by count and index, with the ref record taking the first position.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_SynchroMasterInfoList :
        IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 AddSynchroMasterInfo(ST_PARAM_SYNCHROMASTERINFO stSynchroMasterInfo);
        UInt32 GetSynchroMasterInfoListSize(ref UInt32 dwListSize);
        UInt32 GetSynchroMasterInfoAt(ref ST_PARAM_SYNCHROMASTERINFO stSynchroMasterInfo, UInt32 dwIndex);
        #endregion
    }
}
