/*
 * Declares an intermediate parameter that holds two lists. AddStaInfo adds composition entries,
 * and AddLinkScan adds link-scan entries. Each list has its own size and indexed getters, which
 * fill ref arguments.
 */
#region インクルード
using System;
using System.Collections.Generic;
#endregion

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    public interface IGCParam_IntermediateParam_NetBasicComposition :
        IGCParam_IntermediateParam
    {
        //---------パラメータ取得処理---------//

        UInt32 AddStaInfo(ST_PARAM_NET_BASIC_COMPOSITION stNetBasicComposition);

        UInt32 GetNetBasicCompositionListSize(ref UInt32 dwListSize);

        UInt32 GetNetBasicCompositionAt(ref ST_PARAM_NET_BASIC_COMPOSITION lpstNetBasicComposition, UInt32 dwIndex);

        /// <summary>
        /// The two CopyList overloads differ only in the list's element type, so the argument's
        /// type decides which list is copied.
        /// </summary>
        void CopyList(ref List<ST_PARAM_NET_BASIC_LINK_SCAN> NetBasicGroupList);

        void CopyList(ref List<ST_PARAM_NET_BASIC_COMPOSITION> NetBasicCompositionList);

        UInt32 AddLinkScan(ST_PARAM_NET_BASIC_LINK_SCAN stNetBasicGroup);

        UInt32 GetLinkScanListSize(ref UInt32 dwListSize);

        UInt32 GetLinkScanListAt(ref ST_PARAM_NET_BASIC_LINK_SCAN lpstNetBasicGroupInfo, UInt32 dwIndex);
    }
}
