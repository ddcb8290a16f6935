/*
 * Keeps records that relate a network number and station number to an IP address, for intermediate
 * type 30. A record's address is a UInt16 list that starts empty; its summary describes four
 * elements in order, but nothing here enforces that count. Records are appended with AddData and
 * read back by index after GetListSize. The holder returns the same objects it received.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="ST_PARAM_IPRELATIONINFO_SETTING" />
    public class ST_PARAM_IPRELATIONINFO_SETTING
    {
        /// <summary>
        /// ネットワーク No.
        /// </summary>
        public UInt32 dwNetworkNo;
        /// <summary>
        /// 局 No.
        /// </summary>
        public UInt32 dwStationNo;
        /// <summary>
        /// IPアドレス
        /// 
        /// 最大:4,最小:4,要素数:4
        ///       要素０ — IPアドレス 1
        ///       要素１ — IPアドレス 2
        ///       要素２ — IPアドレス 3
        ///       要素３ — IPアドレス 4
        /// </summary>
        public List<UInt16> IPAddress;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_IPRELATIONINFO_SETTING()
        {
            dwNetworkNo = (uint)0;
            dwStationNo = (uint)0;
            // Starts empty rather than with four zeros, so a record read back without its address
            // filled in has an IPAddress count of 0.
            IPAddress = new List<UInt16>();
        }
    }

    /// <see cref="CGCParam_IntermediateParam_IPRelationInfoSetting" />
    public class CGCParam_IntermediateParam_IPRelationInfoSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_IPRelationInfoSetting
    {
        /// <summary>
        /// ネットワークNo./局NoとIPアドレスの関係付け情報設定
        /// </summary>
        private List<ST_PARAM_IPRELATIONINFO_SETTING> m_stIPRelationInfoSettingList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_IPRelationInfoSetting()
        {
            // Passes 30 to the inherited SetIntermediateType.
            SetIntermediateType((uint)30);
            this.m_stIPRelationInfoSettingList = new List<ST_PARAM_IPRELATIONINFO_SETTING>();
        }

        /// <see cref="ST_PARAM_IPRELATIONINFO_SETTING" />
        public virtual uint AddData(ST_PARAM_IPRELATIONINFO_SETTING stIPRelationInfoSetting)
        {
            // Appends with no check on duplicate network and station pairs, so the same pair can
            // appear at several indexes.
            this.m_stIPRelationInfoSettingList.Add(stIPRelationInfoSetting);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        /// <returns></returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // An empty holder reports 0, and in that case no index is valid for GetAtData.
            lpdwListSize = ((uint)(this.m_stIPRelationInfoSettingList.Count));
            return (uint)0;
        }

        /// <see cref="ST_PARAM_IPRELATIONINFO_SETTING" />
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_IPRELATIONINFO_SETTING lpstIPRelationInfoSetting)
        {
            List<ST_PARAM_IPRELATIONINFO_SETTING> list = this.m_stIPRelationInfoSettingList;
            // The cast index is used directly, so an index at or above GetListSize throws
            // ArgumentOutOfRangeException.
            lpstIPRelationInfoSetting = list[((int)(dwIndex))];
            return (uint)0;
        }
    }
}
