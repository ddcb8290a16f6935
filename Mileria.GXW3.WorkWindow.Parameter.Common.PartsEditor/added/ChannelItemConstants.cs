// Missing from this assembly's files: the constant classes the channel parameter editor
// (ChannelParameterControl, ParameterChannelItemController, the ParameterChannelItemInfo* item
// classes and ParameterChannelItemRefChecker) reads. Written from those callers. Where another file
// of this assembly gives a value (the element operation steps of EntityAccessor.OperateElement,
// the unit kind names compared as strings in ParameterHighSpeedIOItemController and defines.3.cs)
// that value is used; the rest are numbered in the order listed, from 1.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// The edit control of a channel item (compared with ParameterChannelItemInfo.ItemType, which
    /// holds TYPE.ITEM_TYPE_*): kinds that have a TYPE carry that TYPE's number; the rest follow
    /// BLANK, so no channel item of a TYPE is taken for them.
    /// </summary>
    public enum ItemControlKind
    {
        ItemControlKind_Bit = TYPE.ITEM_TYPE_BIT,
        ItemControlKind_Edit = TYPE.ITEM_TYPE_INTEGER,
        ItemControlKind_EditBitRange = TYPE.ITEM_TYPE_UINTEGER,
        ItemControlKind_EditDouble = TYPE.ITEM_TYPE_TIME,
        ItemControlKind_Character = TYPE.ITEM_TYPE_STRING,
        ItemControlKind_Combo = TYPE.ITEM_TYPE_COMBO_BOOL,
        ItemControlKind_ListCombo = TYPE.ITEM_TYPE_COMBO_UINT,
        ItemControlKind_OtherCharacter = TYPE.ITEM_TYPE_EMPTY,
        ItemControlKind_OpenLink = TYPE.ITEM_TYPE_OPENPOPUP,
        ItemControlKind_EditBitRangeValidity = TYPE.ITEM_TYPE_UINTEGER_HEX,
        ItemControlKind_EditCharacter = TYPE.ITEM_TYPE_DEVICE_STRING,
        ItemControlKind_Total = TYPE.ITEM_TYPE_BLANK + 1,
        ItemControlKind_BitCheckBox,
        ItemControlKind_EditCombo,
        ItemControlKind_ListComboEdit,
        ItemControlKind_ListEditBitRange,
    }

    /// <summary>The built-in unit arrays asked of ParameterDataAccessor.GetBuiltInUnitList.</summary>
    public enum ItemBuiltInUnitKind : ushort
    {
        ItemBuiltInUnitKind_InputCheckItemID = 1,
        ItemBuiltInUnitKind_OutputCheckItemID,
        ItemBuiltInUnitKind_InputRepeatCheckMatrix,
        ItemBuiltInUnitKind_OutputRepeatCheckMatrix,
        ItemBuiltInUnitKind_HSIOCounterMap,
        ItemBuiltInUnitKind_HSIOLongCounterMap,
        ItemBuiltInUnitKind_ModbusDeviceDefaultValue,
        ItemBuiltInUnitKind_ModbusFX3UDefaultValue,
        ItemBuiltInUnitKind_AddPLSWInputCheckItemID,
        ItemBuiltInUnitKind_AddPLSWOutputCheckItemID,
        ItemBuiltInUnitKind_AddPLSWInputRepeatCheckMatrix,
        ItemBuiltInUnitKind_AddPLSWOutputRepeatCheckMatrix,
        ItemBuiltInUnitKind_HSIOCounterMap_AddPLSW,
        ItemBuiltInUnitKind_HSIOLongCounterMap_EnhanceCntStd,
        ItemBuiltInUnitKind_HSIOLongCounterMap_EnhureCntStdAddPLSW,
        ItemBuiltInUnitKind_IQR_ModbusDefaultValue,
        ItemBuiltInUnitKind_IQR_ModbusClearValue,
    }

    /// <summary>Unit kind names (ParameterChannelItemInfo.UnitKind) the channel editor branches on.</summary>
    public static class DefineUnitName
    {
        public const string HighSpeedIO = "HighSpeedIO";
        public const string AnalogPT = "AnalogPT";
        public const string AnalogTC = "AnalogTC";
        public const string SerialCommELVIVIA = "SerialCommELVIVIA";
        public const string SerialCommNoStep = "SerialCommNoStep";
        public const string SerialCommSLMP = "SerialCommSLMP";
        public const string SerialCommModbus_RTU = "SerialCommModbus_RTU";
        public const string SerialCommProtocol = "SerialCommProtocol";
        public const string SerialCommInverter = "SerialCommInverter";
        public const string SerialCommParallelLink = "SerialCommParallelLink";
        public const string SerialCommEasyPcLink = "SerialCommEasyPcLink";
        public const string ExSerialCommNoStep = "ExSerialCommNoStep";
        public const string ExSerialCommSLMP = "ExSerialCommSLMP";
        public const string ExSerialCommModbus_RTU = "ExSerialCommModbus_RTU";
        public const string ExSerialCommProtocol = "ExSerialCommProtocol";
        public const string ExSerialCommInverter = "ExSerialCommInverter";
        public const string ExSerialCommParallelLink = "ExSerialCommParallelLink";
        public const string ExSerialCommEasyPcLink = "ExSerialCommEasyPcLink";
    }

    /// <summary>The element edit steps of EntityAccessor.OperateElement (SetupOperationType's values).</summary>
    public static class DefineElementOperateFlag
    {
        public const uint ElementOperateFlag_None = SetupOperationType.OpenSetupParameter;
        public const uint ElementOperateFlag_Commit = SetupOperationType.EndSetupParameter;
        public const uint ElementOperateFlag_Abort = SetupOperationType.CancelSetup;
    }

    /// <summary>Function IDs of a high-speed I/O channel (1 = input, as ParameterHighSpeedIOItemController tests it).</summary>
    public enum FunctionIDEnum : ushort
    {
        FUNCTIONID_INVALID = 0,
        FUNCTIONID_INPUT = 1,
        FUNCTIONID_OUTPUT,
        FUNCTIONID_HSCOUNT_LONGCOUNT,
        FUNCTIONID_HSCOUNT_TOUP_SPEC,
    }

    /// <summary>Indexes into the channel controller's special node ID list (m_dwNodeIDList).</summary>
    public enum ItemNodeIDKind
    {
        ItemNodeID_NETID = 0,
        ItemNodeID_NETID2,
        ItemNodeID_OPEN_TYPE,
        ItemNodeID_OPEN_TYPE2,
        ItemNodeID_Range2_Low,
        ItemNodeID_Range2_High,
        ItemNodeID_HighSpeedCounterSpecifyMethod,
    }

    /// <summary>Indexes into the channel controller's special node ID list for serial communication units.</summary>
    public enum ItemNodeIDCommon
    {
        ItemNodeID_Common_SerialCommNodeIDSecondChType = 0,
        ItemNodeID_Common_ExSerialCommProtocol,
        ItemNodeID_Common_ExSerialCommOtherProtocol,
    }

    /// <summary>Result of the channel controller's protocol cross-check.</summary>
    public enum ReturnCheckResult
    {
        CheckOK = 0,
        CheckNG,
        CheckHold,
    }

    /// <summary>The high-speed I/O unit kinds an I/O check event names (dwParam3).</summary>
    public enum IOCheckUnitKind : uint
    {
        HighSpeedIO11001 = 1,
        HighSpeedIO12001,
        HighSpeedIO13001,
        HighSpeedIO21001,
        HighSpeedIO22001,
    }

    /// <summary>Hardware settings a channel change hands on with its function ID.</summary>
    public static class HardwareSetting
    {
        /// <summary>The refresh mode of the high-speed I/O input: plain, or with the add count.</summary>
        public enum AutoRefreshInputMode : ushort
        {
            HSIORefreshOutputInput = 0,
            HSIORefreshOutputInputAddCount,
        }
    }
}
