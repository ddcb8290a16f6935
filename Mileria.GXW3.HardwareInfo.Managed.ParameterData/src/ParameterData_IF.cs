/*
 * Declares IParameterData, a service contract that also extends IService and IVersionable,
 * together with the result structs that its methods fill. Nearly every query returns a bool and
 * passes its data back through out parameters, so callers should read the out values only after
 * testing the result. A few members return void, int, ushort, uint or string instead. Initialize
 * and InitializeDefaultValue both receive an ST_PARAM_CPU_INFO and Terminate takes nothing, but
 * the declarations alone impose no call order. The structs that hold lists pair a copy
 * constructor, which builds fresh lists, with a Clear method that resets every field and allocates
 * empty lists.
 */
using System;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.AppEnvironment.Managed;
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// Only declarations appear here, and an implementing class must also supply every member of
    /// IService and IVersionable. C# obliges each implementation to assign all out parameters
    /// before any normal return, so callers receive a defined value even when the result is false.
    /// </summary>
    public interface IParameterData : IService, IVersionable
    {
        /// <summary>
        /// Initialize and InitializeDefaultValue accept the same ST_PARAM_CPU_INFO type, and this
        /// declaration does not say which one an implementation expects first.
        /// </summary>
        void Initialize(ST_PARAM_CPU_INFO stCPUInfo);

        /// <summary>
        /// Terminate takes no arguments and returns nothing, so an implementation has no return
        /// value through which to report a failure.
        /// </summary>
        void Terminate();


        /// <summary>
        /// The list comes back through out, so a caller cannot pass in a list to be appended to.
        /// Whatever list the implementation assigns replaces the caller's variable.
        /// </summary>
        bool GetDefaultParameter_NetCComposition(string szStationKind, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION> stNetCCompsitionList);

        /// <summary>
        /// The out struct comes first and the six inputs follow it. Fields of the returned
        /// ST_PARAM_ATTR_NETDEV_INFO use 0xFFFFFFFF to mean not specified, so callers compare
        /// against that value rather than zero.
        /// </summary>
        bool GetAttribute_NetworkDeviceInfo(out ST_PARAM_ATTR_NETDEV_INFO stNetDevInfo, uint dwDevCode, string szUnitKind, uint dwStationType, uint dwCommuMode, uint dwCyclicType, bool bLinkPointExtend);

        /// <summary>
        /// Two separate out values are returned instead of a struct, and both are assigned on
        /// return whatever the bool says.
        /// </summary>
        bool GetNodeAttribute_DeviceInfo(uint dwDevCode, out uint dwBitNumPerPoint, out uint dwRadix);

        bool GetStationKindString(string szUnitKind, uint dwStationKind, out string szStationKind);

        bool GetWndInfo_PartsEditor(out List<ST_PARAM_PARTSEDITOR_INFO> stPartsEditorInfoList);

        bool GetWndInfo_BuiltInUnitPartsEditor(out List<ST_PARAM_PARTSEDITOR_INFO> stPartsEditorInfoList, string szUnitKind, ushort wEditorObjectType);

        bool GetWndInfo_Group(string szUnitName, string szUnitKind, out List<ST_PARAM_WNDINFO_GROUP> stGroupInfoList);

        bool GetWndInfo_SimpleItem(string szUnitName, string szUnitKind, out List<ST_PARAM_WNDINFO_SIMPLE_ITEM> stWndInfoList);

        bool GetWndInfo_ChannelItem(bool bAddHighSpeedIO, string szUnitKind, out List<ST_PARAM_WNDINFO_CHANNEL_ITEM> stWndInfoList);

        /// <summary>
        /// The inputs and output type match GetWndInfo_ChannelItem plus a ushort group ID. That
        /// ushort is the same type as wGroupID in the ST_PARAM_WNDINFO_GROUP items returned by
        /// GetWndInfo_Group.
        /// </summary>
        bool GetWndInfo_ChannelItemByGroupID(bool bAddHighSpeedIO, string szUnitKind, ushort wGroupID, out List<ST_PARAM_WNDINFO_CHANNEL_ITEM> stWndInfoList);

        bool GetWndInfo_ColSettingInfo(bool bAddHighSpeedIO, string szUnitKind, out List<ST_PARAM_WNDINFO_COLSETTING> stColSettingInfo);

        bool GetHighSpeedIONodeIDList(string szNodeIDType, out List<ST_PARAM_WNDINFO_HIGHSPEEDIONODEID> stHighSpeedIONodeIDList);

        bool GetBuiltInUnitList(ushort wArrayType, out List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> stBuiltInUnitList);

        bool GetWndInfo_MultiRowCtrl(string szUnitKind, uint dwItemID, out List<ST_PARAM_WNDINFO_MULTI_ROWCTRL> stMultiRowCtrlInfoList);
        bool GetWndInfo_UnitStrCtrl(string szUnitKind, uint dwItemID, out List<ST_PARAM_WNDINFO_UNITSTRCTRL> stUnitStrCtrlInfoList);
        /// <summary>
        /// The results are bare node IDs as uint rather than a struct list, so no names or
        /// attributes come with them.
        /// </summary>
        bool GetSpecialNodeID(string szNodeIDCategory, out List<uint> dwNodeIDInfoList);
        bool GetWndInfo_ComboCtrl(string szUnitKind, uint dwItemID, out List<ST_PARAM_WNDINFO_COMBOCTRL> stComboCtrlInfoList);
        bool GetWndInfo_CurValCtrl(string szUnitKind, uint dwItemID, out List<ST_PARAM_WNDINFO_CURVALCTRL> stCurValCtrlInfoList);
        bool GetWndInfo_RowCtrl(string szUnitName, string szUnitKind, uint dwItemID, out List<ST_PARAM_WNDINFO_ROWCTRL> stRowCtrlInfoList);
        /// <summary>
        /// Unlike the neighbouring row queries this returns one struct, not a list. It takes three
        /// strings in the order kind, type, name.
        /// </summary>
        bool GetWndInfo_UnitRowCtrl(string szUnitKind,string szUnitType,string szUnitName, out ST_PARAM_WNDINFO_UNIT_ROWCTRL stUintRowCtrlInfo);
        bool GetWndInfo_TotalInfo(string szUnitKind, uint dwItemID, out List<ST_PARAM_WNDINFO_TOTALINFO> stTotalInfoList);
        bool GetProtocolUnit(out List<ST_PARAM_PROTOCOL_UNIT> stProtocolUnitList);
        bool GetWndInfo_IntRangeCtrl(uint dwNodeID, uint dwSelectItemID, uint dwCheckNodeID, uint dwUnitStrNodeID, uint dwUnitSelectItemID, out ST_PARAM_WNDINFO_INTRANGECTRL stIntRangeCtrlInfo);
        bool GetWndInfo_OccupyInputList(uint dwNodeID, uint dwValueIndex, uint dwSelectItemID, out List<string> szOccupyInputList);
        bool GetNodeIDList(string szUnitName, string szStationKind, string szChildElement, out List<uint> dwNodeIDList);
        /// <summary>
        /// The out list precedes the unit kind argument here, the reverse of most neighbouring
        /// methods, so positional calls must follow this order.
        /// </summary>
        bool GetDefaultTarget_LinkPointExtend(out List<uint> DefItemIDList, string szUnitKind);
        bool GetApplicationGroupID(out uint wGroupID);
        /// <summary>
        /// This returns void, so the out list is the only result and there is no separate success
        /// flag to test.
        /// </summary>
        void GetDisableUnitActionModeList(string szModuleKind, out List<uint> dwDisableModeList);

        /// <summary>
        /// Nine out values come back at once: several capacities and counts, several node IDs and
        /// one element name string. Callers must bind each one by position or by name.
        /// </summary>
        bool GetMemoryCapacity(out uint dwHiSpeedCapa, out uint dwLoSpeedCapa, out uint dwSRAMCapaNodeID, out uint dwLatchMaxSetCnt, out uint dwFileRegModeNodeID, out uint dwFileRegCapaValidityNodeID, out uint dwFileRegCapaNodeID, out string szFileRegElementName, out uint dwSafetySmSdDeviceCapa);
        bool GetWndInfo_DeviceSetting(out List<ST_PARAM_WNDINFO_DEVRANGE_ITEM> stWndInfoList);
        bool GetWndInfo_LODeviceSetting(out List<ST_PARAM_WNDINFO_DEVRANGE_ITEM> stWndInfoList);
        bool GetWndInfo_MultiMaster(out ST_PARAM_WNDINFO_MULTIMASTER_ITEM stWndInfo);
        bool GetWndInfo_LinkTransferSetting(out ST_PARAM_WNDINFO_LINKTRANSFER_SETTING stWndInfo);
        bool GetWndInfo_LinkTransferMethod(out ST_PARAM_WNDINFO_LINKTRANSFER_METHOD stWndInfo);
        bool GetWndInfo_IPRelation(out ST_PARAM_WNDINFO_IPRELATION_ITEM stWndInfo);
        bool GetWndInfo_FbFileSetting(out ST_PARAM_WNDINFO_FBFILE stWndInfo);
        bool GetWndInfo_GroupLabelSetting(out ST_PARAM_WNDINFO_GROUPLABEL stWndInfo);
        bool GetWndInfo_InterruptPrioritySetting(out ST_PARAM_WNDINFO_INTPRIORITY stWndInfo);
        bool GetWndInfo_InterruptPriorityFixedScanSetting(out List<ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN> stWndInfo);
        bool GetWndInfo_Routing(out ST_PARAM_WNDINFO_ROUTING_ITEM stWndInfo);
        bool GetWndInfo_ProgramSetting(out ST_PARAM_WNDINFO_PRGSETTING_ITEM stWndInfo);
        bool GetWndInfo_EventFilterSetting(out ST_PARAM_WNDINFO_EVENTFILTERSETTING_ITEM stWndInfo);
        bool GetWndInfo_LatchRangeSetting(out ST_PARAM_WNDINFO_LATCHRANGE_ITEM stWndInfo);
        bool GetWndInfo_LatchRangeSettingList(out List<ST_PARAM_WNDINFO_LATCHRANGE_ITEM> stWndInfo);
        bool GetWndInfo_DefaultLatchRangeValue(out List<ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM> stWndInfo);
        bool GetWndInfo_IPFilter(string szUnitKind, out ST_PARAM_WNDINFO_IPFILTER_ITEM stWndInfo);

        /// <summary>
        /// マルチリフレッシュ設定のパラメータを取得する。
        /// マルチリフレッシュ設定のパラメータ情報を格納する構造体 ST_PARAM_WNDINFO_MULTIREFRESH_ITEM、
        /// リフレッシュ設定項目を格納する構造体 ST_PARAM_WNDINFO_MULTIREFRESH_ITEM_SETTING、
        /// アドレス種別を格納する構造体 ST_PARAM_WNDINFO_MULTIREFRESH_ADRSTYPE、
        /// アドレス(WDSR を除いたデバイス)を格納する構造体 ST_PARAM_WNDINFO_MULTIREFRESH_DEVADDR をセットして返す。
        /// </summary>
        /// <param name="stWndInfo">マルチリフレッシュ設定のパラメータ情報を格納する構造体</param>
        /// <returns>true : 成功、false : 失敗(内部エラー)</returns>
        bool GetWndInfo_MultiRefreshSetting(out ST_PARAM_WNDINFO_MULTIREFRESH_ITEM stWndInfo);
        bool IsSupportRefreshBatchSetting(string szUnitKind);
        /// <summary>
        /// 表示データ自動更新がサポートしているかチェック
        /// </summary>
        /// <param name="szUnitName">IntelliUnit だとどうかをチェックする対象のユニット名</param>
        /// <returns>true : サポート、false : サポートしていない</returns>
        bool GetDefaultValueForIntelliUnitRefreshUnitLabelMode(string szUnitName);
        bool IsLHAnalogueInputOutputUnit(string szUnitName);
        bool GetRemotePasswordItemInfo(out List<ST_REMOTE_PASSWORD_INFO> stRemotePasswordInfoList);
        bool GetRemotePasswordCoveringFunction(uint wCpuType);
        /// <summary>
        /// Int32 and uint inputs are mixed here. The outputs are two Int32 work device numbers, a
        /// uint string ID and the unit name.
        /// </summary>
        bool GetRemotePasswordSupportInfo(Int32 iPcSeries,uint uiUnitIdentifier, out Int32 iWorkDeviceNo99_Word, out Int32 iWorkDeviceNo99_Bit, out uint uiUnitNameStringId, out String szUnitName);
        bool IsSupportByRemotePassword(Int32 iPcSeries , uint uiUnitIdentifier);
        /// <summary>
        /// This maps a string ID to a unit identifier, the opposite direction of
        /// GetRemotePasswordSupportInfo, which returns a string ID for a given identifier.
        /// </summary>
        bool GetRemotePasswordUnitIdentifierFromResourceId(Int32 iPcSeries, uint uiUnitNameStringId, out uint uiUnitIdentifier);

        /// <summary>
        /// These predicates return their answer directly, so a false result cannot be told apart
        /// from a lookup that found nothing.
        /// </summary>
        bool IsNetWorkUnit(string szUnitType);
        bool IsRnENCPU(string szUnitName);
        bool IsRnENRnCPU(int iCPUType);
        bool IsRnSFCPU(int iCPUType);
        bool IsHighTemperatureMainBase(uint uiUnitCode);

        bool IsCCIEFBasicCPUGroup(uint pcTypeId);
        bool IsBatteryLessCPUGroup(uint pcTypeId);

        /// <summary>
        /// The int is the whole result and there is no separate success flag.
        /// </summary>
        int GetSIL2UnitIdentifyInfo(uint uiUnitCode);

        /// <summary>
        /// 指定したユニット固有の情報より、固定のユニット名称が属しているかどうかを判定します
        /// </summary>
        /// <param name="uiUnitCode">ユニット固有の情報(ST_PCSV_UNIT_INFO.uiUnitCode)</param>
        /// <returns>固有のユニット名称</returns>
        /// <remarks>ユニット情報がプロジェクト情報に属しているかどうかを判定します</remarks>
        string GetGenericUnitName(uint uiUnitCode);

        bool IsSimpleMotionUnit(string szUnitType);
        bool IsInputUnit(string szUnitType);
        bool IsNotSynchroUnit(string szUnitType);
        bool IsIOBothUnit(string szUnitName);
        bool IsQIOBothUnitByUnitCode(uint uiUnitCode);
        bool IsQHighSpeedInputUnitByUnitCode(uint uiUnitCode);
        /// <summary>
        /// These four take the same uiUnitCode form that GetGenericUnitName documents as
        /// ST_PCSV_UNIT_INFO.uiUnitCode.
        /// </summary>
        bool IsGenericUnit(uint uiUnitCode);
        bool IsGenericCPUUnit(uint uiUnitCode);
        bool IsGenericIOUnit(uint uiUnitCode);
        bool IsGenericIntelliUnit(uint uiUnitCode);
        bool GetUnusableExBaseFlag(string szExBaseName, out uint uiUnusableExBaseFlag);
        bool GetUnusableMainBaseFlag(string szMainBaseName, out uint uiUnusableMainBaseFlag);

        bool GetWndInfo_DefaultCPUUnitName(out string szUnitName);
        bool IsNETHUnitKind(string szUnitName);

        bool CanCoexistenceUnit(string szUnitName, string szSlotUnitname);
        bool IsTSNUnit(string szUnitType);
        bool IsRedundantExBase(uint uiUnitCode);

        bool IsRnPCPU(uint pcTypeId);
        bool IsRnPCPU_R();
        bool IsRnPGroupCpu(uint pcTypeId);
        //2019/03/06 CC-Link IE TSN 機能を追加 ここから
        bool GetWndInfo_CCIEF(string szStationKind, out ST_PARAM_WNDINFO_CCIEF_ITEM stWndInfo);
        //2019/03/06 CC-Link IE TSN 機能を追加 ここまで
        bool GetWndInfo_BootFileSetting(out ST_PARAM_WNDINFO_BOOTFILE_ITEM stWndInfo);
        bool GetWndInfo_NetECompositionSetting(string szNetWorkUnitName, out ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM stWndInfo);
        bool GetWndInfo_NetCCLinkCompositionSetting(string szNetWorkUnitName, out ST_PARAM_WNDINFO_NETCCLINKCOMPOSITION_ITEM stWndInfo);
        bool GetWndInfo_NetCCompositionCommon(out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_COMMON> stWndInfoList);
        bool GetWndInfo_NetCComposition(string szUnitKind, string szUnitName, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> stWndInfoTitileList, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM> stWndInfoItemList);
        /// <summary>
        /// The parameter and out types are the same as GetWndInfo_NetCComposition, so the same
        /// handling of the title list and item list applies to both.
        /// </summary>
        bool GetWndInfo_StaInherentSetting(string szUnitKind, string szUnitName, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> stWndInfoTitileList, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM> stWndInfoItemList);

        bool GetWndInfo_LinkRefresh(string szUnitKind, out ST_PARAM_WNDINFO_LINKREFRESH stWndInfo);
        bool GetDefaultParameter_LinkRefresh(uint dwNodeID, string szUnitKind, out List<ST_PARAM_DEFAULT_LINKREFLESH> stDefParaList);

        bool GetWndInfo_NetInterrupt(string szUnitKind, out ST_PARAM_WNDINFO_NETINTERRUPT stWndInfo);

        /// <summary>
        /// The version comes back as a plain ushort with no success flag.
        /// </summary>
        ushort GetModeSettingVersion(ushort SettingType, ushort ModeSetting);

        bool GetWndInfo_UserConnect(string szUnitKind, out ST_PARAM_WNDINFO_USERCONNECT stWndInfo);

        /// <summary>
        /// 2017/12/15 CPUトラッキング設定対応追加
        /// </summary>
        bool GetWndInfo_TrackingSetting(out ST_PARAM_WNDINFO_TRACKINGSETTING_ITEM stWndInfo);


        /// <summary>
        /// 冗長化設定取得
        /// </summary>
        bool GetWndInfo_RedundantGroupSetting(out ST_PARAM_WNDINFO_REDUNDANTGROUPSETTING_ITEM stWndInfo);
        /// 2017/12/15 CPUトラッキング設定対応追加
        bool GetDefaultParameter_NetBasicLinkScan(string szUnitKind, out List<ST_PARAM_NET_BASIC_LINK_SCAN_DEFAULT> stDefaultInfoList);

		/// <summary>
		/// Three out lists share the element type ST_PARAM_JUMP_CONV and are split into CPU, system
		/// and unit tables. All three are assigned by the same call.
		/// </summary>
		bool GetParameterJumpTbl(out List<ST_PARAM_JUMP_CONV> stJumpCPUParamList, out List<ST_PARAM_JUMP_CONV> stJumpSystemParamList, out List<ST_PARAM_JUMP_CONV> stJumpUnitParamList);

        /// <summary>
        /// アカウント設定管理追加
        /// </summary>
        bool GetWndInfo_Account(out ST_PARAM_WNDINFO_ACCOUNT_ITEM stWndInfo);

        bool GetWndInfo_SimpleCPUCommunication(string szUnitKind, out ST_PARAM_WNDINFO_SIMPLECPUCOMM stWndInfo);

        /// <summary>
        /// Results are keyed by uint in a Dictionary, so each key maps to exactly one entry and
        /// duplicate keys cannot be represented.
        /// </summary>
        bool GetSimpleCPUDigitDevInfoList(string szUnitKind, out Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST> stUnitKindDevList);

        bool GetSimpleCPUTopShiftDevInfoList(string szUnitKind, out Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST> stUnitKindDevList);

        bool GetSimpleCPUBlockAddressDevInfoList(string szUnitKind, out Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST> stUnitKindDevList);
        /// <summary>
        /// Each uint key maps to a list of two-value UInt32 tuples, and this declaration does not
        /// fix what Item1 and Item2 mean.
        /// </summary>
        bool GetSimpleCPUPortNoRangeList(string szUnitKind, out Dictionary<uint, List<Tuple<UInt32, UInt32>>> portNoRangeList);

        bool GetWndInfo_SimpleDevComm(string szUnitKind, out ST_PARAM_WNDINFO_SIMPLE_DEV_COMM stWndInfo);

        bool IsMotionUnit(string szUnitType);

        bool IsSupportFileRegisterSetting();

        bool GetRefreshDeviceInfo(out List<ST_PARAM_WNDINFO_DEVINFO> refreshDeviceList, string szUnitKind);
        /// <summary>
        /// The named members of IOAssignmentBaseMode are Auto = 1 and Detailed = 2.
        /// default(IOAssignmentBaseMode) is 0, which matches neither.
        /// </summary>
        bool GetWndInfo_IOAssignment(IOAssignmentBaseMode mode,out ST_PARAM_WNDINFO_IOASSIGNMENT_ITEM stWndInfo);

        /// <summary>
        /// 標準版でも読みだし可能な別モジュールのリソースIDを取得する。
        /// 情報は固定値で取得しない。
        /// </summary>
        /// <param name="fileName">読込むパラメータ情報ファイル名</param>
        /// <param name="idInfo">リソースID情報</param>
        /// <returns>true : 成功、false : 失敗</returns>
        bool GetOtherModuleResourceID(string fileName, out Dictionary<GXW3StringID, GXW3StringID> idInfo);

        /// <summary>
        /// 汎用ユニットの際に使用するスロット情報を取得する。
        /// </summary>
        /// <param name="unitName">ユニット名</param>
        /// <param name="unitKind">ユニットコード</param>
        /// <param name="slotInfo">スロット情報</param>
        /// <returns>true : 成功、false : 失敗</returns>
        bool GetDefaultParameter_GenericUnitSlotInfo(string unitName, uint unitKind, out ST_PARAM_SLOTINFO slotInfo);

        /// <summary>
        /// デフォルト値初期化を行う。
        /// </summary>
        /// <param name="cpuInfo">CPU情報</param>
        void InitializeDefaultValue(ST_PARAM_CPU_INFO cpuInfo);
        bool IsNexusMotionUnit(string szUnitKind);

        //2019/02/04 TSN設定 情報読み出し時にポートNo.の設定を見て、Modeを返す
        bool IsTSNPlusUnit(string szModuleKind);

        //BACNetコード追加		
        bool GetWndInfo_BACnetObjectSettingItem(uint dwBACnetObjectType, string szUnitKind, out ST_PARAM_WNDINFO_BACNET_OBJECT_SETTING_ITEM stWndInfo);
        //MQTTコード追加		
        bool GetWndInfo_MQTTConnectionSettingItem(string szUnitKind, out ST_PARAM_WNDINFO_MQTT_CONNECTION_SETTING_ITEM stWndInfo);
        /// <summary>
        /// ネットワークユニット作成可能数を取得する。
        /// </summary>
        /// <param name="stNetUnitSetMaxCountList">ネットワークユニット作成可能数リスト無し</param>
        /// <returns>true : 成功、false : 失敗</returns>
        bool GetNetUnitSetMaxCount(out List<ST_PARAM_NETUNIT_CREATE_MAX_COUNT> stNetUnitSetMaxCountList);

        /// <summary>
        /// イニシャル自動リフレッシュ設定のパラメータを取得する。
        /// </summary>
        /// <param name="szUnitKind">ユニット名</param>
        /// <param name="stWndInfo">イニシャル自動リフレッシュ設定のパラメータ</param>
        /// <returns>true : 成功、false : 失敗</returns>
        bool GetWndInfo_AutoRefresh(string szUnitKind, out ST_PARAM_WNDINFO_AUTOREFRESH stWndInfo);

        /// <summary>
        /// The title list reuses ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM, the same type that
        /// GetWndInfo_NetCComposition and GetWndInfo_StaInherentSetting return. The rows use their
        /// own Nexus row struct.
        /// </summary>
        bool GetWndInfo_NetCCLinkIENexusComposition(string szUnitKind, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> stWndInfoTitileList, out List<ST_PARAM_WNDINFO_NETCCLINKIENEXUSCOMPOSITION_ROW_INFO> stWndInfoRowList);

        bool IsSupportCyclicTransmissionDispersionSetting(string szUnitKind);
        //SetSafetyProtocolVersion
        bool CanSetSafetyProtocolVersion(string szUnitName);

        bool IsCCIEFieldUnitKind(string szModuleKind);

        bool IsSubMasterUnitKind(string szModuleKind);

        /// <summary>
        /// The mode comes back as a bare uint with no success flag.
        /// </summary>
        uint GetNetCCLinkIEFieldConfigMode();

    }

    /// <summary>
    /// アクションモードの状態
    /// </summary>
    public enum IOAssignmentBaseMode : int
    {
        /// <summary>
        /// CPU形名が指定されていてセグメントに含まれるユニットを全てデフォルトのアクションモードで生成した状態を想定
        /// </summary>
        Auto = 1,
        /// <summary>
        /// ユーザーによってアクションモードがどのように設定されているか細かく想定
        /// </summary>
        Detailed = 2
    }

    /// <summary>
    /// A default-constructed instance has every field 0, not the 0xFFFFFFFF not-specified marker.
    /// To mean not specified, each field has to be set to 0xFFFFFFFF explicitly.
    /// </summary>
    public struct ST_PARAM_ATTR_NETDEV_INFO
    {
        /// <summary>
        /// デバイスコード
        /// 0xFFFFFFFF 指定無し
        /// </summary>
        public uint dwDevCode;

        /// <summary>
        /// ワード数あたりのポイント数(ビットデバイスの場合は0)
        /// 0xFFFFFFFF 指定無し
        /// </summary>
        public uint dwDevPoint;

        /// <summary>
        /// 応答時間進数
        /// 0xFFFFFFFF 指定無し
        /// </summary>
        public uint dwRadix;

        /// <summary>
        /// デバイスのビット数
        /// 0xFFFFFFFF 指定無し
        /// </summary>
        public uint dwBitNum;

        /// <summary>
        /// デバイス数
        /// 0xFFFFFFFF 指定無し
        /// </summary>
        public uint dwDevNumber;
    };

    /// <summary>
    /// displayParam拡張情報更新リンクリフレッシュ
    /// </summary>
    public struct ST_PARAM_WNDINFO_AUTOREFRESH
    {
        public uint dwNodeID;
        public string szDescriptionAutoRefreshCombo;
        public string szDescriptionToNetWorkDeviceName;
        public string szDescriptionToCPUDeviceName;
        public string szDescriptionDevicePoint;
        public string szDescriptionStartNo;
        public string szDescriptionEndNo;
        /// <summary>
        /// The five list fields are null in a default-constructed instance until Clear or the copy
        /// constructor assigns them.
        /// </summary>
        public List<ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO> stDevInfo;
        public List<ST_PARAM_WNDINFO_COMBO> stRefCombo;
        public List<ST_PARAM_WNDINFO_COMBO> stAutoRefCombo;
        public List<uint> stToNetWorkDev;
        public List<uint> stToCPUDev;
        /// <summary>
        /// Strings are shared, which is harmless because .NET strings are immutable. Each list is
        /// rebuilt, so a later Add or Remove on either instance leaves the other unchanged. Plain
        /// struct assignment would instead share the same List objects.
        /// </summary>
        public ST_PARAM_WNDINFO_AUTOREFRESH(ST_PARAM_WNDINFO_AUTOREFRESH src)
        {
            dwNodeID = src.dwNodeID;
            szDescriptionAutoRefreshCombo = src.szDescriptionAutoRefreshCombo;
            szDescriptionToNetWorkDeviceName = src.szDescriptionToNetWorkDeviceName;
            szDescriptionToCPUDeviceName = src.szDescriptionToCPUDeviceName;
            szDescriptionDevicePoint = src.szDescriptionDevicePoint;
            szDescriptionStartNo = src.szDescriptionStartNo;
            szDescriptionEndNo = src.szDescriptionEndNo;
            // new List<T>(null) throws ArgumentNullException, so src must have non-null lists, for
            // example after Clear. Copying a default instance therefore throws. The elements here
            // are structs or uint, so the new lists hold independent values.
            stDevInfo = new List<ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO>(src.stDevInfo);
            stRefCombo = new List<ST_PARAM_WNDINFO_COMBO>(src.stRefCombo);
            stAutoRefCombo = new List<ST_PARAM_WNDINFO_COMBO>(src.stAutoRefCombo);
            stToNetWorkDev = new List<uint>(src.stToNetWorkDev);
            stToCPUDev = new List<uint>(src.stToCPUDev);
        }

        /// <summary>
        /// This resets to an empty state rather than to default. Strings become string.Empty and
        /// lists become new empty lists, so callers can read Count or iterate without null checks.
        /// The old list objects are replaced, not emptied, so any other holder of them keeps its
        /// items.
        /// </summary>
        public void Clear()
        {
            dwNodeID = 0;
            szDescriptionAutoRefreshCombo = string.Empty;
            szDescriptionToNetWorkDeviceName = string.Empty;
            szDescriptionToCPUDeviceName = string.Empty;
            szDescriptionDevicePoint = string.Empty;
            szDescriptionStartNo = string.Empty;
            szDescriptionEndNo = string.Empty;
            stDevInfo = new List<ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO>();
            stRefCombo = new List<ST_PARAM_WNDINFO_COMBO>();
            stAutoRefCombo = new List<ST_PARAM_WNDINFO_COMBO>();
            stToNetWorkDev = new List<uint>();
            stToCPUDev = new List<uint>();
        }
    }

    /// <summary>
    /// MQTT接続設定情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_MQTT_CONNECTION_SETTING_ITEM
    {
        public uint dwNodeID;
        public uint dwRegistMaxCount;
        public List<ST_PARAM_WNDINFO_MQTT_ITEM> stMQTTSettingItem;

        public ST_PARAM_WNDINFO_MQTT_CONNECTION_SETTING_ITEM(ST_PARAM_WNDINFO_MQTT_CONNECTION_SETTING_ITEM src)
        {
            dwNodeID = src.dwNodeID;
            dwRegistMaxCount = src.dwRegistMaxCount;
            // An empty list followed by AddRange gives the same contents as new
            // List<T>(src.stMQTTSettingItem). AddRange throws ArgumentNullException when the
            // source list is null, so src needs Clear or a filled list first.
            stMQTTSettingItem = new List<ST_PARAM_WNDINFO_MQTT_ITEM>();
            stMQTTSettingItem.AddRange(src.stMQTTSettingItem);
        }

        /// <summary>
        /// Both counts are set to 0 and a new empty list is swapped in. The previous list object is
        /// not emptied, so another struct copy that shares it keeps its items.
        /// </summary>
        public void Clear()
        {
            dwNodeID = 0;
            dwRegistMaxCount = 0;
            stMQTTSettingItem = new List<ST_PARAM_WNDINFO_MQTT_ITEM>();
        }
    }

    /// <summary>
    /// CC-Link IE Nexus 構成設定の行情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_NETCCLINKIENEXUSCOMPOSITION_ROW_INFO
    {
        public int PrintCol;
        public int DataAcsIndex;
        public int TxtAlign;
        public bool bCheckBox;
        public bool bHexConvert;

        /// <summary>
        /// All five fields are value types, so this constructor gives the same result as plain
        /// struct assignment.
        /// </summary>
        public ST_PARAM_WNDINFO_NETCCLINKIENEXUSCOMPOSITION_ROW_INFO(ST_PARAM_WNDINFO_NETCCLINKIENEXUSCOMPOSITION_ROW_INFO src)
        {
            PrintCol = src.PrintCol;
            DataAcsIndex = src.DataAcsIndex;
            TxtAlign = src.TxtAlign;
            bCheckBox = src.bCheckBox;
            bHexConvert = src.bHexConvert;
        }

        /// <summary>
        /// The resulting values equal those of
        /// default(ST_PARAM_WNDINFO_NETCCLINKIENEXUSCOMPOSITION_ROW_INFO).
        /// </summary>
        public void Clear()
        {
            PrintCol = 0;
            DataAcsIndex = 0;
            TxtAlign = 0;
            bCheckBox = false;
            bHexConvert = false;
        }
    }

    /// <summary>
    /// リンク機器台数／最大サイクリック送信ポイント数制限用 
    /// ネットワークに設定可能な台数情報を格納する構造体
    /// </summary>
    public struct ST_PARAM_NETUNIT_CREATE_MAX_COUNT
    {
        /// <summary>
        /// CPU形名（iCPUType に対応する値）
        /// Key
        /// </summary>
        public ushort wCPUType;

        /// <summary>
        /// ユニット名（複数ネットワークをユニット近くに登録できるため、データがリストで構成されています。
        /// Key
        /// </summary>
        public List<string> szUnitKindList;

        /// <summary>
        /// 作成可能数
        /// </summary>
        public ushort wMaxCount;

        /// <summary>
        /// 個数制限エラーメッセージ出力用ユニット名リスト
        /// </summary>
        public List<string> szErrMsgUnitKindList;

        /// <summary>
        /// マシンコード
        /// </summary>
        public uint dwNodeID;

        /// <summary>
        /// 入力情報数（ユーザー値）
        /// </summary>
        public uint dwCheckValue;

        /// <summary>
        /// 入力情報チェック列挙
        /// (0xFFFFFFFF)…条件値情報を入力しない
        /// (0x00000000)…入力情報数（ユーザー値）以下
        /// (0x00000001)…入力情報数（ユーザー値）以上
        /// </summary>
        public uint dwCheckScope;

        /// <summary>
        /// ネットワークユニット作成可能数を格納する構造体のコピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元構造体</param>
        public ST_PARAM_NETUNIT_CREATE_MAX_COUNT(ST_PARAM_NETUNIT_CREATE_MAX_COUNT src)
        {
            wCPUType = src.wCPUType;
            // Both string lists are rebuilt, so src.szUnitKindList and src.szErrMsgUnitKindList
            // must not be null. A default instance has null lists and would throw
            // ArgumentNullException here.
            szUnitKindList = new List<string>(src.szUnitKindList);
            wMaxCount = src.wMaxCount;
            szErrMsgUnitKindList = new List<string>(src.szErrMsgUnitKindList);
            dwNodeID = src.dwNodeID;
            dwCheckValue = src.dwCheckValue;
            dwCheckScope = src.dwCheckScope;
        }

        /// <summary>
        /// After Clear, dwCheckScope is 0. By the field's listed values, 0 selects the
        /// at-or-below-user-value check, not the 0xFFFFFFFF that means no condition, so
        /// dwCheckScope has to be set to 0xFFFFFFFF when no check is wanted.
        /// </summary>
        public void Clear()
        {
            wCPUType = 0;
            szUnitKindList = new List<string>();
            wMaxCount = 0;
            szErrMsgUnitKindList = new List<string>();
            dwNodeID = 0;
            dwCheckValue = 0;
            dwCheckScope = 0;
        }
    };
}
