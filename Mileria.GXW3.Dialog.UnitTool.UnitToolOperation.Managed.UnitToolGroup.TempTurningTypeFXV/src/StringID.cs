/*
 * Gives fixed numbers names as constants of the GXW3StringID enum from the string table library,
 * so dialog code can refer to an entry by name rather than by a bare integer. Each constant is an
 * integer literal cast to that enum. The constants sit in numeric blocks starting at 2000000,
 * 2001000, 2002000, 2003000, 2010000, 2020000, 2030000, 2040000, 3000000, 4000000 and 9000000, and
 * values rise by one inside each block. No two constants share a value. The class has no state and
 * no methods, so there is no call order to follow; because the members are const, code that uses
 * them gets the numbers built in at compile time and must be rebuilt when a value here changes.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// Internal, so only this assembly, or one granted access to its internals, can name these
    /// constants. Every member is const, so each is read through the class name and needs no
    /// instance. A const of an enum type is allowed here because casting an integer literal to an
    /// enum is a constant expression.
    /// </summary>
    internal class StringID
    {
        // 2000000 - 9999999
        public const GXW3StringID IDS_TEMPTURNING_FORM_TITLE = (GXW3StringID)2000000;
        public const GXW3StringID IDS_TEMPTURNING_TARGETUNIT = (GXW3StringID)2000001;
        public const GXW3StringID IDS_TEMPTURNING_PROT_STATUS = (GXW3StringID)2000002;
        public const GXW3StringID IDS_TEMPTURNING_MONITOR_MONITORING = (GXW3StringID)2000003;
        public const GXW3StringID IDS_TEMPTURNING_MONITOR_STOPPING = (GXW3StringID)2000004;
        /// <summary>
        /// Start and stop are 2000005 and 2000006. PROT_NOW and PROT_STOPPING, further down at
        /// 2000027 and 2000028, sit exactly 22 above them, but that offset only holds while neither
        /// pair is renumbered.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PROT_START = (GXW3StringID)2000005;
        public const GXW3StringID IDS_TEMPTURNING_PROT_STOP = (GXW3StringID)2000006;
        public const GXW3StringID IDS_TEMPTURNING_ERROR_ERRORCODE = (GXW3StringID)2000007;
        public const GXW3StringID IDS_TEMPTURNING_ERROR_DETAILDISP = (GXW3StringID)2000008;
        public const GXW3StringID IDS_TEMPTURNING_ERROR_CLEAR = (GXW3StringID)2000009;
        public const GXW3StringID IDS_TEMPTURNING_ALARM_ALARMCODE = (GXW3StringID)2000010;
        public const GXW3StringID IDS_TEMPTURNING_DATETIME = (GXW3StringID)2000011;
        public const GXW3StringID IDS_TEMPTURNING_BUFFERMEMORY = (GXW3StringID)2000012;
        public const GXW3StringID IDS_TEMPTURNING_IO_SIGNAL = (GXW3StringID)2000013;
        public const GXW3StringID IDS_TEMPTURNING_MONPARAM_ITEM = (GXW3StringID)2000014;
        public const GXW3StringID IDS_TEMPTURNING_MONPARAM_CHCT = (GXW3StringID)2000015;
        public const GXW3StringID IDS_TEMPTURNING_MONPARAM_COLOR = (GXW3StringID)2000016;
        public const GXW3StringID IDS_TEMPTURNING_MONPARAM_VALUE = (GXW3StringID)2000017;
        public const GXW3StringID IDS_TEMPTURNING_MONPARAM_CH = (GXW3StringID)2000018;
        /// <summary>
        /// The menu captions run from 2000019 to 2000026. OPTION and SENSOR come later at 2000029
        /// and 2000030, after the two PROT entries, so the menu captions do not form one continuous
        /// range.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MENU_FILE = (GXW3StringID)2000019;
        public const GXW3StringID IDS_TEMPTURNING_MENU_FILE_OPEN = (GXW3StringID)2000020;
        public const GXW3StringID IDS_TEMPTURNING_MENU_FILE_SAVE = (GXW3StringID)2000021;
        public const GXW3StringID IDS_TEMPTURNING_MENU_FILE_CLOSE = (GXW3StringID)2000022;
		public const GXW3StringID IDS_TEMPTURNING_MENU_SETTING = (GXW3StringID)2000023;
		public const GXW3StringID IDS_TEMPTURNING_MENU_SETTING_MONSETTING = (GXW3StringID)2000024;
		public const GXW3StringID IDS_TEMPTURNING_MENU_SETTING_MONREGIST = (GXW3StringID)2000025;
		public const GXW3StringID IDS_TEMPTURNING_MENU_OPERATION = (GXW3StringID)2000026;
		public const GXW3StringID IDS_TEMPTURNING_PROT_NOW = (GXW3StringID)2000027;
        public const GXW3StringID IDS_TEMPTURNING_PROT_STOPPING = (GXW3StringID)2000028;
        public const GXW3StringID IDS_TEMPTURNING_MENU_OPTION = (GXW3StringID)2000029;
        public const GXW3StringID IDS_TEMPTURNING_MENU_SENSOR = (GXW3StringID)2000030;
        /// <summary>
        /// OK and Cancel are 2000031 and 2000032 in the general block. The close caption of the
        /// error display block is a separate constant at 2010006.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_OK = (GXW3StringID)2000031;
        public const GXW3StringID IDS_TEMPTURNING_CANCEL = (GXW3StringID)2000032;
        /// <summary>
        /// NONERROR at 2000033 is apart from the error code, detail and clear entries at 2000007 to
        /// 2000009. It cannot be reached by stepping from those values.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERROR_NONERROR = (GXW3StringID)2000033;
        public const GXW3StringID IDS_TEMPTURNING_ALARM_SETTING = (GXW3StringID)2000034;
        /// <summary>
        /// This communication error entry lives in the general 2000000 block at 2000035, not in the
        /// 3000000 error blocks further down.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_COMOPEN = (GXW3StringID)2000035;
        public const GXW3StringID IDS_TEMPTURNING_UNIT_CHANGE_ERROR = (GXW3StringID)2000036;
        public const GXW3StringID IDS_TEMPTURNING_TRACE_CLEAR = (GXW3StringID)2000037;

        public const GXW3StringID IDS_TEMPTURNING_CSV_READ_MESSAGE = (GXW3StringID)2000038;
        /// <summary>
        /// The temperature unit entries are split: C and F are 2000039 and 2000040, TIMES is
        /// 2000043 and MV is 2000045. FILE_OPEN, FILE_SAVE and TEMP_GUIDANCE fill the values
        /// between them, so the unit entries are not one consecutive run.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TEMP_ENG_UNIT_C = (GXW3StringID)2000039;
        public const GXW3StringID IDS_TEMPTURNING_TEMP_ENG_UNIT_F = (GXW3StringID)2000040;

        /// <summary>
        /// FILE_OPEN and FILE_SAVE at 2000041 and 2000042 are distinct constants from
        /// MENU_FILE_OPEN and MENU_FILE_SAVE at 2000020 and 2000021, even though the names overlap.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_FILE_OPEN = (GXW3StringID)2000041;
        public const GXW3StringID IDS_TEMPTURNING_FILE_SAVE = (GXW3StringID)2000042;
        public const GXW3StringID IDS_TEMPTURNING_TEMP_ENG_UNIT_TIMES = (GXW3StringID)2000043;
        public const GXW3StringID IDS_TEMPTURNING_TEMP_GUIDANCE = (GXW3StringID)2000044;
        public const GXW3StringID IDS_TEMPTURNING_TEMP_ENG_UNIT_MV = (GXW3StringID)2000045;

        /// <summary>
        /// The context menu entries take 2000046 to 2000051. ON_VIEW and OFF_VIEW come last, right
        /// after VIEW_CONTROL at 2000049.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_CONTEXTMENU_MONREGIST = (GXW3StringID)2000046;
        public const GXW3StringID IDS_TEMPTURNING_CONTEXTMENU_DELETE = (GXW3StringID)2000047;

        public const GXW3StringID IDS_TEMPTURNING_CONTEXTMENU_COLOR_CHANGE = (GXW3StringID)2000048;
        public const GXW3StringID IDS_TEMPTURNING_CONTEXTMENU_VIEW_CONTROL = (GXW3StringID)2000049;
        public const GXW3StringID IDS_TEMPTURNING_CONTEXTMENU_ON_VIEW = (GXW3StringID)2000050;
        public const GXW3StringID IDS_TEMPTURNING_CONTEXTMENU_OFF_VIEW = (GXW3StringID)2000051;


        // 共通コンボ系 2001000 -2001999
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_ON_OFF = (GXW3StringID)2001000;
        /// <summary>
        /// Each 0_, 1_, 2_ group has its own base value. For this triple the prefix number plus
        /// 2001001 gives the value; for example, 2_FAST is 2001001 + 2 = 2001003.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_SLOW = (GXW3StringID)2001001;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_NORMAL = (GXW3StringID)2001002;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_2_FAST = (GXW3StringID)2001003;
        /// <summary>
        /// 0_OFF and 1_ON at 2001004 and 2001005 are separate from ON_OFF at 2001000. They are also
        /// separate from 0_ENABLE_FALSE and 1_ENABLE_TRUE at 2001030 and 2001031, so each on/off
        /// style list starts from a different base.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_OFF = (GXW3StringID)2001004;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_ON = (GXW3StringID)2001005;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_NORMAL_MODE = (GXW3StringID)2001006;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_HIGH_RESPONSE_MODE = (GXW3StringID)2001007;
        /// <summary>
        /// COMBO_0 to COMBO_4 take 2001008 to 2001012, but COMBO_5 is 2001024, not 2001013. Adding
        /// an index to COMBO_0 gives the right constant only for indexes 0 to 4.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0 = (GXW3StringID)2001008;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1 = (GXW3StringID)2001009;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_2 = (GXW3StringID)2001010;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_3 = (GXW3StringID)2001011;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_4 = (GXW3StringID)2001012;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_SETTING = (GXW3StringID)2001013;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_MOVE = (GXW3StringID)2001014;
        /// <summary>
        /// The turning list has two 0_ entries, STOP at 2001015 and FINISH at 2001016, then
        /// 1_TURNING_NOW at 2001017. Here the prefix is not the offset from 2001015: 1_TURNING_NOW
        /// is 2001015 + 2.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_TURNING_STOP = (GXW3StringID)2001015;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_TURNING_FINISH = (GXW3StringID)2001016;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_TURNING_NOW = (GXW3StringID)2001017;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_FEEDFORWARD_STOP = (GXW3StringID)2001018;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_FEEDFORWARD_START = (GXW3StringID)2001019;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_AUTOMAN_AUTO = (GXW3StringID)2001020;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_AUTOMAN_MAN = (GXW3StringID)2001021;
        /// <summary>
        /// SETTING_COMMAND and MOVE_COMMAND at 2001022 and 2001023 are their own pair. They are not
        /// the same values as 0_SETTING and 1_MOVE at 2001013 and 2001014.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_SETTING_COMMAND = (GXW3StringID)2001022;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_MOVE_COMMAND = (GXW3StringID)2001023;
        /// <summary>
        /// COMBO_5 resumes at 2001024, after the prefixed pairs that took 2001013 to 2001023. The
        /// run ends with COMBO_10 at 2001029.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_5 = (GXW3StringID)2001024;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_6 = (GXW3StringID)2001025;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_7 = (GXW3StringID)2001026;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_8 = (GXW3StringID)2001027;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_9 = (GXW3StringID)2001028;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_10 = (GXW3StringID)2001029;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_ENABLE_FALSE = (GXW3StringID)2001030;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_ENABLE_TRUE = (GXW3StringID)2001031;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_NOT_AUTO = (GXW3StringID)2001032;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_AUTO_SETTING = (GXW3StringID)2001033;

        //共通コンボ系 CH2001000 -2001999
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COL_HEADER_NAME = (GXW3StringID)2001034;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COL_HEADER_VALUE = (GXW3StringID)2001035;

        // 温度調節器PARAM 2002000 - 2002999
        public const GXW3StringID IDS_TEMPTURNING_PARAM_PARENT = (GXW3StringID)2002000;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TEMP_MEASURE = (GXW3StringID)2002001;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TARGET_VALUE = (GXW3StringID)2002002;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TARGET_VALUE_MONITOR = (GXW3StringID)2002003;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_INTEGRATION_TIME = (GXW3StringID)2002004;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_DERIVATIVE_TIME = (GXW3StringID)2002005;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ADJUST_SENSITIVITY = (GXW3StringID)2002006;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TEMP_COMP_FLG = (GXW3StringID)2002007;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_UPPER_LIMITER = (GXW3StringID)2002008;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_LOWER_LIMITER = (GXW3StringID)2002009;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_SET_LIMITER_RISE = (GXW3StringID)2002010;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_SET_LIMITER_DOWN = (GXW3StringID)2002011;
        /// <summary>
        /// The four alarm set values are consecutive from 2002012 to 2002015. ALARM_SETVAL1 plus n
        /// minus 1 gives the constant for alarm n when n is 1 to 4; for example, alarm 3 is 2002012
        /// + 2 = 2002014.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ALARM_SETVAL1 = (GXW3StringID)2002012;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ALARM_SETVAL2 = (GXW3StringID)2002013;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ALARM_SETVAL3 = (GXW3StringID)2002014;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ALARM_SETVAL4 = (GXW3StringID)2002015;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ALARM_DEAD_ZONE = (GXW3StringID)2002016;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ALARM_DELAY_TIMES = (GXW3StringID)2002017;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TEMP_RISE_RANGE = (GXW3StringID)2002018;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TEMP_RISE_SOAK = (GXW3StringID)2002019;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TEMP_RISE_FLAG = (GXW3StringID)2002020;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_AT_BIAS = (GXW3StringID)2002021;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_AT_MODE = (GXW3StringID)2002022;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_AT_ERROR_TIME = (GXW3StringID)2002023;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_AT_PID_BACKUP = (GXW3StringID)2002024;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_OVER_SHOOT_STRENGTH = (GXW3StringID)2002025;
        /// <summary>
        /// PROPORTIONALBAND at 2002026 is a different value from the separate heat and cool
        /// proportional band entries at 2002065 and 2002066.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PARAM_PROPORTIONALBAND = (GXW3StringID)2002026;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_OPERATION_AMOUNT = (GXW3StringID)2002027;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_MAN_OUTPUT = (GXW3StringID)2002028;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_MANUAL_RESEET = (GXW3StringID)2002029;
        /// <summary>
        /// CONTROL_CYCLE and MAN_MODE_FLG lack the PARAM_ part of the name but still take the next
        /// values in this block, 2002030 and 2002031.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_CYCLE = (GXW3StringID)2002030;
        public const GXW3StringID IDS_TEMPTURNING_MAN_MODE_FLG = (GXW3StringID)2002031;

        /// <summary>
        /// CONTROL_PARAM at 2002032 is followed by the ten CATEGORY entries from 2002033 to
        /// 2002042.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_PARAM = (GXW3StringID)2002032;
        public const GXW3StringID IDS_TEMPTURNING_CATEGORY_CONTROL_PARAM = (GXW3StringID)2002033;
        public const GXW3StringID IDS_TEMPTURNING_CATEGORY_INPUT_SIGNAL = (GXW3StringID)2002034;
        public const GXW3StringID IDS_TEMPTURNING_CATEGORY_LIMITER = (GXW3StringID)2002035;
        public const GXW3StringID IDS_TEMPTURNING_CATEGORY_ALARM = (GXW3StringID)2002036;
        public const GXW3StringID IDS_TEMPTURNING_CATEGORY_ROOP_DIRECT = (GXW3StringID)2002037;
        public const GXW3StringID IDS_TEMPTURNING_CATEGORY_RISE_TEMP = (GXW3StringID)2002038;
        public const GXW3StringID IDS_TEMPTURNING_CATEGORY_RISE_TEMP_SAME = (GXW3StringID)2002039;
        public const GXW3StringID IDS_TEMPTURNING_CATEGORY_AUTO_TURNING = (GXW3StringID)2002040;
        public const GXW3StringID IDS_TEMPTURNING_CATEGORY_DISTURB_SUPPRESSION = (GXW3StringID)2002041;
        public const GXW3StringID IDS_TEMPTURNING_CATEGORY_OVER_SHOOT = (GXW3StringID)2002042;
        /// <summary>
        /// The single transistor output flag and delay take 2002043 and 2002044. The heat, cool,
        /// open and close variants further down use their own values from 2002061.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_OUTPUT_FLG = (GXW3StringID)2002043;
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_OUTPUT_DELAY = (GXW3StringID)2002044;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_UPPER_OUTPUT_LIMITER = (GXW3StringID)2002045;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_LOWER_OUTPUT_LIMITER = (GXW3StringID)2002046;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_OUT_CHANGE_LIMITER = (GXW3StringID)2002047;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ROOP_DISCONNECT_TIME = (GXW3StringID)2002048;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ROOP_DISCONNECT_DEAD_BAND = (GXW3StringID)2002049;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_SIMULTANEOUS_RISE = (GXW3StringID)2002050;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_AT_ROOP_DICONECT = (GXW3StringID)2002051;
        /// <summary>
        /// The feed forward entries take 2002052 to 2002056. The two ready flags come later at
        /// 2002059 and 2002060, after the noise and return entries, so feed forward items are not
        /// one run.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD = (GXW3StringID)2002052;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD_TURNING = (GXW3StringID)2002053;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD_CHANGE_FLG = (GXW3StringID)2002054;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD_TURNING_STATE = (GXW3StringID)2002055;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD_TURNING_ERR_FLG = (GXW3StringID)2002056;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_NOISE_JUDGE_POSITION = (GXW3StringID)2002057;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TARGET_VAL_RETURNTURN = (GXW3StringID)2002058;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD_READY_FLG = (GXW3StringID)2002059;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD_FORCE_READY_FLG = (GXW3StringID)2002060;

        //温度調節器PARAM i400
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_HEAT_OUTPUT_FLG = (GXW3StringID)2002061;
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_HEAT_OUTPUT_DELAY = (GXW3StringID)2002062;
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_COOL_OUTPUT_FLG = (GXW3StringID)2002063;
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_COOL_OUTPUT_DELAY = (GXW3StringID)2002064;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_HEAT_PROPORTIONALBAND = (GXW3StringID)2002065;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_COOL_PROPORTIONALBAND = (GXW3StringID)2002066;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_HEAT_OPERATION_AMOUNT = (GXW3StringID)2002067;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_COOL_OPERATION_AMOUNT = (GXW3StringID)2002068;
        /// <summary>
        /// The heat and cool control cycles at 2002069 and 2002070 are separate constants from
        /// CONTROL_CYCLE at 2002030.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_HEAT_CONTROL_CYCLE = (GXW3StringID)2002069;
        public const GXW3StringID IDS_TEMPTURNING_COOL_CONTROL_CYCLE = (GXW3StringID)2002070;
        /// <summary>
        /// The open and close transistor pairs follow the same flag-then-delay order as the heat
        /// and cool pairs, from 2002071 to 2002074.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_OPEN_OUTPUT_FLG = (GXW3StringID)2002071;
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_OPEN_OUTPUT_DELAY = (GXW3StringID)2002072;
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_CLOSE_OUTPUT_FLG = (GXW3StringID)2002073;
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_CLOSE_OUTPUT_DELAY = (GXW3StringID)2002074;

        // 温度調節器指令項目 2003000 - 2003999
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER = (GXW3StringID)2003000;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_MOVE_MODE = (GXW3StringID)2003001;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_AUTO_TURNING = (GXW3StringID)2003002;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_PID_CONTROL = (GXW3StringID)2003003;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_SET_BACKUP = (GXW3StringID)2003004;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_DEFAULTSETREGIST = (GXW3StringID)2003005;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_FEED_FORWARD = (GXW3StringID)2003006;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_AUTO_MAN = (GXW3StringID)2003007;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_AT_STATUS = (GXW3StringID)2003008;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_ALARM_FLAG = (GXW3StringID)2003009;

        // 温度調節器状態項目 2003010 - 2003029
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_STATUS_MOVE_MODE = (GXW3StringID)2003010;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_STATUS_AUTO_TURNING = (GXW3StringID)2003011;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_STATUS_SET_BACKUP = (GXW3StringID)2003012;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_STATUS_DEFAULTSETREGIST = (GXW3StringID)2003013;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_STATUS_FEED_FORWARD = (GXW3StringID)2003014;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_STATUS_AUTO_MAN = (GXW3StringID)2003015;

        //エラー参照Form系 2010000 -2010999
        public const GXW3StringID IDS_ERRDISP_FORM_TITLE = (GXW3StringID)2010000;
        public const GXW3StringID IDS_ERRDISP_ERROR = (GXW3StringID)2010001;
        public const GXW3StringID IDS_ERRDISP_CODE = (GXW3StringID)2010002;
        public const GXW3StringID IDS_ERRDISP_CONTENTS = (GXW3StringID)2010003;
        public const GXW3StringID IDS_ERRDISP_DESCRIPTION = (GXW3StringID)2010004;
        public const GXW3StringID IDS_ERRDISP_ALARM = (GXW3StringID)2010005;
        public const GXW3StringID IDS_ERRDISP_CLOSE = (GXW3StringID)2010006;

        // モニタ設定ダイアログ系 2020000 -2020999
        public const GXW3StringID IDS_MONDLGSETTING_FORM_TITLE = (GXW3StringID)2020000;
        public const GXW3StringID IDS_MONDLGSETTING_VERTICAL_AXIS_SETTING = (GXW3StringID)2020001;
        public const GXW3StringID IDS_MONDLGSETTING_CROSS_AXIS_SETTING = (GXW3StringID)2020002;
        public const GXW3StringID IDS_MONDLGSETTING_SCALE_INTERVAL = (GXW3StringID)2020003;
        public const GXW3StringID IDS_MONDLGSETTING_LOGGING_SETTING = (GXW3StringID)2020004;
        public const GXW3StringID IDS_MONDLGSETTING_LOGGING_INTERVAL = (GXW3StringID)2020005;
        public const GXW3StringID IDS_MONDLGSETTING_SECOND = (GXW3StringID)2020006;
        /// <summary>
        /// The four input error entries take 2020007 to 2020010 and directly follow the SECOND
        /// label at 2020006.
        /// </summary>
        public const GXW3StringID IDS_MONDLGSETTING_INPUT_ERR_VARTICAL = (GXW3StringID)2020007;
        public const GXW3StringID IDS_MONDLGSETTING_INPUT_ERR_TIME_AXIS = (GXW3StringID)2020008;
        public const GXW3StringID IDS_MONDLGSETTING_INPUT_ERR_LOGGING = (GXW3StringID)2020009;
        public const GXW3StringID IDS_MONDLGSETTING_INPUT_ERR_UPPER_LOWER = (GXW3StringID)2020010;

        //モニタ項目登録系 2030000 - 2030999
        public const GXW3StringID IDS_MONREGIST_FORM_TITLE = (GXW3StringID)2030000;
        public const GXW3StringID IDS_MONREGIST_PARAM = (GXW3StringID)2030001;
        public const GXW3StringID IDS_MONREGIST_PARAM_CH = (GXW3StringID)2030002;
		public const GXW3StringID IDS_MONREGIST_PARAM_CT = (GXW3StringID)2030003;
		public const GXW3StringID IDS_MONREGIST_PARAM_ADD = (GXW3StringID)2030004;
		public const GXW3StringID IDS_MONREGIST_PARAM_DISP = (GXW3StringID)2030005;
		public const GXW3StringID IDS_MONREGIST_PARAM_CHECK = (GXW3StringID)2030006;
        /// <summary>
        /// R, W and RW are consecutive at 2030007, 2030008 and 2030009. PARAM_R plus 0, 1 or 2
        /// therefore gives the three access entries.
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_PARAM_R = (GXW3StringID)2030007;
        public const GXW3StringID IDS_MONREGIST_PARAM_W = (GXW3StringID)2030008;
        public const GXW3StringID IDS_MONREGIST_PARAM_RW = (GXW3StringID)2030009;
        public const GXW3StringID IDS_MONREGIST_MESSAGE_ADD_ERR = (GXW3StringID)2030010;
        public const GXW3StringID IDS_MONREGIST_INPUT_VAL_ERR = (GXW3StringID)2030011;
        public const GXW3StringID IDS_MONREGIST_CH_COMMON = (GXW3StringID)2030012;

        // CSV対応
        public const GXW3StringID IDS_CSV_HEADER_BASIC = (GXW3StringID)2040001;
        public const GXW3StringID IDS_CSV_HEADER_APPEND1 = (GXW3StringID)2040002;
        public const GXW3StringID IDS_CSV_HEADER_APPEND2 = (GXW3StringID)2040003;
        public const GXW3StringID IDS_CSV_HEADER_TRACE = (GXW3StringID)2040004;

        /// <summary>
        /// The title entries continue from 2040005 to 2040015 across the blank line. A new CSV
        /// entry would take 2040016.
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE_UNITNAME = (GXW3StringID)2040005; 
        public const GXW3StringID IDS_CSV_TITLE_MONITOR = (GXW3StringID)2040006; 
        public const GXW3StringID IDS_CSV_TITLE_COLOR = (GXW3StringID)2040007; 
        public const GXW3StringID IDS_CSV_TITLE_VISIBLE = (GXW3StringID)2040008;

        public const GXW3StringID IDS_CSV_TITLE_DATETIME = (GXW3StringID)2040009; 
        public const GXW3StringID IDS_CSV_TITLE_CH = (GXW3StringID)2040010; 
        public const GXW3StringID IDS_CSV_TITLE_INPUT_RANGE = (GXW3StringID)2040011; 
        public const GXW3StringID IDS_CSV_TITLE_CONTROL_MODE = (GXW3StringID)2040012;
        public const GXW3StringID IDS_CSV_TITLE_CONTROL_CYCLE = (GXW3StringID)2040013; 
        public const GXW3StringID IDS_CSV_TITLE_INTERVAL_MODE = (GXW3StringID)2040014; 
        public const GXW3StringID IDS_CSV_TITLE_ALARM_MODE = (GXW3StringID)2040015;

        // 温度調節器エラー系(子ユニット通信不可系) 3000000 -3999999
        public const GXW3StringID IDS_TEMPTURNING_ERR_UNITMISSMATCH = (GXW3StringID)3000000;
        
        // 温度調節器エラー系(OP→PV不可系)
        public const GXW3StringID IDS_TEMPTURNING_UNKNOWN_DZ_MESSAGE = (GXW3StringID)3000001;
        public const GXW3StringID IDS_TEMPTURNING_ERR_CHANGESETTING_MODE = (GXW3StringID)3000002;
        public const GXW3StringID IDS_TEMPTURNING_INVALID_INPUT_VALUE_MESSAGE = (GXW3StringID)3000003;
        public const GXW3StringID IDS_TEMPTURNING_COMPESATION_ERR = (GXW3StringID)3000004;
        public const GXW3StringID IDS_TEMPTURNING_COMPENSATION_NOT_COMP_MESSAGE = (GXW3StringID)3000005;
        public const GXW3StringID IDS_TEMPTURNING_OFFSET_ERR = (GXW3StringID)3000006;
        public const GXW3StringID IDS_TEMPTURNING_OFFSET_SETTING_NOT_COMP_MESSAGE = (GXW3StringID)3000007;
        public const GXW3StringID IDS_TEMPTURNING_GAIN_ERR = (GXW3StringID)3000008;
        public const GXW3StringID IDS_TEMPTURNING_GAIN_SETTING_NOT_COMP_MESSAGE = (GXW3StringID)3000009;
        public const GXW3StringID IDS_TEMPTURNING_FIX_NOT_COMP_MESSAGE = (GXW3StringID)3000010;
        public const GXW3StringID IDS_TEMPTURNING_REGIST_NOT_COMP_MESSAGE = (GXW3StringID)3000011;
        public const GXW3StringID IDS_TEMPTURNING_TO_OPE_MODE_NOT_COMP_MESSAGE = (GXW3StringID)3000012;
        
        // 温度調節器エラー系(プロトコル実行関連系)
        public const GXW3StringID IDS_TEMPTURNING_ERR_MEMORY_NEW = (GXW3StringID)3000013;
        public const GXW3StringID IDS_TEMPTURNING_ERR_NON_TRACE_SAVE_DATA = (GXW3StringID)3000014;
        public const GXW3StringID IDS_TEMPTURNING_ERR_RESET_MESSAGE = (GXW3StringID)3000015;
        public const GXW3StringID IDS_TEMPTURNING_CLEAR_ERR_COMP_MESSAGE = (GXW3StringID)3000016;
        public const GXW3StringID IDS_TEMPTURNING_ERR_NON_TRACE_DATA = (GXW3StringID)3000017;
        public const GXW3StringID IDS_TEMPTURNING_ERR_MAX_TRACE_DATA = (GXW3StringID)3000018;
        public const GXW3StringID IDS_TEMPTURNING_ERR_NOT_SUPPRT_UNIT = (GXW3StringID)3000019;


        // profileメッセージ
        public const GXW3StringID IDS_TEMPTURNING_PROFILE_INPUT_RANGE_SETTINGS = (GXW3StringID)4000000;
        public const GXW3StringID IDS_TEMPTURNING_PROFILE_UPPER_LIMIT_SETTING_LIMITER = (GXW3StringID)4000001;
        public const GXW3StringID IDS_TEMPTURNING_PROFILE_LOWER_LIMIT_SETTING_LIMITER = (GXW3StringID)4000002;
        
        // PMCOMMON系
        public const GXW3StringID IDS_PMCOMMON_FONTSIZE = (GXW3StringID)9000000;
    }
}
