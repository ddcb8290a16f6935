/*
 * Gives fixed names to string-table IDs used by this sensor compensation group, so other code can
 * refer to a text by constant instead of by raw integer. Each member is a compile-time constant of
 * type GXW3StringID, made by casting an integer literal. Nothing runs at load time and no state is
 * held. The values fall in blocks starting at 2000001, 2000101, 2000201, 3000001, 5000001, 5000101
 * and 6000001, rising by one per line within each block. Callers hand these IDs to whatever
 * resolves GXW3StringID values into text; this class only supplies the numbers.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeL
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly, and it has no instance
    /// members, so each constant is reached through the type name, e.g.
    /// StringID.IDS_INTELLISENSOR_DLG_BAR. Because every field is const, its value is copied into
    /// each use site at compile time and can serve as a switch case label. A const of a named type
    /// initialized by a cast from int requires GXW3StringID to be an enum. C# accepts casting any
    /// integer to an enum, so these values need not match a member declared in the enum itself.
    /// </summary>
    class StringID
    {
        /// <summary>
        /// First entry of the 2000001 block, which runs without gaps to 2000041. A new entry needs
        /// a number no other constant here uses. A repeated value still compiles, but the two names
        /// would then be the same ID and nothing that looks them up could tell them apart.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_DLG_BAR = (GXW3StringID)2000001;
        /// <summary>
        /// Spellings such as EXCUTE, INTELI and COMPESATION are kept exactly as written. Other code
        /// refers to these identifiers, so renaming one means updating every reference, while the
        /// numeric value is what actually selects the string.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_EXCUTE_SETTING = (GXW3StringID)2000002;
        public const GXW3StringID IDS_INTELLISENSOR_TARGET_UNIT = (GXW3StringID)2000003;
        public const GXW3StringID IDS_INTELLISENSOR_SELECT_CHANNEL = (GXW3StringID)2000004;
        public const GXW3StringID IDS_INTELLISENSOR_MONITOR_STATE = (GXW3StringID)2000005;
        public const GXW3StringID IDS_INTELLISENSOR_UNIT_STATE = (GXW3StringID)2000006;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE = (GXW3StringID)2000007;
        public const GXW3StringID IDS_INTELLISENSOR_TEMP_VALUE = (GXW3StringID)2000008;
        public const GXW3StringID IDS_INTELLISENSOR_ERROR_CODE = (GXW3StringID)2000009;
        public const GXW3StringID IDS_INTELLISENSOR_ALARM_CODE = (GXW3StringID)2000010;
        public const GXW3StringID IDS_INTELLISENSOR_ERROR_DETAIL = (GXW3StringID)2000011;
        /// <summary>
        /// ERROR_CLEAR here at 2000012 and CLEAR_ERROR_COMP_MESSAGE later at 5000010 are separate
        /// IDs; similar wording in two names says nothing about their values.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_ERROR_CLEAR = (GXW3StringID)2000012;
        public const GXW3StringID IDS_INTELLISENSOR_SELECT_FUNCTION = (GXW3StringID)2000013;
        public const GXW3StringID IDS_INTELLISENSOR_POINT1 = (GXW3StringID)2000014;
        public const GXW3StringID IDS_INTELLISENSOR_POINT2 = (GXW3StringID)2000015;
        public const GXW3StringID IDS_INTELLISENSOR_CHANNEL_TARGET = (GXW3StringID)2000016;
        public const GXW3StringID IDS_INTELLISENSOR_POINT1_DESC = (GXW3StringID)2000017;
        public const GXW3StringID IDS_INTELLISENSOR_POINT2_DESC = (GXW3StringID)2000018;
        /// <summary>
        /// The OFFSET entries come in numbered sets: set 1 takes 2000019 to 2000022 and set 2 takes
        /// 2000023 to 2000025, with no DESC2 among them. The digit in a name is part of the
        /// identifier and is not derived from the value.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_OFFSET_SETTING1 = (GXW3StringID)2000019;
        public const GXW3StringID IDS_INTELLISENSOR_OFFSET_VALUE1 = (GXW3StringID)2000020;
        public const GXW3StringID IDS_INTELLISENSOR_OFFSET_EXECUTE1 = (GXW3StringID)2000021;
        public const GXW3StringID IDS_INTELLISENSOR_OFFSET_DESC1 = (GXW3StringID)2000022;
        public const GXW3StringID IDS_INTELLISENSOR_OFFSET_SETTING2 = (GXW3StringID)2000023;
        public const GXW3StringID IDS_INTELLISENSOR_OFFSET_VALUE2 = (GXW3StringID)2000024;
        public const GXW3StringID IDS_INTELLISENSOR_OFFSET_EXECUTE2 = (GXW3StringID)2000025;
        public const GXW3StringID IDS_INTELLISENSOR_GAIN_VALUE = (GXW3StringID)2000026;
        public const GXW3StringID IDS_INTELLISENSOR_GAIN_EXECUTE = (GXW3StringID)2000027;
        public const GXW3StringID IDS_INTELLISENSOR_GAIN_DESC = (GXW3StringID)2000028;
        public const GXW3StringID IDS_INTELLISENSOR_VALUE_FIX = (GXW3StringID)2000029;
        public const GXW3StringID IDS_INTELLISENSOR_VALUE_DESC = (GXW3StringID)2000030;
        public const GXW3StringID IDS_INTELLISENSOR_REGIST_VALUE = (GXW3StringID)2000031;
        public const GXW3StringID IDS_INTELLISENSOR_REGIST_STATE = (GXW3StringID)2000032;
        public const GXW3StringID IDS_INTELLISENSOR_CHANNEL1_LABEL = (GXW3StringID)2000033;
        public const GXW3StringID IDS_INTELLISENSOR_CHANNEL2_LABEL = (GXW3StringID)2000034;
        public const GXW3StringID IDS_INTELLISENSOR_CHANNEL3_LABEL = (GXW3StringID)2000035;
        public const GXW3StringID IDS_INTELLISENSOR_CHANNEL4_LABEL = (GXW3StringID)2000036;
        public const GXW3StringID IDS_INTELLISENSOR_DA_DLG_DESCRIPTION = (GXW3StringID)2000037;
        public const GXW3StringID IDS_INTELLISENSOR_REGIST_EXECUTE = (GXW3StringID)2000038;
        public const GXW3StringID IDS_INTELLISENSOR_DIALOG_CLOSE = (GXW3StringID)2000039;
        /// <summary>
        /// The two TYPE_R entries end the block at 2000040 and 2000041, placed after DIALOG_CLOSE
        /// rather than beside the other OFFSET entries, so grouping by name does not follow numeric
        /// order.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_OFFSET_VALUE_TYPE_R = (GXW3StringID)2000040;
        public const GXW3StringID IDS_INTELLISENSOR_OFFSET_DESC_TYPE_R = (GXW3StringID)2000041;
        /// <summary>
        /// A short block from 2000101 to 2000106; no constant here uses a value between 2000042 and
        /// 2000100.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_SETTING = (GXW3StringID)2000101;
        public const GXW3StringID IDS_INTELI_SENSORCOMP_NOSET = (GXW3StringID)2000102;
        public const GXW3StringID IDS_INTELLISENSORCOMP_ON_MONITOR_TEXT = (GXW3StringID)2000103;
        public const GXW3StringID IDS_INTELLISENSORCOMP_STOP_MONITOR_TEXT = (GXW3StringID)2000104;
        public const GXW3StringID IDS_INTELLISENSORCOMP_ERRORCODE_NOSET = (GXW3StringID)2000105;
        public const GXW3StringID IDS_INTELLISENSORCOMP_CH = (GXW3StringID)2000106;
        /// <summary>
        /// Two-entry block at 2000201 and 2000202.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_UNIT_SELECT_DLG_BAR = (GXW3StringID)2000201;
        public const GXW3StringID IDS_INTELLISENSORCOMP_IO_UNIT_FORMAT = (GXW3StringID)2000202;
        /// <summary>
        /// This block holds seven IDs: 3000001 to 3000005, then 3000008 and 3000009. No constant
        /// here uses 3000006 or 3000007, so the next value after 3000005 is not simply one higher.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_ERROR_INFO_DETAIL = (GXW3StringID)3000001;
        public const GXW3StringID IDS_INTELLISENSOR_ERROR_INFO_DETAIL_CLOSE = (GXW3StringID)3000002;
        public const GXW3StringID IDS_INTELLISENSOR_CODE = (GXW3StringID)3000003;
        public const GXW3StringID IDS_INTELLISENSOR_CONTENT = (GXW3StringID)3000004;
        public const GXW3StringID IDS_INTELLISENSOR_DISPOSAL = (GXW3StringID)3000005;
        public const GXW3StringID IDS_INTELLISENSOR_ERR_UNKNOWN_DESCRIPTION = (GXW3StringID)3000008;
        public const GXW3StringID IDS_INTELLISENSOR_ERR_UNKNOWN_SOLUTION = (GXW3StringID)3000009;
        /// <summary>
        /// Block from 5000001 to 5000017 without gaps. Several names here are echoed in the 5000101
        /// block. For example, COMPENSATION_COMP_MESSAGE is 5000004 and
        /// COMPENSATION_NOT_COMP_MESSAGE is 5000106. The link exists only in the names, and no
        /// fixed difference connects the two numbers.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_CHANGESETTING = (GXW3StringID)5000001;
        public const GXW3StringID IDS_INTELLISENSORCOMP_CHANGESETTING_MODE = (GXW3StringID)5000002;
        public const GXW3StringID IDS_INTELLISENSORCOMP_COMPENSATION_SETTING = (GXW3StringID)5000003;
        public const GXW3StringID IDS_INTELLISENSORCOMP_COMPENSATION_COMP_MESSAGE = (GXW3StringID)5000004;
        public const GXW3StringID IDS_INTELLISENSORCOMP_OFFSET_SETTING = (GXW3StringID)5000005;
        public const GXW3StringID IDS_INTELLISENSORCOMP_OFFSET_SETTING_COMP_MESSAGE = (GXW3StringID)5000006;
        public const GXW3StringID IDS_INTELLISENSORCOMP_GAIN_SETTING = (GXW3StringID)5000007;
        public const GXW3StringID IDS_INTELLISENSORCOMP_GAIN_SETTING_COMP_MESSAGE = (GXW3StringID)5000008;
        public const GXW3StringID IDS_INTELLISENSORCOMP_ERROR_RESET_MESSAGE = (GXW3StringID)5000009;
        public const GXW3StringID IDS_INTELLISENSORCOMP_CLEAR_ERROR_COMP_MESSAGE = (GXW3StringID)5000010;
        public const GXW3StringID IDS_INTELLISENSORCOMP_DO_FIX_MESSAGE = (GXW3StringID)5000011;
        public const GXW3StringID IDS_INTELLISENSORCOMP_FIX_COMP_MESSAGE = (GXW3StringID)5000012;
        public const GXW3StringID IDS_INTELLISENSORCOMP_DO_BACKUP_MESSAGE = (GXW3StringID)5000013;
        public const GXW3StringID IDS_INTELLISENSORCOMP_REGIST_COMP_MESSAGE = (GXW3StringID)5000014;
        /// <summary>
        /// TO_OPE_MODE_MESSAGE at 5000015 and TO_OPERATION_MODE_MESSAGE at 5000016 are distinct IDs
        /// despite their near-identical names, so using one in place of the other selects a
        /// different string.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_TO_OPE_MODE_MESSAGE = (GXW3StringID)5000015;
        public const GXW3StringID IDS_INTELLISENSORCOMP_TO_OPERATION_MODE_MESSAGE = (GXW3StringID)5000016;
        public const GXW3StringID IDS_INTELLISENSORCOMP_NOTCOMPENSATION = (GXW3StringID)5000017;
        /// <summary>
        /// Block from 5000101 to 5000114, contiguous.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_ERR_UNITMISSMATCH = (GXW3StringID)5000101;
        public const GXW3StringID IDS_INTELLISENSORCOMP_UNKNOWN_DZ_MESSAGE = (GXW3StringID)5000102;
        public const GXW3StringID IDS_INTELLISENSORCOMP_ERR_CHANGESETTING_MODE = (GXW3StringID)5000103;
        public const GXW3StringID IDS_INTELLISENSORCOMP_INVALID_INPUT_VALUE_MESSAGE = (GXW3StringID)5000104;
        public const GXW3StringID IDS_INTELLISENSORCOMP_COMPESATION_ERR = (GXW3StringID)5000105;
        public const GXW3StringID IDS_INTELLISENSORCOMP_COMPENSATION_NOT_COMP_MESSAGE = (GXW3StringID)5000106;
        public const GXW3StringID IDS_INTELLISENSORCOMP_OFFSET_ERR = (GXW3StringID)5000107;
        public const GXW3StringID IDS_INTELLISENSORCOMP_OFFSET_SETTING_NOT_COMP_MESSAGE = (GXW3StringID)5000108;
        public const GXW3StringID IDS_INTELLISENSORCOMP_GAIN_ERR = (GXW3StringID)5000109;
        public const GXW3StringID IDS_INTELLISENSORCOMP_GAIN_SETTING_NOT_COMP_MESSAGE = (GXW3StringID)5000110;
        public const GXW3StringID IDS_INTELLISENSORCOMP_FIX_NOT_COMP_MESSAGE = (GXW3StringID)5000111;
        public const GXW3StringID IDS_INTELLISENSORCOMP_REGIST_NOT_COMP_MESSAGE = (GXW3StringID)5000112;
        public const GXW3StringID IDS_INTELLISENSORCOMP_TO_OPE_MODE_NOT_COMP_MESSAGE = (GXW3StringID)5000113;
        public const GXW3StringID IDS_INTELLISENSORCOMP_ERR_MEMORY_NEW = (GXW3StringID)5000114;
        /// <summary>
        /// Final block, from 6000001 to 6000080, contiguous. Its values follow the order of the
        /// lines, not the numbers in the names, which matters for the ITEM entries below.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSORCOMP_PROFILE_INPUT_RANGE_SETTINGS = (GXW3StringID)6000001;
        public const GXW3StringID IDS_INTELLISENSORCOMP_PROFILE_UPPER_LIMIT_SETTING_LIMITER = (GXW3StringID)6000002;
        public const GXW3StringID IDS_INTELLISENSORCOMP_PROFILE_LOWER_LIMIT_SETTING_LIMITER = (GXW3StringID)6000003;
        /// <summary>
        /// TCTT_ITEM suffixes are not in step with the values. Worked trace: ITEM1 is 6000004 and
        /// ITEM8 is 6000011, so value = 6000003 + n holds for ITEM1 to ITEM8. The next line is
        /// ITEM57 at 6000012, so ITEM9 becomes 6000013 and the rule shifts to 6000004 + n. Code
        /// that computes an ID from an item number, instead of naming the constant, lands on the
        /// wrong entry after ITEM8.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM1 = (GXW3StringID)6000004;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM2 = (GXW3StringID)6000005;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM3 = (GXW3StringID)6000006;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM4 = (GXW3StringID)6000007;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM5 = (GXW3StringID)6000008;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM6 = (GXW3StringID)6000009;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM7 = (GXW3StringID)6000010;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM8 = (GXW3StringID)6000011;
        /// <summary>
        /// ITEM57 sits between ITEM8 and ITEM9 at 6000012. The suffixes 57 to 60 appear at 6000012,
        /// 6000019, 6000031 and 6000033, each placed inside the run rather than at its end.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM57 = (GXW3StringID)6000012;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM9 = (GXW3StringID)6000013;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM10 = (GXW3StringID)6000014;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM11 = (GXW3StringID)6000015;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM12 = (GXW3StringID)6000016;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM13 = (GXW3StringID)6000017;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM14 = (GXW3StringID)6000018;
        /// <summary>
        /// ITEM58 at 6000019 moves ITEM15 to 6000020, so from here to ITEM25 the rule is 6000005 +
        /// n. Check: 6000005 + 25 = 6000030, the value of ITEM25.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM58 = (GXW3StringID)6000019;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM15 = (GXW3StringID)6000020;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM16 = (GXW3StringID)6000021;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM17 = (GXW3StringID)6000022;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM18 = (GXW3StringID)6000023;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM19 = (GXW3StringID)6000024;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM20 = (GXW3StringID)6000025;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM21 = (GXW3StringID)6000026;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM22 = (GXW3StringID)6000027;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM23 = (GXW3StringID)6000028;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM24 = (GXW3StringID)6000029;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM25 = (GXW3StringID)6000030;
        /// <summary>
        /// ITEM59 at 6000031 and ITEM60 at 6000033 each shift the rule by one more step. ITEM26 is
        /// 6000032 (6000006 + n), and ITEM27 is 6000034 (6000007 + n).
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM59 = (GXW3StringID)6000031;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM26 = (GXW3StringID)6000032;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM60 = (GXW3StringID)6000033;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM27 = (GXW3StringID)6000034;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM28 = (GXW3StringID)6000035;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM29 = (GXW3StringID)6000036;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM30 = (GXW3StringID)6000037;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM31 = (GXW3StringID)6000038;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM32 = (GXW3StringID)6000039;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM33 = (GXW3StringID)6000040;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM34 = (GXW3StringID)6000041;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM35 = (GXW3StringID)6000042;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM36 = (GXW3StringID)6000043;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM37 = (GXW3StringID)6000044;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM38 = (GXW3StringID)6000045;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM39 = (GXW3StringID)6000046;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM40 = (GXW3StringID)6000047;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM41 = (GXW3StringID)6000048;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM42 = (GXW3StringID)6000049;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM43 = (GXW3StringID)6000050;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM44 = (GXW3StringID)6000051;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM45 = (GXW3StringID)6000052;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM46 = (GXW3StringID)6000053;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM47 = (GXW3StringID)6000054;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM48 = (GXW3StringID)6000055;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM49 = (GXW3StringID)6000056;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM50 = (GXW3StringID)6000057;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM51 = (GXW3StringID)6000058;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM52 = (GXW3StringID)6000059;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM53 = (GXW3StringID)6000060;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM54 = (GXW3StringID)6000061;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM55 = (GXW3StringID)6000062;
        /// <summary>
        /// ITEM56 at 6000063 closes the TCTT run. The last rule checks out: 6000007 + 56 = 6000063.
        /// The run holds sixty constants covering every suffix from 1 to 60 once.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCTT_ITEM56 = (GXW3StringID)6000063;
        /// <summary>
        /// The TCRT run spans 6000064 to 6000073, ten constants, with the same out-of-order naming.
        /// ITEM9 follows ITEM2 at 6000066 and ITEM10 follows ITEM4 at 6000069, so ITEM3 is 6000067
        /// rather than 6000066.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM1 = (GXW3StringID)6000064;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM2 = (GXW3StringID)6000065;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM9 = (GXW3StringID)6000066;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM3 = (GXW3StringID)6000067;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM4 = (GXW3StringID)6000068;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM10 = (GXW3StringID)6000069;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM5 = (GXW3StringID)6000070;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM6 = (GXW3StringID)6000071;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM7 = (GXW3StringID)6000072;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_TCRT_ITEM8 = (GXW3StringID)6000073;
        /// <summary>
        /// The unprefixed INPUT_RANGE_ITEM1 to ITEM5 take 6000074 to 6000078 in suffix order, so
        /// value = 6000073 + n holds for all five. These share suffixes with the TCTT and TCRT runs
        /// but are different IDs. ITEM1 alone is 6000004, 6000064 or 6000074 depending on the
        /// prefix.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_ITEM1 = (GXW3StringID)6000074;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_ITEM2 = (GXW3StringID)6000075;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_ITEM3 = (GXW3StringID)6000076;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_ITEM4 = (GXW3StringID)6000077;
        public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE_ITEM5 = (GXW3StringID)6000078;
        /// <summary>
        /// The last two IDs, 6000079 and 6000080, are adjacent and differ in name only by the final
        /// C or F, which is the single thing separating them when one is chosen.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_PV_VALUE_FORMAT_C = (GXW3StringID)6000079;
        public const GXW3StringID IDS_INTELLISENSOR_PV_VALUE_FORMAT_F = (GXW3StringID)6000080;
    }
}
