/*
 * Buffers device-range and four-byte unsigned values taken from intermediate parameters, keyed by
 * node ID, and writes them to the entity later in one pass. InitializeItemInfo connects the entity
 * accessor to the "DeviceSettings" child element of the given element, and RegistEditValue writes
 * through that same accessor. UpdateDeviceRange and UpdateUInteger only fill the two maps, so
 * repeated updates for one node keep just the last value. RegistEditValue walks the range map
 * first, then the integer map, and stops at the first nonzero result from the accessor.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 装置設定項目情報クラス
    /// </summary>
    public class DeviceSettingsItemInfo
    {
        /// <summary>エンティティアクセサ</summary>
        protected EntityAccessor m_EntityAccessor;

        /// <summary>
        /// Pending device ranges per node ID. Entries are overwritten but never removed, so every
        /// range stored since construction is written again on each RegistEditValue call.
        /// </summary>
        private Dictionary<UInt32, ST_PARAM_DEVRANGE> m_stDeviceRangeMap = new Dictionary<UInt32, ST_PARAM_DEVRANGE>();
        /// <summary>
        /// Pending four-byte values per node ID, kept under the same overwrite-only rule as the
        /// range map.
        /// </summary>
        private Dictionary<UInt32, UInt32> m_UIntegerMap = new Dictionary<UInt32, UInt32>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceSettingsItemInfo()
        {
            m_EntityAccessor = new EntityAccessor();
            m_stDeviceRangeMap = new Dictionary<UInt32, ST_PARAM_DEVRANGE>();
            m_UIntegerMap = new Dictionary<UInt32, UInt32>();
        }

        /// <summary>
        /// エンティティアクセサへの接続
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">子要素名</param>
        private bool InitializeEntityAccessor(UInt64 llElementID, string szChildElementName)
        {
            // Returns the accessor's connection result unchanged, so a failed connection makes
            // InitializeItemInfo return false.
            return m_EntityAccessor.ConnectEntity(llElementID, szChildElementName);
        }

        /// <summary>
        /// 項目情報初期化
        /// </summary>
        public bool InitializeItemInfo(UInt64 llElementID)
        {
            // 装置設定情報
            if (!InitializeEntityAccessor(llElementID, "DeviceSettings")) return false;

            return true;
        }

        /// <summary>
        /// 中間パラメータ(デバイス範囲)から更新
        /// </summary>
        public void UpdateDeviceRange(UInt32 nodeID, IGCParam_IntermediateParam intParam)
        {
            // An argument of another intermediate-parameter type, or null, yields null here, and
            // the call then leaves the map untouched.
            CGCParam_IntermediateParam_DevRange tempDeviceRange = intParam as CGCParam_IntermediateParam_DevRange;
            if (tempDeviceRange != null)
            {
                ST_PARAM_DEVRANGE stDeviceRange = new ST_PARAM_DEVRANGE();
                // GetDevRange fills the new struct through ref. Its four fields are passed one by
                // one to the accessor later, in RegistEditValue.
                tempDeviceRange.GetDevRange(ref stDeviceRange);

                // デバイス範囲は設定してすぐエンティティに反映すると、ダイアログを抜けたときにパラメータエディタの編集アイコンが付かないため
                // ダイアログから出ている値を保持する
                m_stDeviceRangeMap[nodeID] = stDeviceRange;
            }
        }

        /// <summary>
        /// 中間パラメータ(値４バイト)から更新
        /// </summary>
        public void UpdateUInteger(UInt32 nodeID, IGCParam_IntermediateParam intParam)
        {
            CGCParam_IntermediateParam_UInteger tempUInteger = intParam as CGCParam_IntermediateParam_UInteger;
            if (tempUInteger != null)
            {
                UInt32 value = 0;
                // The value starts at 0 and is filled through ref before it is stored.
                tempUInteger.GetUInteger(ref value);

                // 値４バイトは設定してすぐエンティティに反映すると、ダイアログを抜けたときにパラメータエディタの編集アイコンが付かないため
                // ダイアログから出ている値を保持する
                m_UIntegerMap[nodeID] = value;
            }
        }

        /// <summary>
        /// 編集値登録
        /// </summary>
        public bool RegistEditValue()
        {
            // 装置設定

            // デバイス範囲
            foreach (UInt32 nodeID in m_stDeviceRangeMap.Keys)
            {
                ST_PARAM_DEVRANGE stDeviceRange = m_stDeviceRangeMap[nodeID];
                // The stored range is split into code, top device number, point count and point
                // unit, each passed by ref for this node.
                UInt32 ret = m_EntityAccessor.SetEditingValue_DevRange(nodeID,
                                                                       ref stDeviceRange.dwDevCode,
                                                                       ref stDeviceRange.dwDevRangeTopDevNo,
                                                                       ref stDeviceRange.dwDevRangePoint,
                                                                       ref stDeviceRange.dwDevRangePointUnit);
                // A nonzero result ends registration at once. Ranges later in the dictionary's
                // enumeration order and all four-byte values are then not passed to the accessor.
                if (ret != 0) return false;
            }

            // 値４バイト
            foreach (UInt32 nodeID in m_UIntegerMap.Keys)
            {
                UInt32 value = m_UIntegerMap[nodeID];
                // This runs only after every range has returned zero.
                UInt32 ret = m_EntityAccessor.SetEditingValue_UInteger(nodeID, ref value);
                if (ret != 0) return false;
            }

            // True when every stored entry returned zero, which includes the case where both maps
            // are empty.
            return true;
        }

    }
}
