/*
 * Holds routing records for intermediate type 14. Each record has a transfer network number, a
 * relay network number, a relay station number and a through-station number. Records start at 0
 * except the through-station number, which starts at 65535. AddData appends records, and
 * GetListSize and GetAtData read back the same objects by index.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="ST_PARAM_ROUTINGSETTING" />
    public class ST_PARAM_ROUTINGSETTING
    {
        /// <summary>
        /// 送信先ネットワーク No.
        /// </summary>
        public UInt32 dwTransferNetworkNo;
        /// <summary>
        /// 中継ネットワーク No.
        /// </summary>
        public UInt32 dwRelayNetworkNo;
        /// <summary>
        /// 中継局々 No.
        /// </summary>
        public UInt32 dwRelayStationNo;
        /// <summary>
        /// 中継・透過先局 No.
        /// </summary>
        public UInt32 dwThroughStationNo;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_ROUTINGSETTING()
        {
            // The first three numbers default to 0.
            dwTransferNetworkNo = (uint)0;
            dwRelayNetworkNo = (uint)0;
            dwRelayStationNo = (uint)0;
            // The only non-zero default in the record, so a record left unfilled reports 65535
            // here rather than 0.
            dwThroughStationNo = (uint)65535;
        }
    }

    /// <see cref="CGCParam_IntermediateParam_RoutingSetting" />
    public class CGCParam_IntermediateParam_RoutingSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_RoutingSetting
    {
        /// <summary>
        /// ルーティング設定データ
        /// </summary>
        private List<ST_PARAM_ROUTINGSETTING> m_stRoutingSettingList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_RoutingSetting()
        {
            // Passes 14 to the inherited SetIntermediateType.
            SetIntermediateType((uint)14);
            this.m_stRoutingSettingList = new List<ST_PARAM_ROUTINGSETTING>();
        }

        /// <see cref="ST_PARAM_ROUTINGSETTING" />
        public virtual uint AddData(ST_PARAM_ROUTINGSETTING stRoutingSetting)
        {
            // Appends without checking for a repeated transfer network number, so one network can
            // have several routes stored.
            this.m_stRoutingSettingList.Add(stRoutingSetting);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        /// <returns></returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // The count is that of the stored list, and an empty holder reports 0.
            lpdwListSize = ((uint)(this.m_stRoutingSettingList.Count));
            return (uint)0;
        }

        /// <see cref="ST_PARAM_ROUTINGSETTING" />
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_ROUTINGSETTING lpstRoutingSetting)
        {
            List<ST_PARAM_ROUTINGSETTING> list = this.m_stRoutingSettingList;
            // No range check is made, so an index at or above GetListSize throws
            // ArgumentOutOfRangeException.
            lpstRoutingSetting = list[((int)(dwIndex))];
            return (uint)0;
        }
    }
}
