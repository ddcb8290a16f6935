/*
 * Holds records for intermediate type 27. Each record has a network number, an RXY top address and
 * point count, and an RWr/RWw top address and point count. Records start with every value at 0.
 * AddData appends them, and GetListSize and GetAtData read them back by index as the same objects.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="ST_PARAM_MULTIMASTERFUNC_SETTING" />
    public class ST_PARAM_MULTIMASTERFUNC_SETTING
    {
        /// <summary>
        /// ネットワーク No.
        /// </summary>
        public UInt32 dwNetworkNo;
        /// <summary>
        /// リフレッシュ先RXY先頭アドレス
        /// </summary>
        public UInt32 dwRXYTopAddr;
        /// <summary>
        /// RXYリフレッシュ転送点数	
        /// </summary>
        public UInt32 dwRXYSendPoint;
        /// <summary>
        /// リフレッシュ先RWr/RWw先頭アドレス
        /// </summary>
        public UInt32 dwRWTopAddr;
        /// <summary>
        /// RWrリフレッシュ転送点数
        /// </summary>
        public UInt32 dwRWSendPoint;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_MULTIMASTERFUNC_SETTING()
        {
            // All five values default to 0, so a default record has zero point counts for both
            // areas.
            dwNetworkNo = (uint)0;
            dwRXYTopAddr = (uint)0;
            dwRXYSendPoint = (uint)0;
            dwRWTopAddr = (uint)0;
            dwRWSendPoint = (uint)0;
        }
    }

    /// <see cref="CGCParam_IntermediateParam_MultiMasterFuncSetting" />
    public class CGCParam_IntermediateParam_MultiMasterFuncSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_MultiMasterFuncSetting
    {
        /// <summary>
        /// マルチ(入力)マスタ機能設定データ
        /// </summary>
        private List<ST_PARAM_MULTIMASTERFUNC_SETTING> m_stMultiMasterFuncSettingList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_MultiMasterFuncSetting()
        {
            // Passes 27 to the inherited SetIntermediateType.
            SetIntermediateType((uint)27);
            this.m_stMultiMasterFuncSettingList = new List<ST_PARAM_MULTIMASTERFUNC_SETTING>();
        }

        /// <see cref="ST_PARAM_MULTIMASTERFUNC_SETTING" />
        public virtual uint AddData(ST_PARAM_MULTIMASTERFUNC_SETTING stMultiMasterFuncSetting)
        {
            // Appends with no check for a repeated network number, so two records for one network
            // can coexist at different indexes.
            this.m_stMultiMasterFuncSettingList.Add(stMultiMasterFuncSetting);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        /// <returns> 0 = OK</returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // The count comes from the list, so it includes any duplicates that were added.
            lpdwListSize = ((uint)(this.m_stMultiMasterFuncSettingList.Count));
            return (uint)0;
        }

        /// <see cref="ST_PARAM_MULTIMASTERFUNC_SETTING" />
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_MULTIMASTERFUNC_SETTING lpstMultiMasterFuncSetting)
        {
            List<ST_PARAM_MULTIMASTERFUNC_SETTING> list = this.m_stMultiMasterFuncSettingList;
            // The list indexer is used directly, so an index at or above GetListSize throws
            // ArgumentOutOfRangeException.
            lpstMultiMasterFuncSetting = list[((int)(dwIndex))];
            return (uint)0;
        }
    }
}
