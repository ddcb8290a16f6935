/*
 * Declares an intermediate parameter holding a list of CC-Link setting records. Items are added
 * with AddData, counted with GetListSize and read with GetDataAt, which takes the index first.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_NetCCLinkSetting : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 AddData(ST_PARAM_NETCCLINKSETTING stData);
        UInt32 GetListSize(ref UInt32 dwListSize);
        UInt32 GetDataAt(UInt32 dwIndex, ref ST_PARAM_NETCCLINKSETTING stData);
        #endregion
    }
}
