/*
 * Holds interrupt setting records for intermediate type 26. Each record has a setting number,
 * condition device code, condition cause and detection timing, a number with an offset, a setting
 * value, a target device string and a comment. Records are appended with AddData and read back by
 * index after GetListSize, and the holder shares the objects with its callers.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="ST_PARAM_INTERRUPT_SETTING" />
    public class ST_PARAM_INTERRUPT_SETTING
    {
        /// <summary>
        /// 設定No
        /// </summary>
        public UInt32 dwSINo;
        /// <summary>
        /// 発生条件デバイス
        /// </summary>
        public UInt16 wCondDeviceCode;
        /// <summary>
        /// 発生条件要因
        /// </summary>
        public UInt16 wCondInterrupt;
        /// <summary>
        /// 発生条件検出タイミング
        /// </summary>
        public UInt16 wCondDetectType;
        /// <summary>
        /// 割込み番号
        /// </summary>
        public UInt32 dwNumber;
        /// <summary>
        /// 設定値
        /// </summary>
        public UInt32 dwSettingValue;
        /// <summary>
        /// 対象デバイス
        /// </summary>
        public string szInterruptDevice;
        /// <summary>
        /// コメント
        /// </summary>
        public string szComment;
        /// <summary>
        /// 割込み番号オフセット ※PY対応割込みのみ使用
        /// </summary>
        public UInt32 dwNumberOffset;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_INTERRUPT_SETTING()
        {
            // Every number defaults to 0 and both strings to empty; per its summary, the number
            // offset is used only for some interrupts.
            dwSINo = (uint)0;
            wCondDeviceCode = (ushort)0;
            wCondInterrupt = (ushort)0;
            wCondDetectType = (ushort)0;
            dwNumber = (uint)0;
            dwSettingValue = (uint)0;
            szInterruptDevice = "";
            szComment = "";
            dwNumberOffset = (uint)0;
        }
    }

    /// <see cref="CGCParam_IntermediateParam_NetInterruptSetting" />
    public class CGCParam_IntermediateParam_NetInterruptSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_NetInterruptSetting
    {
        /// <summary>
        /// 割込み設定データ
        /// </summary>
        private List<ST_PARAM_INTERRUPT_SETTING> m_stNetInterruptSettingList;

        /// <summary>
        /// Lacks the XML summary that the sibling holder constructors carry, but does the same two
        /// steps.
        /// </summary>
        public CGCParam_IntermediateParam_NetInterruptSetting()
        {
            // Passes 26 to the inherited SetIntermediateType.
            SetIntermediateType((uint)26);
            this.m_stNetInterruptSettingList = new List<ST_PARAM_INTERRUPT_SETTING>();
        }

        /// <see cref="ST_PARAM_INTERRUPT_SETTING" />
        public virtual uint AddData(ST_PARAM_INTERRUPT_SETTING stNetInterruptSetting)
        {
            // Appends in call order with no duplicate check on dwSINo, so equal setting numbers
            // can appear more than once.
            this.m_stNetInterruptSettingList.Add(stNetInterruptSetting);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        /// <returns></returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // An empty holder reports 0, and no GetAtData index is valid until AddData has run.
            lpdwListSize = ((uint)(this.m_stNetInterruptSettingList.Count));
            return (uint)0;
        }

        /// <see cref="ST_PARAM_INTERRUPT_SETTING" />
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_INTERRUPT_SETTING lpstNetInterruptSetting)
        {
            List<ST_PARAM_INTERRUPT_SETTING> list = this.m_stNetInterruptSettingList;
            // An index at or above GetListSize throws ArgumentOutOfRangeException, because no
            // check precedes the indexer.
            lpstNetInterruptSetting = list[((int)(dwIndex))];
            return (uint)0;
        }
    }
}
