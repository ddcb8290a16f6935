/*
 * Forwards each parameter query to a native engine and returns the answer in the shape the
 * method's signature asks for. The constructor creates the native service whose Handle every
 * engine call passes, and Initialize and Terminate give that handle to the engine. Every query
 * goes through Query, with its own method name as the key and its in-arguments in signature order.
 * Single results take the engine's table whole; multi-value queries take an object array and
 * unpack it by position through Item. Answer returns the value itself, and a lookup that fails or
 * has the wrong type always ends in default values.
 */
namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Mileria.GXW3.HardwareInfo.Native;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Utility.Managed.Parameter;

    /// <summary>
    /// The members of the parameter data service proxy that the decompiled file lacks. Each query
    /// forwards to the native parameter data engine for the CPU type given to Initialize and
    /// answers with the table the engine holds under the query's name and arguments; a query with
    /// several out values reads them, in order, from one table. A list or dictionary comes back as
    /// the caller's own copy.
    /// </summary>
    public partial class ParameterDataProxy
    {
        /// <summary>
        /// Creates the native service once per proxy. Its Handle is the only link to the engine,
        /// and Initialize, Terminate and every query read it from m_lpcNative.
        /// </summary>
        public ParameterDataProxy()
        {
            this.m_lpcNative = new Mileria.GXW3.ServiceBus.Managed.NativeParameterDataService();
        }

        public virtual void Initialize(ST_PARAM_CPU_INFO stCPUInfo)
        {
            // Only iCpuType of the CPU info reaches the engine; the other fields of the struct are
            // not read here.
            ParameterDataEngine.Initialize(this.m_lpcNative.Handle, stCPUInfo.iCpuType);
        }

        public virtual void InitializeDefaultValue(ST_PARAM_CPU_INFO cpuInfo)
        {
            // Does exactly what Initialize does, through the virtual call, so a subclass that
            // overrides Initialize changes both.
            this.Initialize(cpuInfo);
        }

        public virtual void Terminate()
        {
            // Passes the same handle to the engine; nothing here releases or replaces the native
            // service held in m_lpcNative.
            ParameterDataEngine.Terminate(this.m_lpcNative.Handle);
        }

        /// <summary>
        /// The U1 attribute, here and on the other bool members, marshals the result as a one-byte
        /// value when the method is reached through interop.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsGenericUnit(uint uiUnitCode)
        {
            // The three checks run in this order and stop at the first true, so for a code that
            // IsGenericCPUUnit accepts, the other two are never called.
            return this.IsGenericCPUUnit(uiUnitCode) || this.IsGenericIOUnit(uiUnitCode) || this.IsGenericIntelliUnit(uiUnitCode);
        }

        /// <summary>
        /// The routine both window-layout lookups share: bNetComposition true for the network
        /// composition, false for the station inherent setting.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected virtual bool GetWndInfo_NetCComposition(string szUnitKind, string szUnitName, [MarshalAs(UnmanagedType.U1)] bool bNetComposition, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> stWndInfoTitleList, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM> stWndInfoItemList)
        {
            object[] values;
            // The flag only picks the key; both keys are read as one object array, with titles at
            // index 0 and set items at index 1. A failed lookup leaves values null, so both lists
            // come back null and the result is false.
            bool found = this.Query(bNetComposition ? nameof(GetWndInfo_NetCComposition) : nameof(GetWndInfo_StaInherentSetting), out values, szUnitKind, szUnitName);
            stWndInfoTitleList = Item<List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM>>(values, 0);
            stWndInfoItemList = Item<List<ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM>>(values, 1);
            return found;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetDefaultParameter_NetCComposition(string szStationKind, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION> stNetCCompsitionList)
        {
            // The method name itself is the key: nameof turns it into the string sent to the
            // engine, so renaming this or any other query method changes what is looked up.
            return this.Query(nameof(GetDefaultParameter_NetCComposition), out stNetCCompsitionList, szStationKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetAttribute_NetworkDeviceInfo(out ST_PARAM_ATTR_NETDEV_INFO stNetDevInfo, uint dwDevCode, string szUnitKind, uint dwStationType, uint dwCommuMode, uint dwCyclicType, bool bLinkPointExtend)
        {
            // The out value comes first in the signature but is not sent. The six in-arguments
            // travel boxed in signature order, bLinkPointExtend as a bool, so reordering them
            // changes the argument list the engine receives.
            return this.Query(nameof(GetAttribute_NetworkDeviceInfo), out stNetDevInfo, dwDevCode, szUnitKind, dwStationType, dwCommuMode, dwCyclicType, bLinkPointExtend);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetNodeAttribute_DeviceInfo(uint dwDevCode, out uint dwBitNumPerPoint, out uint dwRadix)
        {
            object[] values;
            // Both outs come from one object array, index 0 for dwBitNumPerPoint and index 1 for
            // dwRadix. An entry that is missing or holds another type, such as a boxed int where a
            // uint is read, gives 0 rather than an error.
            bool found = this.Query(nameof(GetNodeAttribute_DeviceInfo), out values, dwDevCode);
            dwBitNumPerPoint = Item<uint>(values, 0);
            dwRadix = Item<uint>(values, 1);
            return found;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetStationKindString(string szUnitKind, uint dwStationKind, out string szStationKind)
        {
            // A string needs no copy. When the lookup fails or the table is not a string,
            // szStationKind is null and the result is false.
            return this.Query(nameof(GetStationKindString), out szStationKind, szUnitKind, dwStationKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_PartsEditor(out List<ST_PARAM_PARTSEDITOR_INFO> stPartsEditorInfoList)
        {
            // With no arguments the key is the name alone. The list returned is a new List built
            // from the table's, so adding or removing entries leaves the table's list as it is.
            return this.Query(nameof(GetWndInfo_PartsEditor), out stPartsEditorInfoList);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_BuiltInUnitPartsEditor(out List<ST_PARAM_PARTSEDITOR_INFO> stPartsEditorInfoList, string szUnitKind, ushort wEditorObjectType)
        {
            // wEditorObjectType goes boxed as a ushort after szUnitKind, following the signature's
            // in-arguments and skipping the leading out list.
            return this.Query(nameof(GetWndInfo_BuiltInUnitPartsEditor), out stPartsEditorInfoList, szUnitKind, wEditorObjectType);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_Group(string szUnitName, string szUnitKind, out List<ST_PARAM_WNDINFO_GROUP> stGroupInfoList)
        {
            // The unit name is sent before the unit kind, as in the signature.
            // GetWndInfo_UnitRowCtrl sends kind, type and name instead, so each query keeps its
            // own argument order.
            return this.Query(nameof(GetWndInfo_Group), out stGroupInfoList, szUnitName, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_SimpleItem(string szUnitName, string szUnitKind, out List<ST_PARAM_WNDINFO_SIMPLE_ITEM> stWndInfoList)
        {
            return this.Query(nameof(GetWndInfo_SimpleItem), out stWndInfoList, szUnitName, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_ChannelItem(bool bAddHighSpeedIO, string szUnitKind, out List<ST_PARAM_WNDINFO_CHANNEL_ITEM> stWndInfoList)
        {
            // The flag goes first, boxed as a bool. GetWndInfo_ChannelItemByGroupID below sends
            // the same two values plus the group ID under its own name.
            return this.Query(nameof(GetWndInfo_ChannelItem), out stWndInfoList, bAddHighSpeedIO, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_ChannelItemByGroupID(bool bAddHighSpeedIO, string szUnitKind, ushort wGroupID, out List<ST_PARAM_WNDINFO_CHANNEL_ITEM> stWndInfoList)
        {
            return this.Query(nameof(GetWndInfo_ChannelItemByGroupID), out stWndInfoList, bAddHighSpeedIO, szUnitKind, wGroupID);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_ColSettingInfo(bool bAddHighSpeedIO, string szUnitKind, out List<ST_PARAM_WNDINFO_COLSETTING> stColSettingInfo)
        {
            return this.Query(nameof(GetWndInfo_ColSettingInfo), out stColSettingInfo, bAddHighSpeedIO, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetHighSpeedIONodeIDList(string szNodeIDType, out List<ST_PARAM_WNDINFO_HIGHSPEEDIONODEID> stHighSpeedIONodeIDList)
        {
            return this.Query(nameof(GetHighSpeedIONodeIDList), out stHighSpeedIONodeIDList, szNodeIDType);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetBuiltInUnitList(ushort wArrayType, out List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> stBuiltInUnitList)
        {
            return this.Query(nameof(GetBuiltInUnitList), out stBuiltInUnitList, wArrayType);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_MultiRowCtrl(string szUnitKind, uint dwItemID, out List<ST_PARAM_WNDINFO_MULTI_ROWCTRL> stMultiRowCtrlInfoList)
        {
            return this.Query(nameof(GetWndInfo_MultiRowCtrl), out stMultiRowCtrlInfoList, szUnitKind, dwItemID);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_UnitStrCtrl(string szUnitKind, uint dwItemID, out List<ST_PARAM_WNDINFO_UNITSTRCTRL> stUnitStrCtrlInfoList)
        {
            return this.Query(nameof(GetWndInfo_UnitStrCtrl), out stUnitStrCtrlInfoList, szUnitKind, dwItemID);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetSpecialNodeID(string szNodeIDCategory, out List<uint> dwNodeIDInfoList)
        {
            // A List of uint is copied like any other list: the caller gets its own List holding
            // the same numbers.
            return this.Query(nameof(GetSpecialNodeID), out dwNodeIDInfoList, szNodeIDCategory);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_ComboCtrl(string szUnitKind, uint dwItemID, out List<ST_PARAM_WNDINFO_COMBOCTRL> stComboCtrlInfoList)
        {
            return this.Query(nameof(GetWndInfo_ComboCtrl), out stComboCtrlInfoList, szUnitKind, dwItemID);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_CurValCtrl(string szUnitKind, uint dwItemID, out List<ST_PARAM_WNDINFO_CURVALCTRL> stCurValCtrlInfoList)
        {
            return this.Query(nameof(GetWndInfo_CurValCtrl), out stCurValCtrlInfoList, szUnitKind, dwItemID);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_RowCtrl(string szUnitName, string szUnitKind, uint dwItemID, out List<ST_PARAM_WNDINFO_ROWCTRL> stRowCtrlInfoList)
        {
            return this.Query(nameof(GetWndInfo_RowCtrl), out stRowCtrlInfoList, szUnitName, szUnitKind, dwItemID);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_UnitRowCtrl(string szUnitKind, string szUnitType, string szUnitName, out ST_PARAM_WNDINFO_UNIT_ROWCTRL stUintRowCtrlInfo)
        {
            // A result that is not a collection passes through Copy unchanged; only lists,
            // dictionaries and other non-array collections are rebuilt.
            return this.Query(nameof(GetWndInfo_UnitRowCtrl), out stUintRowCtrlInfo, szUnitKind, szUnitType, szUnitName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_TotalInfo(string szUnitKind, uint dwItemID, out List<ST_PARAM_WNDINFO_TOTALINFO> stTotalInfoList)
        {
            return this.Query(nameof(GetWndInfo_TotalInfo), out stTotalInfoList, szUnitKind, dwItemID);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetProtocolUnit(out List<ST_PARAM_PROTOCOL_UNIT> stProtocolUnitList)
        {
            return this.Query(nameof(GetProtocolUnit), out stProtocolUnitList);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_IntRangeCtrl(uint dwNodeID, uint dwSelectItemID, uint dwCheckNodeID, uint dwUnitStrNodeID, uint dwUnitSelectItemID, out ST_PARAM_WNDINFO_INTRANGECTRL stIntRangeCtrlInfo)
        {
            // All five node and item IDs are sent as boxed uints in signature order.
            return this.Query(nameof(GetWndInfo_IntRangeCtrl), out stIntRangeCtrlInfo, dwNodeID, dwSelectItemID, dwCheckNodeID, dwUnitStrNodeID, dwUnitSelectItemID);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_OccupyInputList(uint dwNodeID, uint dwValueIndex, uint dwSelectItemID, out List<string> szOccupyInputList)
        {
            // The strings are copied into a new List; because strings cannot be changed, the
            // caller's list is fully its own.
            return this.Query(nameof(GetWndInfo_OccupyInputList), out szOccupyInputList, dwNodeID, dwValueIndex, dwSelectItemID);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetNodeIDList(string szUnitName, string szStationKind, string szChildElement, out List<uint> dwNodeIDList)
        {
            // The three strings go in signature order: unit name, station kind, then child
            // element.
            return this.Query(nameof(GetNodeIDList), out dwNodeIDList, szUnitName, szStationKind, szChildElement);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetDefaultTarget_LinkPointExtend(out List<uint> DefItemIDList, string szUnitKind)
        {
            // Here the out list leads the signature, yet only szUnitKind is sent.
            return this.Query(nameof(GetDefaultTarget_LinkPointExtend), out DefItemIDList, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetApplicationGroupID(out uint wGroupID)
        {
            // This succeeds only when the table is a boxed uint. A boxed ushort or int fails the
            // is-T check, so the result is false and wGroupID is 0 even though TryGet found an
            // entry.
            return this.Query(nameof(GetApplicationGroupID), out wGroupID);
        }

        public virtual void GetDisableUnitActionModeList(string szModuleKind, out List<uint> dwDisableModeList)
        {
            // The found flag is dropped: after a failed lookup the caller sees only a null
            // dwDisableModeList, with no return value to test.
            this.Query(nameof(GetDisableUnitActionModeList), out dwDisableModeList, szModuleKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetMemoryCapacity(out uint dwHiSpeedCapa, out uint dwLoSpeedCapa, out uint dwSRAMCapaNodeID, out uint dwLatchMaxSetCnt, out uint dwFileRegModeNodeID, out uint dwFileRegCapaValidityNodeID, out uint dwFileRegCapaNodeID, out string szFileRegElementName, out uint dwSafetySmSdDeviceCapa)
        {
            object[] values;
            // All nine outs come from one array by index, 0 through 8. An array of eight entries,
            // for example, fills the first eight and leaves dwSafetySmSdDeviceCapa at 0. The
            // method still returns true, because the result reflects only the lookup.
            bool found = this.Query(nameof(GetMemoryCapacity), out values);
            dwHiSpeedCapa = Item<uint>(values, 0);
            dwLoSpeedCapa = Item<uint>(values, 1);
            dwSRAMCapaNodeID = Item<uint>(values, 2);
            dwLatchMaxSetCnt = Item<uint>(values, 3);
            dwFileRegModeNodeID = Item<uint>(values, 4);
            dwFileRegCapaValidityNodeID = Item<uint>(values, 5);
            dwFileRegCapaNodeID = Item<uint>(values, 6);
            szFileRegElementName = Item<string>(values, 7);
            dwSafetySmSdDeviceCapa = Item<uint>(values, 8);
            return found;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_DeviceSetting(out List<ST_PARAM_WNDINFO_DEVRANGE_ITEM> stWndInfoList)
        {
            return this.Query(nameof(GetWndInfo_DeviceSetting), out stWndInfoList);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_LODeviceSetting(out List<ST_PARAM_WNDINFO_DEVRANGE_ITEM> stWndInfoList)
        {
            // This has the same element type as GetWndInfo_DeviceSetting; the two lookups differ
            // only in the key.
            return this.Query(nameof(GetWndInfo_LODeviceSetting), out stWndInfoList);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_MultiMaster(out ST_PARAM_WNDINFO_MULTIMASTER_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_MultiMaster), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_LinkTransferSetting(out ST_PARAM_WNDINFO_LINKTRANSFER_SETTING stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_LinkTransferSetting), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_LinkTransferMethod(out ST_PARAM_WNDINFO_LINKTRANSFER_METHOD stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_LinkTransferMethod), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_IPRelation(out ST_PARAM_WNDINFO_IPRELATION_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_IPRelation), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_FbFileSetting(out ST_PARAM_WNDINFO_FBFILE stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_FbFileSetting), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_GroupLabelSetting(out ST_PARAM_WNDINFO_GROUPLABEL stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_GroupLabelSetting), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_InterruptPrioritySetting(out ST_PARAM_WNDINFO_INTPRIORITY stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_InterruptPrioritySetting), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_InterruptPriorityFixedScanSetting(out List<ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN> stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_InterruptPriorityFixedScanSetting), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_Routing(out ST_PARAM_WNDINFO_ROUTING_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_Routing), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_ProgramSetting(out ST_PARAM_WNDINFO_PRGSETTING_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_ProgramSetting), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_EventFilterSetting(out ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_EventFilterSetting), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_LatchRangeSetting(out ST_PARAM_WNDINFO_LATCHRANGE_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_LatchRangeSetting), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_LatchRangeSettingList(out List<ST_PARAM_WNDINFO_LATCHRANGE_ITEM> stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_LatchRangeSettingList), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_DefaultLatchRangeValue(out List<ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM> stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_DefaultLatchRangeValue), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_IPFilter(string szUnitKind, out ST_PARAM_WNDINFO_IPFILTER_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_IPFilter), out stWndInfo, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_MultiRefreshSetting(out ST_PARAM_WNDINFO_MULTIREFRESH_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_MultiRefreshSetting), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSupportRefreshBatchSetting(string szUnitKind)
        {
            // Answer drops the found flag, so an unknown unit kind and a stored false both read as
            // false.
            return this.Answer<bool>(nameof(IsSupportRefreshBatchSetting), szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetDefaultValueForIntelliUnitRefreshUnitLabelMode(string szUnitName)
        {
            return this.Answer<bool>(nameof(GetDefaultValueForIntelliUnitRefreshUnitLabelMode), szUnitName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsLHAnalogueInputOutputUnit(string szUnitName)
        {
            return this.Answer<bool>(nameof(IsLHAnalogueInputOutputUnit), szUnitName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetRemotePasswordItemInfo(out List<ST_REMOTE_PASSWORD_INFO> stRemotePasswordInfoList)
        {
            return this.Query(nameof(GetRemotePasswordItemInfo), out stRemotePasswordInfoList);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetRemotePasswordSupportInfo(Int32 iPcSeries, uint uiUnitIdentifier, out Int32 iWorkDeviceNo99_Word, out Int32 iWorkDeviceNo99_Bit, out uint uiUnitNameStringId, out String szUnitName)
        {
            object[] values;
            // The four outs are read by index: two Int32 values, a uint and a string. A short or
            // missing array leaves the numbers at 0 and szUnitName null, while the result still
            // follows the lookup alone.
            bool found = this.Query(nameof(GetRemotePasswordSupportInfo), out values, iPcSeries, uiUnitIdentifier);
            iWorkDeviceNo99_Word = Item<Int32>(values, 0);
            iWorkDeviceNo99_Bit = Item<Int32>(values, 1);
            uiUnitNameStringId = Item<uint>(values, 2);
            szUnitName = Item<String>(values, 3);
            return found;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSupportByRemotePassword(Int32 iPcSeries, uint uiUnitIdentifier)
        {
            // Sends the same two arguments as GetRemotePasswordSupportInfo, under its own key, and
            // reads the answer as a single bool.
            return this.Answer<bool>(nameof(IsSupportByRemotePassword), iPcSeries, uiUnitIdentifier);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetRemotePasswordUnitIdentifierFromResourceId(Int32 iPcSeries, uint uiUnitNameStringId, out uint uiUnitIdentifier)
        {
            // iPcSeries goes first as a boxed Int32, then the string id as a uint; the identifier
            // found is the only out value.
            return this.Query(nameof(GetRemotePasswordUnitIdentifierFromResourceId), out uiUnitIdentifier, iPcSeries, uiUnitNameStringId);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsNetWorkUnit(string szUnitType)
        {
            return this.Answer<bool>(nameof(IsNetWorkUnit), szUnitType);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRnENCPU(string szUnitName)
        {
            return this.Answer<bool>(nameof(IsRnENCPU), szUnitName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRnENRnCPU(int iCPUType)
        {
            // The CPU type goes boxed as an int here, while IsRnPCPU and IsRnPGroupCpu send a uint
            // pcTypeId.
            return this.Answer<bool>(nameof(IsRnENRnCPU), iCPUType);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRnSFCPU(int iCPUType)
        {
            return this.Answer<bool>(nameof(IsRnSFCPU), iCPUType);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsHighTemperatureMainBase(uint uiUnitCode)
        {
            return this.Answer<bool>(nameof(IsHighTemperatureMainBase), uiUnitCode);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsCCIEFBasicCPUGroup(uint pcTypeId)
        {
            return this.Answer<bool>(nameof(IsCCIEFBasicCPUGroup), pcTypeId);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsBatteryLessCPUGroup(uint pcTypeId)
        {
            return this.Answer<bool>(nameof(IsBatteryLessCPUGroup), pcTypeId);
        }

        public virtual int GetSIL2UnitIdentifyInfo(uint uiUnitCode)
        {
            // A failed lookup reads as 0, the same as a stored 0, so callers cannot tell the two
            // apart from this result.
            return this.Answer<int>(nameof(GetSIL2UnitIdentifyInfo), uiUnitCode);
        }

        public virtual string GetGenericUnitName(uint uiUnitCode)
        {
            // Returns null when no string table is found, not an empty string.
            return this.Answer<string>(nameof(GetGenericUnitName), uiUnitCode);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSimpleMotionUnit(string szUnitType)
        {
            return this.Answer<bool>(nameof(IsSimpleMotionUnit), szUnitType);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsInputUnit(string szUnitType)
        {
            return this.Answer<bool>(nameof(IsInputUnit), szUnitType);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsNotSynchroUnit(string szUnitType)
        {
            return this.Answer<bool>(nameof(IsNotSynchroUnit), szUnitType);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetUnusableExBaseFlag(string szExBaseName, out uint uiUnusableExBaseFlag)
        {
            return this.Query(nameof(GetUnusableExBaseFlag), out uiUnusableExBaseFlag, szExBaseName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetUnusableMainBaseFlag(string szMainBaseName, out uint uiUnusableMainBaseFlag)
        {
            return this.Query(nameof(GetUnusableMainBaseFlag), out uiUnusableMainBaseFlag, szMainBaseName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_DefaultCPUUnitName(out string szUnitName)
        {
            return this.Query(nameof(GetWndInfo_DefaultCPUUnitName), out szUnitName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsNETHUnitKind(string szUnitName)
        {
            return this.Answer<bool>(nameof(IsNETHUnitKind), szUnitName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CanCoexistenceUnit(string szUnitName, string szSlotUnitname)
        {
            // Both unit names go in signature order, the unit first and the slot unit second.
            return this.Answer<bool>(nameof(CanCoexistenceUnit), szUnitName, szSlotUnitname);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsTSNUnit(string szUnitType)
        {
            return this.Answer<bool>(nameof(IsTSNUnit), szUnitType);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRedundantExBase(uint uiUnitCode)
        {
            return this.Answer<bool>(nameof(IsRedundantExBase), uiUnitCode);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRnPCPU(uint pcTypeId)
        {
            return this.Answer<bool>(nameof(IsRnPCPU), pcTypeId);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRnPCPU_R()
        {
            // Sent with an empty argument array, so the key is the name alone.
            return this.Answer<bool>(nameof(IsRnPCPU_R));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsRnPGroupCpu(uint pcTypeId)
        {
            return this.Answer<bool>(nameof(IsRnPGroupCpu), pcTypeId);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_CCIEF(string szStationKind, out ST_PARAM_WNDINFO_CCIEF_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_CCIEF), out stWndInfo, szStationKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_BootFileSetting(out ST_PARAM_WNDINFO_BOOTFILE_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_BootFileSetting), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_NetECompositionSetting(string szNetWorkUnitName, out ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_NetECompositionSetting), out stWndInfo, szNetWorkUnitName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_NetCCLinkCompositionSetting(string szNetWorkUnitName, out ST_PARAM_WNDINFO_NETCCLINKCOMPOSITION_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_NetCCLinkCompositionSetting), out stWndInfo, szNetWorkUnitName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_NetCCompositionCommon(out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_COMMON> stWndInfoList)
        {
            return this.Query(nameof(GetWndInfo_NetCCompositionCommon), out stWndInfoList);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_LinkRefresh(string szUnitKind, out ST_PARAM_WNDINFO_LINKREFRESH stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_LinkRefresh), out stWndInfo, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetDefaultParameter_LinkRefresh(uint dwNodeID, string szUnitKind, out List<ST_PARAM_DEFAULT_LINKREFLESH> stDefParaList)
        {
            return this.Query(nameof(GetDefaultParameter_LinkRefresh), out stDefParaList, dwNodeID, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_NetInterrupt(string szUnitKind, out ST_PARAM_WNDINFO_NETINTERRUPT stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_NetInterrupt), out stWndInfo, szUnitKind);
        }

        public virtual ushort GetModeSettingVersion(ushort SettingType, ushort ModeSetting)
        {
            // Both ushorts go boxed in signature order; a failed lookup yields version 0.
            return this.Answer<ushort>(nameof(GetModeSettingVersion), SettingType, ModeSetting);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_UserConnect(string szUnitKind, out ST_PARAM_WNDINFO_USERCONNECT stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_UserConnect), out stWndInfo, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_TrackingSetting(out ST_PARAM_WNDINFO_TRACKINGSETTING_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_TrackingSetting), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_RedundantGroupSetting(out ST_PARAM_WNDINFO_REDUNDANTGROUPSETTING_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_RedundantGroupSetting), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetDefaultParameter_NetBasicLinkScan(string szUnitKind, out List<ST_PARAM_NET_BASIC_LINK_SCAN_DEFAULT> stDefaultInfoList)
        {
            return this.Query(nameof(GetDefaultParameter_NetBasicLinkScan), out stDefaultInfoList, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetParameterJumpTbl(out List<ST_PARAM_JUMP_CONV> stJumpCPUParamList, out List<ST_PARAM_JUMP_CONV> stJumpSystemParamList, out List<ST_PARAM_JUMP_CONV> stJumpUnitParamList)
        {
            object[] values;
            // The three lists come from indexes 0, 1 and 2 of one array, each copied on its own.
            // The array itself is not copied, since Copy leaves arrays as they are.
            bool found = this.Query(nameof(GetParameterJumpTbl), out values);
            stJumpCPUParamList = Item<List<ST_PARAM_JUMP_CONV>>(values, 0);
            stJumpSystemParamList = Item<List<ST_PARAM_JUMP_CONV>>(values, 1);
            stJumpUnitParamList = Item<List<ST_PARAM_JUMP_CONV>>(values, 2);
            return found;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_Account(out ST_PARAM_WNDINFO_ACCOUNT_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_Account), out stWndInfo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_SimpleCPUCommunication(string szUnitKind, out ST_PARAM_WNDINFO_SIMPLECPUCOMM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_SimpleCPUCommunication), out stWndInfo, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetSimpleCPUDigitDevInfoList(string szUnitKind, out Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST> stUnitKindDevList)
        {
            // The dictionary comes back as a new Dictionary of the same type, built from the
            // table's. Keys and values are the same elements, so only adding or removing keys
            // stays private to the caller.
            return this.Query(nameof(GetSimpleCPUDigitDevInfoList), out stUnitKindDevList, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetSimpleCPUTopShiftDevInfoList(string szUnitKind, out Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST> stUnitKindDevList)
        {
            return this.Query(nameof(GetSimpleCPUTopShiftDevInfoList), out stUnitKindDevList, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetSimpleCPUBlockAddressDevInfoList(string szUnitKind, out Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST> stUnitKindDevList)
        {
            return this.Query(nameof(GetSimpleCPUBlockAddressDevInfoList), out stUnitKindDevList, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetSimpleCPUPortNoRangeList(string szUnitKind, out Dictionary<uint, List<Tuple<UInt32, UInt32>>> portNoRangeList)
        {
            // The copy is shallow: the outer dictionary is new, but each inner List of tuples is
            // the same object as in the table TryGet gave. Changing an inner list therefore
            // changes that table.
            return this.Query(nameof(GetSimpleCPUPortNoRangeList), out portNoRangeList, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_SimpleDevComm(string szUnitKind, out ST_PARAM_WNDINFO_SIMPLE_DEV_COMM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_SimpleDevComm), out stWndInfo, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsMotionUnit(string szUnitType)
        {
            return this.Answer<bool>(nameof(IsMotionUnit), szUnitType);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSupportFileRegisterSetting()
        {
            return this.Answer<bool>(nameof(IsSupportFileRegisterSetting));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetRefreshDeviceInfo(out List<ST_PARAM_WNDINFO_DEVINFO> refreshDeviceList, string szUnitKind)
        {
            // The out list comes first in the signature; only the unit kind is sent.
            return this.Query(nameof(GetRefreshDeviceInfo), out refreshDeviceList, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_IOAssignment(IOAssignmentBaseMode mode, out ST_PARAM_WNDINFO_IOASSIGNMENT_ITEM stWndInfo)
        {
            // mode is boxed as an IOAssignmentBaseMode value, not as its underlying integer.
            return this.Query(nameof(GetWndInfo_IOAssignment), out stWndInfo, mode);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetOtherModuleResourceID(string fileName, out Dictionary<GXW3StringID, GXW3StringID> idInfo)
        {
            // The file name is the only argument. The string-id map comes back as a new
            // Dictionary, so adding or removing pairs leaves the engine's table unchanged.
            return this.Query(nameof(GetOtherModuleResourceID), out idInfo, fileName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetDefaultParameter_GenericUnitSlotInfo(string unitName, uint unitKind, out ST_PARAM_SLOTINFO slotInfo)
        {
            // unitName and unitKind go in signature order; slotInfo is not a collection, so it
            // passes through uncopied.
            return this.Query(nameof(GetDefaultParameter_GenericUnitSlotInfo), out slotInfo, unitName, unitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsNexusMotionUnit(string szUnitKind)
        {
            return this.Answer<bool>(nameof(IsNexusMotionUnit), szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsTSNPlusUnit(string szModuleKind)
        {
            return this.Answer<bool>(nameof(IsTSNPlusUnit), szModuleKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_BACnetObjectSettingItem(uint dwBACnetObjectType, string szUnitKind, out ST_PARAM_WNDINFO_BACNET_OBJECT_SETTING_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_BACnetObjectSettingItem), out stWndInfo, dwBACnetObjectType, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_MQTTConnectionSettingItem(string szUnitKind, out ST_PARAM_WNDINFO_MQTT_CONNECTION_SETTING_ITEM stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_MQTTConnectionSettingItem), out stWndInfo, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetNetUnitSetMaxCount(out List<ST_PARAM_NETUNIT_CREATE_MAX_COUNT> stNetUnitSetMaxCountList)
        {
            return this.Query(nameof(GetNetUnitSetMaxCount), out stNetUnitSetMaxCountList);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_AutoRefresh(string szUnitKind, out ST_PARAM_WNDINFO_AUTOREFRESH stWndInfo)
        {
            return this.Query(nameof(GetWndInfo_AutoRefresh), out stWndInfo, szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_NetCCLinkIENexusComposition(string szUnitKind, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> stWndInfoTitileList, out List<ST_PARAM_WNDINFO_NETCCLINKIENEXUSCOMPOSITION_ROW_INFO> stWndInfoRowList)
        {
            object[] values;
            // Titles at index 0 and rows at index 1 follow the same layout that
            // GetWndInfo_NetCComposition reads, though under its own key and with only the unit
            // kind sent.
            bool found = this.Query(nameof(GetWndInfo_NetCCLinkIENexusComposition), out values, szUnitKind);
            stWndInfoTitileList = Item<List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM>>(values, 0);
            stWndInfoRowList = Item<List<ST_PARAM_WNDINFO_NETCCLINKIENEXUSCOMPOSITION_ROW_INFO>>(values, 1);
            return found;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSupportCyclicTransmissionDispersionSetting(string szUnitKind)
        {
            return this.Answer<bool>(nameof(IsSupportCyclicTransmissionDispersionSetting), szUnitKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CanSetSafetyProtocolVersion(string szUnitName)
        {
            return this.Answer<bool>(nameof(CanSetSafetyProtocolVersion), szUnitName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsCCIEFieldUnitKind(string szModuleKind)
        {
            return this.Answer<bool>(nameof(IsCCIEFieldUnitKind), szModuleKind);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSubMasterUnitKind(string szModuleKind)
        {
            return this.Answer<bool>(nameof(IsSubMasterUnitKind), szModuleKind);
        }

        public virtual uint GetNetCCLinkIEFieldConfigMode()
        {
            // A parameterless uint answer, 0 when the lookup fails.
            return this.Answer<uint>(nameof(GetNetCCLinkIEFieldConfigMode));
        }

        /// <summary>
        /// Every query in the file ends here: success needs both TryGet returning true and a table
        /// that is a T. For T = object[], the array is handed on uncopied, and the multi-value
        /// callers copy each entry through Item instead.
        /// </summary>
        private bool Query<T>(string query, out T value, params object[] args)
        {
            object table;
            // The table is tested against T before any cast, so the cast below cannot fail. A null
            // table fails the is-T test too and counts as not found.
            if (!ParameterDataEngine.TryGet(this.m_lpcNative.Handle, query, out table, args) || !(table is T))
            {
                value = default(T);
                return false;
            }
            value = Copy((T)table);
            return true;
        }

        /// <summary>
        /// Wraps Query for methods that return the value itself. Because the found flag is dropped,
        /// a missing answer and a stored default look the same: false for bool, 0 for numbers, null
        /// for a string.
        /// </summary>
        private T Answer<T>(string query, params object[] args)
        {
            T value;
            this.Query(query, out value, args);
            return value;
        }

        private static T Item<T>(object[] values, int index)
        {
            // Reads one position of a multi-value answer. A null array, an index at or past its
            // end, or an entry of another type gives default(T), so unpacking never throws. For
            // example, a two-entry array read at index 2, or a boxed int read as uint, both give
            // default; an entry that is found is copied like a single result.
            return values != null && index < values.Length && values[index] is T ? Copy((T)values[index]) : default(T);
        }

        /// <summary>A list or dictionary is copied, so the caller's changes stay out of the table.</summary>
        private static T Copy<T>(T value)
        {
            // Any ICollection other than an array is rebuilt by Activator.CreateInstance, calling
            // its own type's constructor with the old collection as the only argument. For List
            // and Dictionary this is the constructor that copies the entries, so a List of three
            // elements becomes a new List of the same three. Arrays and all other values are
            // returned as they are.
            return value is ICollection && !(value is Array) ? (T)Activator.CreateInstance(value.GetType(), value) : value;
        }
    }
}
