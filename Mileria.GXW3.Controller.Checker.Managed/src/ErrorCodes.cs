/*
 * Defines named integer result codes as compile-time constants, grouped in blocks that share the
 * upper part of their value: 0x500E, 0x1210 and 0x1211, 0x050D, 0x1102, 0x1402, and several
 * parameter ranges below 0x00030000. NoError is zero and every other constant is a positive,
 * nonzero int, so comparing a result with NoError is enough to tell success from any listed code.
 * Because every member is const, C# copies each value into the assemblies that use it at compile
 * time. Changing a value here therefore does not reach a caller until that caller is rebuilt.
 */
namespace Mileria.GXW3.Controller.Checker.Managed
{
    /// <summary>
    /// The class holds nothing but constants and has no instance state, so callers refer to each
    /// code as ErrorCodes.Name without creating an object.
    /// </summary>
    public class ErrorCodes
    {
        /// <summary>
        /// Zero is the only success value; every code below has a nonzero hex digit somewhere, so a
        /// check such as result != NoError catches all of them.
        /// </summary>
        public const int NoError = 0;

        /// <summary>
        /// This block keeps 0x500E in the upper 16 bits and counts upward in the lower 16 bits. For
        /// example, DataNameLengthOver is 0x500E0001, which is 1343094785 in decimal. Every value
        /// fits in a positive int because its top hex digit is below 8; a value of 0x80000000 or
        /// more would not compile as a const int without an unchecked cast.
        /// </summary>
        public const int DataNameLengthOver = 0x500E0001;
        public const int DataNameDuplicate = 0x500E0002;
        public const int DataNameInvalidChar = 0x500E0003;
        public const int DataNameGlobalCommentOnly = 0x500E0004;
        public const int DataNameGlobalLabelInitOnly = 0x500E0005;
        public const int DataNameBodyOnly = 0x500E0007;

        /// <summary>
        /// These two codes reuse the 0x500E upper part of the block above, so a new code here must
        /// pick a lower part that neither block already uses.
        /// </summary>
        public const int DiagramISTValidDataCountMaximumOver = 0x500E0015;
        public const int DiagramISTUnsupported = 0x500E0016;

        /// <summary>
        /// This code also shares the 0x500E upper part, so its lower part 0x0022 must stay clear of
        /// the two 0x500E blocks above.
        /// </summary>
        public const int ProjectCannotChangePlcTypePCSeries = 0x500E0022;

        /// <summary>
        /// This block uses 0x1210100 followed by one hex digit counting from 1. The tenth code is
        /// therefore 0x1210100A, not 0x12101010, and the block can hold fifteen codes before it
        /// needs a second digit.
        /// </summary>
        public const int ConstantError = 0x12101001;
        public const int BitSpecifyError = 0x12101002;
        public const int DeviceRangeError = 0x12101003;
        public const int DeviceError = 0x12101004;
        public const int ConstantRangeError = 0x12101005;
        public const int UnusableDeviceOnDataTypeError = 0x12101006;
        public const int DataTypeMismatchError = 0x12101007;
        public const int UnusableIndexModifiedDeviceOnArrayTypeError = 0x12101008;
        public const int UnusableDeviceOnGlobalLabelError = 0x12101009;
        public const int AttributeMismatchError = 0x1210100A;

        /// <summary>
        /// This block differs from the one above only in the fourth hex digit (0x12111 against
        /// 0x12101), so the two can never collide. Its lower digit starts at 5 and runs through E
        /// in hex order.
        /// </summary>
        public const int DeviceDataTypeError = 0x12111005;
        public const int DeviceNotWritableError = 0x12111007;
        public const int NotInstructionError = 0x12111008;
        public const int DeviceFraudError = 0x12111009;
        public const int StringConstantLengthError = 0x1211100A;
        public const int DeviceRangeOverError = 0x1211100B;
        public const int BitSpecifyRangeError = 0x1211100C;
        public const int DeviceRangeNotSettingError = 0x1211100D;
        public const int KetaSpecifyRangeError = 0x1211100E;

        /// <summary>
        /// In the lower 16 bits the kinds in this block step by 0x10: 0x0001 to 0x0006 here, then
        /// 0x0011, 0x0021, 0x0031 and 0x0041 for the groups that follow. Within a kind, the last
        /// digit counts entries, so a new entry of a kind takes the next free last digit inside its
        /// own 0x10 slot.
        /// </summary>
        public const int ProhibitionCharProjectError = 0x050D0001;
        public const int ProhibitionCharLabelError = 0x050D0002;
        public const int ProhibitionCharPathError = 0x050D0003;
        public const int ProhibitionCharLibraryError = 0x050D0004;
        public const int ProhibitionCharFunctionError = 0x050D0005;
        public const int ProhibitionCharWorkspaceError = 0x050D0006;
        /// <summary>
        /// This sub-range begins at lower part 0x0011 and ends at 0x0016, one entry longer than the
        /// 0x0001 to 0x0006 range above.
        /// </summary>
        public const int WindowsKeywordProjectError = 0x050D0011;
        public const int WindowsKeywordPathError = 0x050D0012;
        public const int WindowsKeywordLibraryError = 0x050D0013;
        public const int WindowsKeywordFunctionError = 0x050D0014;
        public const int WindowsKeywordWorkspaceError = 0x050D0015;
        public const int WindowsKeywordDataNameError = 0x050D0016;
        /// <summary>
        /// This sub-range starts a new 0x10 slot at 0x0021 and uses three entries.
        /// </summary>
        public const int ConverterKeywordLabelError = 0x050D0021;
        public const int ConverterKeywordDataNameError = 0x050D0022;
        public const int ConverterKeywordDataNameFunError = 0x050D0023;
        /// <summary>
        /// Lower parts 0x0031 and 0x0032 open the next 0x10 slot of the 0x050D block.
        /// </summary>
        public const int DataTypeKeywordLabelError = 0x050D0031;
        public const int DataTypeKeywordDataNameError = 0x050D0032;
        /// <summary>
        /// Lower parts 0x0041 and 0x0042 use the last slot that this block fills.
        /// </summary>
        public const int IECKeywordLabelError = 0x050D0041;
        public const int IECKeywordDataNameError = 0x050D0042;

