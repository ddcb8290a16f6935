/*
 * Holds one MQTTConnectionSettingItemInfo per item per connection set and keeps them in step with
 * the element's editing values. Initialize connects the checker and entity accessors and must
 * succeed before BuildItemInfoArray reads the window layout and stored values. Checks work by
 * writing edit values into the element inside an element operation begun with the BEGIN type and
 * ended with the REFUSE type. Checker results are mapped back onto items by item ID, and dependent
 * items are enabled or disabled through ChangeValiableItem. The MQTT-in-use flag, the DNS flag and
 * the old and new connection numbers are shared by the build, check, register and apply paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class MQTTConnectionSettingItemController : List<MQTTConnectionSettingItemInfo>
    {
        // エレメント操作種別
        private const uint OPERATION_TYPE_BEGIN = 0;
        private const uint OPERATION_TYPE_REFUSE = 2;

        // 項目種別(値タイトル)
        private const uint ITEM_TYPE_VALUE_TITLE = 1;

        // 項目ID
        private const uint ITEMID_CHECK_SERVER_METHOD_TYPE = 721;
        /// <summary>
        /// Items 722 and 723 depend on item 721; ChangeValiableItemForServerMethod makes exactly
        /// one of them valid at a time.
        /// </summary>
        private const uint ITEMID_CHECK_TRANSMISSION_TARGET_OBJECT = 722;
        private const uint ITEMID_SYSTEM_REGIST_NAME = 723;

        private ulong m_llElementID;
        private string m_szChildElementName;
        private EntityAccessor m_EntityAccessor;
        private CheckerAccessor m_CheckerAccessor;
        private ST_PARAM_WNDINFO_MQTT_CONNECTION_SETTING_ITEM m_stWndInfo;
        /// <summary>
        /// True when any connection setting has communication step 16; when false,
        /// RegistNodeEdittingValue builds no MQTT sets and CheckAllEditValue skips writing the
        /// validity and DNS flags.
        /// </summary>
        private bool m_bIsMQTTConnectionSet;
        private bool m_bDNSUsed;
        /// <summary>
        /// Connection number as last loaded or applied; IsModified compares it with
        /// m_wConnectionNoNew, and ApplyEditValue overwrites it.
        /// </summary>
        private ushort m_wConnectionNoOld;
        /// <summary>
        /// Connection number written into every set by RegistNodeEdittingValue;
        /// SetValueConnectionNo changes it.
        /// </summary>
        private ushort m_wConnectionNoNew;

        protected EventTransfer m_EventTransferInstance;

        public MQTTConnectionSettingItemController(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;

            m_llElementID = 0;
            m_szChildElementName = string.Empty;
            m_EntityAccessor = new EntityAccessor();
            m_CheckerAccessor = new CheckerAccessor();
            m_stWndInfo = new ST_PARAM_WNDINFO_MQTT_CONNECTION_SETTING_ITEM();
            m_stWndInfo.Clear();
            m_wConnectionNoOld = 0;
            m_wConnectionNoNew = 0;

        }

        /// <summary>
        /// 登録可能数を返します。
        /// </summary>
        public uint RecordCount
        {
            // Number of connection sets, which is also the number of columns that
            // BuildItemInfoArray creates.
            get { return m_stWndInfo.dwRegistMaxCount; }
        }

        public uint NodeID
        {
            get { return m_stWndInfo.dwNodeID; }
        }

        /// <summary>
        /// Stores the element identity for later calls and fails if either the checker or the
        /// entity connection fails.
        /// </summary>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            if (!m_EntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the whole item list from parameter data and current editing values; each failed
        /// step returns false.
        /// </summary>
        public bool BuildItemInfoArray()
        {
            ParameterDataAccessor ParamDataAccessor = new ParameterDataAccessor();
            if (!ParamDataAccessor.ConnectParameterData(m_llElementID))
            {
                return false;
            }

            string szModuleType = "";
            string szCpuKind = "";
            // The module type string selects which MQTT window layout is loaded.
            EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleType, ref szCpuKind);

            if (!ParamDataAccessor.GetWndInfo_MQTTConnectionSettingItem(szModuleType, out m_stWndInfo))
            {
                return false;
            }

            List<ST_PARAM_MQTT_CONNECTION_SETTING> MQTTConnectionSettingValueList = new List<ST_PARAM_MQTT_CONNECTION_SETTING>();
            uint dwRes = m_EntityAccessor.GetEditingValue_MQTTConnectionSetting(m_stWndInfo.dwNodeID, ref MQTTConnectionSettingValueList);

            if (dwRes != 0)
            {
                return false;
            }

            // The MQTT flag is recomputed on each build from the connection settings list.
            m_bIsMQTTConnectionSet = false;
            List<ST_PARAM_CONNECTION_SETTING> ConnectionSettingValueList = new List<ST_PARAM_CONNECTION_SETTING>();
            dwRes = m_EntityAccessor.GetEditingValue_ConnectionSetting(NID.ENET_ConnectionSetting, ref ConnectionSettingValueList);
            if (dwRes != 0)
            {
                return false;
            }

            foreach (var sValue in ConnectionSettingValueList)
            {
                if (16 == sValue.wCommunicateStep)
                {
                    m_bIsMQTTConnectionSet = true;
                    break;
                }
            }

            m_EntityAccessor.GetEditingValue_Boolean(NID.ENET_DNS_Use, ref m_bDNSUsed);

            // Old entries are dropped so that calling the build again does not duplicate items.
            Clear();

            // 列毎回す
            for (ushort wColumnIndex = 1; wColumnIndex <= m_stWndInfo.dwRegistMaxCount; wColumnIndex++)
            {
                ST_PARAM_MQTT_CONNECTION_SETTING stMQTTConnectionSettingValues = new ST_PARAM_MQTT_CONNECTION_SETTING();

                // 行毎回す
                for (int iRawIndex = 0; iRawIndex < m_stWndInfo.stMQTTSettingItem.Count; iRawIndex++)
                {
                    MQTTConnectionSettingItemInfo ItemInfo = new MQTTConnectionSettingItemInfo();

                    ItemInfo.SetNo = wColumnIndex;
                    ItemInfo.SetWndStructInfo(m_stWndInfo.stMQTTSettingItem[iRawIndex]);

                    ItemInfo.DispCol = wColumnIndex;
                    ItemInfo.DispRow = 1 + iRawIndex;

                    ItemInfo.Initialize();

                    // Sets numbered above the count of stored values get null values.
                    stMQTTConnectionSettingValues = null;
                    if ( wColumnIndex <= MQTTConnectionSettingValueList.Count )
                    {
                        stMQTTConnectionSettingValues = MQTTConnectionSettingValueList[wColumnIndex - 1];
                    }
                    ItemInfo.InitializeItem(stMQTTConnectionSettingValues);
                    Add(ItemInfo);
                }
                // This runs once per set, so after the loop both connection numbers hold the last
                // set's value, or 0 if it had no stored values.
                if ( null != stMQTTConnectionSettingValues )
                {
                    m_wConnectionNoOld = stMQTTConnectionSettingValues.wConnectionNo;
                    m_wConnectionNoNew = stMQTTConnectionSettingValues.wConnectionNo;
                }
                else
                {
                    m_wConnectionNoOld = 0;
                    m_wConnectionNoNew = 0;
                }
            }
            // Dependency rules run once all items exist, because each rule looks up sibling items
            // in the same set.
            ChangeValiableItem();
            return true;
        }

        public void RestoreDefaultValue(ref OperationData operation)
        {
            foreach (var ItemInfo in this)
            {
                // Only items whose restore changed something re-run their dependency rule and are
                // added to the operation.
                EdittingData data = ItemInfo.RestoreDefaultValue();

                if (data.IsEditting())
                {
                    ChangeValiableItem(ItemInfo.SetNo, ItemInfo.ItemID);
                    operation.AddData(data);
                }
            }
        }

        public bool ApplyEditValue()
        {
            foreach (var ItemInfo in this)
            {
                if ( !ItemInfo.ApplyEditValue() )
                {
                    return false;
                }
            }

            // The connection number is committed only after every item applied; the first failing
            // item returns early and leaves the old number in place.
            m_wConnectionNoOld = m_wConnectionNoNew;

            return true;
        }

        public bool IsDefaultValue()
        {
            bool bIsDefault = true;
            foreach (MQTTConnectionSettingItemInfo ItemInfo in this)
            {
                if (!ItemInfo.IsDefaultValue())
                {
                    bIsDefault = false;
                    break;
                }
            }
            return bIsDefault;
        }

        public bool IsModified()
        {
            foreach (var ItemInfo in this)
            {
                if (ItemInfo.Modified == true)
                {
                    return true;
                }
            }

            // A changed connection number counts as a modification even when no item changed.
            if (m_wConnectionNoOld != m_wConnectionNoNew)
            {
                return true;
            }

            return false;
        }

        // スタティックなアイテム以外の値が更新されたら、ChangeValiableItemを呼ぶ
        public void ChangeValiableItem(ushort wSetNo, uint dwItemID)
        {
            // An unknown item and set pair is ignored.
            MQTTConnectionSettingItemInfo ItemInfo = GetItemInfo_ItemID(dwItemID, wSetNo);

            if (null == ItemInfo)
            {
                return;
            }

            switch (dwItemID)
            {
                case ITEMID_CHECK_SERVER_METHOD_TYPE:
                    ChangeValiableItemForServerMethod(wSetNo);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Validates one input for one item: it parses the input, temporarily puts it into the
        /// item, registers that set, runs the checker, then restores the item's previous value.
        /// Only errors on this item make the check fail.
        /// </summary>
        public bool CheckInputString(uint dwItemID, ushort wSetNo, bool bMessage, ref string szInputString)
        {
            bool bResult = true;

            m_CheckerAccessor.ClearResults();

            MQTTConnectionSettingItemInfo ItemInfo = GetItemInfo_ItemID(dwItemID, wSetNo);
            if ( null == ItemInfo )
            {
                return bResult;
            }

            // The same string is passed as input and as ref output, so the caller's string may be
            // replaced by the parsed form; a parse error code becomes a UI error.
            UInt32 dwTryParseRes = ItemInfo.TryParse(szInputString, true, ref szInputString);
            if ( dwTryParseRes != 0 )
            {
                m_CheckerAccessor.MakeUIError(dwTryParseRes, 0, 0, 0);
                if ( bMessage )
                {
                    m_CheckerAccessor.ShowErrorMessage();
                }
                return false;
            }

            // Even when BEGIN fails, the element operation is ended with REFUSE.
            if (!EntityAccessor.OperateElement(OPERATION_TYPE_BEGIN, m_llElementID, m_szChildElementName))
            {
                EntityAccessor.OperateElement(OPERATION_TYPE_REFUSE, m_llElementID, m_szChildElementName);
                return false;
            }

            // The current value is saved so it can be put back after the trial check.
            string szTmpString = string.Empty;
            ItemInfo.GetValueString(ref szTmpString);
            ItemInfo.SetValueString(szInputString);

            // Only the edited item's set is registered, which also skips CheckInputNone.
            bResult = RegistNodeEdittingValue(m_CheckerAccessor, ItemInfo.SetNo);
            if ( !bResult )
            {
                EntityAccessor.OperateElement(OPERATION_TYPE_REFUSE, m_llElementID, m_szChildElementName);
                return false;
            }

            // The forced simple check runs only when registration left no errors.
            if ( m_CheckerAccessor.IsError() )
            {
                bResult = false;
            }
            else
            {
                m_CheckerAccessor.CheckSimpleParameterForce(NodeID, m_llElementID, m_szChildElementName);
            }

            if ( m_CheckerAccessor.IsError() )
            {
                // Errors on other items are discarded by CheckErrorResult and do not fail this
                // check.
                bResult = CheckErrorResult(dwItemID);
            }

            // The operation is ended and the item's old value restored whether the check passed or
            // not.
            EntityAccessor.OperateElement(OPERATION_TYPE_REFUSE, m_llElementID, m_szChildElementName);
            ItemInfo.SetValueString(szTmpString);

            if ( !bResult )
            {
                if ( bMessage )
                {
                    m_CheckerAccessor.ShowErrorMessage();
                }
                return false;
            }

            return bResult;
        }

        public bool CheckEditValue()
        {
            m_CheckerAccessor.ClearResults();
            return CheckOnlyAllEditValue(m_CheckerAccessor);
        }

        /// <summary>
        /// Both checks run even if the first fails, so every error is gathered. The caller's
        /// checker is used, and no element operation is opened.
        /// </summary>
        public bool CheckOnlyAllEditValue(CheckerAccessor Checker)
        {
            bool bRes = true;

            if (!Checker.CheckSimpleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
            {
                bRes = false;
            }
            if (!Checker.CheckMultipleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
            {
                bRes = false;
            }

            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            Checker.GetErrorInfoList(ref CheckResultList);

            ChangeErrorStatus(CheckResultList);

            return bRes;
        }

        public bool CheckAllEditValue()
        {
            m_CheckerAccessor.ClearResults();

            if (!EntityAccessor.OperateElement(OPERATION_TYPE_BEGIN, m_llElementID, m_szChildElementName))
            {
                return false;
            }

            // The validity and DNS flags are written only when MQTT is in use.
            if (m_bIsMQTTConnectionSet)
            {
                if (m_EntityAccessor.SetEditingValue_Boolean(NID.ENET_MQTT_Validity, ref m_bIsMQTTConnectionSet) != 0)
                {
                    EntityAccessor.OperateElement(OPERATION_TYPE_REFUSE, m_llElementID, m_szChildElementName);
                    return false;
                }
                if (m_EntityAccessor.SetEditingValue_Boolean(NID.ENET_DNS_Use, ref m_bDNSUsed) != 0)
                {
                    EntityAccessor.OperateElement(OPERATION_TYPE_REFUSE, m_llElementID, m_szChildElementName);
                    return false;
                }
            }

            // Every set is registered here, which also runs CheckInputNone on each edited item.
            if (!RegistNodeEdittingValue(m_CheckerAccessor))
            {
                EntityAccessor.OperateElement(OPERATION_TYPE_REFUSE, m_llElementID, m_szChildElementName);
                return false;
            }

            bool bRes = true;
            if (m_CheckerAccessor.IsError())
            {
                bRes = false;
            }

            // The parameter checks are skipped when registration already produced errors.
            if (bRes)
            {
                if (!m_CheckerAccessor.CheckSimpleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
                {
                    bRes = false;
                }
                if (!m_CheckerAccessor.CheckMultipleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
                {
                    bRes = false;
                }
            }
            EntityAccessor.OperateElement(OPERATION_TYPE_REFUSE, m_llElementID, m_szChildElementName);

            // Error flags are refreshed and any error reported after the operation has ended.
            ChangeErrorItems();
            return bRes;
        }

        // 編集値をノードに登録します。
        public bool RegistNodeEdittingValue(CheckerAccessor Checker, int iSetNo = -1)
        {
            List<ST_PARAM_MQTT_CONNECTION_SETTING> MQTTConnectionSettingValueList = new List<ST_PARAM_MQTT_CONNECTION_SETTING>();

            for (ushort wSetNo = 1; wSetNo <= RecordCount; wSetNo++)
            {
                if (-1 != iSetNo && wSetNo != iSetNo)
                {
                    continue;
                }

                ST_PARAM_MQTT_CONNECTION_SETTING stMQTTConnectionSettingValue = new ST_PARAM_MQTT_CONNECTION_SETTING();

                // When MQTT is not in use the list stays empty, and that empty list is still
                // written if the checker is clean.
                if (m_bIsMQTTConnectionSet)
                {
                    // 項目をループ回す
                    foreach (MQTTConnectionSettingItemInfo ItemInfo in this)
                    {
                        // Items at their default value are skipped, so their fields keep whatever
                        // the new struct holds.
                        if (ItemInfo.IsDefaultValue())
                        {
                            continue;
                        }
                        if ( -1 == iSetNo )
                        {
                            ItemInfo.CheckInputNone(ref Checker);
                        }
                        if (wSetNo == ItemInfo.SetNo)
                        {
                            ItemInfo.RegistEditValue(ref stMQTTConnectionSettingValue);
                        }
                    }
                    // Every set receives the same connection number.
                    stMQTTConnectionSettingValue.wConnectionNo = m_wConnectionNoNew;
                    MQTTConnectionSettingValueList.Add(stMQTTConnectionSettingValue);
                }
            }

            bool bRes = true;
            if (!Checker.IsError())
            {
                uint dwRes = m_EntityAccessor.SetEditingValue_MQTTConnectionSetting(m_stWndInfo.dwNodeID, ref MQTTConnectionSettingValueList);
                if (dwRes != 0)
                {
                    return false;
                }
            }
            else
            {
                List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
                Checker.GetErrorInfoList(ref CheckResultList);
                ChangeErrorStatus(CheckResultList);
            }

            return bRes;
        }


        /// <summary>
        /// Clears all error flags, then flags each item whose ID matches a result's dwSubInfo2.
        /// Matching ignores the set number, so one result flags that item in every set.
        /// </summary>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            foreach (MQTTConnectionSettingItemInfo ItemInfo in this)
            {
                ItemInfo.ItemError = false;
            }

            foreach (MQTTConnectionSettingItemInfo ItemInfo in this)
            {
                // Value title items are never flagged.
                if (ITEM_TYPE_VALUE_TITLE == ItemInfo.ItemType)
                {
                    continue;
                }

                int index = CheckResultList.FindIndex(stCheckInfo => { return (stCheckInfo.dwSubInfo2 == ItemInfo.ItemID); });

                if (index == -1)
                {
                    ItemInfo.ItemError = false;
                    continue;
                }
                else
                {
                    ItemInfo.ItemError = true;
                }
            }
        }

        /// <summary>
        /// Returns 2 if any item has an error, 1 if any item differs from its default, and 0
        /// otherwise. The loop stops at the first error, so 2 takes precedence.
        /// </summary>
        public ushort CheckDataStatus()
        {
            bool bExistsEditItem = false;
            bool bExistsErrorItem = false;
            foreach (var ItemInfo in this)
            {
                if (false == ItemInfo.IsDefaultValue())
                {
                    bExistsEditItem = true;
                }

                if (ItemInfo.ItemError)
                {
                    bExistsErrorItem = true;
                    break;
                }
            }

            if (bExistsErrorItem)
            {
                return 2;
            }
            else if (bExistsEditItem)
            {
                return 1;
            }

            return 0;
        }

        // ノードIDを含んでいるかチェック
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return (dwNodeID == m_stWndInfo.dwNodeID);
        }

        public void ChangeValiableItem()
        {
            foreach (var ItemInfo in this)
            {
                ChangeValiableItem(ItemInfo.SetNo, ItemInfo.ItemID);
            }
        }

        public MQTTConnectionSettingItemInfo GetItemInfo_ItemID(uint dwItemID, ushort wSetNo)
        {
            return Find(ItemInfo => { return (dwItemID == ItemInfo.ItemID && wSetNo == ItemInfo.SetNo); });
        }

        public void SetMQTTConnectionSet(bool bIsMQTTConnectionSet)
        {
            m_bIsMQTTConnectionSet = bIsMQTTConnectionSet;
        }

        public void SetDNSUse(bool bDNSUse)
        {
            m_bDNSUsed = bDNSUse;
        }

        /// <summary>
        /// Only the first entry is used; an empty list sets the number to 0.
        /// </summary>
        public void SetValueConnectionNo(List<ushort> wConnectionNo)
        {
	        if ( wConnectionNo.Count > 0 )
            {
                m_wConnectionNoNew = wConnectionNo[0];
            }
            else
            {
                m_wConnectionNoNew = 0;
            }
        }

        /// <summary>
        /// Refreshes error flags from the checker's results; if there is an error, the first
        /// result's node, sub info, item ID and error code go into an ErrorOccurred event before
        /// the message is shown.
        /// </summary>
        private void ChangeErrorItems()
        {
            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref CheckResultList);
            
            ChangeErrorStatus(CheckResultList);

            if (m_CheckerAccessor.IsError())
            {
                ParamEventArgs eventArgs = new ParamEventArgs();
                eventArgs.dwParam1 = CheckResultList[0].dwChkNodeID;
                eventArgs.dwParam2 = CheckResultList[0].dwSubInfo;
                eventArgs.dwParam3 = CheckResultList[0].dwSubInfo2;
                eventArgs.bParam1 = true;
                eventArgs.iParam1 = CheckResultList[0].iErrorCode;

                m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.ErrorOccurred, eventArgs);
                m_CheckerAccessor.ShowErrorMessage();
            }
        }

        /// <summary>
        /// If any result belongs to the item, the checker results are reduced to that single result
        /// and false is returned. Otherwise the result is true, even when other items have errors.
        /// </summary>
        private bool CheckErrorResult(uint dwItemID)
        {
            bool bIsOK = true;

            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref CheckResultList);

            foreach (var stCheckResult in CheckResultList)
            {
                if (dwItemID == stCheckResult.dwSubInfo2)
                {
                    m_CheckerAccessor.ClearResults();

                    CheckResultsParam checkResultsParam = new CheckResultsParam();
                    checkResultsParam.AddResultInfo(stCheckResult);
                    m_CheckerAccessor.AppendResultData(checkResultsParam);

                    bIsOK = false;
                    break;
                }
            }
            return bIsOK;
        }

        /// <summary>
        /// For example, with the server method at its default value, the transmission target object
        /// item becomes valid and the system registration name item invalid; otherwise it is the
        /// reverse. Both items are used without a null check, so each set must contain them.
        /// </summary>
        private void ChangeValiableItemForServerMethod(ushort wSetNo)
        {
            MQTTConnectionSettingItemInfo ItemInfo = GetItemInfo_ItemID(ITEMID_CHECK_SERVER_METHOD_TYPE, wSetNo);
            if (null == ItemInfo )
            {
                return;
            }

            MQTTConnectionSettingItemInfo ItemObjInfo = GetItemInfo_ItemID(ITEMID_CHECK_TRANSMISSION_TARGET_OBJECT, wSetNo);
            MQTTConnectionSettingItemInfo ItemSystDefineNameInfo = GetItemInfo_ItemID(ITEMID_SYSTEM_REGIST_NAME, wSetNo);

            if (ItemInfo.IsDefaultValue())
            {
                ItemObjInfo.ItemValid = true;
                ItemSystDefineNameInfo.ItemValid = false;
            }
            else
            {
                ItemObjInfo.ItemValid = false;
                ItemSystDefineNameInfo.ItemValid = true;
            }
        }
    }
}
