/*
 * Declares an intermediate parameter holding a list of composition entries. They are added with
 * AddStaInfo and read back by count and index through ref arguments.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    using System.Collections.Generic;
    #endregion

    public interface IGCParam_IntermediateParam_NetCComposition :
        IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 AddStaInfo(ST_PARAM_NETCCOMPOSITION stNetCComposition);

        UInt32 GetNetCCompositionListSize(ref UInt32 dwListSize);

        UInt32 GetNetCCompositionAt(ref ST_PARAM_NETCCOMPOSITION lpstNetCComposition, UInt32 dwIndex);

        /// <summary>
        /// CopyList fills the caller's list through ref, as a bulk alternative to indexing.
        /// </summary>
        void CopyList(ref List<ST_PARAM_NETCCOMPOSITION> NetCCompositionList);
        #endregion
    }
}