        /// <summary>
        /// Unlike most blocks, this sequence starts at low part 0x1000 rather than 0x1001. It then
        /// counts in hex through 0x11021046, so after 0x11021009 come 0x1102100A to 0x1102100F
        /// before 0x11021010.
        /// </summary>
        public const int ClassFunIODefineError = 0x11021000;
        public const int DataTypeFBusedbyFUNError = 0x11021001;
        public const int FBIOOverError = 0x11021002;
        public const int DuplicateDataLabelError = 0x11021003;
        public const int InitializeDataDefineError = 0x11021004;
        public const int InitializeDataTypeError = 0x11021005;
        public const int InitializeStringTypeError = 0x11021006;
        public const int InitializeStringLengthError = 0x11021007;
        public const int DataTypeDefineError = 0x11021008;
        public const int DataTypeArrayElementSizeError = 0x11021009;
        public const int DataTypeStringSignError = 0x1102100A;
        public const int DataTypeStringLengthError = 0x1102100B;
        public const int DataTypeFunctionConstError = 0x1102100C;
        public const int LabeNameDefineError = 0x1102100D;
        public const int ClassDefineError = 0x1102100E;
        public const int DataTypeStructureFunctionError = 0x1102100F;
        public const int LabeNameKeywordError = 0x11021010;
        public const int LabeNameUnDefineError = 0x11021011;
        public const int DataTypeUnDefineError = 0x11021012;
        public const int ConstantDataUnDefineError = 0x11021013;
        public const int DataTypeInOutFunctionError = 0x11021014;
        public const int DataTypeArrayElementSizeOver = 0x11021015;
        public const int DataTypeRetaineFunctionError = 0x11021016;
        public const int DataTypeRetainePointerError = 0x11021017;
        public const int AllocateDeviceIndexError = 0x11021018;
        public const int DataTypeConsistencyError = 0x11021019;
        public const int OffsetWordError = 0x1102101A;
        public const int OffsetBitError = 0x1102101B;
        /// <summary>
        /// The error and warning variants sit on adjacent values. The class has no separate type or
        /// flag for warnings, because both share the same int numbering.
        /// </summary>
        public const int DuplicateGlobalLocalNameError = 0x1102101C;
        public const int DuplicateGlobalLocalNameWarning = 0x1102101D;
        public const int StructureUnDefineError = 0x1102101E;
        public const int DuplicateLabelNameError = 0x1102101F;
        public const int LabelDefineMaxOverError = 0x11021020;
        public const int ClassPublicError = 0x11021021;
        public const int UseUnDefineLabelError = 0x11021022;
        public const int DataTypeKeywordError = 0x11021023;
        public const int AllocateDeviceKeywordError = 0x11021024;
        public const int ClassRetainError = 0x11021025;
        public const int FBIOUnDefineError = 0x11021026;
        public const int IECAddressError = 0x11021027;
        public const int OffsetWordBitError = 0x11021028;
        public const int DataTypeMaxLayerLevelError = 0x11021029;
        /// <summary>
        /// 0x1102102A continues the hex count; names in this block need not end in Error, so the
        /// range is found from the value, not from the suffix.
        /// </summary>
        public const int LabelCirculation = 0x1102102A;
        public const int DataTypeMaxFBLayerLevelError = 0x1102102B;
        public const int DataTypeFunMemberSystemStructError = 0x1102102C;
        public const int DataTypeFunReturnSystemStructError = 0x1102102D;
        public const int ClassDataTypeError = 0x1102102E;
        public const int AttributeDeviceError = 0x1102102F;
        public const int DeviceUnDefineError = 0x11021030;
        public const int SystemLabelFBError = 0x11021031;
        /// <summary>
        /// The count resumes at 0x3B after 0x11021031. The values 0x32 through 0x3A belong to the
        /// safety block declared further down, so a new code in this range must be checked against
        /// both places.
        /// </summary>
        public const int LabeNameLowerDefineError = 0x1102103B;
        public const int LabeNameIsDeviceError = 0x1102103C;
        public const int LabeNameIsDeviceKError = 0x1102103D;
        public const int GlobalAndFunctionSameError = 0x1102103E;
        public const int DeviceConsistencyError = 0x1102103F;
        public const int ClassConsistencyError = 0x11021040;
        public const int SLibFbUnusableError = 0x11021041;
        public const int NotSupportedDataTypeError = 0x11021042;
        public const int FBArrayElementSizeError = 0x11021043;
        /// <summary>
        /// Declaration order and value order differ here: 0x45 is declared before 0x44. Searching
        /// the list by position does not reveal the next free value, so compare the values
        /// themselves.
        /// </summary>
        public const int IndirectDeviceError = 0x11021045;
        public const int PointerArrayDataTypeError = 0x11021044;
        public const int PointerStructureDataTypeError = 0x11021046;
        
        /// <summary>
        /// This is the only code with the 0x1402 upper part, so it cannot clash with the 0x1102
        /// block even though the lower parts match in form.
        /// </summary>
        public const int NotSupportedDataTypeErrorForAny = 0x14021001;


