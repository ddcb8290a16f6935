using System;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// Holds constant identifiers only, with no behaviour. Each value is cast from an integer to
    /// GXW3StringID, and that integer is the value the identifier carries wherever it is used. The
    /// values fall into separate blocks: 2000000 for main-form texts, 2001000 for combo items,
    /// 2002000 for tuning parameters, 2003000 for commands, 2010000 for the error dialog, 2020000
    /// for monitoring settings, 2030000 for item registration, 2040000 for CSV headers, 3000000 for
    /// dialog messages and 4000000 for profile texts. New entries should go in the matching block.
    /// Because these are const fields, the compiler copies each value into every place that uses
    /// it.
    /// </summary>
    internal class StringID
    {
        /// <summary>
        /// Temperature Turning
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_FORM_TITLE = (GXW3StringID)2000000;
        /// <summary>
        /// Unit to Be Controlled
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TARGETUNIT = (GXW3StringID)2000001;
        /// <summary>
        /// Protection:
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PROT_STATUS = (GXW3StringID)2000002;
        /// <summary>
        /// Monitoring
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MONITOR_MONITORING = (GXW3StringID)2000003;
        /// <summary>
        /// Stopping
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MONITOR_STOPPING = (GXW3StringID)2000004;
        /// <summary>
        /// Start
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PROT_START = (GXW3StringID)2000005;
        /// <summary>
        /// Stop
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PROT_STOP = (GXW3StringID)2000006;
        /// <summary>
        /// Error Code
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERROR_ERRORCODE = (GXW3StringID)2000007;
        /// <summary>
        /// View
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERROR_DETAILDISP = (GXW3StringID)2000008;
        /// <summary>
        /// Clear
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERROR_CLEAR = (GXW3StringID)2000009;
        /// <summary>
        /// Alarm Code
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ALARM_ALARMCODE = (GXW3StringID)2000010;
        /// <summary>
        /// Date, Time
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_DATETIME = (GXW3StringID)2000011;
        /// <summary>
        /// Buffer Memory
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_BUFFERMEMORY = (GXW3StringID)2000012;
        /// <summary>
        /// I/O Signal
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_IO_SIGNAL = (GXW3StringID)2000013;
        /// <summary>
        /// Monitoring Items
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MONPARAM_ITEM = (GXW3StringID)2000014;
        /// <summary>
        /// CH/CT
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MONPARAM_CHCT = (GXW3StringID)2000015;
        /// <summary>
        /// Color
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MONPARAM_COLOR = (GXW3StringID)2000016;
        /// <summary>
        /// Value
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MONPARAM_VALUE = (GXW3StringID)2000017;
        /// <summary>
        /// Temperature
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MONPARAM_CH = (GXW3StringID)2000018;
        /// <summary>
        /// File
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MENU_FILE = (GXW3StringID)2000019;
        /// <summary>
        /// Open
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MENU_FILE_OPEN = (GXW3StringID)2000020;
        /// <summary>
        /// Save
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MENU_FILE_SAVE = (GXW3StringID)2000021;
        /// <summary>
        /// Close
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MENU_FILE_CLOSE = (GXW3StringID)2000022;
        /// <summary>
        /// Setting
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MENU_SETTING = (GXW3StringID)2000023;
        /// <summary>
        /// Monitoring Setting
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MENU_SETTING_MONSETTING = (GXW3StringID)2000024;
        /// <summary>
        /// Monitoring Item Registration
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MENU_SETTING_MONREGIST = (GXW3StringID)2000025;
        //!<!--! External processing start -->
        /// <summary>
        /// Operation
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MENU_OPERATION = (GXW3StringID)2000026;
        //!<!--! External processing end -->
        /// <summary>
        /// Present
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PROT_NOW = (GXW3StringID)2000027;
        /// <summary>
        /// Stopping
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PROT_STOPPING = (GXW3StringID)2000028;
        /// <summary>
        /// Option
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MENU_OPTION = (GXW3StringID)2000029;
        /// <summary>
        /// Sensor
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_MENU_SENSOR = (GXW3StringID)2000030;
        /// <summary>
        /// OK
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_OK = (GXW3StringID)2000031;
        /// <summary>
        /// Cancel
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_CANCEL = (GXW3StringID)2000032;
        /// <summary>
        /// No Error
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERROR_NONERROR = (GXW3StringID)2000033;
        /// <summary>
        /// Alarm Setting
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ALARM_SETTING = (GXW3StringID)2000034;
        /// <summary>
        /// COM Open Failed
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_COMOPEN = (GXW3StringID)2000035;
        /// <summary>
        /// Unit change failed.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_UNIT_CHANGE_ERROR = (GXW3StringID)2000036;
        //!<!--! Support for butt file  start -->
        /// <summary>
        /// Clear
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TRACE_CLEAR = (GXW3StringID)2000037;
        /// <summary>
        /// Would you like to load this file?
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_CSV_READ_MESSAGE = (GXW3StringID)2000038;
        //!<!--! Support for butt file  end -->
        //!<!--! Support for temperature unit  start -->
        /// <summary>
        /// Temperature Unit
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TEMP_ENG_UNIT_C = (GXW3StringID)2000039;
        /// <summary>
        /// Temperature Unit
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TEMP_ENG_UNIT_F = (GXW3StringID)2000040;
        /// <summary>
        /// Load
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_FILE_OPEN = (GXW3StringID)2000041;
        /// <summary>
        /// Save
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_FILE_SAVE = (GXW3StringID)2000042;
        //!<!--! Support for temperature unit  end -->
        //!<!--! Support for temperature unit  start -->
        /// <summary>
        /// °C
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TEMP_ENG_UNIT_TIMES = (GXW3StringID)2000043;
        //!<!--! Support for temperature unit  end -->
        //!<!--! Show the Guidance of Temperature Turning  start -->
        /// <summary>
        /// Guidance of Temperature Turning
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TEMP_GUIDANCE = (GXW3StringID)2000044;
        //!<!--! Show the Guidance of Temperature Turning  end -->

        public const GXW3StringID IDS_TEMPTURNING_CONTEXTMENU_MONREGIST = (GXW3StringID)2000046;
        /// <summary>
        /// The context-menu identifiers run 2000046 to 2000051 without gaps. They continue after
        /// 2000046, so 2000045 is not assigned anywhere in this class.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_CONTEXTMENU_DELETE = (GXW3StringID)2000047;
        public const GXW3StringID IDS_TEMPTURNING_CONTEXTMENU_COLOR_CHANGE = (GXW3StringID)2000048;
        public const GXW3StringID IDS_TEMPTURNING_CONTEXTMENU_VIEW_CONTROL = (GXW3StringID)2000049;
        public const GXW3StringID IDS_TEMPTURNING_CONTEXTMENU_ON_VIEW = (GXW3StringID)2000050;
        public const GXW3StringID IDS_TEMPTURNING_CONTEXTMENU_OFF_VIEW = (GXW3StringID)2000051;

        #region "Common Combo Select Item"
        // Combo 共通
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_ON_OFF = (GXW3StringID)2001000;
        /// <summary>
        /// Combo items start a new block at 2001000, which leaves room for the main-form block to
        /// grow below it. These values rise by one each, in the same order as they are declared.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_SLOW = (GXW3StringID)2001001;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_NORMAL = (GXW3StringID)2001002;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_2_FAST = (GXW3StringID)2001003;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_OFF = (GXW3StringID)2001004;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_ON = (GXW3StringID)2001005;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_NORMAL_MODE = (GXW3StringID)2001006;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_HIGH_RESPONSE_MODE = (GXW3StringID)2001007;
        /// <summary>
        /// The plain numbered combo items are split into two runs. COMBO_0 to COMBO_4 use 2001008
        /// to 2001012, and COMBO_5 to COMBO_10 follow later at 2001024 to 2001029. Their numeric
        /// values therefore do not follow the number in the name, so code must not work out one
        /// from another.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0 = (GXW3StringID)2001008;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1 = (GXW3StringID)2001009;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_2 = (GXW3StringID)2001010;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_3 = (GXW3StringID)2001011;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_4 = (GXW3StringID)2001012;

        // Protection On/Off
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_SETTING = (GXW3StringID)2001013;
        /// <summary>
        /// This run continues the same combo block without a gap from 2001012. The comment above it
        /// groups these entries but does not start a new range.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_MOVE = (GXW3StringID)2001014;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_TURNING_STOP = (GXW3StringID)2001015;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_TURNING_FINISH = (GXW3StringID)2001016;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_TURNING_NOW = (GXW3StringID)2001017;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_FEEDFORWARD_STOP = (GXW3StringID)2001018;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_FEEDFORWARD_START = (GXW3StringID)2001019;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_AUTOMAN_AUTO = (GXW3StringID)2001020;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_AUTOMAN_MAN = (GXW3StringID)2001021;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_SETTING_COMMAND = (GXW3StringID)2001022;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_MOVE_COMMAND = (GXW3StringID)2001023;
        /// <summary>
        /// COMBO_5 is 2001024, not 2001013. The entries between them were added first, so COMBO_n +
        /// 1 does not give the next identifier here.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_5 = (GXW3StringID)2001024;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_6 = (GXW3StringID)2001025;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_7 = (GXW3StringID)2001026;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_8 = (GXW3StringID)2001027;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_9 = (GXW3StringID)2001028;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_10 = (GXW3StringID)2001029;
        /// <summary>
        /// These are the last combo entries, ending at 2001033. The column headers after the region
        /// continue the same sequence at 2001034.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_ENABLE_FALSE = (GXW3StringID)2001030;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_ENABLE_TRUE = (GXW3StringID)2001031;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_0_NOT_AUTO = (GXW3StringID)2001032;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COMBO_1_AUTO_SETTING = (GXW3StringID)2001033;
        #endregion //"Combo Select Item"

        /// <summary>
        /// These share the combo block's numbering even though they sit outside its region. A new
        /// combo item placed after 2001033 would collide with these values.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COL_HEADER_NAME = (GXW3StringID)2001034;
        public const GXW3StringID IDS_TEMPTURNING_COMMON_COL_HEADER_VALUE = (GXW3StringID)2001035;

        #region "Temperature turning parameters"
        /// <summary>
        /// Tuning parameters start their own block at 2002000 and run without gaps up to 2002074,
        /// across every group marker below.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PARAM_PARENT = (GXW3StringID)2002000;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TEMP_MEASURE = (GXW3StringID)2002001;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TARGET_VALUE = (GXW3StringID)2002002;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TARGET_VALUE_MONITOR = (GXW3StringID)2002003;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_INTEGRATION_TIME = (GXW3StringID)2002004;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_DERIVATIVE_TIME = (GXW3StringID)2002005;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ADJUST_SENSITIVITY = (GXW3StringID)2002006;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TEMP_COMP_FLG = (GXW3StringID)2002007;

        //!<!--! External processing start --> 
        public const GXW3StringID IDS_TEMPTURNING_PARAM_UPPER_LIMITER = (GXW3StringID)2002008;
        /// <summary>
        /// This continues straight on from 2002007. The marker above it groups the entries but does
        /// not reset the count.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PARAM_LOWER_LIMITER = (GXW3StringID)2002009;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_SET_LIMITER_RISE = (GXW3StringID)2002010;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_SET_LIMITER_DOWN = (GXW3StringID)2002011;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ALARM_SETVAL1 = (GXW3StringID)2002012;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ALARM_SETVAL2 = (GXW3StringID)2002013;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ALARM_SETVAL3 = (GXW3StringID)2002014;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ALARM_SETVAL4 = (GXW3StringID)2002015;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ALARM_DEAD_ZONE = (GXW3StringID)2002016;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ALARM_DELAY_TIMES = (GXW3StringID)2002017;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TEMP_RISE_RANGE = (GXW3StringID)2002018;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TEMP_RISE_SOAK = (GXW3StringID)2002019;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TEMP_RISE_FLAG = (GXW3StringID)2002020;
        /// <summary>
        /// The AT_ entries continue the same parameter sequence, from 2002021 to 2002024.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PARAM_AT_BIAS = (GXW3StringID)2002021;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_AT_MODE = (GXW3StringID)2002022;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_AT_ERROR_TIME = (GXW3StringID)2002023;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_AT_PID_BACKUP = (GXW3StringID)2002024;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_OVER_SHOOT_STRENGTH = (GXW3StringID)2002025;
        //!<!--! External processing End --> 
        //!<!--! Support for manipulated variable restrictions  start --> 
        public const GXW3StringID IDS_TEMPTURNING_PARAM_PROPORTIONALBAND = (GXW3StringID)2002026;
        /// <summary>
        /// The proportional band and manipulated-variable entries take 2002026 to 2002031.
        /// CONTROL_CYCLE and MAN_MODE_FLG carry no PARAM_ prefix, but they still belong to this
        /// block.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PARAM_OPERATION_AMOUNT = (GXW3StringID)2002027;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_MAN_OUTPUT = (GXW3StringID)2002028;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_MANUAL_RESEET = (GXW3StringID)2002029;
        /// <summary>
        /// The name has no PARAM_ in it, yet the value sits in the 2002000 parameter block, so a
        /// search by prefix will not find it.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_CYCLE = (GXW3StringID)2002030;
        public const GXW3StringID IDS_TEMPTURNING_MAN_MODE_FLG = (GXW3StringID)2002031;
        //!<!--! Support for manipulated variable restrictions  end --> 
        //!<!--! Functional enhancements of the Temperature turning ( Export parameter ) start --> 
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_PARAM = (GXW3StringID)2002032;
        /// <summary>
        /// The CATEGORY_ entries, 2002033 to 2002042, sit inside the parameter block and between
        /// parameter entries rather than in a separate range.
        /// </summary>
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
        /// The single-output transistor entries are 2002043 and 2002044. The heat, cool, open and
        /// close versions come later, at 2002061 onward.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_OUTPUT_FLG = (GXW3StringID)2002043;
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_OUTPUT_DELAY = (GXW3StringID)2002044;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_UPPER_OUTPUT_LIMITER = (GXW3StringID)2002045;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_LOWER_OUTPUT_LIMITER = (GXW3StringID)2002046;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_OUT_CHANGE_LIMITER = (GXW3StringID)2002047;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ROOP_DISCONNECT_TIME = (GXW3StringID)2002048;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_ROOP_DISCONNECT_DEAD_BAND = (GXW3StringID)2002049;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_SIMULTANEOUS_RISE = (GXW3StringID)2002050;
        /// <summary>
        /// The spelling in this name stands as it is. Any rename must also update every place that
        /// uses it.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PARAM_AT_ROOP_DICONECT = (GXW3StringID)2002051;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD = (GXW3StringID)2002052;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD_TURNING = (GXW3StringID)2002053;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD_CHANGE_FLG = (GXW3StringID)2002054;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD_TURNING_STATE = (GXW3StringID)2002055;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD_TURNING_ERR_FLG = (GXW3StringID)2002056;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_NOISE_JUDGE_POSITION = (GXW3StringID)2002057;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_TARGET_VAL_RETURNTURN = (GXW3StringID)2002058;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD_READY_FLG = (GXW3StringID)2002059;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_FEED_FORWARD_FORCE_READY_FLG = (GXW3StringID)2002060;
        //!<!--! Functional enhancements of the Temperature turning ( Export parameter ) end --> 
        //!<!--! Functional enhancements of the Temperature turning ( Transistor_Output params ) start --> 
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_HEAT_OUTPUT_FLG = (GXW3StringID)2002061;
        /// <summary>
        /// The heat and cool entries pair up by kind. Flag, delay, proportional band, operation
        /// amount and control cycle each have a heat value followed by a cool value.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_HEAT_OUTPUT_DELAY = (GXW3StringID)2002062;
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_COOL_OUTPUT_FLG = (GXW3StringID)2002063;
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_COOL_OUTPUT_DELAY = (GXW3StringID)2002064;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_HEAT_PROPORTIONALBAND = (GXW3StringID)2002065;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_COOL_PROPORTIONALBAND = (GXW3StringID)2002066;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_HEAT_OPERATION_AMOUNT = (GXW3StringID)2002067;
        public const GXW3StringID IDS_TEMPTURNING_PARAM_COOL_OPERATION_AMOUNT = (GXW3StringID)2002068;
        /// <summary>
        /// HEAT_CONTROL_CYCLE and COOL_CONTROL_CYCLE carry no PARAM_ prefix, matching CONTROL_CYCLE
        /// at 2002030.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_HEAT_CONTROL_CYCLE = (GXW3StringID)2002069;
        public const GXW3StringID IDS_TEMPTURNING_COOL_CONTROL_CYCLE = (GXW3StringID)2002070;
        /// <summary>
        /// Open and close follow the same pattern as heat and cool: a flag, then a delay, for each
        /// of the two.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_OPEN_OUTPUT_FLG = (GXW3StringID)2002071;
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_OPEN_OUTPUT_DELAY = (GXW3StringID)2002072;
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_CLOSE_OUTPUT_FLG = (GXW3StringID)2002073;
        /// <summary>
        /// 2002074 is the highest value in the parameter block. The next value there would be
        /// 2002075.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TRANSISTOR_CLOSE_OUTPUT_DELAY = (GXW3StringID)2002074;
        //!<!--! Functional enhancements of the Temperature turning ( Transistor_Output params ) end --> 

        #endregion //"Temperature turning parameters"

        #region "Command input definitions"
        //!<!--! Functional enhancements of the Temperature turning ( Command input ) start --> 
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER = (GXW3StringID)2003000;
        /// <summary>
        /// Command identifiers start at 2003000 and run without gaps to 2003015. The CONTROL_ORDER_
        /// entries come first, then the CONTROL_STATUS_ entries.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_MOVE_MODE = (GXW3StringID)2003001;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_AUTO_TURNING = (GXW3StringID)2003002;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_PID_CONTROL = (GXW3StringID)2003003;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_SET_BACKUP = (GXW3StringID)2003004;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_DEFAULTSETREGIST = (GXW3StringID)2003005;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_FEED_FORWARD = (GXW3StringID)2003006;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_AUTO_MAN = (GXW3StringID)2003007;
        /// <summary>
        /// AT_STATUS and ALARM_FLAG are ORDER_ entries, and no STATUS_ entry matches either of
        /// them.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_AT_STATUS = (GXW3StringID)2003008;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_ORDER_ALARM_FLAG = (GXW3StringID)2003009;
        /// <summary>
        /// The STATUS_ entries repeat the ORDER_ items in the same order, leaving out PID_CONTROL,
        /// AT_STATUS and ALARM_FLAG. As a result, an ORDER_ value plus a fixed offset does not give
        /// the matching STATUS_ value.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_STATUS_MOVE_MODE = (GXW3StringID)2003010;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_STATUS_AUTO_TURNING = (GXW3StringID)2003011;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_STATUS_SET_BACKUP = (GXW3StringID)2003012;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_STATUS_DEFAULTSETREGIST = (GXW3StringID)2003013;
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_STATUS_FEED_FORWARD = (GXW3StringID)2003014;
        /// <summary>
        /// 2003015 is the last command identifier. The error-dialog block starts much higher, at
        /// 2010000.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_CONTROL_STATUS_AUTO_MAN = (GXW3StringID)2003015;
        //!<!--! Functional enhancements of the Temperature turning ( Command input ) end --> 
        #endregion //"Command input definitions"

        #region "Error Dialog"
        /// <summary>
        /// Error Information
        /// </summary>
        public const GXW3StringID IDS_ERRDISP_FORM_TITLE = (GXW3StringID)2010000;
        /// <summary>
        /// Error
        /// </summary>
        public const GXW3StringID IDS_ERRDISP_ERROR = (GXW3StringID)2010001;
        /// <summary>
        /// Code
        /// </summary>
        public const GXW3StringID IDS_ERRDISP_CODE = (GXW3StringID)2010002;
        /// <summary>
        /// Contents
        /// </summary>
        public const GXW3StringID IDS_ERRDISP_CONTENTS = (GXW3StringID)2010003;
        /// <summary>
        /// Solution
        /// </summary>
        public const GXW3StringID IDS_ERRDISP_DESCRIPTION = (GXW3StringID)2010004;
        /// <summary>
        /// Alarm
        /// </summary>
        public const GXW3StringID IDS_ERRDISP_ALARM = (GXW3StringID)2010005;
        /// <summary>
        /// Close
        /// </summary>
        public const GXW3StringID IDS_ERRDISP_CLOSE = (GXW3StringID)2010006;
        // INTELLISENSOR
        /// <summary>
        /// Solution
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_ERR_UNKNOWN_DESCRIPTION = (GXW3StringID)2010007;
        /// <summary>
        /// Contact the sales department.
        /// </summary>
        public const GXW3StringID IDS_INTELLISENSOR_ERR_UNKNOWN_SOLUTION = (GXW3StringID)2010008;
        #endregion // "Error Dialog"

        #region "Monitoring Setting Dialog"
        /// <summary>
        /// Monitoring Display and Logging Setting
        /// </summary>
        public const GXW3StringID IDS_MONDLGSETTING_FORM_TITLE = (GXW3StringID)2020000;
        /// <summary>
        /// Vertical Axis Setting
        /// </summary>
        public const GXW3StringID IDS_MONDLGSETTING_VERTICAL_AXIS_SETTING = (GXW3StringID)2020001;
        /// <summary>
        /// Horizontal Axis Setting
        /// </summary>
        public const GXW3StringID IDS_MONDLGSETTING_CROSS_AXIS_SETTING = (GXW3StringID)2020002;
        /// <summary>
        /// Scale Interval
        /// </summary>
        public const GXW3StringID IDS_MONDLGSETTING_SCALE_INTERVAL = (GXW3StringID)2020003;
        /// <summary>
        /// Logging Setting
        /// </summary>
        public const GXW3StringID IDS_MONDLGSETTING_LOGGING_SETTING = (GXW3StringID)2020004;
        /// <summary>
        /// Logging Interval
        /// </summary>
        public const GXW3StringID IDS_MONDLGSETTING_LOGGING_INTERVAL = (GXW3StringID)2020005;
        /// <summary>
        /// Sec.
        /// </summary>
        public const GXW3StringID IDS_MONDLGSETTING_SECOND = (GXW3StringID)2020006;
        /// <summary>
        /// Set the vertical axis value.
        /// </summary>
        public const GXW3StringID IDS_MONDLGSETTING_INPUT_ERR_VARTICAL = (GXW3StringID)2020007;
        /// <summary>
        /// Set the Horizontal axis value.
        /// </summary>
        public const GXW3StringID IDS_MONDLGSETTING_INPUT_ERR_TIME_AXIS = (GXW3StringID)2020008;
        /// <summary>
        /// Set the The logging interval value.
        /// </summary>
        public const GXW3StringID IDS_MONDLGSETTING_INPUT_ERR_LOGGING = (GXW3StringID)2020009;
        /// <summary>
        /// The display setting value is outside the input range.
        /// </summary>
        public const GXW3StringID IDS_MONDLGSETTING_INPUT_ERR_UPPER_LOWER = (GXW3StringID)2020010;
        #endregion // "Monitoring Setting Dialog"

        #region "Monitoring Item Registration"
        /// <summary>
        /// Monitoring Item Registration
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_FORM_TITLE = (GXW3StringID)2030000;
        /// <summary>
        /// Monitoring Parameter
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_PARAM = (GXW3StringID)2030001;
        /// <summary>
        /// CH
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_PARAM_CH = (GXW3StringID)2030002;
        /// <summary>
        /// CT
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_PARAM_CT = (GXW3StringID)2030003;
        /// <summary>
        /// Add
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_PARAM_ADD = (GXW3StringID)2030004;
        /// <summary>
        /// Display
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_PARAM_DISP = (GXW3StringID)2030005;
        /// <summary>
        /// Check
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_PARAM_CHECK = (GXW3StringID)2030006;
        /// <summary>
        /// R
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_PARAM_R = (GXW3StringID)2030007;
        /// <summary>
        /// W
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_PARAM_W = (GXW3StringID)2030008;
        /// <summary>
        /// RW
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_PARAM_RW = (GXW3StringID)2030009;
        /// <summary>
        /// No more items can be added.
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_MESSAGE_ADD_ERR = (GXW3StringID)2030010;
        /// <summary>
        /// Please input in the range 0-13.
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_INPUT_VAL_ERR = (GXW3StringID)2030011;
        /// <summary>
        /// Temperature
        /// </summary>
        public const GXW3StringID IDS_MONREGIST_CH_COMMON = (GXW3StringID)2030012;
        #endregion // "Monitoring Item Registration"

        #region "CSV header" // CSVヘッダ
        /// <summary>
        /// Unit name, CH/CT,check,color,visible,input range,control mode,
        /// </summary>
        public const GXW3StringID IDS_CSV_HEADER_BASIC = (GXW3StringID)2040001;
        /// <summary>
        /// control cycle,interval mode,alarm mode,
        /// </summary>
        public const GXW3StringID IDS_CSV_HEADER_APPEND1 = (GXW3StringID)2040002;
        /// <summary>
        /// Proportional value, Integral value,Differential value,*Net time,*Operating amount
        /// </summary>
        public const GXW3StringID IDS_CSV_HEADER_APPEND2 = (GXW3StringID)2040003;
        /// <summary>
        /// Unit name, CH/CT, Date, Time, Monitor, Temperature, Set Value, Manipulated Variable
        /// </summary>
        public const GXW3StringID IDS_CSV_HEADER_TRACE = (GXW3StringID)2040004;
        /// <summary>
        /// Unit name
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE_UNITNAME = (GXW3StringID)2040005;
        /// <summary>
        /// Check
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE_MONITOR = (GXW3StringID)2040006;
        /// <summary>
        /// Color
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE_COLOR = (GXW3StringID)2040007;
        /// <summary>
        /// Visible
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE_VISIBLE = (GXW3StringID)2040008;
        /// <summary>
        /// Date, Time
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE_DATETIME = (GXW3StringID)2040009;
        /// <summary>
        /// CH/CT
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE_CH = (GXW3StringID)2040010;
        /// <summary>
        /// Input range 
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE_INPUT_RANGE = (GXW3StringID)2040011;
        /// <summary>
        /// Control mode
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE_CONTROL_MODE = (GXW3StringID)2040012;
        /// <summary>
        /// Control cycle
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE_CONTROL_CYCLE = (GXW3StringID)2040013;
        /// <summary>
        /// Interval mode
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE_INTERVAL_MODE = (GXW3StringID)2040014;
        /// <summary>
        /// Alarm mode
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE_ALARM_MODE = (GXW3StringID)2040015;
        #endregion // CSVヘッダ

        #region Dialog Error Message

        /// <summary>
        /// Unit Mismatch
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_UNITMISSMATCH = (GXW3StringID)3000000;
        /// <summary>
        /// Input value is beyond the range
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_UNKNOWN_DZ_MESSAGE = (GXW3StringID)3000001;
        /// <summary>
        /// You cannot change Unit to be controlled.\nPlease set it to mode 0
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_CHANGESETTING_MODE = (GXW3StringID)3000002;
        /// <summary>
        /// Input value is beyond the range
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_INVALID_INPUT_VALUE_MESSAGE = (GXW3StringID)3000003; // the error message of "Input value is beyond the range"
        /// <summary>
        /// Compensation Error
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMPESATION_ERR = (GXW3StringID)3000004; // the error message of "Compensation Error"
        /// <summary>
        /// Protection status is of PID control OFF status.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_COMPENSATION_NOT_COMP_MESSAGE = (GXW3StringID)3000005;
        /// <summary>
        /// Offset Setting Error
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_OFFSET_ERR = (GXW3StringID)3000006; // the error message of "Offset Setting Error"
        /// <summary>
        /// Protection status is of PID control OFF status.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_OFFSET_SETTING_NOT_COMP_MESSAGE = (GXW3StringID)3000007;
        /// <summary>
        /// Gain Setting Error
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_GAIN_ERR = (GXW3StringID)3000008;
        /// <summary>
        /// Protection status is of PID control OFF status.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_GAIN_SETTING_NOT_COMP_MESSAGE = (GXW3StringID)3000009;
        /// <summary>
        /// Protection status is of PID control OFF status.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_FIX_NOT_COMP_MESSAGE = (GXW3StringID)3000010;
        /// <summary>
        /// Protection status is of PID control OFF status.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_REGIST_NOT_COMP_MESSAGE = (GXW3StringID)3000011;
        /// <summary>
        /// Protection status is of PID control ON status.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_TO_OPE_MODE_NOT_COMP_MESSAGE = (GXW3StringID)3000012;
        /// <summary>
        /// Unable to allocate memory area.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_MEMORY_NEW = (GXW3StringID)3000013;
        /// <summary>
        /// Save Error
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_NON_TRACE_SAVE_DATA = (GXW3StringID)3000014;
        /// <summary>
        /// Would you like to clear the data?
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_RESET_MESSAGE = (GXW3StringID)3000015;
        /// <summary>
        /// The process was not completed due to an error.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_CLEAR_ERR_COMP_MESSAGE = (GXW3StringID)3000016;
        /// <summary>
        /// Data does not exist.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_NON_TRACE_DATA = (GXW3StringID)3000017;
        /// <summary>
        /// The maximum number of monitoring time items is 13. No more items can be added.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_MAX_TRACE_DATA = (GXW3StringID)3000018;
        /// <summary>
        /// Failed to read the file.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_FILE_READ_CSV = (GXW3StringID)3000019;
        /// <summary>
        /// Failed to save file.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_FILE_WRITE_CSV = (GXW3StringID)3000020;
        /// <summary>
        /// The monitoring time exceeded the maximum setting.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_MAX_TRACE_TIME = (GXW3StringID)3000021;
        /// <summary>
        /// The unit is not set.
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_ERR_UNIT = (GXW3StringID)3000022;
        #endregion

        #region Profile File
        /// <summary>
        /// Input range settings
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PROFILE_INPUT_RANGE_SETTINGS = (GXW3StringID)4000000;
        /// <summary>
        /// Input Range( High )
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PROFILE_UPPER_LIMIT_SETTING_LIMITER = (GXW3StringID)4000001;
        /// <summary>
        /// Input Range( Low )
        /// </summary>
        public const GXW3StringID IDS_TEMPTURNING_PROFILE_LOWER_LIMIT_SETTING_LIMITER = (GXW3StringID)4000002;
        #endregion // Profile File

        #region Panel items (named by TempTurningDlg.3.cs)
        public const GXW3StringID IDS_TEMP_PANEL_TEMP_COLON = (GXW3StringID)4000010;
        public const GXW3StringID IDS_TEMP_PANEL_RECOMMEND_COLON = (GXW3StringID)4000011;
        public const GXW3StringID IDS_TEMP_PANEL_INTERVAL_SET_COLON = (GXW3StringID)4000012;
        public const GXW3StringID IDS_TEMP_TURNING_PANEL_NORENEDJI_COLON = (GXW3StringID)4000013;
        public const GXW3StringID IDS_IG_PARAM_RANGE = (GXW3StringID)4000014;
        public const GXW3StringID IDS_GET_ERR_GENERAL = (GXW3StringID)4000015;
        #endregion

    }
}
