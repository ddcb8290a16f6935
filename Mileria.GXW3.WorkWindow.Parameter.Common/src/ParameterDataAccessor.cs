/*
 * Wraps a parameter-data service taken from the service bus so that work-window code can query
 * window layouts, default values and unit and CPU attributes. ConnectParameterData must succeed
 * first: it fetches the service, stores it in the shared field and initializes it with the open
 * CPU info for an element ID. Most members then forward a single call to that stored instance and
 * return its status. The parts-editor and group queries also copy the service records into local
 * types and append them to the caller's list. The CPU-type checks fetch the service again on their
 * own before asking it about the CPU type.
 */
using System;
using System.Collections.Generic;
using ParameterDataInfo = Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using ParameterAccessor = Mileria.GXW3.HardwareInfo.Managed.ParameterData.IParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public class ParameterDataAccessor
    {
        /// <summary>パラメータデータアクセスインターフェース</summary>
        private ParameterAccessor m_IParameterData;

        /// <summary>
        /// Static and not readonly, so its value is shared by every instance. It is joined to each
        /// DLL name by plain string concatenation, with no separator check.
        /// </summary>
        private static string PartsEditorPath = "\\WorkWindowPlugin\\ParameterCommon\\";

        /// <summary>
        /// Leaves the service field null, so the instance can do nothing until ConnectParameterData
        /// is called.
        /// </summary>
        public ParameterDataAccessor()
        {
        }

        /// <summary>
        /// Returns false only when the service bus gives back no parameter-data service. Otherwise
        /// it initializes the service with the CPU info of the element and returns true. Calling it
        /// again fetches and initializes the service afresh.
        /// </summary>
        public bool ConnectParameterData(ulong llElementID)
        {
            // The out argument assigns the field directly, so any instance from an earlier call is
            // replaced even if this call yields null.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<ParameterAccessor>(out m_IParameterData);
            if (m_IParameterData == null)
            {
                // Initialize is never reached here, and the field is left null, so every
                // forwarding method stays unusable.
                return false;
            }
            Utility.Managed.Parameter.ST_PARAM_CPU_INFO stParamCpuInfo;
            // The CPU info has to be read before Initialize because it is the only argument
            // Initialize takes.
            stParamCpuInfo = EntityAccessor.GetOpenCpuInfo(llElementID);
            m_IParameterData.Initialize(stParamCpuInfo);
            return true;
        }

        /// <summary>
        /// Appends one converted entry per record from the service to the caller's list, which must
        /// already exist and is not cleared. On a false status it returns at once, so the list is
        /// left unchanged.
        /// </summary>
        public bool GetPartsEditorInfo(ref List<ST_PARTSEDITOR_INFO> stPartsEditorInfoList)
        {
            // This empty list is discarded, because the out argument on the next line replaces it
            // with the list the service fills.
            List<ParameterDataInfo.ST_PARAM_PARTSEDITOR_INFO> stWndInfoArray = new List<ParameterDataInfo.ST_PARAM_PARTSEDITOR_INFO>();
            bool bRet = m_IParameterData.GetWndInfo_PartsEditor(out stWndInfoArray);
            if (bRet == false)
            {
                return false;
            }
            // A single variable is reused for every record. All four fields set in the loop are
            // reassigned on each pass, so none of them carries a value over from the previous
            // record.
            ST_PARTSEDITOR_INFO stPartsEditorInfo = new ST_PARTSEDITOR_INFO();
            foreach (ParameterDataInfo.ST_PARAM_PARTSEDITOR_INFO stWndInfo in stWndInfoArray)
            {
                stPartsEditorInfo.dwEditorType = stWndInfo.dwEditorType;
                // For example, a service DLL name of "Editor.dll" becomes
                // "\WorkWindowPlugin\ParameterCommon\Editor.dll".
                stPartsEditorInfo.szDllName = PartsEditorPath + stWndInfo.szDllName;
                stPartsEditorInfo.szClassName = stWndInfo.szClassName;
                // Every entry gets -1 here, whatever the service reported.
                stPartsEditorInfo.iRegistIndex = -1;
                stPartsEditorInfoList.Add(stPartsEditorInfo);
            }
            return true;
        }
        /// <summary>
        /// Works exactly like GetPartsEditorInfo, with the same append, path prefix and -1 index.
        /// The only difference is that the service query is narrowed by the unit kind and editor
        /// object type, which are passed through unchanged.
        /// </summary>
        public bool GetBuiltInUnitPartsEditorInfo(ref List<ST_PARTSEDITOR_INFO> stPartsEditorInfoList, string szUnitKind, UInt16 wEditorObjectType)
        {
            List<ParameterDataInfo.ST_PARAM_PARTSEDITOR_INFO> stWndInfoArray = new List<ParameterDataInfo.ST_PARAM_PARTSEDITOR_INFO>();
            bool bRet = m_IParameterData.GetWndInfo_BuiltInUnitPartsEditor(out stWndInfoArray, szUnitKind, wEditorObjectType);
            if (bRet == false)
            {
                return false;
            }
            ST_PARTSEDITOR_INFO stPartsEditorInfo = new ST_PARTSEDITOR_INFO();
            foreach (ParameterDataInfo.ST_PARAM_PARTSEDITOR_INFO stWndInfo in stWndInfoArray)
            {
                stPartsEditorInfo.dwEditorType = stWndInfo.dwEditorType;
                stPartsEditorInfo.szDllName = PartsEditorPath + stWndInfo.szDllName;
                stPartsEditorInfo.szClassName = stWndInfo.szClassName;
                stPartsEditorInfo.iRegistIndex = -1;
                stPartsEditorInfoList.Add(stPartsEditorInfo);
            }
            return true;
        }

        /// <summary>
        /// Converts each group record from the service into a ST_PARAMETER_GROUP and appends it to
        /// the caller's list without clearing it. On a false status the list is left as it was.
        /// </summary>
        public bool GetGroupInfo(string szUnitName, string szUnitKind, ref List<ST_PARAMETER_GROUP> stGroupArray)
        {
            List<ParameterDataInfo.ST_PARAM_WNDINFO_GROUP> stInfoArray = new List<ParameterDataInfo.ST_PARAM_WNDINFO_GROUP>();
            bool bRet = m_IParameterData.GetWndInfo_Group(szUnitName, szUnitKind, out stInfoArray);
            if (bRet == false)
            {
                return false;
            }
            ST_PARAMETER_GROUP stGroup = new ST_PARAMETER_GROUP();
            foreach (ParameterDataInfo.ST_PARAM_WNDINFO_GROUP stInfo in stInfoArray)
            {
                stGroup.wGroupID = stInfo.wGroupID;
                stGroup.wCategoryID = stInfo.wCategoryID;
                // The service's item name becomes the category label, and on the next lines the
                // jump item ID becomes the jump row. Group and category IDs and the icon index are
                // copied as they are.
                stGroup.strCategoryLabel = stInfo.szItemName;
                // Not taken from the service; every appended group starts with index 0.
                stGroup.dwGroupIndex = 0;
                stGroup.dwJumpRow = stInfo.dwJumpItemID;
                stGroup.iIconImageIndex = stInfo.wIconImageIndex;
                stGroupArray.Add(stGroup);
            }
            return true;
        }

        /// <summary>
        /// The caller's list is passed as an out argument, so the service must assign it. Whatever
        /// list the caller held is replaced, not appended to, and this holds for every ref-to-out
        /// wrapper below.
        /// </summary>
        public bool GetItemList_Simple(string szUnitName, string szUnitKind, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_SIMPLE_ITEM> stWndInfoArray)
        {
            return m_IParameterData.GetWndInfo_SimpleItem(szUnitName, szUnitKind, out stWndInfoArray);
        }

        public bool GetItemList_Channel(bool bAddHighSpeedIO, string szUnitKind, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_CHANNEL_ITEM> stWndInfoArray)
        {
            return m_IParameterData.GetWndInfo_ChannelItem(bAddHighSpeedIO, szUnitKind, out stWndInfoArray);
        }

        /// <summary>
        /// Same as GetItemList_Channel, except that the group ID is also passed on to narrow the
        /// channel items.
        /// </summary>
        public bool GetItemList_ChannelByGroupID(bool bAddHighSpeedIO, string szUnitKind, UInt16 wGroupID, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_CHANNEL_ITEM> stWndInfoArray)
        {
            return m_IParameterData.GetWndInfo_ChannelItemByGroupID(bAddHighSpeedIO, szUnitKind, wGroupID, out stWndInfoArray);
        }

        public bool GetColSettingList_Channel(bool bAddHighSpeedIO, string szUnitKind, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_COLSETTING> stColSettingInfo)
        {
            return m_IParameterData.GetWndInfo_ColSettingInfo(bAddHighSpeedIO, szUnitKind, out stColSettingInfo);
        }

        /// <summary>
        /// Whether the status is true or false, the caller's list ends up as the one the service
        /// assigned through out. The branch below only turns the status into the same bool.
        /// </summary>
        public bool GetSpecialNodeID(string szParameterType, ref List<UInt32> dwNodeIDList)
        {
            bool bRet;
            // This allocation is overwritten by the out argument on the next line.
            dwNodeIDList = new List<UInt32>();
            bRet = m_IParameterData.GetSpecialNodeID(szParameterType, out dwNodeIDList);
            if (bRet == false)
            {
                return false;
            }
            return true;
        }

        public bool GetHighSpeedIONodeIDList(string szNodeIDType, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_HIGHSPEEDIONODEID> stHighSpeedIONodeIDList)
        {
            return m_IParameterData.GetHighSpeedIONodeIDList(szNodeIDType, out stHighSpeedIONodeIDList);
        }

        public bool GetBuiltInUnitList(UInt16 wArrayType, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_BUILTINUNITARRAY> stBuiltInUnitList)
        {
            return m_IParameterData.GetBuiltInUnitList(wArrayType, out stBuiltInUnitList);
        }

        /// <summary>
        /// The service takes the unit kind before the item ID, the reverse of this method's own
        /// parameters. GetUnitStrCtrlInfo, GetRowCtrlInfo, GetComboCtrlInfo and GetCurValCtrlInfo
        /// swap their arguments the same way.
        /// </summary>
        public bool GetMultiRowCtrlInfo(UInt32 dwItemID, string szUnitKind, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_MULTI_ROWCTRL> stMultiRowCtrlInfoArray)
        {
            return m_IParameterData.GetWndInfo_MultiRowCtrl(szUnitKind, dwItemID, out stMultiRowCtrlInfoArray);
        }

        public bool GetUnitStrCtrlInfo(UInt32 dwItemID, string szUnitKind, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_UNITSTRCTRL> stUnitStrCtrlInfoArray)
        {
            return m_IParameterData.GetWndInfo_UnitStrCtrl(szUnitKind, dwItemID, out stUnitStrCtrlInfoArray);
        }

        /// <summary>
        /// The service receives the unit name, then the unit kind, then the item ID.
        /// </summary>
        public bool GetRowCtrlInfo(UInt32 dwItemID, string szUnitName, string szUnitKind, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_ROWCTRL> stRowCtrlInfoArray)
        {
            return m_IParameterData.GetWndInfo_RowCtrl(szUnitName, szUnitKind, dwItemID, out stRowCtrlInfoArray);
        }

        /// <summary>
        /// The struct is assigned by the service through out, so any value the caller put in it is
        /// discarded.
        /// </summary>
        public bool GetUnitRowCtrlInfo(string szUnitKind, string szUnitType, string szUnitName, ref ParameterDataInfo.ST_PARAM_WNDINFO_UNIT_ROWCTRL stUnitRowCtrlInfo)
        {
            return m_IParameterData.GetWndInfo_UnitRowCtrl(szUnitKind, szUnitType, szUnitName, out stUnitRowCtrlInfo);
        }

        /// <summary>
        /// All five IDs are forwarded in the same order they are received.
        /// </summary>
        public bool GetIntRangeCtrlInfo(UInt32 dwNodeID, UInt32 dwSelectItemID, UInt32 dwCheckNodeID, UInt32 dwUnitStrNodeID, UInt32 dwUnitSelectItemID, ref ParameterDataInfo.ST_PARAM_WNDINFO_INTRANGECTRL stIntRangeCtrlInfo)
        {
            return m_IParameterData.GetWndInfo_IntRangeCtrl(dwNodeID, dwSelectItemID, dwCheckNodeID, dwUnitStrNodeID, dwUnitSelectItemID, out stIntRangeCtrlInfo);
        }

        public bool GetComboCtrlInfo(UInt32 dwItemID, string szUnitKind, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_COMBOCTRL> stComboCtrlInfoArray)
        {
            return m_IParameterData.GetWndInfo_ComboCtrl(szUnitKind, dwItemID, out stComboCtrlInfoArray);
        }

        public bool GetOccupyInputArray(UInt32 dwNodeID, UInt32 dwValueIndex, UInt32 dwSelectItemID, ref List<string> lstOccupyInputArray)
        {
            return m_IParameterData.GetWndInfo_OccupyInputList(dwNodeID, dwValueIndex, dwSelectItemID, out lstOccupyInputArray);
        }

        public bool GetCurValCtrlInfo(UInt32 dwItemID, string szUnitKind, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_CURVALCTRL> stCurValCtrlInfoArray)
        {
            return m_IParameterData.GetWndInfo_CurValCtrl(szUnitKind, dwItemID, out stCurValCtrlInfoArray);
        }

        /// <summary>
        /// Unlike the control-info queries above, this one passes the unit kind and item ID to the
        /// service in the same order as its own parameters.
        /// </summary>
        public bool GetTotalInfo(string szUnitKind, UInt32 dwItemID, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_TOTALINFO> stTotalInfoList)
        {
            return m_IParameterData.GetWndInfo_TotalInfo(szUnitKind, dwItemID, out stTotalInfoList);
        }

        public bool GetDefaultParameter_NetCComposition(string szStationKind, out List<ParameterDataInfo.ST_PARAM_WNDINFO_NETCCOMPOSITION> stNetCCompsitionList)
        {
            return m_IParameterData.GetDefaultParameter_NetCComposition(szStationKind, out stNetCCompsitionList);
        }
        /// <summary>
        /// The caller's string is replaced by the service's out value, even when the status is
        /// false.
        /// </summary>
        public bool GetStationKindString(string szUnitKind, uint dwStationKind, ref string szStationKind)
        {
            return m_IParameterData.GetStationKindString(szUnitKind, dwStationKind, out szStationKind);
        }
        /// <summary>
        /// All nine values are out arguments on the service side, so their incoming values are
        /// never read and all of them are replaced.
        /// </summary>
        public bool GetMemoryCapacity(ref uint dwHiSpeedCapa, ref UInt32 dwLoSpeedCapa, ref UInt32 dwSRAMCapaNodeID, ref UInt32 dwLatchMaxSettingCnt, ref UInt32 dwFileRegModeNodeID, ref UInt32 dwFileRegModeNodeValidityID, ref UInt32 dwFileRegCapaNodeID, ref string szFileRegElementName, ref UInt32 dwSafetySmSdDeviceCapa)
        {
            bool bRet;
            bRet = m_IParameterData.GetMemoryCapacity(out dwHiSpeedCapa, out dwLoSpeedCapa, out dwSRAMCapaNodeID, out dwLatchMaxSettingCnt, out dwFileRegModeNodeID, out dwFileRegModeNodeValidityID, out dwFileRegCapaNodeID, out szFileRegElementName, out dwSafetySmSdDeviceCapa);
            return bRet;
        }

        public bool GetWndInfo_DeviceSetting(ref List<ParameterDataInfo.ST_PARAM_WNDINFO_DEVRANGE_ITEM> stWndInfoList)
        {
            return m_IParameterData.GetWndInfo_DeviceSetting(out stWndInfoList);
        }

        public bool GetWndInfo_LODeviceSetting(ref List<ParameterDataInfo.ST_PARAM_WNDINFO_DEVRANGE_ITEM> stWndInfoList)
        {
            return m_IParameterData.GetWndInfo_LODeviceSetting(out stWndInfoList);
        }

        /// <summary>
        /// Fills a single latch-range record. The next method returns a list of the same record
        /// type.
        /// </summary>
        public bool GetWndInfo_LatchRangeSetting(ref ParameterDataInfo.ST_PARAM_WNDINFO_LATCHRANGE_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_LatchRangeSetting(out stWndInfo);
        }

        public bool GetWndInfo_LatchRangeSettingList(ref List<ParameterDataInfo.ST_PARAM_WNDINFO_LATCHRANGE_ITEM> stWndInfo)
        {
            return m_IParameterData.GetWndInfo_LatchRangeSettingList(out stWndInfo);
        }

        public bool GetWndInfo_DefaultLatchRangeValue(ref List<ParameterDataInfo.ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM> stWndInfo)
        {
            return m_IParameterData.GetWndInfo_DefaultLatchRangeValue(out stWndInfo);
        }
        public bool GetWndInfo_NetCCompositionCommon(ref List<ParameterDataInfo.ST_PARAM_WNDINFO_NETCCOMPOSITION_COMMON> stWndInfoArray)
        {
            return m_IParameterData.GetWndInfo_NetCCompositionCommon(out stWndInfoArray);
        }

        /// <summary>
        /// Both lists are replaced by the service. The title list and the item list are filled in
        /// one call.
        /// </summary>
        public bool GetWndInfo_NetCComposition(string szUnitKind, string szUnitName, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> stWndInfoTitleArray, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM> stWndInfoItemArray)
        {
            return m_IParameterData.GetWndInfo_NetCComposition(szUnitKind, szUnitName,  out stWndInfoTitleArray, out stWndInfoItemArray);
        }

        /// <summary>
        /// Uses the same title and item record types as GetWndInfo_NetCComposition, but calls a
        /// different service query.
        /// </summary>
        public bool GetWndInfo_StaInherentSetting(string szUnitKind, string szUnitName, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> stWndInfoTitleArray, ref List<ParameterDataInfo.ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM> stWndInfoItemArray)
        {
            return m_IParameterData.GetWndInfo_StaInherentSetting(szUnitKind, szUnitName,  out stWndInfoTitleArray, out stWndInfoItemArray);
        }

        /// <summary>
        /// From here on, most wrappers declare out parameters themselves, so callers need not
        /// initialize the arguments they pass.
        /// </summary>
        public bool GetWndInfo_InterruptPrioritySetting(out ParameterDataInfo.ST_PARAM_WNDINFO_INTPRIORITY stWndInfo)
        {
            return m_IParameterData.GetWndInfo_InterruptPrioritySetting(out stWndInfo);
        }

        public bool GetWndInfo_InterruptPriorityFixedScanSetting(out List<ParameterDataInfo.ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN> stWndInfo)
        {
            return m_IParameterData.GetWndInfo_InterruptPriorityFixedScanSetting(out stWndInfo);
        }

        public bool GetWndInfo_Routing(out ParameterDataInfo.ST_PARAM_WNDINFO_ROUTING_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_Routing(out stWndInfo);
        }

        public bool GetWndInfo_MultiMaster(out ParameterDataInfo.ST_PARAM_WNDINFO_MULTIMASTER_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_MultiMaster(out stWndInfo);
        }

        public bool GetWndInfo_LinkTransferSetting(out ParameterDataInfo.ST_PARAM_WNDINFO_LINKTRANSFER_SETTING stWndInfo)
        {
            return m_IParameterData.GetWndInfo_LinkTransferSetting(out stWndInfo);
        }

        public bool GetWndInfo_LinkTransferMethod(out ParameterDataInfo.ST_PARAM_WNDINFO_LINKTRANSFER_METHOD stWndInfo)
        {
            return m_IParameterData.GetWndInfo_LinkTransferMethod(out stWndInfo);
        }

        public bool GetWndInfo_FbFileSetting(out ParameterDataInfo.ST_PARAM_WNDINFO_FBFILE stWndInfoList)
        {
            return m_IParameterData.GetWndInfo_FbFileSetting(out stWndInfoList);
        }

        public bool GetWndInfo_GroupLabelSetting(out ParameterDataInfo.ST_PARAM_WNDINFO_GROUPLABEL stWndInfoList)
        {
            return m_IParameterData.GetWndInfo_GroupLabelSetting(out stWndInfoList);
        }

        public bool GetWndInfo_ProgramSetting(out ParameterDataInfo.ST_PARAM_WNDINFO_PRGSETTING_ITEM stWndInfoList)
        {
            return m_IParameterData.GetWndInfo_ProgramSetting(out stWndInfoList);
        }

        public bool GetWndInfo_EventFilterSetting(out ParameterDataInfo.ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM stWndInfoList)
        {
            return m_IParameterData.GetWndInfo_EventFilterSetting(out stWndInfoList);
        }

        public bool GetWndInfo_IPRelation(out ParameterDataInfo.ST_PARAM_WNDINFO_IPRELATION_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_IPRelation(out stWndInfo);
        }

        public bool GetWndInfo_LinkRefresh(string szUnitKind, out ParameterDataInfo.ST_PARAM_WNDINFO_LINKREFRESH stWndInfo)
        {
            return m_IParameterData.GetWndInfo_LinkRefresh(szUnitKind, out stWndInfo);
        }

        public bool GetDefaultParameter_LinkRefresh(UInt32 dwNodeID, string szUnitKind, out List<ParameterDataInfo.ST_PARAM_DEFAULT_LINKREFLESH> stDefParaList)
        {
            return m_IParameterData.GetDefaultParameter_LinkRefresh(dwNodeID, szUnitKind, out stDefParaList);
        }

        public bool GetWndInfo_NetInterrupt(string szUnitKind, out ParameterDataInfo.ST_PARAM_WNDINFO_NETINTERRUPT stWndInfo)
        {
            return m_IParameterData.GetWndInfo_NetInterrupt(szUnitKind, out stWndInfo);
        }

        public bool GetWndInfo_UserConnect(string szUnitKind, out ParameterDataInfo.ST_PARAM_WNDINFO_USERCONNECT stWndInfo)
        {
            return m_IParameterData.GetWndInfo_UserConnect(szUnitKind, out stWndInfo);
        }

        public bool GetWndInfo_IPFilter(string szUnitKind, out ParameterDataInfo.ST_PARAM_WNDINFO_IPFILTER_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_IPFilter(szUnitKind, out stWndInfo);
        }

        public bool GetWndInfo_MultiRefreshSetting(out ParameterDataInfo.ST_PARAM_WNDINFO_MULTIREFRESH_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_MultiRefreshSetting(out stWndInfo);
        }

        public bool GetWndInfo_CCIEF(string szStationKind, out ParameterDataInfo.ST_PARAM_WNDINFO_CCIEF_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_CCIEF(szStationKind, out stWndInfo);
        }

        public bool GetWndInfo_BootFileSetting(out ParameterDataInfo.ST_PARAM_WNDINFO_BOOTFILE_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_BootFileSetting(out stWndInfo);
        }

        public bool GetWndInfo_NetECompositionSetting(string szNetWorkUnitName, out ParameterDataInfo.ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_NetECompositionSetting(szNetWorkUnitName, out stWndInfo);
        }
        public bool GetWndInfo_NetCCLinkCompositionSetting(string szNetWorkUnitName, out ParameterDataInfo.ST_PARAM_WNDINFO_NETCCLINKCOMPOSITION_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_NetCCLinkCompositionSetting(szNetWorkUnitName, out stWndInfo);
        }
        public bool GetProtocolUnit(out List<ParameterDataInfo.ST_PARAM_PROTOCOL_UNIT> stProtocolUnitList)
        {
            return m_IParameterData.GetProtocolUnit(out stProtocolUnitList);
        }
        /// <summary>
        /// The service method is GetAttribute_NetworkDeviceInfo. The optional station type,
        /// communication mode, cyclic type and link-point flag reach it unchanged when the caller
        /// leaves them out.
        /// </summary>
        public bool GetNetworkDeviceInfo(out ParameterDataInfo.ST_PARAM_ATTR_NETDEV_INFO stNetDevInfo, uint dwDevCode, string szUnitKind, uint dwStationType = 0xffffffff, uint dwCommuMode = 0xffffffff, uint dwCyclicType = 0xffffffff, bool bLinkPointExtend = false)
        {
            return m_IParameterData.GetAttribute_NetworkDeviceInfo(out stNetDevInfo, dwDevCode, szUnitKind, dwStationType, dwCommuMode, dwCyclicType, bLinkPointExtend);
        }

        public bool GetWndInfo_DefaultCPUUnitName(out string szUnitName)
        {
            return m_IParameterData.GetWndInfo_DefaultCPUUnitName(out szUnitName);
        }

        /// <summary>
        /// Works like GetSpecialNodeID: the list allocated here is replaced by the service's out
        /// list, and the status is returned unchanged.
        /// </summary>
        public bool GetNodeIDList(string szUnitName, string szStationKind, string szChildElement, out List<UInt32> dwNodeIDList)
        {
            bool bRet;
            dwNodeIDList = new List<uint>();
            bRet = m_IParameterData.GetNodeIDList(szUnitName, szStationKind, szChildElement, out dwNodeIDList);
            if (bRet == false)
            {
                return false;
            }
            return true;
        }


        public bool GetNodeAttribute_DeviceInfo(UInt32 dwDevCode, out UInt32 dwBitNumPerPoint, out UInt32 dwRadix)
        {
            return m_IParameterData.GetNodeAttribute_DeviceInfo(dwDevCode, out dwBitNumPerPoint, out dwRadix);
        }

        public bool GetWndInfo_TrackingSetting(out ParameterDataInfo.ST_PARAM_WNDINFO_TRACKINGSETTING_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_TrackingSetting(out stWndInfo);
        }

        public bool GetUnusableExBaseFlag(string szExBaseName, out UInt32 uiUnusableExBaseFlag)
        {
            return m_IParameterData.GetUnusableExBaseFlag(szExBaseName, out uiUnusableExBaseFlag);
        }

        public bool GetUnusableMainBaseFlag(string szMainBaseName, out UInt32 uiUnusableMainBaseFlag)
        {
            return m_IParameterData.GetUnusableMainBaseFlag(szMainBaseName, out uiUnusableMainBaseFlag);
        }

        /// <summary>
        /// Forwards to the service method GetDefaultParameter_NetBasicLinkScan, whose name lacks
        /// the "Setting" suffix.
        /// </summary>
        public bool GetDefaultParameter_NetBasicLinkScanSetting(string szUnitKind, out List<ParameterDataInfo.ST_PARAM_NET_BASIC_LINK_SCAN_DEFAULT> stDefaultLinkScanList)
        {
            return m_IParameterData.GetDefaultParameter_NetBasicLinkScan(szUnitKind, out stDefaultLinkScanList);
        }

        public bool GetWndInfo_Account(out ParameterDataInfo.ST_PARAM_WNDINFO_ACCOUNT_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_Account(out stWndInfo);
        }

        public bool GetWndInfo_SimpleCPUCommunication(string szUnitKind, out ParameterDataInfo.ST_PARAM_WNDINFO_SIMPLECPUCOMM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_SimpleCPUCommunication(szUnitKind, out stWndInfo);
        }

        /// <summary>
        /// The results come back as dictionaries keyed by UInt32. The three lookups that follow
        /// work the same way, each with its own record type.
        /// </summary>
        public bool GetSimpleCPUDigitDevInfoList(string szUnitKind, out Dictionary<UInt32, ParameterDataInfo.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST> stUnitKindDevList)
        {
            return m_IParameterData.GetSimpleCPUDigitDevInfoList(szUnitKind, out stUnitKindDevList);
        }

        public bool GetSimpleCPUTopShiftDevInfoList(string szUnitKind, out Dictionary<UInt32, ParameterDataInfo.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST> stUnitKindDevList)
        {
            return m_IParameterData.GetSimpleCPUTopShiftDevInfoList(szUnitKind, out stUnitKindDevList);
        }

        public bool GetSimpleCPUBlockAddressDevInfoList(string szUnitKind, out Dictionary<UInt32, ParameterDataInfo.ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST> stUnitKindDevList)
        {
            return m_IParameterData.GetSimpleCPUBlockAddressDevInfoList(szUnitKind, out stUnitKindDevList);
        }

        /// <summary>
        /// Each key maps to a list of pairs of uint values, exactly as the service built them.
        /// </summary>
        public bool GetSimpleCPUPortNoRangeList(string szUnitKind, out Dictionary<uint, List<Tuple<uint, uint>>> portNoRangeList)
        {
            return m_IParameterData.GetSimpleCPUPortNoRangeList(szUnitKind, out portNoRangeList);
        }

        public bool GetWndInfo_SimpleDevComm(string szUnitKind, out ParameterDataInfo.ST_PARAM_WNDINFO_SIMPLE_DEV_COMM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_SimpleDevComm(szUnitKind, out stWndInfo);
        }

        public bool GetDefaultTarget_LinkPointExtend(out List<UInt32> DefItemIDList, string szUnitKind)
        {
            return m_IParameterData.GetDefaultTarget_LinkPointExtend(out DefItemIDList, szUnitKind);
        }

        public bool GetApplicationGroupID(out UInt32 wGroupID)
        {
            return m_IParameterData.GetApplicationGroupID(out wGroupID);
        }

        public bool IsSupportRefreshBatchSetting(string szUnitKind)
        {
            return m_IParameterData.IsSupportRefreshBatchSetting(szUnitKind);
        }

        /// <summary>
        /// The service fills a separate list, whose entries are then appended to the list the
        /// caller passed in. That list is not cleared first.
        /// </summary>
        public bool GetRefreshDeviceInfo(List<ParameterDataInfo.ST_PARAM_WNDINFO_DEVINFO> refreshDeviceList, string szUnitKind = "")
        {
            // This local list is never initialized here; the out argument on the next line assigns
            // it.
            List<ParameterDataInfo.ST_PARAM_WNDINFO_DEVINFO> stDeviceList;
            bool bRet = m_IParameterData.GetRefreshDeviceInfo(out stDeviceList, szUnitKind);
            // If the caller passes null, the service is still queried but its list is thrown away.
            // If the service returns null, nothing is appended.
            if (refreshDeviceList != null && stDeviceList != null)
            {
                refreshDeviceList.AddRange(stDeviceList);
            }
            // The service status is returned even when nothing was appended.
            return bRet;
        }

        /// <summary>
        /// Returns false both when no service is available and when the CPU type does not match, so
        /// a false result does not tell these two cases apart.
        /// </summary>
        public bool IsRnENRnCPU(ulong llElementID)
        {
            // Replaces the stored service without calling Initialize. A null result here also
            // leaves the field null for every later forwarding call.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<ParameterAccessor>(out m_IParameterData);
            if (m_IParameterData == null)
            {
                return false;
            }

            // CPU種別取得

            Utility.Managed.Parameter.ST_PARAM_CPU_INFO stParamCpuInfo;
            stParamCpuInfo = EntityAccessor.GetOpenCpuInfo(llElementID);

            // Only the CPU type from the element's open CPU info is used. The rest of the struct
            // is ignored.
            return m_IParameterData.IsRnENRnCPU(stParamCpuInfo.iCpuType);
        }

        /// <summary>
        /// Follows the same steps as IsRnENRnCPU, but calls IsRnSFCPU on the service.
        /// </summary>
        public bool IsRnSFCPU(ulong llElementID)
        {
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<ParameterAccessor>(out m_IParameterData);
            if (m_IParameterData == null)
            {
                return false;
            }

            // CPU種別取得

            Utility.Managed.Parameter.ST_PARAM_CPU_INFO stParamCpuInfo;
            stParamCpuInfo = EntityAccessor.GetOpenCpuInfo(llElementID);

            return m_IParameterData.IsRnSFCPU(stParamCpuInfo.iCpuType);
        }
        
        public bool IsMotionUnit(string szUnitKind)
        {
            return m_IParameterData.IsMotionUnit(szUnitKind);
        }
        public bool GetWndInfo_BACnetObjectSettingItem(uint dwNodeID, string szUnitKind, out ParameterDataInfo.ST_PARAM_WNDINFO_BACNET_OBJECT_SETTING_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_BACnetObjectSettingItem(dwNodeID, szUnitKind, out stWndInfo);
        }

        public bool GetWndInfo_AutoRefresh(string szUnitKind, out ParameterDataInfo.ST_PARAM_WNDINFO_AUTOREFRESH stWndInfo)
        {
            return m_IParameterData.GetWndInfo_AutoRefresh(szUnitKind, out stWndInfo);
        }

        /// <summary>
        /// Follows the same steps as IsRnENRnCPU. The CPU type is converted to UInt32 before the
        /// check because that is the type passed to IsRnPGroupCpu.
        /// </summary>
        public bool IsRnPGroupCPU(ulong llElementID)
        {
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<ParameterAccessor>(out m_IParameterData);
            if (m_IParameterData == null)
            {
                return false;
            }

            // CPU種別取得

            UInt32 dwCpuType = (UInt32)EntityAccessor.GetOpenCpuInfo(llElementID).iCpuType;

            // The if simply hands back the service's bool result.
            if (m_IParameterData.IsRnPGroupCpu(dwCpuType))
            {
                return true;
            }

            return false;
        }

        public bool GetWndInfo_NetCCLinkIENexusComposition(string szUnitKind, out List<ParameterDataInfo.ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> stWndInfoTitleArray, out List<ParameterDataInfo.ST_PARAM_WNDINFO_NETCCLINKIENEXUSCOMPOSITION_ROW_INFO> stWndInfoRowArray)
        {
            return m_IParameterData.GetWndInfo_NetCCLinkIENexusComposition(szUnitKind, out stWndInfoTitleArray,out stWndInfoRowArray);
        }

        /// <summary>
        /// Takes no element ID and reads no CPU info. It re-fetches the service and asks it
        /// directly, returning false when no service is available.
        /// </summary>
        public bool IsRnPCPU_R()
        {
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<ParameterAccessor>(out m_IParameterData);
            if (m_IParameterData == null)
            {
                return false;
            }
            return m_IParameterData.IsRnPCPU_R();
        }

        public bool GetWndInfo_MQTTConnectionSettingItem(string szUnitKind, out ParameterDataInfo.ST_PARAM_WNDINFO_MQTT_CONNECTION_SETTING_ITEM stWndInfo)
        {
            return m_IParameterData.GetWndInfo_MQTTConnectionSettingItem(szUnitKind, out stWndInfo);
        }

        public bool IsCCIEFieldUnitKind(string szUnitKind)
        {
            return m_IParameterData.IsCCIEFieldUnitKind(szUnitKind);
        }

        public bool IsSubMasterUnitKind(string szUnitKind)
        {
            return m_IParameterData.IsSubMasterUnitKind(szUnitKind);
        }

        /// <summary>
        /// Returns the service value directly, with no separate status flag.
        /// </summary>
        public UInt32 GetNetCCLinkIEFieldConfigMode()
        {
            return m_IParameterData.GetNetCCLinkIEFieldConfigMode();
        }

        /// <summary>
        /// Reports no status, so the caller gets only the list the service assigns through out.
        /// </summary>
        public void GetDisableUnitActionModeList(string szModuleKind, out List<UInt32> dwDisableModeList)
        {
            m_IParameterData.GetDisableUnitActionModeList(szModuleKind, out dwDisableModeList);
        }


        public bool IsSupportCyclicTransmissionDispersionSetting(string szUnitKind)
        {
            return m_IParameterData.IsSupportCyclicTransmissionDispersionSetting(szUnitKind);
        }
    }
}