        /// <summary>
        /// Parameter codes have 0x0000 or 0x0001 in the upper 16 bits. All other blocks have a
        /// nonzero upper part (0x050D or higher), so no parameter code can equal a code from those
        /// blocks.
        /// </summary>
        public const int ParameterNoTextError = 0x00002001;
        public const int ParameterToShortTextLengthError = 0x00002002;
        public const int ParameterToLongTextLengthError = 0x00002003;
        public const int ParameterIncludingProhibitionChar = 0x00002004;
        public const int Parameter_InputNumCharError = 0x00002005;
        public const int Parameter_NoNumTextError = 0x00002006;
        /// <summary>
        /// This value is 0x2204, although it is declared among the 0x20xx codes. Numerically it
        /// falls next to the 0x2200 to 0x2203 codes declared much later, so all of these must be
        /// checked together before reusing a nearby value.
        /// </summary>
        public const int Param_IncludingProhibitionChar_FregFilename = 0x00002204;
        public const int ParameterExtDevBoundary = 0x00002008;
        public const int ParameterDevicePointNone = 0x00002009;
        public const int ParameterPZDevPointNone = 0x00002010;
        public const int ParameterWrongDevCode = 0x00002011;
        public const int ParameterDevPointLot = 0x00002012;
        public const int ParameterDevTopNoBoundary = 0x00002013;
        public const int ParameterDevMaxRangePoint = 0x00002014;
        public const int ParameterCapacityOver = 0x00002015;
        public const int ParameterWrongLocalDev = 0x00002016;
        public const int ParameterDevTypeDuplicate = 0x00002017;
        public const int ParameterDevRangeDuplicate = 0x00002018;
        public const int ParameterBitDevPrecisionErr = 0x00002019;
        public const int ParameterLoSpeedCapacityOver = 0x0000201A;
        public const int ParameterRDDevEreaNone = 0x0000201B;
        public const int ParameterZDevAreaNone = 0x0000201C;
        public const int ParameterLZDevAreaNone = 0x0000201D;
        /// <summary>
        /// 0x201E is followed in declaration by 0x2020; the next line then jumps to 0x2206 and
        /// after that returns to 0x2021.
        /// </summary>
        public const int ParameterWrongWriteProhibition = 0x0000201E;
        public const int ParameterDeviceCapacityOver = 0x00002020;
        /// <summary>
        /// 0x2206 falls in the same 0x22xx neighbourhood as 0x2204 above and the 0x2200-range codes
        /// below, despite its position in this list.
        /// </summary>
        public const int ParameterDeviceErrSetting = 0x00002206;
        public const int ParameterValUnderMin = 0x00002021;
        public const int ParameterValOverMax = 0x00002022;
        public const int ParameterValPrecisionErr = 0x00002023;
        public const int ParameterValOutOfList = 0x00002024;
        public const int ParameterWrongIPAddr = 0x00002025;
        public const int ParameterUnderIPAddr = 0x00002026;
        public const int ParameterAbnormalityStationNo = 0x00002027;
        /// <summary>
        /// This value and the one after it continue from 0x202A, so the 0x2025 to 0x202B span is
        /// shared by unrelated names.
        /// </summary>
        public const int ParameterBoolValueLimitedErr = 0x0000202A;
        public const int ParameterFileRegCapaRound = 0x0000202B;
        public const int ParameterInterruptPointerRangeOver = 0x00002030;
        public const int ParameterInterruptPriorityErr = 0x00002031;
        public const int ParameterListSizeOver = 0x00002040;
        public const int ParameterListDuplicate = 0x00002041;
        public const int ParameterEmptyItem = 0x00002042;
        /// <summary>
        /// Lower parts 0x2050 to 0x2055 form their own sub-range, separate from the list and item
        /// codes at 0x2040 to 0x2042.
        /// </summary>
        public const int Param_WrongHeadIo = 0x00002050;
        public const int Param_HeadIoReplacableDuplicate = 0x00002051;
        public const int Param_HeadIoUnReplacableDuplicate = 0x00002052;
        public const int Param_HeadIoRangeOver = 0x00002053;
        public const int Param_UnReplaceDuplicateCpuUnit = 0x00002054;
        public const int Param_UnReplaceDuplicateCpuExtUnit = 0x00002055;

        /// <summary>
        /// These nine codes fill 0x11021032 through 0x1102103A, exactly the values between
        /// SystemLabelFBError (0x11021031) and LabeNameLowerDefineError (0x1102103B) in the 0x1102
        /// block above. They are part of that numbering even though they are declared apart.
        /// </summary>
        public const int SafetyDataTypeError = 0x11021032;
        public const int SafetyClassError = 0x11021033;
        public const int SafetylinitializeError = 0x11021034;
        public const int SafetyFunctionError = 0x11021035;
        public const int NormalFunctionError = 0x11021036;
        public const int SafetyCommonyFunctionError = 0x11021037;
        public const int SafetyCommonyDeviceError = 0x11021038;
        public const int SafetyDeviceError = 0x11021039;
        public const int NormalDeviceError = 0x1102103A;

        /// <summary>
        /// 0x205F and 0x2060 sit directly below the slot-list codes that begin at 0x2061.
        /// </summary>
        public const int Param_SynchroMasterSlotNo = 0x0000205F;
        public const int Param_SimpleMotion = 0x00002060;

        /// <summary>
        /// These two values fall in the 0x208x span that the slot-list and base-list codes below
        /// also use, so that span must be checked across all three groups before a value is added.
        /// </summary>
        public const int Param_SynchroTargetModule = 0x00002084;
        public const int Param_SafeCPUSynchroSetting = 0x00002085;

        /// <summary>
        /// The slot-list codes take 0x2061 to 0x206A, then 0x2071 onward, and later 0x2090 and
        /// 0x2091. The base-list codes below fill the spaces between them, so the two lists
        /// interleave and neither forms a contiguous range.
        /// </summary>
        public const int Param_IO_SlotInfoList_ERROR_XY_RANGE_OVER = 0x00002061;
        public const int Param_IO_SlotInfoList_ERROR_XY_BIND_OVER = 0x00002062;
        public const int Param_IO_SlotInfoList_ERROR_XY_DUPLICATION = 0x00002063;
        public const int Param_IO_SlotInfoList_ERROR_IOPOINT_TOTAL_OVER = 0x00002064;
        public const int Param_IO_SlotInfoList_ERROR_CPU_POSITION = 0x00002065;
        public const int Param_IO_SlotInfoList_ERROR_MULTICPU_XY = 0x00002066;
        public const int Param_IO_SlotInfoList_ERROR_2SLOT_EMPTY_XY = 0x00002067;
        public const int Param_IO_SlotInfoList_ERROR_MASTER_CPU_NONE = 0x00002068;
        public const int Param_IO_SlotInfoList_ERROR_XY_NONE = 0x00002069;
        public const int Param_IO_SlotInfoList_CPU_UNIT_OVER_MAX_SLOT_OVER = 0x0000206A;
        public const int Param_IO_SlotInfoList_ERROR_NO_EXT_CHILD_UNIT = 0x00002071;
        public const int Param_IO_SlotInfoList_ERROR_PAIR_UNIT_OUT_OF_BASE = 0x00002072;
        public const int Param_IO_SlotInfoList_ERROR_NO_EXT_PARENT_UNIT = 0x00002073;
        public const int Param_IO_SlotInfoList_ERROR_EXT_CHILD_UNIT_MASTERCPU = 0x00002074;
        public const int Param_IO_SlotInfoList_ERROR_PAIR_UNIT_OUT_OF_BASE2 = 0x00002075;
        public const int Param_IO_SlotInfoList_ERROR_PAIR_UNIT_COMBINATION = 0x00002080;
        public const int Param_IO_SlotInfoList_ERROR_PAIR_UNIT_DUPLICATE = 0x00002081;
        public const int Param_IO_SlotInfoList_EmptySlot_Duplicate = 0x00002084;
        public const int Param_IO_SlotInfoList_ERROR_M2G_PROJECT_UNSUPPORTED = 0x00002090;
        public const int Param_IO_SlotInfoList_ERROR_M2G_SLOT_Q_UNSUPPORTED = 0x00002091;

