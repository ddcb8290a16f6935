/*
 * Collects edited device-range and unsigned-integer parameter values, keyed by node serial number,
 * and later writes them all back through an EntityAccessor. InitializeItemInfo connects the
 * accessor to the "DeviceSettings" child of an element. UpdateDeviceRange and UpdateUInteger
 * record the latest value for each node. RegistEditValue pushes every recorded value to the
 * accessor. The copy constructor duplicates both maps entry by entry and takes over the source's
 * accessor field.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Utility.Managed.Parameter;



namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public class DeviceSettingsItemInfo
    {
        protected EntityAccessor m_EntityAccessor;          //!< エンティティアクセッサ
        /// <summary>
        /// Latest device range per node serial number; filled by UpdateDeviceRange and read by
        /// RegistEditValue.
        /// </summary>
        private Dictionary<uint, ST_PARAM_DEVRANGE> m_stDeviceRangeMap = new Dictionary<uint, ST_PARAM_DEVRANGE>();
        /// <summary>
        /// Latest unsigned value per node serial number; filled by UpdateUInteger and read by
        /// RegistEditValue.
        /// </summary>
        private Dictionary<uint, uint> m_UIntegerMap = new Dictionary<uint, uint>();
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceSettingsItemInfo()
        {
            m_EntityAccessor = new EntityAccessor();
            m_stDeviceRangeMap = new Dictionary<uint, ST_PARAM_DEVRANGE>();
            m_UIntegerMap = new Dictionary<uint, uint>();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src"></param>
        public DeviceSettingsItemInfo(DeviceSettingsItemInfo src)
        {
            m_EntityAccessor = src.m_EntityAccessor;

            // Entries are added to this instance's own dictionaries, which the field initializers
            // create, so adding or replacing entries later on either object does not change the
            // other's maps.
            foreach (uint key in src.m_stDeviceRangeMap.Keys)
            {
                this.m_stDeviceRangeMap[key] = src.m_stDeviceRangeMap[key];
            }
            foreach (uint key in src.m_UIntegerMap.Keys)
            {
                this.m_UIntegerMap[key] = src.m_UIntegerMap[key];
            }
        }

        /// <summary>
        /// エンティティアクセッサを初期化する
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szChildElementName"></param>
        /// <returns></returns>
        private bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            return m_EntityAccessor.ConnectEntity(llElementID,szChildElementName);
        }

        /// <summary>
        /// ツリー情報を初期化する
        /// </summary>
        /// <param name="llElementID"></param>
        /// <returns></returns>
        public bool InitializeItemInfo(ulong llElementID)
        {
            // RegistEditValue writes its values through the accessor connected here.
            return InitializeEntityAccessor(llElementID, "DeviceSettings");
        }

        /// <summary>
        /// デバイスレンジの中間パラメータで内部状態を更新する
        /// </summary>
        /// <param name="nodeID">更新対象ノードのシリアル番号</param>
        /// <param name="intParam">最新の中間パラメータ</param>
        public void UpdateDeviceRange(uint nodeID, IGCParam_IntermediateParam intParam)
        {
            // A parameter of any other type, or null, fails the cast and is ignored without
            // touching the map.
            CGCParam_IntermediateParam_DevRange castedParam = intParam as CGCParam_IntermediateParam_DevRange;
            if (castedParam != null)
            {
                ST_PARAM_DEVRANGE devRange = new ST_PARAM_DEVRANGE();
                castedParam.GetDevRange(ref devRange);
                // The indexer overwrites an existing entry, so only the last update for a node is
                // kept.
                m_stDeviceRangeMap[nodeID] = devRange;
            }
        }

        /// <summary>
        /// UINTの中間パラメータで内部状態を更新する
        /// </summary>
        /// <param name="nodeID">更新対象ノードのシリアル番号</param>
        /// <param name="intParam">最新の中間パラメータ</param>
        public void UpdateUInteger(uint nodeID, IGCParam_IntermediateParam intParam)
        {
            CGCParam_IntermediateParam_UInteger castedParam = intParam as CGCParam_IntermediateParam_UInteger;
            if (castedParam != null)
            {
                uint uintValue = 0;
                castedParam.GetUInteger(ref uintValue);
                // Same rule as for device ranges: the last value recorded for a node wins.
                m_UIntegerMap[nodeID] = uintValue;
            }
        }

        /// <summary>
        /// エンティティアクセッサに編集値の登録を命じる
        /// </summary>
        /// <returns></returns>
        public bool RegistEditValue()
        {
            // Device ranges are written first, then unsigned values; within each map the order is
            // the dictionary's enumeration order.
            uint uiRet = 0;
            foreach (uint key in m_stDeviceRangeMap.Keys)
            {
                ST_PARAM_DEVRANGE devRange = m_stDeviceRangeMap[key];
                uiRet = m_EntityAccessor.SetEditingValue_DevRange(key, ref devRange.dwDevCode, ref devRange.dwDevRangeTopDevNo, ref devRange.dwDevRangePoint, ref devRange.dwDevRangePointUnit);

                // A nonzero result ends the call with false, and any remaining entries are not
                // written; values already written before it stay as they are.
                if (uiRet != 0)
                {
                    return false;
                }
            }

            foreach (uint key in m_UIntegerMap.Keys)
            {
                uint uintValue = m_UIntegerMap[key];
                uiRet = m_EntityAccessor.SetEditingValue_UInteger(key, ref uintValue);

                if (uiRet != 0)
                {
                    return false;
                }
            }

            // Also returned when both maps are empty, since nothing is written.
            return true;
        }
    }
}
