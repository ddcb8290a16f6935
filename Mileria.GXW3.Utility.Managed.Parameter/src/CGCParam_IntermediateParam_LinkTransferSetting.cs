/*
 * Holds link transfer records for intermediate type 31. Each record pairs a source and a
 * destination, each with a unit series, a unit I/O number and an ST_PARAM_EDEVICE device, and adds
 * a transfer point count. Records are appended with AddData and read by index after GetListSize,
 * and the holder shares the record objects with its callers rather than copying them.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="ST_PARAM_LINKTRANSFER_SETTING" />
    public class ST_PARAM_LINKTRANSFER_SETTING
    {
        /// <summary>
        /// リンク転送元ユニットシリーズ
        /// </summary>
        public UInt16 wSrcUnitSeries;
        /// <summary>
        /// リンク転送元ユニットI/O番号
        /// </summary>
        public UInt32 dwSrcUnitIONo;
        /// <summary>
        /// リンク転送元デバイス
        /// </summary>
        public ST_PARAM_EDEVICE stSrcUnitDevice;
        /// <summary>
        /// リンク転送先ユニットシリーズ
        /// </summary>
        public UInt16 wDstUnitSeries;
        /// <summary>
        /// リンク転送先ユニットI/O番号
        /// </summary>
        public UInt32 dwDstUnitIONo;
        /// <summary>
        /// リンク転送先デバイス
        /// </summary>
        public ST_PARAM_EDEVICE stDstUnitDevice;
        /// <summary>
        /// 転送点数
        /// </summary>
        public UInt32 dwTransferPoint;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_LINKTRANSFER_SETTING()
        {
            // Scalar fields default to 0, so a default record has a transfer point count of 0.
            wSrcUnitSeries = (ushort)0;
            dwSrcUnitIONo = (uint)0;
            wDstUnitSeries = (ushort)0;
            dwDstUnitIONo = (uint)0;
            dwTransferPoint = (uint)0;

            // Creates two separate ST_PARAM_EDEVICE objects, so the source and destination devices
            // of a new record never share an instance.
            stSrcUnitDevice = new ST_PARAM_EDEVICE();
            stDstUnitDevice = new ST_PARAM_EDEVICE();
        }
    }

    /// <see cref="CGCParam_IntermediateParam_LinkTransferSetting" />
    public class CGCParam_IntermediateParam_LinkTransferSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_LinkTransferSetting
    {
        /// <summary>
        /// リンク転送設定データ
        /// </summary>
        private List<ST_PARAM_LINKTRANSFER_SETTING> m_stLinkTransferSettingList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_LinkTransferSetting()
        {
            // Passes 31 to the inherited SetIntermediateType.
            SetIntermediateType((uint)31);
            this.m_stLinkTransferSettingList = new List<ST_PARAM_LINKTRANSFER_SETTING>();
        }

        /// <see cref="ST_PARAM_LINKTRANSFER_SETTING" />
        public virtual uint AddData(ST_PARAM_LINKTRANSFER_SETTING stLinkTransferSetting)
        {
            // Stores the caller's object in call order with no validation of series, I/O number or
            // point count.
            this.m_stLinkTransferSettingList.Add(stLinkTransferSetting);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // The returned count bounds the indexes that GetAtData accepts: 0 through count minus
            // 1.
            lpdwListSize = ((uint)(this.m_stLinkTransferSettingList.Count));
            return (uint)0;
        }

        /// <see cref="ST_PARAM_LINKTRANSFER_SETTING" />
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_LINKTRANSFER_SETTING lpstLinkTransferSetting)
        {
            List<ST_PARAM_LINKTRANSFER_SETTING> list = this.m_stLinkTransferSettingList;
            // An index outside that bound throws ArgumentOutOfRangeException, because the list
            // indexer is used without a check.
            lpstLinkTransferSetting = list[((int)(dwIndex))];
            return (uint)0;
        }
    }
}