        /// <summary>
        /// Base-list codes take 0x206B to 0x206F, which lie between the slot codes 0x206A and
        /// 0x2071. Later entries in this block (0x2077, 0x2088 to 0x208C, 0x2092 to 0x2095)
        /// likewise fall among slot-list values.
        /// </summary>
        public const int Param_IO_BaseInfoList_ERROR_BASEUNIT_UNMATCH = 0x0000206B;
        public const int Param_IO_BaseInfoList_ERROR_BASE_POWER_UNMATCH = 0x0000206C;
        public const int Param_IO_BaseInfoList_ERROR_BASE_SLOT_NONE = 0x0000206D;
        public const int Param_IO_BaseInfoList_ERROR_BASE_SLOT_EMPTY = 0x0000206E;
        public const int Param_IO_BaseInfoList_ERROR_BASE_CABLE_UNMATCH = 0x0000206F;
        public const int Param_IO_BaseInfoList_ERROR_EXBASE_UNUSABLE = 0x00002077;
        public const int Param_IO_BaseInfoList_ERROR_REDUNDANT_EXBASE_UNUSABLE = 0x00002088;
        public const int Param_IO_BaseInfoList_ERROR_SIL2_EXBASE_UNUSABLE = 0x00002089;
        public const int Param_IO_BaseInfoList_ERROR_NOT_MOUNTED_REDUNDANT_EXBASE = 0x0000208A;
        public const int Param_IO_BaseInfoList_ERROR_EXBASE_MIXED = 0x0000208B;
        public const int Param_IO_BaseInfoList_ERROR_RQ_EXBASE_UNUSABLE = 0x0000208C;
        public const int Param_IO_BaseInfoList_ERROR_RQ_EXBASE_UNSUPPORTED = 0x00002092;
        public const int Param_IO_BaseInfoList_ERROR_Q_EXBASE_UNSUPPORTED = 0x00002093;
        public const int Param_IO_BaseInfoList_ERROR_HT_MAINBASE_UNSUPPORTED = 0x00002094;
        public const int Param_IO_BaseInfoList_ERROR_REDUNDANTPOWERBASE_UNSUPPORTED = 0x00002095;
        /// <summary>
        /// Despite the SlotInfoList part of its name, this code is declared with the base-list
        /// codes. Its value 0x2070 is the only one between 0x206F and 0x2071.
        /// </summary>
        public const int Param_IO_SlotInfoList_ERROR_OVER_BASE = 0x00002070;

        /// <summary>
        /// Duplicate-entry codes under this prefix run from 0x2100 to 0x2114 in steps of one. The
        /// Param_ListDupli codes below continue the same 0x21xx range from 0x2119.
        /// </summary>
        public const int ParameterListDupli_TargetIPAddr = 0x00002100;
        public const int ParameterListDupli_NetworkNo = 0x00002101;
        public const int ParameterListDupli_StationNo = 0x00002102;
        public const int ParameterListDupli_IPAddr = 0x00002103;
        public const int ParameterListDupli_LTran_DstDevNo = 0x00002104;
        public const int ParameterListDupli_PrgName = 0x00002105;
        public const int ParameterListDupli_FBFile = 0x00002106;
        public const int ParameterListDupli_BootFile = 0x00002107;
        public const int ParameterListDupli_Ref_LinkDev = 0x00002108;
        public const int ParameterListDupli_Ref_CpuDev = 0x00002109;
        public const int ParameterListDupli_InterruptDev = 0x0000210A;
        public const int ParameterListDupli_LB_Range = 0x0000210B;
        public const int ParameterListDupli_LW_Range = 0x0000210C;
        public const int ParameterListDupli_LX_Range = 0x0000210D;
        public const int ParameterListDupli_LY_Range = 0x0000210E;
        public const int ParameterListDupli_RXY_Range = 0x0000210F;
        public const int ParameterListDupli_RW_Range = 0x00002110;
        public const int ParameterListDupli_MultiCpuRef = 0x00002111;
        public const int ParameterListDupli_DevTrans_Src = 0x00002112;
        public const int ParameterListDupli_DevTrans_Dst = 0x00002113;
        public const int ParameterListDupli_DevTrans_Src_Dst = 0x00002114;

        /// <summary>
        /// These codes share the 0x21xx range with the ParameterListDupli block above, so the
        /// different prefix does not keep the values apart.
        /// </summary>
        public const int Param_ListDupli_UserName = 0x00002119;
        public const int Param_ListDupli_SimCPUComm_CommTarget = 0x0000211A;
        public const int Param_ListDupli_SimCPUComm_HostPortNo = 0x0000211B;
        public const int Param_ListDupli_SimCPUComm_Device = 0x0000211C;
        public const int Param_ListDupli_SafetyCom_IPAddressAndCPUNo = 0x0000211D;
        public const int Param_ListDupli_SafetyCom_MasterIPAddress = 0x0000211E;
        /// <summary>
        /// 0x2127 stands apart from the 0x2119 to 0x211E run but stays inside the shared 0x21xx
        /// range.
        /// </summary>
        public const int Param_ListDupli_PrgSetting_NetComCycleSync = 0x00002127;

