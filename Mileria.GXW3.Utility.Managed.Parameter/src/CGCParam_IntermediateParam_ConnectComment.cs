/*
 * Holds a list of connected-equipment records for intermediate type 28. Each record carries
 * numbering, protocol and open settings, port numbers, an IP address as a UInt16 list, flags, a
 * comment and monitoring-timer values, all zero, false or empty by default. Records arrive one at
 * a time through AddData or all at once through SetData, which installs the caller's list itself.
 * Readers call GetListSize and then GetAtData with indexes below that size. Every method returns 0
 * and none copies a record, so the holder and its callers share the same objects.
 */
#region using
using System;

using System.Collections.Generic;
using System.Linq;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="ST_PARAM_CONNECTION_SETTING" />
    public class ST_PARAM_CONNECTION_SETTING
    {
        /// <summary>
        /// 接続機器No
        /// </summary>
        public UInt32 dwConnectionNo;
        /// <summary>
        /// 接続機器
        /// </summary>
        public UInt32 dwOtherEquipment;
        /// <summary>
        /// 通信段数
        /// </summary>
        public UInt16 wCommunicateStep;
        /// <summary>
        /// プロトコル
        /// </summary>
        public UInt16 wProtocolType;
        /// <summary>
        /// オープン設定
        /// </summary>
        public UInt16 wOpenType;
        /// <summary>
        /// 固定バッファ送受信設定
        /// </summary>
        public UInt16 wFixedBuffSendReceive;
        /// <summary>
        /// 自ノードポートNo
        /// </summary>
        public UInt32 dwOwnNodePortNo;
        /// <summary>
        /// 相手機器ポートNo
        /// </summary>
        public UInt32 dwOtherEquipPortNo;
        /// <summary>
        /// IPアドレス入力方式
        /// </summary>
        public UInt16 wIPAddrInputType;
        /// <summary>
        /// UINT16 * 4 = 8 byte
        /// </summary>
        public List<UInt16> IPAddress;
        /// <summary>
        /// 交信確認時間存在フラグ
        /// </summary>
        public UInt16 wConfirmExist;
        /// <summary>
        /// 通信データコード
        /// </summary>
        public UInt16 wCommunicationDataCode;
        /// <summary>
        /// プログラム書込み時のオープン設定
        /// </summary>
        public UInt16 wPrgOpenType;
        /// <summary>
        /// RUN中書込みの許可
        /// </summary>
        public UInt16 wPermitRunWrite;
        /// <summary>
        /// コメント
        /// </summary>
        public string szComment;
        /// <summary>
        /// 交信確認時間存在フラグ
        /// </summary>
        public Boolean bMonitoringTimerValidity;
        /// <summary>
        /// 交信確認時間存在フラグTRUEの時の、交信確認時間を設定する。
        /// </summary>
        public UInt32 dwMonitoringTimerVal;
        /// <summary>
        /// 交信確認時間存在フラグTRUEの時の、単位を設定する。
        /// </summary>
        public UInt32 dwMonitoringTimerUnit;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_CONNECTION_SETTING()
        {
            // Every numeric field starts at 0, so a record that is added without being filled in
            // reports zero for all of its settings.
            dwConnectionNo = (uint)0;
            dwOtherEquipment = (uint)0;
            wCommunicateStep = (ushort)0;
            wProtocolType = (ushort)0;
            wOpenType = (ushort)0;
            wFixedBuffSendReceive = (ushort)0;
            dwOwnNodePortNo = (uint)0;
            dwOtherEquipPortNo = (uint)0;
            wIPAddrInputType = (ushort)0;
            wConfirmExist = (ushort)0;
            wCommunicationDataCode = (ushort)0;
            wPrgOpenType = (ushort)0;
            wPermitRunWrite = (ushort)0;
            szComment = "";
            // The timer flag starts false and both timer values start at 0; according to their
            // summaries, those values apply only when the flag is true.
            bMonitoringTimerValidity = false;
            dwMonitoringTimerVal = (uint)0;
            dwMonitoringTimerUnit = (uint)0;

            // IPAddress starts empty. Its summary describes four UInt16 entries, but this class
            // neither adds nor checks them.
            IPAddress = new List<UInt16>();
        }
    }

    /// <see cref="CGCParam_IntermediateParam_ConnectionSetting" />
    public class CGCParam_IntermediateParam_ConnectionSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_ConnectionSetting
    {
        /// <summary>
        /// 接続機器設定データ
        /// </summary>
        private List<ST_PARAM_CONNECTION_SETTING> m_stConnectionSettingList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_ConnectionSetting()
        {
            // Passes 28 to the inherited SetIntermediateType before any record is stored.
            SetIntermediateType((uint)28);
            this.m_stConnectionSettingList = new List<ST_PARAM_CONNECTION_SETTING>();
        }

        /// <see cref="ST_PARAM_CONNECTION_SETTING" />
        public virtual uint AddData(ST_PARAM_CONNECTION_SETTING stConnectionSetting)
        {
            // Appends without checking for duplicates or null, so the order of AddData calls
            // becomes the GetAtData index order; three calls give indexes 0, 1 and 2.
            this.m_stConnectionSettingList.Add(stConnectionSetting);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        /// <returns></returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // List.Count is never negative, so the cast to uint keeps its value; an empty holder
            // reports 0.
            lpdwListSize = ((uint)(this.m_stConnectionSettingList.Count));
            return (uint)0;
        }

        /// <see cref="ST_PARAM_CONNECTION_SETTING" />
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_CONNECTION_SETTING lpstConnectionSetting)
        {
            List<ST_PARAM_CONNECTION_SETTING> list = this.m_stConnectionSettingList;
            // The index is used without a range check, so an index at or above GetListSize throws
            // ArgumentOutOfRangeException. In an unchecked context, values above int.MaxValue wrap
            // to negative and throw the same way.
            lpstConnectionSetting = list[((int)(dwIndex))];
            return (uint)0;
        }

        /// <summary>接続機器名 設定データ(VB向け)</summary>
        /// <param name="stConnectComment">設定データ(IN)</param>
        public virtual uint SetData(List<ST_PARAM_CONNECTION_SETTING> stConnectComment)
        {
            // Stores the given list by reference and drops any records added earlier. Later
            // changes to the caller's list show through GetListSize and GetAtData, and AddData
            // then appends to the caller's list.
            this.m_stConnectionSettingList = stConnectComment;
            return (uint)0;
        }
    }
}
