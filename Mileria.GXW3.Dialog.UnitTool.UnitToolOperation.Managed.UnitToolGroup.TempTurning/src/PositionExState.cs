/*
 * Builds the complete set of monitor, limit, alarm, temperature-rise, AT, overshoot and command
 * data definitions for one channel of the CONTROL_MODE_POSITION_EX mode. Field initializers create
 * every data object, and the constructor then fills in each one's group, localized display name,
 * data type, device kind (U, X or Y), address, unit, increment, access, choice labels, common-data
 * flag, chart type and plot way. All display text comes from a string table that is disposed when
 * the constructor ends. Three overrides then pass selected objects, each paired with a channel
 * index list, to the inherited MakeGridData: one for the default parameter view, one for the
 * command and status bits, and one for the registration list. The overrides pass the objects on as
 * they stand, so they rely on the constructor having configured them first.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// Each instance holds its own copies of every data object created below, so a setting changed
    /// on one channel's object does not reach another channel's object.
    /// </summary>
    class PositionExState : State
    {
        /// <summary>
        /// Channel index list used in GetDefaultControlOrderList for the AT order, the AT status
        /// and the PID stop order, so each of those calls receives all four indices 0 to 3. Like
        /// the two lists after it, this is a public, writable field, so outside code can replace it
        /// or change its contents before an override runs, and every later call that reads it then
        /// sees the change.
        /// </summary>
        public int[] CHList_ATPID   = { 0, 1, 2, 3 };
        /// <summary>
        /// Used in GetRegistDefaultDataList for exactly three entries: tempMeasure, TempCompileFlag
        /// and AlarmFlag. Its contents equal CHList_Position_2, but it is a separate array, so the
        /// channels of this small group can be changed without touching the other thirty entries.
        /// </summary>
        public int[] CHList_Position_1 = { 0, 1, 2, 3 };
        /// <summary>
        /// Channel list for the other thirty monitor entries registered in
        /// GetRegistDefaultDataList. Together with CHList_Position_1 it covers all 33 monitor
        /// entries configured in the constructor.
        /// </summary>
        public int[] CHList_Position_2 = { 0, 1, 2, 3 };

        #region 监视数据
        /// <summary>
        /// C# runs field initializers before the base constructor, so this object and all the
        /// others below already exist when State's constructor starts. Their settings are filled in
        /// only by this class's constructor body, which runs afterwards.
        /// </summary>
        public State.TempMeasure	m_tempMeasure		   = new State.TempMeasure();
        /// <summary>
        /// The writable set value at U 430. Its read-only counterpart m_targetvalMonitor sits at U
        /// 406 with the same unit and increment.
        /// </summary>
        public State.TargetVal	m_targetVal			   = new State.TargetVal();
        /// <summary>
        /// Its szVariableName is spelled targetvalMonitor with a lower-case v, matching this field
        /// name rather than the capitalisation of m_targetVal.
        /// </summary>
        public State.TargetValMonitor	m_targetvalMonitor	   = new State.TargetValMonitor();
        /// <summary>
        /// Together with m_targetVal, m_ProportionalBand and m_DerivativeTime, this fills the
        /// consecutive U words 430 to 433. The order is target value 430, proportional band 431,
        /// integration time 432 and derivative time 433.
        /// </summary>
        public State.IntegrationTime	m_IntegrationTime	   = new State.IntegrationTime();
        public State.DerivativeTime	m_DerivativeTime	   = new State.DerivativeTime();
        /// <summary>
        /// Shares the plot way PROT_WAY_ADJUST_SENSITIVITY with m_ATBias. They are the only two
        /// entries given that value.
        /// </summary>
        public State.AdjustSensitivity	m_AdjustSensitivity	   = new State.AdjustSensitivity();
        /// <summary>
        /// An unsigned word at U 505 whose values are shown through a three-item choice list keyed
        /// 0, 1 and 2.
        /// </summary>
        public State.ControlledParameter m_ControlledParameter = new State.ControlledParameter();
        /// <summary>
        /// The only entry with DATATYPE_WORD_SEPALATE_BIT, and the only U address below 400 (it is
        /// 43).
        /// </summary>
        public State.TempCompileFlag		m_TempCompileFlag      = new State.TempCompileFlag();
        /// <summary>
        /// Declared here as a nested State.Data subclass rather than taken from State, as are the
        /// six similar classes that follow. Each adds nothing but a public parameterless
        /// constructor, so its fields and behaviour are exactly those of State.Data.
        /// </summary>
        public class ProportionalBand : State.Data
        {
            public ProportionalBand() { }
        }
        /// <summary>
        /// Unlike the State.* objects, which are public, the instances of these nested classes are
        /// held in private fields, so code outside this class cannot reach them directly.
        /// </summary>
        private ProportionalBand    m_ProportionalBand     = new ProportionalBand();
        public class ManualReset : State.Data
        {
            public ManualReset() { }
        }
        private ManualReset         m_ManualReset         = new ManualReset();
        public class ControlCycle : State.Data
        {
            public ControlCycle() { }
        }
        private ControlCycle        m_ControlCycle      = new ControlCycle();
        /// <summary>
        /// This flag word is read at U 405, and its partner m_TransistorOpenOnDelay is addressed
        /// 405.8. The close pair repeats the pattern at 410 and 410.8.
        /// </summary>
        public class TransistorOpenFlg : State.Data
        {
            public TransistorOpenFlg() { }
        }
        private TransistorOpenFlg   m_TransistorOpenFlg   = new TransistorOpenFlg();
        public class TransistorOpenOnDelay : State.Data
        {
            public TransistorOpenOnDelay() { }
        }
        private TransistorOpenOnDelay   m_TransistorOpenOnDelay   = new TransistorOpenOnDelay();
        public class TransistorCloseFlg : State.Data
        {
            public TransistorCloseFlg() { }
        }
        private TransistorCloseFlg   m_TransistorCloseFlg   = new TransistorCloseFlg();
        public class TransistorCloseOnDelay : State.Data
        {
            public TransistorCloseOnDelay() { }
        }
        private TransistorCloseOnDelay   m_TransistorCloseOnDelay   = new TransistorCloseOnDelay();
        /// <summary>
        /// A bit entry on the X device at 4, the same number that m_AT_Status uses. The two are
        /// separate objects that are each given that address, so changing one does not move the
        /// other.
        /// </summary>
        public State.ATState		m_ATState			   = new State.ATState();
        /// <summary>
        /// A bit entry at X 12, the same number that m_PIDStop_Order uses on the Y device.
        /// </summary>
        public State.AlarmFlag		m_AlarmFlag		   = new State.AlarmFlag();
        /// <summary>
        /// The four limiter entries take the consecutive U words 511 to 514, in the order upper,
        /// lower, rise and down, and all are writable signed words.
        /// </summary>
        public State.UpperLimiter	m_UpperLimiter		   = new State.UpperLimiter();
        public State.LowerLimiter	m_LowerLimiter		   = new State.LowerLimiter();
        public State.SetLimiter_Rise m_SetLimiter_Rise	   = new State.SetLimiter_Rise();
        public State.SetLimiter_Down m_SetLimiter_Down	   = new State.SetLimiter_Down();
        /// <summary>
        /// The four alarm set values take the consecutive U words 434 to 437, and all use
        /// PROT_WAY_ALARM.
        /// </summary>
        public State.AlarmSetVal1	m_AlarmSetVal1		   = new State.AlarmSetVal1();
        public State.AlarmSetVal2	m_AlarmSetVal2		   = new State.AlarmSetVal2();
        public State.AlarmSetVal3	m_AlarmSetVal3		   = new State.AlarmSetVal3();
        public State.AlarmSetVal4	m_AlarmSetVal4		   = new State.AlarmSetVal4();
        /// <summary>
        /// The dead zone sits at U 531 and the delay count at U 532. The dead zone is the only
        /// entry with PROT_WAY_ALARM_DEADZONE.
        /// </summary>
        public State.AlarmDeadZone	m_AlarmDeadZone		   = new State.AlarmDeadZone();
        public State.AlarmDelayTimes	m_AlarmDelayTimes	   = new State.AlarmDelayTimes();
        /// <summary>
        /// The rise range and soak entries sit at U 506 and 507, while the rise flag is read from U
        /// 404, next to the other read-only words.
        /// </summary>
        public State.TempRiseRange	m_TempRiseRange		   = new State.TempRiseRange();
        public State.TempRiseSoak	m_TempRiseSoak		   = new State.TempRiseSoak();
        public State.TempRiseFlag	m_TempRiseFlag		   = new State.TempRiseFlag();
        /// <summary>
        /// The AT group uses U 543 (mode), 544 (error time), 546 (bias) and 547 (backup flag).
        /// </summary>
        public State.ATBias		m_ATBias				   = new State.ATBias();
        public State.ATMode		m_ATMode				   = new State.ATMode();
        public State.ATErrTime		m_ATErrTime			   = new State.ATErrTime();
        public State.PIDATBackUp	m_PIDATBackUp		   = new State.PIDATBackUp();
        /// <summary>
        /// Five choice labels keyed 0 to 4 are added for this entry, the largest choice list in
        /// this class.
        /// </summary>
        public State.OverShootStrength m_OverShootStrength = new State.OverShootStrength();

        /// <summary>
        /// Each command entry from here on pairs an order bit on the Y device with a status bit on
        /// the X device at the same number: MoveMode at 1, AT at 4 and BackUp at 8. PIDStop_Order
        /// at Y 12 has no status object.
        /// </summary>
        public State.MoveMode_Order	m_MoveMode_Order		= new State.MoveMode_Order();
        public State.MoveMode_Status	m_MoveMode_Status		= new State.MoveMode_Status();
        public State.AT_Order	m_AT_Order			= new State.AT_Order();
        public State.AT_Status	m_AT_Status			= new State.AT_Status();
        public State.PIDStop_Order	m_PIDStop_Order		= new State.PIDStop_Order();
        public State.BackUp_Order	m_BackUp_Order		= new State.BackUp_Order();
        public State.BackUp_Status	m_BackUp_Status		= new State.BackUp_Status();

        #endregion


        /// <summary>
        /// Stores the channel number and configures every data object. None of the settings below
        /// depend on iCH, so every channel gets identical definitions and differs only in m_iCH.
        /// The body must finish before any Get override is called, because those overrides hand
        /// these objects on exactly as configured here.
        /// </summary>
        public PositionExState(int iCH)
            : base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_POSITION_EX)
        {
            #region 字符串类


            // The table is created with this instance as its argument and is disposed when the
            // using block ends. Any new GetString call must therefore stay inside these braces.
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {

                // m_iCH is not declared in this class. It is assigned before any data object is
                // touched.
                m_iCH = iCH;
                #region 监视数据

                #region iCHList 初始化
                // This line and the next set inherited lists that GetDefaultParamList reads for
                // tempMeasure and targetVal. They must hold their values before that method runs.
                this.CHList_TempMeasure = new int[] { 0, 1, 2, 3 };
                this.CHList_TargetVal = new int[] { 0, 1, 2, 3 };
                #endregion

                // new int[1] creates a one-element array whose only value is C#'s default, 0; the
                // next line does the same for CHList_BackUp. As a result, the MoveMode and BackUp
                // commands are handed to MakeGridData with channel index 0 alone. The AT and PID
                // stop commands, by contrast, get the four indices of CHList_ATPID.
                this.CHList_MoveMode = new int[1];
                this.CHList_BackUp = new int[1];
                // Every entry below is configured by the same sequence of assignments: category,
                // display name, data type, device kind, address, unit, increment, access, choice
                // list, common-data flag, chart type, plot way and, for monitor entries only,
                // szVariableName. When adding an entry, copy a whole block so that no setting is
                // left at the object's starting value.
                this.m_tempMeasure.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // The integer is cast to GXW3StringID. C# accepts this cast for any integer, so a
                // mistyped ID still compiles without a warning.
                this.m_tempMeasure.szParamName = stringTable.GetString((GXW3StringID)2002001);
                this.m_tempMeasure.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_tempMeasure.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // A plain word address on the U device. dAddress also accepts 405.8 and 410.8
                // further down, so its type is not an integer type.
                this.m_tempMeasure.dAddress = 402;
                this.m_tempMeasure.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_tempMeasure.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // Read-only. Every X-device status bit is DATA_ACCESS_R, and every Y-device order
                // bit is DATA_ACCESS_RW.
                this.m_tempMeasure.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // Entries shown as plain numbers set the list to null. After this line the field
                // is null, so a later Add call on it here would throw a NullReferenceException
                // unless a dictionary were assigned first.
                this.m_tempMeasure.Dictionary_ComboVal = null;
                // COMMON_DATA_FLG_FALSE is set on every entry except the four MoveMode and BackUp
                // order and status bits. Those four are also the only entries passed with the
                // one-element channel lists.
                this.m_tempMeasure.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // Numeric entries use PROT_TYPE_MONITOR. Entries with on/off labels use
                // PROT_TYPE_IOSIGNAL, except AT_Status, which keeps MONITOR.
                this.m_tempMeasure.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_tempMeasure.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                // Each name is the field name without its m_ prefix. Only monitor entries set one;
                // none of the seven command entries below do.
                this.m_tempMeasure.szVariableName = "tempMeasure";

                this.m_targetVal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                this.m_targetVal.szParamName = stringTable.GetString((GXW3StringID)2002002);
                this.m_targetVal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_targetVal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The writable set value begins the run of consecutive words 430 to 437: target,
                // proportional band, the two time constants and the four alarm values.
                this.m_targetVal.dAddress = 430;
                this.m_targetVal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_targetVal.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // Writable, in contrast to the monitored copy at U 406.
                this.m_targetVal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_targetVal.Dictionary_ComboVal = null;
                this.m_targetVal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_targetVal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_targetVal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_targetVal.szVariableName = "targetVal";

                this.m_targetvalMonitor.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                this.m_targetvalMonitor.szParamName = stringTable.GetString((GXW3StringID)2002003);
                this.m_targetvalMonitor.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_targetvalMonitor.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The monitored value sits four words above the measured value (406 against 402),
                // within the read-only group 402 to 410.
                this.m_targetvalMonitor.dAddress = 406;
                this.m_targetvalMonitor.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_targetvalMonitor.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_targetvalMonitor.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                this.m_targetvalMonitor.Dictionary_ComboVal = null;
                this.m_targetvalMonitor.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_targetvalMonitor.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_targetvalMonitor.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_targetvalMonitor.szVariableName = "targetvalMonitor";

                // An unsigned word in seconds with MIN_INC_ZERO, unlike the input-range entries
                // above, which take their unit and increment from the input range.
                this.m_IntegrationTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                this.m_IntegrationTime.szParamName = stringTable.GetString((GXW3StringID)2002004);
                this.m_IntegrationTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                this.m_IntegrationTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_IntegrationTime.dAddress = 432;
                this.m_IntegrationTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                this.m_IntegrationTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_IntegrationTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_IntegrationTime.Dictionary_ComboVal = null;
                this.m_IntegrationTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_IntegrationTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_IntegrationTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_IntegrationTime.szVariableName = "IntegrationTime";

                this.m_DerivativeTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                this.m_DerivativeTime.szParamName = stringTable.GetString((GXW3StringID)2002005);
                this.m_DerivativeTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                this.m_DerivativeTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_DerivativeTime.dAddress = 433;
                this.m_DerivativeTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                this.m_DerivativeTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_DerivativeTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_DerivativeTime.Dictionary_ComboVal = null;
                this.m_DerivativeTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_DerivativeTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_DerivativeTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_DerivativeTime.szVariableName = "DerivativeTime";

                this.m_AdjustSensitivity.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                this.m_AdjustSensitivity.szParamName = stringTable.GetString((GXW3StringID)2002006);
                this.m_AdjustSensitivity.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_AdjustSensitivity.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U 516 lies after the limiters at 511 to 514 rather than with the PID words.
                this.m_AdjustSensitivity.dAddress = 516;
                this.m_AdjustSensitivity.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_AdjustSensitivity.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_AdjustSensitivity.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_AdjustSensitivity.Dictionary_ComboVal = null;
                this.m_AdjustSensitivity.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_AdjustSensitivity.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // Together with m_ATBias, this is one of only two entries using
                // PROT_WAY_ADJUST_SENSITIVITY.
                this.m_AdjustSensitivity.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                this.m_AdjustSensitivity.szVariableName = "AdjustSensitivity";

                this.m_ControlledParameter.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                this.m_ControlledParameter.szParamName = stringTable.GetString((GXW3StringID)2002032);
                this.m_ControlledParameter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                this.m_ControlledParameter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The first U word of the 500 range used here. The rise entries follow at 506 and
                // 507.
                this.m_ControlledParameter.dAddress = 505;
                this.m_ControlledParameter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_ControlledParameter.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_ControlledParameter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Keys 0, 1 and 2 map stored values to labels, so a value outside these keys has
                // no label in this list. Add is called on the dictionary the object already holds,
                // not on a new one.
                this.m_ControlledParameter.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001001));
                this.m_ControlledParameter.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001002));
                this.m_ControlledParameter.Dictionary_ComboVal.Add(2, stringTable.GetString((GXW3StringID)2001003));
                this.m_ControlledParameter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_ControlledParameter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_ControlledParameter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_ControlledParameter.szVariableName = "ControlledParameter";

                this.m_TempCompileFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                this.m_TempCompileFlag.szParamName = stringTable.GetString((GXW3StringID)2002007);
                // The only entry using DATATYPE_WORD_SEPALATE_BIT.
                this.m_TempCompileFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                this.m_TempCompileFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U 43 is the only U address in this class below 400.
                this.m_TempCompileFlag.dAddress = 43;
                this.m_TempCompileFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_TempCompileFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_TempCompileFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // The pair 2001004 and 2001005 for keys 0 and 1 is the label set shared by most
                // on/off entries. The exceptions are MoveMode_Order, MoveMode_Status, AT_Status,
                // ATMode and the multi-choice entries.
                this.m_TempCompileFlag.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_TempCompileFlag.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                this.m_TempCompileFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // Chart type IOSIGNAL, matching the other entries that carry the 0/1 label pair.
                this.m_TempCompileFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_TempCompileFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_TempCompileFlag.szVariableName = "TempCompileFlag";


                // Configured after the flag entries, although its address 431 sits between the
                // target value and the integration time. Configuration order makes no difference
                // because each block touches only its own object. GetRegistDefaultDataList,
                // however, places it right after targetvalMonitor.
                this.m_ProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                this.m_ProportionalBand.szParamName = stringTable.GetString((GXW3StringID)2002026);
                // Unsigned, while the target value and the alarm values next to it are signed.
                this.m_ProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                this.m_ProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_ProportionalBand.dAddress = 431;
                this.m_ProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_ProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_ProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_ProportionalBand.Dictionary_ComboVal = null;
                this.m_ProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_ProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_ProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_ProportionalBand.szVariableName = "ProportionalBand";

                this.m_TransistorOpenFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                this.m_TransistorOpenFlg.szParamName = stringTable.GetString((GXW3StringID)2002071);
                // All four transistor entries use DATATYPE_WORD_SELECT_BIT, read access and the
                // shared 0/1 labels.
                this.m_TransistorOpenFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                this.m_TransistorOpenFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_TransistorOpenFlg.dAddress = 405;
                this.m_TransistorOpenFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_TransistorOpenFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_TransistorOpenFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                this.m_TransistorOpenFlg.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_TransistorOpenFlg.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                this.m_TransistorOpenFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_TransistorOpenFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_TransistorOpenFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_TransistorOpenFlg.szVariableName = "TransistorOpenFlg";

                this.m_TransistorOpenOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                this.m_TransistorOpenOnDelay.szParamName = stringTable.GetString((GXW3StringID)2002072);
                this.m_TransistorOpenOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                this.m_TransistorOpenOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // A fractional address in the same word as m_TransistorOpenFlg (405). The two
                // entries differ only in address, display name and variable name.
                this.m_TransistorOpenOnDelay.dAddress = 405.8;
                this.m_TransistorOpenOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_TransistorOpenOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_TransistorOpenOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                this.m_TransistorOpenOnDelay.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_TransistorOpenOnDelay.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                this.m_TransistorOpenOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_TransistorOpenOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_TransistorOpenOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_TransistorOpenOnDelay.szVariableName = "TransistorOpenOnDelay";

                this.m_TransistorCloseFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                this.m_TransistorCloseFlg.szParamName = stringTable.GetString((GXW3StringID)2002073);
                this.m_TransistorCloseFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                this.m_TransistorCloseFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The close flag word, five words above the open flag at 405.
                this.m_TransistorCloseFlg.dAddress = 410;
                this.m_TransistorCloseFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_TransistorCloseFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_TransistorCloseFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                this.m_TransistorCloseFlg.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_TransistorCloseFlg.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                this.m_TransistorCloseFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_TransistorCloseFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_TransistorCloseFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_TransistorCloseFlg.szVariableName = "TransistorCloseFlg";

                this.m_TransistorCloseOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                this.m_TransistorCloseOnDelay.szParamName = stringTable.GetString((GXW3StringID)2002074);
                this.m_TransistorCloseOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                this.m_TransistorCloseOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // A fractional address in the same word as m_TransistorCloseFlg (410), mirroring
                // 405.8 for the open pair.
                this.m_TransistorCloseOnDelay.dAddress = 410.8;
                this.m_TransistorCloseOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_TransistorCloseOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_TransistorCloseOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                this.m_TransistorCloseOnDelay.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_TransistorCloseOnDelay.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                this.m_TransistorCloseOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_TransistorCloseOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_TransistorCloseOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_TransistorCloseOnDelay.szVariableName = "TransistorCloseOnDelay";

                // ATState and AlarmFlag are the only entries in the PARAM_GROUP_INPUT_SIGNAL
                // group.
                this.m_ATState.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                this.m_ATState.szParamName = stringTable.GetString((GXW3StringID)2003008);
                // Every X or Y entry in this class is DATATYPE_BIT, and every U entry is a word
                // type.
                this.m_ATState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                this.m_ATState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // X 4 is also the address of m_AT_Status, configured below.
                this.m_ATState.dAddress = 4;
                this.m_ATState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_ATState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_ATState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                this.m_ATState.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_ATState.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                this.m_ATState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_ATState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_ATState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_ATState.szVariableName = "ATState";

                this.m_AlarmFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                this.m_AlarmFlag.szParamName = stringTable.GetString((GXW3StringID)2003009);
                this.m_AlarmFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                this.m_AlarmFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // X 12 uses the same number as m_PIDStop_Order on the Y device.
                this.m_AlarmFlag.dAddress = 12;
                this.m_AlarmFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_AlarmFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_AlarmFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                this.m_AlarmFlag.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_AlarmFlag.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                this.m_AlarmFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_AlarmFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_AlarmFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_AlarmFlag.szVariableName = "AlarmFlag";

                // The four limiter entries form the PARAM_GROUP_LIMITOR group, and all four are
                // writable signed words in input-range units.
                this.m_UpperLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                this.m_UpperLimiter.szParamName = stringTable.GetString((GXW3StringID)2002008);
                this.m_UpperLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_UpperLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The limiters occupy U 511 to 514 in the order they are configured here.
                this.m_UpperLimiter.dAddress = 511;
                this.m_UpperLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_UpperLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_UpperLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_UpperLimiter.Dictionary_ComboVal = null;
                this.m_UpperLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_UpperLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_UpperLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_UpperLimiter.szVariableName = "UpperLimiter";

                this.m_LowerLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                this.m_LowerLimiter.szParamName = stringTable.GetString((GXW3StringID)2002009);
                this.m_LowerLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_LowerLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_LowerLimiter.dAddress = 512;
                this.m_LowerLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_LowerLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_LowerLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_LowerLimiter.Dictionary_ComboVal = null;
                this.m_LowerLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_LowerLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_LowerLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_LowerLimiter.szVariableName = "LowerLimiter";

                this.m_SetLimiter_Rise.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                this.m_SetLimiter_Rise.szParamName = stringTable.GetString((GXW3StringID)2002010);
                this.m_SetLimiter_Rise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_SetLimiter_Rise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_SetLimiter_Rise.dAddress = 513;
                this.m_SetLimiter_Rise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_SetLimiter_Rise.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_SetLimiter_Rise.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_SetLimiter_Rise.Dictionary_ComboVal = null;
                this.m_SetLimiter_Rise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_SetLimiter_Rise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_SetLimiter_Rise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_SetLimiter_Rise.szVariableName = "SetLimiter_Rise";

                this.m_SetLimiter_Down.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                this.m_SetLimiter_Down.szParamName = stringTable.GetString((GXW3StringID)2002011);
                this.m_SetLimiter_Down.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_SetLimiter_Down.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_SetLimiter_Down.dAddress = 514;
                this.m_SetLimiter_Down.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_SetLimiter_Down.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_SetLimiter_Down.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_SetLimiter_Down.Dictionary_ComboVal = null;
                this.m_SetLimiter_Down.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_SetLimiter_Down.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_SetLimiter_Down.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_SetLimiter_Down.szVariableName = "SetLimiter_Down";

                // The four alarm set values, the dead zone and the delay count make up
                // PARAM_GROUP_ALARM.
                this.m_AlarmSetVal1.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                this.m_AlarmSetVal1.szParamName = stringTable.GetString((GXW3StringID)2002012);
                this.m_AlarmSetVal1.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_AlarmSetVal1.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_AlarmSetVal1.dAddress = 434;
                this.m_AlarmSetVal1.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_AlarmSetVal1.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_AlarmSetVal1.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_AlarmSetVal1.Dictionary_ComboVal = null;
                this.m_AlarmSetVal1.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_AlarmSetVal1.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // All four alarm set values use PROT_WAY_ALARM, while the dead zone gets its own
                // plot way.
                this.m_AlarmSetVal1.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                this.m_AlarmSetVal1.szVariableName = "AlarmSetVal1";

                this.m_AlarmSetVal2.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                this.m_AlarmSetVal2.szParamName = stringTable.GetString((GXW3StringID)2002013);
                this.m_AlarmSetVal2.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_AlarmSetVal2.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_AlarmSetVal2.dAddress = 435;
                this.m_AlarmSetVal2.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_AlarmSetVal2.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_AlarmSetVal2.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_AlarmSetVal2.Dictionary_ComboVal = null;
                this.m_AlarmSetVal2.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_AlarmSetVal2.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_AlarmSetVal2.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                this.m_AlarmSetVal2.szVariableName = "AlarmSetVal2";

                this.m_AlarmSetVal3.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                this.m_AlarmSetVal3.szParamName = stringTable.GetString((GXW3StringID)2002014);
                this.m_AlarmSetVal3.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_AlarmSetVal3.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_AlarmSetVal3.dAddress = 436;
                this.m_AlarmSetVal3.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_AlarmSetVal3.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_AlarmSetVal3.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_AlarmSetVal3.Dictionary_ComboVal = null;
                this.m_AlarmSetVal3.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_AlarmSetVal3.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_AlarmSetVal3.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                this.m_AlarmSetVal3.szVariableName = "AlarmSetVal3";

                this.m_AlarmSetVal4.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                this.m_AlarmSetVal4.szParamName = stringTable.GetString((GXW3StringID)2002015);
                this.m_AlarmSetVal4.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_AlarmSetVal4.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_AlarmSetVal4.dAddress = 437;
                this.m_AlarmSetVal4.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_AlarmSetVal4.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_AlarmSetVal4.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_AlarmSetVal4.Dictionary_ComboVal = null;
                this.m_AlarmSetVal4.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_AlarmSetVal4.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_AlarmSetVal4.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                this.m_AlarmSetVal4.szVariableName = "AlarmSetVal4";

                this.m_AlarmDeadZone.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                this.m_AlarmDeadZone.szParamName = stringTable.GetString((GXW3StringID)2002016);
                this.m_AlarmDeadZone.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_AlarmDeadZone.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The dead zone and delay count sit together at U 531 and 532, away from the set
                // values at 434 to 437.
                this.m_AlarmDeadZone.dAddress = 531;
                this.m_AlarmDeadZone.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_AlarmDeadZone.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_AlarmDeadZone.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_AlarmDeadZone.Dictionary_ComboVal = null;
                this.m_AlarmDeadZone.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_AlarmDeadZone.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // The only entry using PROT_WAY_ALARM_DEADZONE.
                this.m_AlarmDeadZone.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;
                this.m_AlarmDeadZone.szVariableName = "AlarmDeadZone";

                this.m_AlarmDelayTimes.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                this.m_AlarmDelayTimes.szParamName = stringTable.GetString((GXW3StringID)2002017);
                this.m_AlarmDelayTimes.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_AlarmDelayTimes.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_AlarmDelayTimes.dAddress = 532;
                // Counted in ENG_UNIT_TIMES with MIN_INC_ZERO, so unlike the other alarm entries
                // it is not scaled by the input range.
                this.m_AlarmDelayTimes.engUnit = ENUM_ENG_UNIT.ENG_UNIT_TIMES;
                this.m_AlarmDelayTimes.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_AlarmDelayTimes.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_AlarmDelayTimes.Dictionary_ComboVal = null;
                this.m_AlarmDelayTimes.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_AlarmDelayTimes.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_AlarmDelayTimes.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_AlarmDelayTimes.szVariableName = "AlarmDelayTimes";

                // The range, soak and flag entries form PARAM_GROUP_RISE_TEMP.
                this.m_TempRiseRange.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                this.m_TempRiseRange.szParamName = stringTable.GetString((GXW3StringID)2002018);
                this.m_TempRiseRange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_TempRiseRange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_TempRiseRange.dAddress = 506;
                this.m_TempRiseRange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                // Its unit is the input range, but its increment is MIN_INC_ZERO. Every other
                // input-range-unit entry uses MIN_INC_INPUTRANGE, so copying another block would
                // change this setting.
                this.m_TempRiseRange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_TempRiseRange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_TempRiseRange.Dictionary_ComboVal = null;
                this.m_TempRiseRange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_TempRiseRange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // The only entry using PROT_WAY_ROOP_DISCONNECT_DEAD_BAND.
                this.m_TempRiseRange.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
                this.m_TempRiseRange.szVariableName = "TempRiseRange";

                this.m_TempRiseSoak.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                this.m_TempRiseSoak.szParamName = stringTable.GetString((GXW3StringID)2002019);
                this.m_TempRiseSoak.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_TempRiseSoak.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_TempRiseSoak.dAddress = 507;
                // Measured in minutes, like m_ATErrTime. These are the only two entries in
                // minutes.
                this.m_TempRiseSoak.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                this.m_TempRiseSoak.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_TempRiseSoak.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_TempRiseSoak.Dictionary_ComboVal = null;
                this.m_TempRiseSoak.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_TempRiseSoak.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_TempRiseSoak.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_TempRiseSoak.szVariableName = "TempRiseSoak";

                this.m_TempRiseFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                this.m_TempRiseFlag.szParamName = stringTable.GetString((GXW3StringID)2002020);
                // An unsigned word with the 0/1 labels and IOSIGNAL chart type, read from U 404
                // inside the read-only 400 range.
                this.m_TempRiseFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                this.m_TempRiseFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_TempRiseFlag.dAddress = 404;
                this.m_TempRiseFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_TempRiseFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_TempRiseFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                this.m_TempRiseFlag.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_TempRiseFlag.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                this.m_TempRiseFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_TempRiseFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_TempRiseFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_TempRiseFlag.szVariableName = "TempRiseFlag";

                // The AT bias, mode, error time and backup flag form PARAM_GROUP_AUTO_TURNING.
                this.m_ATBias.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                this.m_ATBias.szParamName = stringTable.GetString((GXW3StringID)2002021);
                this.m_ATBias.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_ATBias.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_ATBias.dAddress = 546;
                this.m_ATBias.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                this.m_ATBias.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                this.m_ATBias.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_ATBias.Dictionary_ComboVal = null;
                this.m_ATBias.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_ATBias.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // Shares PROT_WAY_ADJUST_SENSITIVITY with m_AdjustSensitivity.
                this.m_ATBias.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                this.m_ATBias.szVariableName = "ATBias";

                this.m_ATMode.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                this.m_ATMode.szParamName = stringTable.GetString((GXW3StringID)2002022);
                // A signed word that still carries a two-item choice list, with labels 2001006 and
                // 2001007 instead of the shared on/off pair.
                this.m_ATMode.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_ATMode.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_ATMode.dAddress = 543;
                this.m_ATMode.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_ATMode.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_ATMode.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_ATMode.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001006));
                this.m_ATMode.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001007));
                this.m_ATMode.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_ATMode.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_ATMode.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_ATMode.szVariableName = "ATMode";

                this.m_ATErrTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                this.m_ATErrTime.szParamName = stringTable.GetString((GXW3StringID)2002023);
                this.m_ATErrTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                this.m_ATErrTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_ATErrTime.dAddress = 544;
                // Minutes, as with m_TempRiseSoak.
                this.m_ATErrTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                this.m_ATErrTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_ATErrTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_ATErrTime.Dictionary_ComboVal = null;
                this.m_ATErrTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_ATErrTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_ATErrTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_ATErrTime.szVariableName = "ATErrTime";

                this.m_PIDATBackUp.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                this.m_PIDATBackUp.szParamName = stringTable.GetString((GXW3StringID)2002024);
                // An unsigned flag word with the shared 0/1 labels and IOSIGNAL chart type,
                // although it belongs to the AT group rather than to the input signals.
                this.m_PIDATBackUp.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                this.m_PIDATBackUp.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_PIDATBackUp.dAddress = 547;
                this.m_PIDATBackUp.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_PIDATBackUp.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_PIDATBackUp.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_PIDATBackUp.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_PIDATBackUp.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                this.m_PIDATBackUp.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_PIDATBackUp.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_PIDATBackUp.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_PIDATBackUp.szVariableName = "PIDATBackUp";

                // The only entry in PARAM_GROUP_OVER_SHOOT.
                this.m_OverShootStrength.category = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
                this.m_OverShootStrength.szParamName = stringTable.GetString((GXW3StringID)2002025);
                this.m_OverShootStrength.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                this.m_OverShootStrength.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                this.m_OverShootStrength.dAddress = 562;
                this.m_OverShootStrength.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_OverShootStrength.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_OverShootStrength.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Keys 0 to 4 each get a label, so stored values from 0 to 4 all have a display
                // text.
                this.m_OverShootStrength.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001008));
                this.m_OverShootStrength.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001009));
                this.m_OverShootStrength.Dictionary_ComboVal.Add(2, stringTable.GetString((GXW3StringID)2001010));
                this.m_OverShootStrength.Dictionary_ComboVal.Add(3, stringTable.GetString((GXW3StringID)2001011));
                this.m_OverShootStrength.Dictionary_ComboVal.Add(4, stringTable.GetString((GXW3StringID)2001012));
                this.m_OverShootStrength.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_OverShootStrength.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_OverShootStrength.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                this.m_OverShootStrength.szVariableName = "OverShootStrength";

                #endregion

                #region 指令数据
                // All seven command entries below use PARAM_GROUP_CTRL_ORDER and DATATYPE_BIT.
                // Order entries go on the Y device and status entries on the X device.
                this.m_MoveMode_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                this.m_MoveMode_Order.szParamName = stringTable.GetString((GXW3StringID)2003001);
                this.m_MoveMode_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // Y-device entries are the order bits, and each is writable.
                this.m_MoveMode_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                this.m_MoveMode_Order.dAddress = 1;
                this.m_MoveMode_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_MoveMode_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_MoveMode_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // The order bit uses labels 2001022 and 2001023, while its status partner uses
                // 2001013 and 2001014, so the two bits at address 1 show different texts.
                this.m_MoveMode_Order.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001022));
                this.m_MoveMode_Order.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001023));
                // Set TRUE, as on the other three MoveMode and BackUp bits. These are exactly the
                // entries handed over with the one-element channel lists.
                this.m_MoveMode_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                this.m_MoveMode_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                // No szVariableName is set for any command entry, so the object keeps whatever
                // value it starts with.
                this.m_MoveMode_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // The read-only X-device partner of the MoveMode order, at the same number, 1.
                this.m_MoveMode_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                this.m_MoveMode_Status.szParamName = stringTable.GetString((GXW3StringID)2003010);
                this.m_MoveMode_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                this.m_MoveMode_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                this.m_MoveMode_Status.dAddress = 1;
                this.m_MoveMode_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_MoveMode_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_MoveMode_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                this.m_MoveMode_Status.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001013));
                this.m_MoveMode_Status.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001014));
                this.m_MoveMode_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                this.m_MoveMode_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_MoveMode_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;


                // The AT order at Y 4. Its status partner is at X 4, the address m_ATState also
                // uses.
                this.m_AT_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                this.m_AT_Order.szParamName = stringTable.GetString((GXW3StringID)2003002);
                this.m_AT_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                this.m_AT_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                this.m_AT_Order.dAddress = 4;
                this.m_AT_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_AT_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_AT_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_AT_Order.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_AT_Order.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                this.m_AT_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_AT_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_AT_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // Read-only status at X 4, registered in GetDefaultControlOrderList but not in
                // GetRegistDefaultDataList.
                this.m_AT_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                this.m_AT_Status.szParamName = stringTable.GetString((GXW3StringID)2003011);
                this.m_AT_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                this.m_AT_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                this.m_AT_Status.dAddress = 4;
                this.m_AT_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_AT_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_AT_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // The IDs are not in numeric order: key 1 uses 2001017 and key 2 uses 2001016.
                // Renumbering them by sequence would swap the two labels.
                this.m_AT_Status.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001015));
                this.m_AT_Status.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001017));
                this.m_AT_Status.Dictionary_ComboVal.Add(2, stringTable.GetString((GXW3StringID)2001016));
                this.m_AT_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // Keeps PROT_TYPE_MONITOR, unlike every other labelled bit entry, which uses
                // IOSIGNAL.
                this.m_AT_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                this.m_AT_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // A writable order bit at Y 12 with the shared 0/1 labels. It is passed with the
                // four-entry CHList_ATPID.
                this.m_PIDStop_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                this.m_PIDStop_Order.szParamName = stringTable.GetString((GXW3StringID)2003003);
                this.m_PIDStop_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                this.m_PIDStop_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                this.m_PIDStop_Order.dAddress = 12;
                this.m_PIDStop_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_PIDStop_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_PIDStop_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_PIDStop_Order.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_PIDStop_Order.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                this.m_PIDStop_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                this.m_PIDStop_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_PIDStop_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;



                // The backup order at Y 8, paired with m_BackUp_Status at X 8.
                this.m_BackUp_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                this.m_BackUp_Order.szParamName = stringTable.GetString((GXW3StringID)2003004);
                this.m_BackUp_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                this.m_BackUp_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                this.m_BackUp_Order.dAddress = 8;
                this.m_BackUp_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_BackUp_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_BackUp_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                this.m_BackUp_Order.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_BackUp_Order.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                // TRUE, matching the BackUp status bit and both MoveMode bits.
                this.m_BackUp_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                this.m_BackUp_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_BackUp_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // The read-only status partner of the backup order. Of the command entries, only
                // this and MoveMode_Status are also registered by GetRegistDefaultDataList.
                this.m_BackUp_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                this.m_BackUp_Status.szParamName = stringTable.GetString((GXW3StringID)2003012);
                this.m_BackUp_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                this.m_BackUp_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                this.m_BackUp_Status.dAddress = 8;
                this.m_BackUp_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                this.m_BackUp_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                this.m_BackUp_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                this.m_BackUp_Status.Dictionary_ComboVal.Add(0, stringTable.GetString((GXW3StringID)2001004));
                this.m_BackUp_Status.Dictionary_ComboVal.Add(1, stringTable.GetString((GXW3StringID)2001005));
                this.m_BackUp_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                this.m_BackUp_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                this.m_BackUp_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;


                #endregion
            }
            #endregion
        }

        #region 複写基类的方法
        /// <summary>
        /// Passes only the measured value and the target value to MakeGridData, each with the
        /// four-index list the constructor set. defaultDataList is handed on by ref in both calls
        /// and is never reassigned here.
        /// </summary>
        public override void GetDefaultParamList(ref List<Dictionary<int, State.Data>> defaultDataList)
        {
            //画面显示用 (RW)
            int[] CHList;

            CHList = new int[] { 0, 1, 2, 3 };//手操器数据读取先后顺序

            // The list actually passed for tempMeasure is the inherited CHList_TempMeasure, which
            // the constructor set to 0 to 3.
            CHList = this.CHList_TempMeasure;
            this.MakeGridData(ref defaultDataList, CHList, this.m_tempMeasure);


            // The target value goes second, after the measured value, using CHList_TargetVal.
            CHList = this.CHList_TargetVal;
            this.MakeGridData(ref defaultDataList, CHList, this.m_targetVal);
        }
        /// <summary>
        /// Passes all seven command objects to MakeGridData, order before status. MoveMode and
        /// BackUp use the one-element lists containing only channel 0, while AT and PID stop use
        /// the four indices of CHList_ATPID.
        /// </summary>
        public override void GetDefaultControlOrderList(ref List<Dictionary<int, State.Data>> defaultDataList)
        {
            int[] CHList;

            CHList = new int[] { 0, 1, 2, 3 };//手操器数据读取先后顺序

            // CHList_MoveMode holds the single value 0, so both MoveMode bits go through with
            // channel 0 only.
            CHList = this.CHList_MoveMode;
            this.MakeGridData(ref defaultDataList, CHList, this.m_MoveMode_Order);
            this.MakeGridData(ref defaultDataList, CHList, this.m_MoveMode_Status);

            // The AT order and status are passed with all four indices, 0 to 3.
            CHList = this.CHList_ATPID;
            this.MakeGridData(ref defaultDataList, CHList, this.m_AT_Order);
            this.MakeGridData(ref defaultDataList, CHList, this.m_AT_Status);

            // PIDStop_Order reuses the same four-index list, so it matches the AT pair channel for
            // channel.
            CHList = this.CHList_ATPID;
            this.MakeGridData(ref defaultDataList, CHList, this.m_PIDStop_Order);

            // CHList_BackUp, like CHList_MoveMode, holds only 0.
            CHList = this.CHList_BackUp;
            this.MakeGridData(ref defaultDataList, CHList, this.m_BackUp_Order);
            this.MakeGridData(ref defaultDataList, CHList, this.m_BackUp_Status);
        }


        /// <summary>
        /// Registers all 33 configured monitor entries, followed by the MoveMode and BackUp status
        /// bits. The order orders, the AT status and the PID stop order are not registered here.
        /// Entries are passed in the sequence written, which differs from both the address order
        /// and the configuration order.
        /// </summary>
        public override void GetRegistDefaultDataList(ref List<Dictionary<int, State.Data>> defaultDataList)
        {
            int[] CHList = new int[] { 0, 1, 2, 3 };//手操器数据读取先后顺序;

            // tempMeasure, TempCompileFlag and AlarmFlag are the only entries that use
            // CHList_Position_1.
            MakeGridData(ref defaultDataList, this.CHList_Position_1, this.m_tempMeasure);
            // From here, every monitor entry except the two CHList_Position_1 items below uses
            // CHList_Position_2.
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_targetVal);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_targetvalMonitor);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_ProportionalBand);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_IntegrationTime);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_DerivativeTime);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_AdjustSensitivity);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_ControlledParameter);
            // The second of the three CHList_Position_1 entries.
            MakeGridData(ref defaultDataList, this.CHList_Position_1, this.m_TempCompileFlag);

            // The four transistor entries follow in configuration order: open, open delay, close
            // and close delay.
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_TransistorOpenFlg);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_TransistorOpenOnDelay);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_TransistorCloseFlg);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_TransistorCloseOnDelay);
            // ATState is registered with CHList_Position_2, while AlarmFlag, the other
            // input-signal bit, uses CHList_Position_1.
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_ATState);
            // The last of the three CHList_Position_1 entries.
            MakeGridData(ref defaultDataList, this.CHList_Position_1, this.m_AlarmFlag);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_UpperLimiter);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_LowerLimiter);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_SetLimiter_Rise);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_SetLimiter_Down);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_AlarmSetVal1);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_AlarmSetVal2);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_AlarmSetVal3);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_AlarmSetVal4);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_AlarmDeadZone);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_AlarmDelayTimes);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_TempRiseRange);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_TempRiseSoak);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_TempRiseFlag);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_ATBias);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_ATMode);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_ATErrTime);
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_PIDATBackUp);
            // OverShootStrength closes the monitor entries. The two status bits that follow use
            // the one-element command lists instead of the position lists.
            MakeGridData(ref defaultDataList, this.CHList_Position_2, this.m_OverShootStrength);




            //指令数据

            MakeGridData(ref defaultDataList, CHList_MoveMode, this.m_MoveMode_Status);
            // Like MoveMode_Status on the line before, the backup status bit is passed with a list
            // whose only index is 0.
            MakeGridData(ref defaultDataList, CHList_BackUp, this.m_BackUp_Status);
        }
        #endregion 複写基类的方法
    }
}