        /// <summary>
        /// 0x2200 to 0x2203 here, together with 0x2204 and 0x2206 declared earlier, make up the
        /// whole of the 0x22xx values in this class.
        /// </summary>
        public const int Param_NetUnitMaxCountOver = 0x00002200;
        public const int Param_NetUnitMaxCountOverBySetMethod = 0x00002201;
        public const int Param_NetUnitMaxCountOver2Units = 0x00002202;
        public const int Param_NetUnitMaxCountOver2UnitsBySetMethod = 0x00002203;
        /// <summary>
        /// These four codes occupy 0x2300 to 0x2303, one step above the 0x22xx group.
        /// </summary>
        public const int ParameterDeviceReceptionChannelErr = 0x00002300;
        public const int ParameterInterruptPointErr = 0x00002301;
        public const int Param_DeviceReceptionChannelNotFrom0 = 0x00002302;
        public const int Param_InterruptOccurrenceFactorErr = 0x00002303;

        /// <summary>
        /// This block uses the 0x000123xx range in the 0x0001 upper part, and its declaration order
        /// is not sorted: 0x12336 is declared before 0x12332 and 0x12333. Later declarations at
        /// 0x12311 to 0x12316 and 0x12334 to 0x12344 share this range.
        /// </summary>
        public const int Param_M_DeviceNumOver = 0x00012300;
        public const int Param_M_CCIECtrl_StNo_NotPairing = 0x00012301;
        public const int Param_M_CCIECtrl_StNo_RangeOver_Redundant = 0x00012302;
        public const int Param_M_Ether_Overlapping_IPAddress = 0x00012303;
        public const int Param_M_Ether_Overlapping_StationNo = 0x00012304;
        public const int Param_M_CCIECtrl_Master_Not_OldNoPairing = 0x00012305;
        public const int Param_M_IPAdress_Not_Same_Network = 0x00012306;
        /// <summary>
        /// Both the Param_M_ and Parameter_M_ prefixes occur inside this 0x123xx run, so the prefix
        /// does not tell which range a code belongs to.
        /// </summary>
        public const int Parameter_M_StationNo_Duplicate_Redundant = 0x00012307;
        public const int Parameter_M_CCIEField_StationNo_Duplicate_Redundant = 0x00012308;
        public const int Param_M_Warning_PortGroupSettingWrong = 0x00012309;
        public const int Param_M_Warning_IPAddressNotInput = 0x0001230A;
        public const int Param_SIL2_Safety_Comm_NoStationNo = 0x0001230B;
        public const int ParamIPFilterSetting_Empty = 0x0001230C;
        public const int ParamAccountSetting_Empty = 0x0001230D;
        public const int Param_M_Redundant_Station_Wrong = 0x00012327;
        public const int Param_M_Redundant_Setting_Validity_Wrong = 0x00012328;
        public const int Param_Input_Exist_Ctrl_Code = 0x0001232A;
        public const int Param_M_PrgSetting_ExecutionCoreNoMatch = 0x00012336;
        public const int Param_M_CCIE_Config_LBLWPointExtend_Consistency = 0x00012332;
        public const int Param_M_CCIE_Config_MultiSpeed_Consistency = 0x00012333;

