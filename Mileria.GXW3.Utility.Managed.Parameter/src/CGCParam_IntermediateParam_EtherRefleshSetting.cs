/*
 * Holds Ethernet refresh settings for intermediate type 32 in two levels. Each setting record has
 * a group number, transfer direction and target area, and owns its own list of range records. Each
 * range record has a send point count, buffer start address, and top device code and number.
 * Ranges are added directly to a setting's RefleshRange list, and settings are added to the holder
 * with AddData. GetListSize and GetAtData read the settings back by index. Nothing is copied, so a
 * record that is read back is the same object that was added, including its range list.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="ST_PARAM_ETHER_REFLESH_RANGE" />
    public class ST_PARAM_ETHER_REFLESH_RANGE
    {
        /// <summary>
        /// 送信点数
        /// </summary>
        public UInt32 dwSendPoint;
        /// <summary>
        /// 対象ユニットバッファ先頭アドレス
        /// </summary>
        public UInt32 dwBuffAddress;
        /// <summary>
        /// 対象デバイス先頭デバイスコード
        /// </summary>
        public UInt32 dwTopDeviceCode;
        /// <summary>
        /// 対象デバイス先頭デバイスNo.
        /// </summary>
        public UInt32 dwTopDeviceNo;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_ETHER_REFLESH_RANGE()
        {
            // A default range has all four values at 0, including a send point count of 0.
            dwSendPoint = (uint)0;
            dwBuffAddress = (uint)0;
            dwTopDeviceCode = (uint)0;
            dwTopDeviceNo = (uint)0;
        }
    }

    /// <see cref="ST_PARAM_ETHER_REFLESH_SETTING" />
    public class ST_PARAM_ETHER_REFLESH_SETTING
    {
        /// <summary>
        /// リフレッシュグループ番号
        /// </summary>
        public UInt16 wRefGroupNo;
        /// <summary>
        /// 転送方向
        /// </summary>
        public UInt16 wTransferDir;
        /// <summary>
        /// 対象エリア
        /// </summary>
        public UInt16 wTargetErea;
        /// <summary>
        /// リフレッシュ範囲
        /// </summary>
        public List<ST_PARAM_ETHER_REFLESH_RANGE> RefleshRange;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_ETHER_REFLESH_SETTING()
        {
            wRefGroupNo = (ushort)0;
            wTransferDir = (ushort)0;
            wTargetErea = (ushort)0;

            // Each setting gets its own empty range list, so adding a range to one setting never
            // affects another setting built by this constructor.
            RefleshRange = new List<ST_PARAM_ETHER_REFLESH_RANGE>();
        }
    }

    /// <see cref="CGCParam_IntermediateParam_EtherRefleshSetting" />
    public class CGCParam_IntermediateParam_EtherRefleshSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_EtherRefleshSetting
    {
        /// <summary>
        /// Ethernetリフレッシュ設定データ
        /// </summary>
        private List<ST_PARAM_ETHER_REFLESH_SETTING> m_stEtherRefleshSettingList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_EtherRefleshSetting()
        {
            // Passes 32 to the inherited SetIntermediateType.
            SetIntermediateType((uint)32);
            this.m_stEtherRefleshSettingList = new List<ST_PARAM_ETHER_REFLESH_SETTING>();
        }

        /// <see cref="ST_PARAM_ETHER_REFLESH_SETTING" />
        public virtual uint AddData(ST_PARAM_ETHER_REFLESH_SETTING stEtherRefleshSetting)
        {
            // Appends in call order with no duplicate or null check; the position of a setting in
            // that order is the index GetAtData uses.
            this.m_stEtherRefleshSettingList.Add(stEtherRefleshSetting);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        /// <returns></returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // Reports only the number of settings, not the total number of ranges inside them; two
            // settings holding three ranges each report 2.
            lpdwListSize = ((uint)(this.m_stEtherRefleshSettingList.Count));
            return (uint)0;
        }

        /// <see cref="ST_PARAM_ETHER_REFLESH_SETTING" />
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_ETHER_REFLESH_SETTING lpstEtherRefleshSetting)
        {
            List<ST_PARAM_ETHER_REFLESH_SETTING> list = this.m_stEtherRefleshSettingList;
            // Has no range check, so an index at or above GetListSize throws
            // ArgumentOutOfRangeException.
            lpstEtherRefleshSetting = list[((int)(dwIndex))];
            return (uint)0;
        }
    }
}
