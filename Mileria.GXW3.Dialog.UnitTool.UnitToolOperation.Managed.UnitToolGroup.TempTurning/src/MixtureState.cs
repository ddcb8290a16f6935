/*
 * Describes each monitorable and settable parameter of a mixed heat/cool temperature control mode,
 * and builds three default grid lists from those descriptors. The constructor fills every
 * descriptor once. It sets the display name from a StringTable, the device (U words, X and Y
 * bits), address, data type, unit, increment, access, optional value-to-label list, chart type and
 * plot method. GetDefaultParamList, GetDefaultControlOrderList and GetRegistDefaultDataList each
 * pass a descriptor and an int[] of channel numbers to MakeGridData, so the channel arrays decide
 * where each entry appears. Channel 0 gets separate heat and cool entries, channels 2 and 3 get
 * single-output entries at some of the same addresses, and channel 1 gets only a few read-only
 * entries. The descriptors and channel arrays are instance state shared by all three list methods,
 * and all of them are set up by the constructor.
 */
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// Parameter set for mixed heat/cool control. Channel 0 carries separate heat and cool values,
    /// channels 2 and 3 carry single-output values, and channel 1 appears only in the all-channel
    /// lists.
    /// </summary>
    class MixtureState : State
    {
        /// <summary>
        /// Channels that take auto-tuning, PID stop and feed-forward commands in
        /// GetDefaultControlOrderList.
        /// </summary>
        public int[] CHList_ATPID = { 0, 2, 3 };
        /// <summary>
        /// Channels 0, 2 and 3 take the values shared by both control styles in the registration
        /// list.
        /// </summary>
        public int[] CHList_Mixture_1 = { 0, 2, 3 };
        /// <summary>
        /// Channels 2 and 3 take the single-output values (ProportionalBand, OperationAmount,
        /// ControlCycle, TransistorFlg and the like), which share device addresses with the heat
        /// values on channel 0.
        /// </summary>
        public int[] CHList_Mixture_2 = { 2, 3 };
        /// <summary>
        /// Channel 0 alone takes the heat/cool pairs, such as HeatProportionalBand with
        /// CoolProportionalBand. The heat entries reuse the single-output addresses, so this array
        /// and CHList_Mixture_2 must not share a channel. If both held channel 2, that channel
        /// would be handed two descriptors for word 431 under two names. These arrays are public
        /// and mutable, so changing an element changes every later list built from them.
        /// </summary>
        public int[] CHList_Mixture_3 = { 0 };
        /// <summary>
        /// Each descriptor object is created with the instance and then filled in by the
        /// constructor. The same object is passed to every list method that includes it, so its
        /// settings are identical wherever it is listed.
        /// </summary>
        public TempMeasure m_tempMeasure = new TempMeasure();

        /// <summary>
        /// Target value is writable at U430. It is registered on CHList_Mixture_1 and shown by
        /// default on CHList_TargetVal; both hold 0, 2 and 3, but they are separate arrays.
        /// </summary>
        public TargetVal m_targetVal = new TargetVal();
        /// <summary>
        /// Read-only descriptor at U406. It appears only in the registration list, not in the
        /// default monitoring list.
        /// </summary>
        public TargetValMonitor m_targetvalMonitor = new TargetValMonitor();
        /// <summary>
        /// Integral and derivative times are single descriptors with no heat/cool split, so channel
        /// 0 uses one value of each for both sides.
        /// </summary>
        public IntegrationTime m_IntegrationTime = new IntegrationTime();
        public DerivativeTime m_DerivativeTime = new DerivativeTime();
        /// <summary>
        /// Adjust sensitivity and the descriptors after it down to m_TempCompileFlag are public,
        /// while the band, amount, cycle and transistor descriptors that follow are private.
        /// </summary>
        public AdjustSensitivity m_AdjustSensitivity = new AdjustSensitivity();
        /// <summary>
        /// Three-way selector whose device values 0, 1 and 2 each carry a label.
        /// </summary>
        public ControlledParameter m_ControlledParameter = new ControlledParameter();
        /// <summary>
        /// One of the descriptors registered on all four channels, together with m_tempMeasure and
        /// m_AlarmFlag.
        /// </summary>
        public TempCompileFlag m_TempCompileFlag = new TempCompileFlag();
        /// <summary>
        /// From here to m_CoolTransistorOnDelay the fields are private and typed by the nested
        /// marker classes at the end of this class. Only this class can pass them to MakeGridData.
        /// </summary>
        private ProportionalBand m_ProportionalBand = new ProportionalBand();
        /// <summary>
        /// Heat band shares word 431 with m_ProportionalBand; the cool band below has its own word.
        /// </summary>
        private HeatProportionalBand m_HeatProportionalBand = new HeatProportionalBand();
        private CoolProportionalBand m_CoolProportionalBand = new CoolProportionalBand();
        /// <summary>
        /// Operation amounts follow the same three-way pattern as the bands: a single value for
        /// channels 2 and 3, and a heat/cool pair for channel 0.
        /// </summary>
        private OperationAmount m_OperationAmount = new OperationAmount();
        private HeatOperationAmount m_HeatOperationAmount = new HeatOperationAmount();
        private CoolOperationAmount m_CoolOperationAmount = new CoolOperationAmount();
        /// <summary>
        /// Manual output and manual reset have no heat/cool split and are registered on
        /// CHList_Mixture_1.
        /// </summary>
        private ManOutput m_ManOutput = new ManOutput();
        private ManualReset m_ManualReset = new ManualReset();
        /// <summary>
        /// Control cycles repeat the pattern again: 504 for the single and heat cycles, 522 for the
        /// cool cycle.
        /// </summary>
        private ControlCycle m_ControlCycle = new ControlCycle();
        private HeatControlCycle m_HeatControlCycle = new HeatControlCycle();
        private CoolControlCycle m_CoolControlCycle = new CoolControlCycle();
        /// <summary>
        /// Transistor select-bit descriptors: words 405 and 405.8 serve both the single-output and
        /// heat entries, and 410 and 410.8 serve the cool entries.
        /// </summary>
        private TransistorFlg m_TransistorFlg = new TransistorFlg();
        private TransistorOnDelay m_TransistorOnDelay = new TransistorOnDelay();
        private HeatTransistorFlg m_HeatTransistorFlg = new HeatTransistorFlg();
        private HeatTransistorOnDelay m_HeatTransistorOnDelay = new HeatTransistorOnDelay();
        private CoolTransistorFlg m_CoolTransistorFlg = new CoolTransistorFlg();
        private CoolTransistorOnDelay m_CoolTransistorOnDelay = new CoolTransistorOnDelay();
        /// <summary>
        /// Input-signal descriptors on the X device: AT state at bit 4 and the alarm flag at bit
        /// 12.
        /// </summary>
        public ATState m_ATState = new ATState();
        public AlarmFlag m_AlarmFlag = new AlarmFlag();
        /// <summary>
        /// Set-value limiters at U511 to U514 and output limiters at U508 to U510.
        /// </summary>
        public UpperLimiter m_UpperLimiter = new UpperLimiter();
        public LowerLimiter m_LowerLimiter = new LowerLimiter();
        public SetLimiter_Rise m_SetLimiter_Rise = new SetLimiter_Rise();
        public SetLimiter_Down m_SetLimiter_Down = new SetLimiter_Down();
        public UpperOutputLimiter m_UpperOutputLimiter = new UpperOutputLimiter();
        public LowerOutputLimiter m_LowerOutputLimiter = new LowerOutputLimiter();
        public OutChangeLimiter m_OutChangeLimiter = new OutChangeLimiter();
        /// <summary>
        /// Alarm set values 1 to 4 at U434 to U437, then the dead zone and delay count at U531 and
        /// U532.
        /// </summary>
        public AlarmSetVal1 m_AlarmSetVal1 = new AlarmSetVal1();
        public AlarmSetVal2 m_AlarmSetVal2 = new AlarmSetVal2();
        public AlarmSetVal3 m_AlarmSetVal3 = new AlarmSetVal3();
        public AlarmSetVal4 m_AlarmSetVal4 = new AlarmSetVal4();
        public AlarmDeadZone m_AlarmDeadZone = new AlarmDeadZone();
        public AlarmDelayTimes m_AlarmDelayTimes = new AlarmDelayTimes();
        /// <summary>
        /// Loop-disconnect time and dead band are registered on channels 2 and 3 only.
        /// </summary>
        public LoopDisconnectTime m_LoopDisconnectTime = new LoopDisconnectTime();
        public LoopDisconnectDeadBand m_LoopDisconnectDeadBand = new LoopDisconnectDeadBand();
        /// <summary>
        /// Temperature-rise range, soak time and flag, then the simultaneous-rise flag in its own
        /// parameter group.
        /// </summary>
        public TempRiseRange m_TempRiseRange = new TempRiseRange();
        public TempRiseSoak m_TempRiseSoak = new TempRiseSoak();
        public TempRiseFlag m_TempRiseFlag = new TempRiseFlag();
        public SimultaneousRise m_SimultaneousRise = new SimultaneousRise();
        /// <summary>
        /// Auto-tuning settings at U543 to U547.
        /// </summary>
        public ATBias m_ATBias = new ATBias();
        public ATMode m_ATMode = new ATMode();
        public ATErrTime m_ATErrTime = new ATErrTime();
        public PIDATBackUp m_PIDATBackUp = new PIDATBackUp();
        public ATRoopDisconect m_ATRoopDisconect = new ATRoopDisconect();
        /// <summary>
        /// Disturbance-suppression group: noise position, return setting and the feed-forward
        /// values and flags that follow.
        /// </summary>
        public NoiseJudgePosition m_NoiseJudgePosition = new NoiseJudgePosition();
        public TargetValReturnTurn m_TargetValReturnTurn = new TargetValReturnTurn();
        public FeedForward m_FeedForward = new FeedForward();
        public FeedForwardTurning m_FeedForwardTurning = new FeedForwardTurning();
        public FeedForwardChangeFlg m_FeedForwardChangeFlg = new FeedForwardChangeFlg();
        public FeedForwardTurningState m_FeedForwardTurningState = new FeedForwardTurningState();
        public FeedForwardTurningErrFlg m_FeedForwardTurningErrFlg = new FeedForwardTurningErrFlg();
        public FeedForwardReadyFlg m_FeedForwardReadyFlg = new FeedForwardReadyFlg();
        public FeedForwardForceReadyFlg m_FeedForwardForceReadyFlg = new FeedForwardForceReadyFlg();
        /// <summary>
        /// Overshoot strength is a five-choice setting at U562.
        /// </summary>
        public OverShootStrength m_OverShootStrength = new OverShootStrength();
        /// <summary>
        /// Command and status descriptors used by GetDefaultControlOrderList. Y-device commands
        /// pair with X-device statuses at the same bit number.
        /// </summary>
        public MoveMode_Order m_MoveMode_Order = new MoveMode_Order();
        public MoveMode_Status m_MoveMode_Status = new MoveMode_Status();
        public AT_Order m_AT_Order = new AT_Order();
        public AT_Status m_AT_Status = new AT_Status();
        /// <summary>
        /// PID stop has a command descriptor (Y12) but no matching status descriptor in this class.
        /// </summary>
        public PIDStop_Order m_PIDStop_Order = new PIDStop_Order();
        public BackUp_Order m_BackUp_Order = new BackUp_Order();
        public BackUp_Status m_BackUp_Status = new BackUp_Status();
        /// <summary>
        /// Feed-forward signal and state are U words placed in the command group, not Y/X bits.
        /// </summary>
        public FeedForwardSignal m_FeedForwardSignal = new FeedForwardSignal();
        public FeedForwardState m_FeedForwardState = new FeedForwardState();
        /// <summary>
        /// Auto/manual switch is the only command descriptor here that also appears in the
        /// registration list on CHList_Mixture_1, apart from m_FeedForwardState and the two status
        /// bits registered last.
        /// </summary>
        public AutoManChange m_AutoManChange = new AutoManChange();
        /// <summary>
        /// Private, like the band and amount fields, and typed by the nested ManModeFlg class.
        /// </summary>
        private ManModeFlg m_ManModeFlg = new ManModeFlg();
        /// <summary>
        /// Builds every parameter descriptor for channel iCH. The StringTable is disposed when the
        /// using block ends, so every display name must be fetched inside it.
        /// </summary>
        public MixtureState(int iCH)
            : base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_MIXTURE)
		{

			// Most descriptors below get the same property sequence: category, display name, data
			// type, device, address, unit, minimum increment, access, label list, common-data
			// flag, chart type, plot method and variable name. Copying a block to add a parameter
			// keeps that order, and each GetString must stay inside these braces.
			using (StringTable tbl = StringTable.CreateStringTable(this))
			{
				// iCH is stored without a range check. None of the channel arrays or list methods
				// in this class read m_iCH, so constructing with iCH 1 yields the same three lists
				// as iCH 0.
				m_iCH = iCH;

				// Measured temperature is shown on all four channels, unlike the target value.
				CHList_TempMeasure = new int[]{0, 1, 2, 3};
				// Channel 1 is left out of the target value, so the default monitoring list gives
				// it measured temperature only.
				CHList_TargetVal = new int[]{0, 2, 3};
				
				// A one-element int array defaults to { 0 }, so move-mode commands and status
				// apply to channel 0 only.
				CHList_MoveMode = new int[1];
				// Same as CHList_MoveMode: backup commands and status apply to channel 0 only.
				CHList_BackUp = new int[1];
				
				// Read-only signed word U402 in input-range units. Together with m_targetVal it
				// makes up the whole default monitoring list.
				m_tempMeasure.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_tempMeasure.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002001);
				m_tempMeasure.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_tempMeasure.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// U-device addresses in this class are plain word numbers, such as 402 here. The
				// select-bit entries further down add a fractional part to the word number.
				m_tempMeasure.dAddress = 402;
				m_tempMeasure.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_tempMeasure.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_tempMeasure.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				// Entries set to null here have no selection list, so the grid treats them as
				// numeric values.
				m_tempMeasure.Dictionary_ComboVal = null;
				m_tempMeasure.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_tempMeasure.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_tempMeasure.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_tempMeasure.szVariableName = "tempMeasure";

				// Writable signed word U430 in input-range units. The read-only m_targetvalMonitor
				// is a separate descriptor at U406.
				m_targetVal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_targetVal.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002002);
				m_targetVal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_targetVal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_targetVal.dAddress = 430;
				m_targetVal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_targetVal.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				// Read-write access marks this as a setting; the read-only entries in this class
				// set DATA_ACCESS_R instead.
				m_targetVal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_targetVal.Dictionary_ComboVal = null;
				m_targetVal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_targetVal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_targetVal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_targetVal.szVariableName = "targetVal";

				// Same type, unit and increment as m_targetVal, but read-only and at U406.
				m_targetvalMonitor.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_targetvalMonitor.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002003);
				m_targetvalMonitor.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_targetvalMonitor.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_targetvalMonitor.dAddress = 406;
				m_targetvalMonitor.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_targetvalMonitor.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_targetvalMonitor.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_targetvalMonitor.Dictionary_ComboVal = null;
				m_targetvalMonitor.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_targetvalMonitor.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_targetvalMonitor.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_targetvalMonitor.szVariableName = "targetvalMonitor";

				// Unsigned word U432 with a seconds unit. m_DerivativeTime follows at U433 with
				// identical settings apart from its label and name.
				m_IntegrationTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_IntegrationTime.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002004);
				m_IntegrationTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_IntegrationTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_IntegrationTime.dAddress = 432;
				m_IntegrationTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
				// MIN_INC_ZERO is the increment used here for every seconds, minutes, count and
				// unitless entry.
				m_IntegrationTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_IntegrationTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_IntegrationTime.Dictionary_ComboVal = null;
				m_IntegrationTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_IntegrationTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_IntegrationTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_IntegrationTime.szVariableName = "IntegrationTime";

				// Mirrors m_IntegrationTime one word higher, at U433, and is likewise registered
				// on CHList_Mixture_1.
				m_DerivativeTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_DerivativeTime.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002005);
				m_DerivativeTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_DerivativeTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_DerivativeTime.dAddress = 433;
				m_DerivativeTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
				m_DerivativeTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_DerivativeTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_DerivativeTime.Dictionary_ComboVal = null;
				m_DerivativeTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_DerivativeTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_DerivativeTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_DerivativeTime.szVariableName = "DerivativeTime";

				// Writable signed input-range value at U516, registered on channels 0, 2 and 3.
				m_AdjustSensitivity.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_AdjustSensitivity.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002006);
				m_AdjustSensitivity.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AdjustSensitivity.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AdjustSensitivity.dAddress = 516;
				m_AdjustSensitivity.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_AdjustSensitivity.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_AdjustSensitivity.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AdjustSensitivity.Dictionary_ComboVal = null;
				m_AdjustSensitivity.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AdjustSensitivity.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				// This entry uses the adjust-sensitivity plot method instead of the normal one.
				// ATBias uses the same method.
				m_AdjustSensitivity.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
				m_AdjustSensitivity.szVariableName = "AdjustSensitivity";

				// Writable unsigned selector at U505. Its device values 0, 1 and 2 map to labels
				// ID_COMMON_2001001 to 2001003, in that order.
				m_ControlledParameter.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_ControlledParameter.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002032);
				m_ControlledParameter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_ControlledParameter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_ControlledParameter.dAddress = 505;
				m_ControlledParameter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_ControlledParameter.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_ControlledParameter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// Add assumes Dictionary_ComboVal is non-null on a new instance. Entries that
				// should show a numeric value set it to null instead.
				m_ControlledParameter.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001001));
				m_ControlledParameter.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001002));
				m_ControlledParameter.Dictionary_ComboVal.Add(2, tbl.GetString(GXW3StringID.ID_COMMON_2001003));
				m_ControlledParameter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				// Chart type stays PROT_TYPE_MONITOR even though this entry has a label list.
				// ATMode, TargetValReturnTurn, OverShootStrength and AT_Status do the same.
				m_ControlledParameter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ControlledParameter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ControlledParameter.szVariableName = "ControlledParameter";

				// Read-only flag word at U43. It and m_ManModeFlg (U44) are the only
				// DATATYPE_WORD_SEPALATE_BIT entries in this class.
				m_TempCompileFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_TempCompileFlag.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002007);
				// Read as separate bits of word 43. The 0/1 entries label each bit state.
				m_TempCompileFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
				m_TempCompileFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_TempCompileFlag.dAddress = 43;
				m_TempCompileFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_TempCompileFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_TempCompileFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_TempCompileFlag.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_TempCompileFlag.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_TempCompileFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				// Entries with the 0/1 label pair are plotted as PROT_TYPE_IOSIGNAL, with the
				// exceptions noted on those entries.
				m_TempCompileFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_TempCompileFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_TempCompileFlag.szVariableName = "TempCompileFlag";

				// Writable unsigned single-output band in input-range units, registered on
				// channels 2 and 3 only.
				m_ProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_ProportionalBand.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002026);
				m_ProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_ProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Same address as HeatProportionalBand. The two never collide because they are
				// registered on disjoint channel lists (Mixture_2 and Mixture_3).
				m_ProportionalBand.dAddress = 431;
				m_ProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_ProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_ProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_ProportionalBand.Dictionary_ComboVal = null;
				m_ProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ProportionalBand.szVariableName = "ProportionalBand";

				// Every setting matches m_ProportionalBand except the label string and variable
				// name. Either descriptor therefore addresses word 431 in the same way, and only
				// the channel list decides which one a channel gets.
				m_HeatProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_HeatProportionalBand.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002065);
				m_HeatProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_HeatProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Heat band reuses the single-output band address 431; the cool band has its own
				// address, 439.
				m_HeatProportionalBand.dAddress = 431;
				m_HeatProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_HeatProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_HeatProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_HeatProportionalBand.Dictionary_ComboVal = null;
				m_HeatProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_HeatProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_HeatProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_HeatProportionalBand.szVariableName = "HeatProportionalBand";

				// Same type, unit, increment and access as the heat band; only the address (439)
				// and the labels differ.
				m_CoolProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_CoolProportionalBand.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002066);
				m_CoolProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_CoolProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// The cool-side band has its own word, whereas the heat side shares 431 with the
				// single-output band.
				m_CoolProportionalBand.dAddress = 439;
				m_CoolProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_CoolProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_CoolProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_CoolProportionalBand.Dictionary_ComboVal = null;
				m_CoolProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_CoolProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_CoolProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_CoolProportionalBand.szVariableName = "CoolProportionalBand";

				// Read-only signed percentage at U403. It uses MIN_INC_FIRST_PLACE, the increment
				// shared by every percent entry in this class.
				m_OperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_OperationAmount.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002027);
				m_OperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_OperationAmount.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Shared with HeatOperationAmount. The channel lists keep the two apart.
				m_OperationAmount.dAddress = 403;
				m_OperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_OperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_OperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_OperationAmount.Dictionary_ComboVal = null;
				m_OperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_OperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_OperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_OperationAmount.szVariableName = "OperationAmount";

				// Identical to m_OperationAmount apart from the label and variable name, and
				// registered on channel 0 instead of channels 2 and 3.
				m_HeatOperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_HeatOperationAmount.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002067);
				m_HeatOperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_HeatOperationAmount.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Heat output amount reuses address 403; the cool side reads 408.
				m_HeatOperationAmount.dAddress = 403;
				m_HeatOperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_HeatOperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_HeatOperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_HeatOperationAmount.Dictionary_ComboVal = null;
				m_HeatOperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_HeatOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_HeatOperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_HeatOperationAmount.szVariableName = "HeatOperationAmount";

				// Read-only percentage at U408, five words above the heat side's 403. The amount
				// words follow the band pattern: the heat side reuses the single-output word and
				// the cool side has its own.
				m_CoolOperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_CoolOperationAmount.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002068);
				m_CoolOperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_CoolOperationAmount.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_CoolOperationAmount.dAddress = 408;
				m_CoolOperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_CoolOperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_CoolOperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_CoolOperationAmount.Dictionary_ComboVal = null;
				m_CoolOperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_CoolOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_CoolOperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_CoolOperationAmount.szVariableName = "CoolOperationAmount";

				// Writable manual output percentage at U519. It has no heat/cool split and is
				// registered on channels 0, 2 and 3.
				m_ManOutput.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_ManOutput.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002028);
				m_ManOutput.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_ManOutput.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_ManOutput.dAddress = 519;
				m_ManOutput.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_ManOutput.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_ManOutput.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_ManOutput.Dictionary_ComboVal = null;
				m_ManOutput.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ManOutput.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ManOutput.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ManOutput.szVariableName = "ManOutput";

				// Writable signed percentage at U517, two words below m_ManOutput, registered on
				// CHList_Mixture_1.
				m_ManualReset.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_ManualReset.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002029);
				m_ManualReset.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_ManualReset.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_ManualReset.dAddress = 517;
				m_ManualReset.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_ManualReset.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_ManualReset.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_ManualReset.Dictionary_ComboVal = null;
				m_ManualReset.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ManualReset.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ManualReset.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ManualReset.szVariableName = "ManualReset";

				// Writable signed word in seconds, registered on channels 2 and 3 only.
				m_ControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_ControlCycle.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002030);
				m_ControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_ControlCycle.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Shared with HeatControlCycle (504). The cool cycle uses 522.
				m_ControlCycle.dAddress = 504;
				m_ControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
				m_ControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_ControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_ControlCycle.Dictionary_ComboVal = null;
				m_ControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ControlCycle.szVariableName = "ControlCycle";

				// Identical to m_ControlCycle apart from the label and variable name. Channel 0
				// reads word 504 through this descriptor.
				m_HeatControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_HeatControlCycle.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002069);
				m_HeatControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_HeatControlCycle.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_HeatControlCycle.dAddress = 504;
				m_HeatControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
				m_HeatControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_HeatControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_HeatControlCycle.Dictionary_ComboVal = null;
				m_HeatControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_HeatControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_HeatControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_HeatControlCycle.szVariableName = "HeatControlCycle";

				// Cool cycle at U522, 18 words above the shared 504, with the same seconds unit
				// and access.
				m_CoolControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_CoolControlCycle.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002070);
				m_CoolControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_CoolControlCycle.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_CoolControlCycle.dAddress = 522;
				m_CoolControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
				m_CoolControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_CoolControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_CoolControlCycle.Dictionary_ComboVal = null;
				m_CoolControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_CoolControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_CoolControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_CoolControlCycle.szVariableName = "CoolControlCycle";

				// Read-only select-bit entry with the 0/1 label pair (ID_COMMON_2001004/2001005)
				// that most two-value entries in this class share.
				m_TransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_TransistorFlg.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002043);
				// Select-bit entries address one bit inside a word. A whole-number address here
				// refers to the base bit of word 405.
				m_TransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_TransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_TransistorFlg.dAddress = 405;
				m_TransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_TransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_TransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_TransistorFlg.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_TransistorFlg.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_TransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_TransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_TransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_TransistorFlg.szVariableName = "TransistorFlg";

				// Both select-bit entries of word 405 are marked DATA_ACCESS_R and plotted as
				// PROT_TYPE_IOSIGNAL.
				m_TransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_TransistorOnDelay.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002044);
				m_TransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_TransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Same word 405 as TransistorFlg, with the fractional part selecting another
				// position inside that word. A plain double is used, so the value must be written
				// exactly in this form.
				m_TransistorOnDelay.dAddress = 405.8;
				m_TransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_TransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_TransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_TransistorOnDelay.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_TransistorOnDelay.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_TransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_TransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_TransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_TransistorOnDelay.szVariableName = "TransistorOnDelay";

				// Same settings as m_TransistorFlg apart from the label and variable name. Channel
				// 0 reaches word 405 through this descriptor, and channels 2 and 3 through
				// m_TransistorFlg.
				m_HeatTransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_HeatTransistorFlg.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002061);
				m_HeatTransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_HeatTransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Heat transistor bits share word 405 with the single-output bits, separated only
				// by channel list.
				m_HeatTransistorFlg.dAddress = 405;
				m_HeatTransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_HeatTransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_HeatTransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_HeatTransistorFlg.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_HeatTransistorFlg.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_HeatTransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_HeatTransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_HeatTransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_HeatTransistorFlg.szVariableName = "HeatTransistorFlg";

				// Heat counterpart of m_TransistorOnDelay, with the same 405.8 address and
				// read-only access, registered on channel 0.
				m_HeatTransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_HeatTransistorOnDelay.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002062);
				m_HeatTransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_HeatTransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_HeatTransistorOnDelay.dAddress = 405.8;
				m_HeatTransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_HeatTransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_HeatTransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_HeatTransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_HeatTransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_HeatTransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_HeatTransistorOnDelay.szVariableName = "HeatTransistorOnDelay";

				// Read-only, like the rest of the transistor group, and registered on channel 0
				// only.
				m_CoolTransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_CoolTransistorFlg.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002063);
				m_CoolTransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_CoolTransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// The cool transistor bits live in word 410, the counterpart of 405 on the heat
				// side.
				m_CoolTransistorFlg.dAddress = 410;
				m_CoolTransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_CoolTransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_CoolTransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_CoolTransistorFlg.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_CoolTransistorFlg.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_CoolTransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_CoolTransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_CoolTransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_CoolTransistorFlg.szVariableName = "CoolTransistorFlg";

				// U410.8 uses the same fractional part, .8, that the heat side uses at 405.8, so
				// the cool pair mirrors the heat pair one word group higher.
				m_CoolTransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_CoolTransistorOnDelay.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002064);
				m_CoolTransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_CoolTransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_CoolTransistorOnDelay.dAddress = 410.8;
				m_CoolTransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_CoolTransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_CoolTransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_CoolTransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_CoolTransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_CoolTransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_CoolTransistorOnDelay.szVariableName = "CoolTransistorOnDelay";

				// Read-only bit X4 in the input-signal group. AT_Status reads the same X4 and
				// AT_Order writes Y4, so three descriptors share bit number 4.
				m_ATState.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
				m_ATState.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2003008);
				m_ATState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				// Input-signal entries use the X device with a bit number, not a U word address.
				m_ATState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
				m_ATState.dAddress = 4;
				m_ATState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_ATState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_ATState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_ATState.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_ATState.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_ATState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ATState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_ATState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ATState.szVariableName = "ATState";

				// Read-only bit X12. PIDStop_Order writes Y12, the same bit number on the output
				// side.
				m_AlarmFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
				m_AlarmFlag.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2003009);
				m_AlarmFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_AlarmFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
				m_AlarmFlag.dAddress = 12;
				m_AlarmFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_AlarmFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_AlarmFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_AlarmFlag.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_AlarmFlag.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_AlarmFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_AlarmFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_AlarmFlag.szVariableName = "AlarmFlag";

				// Writable signed input-range value at U511. The four set-value limiters occupy
				// consecutive words 511 to 514.
				m_UpperLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_UpperLimiter.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002008);
				m_UpperLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_UpperLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_UpperLimiter.dAddress = 511;
				m_UpperLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_UpperLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_UpperLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_UpperLimiter.Dictionary_ComboVal = null;
				m_UpperLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_UpperLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_UpperLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_UpperLimiter.szVariableName = "UpperLimiter";

				// Lower limit at U512, with the same type, unit and access as the upper limit.
				m_LowerLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_LowerLimiter.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002009);
				m_LowerLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_LowerLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_LowerLimiter.dAddress = 512;
				m_LowerLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_LowerLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_LowerLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_LowerLimiter.Dictionary_ComboVal = null;
				m_LowerLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_LowerLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_LowerLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_LowerLimiter.szVariableName = "LowerLimiter";

				// Rise-direction limiter at U513.
				m_SetLimiter_Rise.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_SetLimiter_Rise.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002010);
				m_SetLimiter_Rise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_SetLimiter_Rise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_SetLimiter_Rise.dAddress = 513;
				m_SetLimiter_Rise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_SetLimiter_Rise.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_SetLimiter_Rise.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_SetLimiter_Rise.Dictionary_ComboVal = null;
				m_SetLimiter_Rise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_SetLimiter_Rise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_SetLimiter_Rise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_SetLimiter_Rise.szVariableName = "SetLimiter_Rise";

				// Fall-direction limiter at U514, the last of the four consecutive limiter words.
				m_SetLimiter_Down.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_SetLimiter_Down.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002011);
				m_SetLimiter_Down.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_SetLimiter_Down.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_SetLimiter_Down.dAddress = 514;
				m_SetLimiter_Down.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_SetLimiter_Down.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_SetLimiter_Down.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_SetLimiter_Down.Dictionary_ComboVal = null;
				m_SetLimiter_Down.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_SetLimiter_Down.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_SetLimiter_Down.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_SetLimiter_Down.szVariableName = "SetLimiter_Down";

				// Output limiters use percent units rather than the input range and sit at U508 to
				// U510, just below the set-value limiters.
				m_UpperOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_UpperOutputLimiter.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002045);
				m_UpperOutputLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_UpperOutputLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_UpperOutputLimiter.dAddress = 508;
				m_UpperOutputLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_UpperOutputLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_UpperOutputLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_UpperOutputLimiter.Dictionary_ComboVal = null;
				m_UpperOutputLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_UpperOutputLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_UpperOutputLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_UpperOutputLimiter.szVariableName = "UpperOutputLimiter";

				// Lower output limit at U509. Unlike the upper and change limiters, it is
				// registered on channels 2 and 3 only.
				m_LowerOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_LowerOutputLimiter.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002046);
				m_LowerOutputLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_LowerOutputLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_LowerOutputLimiter.dAddress = 509;
				m_LowerOutputLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_LowerOutputLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_LowerOutputLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_LowerOutputLimiter.Dictionary_ComboVal = null;
				m_LowerOutputLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_LowerOutputLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_LowerOutputLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_LowerOutputLimiter.szVariableName = "LowerOutputLimiter";

				// Output change limit at U510, in percent with the shared percent increment.
				m_OutChangeLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_OutChangeLimiter.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002047);
				m_OutChangeLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_OutChangeLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_OutChangeLimiter.dAddress = 510;
				m_OutChangeLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_OutChangeLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_OutChangeLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_OutChangeLimiter.Dictionary_ComboVal = null;
				m_OutChangeLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_OutChangeLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_OutChangeLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_OutChangeLimiter.szVariableName = "OutChangeLimiter";

				// Alarm set values 1 to 4 occupy consecutive words U434 to U437, and all four use
				// PROT_WAY_ALARM.
				m_AlarmSetVal1.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
				m_AlarmSetVal1.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002012);
				m_AlarmSetVal1.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AlarmSetVal1.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AlarmSetVal1.dAddress = 434;
				m_AlarmSetVal1.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_AlarmSetVal1.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_AlarmSetVal1.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmSetVal1.Dictionary_ComboVal = null;
				m_AlarmSetVal1.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmSetVal1.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_AlarmSetVal1.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
				m_AlarmSetVal1.szVariableName = "AlarmSetVal1";

				// Second alarm set value at U435, configured like the first.
				m_AlarmSetVal2.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
				m_AlarmSetVal2.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002013);
				m_AlarmSetVal2.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AlarmSetVal2.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AlarmSetVal2.dAddress = 435;
				m_AlarmSetVal2.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_AlarmSetVal2.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_AlarmSetVal2.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmSetVal2.Dictionary_ComboVal = null;
				m_AlarmSetVal2.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmSetVal2.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_AlarmSetVal2.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
				m_AlarmSetVal2.szVariableName = "AlarmSetVal2";

				// Third alarm set value at U436.
				m_AlarmSetVal3.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
				m_AlarmSetVal3.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002014);
				m_AlarmSetVal3.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AlarmSetVal3.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AlarmSetVal3.dAddress = 436;
				m_AlarmSetVal3.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_AlarmSetVal3.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_AlarmSetVal3.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmSetVal3.Dictionary_ComboVal = null;
				m_AlarmSetVal3.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmSetVal3.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_AlarmSetVal3.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
				m_AlarmSetVal3.szVariableName = "AlarmSetVal3";

				// Fourth alarm set value at U437, the last of the four.
				m_AlarmSetVal4.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
				m_AlarmSetVal4.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002015);
				m_AlarmSetVal4.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AlarmSetVal4.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AlarmSetVal4.dAddress = 437;
				m_AlarmSetVal4.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_AlarmSetVal4.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_AlarmSetVal4.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmSetVal4.Dictionary_ComboVal = null;
				m_AlarmSetVal4.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmSetVal4.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_AlarmSetVal4.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
				m_AlarmSetVal4.szVariableName = "AlarmSetVal4";

				// Writable input-range value at U531 with its own plot method,
				// PROT_WAY_ALARM_DEADZONE.
				m_AlarmDeadZone.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
				m_AlarmDeadZone.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002016);
				m_AlarmDeadZone.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AlarmDeadZone.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AlarmDeadZone.dAddress = 531;
				m_AlarmDeadZone.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_AlarmDeadZone.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_AlarmDeadZone.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmDeadZone.Dictionary_ComboVal = null;
				m_AlarmDeadZone.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmDeadZone.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_AlarmDeadZone.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;
				m_AlarmDeadZone.szVariableName = "AlarmDeadZone";

				// Writable signed count at U532. ENG_UNIT_TIMES appears only on this descriptor.
				m_AlarmDelayTimes.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
				m_AlarmDelayTimes.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002017);
				m_AlarmDelayTimes.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AlarmDelayTimes.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AlarmDelayTimes.dAddress = 532;
				m_AlarmDelayTimes.engUnit = ENUM_ENG_UNIT.ENG_UNIT_TIMES;
				m_AlarmDelayTimes.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_AlarmDelayTimes.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmDelayTimes.Dictionary_ComboVal = null;
				m_AlarmDelayTimes.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmDelayTimes.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_AlarmDelayTimes.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_AlarmDelayTimes.szVariableName = "AlarmDelayTimes";

				// Unsigned seconds value at U537 in the PARAM_GROUP_ROOP_DIRECT group, registered
				// on channels 2 and 3 only.
				m_LoopDisconnectTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT;
				m_LoopDisconnectTime.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002048);
				m_LoopDisconnectTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_LoopDisconnectTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_LoopDisconnectTime.dAddress = 537;
				m_LoopDisconnectTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
				m_LoopDisconnectTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_LoopDisconnectTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_LoopDisconnectTime.Dictionary_ComboVal = null;
				m_LoopDisconnectTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_LoopDisconnectTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_LoopDisconnectTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_LoopDisconnectTime.szVariableName = "LoopDisconnectTime";

				// Unsigned input-range value at U538. Its plot method is also used by
				// m_TempRiseRange.
				m_LoopDisconnectDeadBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT;
				m_LoopDisconnectDeadBand.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002049);
				m_LoopDisconnectDeadBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_LoopDisconnectDeadBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_LoopDisconnectDeadBand.dAddress = 538;
				m_LoopDisconnectDeadBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_LoopDisconnectDeadBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_LoopDisconnectDeadBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_LoopDisconnectDeadBand.Dictionary_ComboVal = null;
				m_LoopDisconnectDeadBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_LoopDisconnectDeadBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_LoopDisconnectDeadBand.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
				m_LoopDisconnectDeadBand.szVariableName = "LoopDisconnectDeadBand";

				// Writable signed word at U506. Unlike the other input-range entries, its minimum
				// increment is MIN_INC_ZERO rather than MIN_INC_INPUTRANGE.
				m_TempRiseRange.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
				m_TempRiseRange.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002018);
				m_TempRiseRange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_TempRiseRange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_TempRiseRange.dAddress = 506;
				m_TempRiseRange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_TempRiseRange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_TempRiseRange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_TempRiseRange.Dictionary_ComboVal = null;
				m_TempRiseRange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_TempRiseRange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				// TempRiseRange uses the loop-disconnect dead-band plot method rather than the
				// normal one.
				m_TempRiseRange.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
				m_TempRiseRange.szVariableName = "TempRiseRange";

				// Soak time at U507 in minutes. m_ATErrTime is the other minutes entry.
				m_TempRiseSoak.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
				m_TempRiseSoak.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002019);
				m_TempRiseSoak.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_TempRiseSoak.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_TempRiseSoak.dAddress = 507;
				m_TempRiseSoak.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
				m_TempRiseSoak.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_TempRiseSoak.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_TempRiseSoak.Dictionary_ComboVal = null;
				m_TempRiseSoak.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_TempRiseSoak.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_TempRiseSoak.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_TempRiseSoak.szVariableName = "TempRiseSoak";

				// Read-only unsigned whole word at U404 with the 0/1 labels. It is a plain word
				// type, not a select bit.
				m_TempRiseFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
				m_TempRiseFlag.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002020);
				m_TempRiseFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_TempRiseFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_TempRiseFlag.dAddress = 404;
				m_TempRiseFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_TempRiseFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_TempRiseFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_TempRiseFlag.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_TempRiseFlag.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_TempRiseFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_TempRiseFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_TempRiseFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_TempRiseFlag.szVariableName = "TempRiseFlag";

				// Read-only flag word at U414. It is the only entry in PARAM_GROUP_RISE_TEMP_SAME
				// and is registered on channels 2 and 3 only.
				m_SimultaneousRise.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP_SAME;
				m_SimultaneousRise.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002050);
				m_SimultaneousRise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_SimultaneousRise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_SimultaneousRise.dAddress = 414;
				m_SimultaneousRise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_SimultaneousRise.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_SimultaneousRise.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_SimultaneousRise.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_SimultaneousRise.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_SimultaneousRise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_SimultaneousRise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_SimultaneousRise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_SimultaneousRise.szVariableName = "SimultaneousRise";

				// Writable signed input-range value at U546 in the auto-tuning group, registered
				// on channels 0, 2 and 3.
				m_ATBias.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
				m_ATBias.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002021);
				m_ATBias.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_ATBias.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_ATBias.dAddress = 546;
				m_ATBias.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_ATBias.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_ATBias.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_ATBias.Dictionary_ComboVal = null;
				m_ATBias.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ATBias.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ATBias.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
				m_ATBias.szVariableName = "ATBias";

				// Writable two-choice setting at U543 with its own label pair,
				// ID_COMMON_2001006/2001007. It is charted as a monitor value.
				m_ATMode.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
				m_ATMode.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002022);
				m_ATMode.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_ATMode.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_ATMode.dAddress = 543;
				m_ATMode.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_ATMode.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_ATMode.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_ATMode.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001006));
				m_ATMode.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001007));
				m_ATMode.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ATMode.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ATMode.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ATMode.szVariableName = "ATMode";

				// Writable signed value at U544 in minutes.
				m_ATErrTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
				m_ATErrTime.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002023);
				m_ATErrTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_ATErrTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_ATErrTime.dAddress = 544;
				m_ATErrTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
				m_ATErrTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_ATErrTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_ATErrTime.Dictionary_ComboVal = null;
				m_ATErrTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ATErrTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ATErrTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ATErrTime.szVariableName = "ATErrTime";

				// Writable unsigned 0/1 setting at U547, plotted as an I/O signal.
				m_PIDATBackUp.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
				m_PIDATBackUp.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002024);
				m_PIDATBackUp.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_PIDATBackUp.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_PIDATBackUp.dAddress = 547;
				m_PIDATBackUp.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_PIDATBackUp.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_PIDATBackUp.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_PIDATBackUp.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_PIDATBackUp.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_PIDATBackUp.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_PIDATBackUp.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_PIDATBackUp.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_PIDATBackUp.szVariableName = "PIDATBackUp";

				// Writable two-choice setting at U545 with labels ID_COMMON_2001030/2001031,
				// registered on channels 2 and 3 only. The auto-tuning words run from 543 to 547.
				m_ATRoopDisconect.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
				m_ATRoopDisconect.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002051);
				m_ATRoopDisconect.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_ATRoopDisconect.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_ATRoopDisconect.dAddress = 545;
				m_ATRoopDisconect.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_ATRoopDisconect.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_ATRoopDisconect.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_ATRoopDisconect.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001030));
				m_ATRoopDisconect.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001031));
				m_ATRoopDisconect.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ATRoopDisconect.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_ATRoopDisconect.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ATRoopDisconect.szVariableName = "ATRoopDisconect";

				// Writable signed percentage at U560 in the disturbance-suppression group.
				m_FeedForward.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForward.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002052);
				m_FeedForward.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_FeedForward.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForward.dAddress = 560;
				m_FeedForward.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_FeedForward.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_FeedForward.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_FeedForward.Dictionary_ComboVal = null;
				m_FeedForward.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForward.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_FeedForward.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForward.szVariableName = "FeedForward";

				// Writable two-choice setting at U561 with labels ID_COMMON_2001032/2001033,
				// plotted as an I/O signal.
				m_FeedForwardTurning.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForwardTurning.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002053);
				m_FeedForwardTurning.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_FeedForwardTurning.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForwardTurning.dAddress = 561;
				m_FeedForwardTurning.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardTurning.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardTurning.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_FeedForwardTurning.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001032));
				m_FeedForwardTurning.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001033));
				m_FeedForwardTurning.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardTurning.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardTurning.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardTurning.szVariableName = "FeedForwardTurning";

				// Read-only select bit at the base position of word 416.
				m_FeedForwardChangeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForwardChangeFlg.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002054);
				m_FeedForwardChangeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_FeedForwardChangeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForwardChangeFlg.dAddress = 416;
				m_FeedForwardChangeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardChangeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardChangeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_FeedForwardChangeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardChangeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardChangeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardChangeFlg.szVariableName = "FeedForwardChangeFlg";

				// Second read-only select bit in word 416, registered next to the change flag.
				m_FeedForwardTurningState.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForwardTurningState.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002055);
				m_FeedForwardTurningState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_FeedForwardTurningState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Word 416 carries three select-bit flags: the base bit, .1 and .8.
				m_FeedForwardTurningState.dAddress = 416.1;
				m_FeedForwardTurningState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardTurningState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardTurningState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_FeedForwardTurningState.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_FeedForwardTurningState.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_FeedForwardTurningState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardTurningState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardTurningState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardTurningState.szVariableName = "FeedForwardTurningState";

				// Third select bit of word 416, also read-only.
				m_FeedForwardTurningErrFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForwardTurningErrFlg.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002056);
				m_FeedForwardTurningErrFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_FeedForwardTurningErrFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForwardTurningErrFlg.dAddress = 416.8;
				m_FeedForwardTurningErrFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardTurningErrFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardTurningErrFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_FeedForwardTurningErrFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardTurningErrFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardTurningErrFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardTurningErrFlg.szVariableName = "FeedForwardTurningErrFlg";

				// Writable signed input-range value at U557 with its own plot method,
				// PROT_WAY_NOISE_JUDGE_POSITION.
				m_NoiseJudgePosition.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_NoiseJudgePosition.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002057);
				m_NoiseJudgePosition.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_NoiseJudgePosition.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_NoiseJudgePosition.dAddress = 557;
				m_NoiseJudgePosition.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_NoiseJudgePosition.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_NoiseJudgePosition.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_NoiseJudgePosition.Dictionary_ComboVal = null;
				m_NoiseJudgePosition.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_NoiseJudgePosition.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_NoiseJudgePosition.protWay = ENUM_PROT_WAY.PROT_WAY_NOISE_JUDGE_POSITION;
				m_NoiseJudgePosition.szVariableName = "NoiseJudgePosition";

				// Writable signed selector at U558. For example, a device value of 7 shows the
				// label of ID_COMMON_2001026, and a value outside 0 to 10 has no entry in this
				// label list.
				m_TargetValReturnTurn.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_TargetValReturnTurn.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002058);
				m_TargetValReturnTurn.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_TargetValReturnTurn.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_TargetValReturnTurn.dAddress = 558;
				m_TargetValReturnTurn.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_TargetValReturnTurn.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_TargetValReturnTurn.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// Combo keys 0–10 are the stored device values. The labels from 5 on come from a
				// different string-id range, so key order and string id order do not match.
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001008));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001009));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(2, tbl.GetString(GXW3StringID.ID_COMMON_2001010));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(3, tbl.GetString(GXW3StringID.ID_COMMON_2001011));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(4, tbl.GetString(GXW3StringID.ID_COMMON_2001012));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(5, tbl.GetString(GXW3StringID.ID_COMMON_2001024));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(6, tbl.GetString(GXW3StringID.ID_COMMON_2001025));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(7, tbl.GetString(GXW3StringID.ID_COMMON_2001026));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(8, tbl.GetString(GXW3StringID.ID_COMMON_2001027));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(9, tbl.GetString(GXW3StringID.ID_COMMON_2001028));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(10, tbl.GetString(GXW3StringID.ID_COMMON_2001029));
				m_TargetValReturnTurn.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_TargetValReturnTurn.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_TargetValReturnTurn.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_TargetValReturnTurn.szVariableName = "TargetValReturnTurn";

				// Read-only unsigned whole word at U417 with the 0/1 labels.
				m_FeedForwardReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForwardReadyFlg.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002059);
				m_FeedForwardReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_FeedForwardReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForwardReadyFlg.dAddress = 417;
				m_FeedForwardReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_FeedForwardReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardReadyFlg.szVariableName = "FeedForwardReadyFlg";

				// Read-only flag word at U418, the word after m_FeedForwardReadyFlg, configured
				// the same way.
				m_FeedForwardForceReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForwardForceReadyFlg.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002060);
				m_FeedForwardForceReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_FeedForwardForceReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForwardForceReadyFlg.dAddress = 418;
				m_FeedForwardForceReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardForceReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardForceReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_FeedForwardForceReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardForceReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardForceReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardForceReadyFlg.szVariableName = "FeedForwardForceReadyFlg";

				// Writable unsigned selector at U562. Keys 0 to 4 reuse the same five string ids
				// (2001008 to 2001012) as keys 0 to 4 of TargetValReturnTurn.
				m_OverShootStrength.category = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
				m_OverShootStrength.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002025);
				m_OverShootStrength.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_OverShootStrength.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_OverShootStrength.dAddress = 562;
				m_OverShootStrength.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_OverShootStrength.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_OverShootStrength.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_OverShootStrength.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001008));
				m_OverShootStrength.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001009));
				m_OverShootStrength.Dictionary_ComboVal.Add(2, tbl.GetString(GXW3StringID.ID_COMMON_2001010));
				m_OverShootStrength.Dictionary_ComboVal.Add(3, tbl.GetString(GXW3StringID.ID_COMMON_2001011));
				m_OverShootStrength.Dictionary_ComboVal.Add(4, tbl.GetString(GXW3StringID.ID_COMMON_2001012));
				m_OverShootStrength.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_OverShootStrength.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_OverShootStrength.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_OverShootStrength.szVariableName = "OverShootStrength";

				// Writable command bit Y1 with labels ID_COMMON_2001022/2001023. This and the
				// order and status descriptors after it, through BackUp_Status, are given no
				// szVariableName here, unlike FeedForwardSignal and the rest.
				m_MoveMode_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_MoveMode_Order.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2003001);
				m_MoveMode_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				// Command bits are written to the Y device. The matching status bit reads the X
				// device at the same number (1, 4 and 8).
				m_MoveMode_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
				m_MoveMode_Order.dAddress = 1;
				m_MoveMode_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_MoveMode_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_MoveMode_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_MoveMode_Order.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001022));
				m_MoveMode_Order.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001023));
				// The common-data flag is true only for the move-mode and backup order/status
				// entries.
				m_MoveMode_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
				m_MoveMode_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_MoveMode_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

				// Read-only bit X1 with its own label pair, ID_COMMON_2001013/2001014, different
				// from the command's labels.
				m_MoveMode_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_MoveMode_Status.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2003010);
				m_MoveMode_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_MoveMode_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
				m_MoveMode_Status.dAddress = 1;
				m_MoveMode_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_MoveMode_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_MoveMode_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_MoveMode_Status.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001013));
				m_MoveMode_Status.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001014));
				m_MoveMode_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
				m_MoveMode_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_MoveMode_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

				// Writable command bit Y4 with the 0/1 labels. Its common-data flag stays false,
				// so it is handled per channel on 0, 2 and 3.
				m_AT_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_AT_Order.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2003002);
				m_AT_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_AT_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
				m_AT_Order.dAddress = 4;
				m_AT_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_AT_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_AT_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AT_Order.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_AT_Order.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_AT_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AT_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_AT_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

				// Read-only bit X4, shared by number with m_ATState. It has three labelled values,
				// 0, 1 and 2, although its data type is DATATYPE_BIT.
				m_AT_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_AT_Status.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2003011);
				m_AT_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_AT_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
				m_AT_Status.dAddress = 4;
				m_AT_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_AT_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_AT_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				// Keys 1 and 2 map to string ids 001017 and 001016, in that order. Swapping them
				// changes which label shows for each status value.
				m_AT_Status.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001015));
				m_AT_Status.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001017));
				m_AT_Status.Dictionary_ComboVal.Add(2, tbl.GetString(GXW3StringID.ID_COMMON_2001016));
				m_AT_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				// Unlike the other bit statuses, AT status is plotted as a monitor value, since it
				// has three states.
				m_AT_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_AT_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

				// Writable command bit Y12. No status descriptor follows it in the control-order
				// list.
				m_PIDStop_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_PIDStop_Order.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2003003);
				m_PIDStop_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_PIDStop_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
				m_PIDStop_Order.dAddress = 12;
				m_PIDStop_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_PIDStop_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_PIDStop_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_PIDStop_Order.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_PIDStop_Order.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_PIDStop_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_PIDStop_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_PIDStop_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

				// Writable command bit Y8, flagged as common data like the move-mode entries.
				m_BackUp_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_BackUp_Order.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2003004);
				m_BackUp_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_BackUp_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
				m_BackUp_Order.dAddress = 8;
				m_BackUp_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_BackUp_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_BackUp_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_BackUp_Order.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_BackUp_Order.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_BackUp_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
				m_BackUp_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_BackUp_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

				// Read-only bit X8 matching the Y8 command, also flagged as common data.
				m_BackUp_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_BackUp_Status.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2003012);
				m_BackUp_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_BackUp_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
				m_BackUp_Status.dAddress = 8;
				m_BackUp_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_BackUp_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_BackUp_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_BackUp_Status.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_BackUp_Status.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_BackUp_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
				m_BackUp_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_BackUp_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

				// Although it is in the command group, this is a writable signed word at U559, not
				// a Y bit, with the 0/1 labels.
				m_FeedForwardSignal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_FeedForwardSignal.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2003006);
				m_FeedForwardSignal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_FeedForwardSignal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForwardSignal.dAddress = 559;
				m_FeedForwardSignal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardSignal.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardSignal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_FeedForwardSignal.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_FeedForwardSignal.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_FeedForwardSignal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardSignal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardSignal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardSignal.szVariableName = "FeedForwardSignal";

				// Read-only signed word at U415, listed directly after the signal in the
				// control-order list.
				m_FeedForwardState.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_FeedForwardState.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2003014);
				m_FeedForwardState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_FeedForwardState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForwardState.dAddress = 415;
				m_FeedForwardState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_FeedForwardState.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_FeedForwardState.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_FeedForwardState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardState.szVariableName = "FeedForwardState";

				// Writable signed word at U518 with labels ID_COMMON_2001020/2001021. It is the
				// one command-group descriptor that is also a plain setting word in the
				// registration list.
				m_AutoManChange.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_AutoManChange.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2003007);
				m_AutoManChange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AutoManChange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AutoManChange.dAddress = 518;
				m_AutoManChange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_AutoManChange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_AutoManChange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AutoManChange.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001020));
				m_AutoManChange.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001021));
				m_AutoManChange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AutoManChange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_AutoManChange.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_AutoManChange.szVariableName = "AutoManChange";


				// Read-only and plotted as an I/O signal. It is private, so only this class's list
				// methods pass it on.
				m_ManModeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_ManModeFlg.szParamName = tbl.GetString(GXW3StringID.ID_COMMON_2002031);
				m_ManModeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
				m_ManModeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Manual-mode flags are read as separate bits of word 44.
				m_ManModeFlg.dAddress = 44;
				m_ManModeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_ManModeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_ManModeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_ManModeFlg.Dictionary_ComboVal.Add(0, tbl.GetString(GXW3StringID.ID_COMMON_2001004));
				m_ManModeFlg.Dictionary_ComboVal.Add(1, tbl.GetString(GXW3StringID.ID_COMMON_2001005));
				m_ManModeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ManModeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_ManModeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ManModeFlg.szVariableName = "ManModeFlg";
			}

		}

		/// <summary>
		/// Default monitoring list: measured temperature on all four channels, then target value on
		/// channels 0, 2 and 3. Entries are added in call order, so the order of the calls sets the
		/// grid order.
		/// </summary>
		public override void GetDefaultParamList(ref List<Dictionary<int, Data>> defaultDataList)
		{
			// CHList_TempMeasure holds {0,1,2,3} from the constructor, so the measured-temperature
			// entries for all four channels come first.
			int[] CHList = CHList_TempMeasure;

			MakeGridData(ref defaultDataList, CHList, m_tempMeasure);

			// Channel 1 gets no target value here, because CHList_TargetVal leaves it out.
			CHList = CHList_TargetVal;
			MakeGridData(ref defaultDataList, CHList, m_targetVal);
		}

		/// <summary>
		/// Default control-command list. Each order entry is followed by its status entry so the
		/// two appear together.
		/// </summary>
		public override void GetDefaultControlOrderList(ref List<Dictionary<int, Data>> defaultDataList)
		{
            // ManModeFlg is listed on all four channels here, while the registration list uses
            // only 0, 2 and 3.
            int[] CHList_SingularChannel = { 0, 1, 2, 3 };
            // Y1 command and X1 status, for channel 0 only since CHList_MoveMode is the
            // one-element array.
            int[] CHList = CHList_MoveMode;

            MakeGridData(ref defaultDataList, CHList, m_MoveMode_Order);
            MakeGridData(ref defaultDataList, CHList, m_MoveMode_Status);

            // Auto-tuning command Y4 and status X4 on channels 0, 2 and 3.
            CHList = CHList_ATPID;
            MakeGridData(ref defaultDataList, CHList, m_AT_Order);
            MakeGridData(ref defaultDataList, CHList, m_AT_Status);

            // PID stop uses the same three channels as auto-tuning.
            CHList = CHList_ATPID;
            MakeGridData(ref defaultDataList, CHList, m_PIDStop_Order);

            // Backup command Y8 and status X8, for channel 0 only, through the one-element
            // CHList_BackUp.
            CHList = CHList_BackUp;
            MakeGridData(ref defaultDataList, CHList, m_BackUp_Order);
            MakeGridData(ref defaultDataList, CHList, m_BackUp_Status);

            // Feed-forward signal (U559) and state (U415) use the auto-tuning channels.
            CHList = CHList_ATPID;
            MakeGridData(ref defaultDataList, CHList, m_FeedForwardSignal);
            MakeGridData(ref defaultDataList, CHList, m_FeedForwardState);

            // Auto/manual switching is offered on the same channels as the shared parameters.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AutoManChange);

            // Channel 1 appears in the command list only through this entry.
            CHList = CHList_SingularChannel;
            MakeGridData(ref defaultDataList, CHList, m_ManModeFlg);
		}

		/// <summary>
		/// Default registration list. Shared values go on Mixture_1, single-output values on
		/// Mixture_2 ({2,3}) and heat/cool pairs on Mixture_3 ({0}). Moving an entry between these
		/// lists changes which channel reads a shared address.
		/// </summary>
		public override void GetRegistDefaultDataList(ref List<Dictionary<int, Data>> defaultDataList)
		{
			// Temperature, compile flag and alarm flag are the only entries registered on channel
			// 1.
			int[] CHList_TempMeasureAll = { 0, 1, 2, 3 };
			// Registration starts with measured temperature on all four channels. Every later call
			// uses one of the Mixture arrays or one of the single-channel arrays.
			int[] CHList = CHList_TempMeasureAll;

			MakeGridData(ref defaultDataList, CHList, m_tempMeasure);
			// Target value and its read-only monitor both go on 0, 2 and 3.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_targetVal);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_targetvalMonitor);
			// Band trio: channels 2 and 3 get the single band at 431, channel 0 gets the heat band
			// (431) and the cool band (439).
			MakeGridData(ref defaultDataList, CHList_Mixture_2, m_ProportionalBand);
			MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatProportionalBand);
			MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolProportionalBand);
			// Integral and derivative times are shared values on 0, 2 and 3, placed between the
			// bands and the operation amounts.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_IntegrationTime);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_DerivativeTime);
            // Operation amounts repeat the band layout: word 403 on channels 2 and 3 through
            // OperationAmount, and words 403 and 408 on channel 0 through the heat and cool
            // descriptors.
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_OperationAmount);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatOperationAmount);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolOperationAmount);
            // Auto/manual switch, manual output, adjust sensitivity and manual reset are shared
            // values on 0, 2 and 3.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AutoManChange);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ManOutput);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AdjustSensitivity);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ManualReset);
			// Control cycles follow the same layout: 504 on channels 2 and 3, and 504 plus 522 on
			// channel 0.
			MakeGridData(ref defaultDataList, CHList_Mixture_2, m_ControlCycle);
			MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatControlCycle);
			MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolControlCycle);
			// Controlled parameter on the shared channels, then the compile flag on all four.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ControlledParameter);
			MakeGridData(ref defaultDataList, CHList_TempMeasureAll, m_TempCompileFlag);
			// Here the manual-mode flags go on 0, 2 and 3, narrower than the four channels in the
			// control-order list.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ManModeFlg);
			// Transistor bits: 405 and 405.8 on channels 2 and 3, then 405, 405.8, 410 and 410.8
			// on channel 0.
			MakeGridData(ref defaultDataList, CHList_Mixture_2, m_TransistorFlg);
			MakeGridData(ref defaultDataList, CHList_Mixture_2, m_TransistorOnDelay);
			MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatTransistorFlg);
			MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatTransistorOnDelay);
			MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolTransistorFlg);
			MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolTransistorOnDelay);
			// AT state on the shared channels, then the alarm flag on all four.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ATState);
			MakeGridData(ref defaultDataList, CHList_TempMeasureAll, m_AlarmFlag);
			// Output limiters: upper on 0, 2 and 3, lower on 2 and 3 only, change limit on 0, 2
			// and 3.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_UpperOutputLimiter);
			MakeGridData(ref defaultDataList, CHList_Mixture_2, m_LowerOutputLimiter);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_OutChangeLimiter);
			// The four set-value limiters all go on the shared channels.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_UpperLimiter);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_LowerLimiter);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_SetLimiter_Rise);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_SetLimiter_Down);
			// All four alarm set values, the dead zone and the delay count go on 0, 2 and 3.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmSetVal1);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmSetVal2);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmSetVal3);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmSetVal4);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmDeadZone);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmDelayTimes);
			// Loop-disconnect time and dead band go on channels 2 and 3 only, so channel 0 has
			// neither.
			MakeGridData(ref defaultDataList, CHList_Mixture_2, m_LoopDisconnectTime);
			MakeGridData(ref defaultDataList, CHList_Mixture_2, m_LoopDisconnectDeadBand);
			// Temperature-rise range, soak and flag go on 0, 2 and 3.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_TempRiseRange);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_TempRiseSoak);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_TempRiseFlag);
			// Simultaneous rise goes on channels 2 and 3 only.
			MakeGridData(ref defaultDataList, CHList_Mixture_2, m_SimultaneousRise);
			// Auto-tuning settings: bias, mode, error time and backup on 0, 2 and 3, with the loop
			// setting at U545 on channels 2 and 3 only.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ATBias);
			MakeGridData(ref defaultDataList, CHList_Mixture_2, m_ATRoopDisconect);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ATMode);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ATErrTime);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_PIDATBackUp);
			// Disturbance-suppression entries all go on the shared channels. Their call order sets
			// their order, not their word addresses.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_NoiseJudgePosition);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_TargetValReturnTurn);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForward);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardTurning);
			// Feed-forward state (U415) is registered here among the U416 to U418 flags, and also
			// appears in the control-order list.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardState);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardChangeFlg);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardTurningState);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardTurningErrFlg);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardReadyFlg);
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardForceReadyFlg);
			// Overshoot strength is the last entry on the shared channels.
			MakeGridData(ref defaultDataList, CHList_Mixture_1, m_OverShootStrength);

			// Move-mode and backup status are registered last, on channel 0 only.
			MakeGridData(ref defaultDataList, CHList_MoveMode, m_MoveMode_Status);
			// Backup status is registered here on channel 0. Its command, BackUp_Order, appears
			// only in the control-order list.
			MakeGridData(ref defaultDataList, CHList_BackUp, m_BackUp_Status);
		}
        /// <summary>
        /// Marker subclasses of Data. They add nothing and exist only so each parameter has its own
        /// type.
        /// </summary>
        public class ProportionalBand : Data {
            /// <summary>
            /// Type of m_ProportionalBand, the single-output band at U431 registered on channels 2
            /// and 3.
            /// </summary>
            public ProportionalBand(){}
        }
        /// <summary>
        /// Type of the channel-0 heat band, which uses the same word 431 as ProportionalBand.
        /// </summary>
        public class HeatProportionalBand : Data {
            public HeatProportionalBand(){}
        }        
        /// <summary>
        /// Type of the channel-0 cool band at U439.
        /// </summary>
        public class CoolProportionalBand : Data {
            public CoolProportionalBand(){}
        }
        /// <summary>
        /// Type of the single-output amount at U403 on channels 2 and 3.
        /// </summary>
        public class OperationAmount : Data {
            public OperationAmount(){}
        }      
        /// <summary>
        /// Type of the channel-0 heat amount, which also reads U403.
        /// </summary>
        public class HeatOperationAmount : Data {
            public HeatOperationAmount(){}
        }
        /// <summary>
        /// Type of the channel-0 cool amount at U408.
        /// </summary>
        public class CoolOperationAmount : Data {
            public CoolOperationAmount(){}
        }
        /// <summary>
        /// Type of the writable manual output at U519.
        /// </summary>
        public class ManOutput : Data {
            public ManOutput(){}
        }
        /// <summary>
        /// Type of the writable manual reset at U517.
        /// </summary>
        public class ManualReset : Data {
            public ManualReset(){}
        }
        /// <summary>
        /// Type of the single-output cycle at U504 on channels 2 and 3.
        /// </summary>
        public class ControlCycle : Data {
            public ControlCycle(){}
        }
        /// <summary>
        /// Type of the channel-0 heat cycle, which shares U504.
        /// </summary>
        public class HeatControlCycle : Data {
            public HeatControlCycle(){}
        }
        /// <summary>
        /// Type of the channel-0 cool cycle at U522.
        /// </summary>
        public class CoolControlCycle : Data {
            public CoolControlCycle(){}
        }
        /// <summary>
        /// Type of the base select bit of word 405 for channels 2 and 3.
        /// </summary>
        public class TransistorFlg : Data {
            public TransistorFlg(){}
        }        
        /// <summary>
        /// Type of the 405.8 select bit for channels 2 and 3.
        /// </summary>
        public class TransistorOnDelay : Data {
            public TransistorOnDelay(){}
        }
        /// <summary>
        /// Type of the channel-0 heat bit at 405.
        /// </summary>
        public class HeatTransistorFlg : Data {
            public HeatTransistorFlg(){}
        }
        /// <summary>
        /// Type of the channel-0 heat bit at 405.8.
        /// </summary>
        public class HeatTransistorOnDelay : Data {
            public HeatTransistorOnDelay(){}
        }
        /// <summary>
        /// Type of the channel-0 cool bit at 410.
        /// </summary>
        public class CoolTransistorFlg : Data {
            public CoolTransistorFlg(){}
        }
        /// <summary>
        /// Type of the channel-0 cool bit at 410.8.
        /// </summary>
        public class CoolTransistorOnDelay : Data {
            public CoolTransistorOnDelay(){}
        }
        /// <summary>
        /// Type of the upper output limit at U508, a public field unlike the band and cycle fields.
        /// </summary>
        public class UpperOutputLimiter : Data {
            public UpperOutputLimiter(){}
        }
        /// <summary>
        /// Type of the lower output limit at U509, registered on channels 2 and 3.
        /// </summary>
        public class LowerOutputLimiter : Data {
            public LowerOutputLimiter(){}
        }
        /// <summary>
        /// Type of the output change limit at U510.
        /// </summary>
        public class OutChangeLimiter : Data {
            public OutChangeLimiter(){}
        }
        /// <summary>
        /// Type of the loop-disconnect time at U537.
        /// </summary>
        public class LoopDisconnectTime : Data {
            public LoopDisconnectTime(){}
        }
        /// <summary>
        /// Type of the loop-disconnect dead band at U538.
        /// </summary>
        public class LoopDisconnectDeadBand : Data {
            public LoopDisconnectDeadBand(){}
        }
        /// <summary>
        /// Type of the simultaneous-rise flag word at U414.
        /// </summary>
        public class SimultaneousRise : Data {
            public SimultaneousRise(){}
        }
        /// <summary>
        /// Type of the auto-tuning loop setting at U545.
        /// </summary>
        public class ATRoopDisconect : Data {
            public ATRoopDisconect(){}
        }
        /// <summary>
        /// Type of the noise position value at U557.
        /// </summary>
        public class NoiseJudgePosition : Data {
            public NoiseJudgePosition(){}
        }
        /// <summary>
        /// Type of the eleven-choice selector at U558.
        /// </summary>
        public class TargetValReturnTurn : Data {
            public TargetValReturnTurn(){}
        }       
        /// <summary>
        /// Type of the feed-forward percentage at U560.
        /// </summary>
        public class FeedForward : Data {
            public FeedForward(){}
        }
        /// <summary>
        /// Type of the two-choice feed-forward setting at U561.
        /// </summary>
        public class FeedForwardTurning : Data {
            public FeedForwardTurning(){}
        }
        /// <summary>
        /// Type of the base select bit of word 416.
        /// </summary>
        public class FeedForwardChangeFlg : Data {
            public FeedForwardChangeFlg(){}
        }
        /// <summary>
        /// Type of the 416.1 select bit.
        /// </summary>
        public class FeedForwardTurningState : Data {
            public FeedForwardTurningState(){}
        }
        /// <summary>
        /// Type of the 416.8 select bit.
        /// </summary>
        public class FeedForwardTurningErrFlg : Data {
            public FeedForwardTurningErrFlg(){}
        }
        /// <summary>
        /// Type of the read-only flag word at U417.
        /// </summary>
        public class FeedForwardReadyFlg : Data {
            public FeedForwardReadyFlg(){}
        }
        /// <summary>
        /// Type of the read-only flag word at U418.
        /// </summary>
        public class FeedForwardForceReadyFlg : Data {
            public FeedForwardForceReadyFlg(){}
        }
        /// <summary>
        /// Type of the private manual-mode flag word at U44.
        /// </summary>
        public class ManModeFlg : Data {
            public ManModeFlg(){}
        }
	}
}