        /// <summary>
        /// This block counts in hex from 0x00012001 through 0x0001203F and on into 0x0001204x and
        /// higher. Parameter_M_ and Param_M_ names alternate within the one sequence, so the next
        /// free value comes from the highest number in use, not from the name.
        /// </summary>
        public const int Parameter_M_DeviceNoRangeOver = 0x00012001;
        public const int Parameter_M_DevicePointRangeOver = 0x00012002;
        public const int Parameter_M_DevicePointNoneSetting = 0x00012003;
        public const int Parameter_M_FileReg_Disabled = 0x00012004;
        public const int Parameter_M_RunPauseDuplicate = 0x00012005;
        public const int Parameter_M_RefreshMemoryTotal = 0x00012006;
        public const int Parameter_M_IndexRegisterTotal = 0x00012007;
        public const int Parameter_M_FuncLED_Overrapping = 0x00012008;
        public const int Parameter_M_WDT_ConstScan_Consis = 0x00012009;
        public const int Parameter_M_ProgramSettingPrgNameOverrap = 0x0001200A;
        public const int Parameter_M_Warning_FileNameWrong = 0x0001200B;
        public const int Parameter_M_BootMemoryClear = 0x0001200D;
        public const int Parameter_M_OtherItemRangeOver = 0x0001200E;
        public const int Parameter_M_Password_Consistency = 0x0001200F;
        public const int Parameter_M_LinkRefresh_Duplicate = 0x00012010;
        public const int Parameter_M_Interrupt_SINo_Duplicate = 0x00012011;
        public const int Parameter_M_Interrupt_IDev_Duplicate = 0x00012012;
        public const int Parameter_M_NetworkNo_Duplicate = 0x00012013;
        public const int Parameter_M_StationNo_Duplicate = 0x00012014;
        public const int Parameter_M_CCIECtrl_StNo_Reserve = 0x00012015;
        public const int Parameter_M_CCIECtrl_StNo_Pairing = 0x00012016;
        public const int Parameter_M_LogBufferTotal = 0x00012017;
        public const int Parameter_M_IO_Refresh_Dupli = 0x00012018;
        public const int Parameter_M_LinkTran_B_CntTotal = 0x00012019;
        public const int Parameter_M_LinkTran_W_CntTotal = 0x0001201A;
        public const int Parameter_M_LinkTran_B_Duplicate = 0x0001201B;
        public const int Parameter_M_LinkTran_W_Duplicate = 0x0001201C;
        public const int Parameter_M_LinkTran_B_Point = 0x0001201D;
        public const int Parameter_M_LinkTran_W_Point = 0x0001201E;
        public const int Parameter_M_LinkTran_TotalPoint = 0x0001201F;
        public const int Parameter_M_Interrupt_SendDupli = 0x00012020;
        public const int Parameter_M_NETC_32BitTransfer = 0x00012021;
        public const int Parameter_M_NETC_AllReserve = 0x00012022;
        public const int Parameter_M_NETC_1Sta_B_Point = 0x00012023;
        public const int Parameter_M_NETC_1Sta_W_Point = 0x00012024;
        public const int Parameter_M_NETC_1Sta_XY_Point = 0x00012025;
        public const int Parameter_M_NETF_OwnStation_SubMaster = 0x00012026;
        public const int Parameter_M_NETF_Only_SubMaster = 0x00012027;
        public const int Parameter_M_PointerSettingTotal = 0x00012028;
        public const int Parameter_M_NETC_IOMaster1 = 0x00012029;
        public const int Parameter_M_NETC_IOMaster2 = 0x0001202A;
        public const int Parameter_M_GatewayAddr_Consistency = 0x0001202B;
        public const int Parameter_M_MultiMaster_Duplicate = 0x0001202C;
        public const int Parameter_M_MultiMaster_NetworkNo = 0x0001202D;
        public const int Parameter_M_DataComm_Corrlation = 0x0001202E;
        public const int Parameter_M_DataComm_SameValue = 0x0001202F;
        public const int Parameter_M_MultiCpuRef_TotalPoint = 0x00012030;
        public const int Param_M_CCIECtrl_StNo_RangeOver = 0x00012031;
        public const int Parameter_M_MultiCpuRef_SinglePoint = 0x00012032;
        public const int Parameter_M_ConstantScan_Consistency = 0x00012033;
        public const int Param_M_Current_Password_Consistency = 0x00012034;
        public const int Param_M_EthernetConfig_IPAddress = 0x00012035;
        public const int Parameter_M_MultiCpuRef_I45EreaSizeNone = 0x00012036;
        public const int Parameter_M_MultiCpuRef_I45EreaSizeOver = 0x00012037;
        public const int Parameter_M_LinkTran_Refresh_Duplicate = 0x00012038;
        public const int Param_M_ENET_OwnNode_IpAddress = 0x00012039;
        public const int Param_M_MultiCpuRef_SingleMininum = 0x0001203A;
        public const int Param_M_DeviceAreaLOTotal = 0x0001203B;
        public const int Param_M_DeviceAreaHITotal = 0x0001203C;
        public const int Param_M_OptionOffRangeOver = 0x0001203D;
        public const int Param_M_DevSettingLORangeOver = 0x0001203E;
        public const int Param_M_DevSettingHIRangeOver = 0x0001203F;
        public const int Parameter_M_FileRegCapacityOver = 0x00012040;
        public const int Parameter_M_FileRegCapacityNone = 0x00012041;
        public const int Parameter_M_ConnectionSystemSet = 0x00012042;
        public const int Parameter_M_QEther_InterruptConn = 0x00012043;
        public const int Parameter_M_Ether_JumboFrameSet = 0x00012044;
        public const int Param_M_MultiCpuRef_I45EreaAreaNone = 0x00012045;
        public const int Parameter_M_MasterResetAct_SubNone = 0x00012046;
        /// <summary>
        /// CH1 and CH2 take consecutive values 0x12047 and 0x12048, so the channel number maps to
        /// value order.
        /// </summary>
        public const int Param_M_ANALOGINPUT_OUTOFRANGE_CH1 = 0x00012047;
        public const int Param_M_ANALOGINPUT_OUTOFRANGE_CH2 = 0x00012048;
        public const int Param_HIO_PulseCatch = 0x00012049;
        public const int Param_Channel_InputAnswerTimeRepeat = 0x0001204A;
        public const int Param_Channel_CheckRepeat = 0x0001204B;
        /// <summary>
        /// These Modbus device codes use 0x1204C to 0x12052. The codes with parallel names under
        /// the Param_IQRModbusDevice_ prefix further down use 0x12231 to 0x12238, so code that
        /// handles both sets has to compare against each set separately.
        /// </summary>
        public const int Param_ModbusDevice_DeviceInputError = 0x0001204C;
        public const int Param_ModbusDevice_DeviceNameNoAccess = 0x0001204D;
        public const int Param_ModbusDevice_DeviceRangeRepeat = 0x0001204E;
        public const int Param_ModbusDevice_DeviceTotalNumOutofRange = 0x0001204F;
        public const int Param_ModbusDevice_DevicePointNobit = 0x00012050;
        public const int Param_ModbusDevice_DeviceNumNobit = 0x00012051;
        public const int Param_ModbusDevice_DeviceStartNumRangeRepeat = 0x00012052;
        public const int Param_HIO_OutputDeviceError = 0x00012053;
        public const int Param_HIO_PulseInputError = 0x00012054;
        public const int Param_HIO_CompareKindError = 0x00012055;
        public const int Param_HIO_OutputDevice = 0x00012056;
        public const int Param_HIO_ControlWayDisableError = 0x00012057;
        public const int Param_Serial_EightPrecisionError = 0x00012058;
        public const int Param_ADChg_AvgNum_RangOver = 0x00012059;
        public const int Param_ADChg_ProAlarmUpMax_RangOver = 0x0001205A;
        public const int Param_ADChg_ProAlarmUpMin_RangOver = 0x0001205B;
        public const int Param_ADChg_ProAlarmLowMax_RangOver = 0x0001205C;
        public const int Param_ADChg_ProAlarmLowMin_RangOver = 0x0001205D;
        public const int Param_ADChg_ScalingMax_RangOver = 0x0001205E;
        public const int Param_ADChg_ScalingMin_RangOver = 0x0001205F;
        public const int Param_Serial_DeviceError = 0x00012060;
        public const int Param_Serial_MDeviceRangeError = 0x00012061;
        public const int Param_Serial_DDeviceRangeError = 0x00012062;
        public const int Param_HIO_PMWOutputSignal = 0x00012063;
        public const int Param_HIO_PMWPulsePeriod = 0x00012064;
        public const int Param_DeviceRangeOver = 0x00012065;
        public const int Param_HIO_OverRangeError = 0x00012066;
        public const int Param_H_POSDevice_NoSameErr = 0x00012067;
        public const int Param_H_POSInter_InputErr = 0x00012068;
        public const int Param_H_POSDogInfoSameErr = 0x00012069;
        public const int Param_H_POSSignalDeviceNoSameErr = 0x0001206A;
        public const int Param_ADChg_WarningMax_RangOver = 0x0001206B;
        public const int Param_ADChg_WarningMin_RangOver = 0x0001206C;
        public const int Param_HIO_PluseInputSignal = 0x0001206D;

        /// <summary>
        /// This single code at 0x12070 sits between the 0x1206D code above and the 0x12071 codes
        /// below.
        /// </summary>
        public const int Parameter_M_LocalDevErea_Over = 0x00012070;

        /// <summary>
        /// From 0x12071 the hex count continues without sharing values with the 0x12001 to 0x1206D
        /// run above.
        /// </summary>
        public const int Param_M_PrgSetting_I44I45_RefGroup = 0x00012071;
        public const int Param_M_PrgSetting_RefGroupDupli = 0x00012072;
        public const int Param_M_InitialSettingStationNo_None = 0x00012073;
        public const int Param_M_PauseSetting_Error = 0x00012074;
        public const int Param_M_NETH_1Sta_LBPoint_Over = 0x00012075;
        public const int Param_M_NETH_1Sta_LWPoint_Over = 0x00012076;
        public const int Param_M_NETH_Empty_LBSetting1 = 0x00012077;
        public const int Param_M_NETH_Empty_LWSetting1 = 0x00012078;
        public const int Param_M_RJ71GP21_ConnectionSystemSet = 0x00012079;
        public const int Param_M_EtherCCIEC_ConnectionSystemSet = 0x0001207A;
        public const int Param_M_NETH_MultiplexTransmissonError = 0x0001207B;
        public const int Param_M_NETH_LowSpeedCyclicTransmissionError = 0x0001207C;

        /// <summary>
        /// 0x1207D continues the 0x12071 run; the next group resumes at 0x1207E.
        /// </summary>
        public const int Param_HIO_POSCmdSpeedRangeOver = 0x0001207D;

        /// <summary>
        /// 0x1207E through 0x12084 are consecutive across the two name prefixes in this group.
        /// </summary>
        public const int Param_HIO_DeviceNull = 0x0001207E;
        public const int Param_HIO_DeviceOutputFirNull = 0x0001207F;
        public const int Param_HIO_Com1IndirectNull = 0x00012080;
        public const int Param_HIO_Com2IndirectNull = 0x00012081;
        public const int Param_HIO_DeviceOutputNull = 0x00012082;
        public const int Param_M_NETH_LowSpeedLBLWError = 0x00012083;
        public const int Param_M_InternalBufferTotal = 0x00012084;

        public const int Param_M_TWISTPAIR_PairingError = 0x00012085;

        /// <summary>
        /// After 0x12089 the next value is 0x12090, and 0x12093 to 0x12099 follow. Treat the values
        /// as hex numbers when looking for a free slot.
        /// </summary>
        public const int Param_FixedScanSettingErr = 0x00012086;
        public const int Param_RoutineTimerTopDeviceNoRangeOver = 0x00012087;
        public const int Param_EasyPCLink_DeviceErr = 0x00012088;
        public const int Param_HIO_CountDeviceInputError = 0x00012089;
        public const int Param_RoutineTimerTopDeviceNoT0 = 0x00012090;
        public const int Param_Analog_ScalingSameValueErr = 0x00012091;
        public const int Param_M_UnitActionModeError = 0x00012093;
        public const int Param_M_NETH_1Sta_Byte_Over = 0x00012094;
        public const int Param_M_SystemTimerError_All_Validity = 0x00012095;
        public const int Param_M_SystemTimerError_Day_Over = 0x00012096;
        public const int Param_M_SystemTimerError_Hour_Validity = 0x00012097;
        public const int Param_M_SystemTimerError_Minute_Validity = 0x00012098;
        public const int Param_M_SystemTimerError_Second_Validity = 0x00012099;
        /// <summary>
        /// 0x12100, 0x12103 and 0x1211C lie in the 0x121xx range of the 0x0001 upper part. Their
        /// lower 16 bits are not the same as the 0x00002100 duplicate codes, so the two never
        /// match.
        /// </summary>
        public const int Param_M_NETH_Reserve_IOMaster = 0x00012100;
        public const int Param_M_NETH_LowSpeed_1Sta_Byte_Over = 0x00012103;
        public const int Param_M_ENET_CannotUseCommunicateStep = 0x0001211C;

        /// <summary>
        /// These codes start the 0x122xx range of the 0x0001 upper part, which the following single
        /// codes continue up to 0x12261.
        /// </summary>
        public const int Parameter_M_SummerTime_OutofRange = 0x00012200;
        public const int Parameter_M_SummerTime_SameMonthSet = 0x00012201;

        public const int Param_CCIEF_Basic_Refresh_EmptyLink = 0x00012209;

        /// <summary>
        /// 0x12210 follows 0x12209 in this range, and the next code jumps to 0x12223.
        /// </summary>
        public const int Param_CCIEF_Basic_AvailabilityError = 0x00012210;

        public const int Param_SimpleCPU_Comm_AvailabilityError = 0x00012223;

        /// <summary>
        /// Consecutive values 0x12224 to 0x12227 cover the transfer-point checks that follow one
        /// after another in this list.
        /// </summary>
        public const int Param_SimpleCPU_Comm_OneBitDeviceTransPointError = 0x00012224;

        public const int Param_SimpleCPU_Comm_OneWordDeviceTransPointError = 0x00012225;

        public const int Param_SimpleCPU_Comm_OneSettingTransPointError = 0x00012226;

        public const int Param_SimpleCPU_Comm_AllSettingTransPointError = 0x00012227;

        public const int Param_SimPleCPU_Comm_Data_Correlation_Error = 0x00012228;

        /// <summary>
        /// The bit-device code is 0x12229 and the word-device code after it is 0x12230; in hex
        /// these are seven apart.
        /// </summary>
        public const int Param_SimPleCPU_Comm_Data_BitDeviceTopLastNo_Error = 0x00012229;

        public const int Param_SimPleCPU_Comm_Data_WordDeviceTopLastNo_Error = 0x00012230;

        /// <summary>
        /// This run covers 0x12231 to 0x12238, one code per declaration in the order shown.
        /// </summary>
        public const int Param_IQRModbusDevice_DeviceInputError = 0x00012231;

        public const int Param_IQRModbusDevice_DeviceNameNoAccess = 0x00012232;

        public const int Param_IQRModbusDevice_DeviceNumNobit = 0x00012233;

        public const int Param_IQRModbusDevice_DevicePointNobit = 0x00012234;

        public const int Param_IQRModbusDevice_DeviceRangeRepeat = 0x00012235;

        public const int Param_IQRModbusDevice_DeviceStartNumRangeRepeat = 0x00012236;

        public const int Param_IQRModbusDevice_DeviceTotalNumOutofRange = 0x00012237;

        public const int Param_IQRModbusDevice_DeviceSetNumOutofRange = 0x00012238;

        /// <summary>
        /// These codes reuse the 0x123xx range opened at Param_M_DeviceNumOver, so a new 0x123xx
        /// value must be checked against both declaration groups.
        /// </summary>
        public const int Parameter_M_CCIE_IPAddress_Overlapping = 0x00012311;
        public const int Parameter_M_CCIE_TranCommu_RangeOver = 0x00012312;
        public const int Parameter_M_CCIE_MultiCommu_Consistency = 0x00012313;
        public const int Parameter_M_CCIE_Config_IPAddress_Consistency = 0x00012314;
        public const int Parameter_M_IPFilter_Blocking_Warning = 0x00012316;
        /// <summary>
        /// 0x12241, 0x12242 and 0x12256 to 0x12261 return to the 0x122xx range after the 0x1231x
        /// codes above.
        /// </summary>
        public const int Param_CCIEFBasic_BasicConfig_IPAddressError = 0x00012241;
        public const int Param_EthernetConfig_IPAddressError = 0x00012242;
        public const int Param_SimDevComm_Enable_Use = 0x00012256;
        public const int Param_SimDevComm_Extended_1 = 0x00012257;
        public const int Param_SimDevComm_No_Validity_Data = 0x00012258;
        public const int Param_SimDevComm_Protocol_Over_Range = 0x00012259;
        public const int Param_Device_Over_Range_Popup = 0x00012260;
        public const int Param_TSN_Motion_SYNCSETTING_Err = 0x00012261;
        /// <summary>
        /// 0x12334 and 0x12342 to 0x12344 fall in the 0x123xx range again, near 0x12332, 0x12333
        /// and 0x12336 declared earlier.
        /// </summary>
        public const int Param_M_Warning_CCIEF_Station_Empty = 0x00012334;
        public const int Param_M_PrgSetting_NetComCycleSync_RefGroup = 0x00012342;
        public const int Param_M_CPU_BuiltInTSN_Synchro_NetComCycleSync = 0x00012343;
        public const int Param_M_System_BuiltInTSN_Synchro_NetComCycleSync = 0x00012344;

        /// <summary>
        /// Unlike the rest of the class, this block and the one after it are private, so only code
        /// inside ErrorCodes can name these constants. Their values begin at 0x00013001 and stay in
        /// their own 0x13xxx range.
        /// </summary>
        private const int Param_PlcTypeChangeError_ENCPU_UseHTMainBase = 0x00013001;

        private const int Param_PlcTypeChangeError_ENCPU_MountedEndSlot = 0x00013002;

        private const int Param_PlcTypeChangeError_ENCPU_NotUseNetworkKind = 0x00013003;

        private const int Param_PlcTypeChangeError_ENCPU_NotManagedHostStation = 0x00013004;

        private const int Param_PlcTypeChangeError_Redundant_UseExBaseUnit = 0x00013005;

        private const int Param_PlcTypeChangeError_Redundant_MountedOtherCpu = 0x00013006;

        private const int Param_PlcTypeChangeError_Redundant_MountedRedundantUnit = 0x00013007;

        private const int Param_PlcTypeChangeError_ENCPU_CannotUseNetworkPartsKind = 0x00013008;

        private const int Param_PlcTypeChangeError_ENCPU_NotManagedHostFromENCPU = 0x00013009;

        private const int Param_PlcTypeChangeError_Check_Cannot_Convert = 0x00013010;

        /// <summary>
        /// Two Modbus-named codes sit inside the 0x13xxx range, between plant-type change codes,
        /// rather than next to the other Modbus ranges.
        /// </summary>
        private const int Param_IQRModbusDevice_Check_Cannot_Convert = 0x00013011;

        private const int Param_PlcTypeChangeError_UnitMaxNumOverFXV = 0x00013012;

        private const int Param_PlcTypeChangeError_Check_Cannot_ConvertFXV = 0x00013013;

        private const int Param_IQFModbusDevice_Check_Cannot_Convert = 0x00013014;

        private const int Param_IQFModbusDevice_Check_Cannot_Convert_Serial = 0x00013015;

        private const int Param_PlcTypeChangeError_MountedExBase = 0x00013016;

        private const int Param_PlcTypeChangeError_EXBASE_UNUSABLE = 0x00013017;

        private const int Param_PlcTypeChangeError_MountedBase = 0x00013018;

        private const int Param_PlcTypeChangeError_RM2MCPU_UnitSwapArea = 0x00013019;

        private const int Param_PlcTypeChangeError_RM2MCPU_NotUseBlankCoverUnit = 0x00013020;

        private const int Param_PlcTypeChangeError_RM2MCPU_OverNetworkUnitCount = 0x00013021;

        private const int Param_PlcTypeChangeError_RM2MCPU_ExistMotionUnit = 0x00013022;

        private const int Param_PlcTypeChangeError_RM2MCPU_ExistQnSeriesUnit = 0x00013023;

        /// <summary>
        /// This private group uses 0x14001 to 0x14005, so it cannot collide with the 0x13xxx group
        /// above.
        /// </summary>
        private const int Param_UnitTypeChangeError_UnmountedUnit = 0x00014001;

        private const int Param_UnitTypeChangeError_UsedSynchroUnitSetting = 0x00014002;

        private const int Param_UnitTypeChangeError_UsedRedundantGroupSetting = 0x00014003;

        private const int Param_UnitTypeChangeError_UsedLinkTransferSetting = 0x00014004;

        private const int Param_UnitTypeChangeError_MountedFirstCpuUnit = 0x00014005;

        /// <summary>
        /// This code's lower 16 bits are zero and its upper part is 0x0002. It is the only value in
        /// that upper part and is distinct from NoError, because the upper part is nonzero.
        /// </summary>
        public const int ParamGXW2_IO_NoStartXY = 0x00020000;

        /// <summary>
        /// These three codes use the 0x0008 upper part and count 0x0000 to 0x0002 in the lower
        /// part. The first one has all lower bits clear but is still nonzero as a whole.
        /// </summary>
        public const int TrackingBlockCapacity_FialedGetLabelAreaSize = 0x00080000;

        public const int TrackingBlockCapacity_NotExistsProgramFileInProject = 0x00080001;
        public const int TrackingBlockCapacity_BaseModeAuto = 0x00080002;
    }
}
