/*
 * Builds the parameter set for the mixture control mode of a four-channel module, numbered 0 to 3.
 * The constructor fills one Data entry per parameter: a label from the string table, a bit or word
 * data type, an X, Y or U device with its address, a unit and decimal rule, read or read-write
 * access, optional combo texts, a module-wide flag, and chart and plot settings. The three
 * overrides then pair those entries with channel arrays and pass each pair to MakeGridData,
 * filling the caller's list for the default parameter grid, the control-order grid and the
 * registration grid. The channel arrays, not the entries, decide where each parameter appears, and
 * channel 1 is given only a handful of entries. The overrides only read what the constructor set,
 * so every entry they pass must be configured there, and the nested Data subclasses give each
 * parameter its own type.
 */
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// 혼합 모드에 대응하는 상태 클래스
    /// </summary> 
    internal class MixtureState_Q : State
    {
        #region ■MEMBERS

        /// <summary>
        /// Channel indices are zero-based. This list marks which channels take the auto-tuning and
        /// PID-stop orders in GetDefaultControlOrderList; it holds the same channels as
        /// CHList_Mixture_1.
        /// </summary>
        public int[] CHList_ATPID = new int[] { 0, 2, 3 };
        /// <summary>
        /// Channels 0, 2 and 3 carry most settings in this mode. Channel 1 is left out here, so it
        /// shows only the entries registered against CHList_All or CHList_TempMeasure.
        /// </summary>
        public int[] CHList_Mixture_1 = new int[] { 0, 2, 3 };
        /// <summary>
        /// Channels 2 and 3 only. This list covers the lower output limiter, the loop-disconnect
        /// settings and the AT loop-disconnect flag, which channel 0 does not show in this mode.
        /// </summary>
        public int[] CHList_Mixture_2 = new int[] { 2, 3 };
        /// <summary>
        /// Channel 0 alone carries the split heating and cooling entries: bands, operation amounts,
        /// control cycles and transistor flags. Adding a channel here adds a second heat/cool row
        /// set to the registration grid.
        /// </summary>
        public int[] CHList_Mixture_3 = new int[] { 0 };

        /// <summary>
        /// The fields down to m_TempCompileFlag are public and are filled only in the constructor.
        /// Callers outside this class may read them directly.
        /// </summary>
        public TempMeasure m_tempMeasure = new TempMeasure();
        /// <summary>
        /// GetDefaultParamList passes this entry with CHList_TargetVal, and
        /// GetRegistDefaultDataList passes it with CHList_Mixture_1. Both arrays are {0, 2, 3}
        /// today. Changing only one of them makes the two grids disagree on which channels carry a
        /// set value.
        /// </summary>
        public TargetVal m_targetVal = new TargetVal();
        /// <summary>
        /// Reached only through GetRegistDefaultDataList, where it is passed directly after
        /// m_targetVal with the same channel list. The writable set value and its read-only monitor
        /// therefore always travel together on channels 0, 2 and 3.
        /// </summary>
        public TargetValMonitor m_targetvalMonitor = new TargetValMonitor();
        public IntegrationTime m_IntegrationTime = new IntegrationTime();
        public DerivativeTime m_DerivativeTime = new DerivativeTime();
        /// <summary>
        /// Shares PROT_WAY_ADJUST_SENSITIVITY with m_ATBias. They are the only two entries given
        /// that plot way, so any behaviour keyed on it reaches both parameters at once.
        /// </summary>
        public AdjustSensitivity m_AdjustSensitivity = new AdjustSensitivity();
        /// <summary>
        /// A three-choice unsigned entry. Unlike most entries that carry combo texts, it is charted
        /// as MONITOR rather than IOSIGNAL.
        /// </summary>
        public ControlledParameter m_ControlledParameter = new ControlledParameter();
        /// <summary>
        /// Passed with CHList_All at registration, so, unlike the entries on the mixture lists, it
        /// also reaches channel 1.
        /// </summary>
        public TempCompileFlag m_TempCompileFlag = new TempCompileFlag();

        /// <summary>
        /// The heat/cool-specific entries below are private. They reach the grids only through
        /// GetRegistDefaultDataList, so registering them anywhere else means changing this class.
        /// </summary>
        private HeatProportionalBand m_HeatProportionalBand = new HeatProportionalBand();
        private CoolProportionalBand m_CoolProportionalBand = new CoolProportionalBand();
        /// <summary>
        /// Read-only like its cooling twin, so the grid can show the heating output amount but
        /// never write it. The writable output value in this mode is m_ManOutput.
        /// </summary>
        private HeatOperationAmount m_HeatOperationAmount = new HeatOperationAmount();
        private CoolOperationAmount m_CoolOperationAmount = new CoolOperationAmount();
        /// <summary>
        /// Private like the heat/cool entries around it, yet registered on CHList_Mixture_1 rather
        /// than CHList_Mixture_3. Channels 2 and 3 therefore get a manual output row while getting
        /// no heating or cooling rows.
        /// </summary>
        private ManOutput m_ManOutput = new ManOutput();
        private ManualReset m_ManualReset = new ManualReset();
        /// <summary>
        /// Stored as a signed word, while the proportional bands declared above are unsigned. Both
        /// control cycles are whole seconds with no decimal places.
        /// </summary>
        private HeatControlCycle m_HeatControlCycle = new HeatControlCycle();
        private CoolControlCycle m_CoolControlCycle = new CoolControlCycle();
        /// <summary>
        /// Access R, so this selected bit of word U21 is only displayed and cannot be changed from
        /// the grid.
        /// </summary>
        private HeatTransistorFlg m_HeatTransistorFlg = new HeatTransistorFlg();
        /// <summary>
        /// Points at the same word number as m_HeatTransistorFlg. Only the bit position carried in
        /// the fractional part of dAddress tells the two entries apart, so both addresses must be
        /// moved together if the word moves.
        /// </summary>
        private HeatTransistorOnDelay m_HeatTransistorOnDelay = new HeatTransistorOnDelay();
        private CoolTransistorFlg m_CoolTransistorFlg = new CoolTransistorFlg();
        private CoolTransistorOnDelay m_CoolTransistorOnDelay = new CoolTransistorOnDelay();
        /// <summary>
        /// These are filled in the constructor region below and listed per channel in
        /// GetRegistDefaultDataList.
        /// </summary>
        public ATState m_ATState = new ATState();
        /// <summary>
        /// Not passed to GetDefaultControlOrderList, even though its device is X like the status
        /// entries there. It reaches only the registration grid, with the local CHList_All array.
        /// </summary>
        public AlarmFlag m_AlarmFlag = new AlarmFlag();
        /// <summary>
        /// Passed next to m_LowerLimiter on CHList_Mixture_1, so both set-value limits cover
        /// exactly channels 0, 2 and 3.
        /// </summary>
        public UpperLimiter m_UpperLimiter = new UpperLimiter();
        public LowerLimiter m_LowerLimiter = new LowerLimiter();
        /// <summary>
        /// Percent with one decimal place, unlike the input-range set-value limits at U55 and U56.
        /// A raw 100 is shown as 10.0 %, and a raw 5 as 0.5 %.
        /// </summary>
        public SetLimiter_Rise m_SetLimiter_Rise = new SetLimiter_Rise();
        public SetLimiter_Down m_SetLimiter_Down = new SetLimiter_Down();
        /// <summary>
        /// On channel 0 this is the only output limit present, because m_LowerOutputLimiter is
        /// registered for channels 2 and 3 only.
        /// </summary>
        public UpperOutputLimiter m_UpperOutputLimiter = new UpperOutputLimiter();
        public LowerOutputLimiter m_LowerOutputLimiter = new LowerOutputLimiter();
        /// <summary>
        /// Follows the one-decimal percent rule, so a raw 25 is shown as 2.5 % and a raw 1000 as
        /// 100.0 %.
        /// </summary>
        public OutChangeLimiter m_OutChangeLimiter = new OutChangeLimiter();
        /// <summary>
        /// The four alarm set values are the only entries whose protWay is PROT_WAY_ALARM. Each
        /// sits one word after the previous one, from U38 to U41.
        /// </summary>
        public AlarmSetVal1 m_AlarmSetVal1 = new AlarmSetVal1();
        public AlarmSetVal2 m_AlarmSetVal2 = new AlarmSetVal2();
        public AlarmSetVal3 m_AlarmSetVal3 = new AlarmSetVal3();
        public AlarmSetVal4 m_AlarmSetVal4 = new AlarmSetVal4();
        /// <summary>
        /// Its plot way, PROT_WAY_ALARM_DEADZONE, is set on no other entry in this class.
        /// </summary>
        public AlarmDeadZone m_AlarmDeadZone = new AlarmDeadZone();
        /// <summary>
        /// Unit TIMES with no decimal places, so a raw 3 is shown as 3. Like the dead zone beside
        /// it, it is a module-wide value.
        /// </summary>
        public AlarmDelayTimes m_AlarmDelayTimes = new AlarmDelayTimes();
        /// <summary>
        /// Whole seconds with no decimal places, so a raw 480 is shown as 480 seconds.
        /// </summary>
        public LoopDisconnectTime m_LoopDisconnectTime = new LoopDisconnectTime();
        /// <summary>
        /// Shares PROT_WAY_ROOP_DISCONNECT_DEAD_BAND with m_TempRiseRange. Those two are the only
        /// entries using it, though they sit in different parameter groups.
        /// </summary>
        public LoopDisconnectDeadBand m_LoopDisconnectDeadBand = new LoopDisconnectDeadBand();
        /// <summary>
        /// Module-wide (commflg TRUE), with no unit and no decimal places, so a raw 20 is shown as
        /// 20.
        /// </summary>
        public TempRiseRange m_TempRiseRange = new TempRiseRange();
        public TempRiseSoak m_TempRiseSoak = new TempRiseSoak();
        /// <summary>
        /// In the same parameter group as m_TempRiseRange and m_TempRiseSoak, but per channel
        /// (commflg FALSE) where those two are module-wide.
        /// </summary>
        public TempRiseFlag m_TempRiseFlag = new TempRiseFlag();
        /// <summary>
        /// The only entry placed in PARAM_GROUP_RISE_TEMP_SAME. It is a read-only unsigned word at
        /// U734 shown through a two-key combo.
        /// </summary>
        public SimultaneousRise m_SimultaneousRise = new SimultaneousRise();
        /// <summary>
        /// Stored as a signed word in input-range units, so a bias below zero can be held and
        /// entered as a negative number.
        /// </summary>
        public ATBias m_ATBias = new ATBias();
        /// <summary>
        /// A writable signed word at U184 whose combo has two keys, 0 and 1. Unlike most two-key
        /// entries, it is charted as MONITOR.
        /// </summary>
        public ATMode m_ATMode = new ATMode();
        public ATErrTime m_ATErrTime = new ATErrTime();
        /// <summary>
        /// An unsigned, writable word shown through a two-key combo and charted as an IO signal
        /// rather than a monitor trace.
        /// </summary>
        public PIDATBackUp m_PIDATBackUp = new PIDATBackUp();
        public ATRoopDisconect m_ATRoopDisconect = new ATRoopDisconect();
        public NoiseJudgePosition m_NoiseJudgePosition = new NoiseJudgePosition();
        public TargetValReturnTurn m_TargetValReturnTurn = new TargetValReturnTurn();
        /// <summary>
        /// Signed percent with one decimal place, so a raw -100 is shown as -10.0 % and a raw 125
        /// as 12.5 %.
        /// </summary>
        public FeedForward m_FeedForward = new FeedForward();
        /// <summary>
        /// A writable word shown through a two-key combo, so only the values 0 and 1 have text to
        /// display.
        /// </summary>
        public FeedForwardTurning m_FeedForwardTurning = new FeedForwardTurning();
        public FeedForwardChangeFlg m_FeedForwardChangeFlg = new FeedForwardChangeFlg();
        public FeedForwardTurningState m_FeedForwardTurningState = new FeedForwardTurningState();
        public FeedForwardTurningErrFlg m_FeedForwardTurningErrFlg = new FeedForwardTurningErrFlg();
        public FeedForwardReadyFlg m_FeedForwardReadyFlg = new FeedForwardReadyFlg();
        public FeedForwardForceReadyFlg m_FeedForwardForceReadyFlg = new FeedForwardForceReadyFlg();
        /// <summary>
        /// The only entry in PARAM_GROUP_OVER_SHOOT. Its unsigned word maps keys 0 to 4 to text,
        /// and any other stored value has no combo entry.
        /// </summary>
        public OverShootStrength m_OverShootStrength = new OverShootStrength();
        /// <summary>
        /// The control-order entries come in pairs. An *_Order entry writes to a Y bit, and its
        /// *_Status twin reads the X bit at the same number, for example Y1 and X1 or Y4 and X4.
        /// </summary>
        public MoveMode_Order m_MoveMode_Order = new MoveMode_Order();        
        /// <summary>
        /// Passed with CHList_MoveMode in both the control-order list and the registration list, so
        /// it appears under channel 0 only.
        /// </summary>
        public MoveMode_Status m_MoveMode_Status = new MoveMode_Status();
        public AT_Order m_AT_Order = new AT_Order();
        /// <summary>
        /// Same device and address as m_ATState (X4), but placed in a different group, with three
        /// combo keys instead of two and a MONITOR chart type instead of IOSIGNAL.
        /// </summary>
        public AT_Status m_AT_Status = new AT_Status();
        public PIDStop_Order m_PIDStop_Order = new PIDStop_Order();
        public BackUp_Order m_BackUp_Order = new BackUp_Order();
        public BackUp_Status m_BackUp_Status = new BackUp_Status();
        /// <summary>
        /// GetDefaultControlOrderList passes CHList_Mixture_1 directly for this entry instead of
        /// going through the reused CHList_Temp variable, so reassigning CHList_Temp there does not
        /// change its channels.
        /// </summary>
        public FeedForwardSignal m_FeedForwardSignal = new FeedForwardSignal();
        public FeedForwardState m_FeedForwardState = new FeedForwardState();
        public AutoManChange m_AutoManChange = new AutoManChange();
        /// <summary>
        /// The only private entry in the control-order set. It is still registered in both grids,
        /// on all channels for control orders and on CHList_Mixture_1 for registration.
        /// </summary>
        private ManModeFlg m_ManModeFlg = new ManModeFlg();        
     
        #endregion

        #region ■ MixtureState Method

        /// <summary>
        /// 기준적인 정보 폼 세팅.
        /// </summary>
        /// <param name="iCH">채널 정보</param>
        public MixtureState_Q(int iCH)
            : base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_MIXTURE)
        {
            // Every label and combo text is fetched inside this using block because the table is
            // disposed when the block ends. A GetString call moved after the block would run on a
            // disposed table.
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                // This is kept for the base class. The channel arrays below do not depend on it,
                // so every instance builds the same parameter set whatever channel it is given.
                m_iCH = iCH;

                // The current temperature is listed on all four channels, including channel 1,
                // which the mixture lists leave out.
                CHList_TempMeasure = new int[] { 0, 1, 2, 3 };
                // The set value skips channel 1, which matches CHList_Mixture_1.
                CHList_TargetVal = new int[] { 0, 2, 3 };

                // Run mode and backup apply to the whole module, so they are listed once, under
                // channel 0. Both entries also set commflg to TRUE.
                CHList_MoveMode = new int[] { 0 };
                // A separate array from CHList_MoveMode with the same content. Editing one changes
                // the channels of its own order/status pair and leaves the other pair where it is.
                CHList_BackUp = new int[] { 0 };

                #region Mixture 공통 리스트

                //===========【MoveMode_Order】==========
                m_MoveMode_Order.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Every entry follows the same pattern: category picks the grid group, szParamName
                // is the shown label, and data_Type with deviceType and dAddress locate the value
                // on the module.
                m_MoveMode_Order.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2003001_TKY);
                // DATATYPE_BIT with a Y device addresses a single bit, which is why the combo
                // below needs only keys 0 and 1.
                m_MoveMode_Order.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // Y is the write side of each order/status pair. All four Y entries in this class
                // (run mode, auto-tuning, PID stop and backup) are given access RW.
                m_MoveMode_Order.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                // Y1 is the run-mode order. MoveMode_Status reads the matching X1.
                m_MoveMode_Order.dAddress
                                    = 1;
                // No unit and no decimal rule, so the bit value is not scaled before it is matched
                // against the combo keys.
                m_MoveMode_Order.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Order.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-write, so the grid can set the run-mode order bit. The status entry at X1
                // is read-only.
                m_MoveMode_Order.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Combo keys are the raw device values. A key with no entry has no text to show,
                // so add a key here if the module can report more states.
                m_MoveMode_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001022_TKY));
                // Only keys 0 and 1 are added, matching the two states one bit can hold.
                m_MoveMode_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001023_TKY));
                // A TRUE common flag marks a value shared by the module rather than held per
                // channel. This fits its registration on channel 0 only.
                m_MoveMode_Order.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                // IOSIGNAL charting is used for the bit and flag entries. All entries that set
                // Dictionary_ComboVal to null are charted as MONITOR instead.
                m_MoveMode_Order.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                // PROT_WAY_NORMAL is the plot way most entries use. Only the alarm, dead-zone,
                // dead-band, sensitivity and noise-judge entries below select a different one.
                m_MoveMode_Order.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                // The string literal equals the field name without its m_ prefix. Renaming the
                // field does not update it, so both must be changed together to keep them matched.
                m_MoveMode_Order.szVariableName = "MoveMode_Order";
                //===========【MoveMode_Status】==========
                m_MoveMode_Status.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // The label comes from the GX2003 ID range, as it does for most entries in the
                // control-order group.
                m_MoveMode_Status.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2003010_TKY);
                // Same bit type as the order. Only the device letter, the access and the combo
                // texts differ between the two halves of the pair.
                m_MoveMode_Status.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // X is the read side. All five X entries in this class (MoveMode_Status,
                // AT_Status, BackUp_Status, ATState and AlarmFlag) are read-only.
                m_MoveMode_Status.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // X1 is the read-only side of the Y1 order set above.
                m_MoveMode_Status.dAddress
                                    = 1;
                m_MoveMode_Status.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Status.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Access R, so the grid cannot write the run-mode status even though it shares
                // address number 1 with the order.
                m_MoveMode_Status.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // The status uses combo IDs GX2001013 and GX2001014, while the order uses
                // GX2001022 and GX2001023. The same bit value can therefore carry different
                // wording on the order row and the status row.
                m_MoveMode_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001013_TKY));
                m_MoveMode_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001014_TKY));
                // Module-wide like its order, which matches the channel-0-only list both are
                // passed with.
                m_MoveMode_Status.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Status.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_MoveMode_Status.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_MoveMode_Status.szVariableName = "MoveMode_Status";
                //===========【AT_Order】==========
                m_AT_Order.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Label for the auto-tuning order, taken from the control-order ID range.
                m_AT_Order.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2003002_TKY);
                m_AT_Order.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // Written on Y, the same device as the run-mode, PID-stop and backup orders.
                m_AT_Order.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                // Y4 is the auto-tuning start order. AT_Status and ATState both read X4.
                m_AT_Order.dAddress
                                    = 4;
                m_AT_Order.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Order.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Writable, so the grid can set Y4 on each channel that CHList_ATPID lists.
                m_AT_Order.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AT_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_AT_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                // FALSE, because auto-tuning is ordered per channel on CHList_ATPID rather than
                // once for the module.
                m_AT_Order.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // Charted as IOSIGNAL, unlike AT_Status, which shows the X bit at the same number
                // as MONITOR.
                m_AT_Order.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AT_Order.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AT_Order.szVariableName = "AT_Order";
                //===========【AT_Status】==========
                m_AT_Status.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Label from GX2003011. AT_Status and ATState take their labels from different IDs
                // even though both point at X4.
                m_AT_Status.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2003011_TKY);
                m_AT_Status.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AT_Status.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // X4 is the same bit that m_ATState points at. Having two entries on one address
                // lets the control-order list and the registration list each carry it under their
                // own group.
                m_AT_Status.dAddress
                                    = 4;
                m_AT_Status.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Status.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only, as every X entry here is.
                m_AT_Status.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // Keys 1 and 2 are filled in reverse order of their string IDs (017 before 016).
                // The key, not the ID order, decides which text matches which device value.
                m_AT_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001015_TKY));
                m_AT_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001017_TKY));
                m_AT_Status.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.GX2001016_TKY));
                // Per channel, matching its order, and both are passed on CHList_ATPID.
                m_AT_Status.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // The only status entry charted as MONITOR. MoveMode_Status and BackUp_Status use
                // IOSIGNAL.
                m_AT_Status.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AT_Status.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AT_Status.szVariableName = "AT_Status";
                //===========【PIDStop_Order】==========
                m_PIDStop_Order.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Label from GX2003003 in the control-order range.
                m_PIDStop_Order.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2003003_TKY);
                m_PIDStop_Order.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // Y device, written per channel rather than once for the module.
                m_PIDStop_Order.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                // Y12 is the PID stop order. No status twin is registered here for it; X12 is used
                // by AlarmFlag.
                m_PIDStop_Order.dAddress
                                    = 12;
                m_PIDStop_Order.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDStop_Order.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Writable, like every Y entry here.
                m_PIDStop_Order.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDStop_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_PIDStop_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                // FALSE, so the stop bit is handled per channel on CHList_ATPID, unlike the backup
                // order, which is module-wide.
                m_PIDStop_Order.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDStop_Order.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDStop_Order.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_PIDStop_Order.szVariableName = "PIDStop_Order";
                //===========【BackUp_Order】==========
                m_BackUp_Order.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Label from GX2003004.
                m_BackUp_Order.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2003004_TKY);
                m_BackUp_Order.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // Y8 is one of only two Y orders marked commflg TRUE. The other is the run-mode
                // order at Y1.
                m_BackUp_Order.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                // Y8 is the backup order, mirrored by BackUp_Status on X8. Both are module-wide
                // (commflg TRUE).
                m_BackUp_Order.dAddress
                                    = 8;
                m_BackUp_Order.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Order.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Writable, so the backup bit can be set from the control-order grid.
                m_BackUp_Order.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Same generic two-key combo as the auto-tuning and PID-stop orders.
                m_BackUp_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_BackUp_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_BackUp_Order.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Order.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Order.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_BackUp_Order.szVariableName = "BackUp_Order";
                //===========【BackUp_Status】==========
                m_BackUp_Status.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Label from GX2003012.
                m_BackUp_Status.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2003012_TKY);
                m_BackUp_Status.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Status.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // X8, the read side of Y8.
                m_BackUp_Status.dAddress
                                    = 8;
                m_BackUp_Status.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Status.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only, so backup progress is only shown.
                m_BackUp_Status.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // Uses the same combo IDs as its order. The run-mode pair instead uses different
                // IDs for order and status.
                m_BackUp_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_BackUp_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                // Module-wide, matching CHList_BackUp, which holds channel 0 alone.
                m_BackUp_Status.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Status.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Status.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_BackUp_Status.szVariableName = "BackUp_Status";
                //===========【FeedForwardSignal】==========
                m_FeedForwardSignal.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Label from GX2003006.
                m_FeedForwardSignal.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2003006_TKY);
                // These three entries are words in the U buffer, not bits. Their combo lists still
                // read the stored value as 0/1 or 0/1-style choices.
                m_FeedForwardSignal.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                // U addresses are buffer words. Every U entry in this class uses a WORD data type,
                // while every X and Y entry uses DATATYPE_BIT.
                m_FeedForwardSignal.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Feed-forward signal at U1046. It sits between NoiseJudgePosition (1044),
                // TargetValReturnTurn (1045) and FeedForward (1047) in the same block.
                m_FeedForwardSignal.dAddress
                                    = 1046;
                // No unit, so the stored word is matched against the combo keys without scaling.
                m_FeedForwardSignal.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardSignal.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Writable from the control-order grid.
                m_FeedForwardSignal.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForwardSignal.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_FeedForwardSignal.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                // Per channel, passed on CHList_Mixture_1.
                m_FeedForwardSignal.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // Charted as IOSIGNAL although it is stored as a word; what the grid shows comes
                // from the two-key combo.
                m_FeedForwardSignal.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardSignal.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardSignal.szVariableName = "FeedForwardSignal";
                //===========【FeedForwardState】==========
                m_FeedForwardState.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Label from GX2003014.
                m_FeedForwardState.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2003014_TKY);
                // Signed word, like the other two U entries in the control-order group above
                // ManModeFlg.
                m_FeedForwardState.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardState.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Feed-forward state at U1450. It is read-only and is also registered in the
                // registration grid on CHList_Mixture_1.
                m_FeedForwardState.dAddress
                                    = 1450;
                // No unit and no decimal places.
                m_FeedForwardState.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardState.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only, so the feed-forward state is only shown in both grids where it
                // appears.
                m_FeedForwardState.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardState.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_FeedForwardState.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                // Per channel.
                m_FeedForwardState.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardState.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardState.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardState.szVariableName = "FeedForwardState";
                //===========【AutoManChange】==========
                m_AutoManChange.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Label from GX2003007.
                m_AutoManChange.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2003007_TKY);
                m_AutoManChange.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                // U device. U50 lies in the same buffer as the per-channel parameters in the next
                // region.
                m_AutoManChange.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Auto/manual switch at U50. It sits next to the manual output value at U51, and
                // both are registered on CHList_Mixture_1.
                m_AutoManChange.dAddress
                                    = 50;
                m_AutoManChange.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AutoManChange.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Writable, so the auto/manual choice can be changed from both the control-order
                // grid and the registration grid.
                m_AutoManChange.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // This switch uses its own pair of combo texts (2001020/2001021), not the generic
                // 004/005 pair used by most flags.
                m_AutoManChange.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001020_TKY));
                m_AutoManChange.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001021_TKY));
                // Per channel, passed on CHList_Mixture_1 in both lists.
                m_AutoManChange.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AutoManChange.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AutoManChange.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AutoManChange.szVariableName = "AutoManChange";
                //===========【ManModeFlg】==========
                m_ManModeFlg.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Its label comes from the GX2002 range used by the parameter entries, though the
                // entry sits in the control-order group, where the other entries take GX2003
                // labels.
                m_ManModeFlg.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002031_TKY);
                // SEPALATE_BIT marks a word whose bits are shown apart. It is read-only, so the
                // manual-mode state can only be watched, not set, from here.
                m_ManModeFlg.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                // U device with a bit-split word type, one of three SEPALATE_BIT entries in this
                // class.
                m_ManModeFlg.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U30 holds the manual-mode flag word. It is listed on all four channels for
                // control orders, but only on CHList_Mixture_1 at registration.
                m_ManModeFlg.dAddress
                                    = 30;
                // No unit.
                m_ManModeFlg.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ManModeFlg.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ManModeFlg.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // Two combo keys are added even though the word is shown split into bits.
                m_ManModeFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_ManModeFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                // Per channel.
                m_ManModeFlg.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // IOSIGNAL, like the other flag entries.
                m_ManModeFlg.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ManModeFlg.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManModeFlg.szVariableName = "ManModeFlg";

                #endregion

                #region Mixture_1 리스트 정보들

                //===========【 AlarmDeadZone】==========
                m_AlarmDeadZone.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Label from GX2002016, the first of the alarm-group entries built in this region.
                m_AlarmDeadZone.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002016_TKY);
                // Signed word, so negative raw values can be held.
                m_AlarmDeadZone.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                // U device.
                m_AlarmDeadZone.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U164 and U165 are consecutive: dead zone, then delay count. The temperature-rise
                // range and soak follow at U167 and U168.
                m_AlarmDeadZone.dAddress
                                    = 164;       
                // Percent, paired with the one-decimal rule.
                m_AlarmDeadZone.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                // FIRST_PLACE means one decimal place, so a raw 15 shows as 1.5 %.
                m_AlarmDeadZone.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                // Writable.
                m_AlarmDeadZone.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// A null combo dictionary means the value is shown and entered as a number with no
				// choice list. Entries that call Add must keep their dictionary non-null.
				m_AlarmDeadZone.Dictionary_ComboVal      = null;
                // Module-wide. With the next three entries and the run-mode and backup pairs, this
                // makes eight commflg TRUE entries in this class.
                m_AlarmDeadZone.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
				// MONITOR, as for every entry without combo texts.
				m_AlarmDeadZone.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // Selects the dead-zone plot way instead of PROT_WAY_NORMAL.
                m_AlarmDeadZone.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;
                m_AlarmDeadZone.szVariableName = "AlarmDeadZone";
                //===========【 AlarmDelayTimes】==========
                m_AlarmDelayTimes.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Label from GX2002017.
                m_AlarmDelayTimes.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002017_TKY);
                m_AlarmDelayTimes.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDelayTimes.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U165, directly after the dead zone at U164.
                m_AlarmDelayTimes.dAddress
                                    = 165;       
                // Unit TIMES.
                m_AlarmDelayTimes.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_TIMES;
                // Zero decimal places, so the raw count is shown as it is.
                m_AlarmDelayTimes.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmDelayTimes.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmDelayTimes.Dictionary_ComboVal     = null;
                // Module-wide, like the dead zone.
                m_AlarmDelayTimes.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
				m_AlarmDelayTimes.chart_Type              = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmDelayTimes.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmDelayTimes.szVariableName = "AlarmDelayTimes";
                //===========【TempRiseRange】==========
                m_TempRiseRange.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                // Label from GX2002018.
                m_TempRiseRange.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002018_TKY);
                // Signed word.
                m_TempRiseRange.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseRange.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U167. No entry in this class points at U166, between the delay count and this
                // value.
                m_TempRiseRange.dAddress
                                    = 167;       
                // No unit and no decimal places, so a raw 20 is shown as 20.
                m_TempRiseRange.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempRiseRange.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseRange.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_TempRiseRange.Dictionary_ComboVal      = null;
                // Module-wide.
                m_TempRiseRange.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
				m_TempRiseRange.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // Not NORMAL: it uses the same plot way as m_LoopDisconnectDeadBand.
                m_TempRiseRange.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
                m_TempRiseRange.szVariableName = "TempRiseRange";
                //===========【 TempRiseSoak】==========
                m_TempRiseSoak.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                // Label from GX2002019.
                m_TempRiseSoak.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002019_TKY);
                m_TempRiseSoak.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseSoak.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U168, right after the rise range at U167.
                m_TempRiseSoak.dAddress
                                    = 168;       
                // Soak time is in minutes with no decimals, so a raw 5 means 5 minutes.
                m_TempRiseSoak.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_TempRiseSoak.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseSoak.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_TempRiseSoak.Dictionary_ComboVal       = null;
                // Module-wide, the last of the four entries passed with CHList_Common.
                m_TempRiseSoak.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
				m_TempRiseSoak.chart_Type                = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseSoak.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseSoak.szVariableName = "TempRiseSoak";
                //===========【 tempMeasure】==========
                m_tempMeasure.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002001.
                m_tempMeasure.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002001_TKY);
                // Signed word, so temperatures below zero can be carried as negative raw values.
                m_tempMeasure.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_tempMeasure.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U9 is the measured temperature. Its read-only access keeps the grid from writing
                // it.
                m_tempMeasure.dAddress
                                    = 9;       
                // INPUTRANGE for both unit and increment means the unit and decimal places follow
                // the channel's configured input range instead of being fixed here.
                m_tempMeasure.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                // Both unit and increment are INPUTRANGE. Every entry in this class with an
                // INPUTRANGE unit also has the INPUTRANGE increment.
                m_tempMeasure.minInc
                                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // Read-only.
                m_tempMeasure.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_tempMeasure.Dictionary_ComboVal      = null;
                // Per channel, since each channel has its own measured value.
                m_tempMeasure.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				// MONITOR.
				m_tempMeasure.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_tempMeasure.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_tempMeasure.szVariableName = "tempMeasure";
                //===========【 targetVal】==========
                m_targetVal.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002002.
                m_targetVal.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002002_TKY);
                // Signed word in input-range units.
                m_targetVal.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetVal.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The set value is writable at U34. The read-only set-value monitor at U25 is a
                // separate entry and must not share this address.
                m_targetVal.dAddress
                                    = 34;       
                // Input-range unit, the same rule as the measured temperature, so the two are
                // shown on the same scale.
                m_targetVal.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetVal.minInc
                                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // Writable.
                m_targetVal.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_targetVal.Dictionary_ComboVal      = null;
                // Per channel.
                m_targetVal.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_targetVal.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetVal.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_targetVal.szVariableName = "targetVal";
                //===========【 targetvalMonitor】==========
                m_targetvalMonitor.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002003.
                m_targetvalMonitor.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002003_TKY);
                m_targetvalMonitor.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetvalMonitor.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U25, separate from the writable set value at U34.
                m_targetvalMonitor.dAddress
                                    = 25;       
                m_targetvalMonitor.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetvalMonitor.minInc
                                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // Read-only.
                m_targetvalMonitor.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_targetvalMonitor.Dictionary_ComboVal      = null;
                m_targetvalMonitor.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_targetvalMonitor.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetvalMonitor.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_targetvalMonitor.szVariableName = "targetvalMonitor";
                //===========【 T:HeatProportionalBand】==========
                m_HeatProportionalBand.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002065. All labels from GX2002061 to GX2002070 belong to the
                // heat/cool-split entries and the transistor flags.
                m_HeatProportionalBand.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002065_TKY);
                // Proportional bands are unsigned, so negative entries cannot be represented. The
                // percent has one decimal place: raw 30 means 3.0 %.
                m_HeatProportionalBand.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                // U device.
                m_HeatProportionalBand.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The heating band stays at the single-mode band address U35, while cooling uses
                // U720. The heat entries keep the low addresses and the cool entries sit in the
                // 700 range.
                m_HeatProportionalBand.dAddress
                                    = 35;       
                // Percent.
                m_HeatProportionalBand.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                // One decimal place, so a raw 1000 is shown as 100.0 %.
                m_HeatProportionalBand.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                // Writable.
                m_HeatProportionalBand.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_HeatProportionalBand.Dictionary_ComboVal      = null;
                // Marked per channel, though only channel 0 is passed for it.
                m_HeatProportionalBand.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // MONITOR.
                m_HeatProportionalBand.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatProportionalBand.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatProportionalBand.szVariableName = "HeatProportionalBand";
                //===========【 CoolProportionalBand】==========
                m_CoolProportionalBand.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002066.
                m_CoolProportionalBand.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002066_TKY);
                // Unsigned, like its heating twin.
                m_CoolProportionalBand.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_CoolProportionalBand.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Cooling band at U720, paired with heating at U35. Both are registered on
                // CHList_Mixture_3 only.
                m_CoolProportionalBand.dAddress
                                    = 720;       
                // Percent.
                m_CoolProportionalBand.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                // One decimal place, so a raw 55 is shown as 5.5 %.
                m_CoolProportionalBand.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                // Writable.
                m_CoolProportionalBand.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_CoolProportionalBand.Dictionary_ComboVal      = null;
                m_CoolProportionalBand.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolProportionalBand.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolProportionalBand.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolProportionalBand.szVariableName = "CoolProportionalBand";
                //===========【T:IntegrationTime】==========
                m_IntegrationTime.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002004.
                m_IntegrationTime.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002004_TKY);
                // Unsigned word, so a negative time cannot be stored.
                m_IntegrationTime.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_IntegrationTime.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Integral (U36) and derivative (U37) times are whole seconds and are shared by
                // heating and cooling. They are registered on CHList_Mixture_1, not on the
                // heat/cool-only list.
                m_IntegrationTime.dAddress
                                    = 36;
                // Whole seconds, so a raw 240 is shown as 240 s.
                m_IntegrationTime.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_IntegrationTime.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Writable.
                m_IntegrationTime.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_IntegrationTime.Dictionary_ComboVal      = null;
                m_IntegrationTime.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_IntegrationTime.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_IntegrationTime.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_IntegrationTime.szVariableName = "IntegrationTime";
                //===========【T:DerivativeTime】==========
                m_DerivativeTime.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002005.
                m_DerivativeTime.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002005_TKY);
                m_DerivativeTime.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_DerivativeTime.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U37, the word after the integral time.
                m_DerivativeTime.dAddress
                                    = 37;
                // Seconds with no decimal places.
                m_DerivativeTime.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_DerivativeTime.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_DerivativeTime.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_DerivativeTime.Dictionary_ComboVal      = null;
                m_DerivativeTime.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_DerivativeTime.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_DerivativeTime.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_DerivativeTime.szVariableName = "DerivativeTime";
                //=========== 【T:HeatOperationAmount】==========
                m_HeatOperationAmount.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002067.
                m_HeatOperationAmount.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002067_TKY);
                // Operation amounts are signed with one decimal place and are read-only, so raw
                // -50 shows as -5.0 %.
                m_HeatOperationAmount.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_HeatOperationAmount.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Heating output at U13 and cooling output at U704 (U704 set at the cooling entry
                // below).
                m_HeatOperationAmount.dAddress
                                    = 13;
                // Percent with one decimal place.
                m_HeatOperationAmount.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_HeatOperationAmount.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_HeatOperationAmount.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatOperationAmount.Dictionary_ComboVal = null;
                m_HeatOperationAmount.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatOperationAmount.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatOperationAmount.szVariableName = "HeatOperationAmount";
                //=========== 【T:CoolOperationAmount】==========
                m_CoolOperationAmount.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002068.
                m_CoolOperationAmount.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002068_TKY);
                // Signed, like the heating amount.
                m_CoolOperationAmount.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_CoolOperationAmount.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U704.
                m_CoolOperationAmount.dAddress
                                    = 704;
                m_CoolOperationAmount.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_CoolOperationAmount.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                // Read-only.
                m_CoolOperationAmount.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolOperationAmount.Dictionary_ComboVal = null;
                m_CoolOperationAmount.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolOperationAmount.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolOperationAmount.szVariableName = "CoolOperationAmount";
                //===========【T:ManOutput】==========
                m_ManOutput.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002028.
                m_ManOutput.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002028_TKY);
                // Signed word in one-decimal percent, so a raw 755 is shown as 75.5 %.
                m_ManOutput.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ManOutput.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Manual output at U51 is writable. Its value is used with the auto/manual switch
                // at U50.
                m_ManOutput.dAddress
                                    = 51;
                m_ManOutput.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_ManOutput.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                // Writable, unlike the two read-only operation amounts.
                m_ManOutput.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ManOutput.Dictionary_ComboVal      = null;
                m_ManOutput.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManOutput.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ManOutput.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManOutput.szVariableName = "ManOutput";
                //===========【T:AdjustSensitivity】========
                m_AdjustSensitivity.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002006.
                m_AdjustSensitivity.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002006_TKY);
                // Signed word.
                m_AdjustSensitivity.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AdjustSensitivity.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U78, well away from the other per-channel settings in the U30 to U60 range.
                m_AdjustSensitivity.dAddress
                                    = 78;
                m_AdjustSensitivity.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_AdjustSensitivity.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_AdjustSensitivity.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AdjustSensitivity.Dictionary_ComboVal      = null;
                m_AdjustSensitivity.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AdjustSensitivity.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // Uses the sensitivity plot way, the same as m_ATBias.
                m_AdjustSensitivity.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                m_AdjustSensitivity.szVariableName = "AdjustSensitivity";
                //===========【T:ManualReset】==========
                m_ManualReset.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002029.
                m_ManualReset.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002029_TKY);
                // Signed percent, so a raw -25 is shown as -2.5 %.
                m_ManualReset.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ManualReset.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U724 sits in the cooling-side address range, though it is registered on
                // CHList_Mixture_1 like the shared settings.
                m_ManualReset.dAddress
                                    = 724;
                m_ManualReset.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_ManualReset.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                // Writable.
                m_ManualReset.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ManualReset.Dictionary_ComboVal      = null;
                m_ManualReset.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManualReset.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ManualReset.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManualReset.szVariableName = "ManualReset";
                //===========【T:HeatControlCycle】==========
                m_HeatControlCycle.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002069.
                m_HeatControlCycle.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002069_TKY);
                m_HeatControlCycle.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_HeatControlCycle.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Heating cycle at U47 and cooling cycle at U722. Both are whole seconds and
                // registered only for channel 0.
                m_HeatControlCycle.dAddress
                                    = 47;
                // Whole seconds, so a raw 30 is shown as 30 s.
                m_HeatControlCycle.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_HeatControlCycle.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_HeatControlCycle.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_HeatControlCycle.Dictionary_ComboVal      = null;
                m_HeatControlCycle.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatControlCycle.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatControlCycle.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatControlCycle.szVariableName = "HeatControlCycle";
                //===========【T:CoolControlCycle】==========
                m_CoolControlCycle.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002070.
                m_CoolControlCycle.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002070_TKY);
                m_CoolControlCycle.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_CoolControlCycle.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U722, in the 700 range with the other cooling entries.
                m_CoolControlCycle.dAddress
                                    = 722;
                m_CoolControlCycle.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_CoolControlCycle.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolControlCycle.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_CoolControlCycle.Dictionary_ComboVal      = null;
                m_CoolControlCycle.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolControlCycle.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolControlCycle.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolControlCycle.szVariableName = "CoolControlCycle";
                //===========【ControlledParameter】==========
                m_ControlledParameter.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002032.
                m_ControlledParameter.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002032_TKY);
                // Unsigned word.
                m_ControlledParameter.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_ControlledParameter.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U49, just before the auto/manual switch at U50.
                m_ControlledParameter.dAddress
                                    = 49;
                m_ControlledParameter.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ControlledParameter.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Writable, so the choice can be changed from the registration grid.
                m_ControlledParameter.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Three choices, keys 0 to 2. The stored word is unsigned, so the grid maps only
                // these three values to text.
                m_ControlledParameter.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001001_TKY));
                // Key 1.
                m_ControlledParameter.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001002_TKY));
                // Key 2 is the highest; a stored value above 2 has no text in this dictionary.
                m_ControlledParameter.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.GX2001003_TKY));
                m_ControlledParameter.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // MONITOR, even though the entry carries combo texts.
                m_ControlledParameter.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ControlledParameter.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ControlledParameter.szVariableName = "ControlledParameter";
                //===========【TempCompileFlag】==========
                m_TempCompileFlag.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002007.
                m_TempCompileFlag.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002007_TKY);
                // A bit-split word at U786 that is read-only. It is listed on all four channels at
                // registration.
                m_TempCompileFlag.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                // U device.
                m_TempCompileFlag.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U786.
                m_TempCompileFlag.dAddress
                                    = 786;
                m_TempCompileFlag.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempCompileFlag.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only.
                m_TempCompileFlag.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // Two combo keys for the split word.
                m_TempCompileFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_TempCompileFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_TempCompileFlag.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // IOSIGNAL.
                m_TempCompileFlag.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempCompileFlag.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempCompileFlag.szVariableName = "TempCompileFlag";
                //===========【 T:HeatTransistorFlg 】==========
                m_HeatTransistorFlg.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002061.
                m_HeatTransistorFlg.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002061_TKY);
                // SELECT_BIT entries locate a single bit inside a word. The heating flag uses U21
                // and the on-delay uses U21.8 in the same word.
                m_HeatTransistorFlg.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_HeatTransistorFlg.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Whole-number form of the address. The on-delay entry adds a fraction to the same
                // word number.
                m_HeatTransistorFlg.dAddress
                                    = 21;
                m_HeatTransistorFlg.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_HeatTransistorFlg.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only.
                m_HeatTransistorFlg.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatTransistorFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_HeatTransistorFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_HeatTransistorFlg.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // IOSIGNAL.
                m_HeatTransistorFlg.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_HeatTransistorFlg.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatTransistorFlg.szVariableName = "HeatTransistorFlg";
                //===========【 T:HeatTransistorOnDelay 】==========
                m_HeatTransistorOnDelay.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002062.
                m_HeatTransistorOnDelay.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002062_TKY);
                // SELECT_BIT, like the flag in the same word.
                m_HeatTransistorOnDelay.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_HeatTransistorOnDelay.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The fractional part selects a position inside word U21. It is not a separate
                // word address, so dAddress must hold a non-integer here.
                m_HeatTransistorOnDelay.dAddress
                                    = 21.8;
                m_HeatTransistorOnDelay.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_HeatTransistorOnDelay.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only.
                m_HeatTransistorOnDelay.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_HeatTransistorOnDelay.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatTransistorOnDelay.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_HeatTransistorOnDelay.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatTransistorOnDelay.szVariableName = "HeatTransistorOnDelay";
                //===========【T:CoolTransistorFlg】==========
                m_CoolTransistorFlg.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002063.
                m_CoolTransistorFlg.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002063_TKY);
                m_CoolTransistorFlg.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_CoolTransistorFlg.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The cooling flag uses word U712, and its on-delay uses U712.8 in the same word.
                // This mirrors the heating pair at U21 and U21.8.
                m_CoolTransistorFlg.dAddress
                                    = 712;
                m_CoolTransistorFlg.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_CoolTransistorFlg.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only.
                m_CoolTransistorFlg.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolTransistorFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_CoolTransistorFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_CoolTransistorFlg.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolTransistorFlg.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_CoolTransistorFlg.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolTransistorFlg.szVariableName = "CoolTransistorFlg";
                //===========【 T:CoolTransistorOnDelay 】==========
                m_CoolTransistorOnDelay.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Label from GX2002064.
                m_CoolTransistorOnDelay.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002064_TKY);
                m_CoolTransistorOnDelay.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_CoolTransistorOnDelay.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The same word.bit form as U21.8, with the fraction selecting a position inside
                // U712.
                m_CoolTransistorOnDelay.dAddress
                                    = 712.8;
                m_CoolTransistorOnDelay.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_CoolTransistorOnDelay.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolTransistorOnDelay.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_CoolTransistorOnDelay.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolTransistorOnDelay.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_CoolTransistorOnDelay.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolTransistorOnDelay.szVariableName = "CoolTransistorOnDelay";
                //===========【T:ATState】==========
                m_ATState.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                // Label from GX2003008, a control-order range ID used on an entry in the
                // input-signal group.
                m_ATState.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2003008_TKY);
                // Bit.
                m_ATState.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_ATState.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // X4, also the address of AT_Status.
                m_ATState.dAddress
                                    = 4;
                m_ATState.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATState.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only.
                m_ATState.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ATState.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_ATState.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_ATState.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // IOSIGNAL, unlike AT_Status on the same bit.
                m_ATState.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ATState.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATState.szVariableName = "ATState";
                //===========【T:AlarmFlag】==========
                m_AlarmFlag.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                // Label from GX2003009.
                m_AlarmFlag.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2003009_TKY);
                // Bit.
                m_AlarmFlag.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AlarmFlag.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // X12 is the alarm bit. It is registered on all four channels, so channel 1 also
                // shows it.
                m_AlarmFlag.dAddress
                                    = 12;
                m_AlarmFlag.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AlarmFlag.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only.
                m_AlarmFlag.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_AlarmFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_AlarmFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_AlarmFlag.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmFlag.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AlarmFlag.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmFlag.szVariableName = "AlarmFlag";
                //===========【T:UpperOutputLimiter】==========
                m_UpperOutputLimiter.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Label from GX2002045.
                m_UpperOutputLimiter.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002045_TKY);
                // Signed word.
                m_UpperOutputLimiter.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_UpperOutputLimiter.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Output limits at U42 and U43 and the rate-of-change limit at U44 are consecutive
                // words, each a percent with one decimal place.
                m_UpperOutputLimiter.dAddress
                                    = 42;
                // Percent.
                m_UpperOutputLimiter.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_UpperOutputLimiter.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                // Writable.
                m_UpperOutputLimiter.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_UpperOutputLimiter.Dictionary_ComboVal = null;
                m_UpperOutputLimiter.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_UpperOutputLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_UpperOutputLimiter.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_UpperOutputLimiter.szVariableName = "UpperOutputLimiter";
                //===========【T:LowerOutputLimiter】==========
                m_LowerOutputLimiter.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Label from GX2002046.
                m_LowerOutputLimiter.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002046_TKY);
                m_LowerOutputLimiter.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_LowerOutputLimiter.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The lower output limit is registered on CHList_Mixture_2 only (channels 2 and
                // 3), unlike the upper limit on CHList_Mixture_1.
                m_LowerOutputLimiter.dAddress
                                    = 43;
                // Percent.
                m_LowerOutputLimiter.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_LowerOutputLimiter.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                // Writable.
                m_LowerOutputLimiter.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LowerOutputLimiter.Dictionary_ComboVal = null;
                m_LowerOutputLimiter.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LowerOutputLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_LowerOutputLimiter.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_LowerOutputLimiter.szVariableName = "LowerOutputLimiter";
                //===========【T:OutChangeLimiter】==========
                m_OutChangeLimiter.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Label from GX2002047.
                m_OutChangeLimiter.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002047_TKY);
                m_OutChangeLimiter.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_OutChangeLimiter.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U44, the word after the lower output limit.
                m_OutChangeLimiter.dAddress
                                    = 44;
                m_OutChangeLimiter.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_OutChangeLimiter.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_OutChangeLimiter.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_OutChangeLimiter.Dictionary_ComboVal = null;
                m_OutChangeLimiter.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OutChangeLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OutChangeLimiter.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OutChangeLimiter.szVariableName = "OutChangeLimiter";
                //===========【T:UpperLimiter】==========
                m_UpperLimiter.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Label from GX2002008.
                m_UpperLimiter.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002008_TKY);
                // Signed word, so a limit below zero can be held.
                m_UpperLimiter.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_UpperLimiter.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Set-value limits U55 and U56 follow the input range like the set value itself.
                m_UpperLimiter.dAddress
                                    = 55;
                // Input-range unit, the same scale as the set value it bounds.
                m_UpperLimiter.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_UpperLimiter.minInc
                                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // Writable.
                m_UpperLimiter.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_UpperLimiter.Dictionary_ComboVal = null;
                m_UpperLimiter.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_UpperLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_UpperLimiter.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_UpperLimiter.szVariableName = "UpperLimiter";
                //===========【T:LowerLimiter】==========
                m_LowerLimiter.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Label from GX2002009.
                m_LowerLimiter.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002009_TKY);
                m_LowerLimiter.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_LowerLimiter.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U56, the word after the upper limit.
                m_LowerLimiter.dAddress
                                    = 56;
                m_LowerLimiter.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_LowerLimiter.minInc
                                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_LowerLimiter.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LowerLimiter.Dictionary_ComboVal = null;
                m_LowerLimiter.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LowerLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_LowerLimiter.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_LowerLimiter.szVariableName = "LowerLimiter";
                //===========【T:SetLimiter_Rise】==========
                m_SetLimiter_Rise.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Label from GX2002010.
                m_SetLimiter_Rise.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002010_TKY);
                m_SetLimiter_Rise.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Rise.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Rise limit at U52 and fall limit at U564 are not adjacent. Moving one does not
                // move the other.
                m_SetLimiter_Rise.dAddress
                                    = 52;
                // Percent.
                m_SetLimiter_Rise.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_SetLimiter_Rise.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_SetLimiter_Rise.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_SetLimiter_Rise.Dictionary_ComboVal = null;
                m_SetLimiter_Rise.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SetLimiter_Rise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_SetLimiter_Rise.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SetLimiter_Rise.szVariableName = "SetLimiter_Rise";
                //===========【T:SetLimiter_Down】==========
                m_SetLimiter_Down.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Label from GX2002011.
                m_SetLimiter_Down.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002011_TKY);
                m_SetLimiter_Down.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Down.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U564.
                m_SetLimiter_Down.dAddress
                                    = 564;
                m_SetLimiter_Down.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_SetLimiter_Down.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_SetLimiter_Down.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_SetLimiter_Down.Dictionary_ComboVal = null;
                m_SetLimiter_Down.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SetLimiter_Down.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_SetLimiter_Down.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SetLimiter_Down.szVariableName = "SetLimiter_Down";
                //===========【T:AlarmSetVal1】==========
                m_AlarmSetVal1.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Label from GX2002012.
                m_AlarmSetVal1.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002012_TKY);
                m_AlarmSetVal1.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal1.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Alarm set values 1 to 4 sit at U38 to U41 in order and use the input-range unit.
                m_AlarmSetVal1.dAddress
                                    = 38;
                m_AlarmSetVal1.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal1.minInc
                                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal1.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal1.Dictionary_ComboVal = null;
                m_AlarmSetVal1.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal1.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // Alarm plot way.
                m_AlarmSetVal1.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal1.szVariableName = "AlarmSetVal1";
                //===========【T:AlarmSetVal2】==========
                m_AlarmSetVal2.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Label from GX2002013.
                m_AlarmSetVal2.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002013_TKY);
                m_AlarmSetVal2.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal2.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U39.
                m_AlarmSetVal2.dAddress
                                    = 39;
                m_AlarmSetVal2.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal2.minInc
                                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal2.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal2.Dictionary_ComboVal = null;
                m_AlarmSetVal2.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal2.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal2.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal2.szVariableName = "AlarmSetVal2";
                //===========【T:AlarmSetVal3】==========
                m_AlarmSetVal3.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Label from GX2002014.
                m_AlarmSetVal3.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002014_TKY);
                m_AlarmSetVal3.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal3.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U40.
                m_AlarmSetVal3.dAddress
                                    = 40;
                m_AlarmSetVal3.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal3.minInc
                                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal3.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal3.Dictionary_ComboVal = null;
                m_AlarmSetVal3.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal3.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal3.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal3.szVariableName = "AlarmSetVal3";
                //===========【T:AlarmSetVal4】==========
                m_AlarmSetVal4.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Label from GX2002015.
                m_AlarmSetVal4.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002015_TKY);
                m_AlarmSetVal4.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal4.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U41, the last of the four alarm words.
                m_AlarmSetVal4.dAddress
                                    = 41;
                m_AlarmSetVal4.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal4.minInc
                                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal4.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal4.Dictionary_ComboVal = null;
                m_AlarmSetVal4.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal4.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal4.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal4.szVariableName = "AlarmSetVal4";
                //===========【T:LoopDisconnectTime】==========
                m_LoopDisconnectTime.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT;
                // Label from GX2002048.
                m_LoopDisconnectTime.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002048_TKY);
                // Loop-disconnect time (U59) and dead band (U60) are unsigned and registered only
                // for channels 2 and 3.
                m_LoopDisconnectTime.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_LoopDisconnectTime.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U59.
                m_LoopDisconnectTime.dAddress
                                    = 59;
                // Seconds.
                m_LoopDisconnectTime.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_LoopDisconnectTime.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_LoopDisconnectTime.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LoopDisconnectTime.Dictionary_ComboVal = null;
                m_LoopDisconnectTime.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LoopDisconnectTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_LoopDisconnectTime.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_LoopDisconnectTime.szVariableName = "LoopDisconnectTime";
                //===========【T:LoopDisconnectDeadBand】==========
                m_LoopDisconnectDeadBand.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT;
                // Label from GX2002049.
                m_LoopDisconnectDeadBand.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002049_TKY);
                // Unsigned while using the input-range unit, so the dead band cannot be entered as
                // a negative value.
                m_LoopDisconnectDeadBand.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_LoopDisconnectDeadBand.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U60, the word after the loop-disconnect time.
                m_LoopDisconnectDeadBand.dAddress
                                    = 60;
                m_LoopDisconnectDeadBand.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_LoopDisconnectDeadBand.minInc
                                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_LoopDisconnectDeadBand.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LoopDisconnectDeadBand.Dictionary_ComboVal = null;
                m_LoopDisconnectDeadBand.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LoopDisconnectDeadBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // Plot way shared with m_TempRiseRange.
                m_LoopDisconnectDeadBand.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
                m_LoopDisconnectDeadBand.szVariableName = "LoopDisconnectDeadBand";
                //===========【T:TempRiseFlag】==========
                m_TempRiseFlag.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                // Label from GX2002020.
                m_TempRiseFlag.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002020_TKY);
                // The stored word is unsigned, but it is shown as an on/off flag through the 0/1
                // combo.
                m_TempRiseFlag.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_TempRiseFlag.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U17.
                m_TempRiseFlag.dAddress
                                    = 17;
                m_TempRiseFlag.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempRiseFlag.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only.
                m_TempRiseFlag.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempRiseFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_TempRiseFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_TempRiseFlag.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseFlag.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempRiseFlag.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseFlag.szVariableName = "TempRiseFlag";
                //===========【T:SimultaneousRise】==========
                m_SimultaneousRise.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP_SAME;
                // Label from GX2002050.
                m_SimultaneousRise.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002050_TKY);
                m_SimultaneousRise.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_SimultaneousRise.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U734.
                m_SimultaneousRise.dAddress
                                    = 734;
                m_SimultaneousRise.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_SimultaneousRise.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only.
                m_SimultaneousRise.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_SimultaneousRise.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_SimultaneousRise.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_SimultaneousRise.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SimultaneousRise.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_SimultaneousRise.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SimultaneousRise.szVariableName = "SimultaneousRise";
                //===========【T:ATBias】==========
                m_ATBias.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // Label from GX2002021.
                m_ATBias.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002021_TKY);
                m_ATBias.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATBias.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U53.
                m_ATBias.dAddress
                                    = 53;
                m_ATBias.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_ATBias.minInc
                                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_ATBias.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATBias.Dictionary_ComboVal = null;
                m_ATBias.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATBias.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // Sensitivity plot way.
                m_ATBias.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                m_ATBias.szVariableName = "ATBias";
                //===========【T:ATRoopDisconect】==========
                m_ATRoopDisconect.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // Label from GX2002051.
                m_ATRoopDisconect.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002051_TKY);
                // A bit-split word at U571 with its own off/on texts (2001030/2001031). It is
                // registered only for channels 2 and 3.
                m_ATRoopDisconect.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_ATRoopDisconect.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U571.
                m_ATRoopDisconect.dAddress
                                    = 571;
                m_ATRoopDisconect.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATRoopDisconect.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // The only bit-split word here given RW; ManModeFlg and TempCompileFlag are
                // read-only.
                m_ATRoopDisconect.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATRoopDisconect.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001030_TKY));
                m_ATRoopDisconect.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001031_TKY));
                m_ATRoopDisconect.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATRoopDisconect.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ATRoopDisconect.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATRoopDisconect.szVariableName = "ATRoopDisconect";
                //===========【T:ATMode】==========
                m_ATMode.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // Label from GX2002022.
                m_ATMode.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002022_TKY);
                m_ATMode.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATMode.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U184.
                m_ATMode.dAddress
                                    = 184;
                m_ATMode.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATMode.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATMode.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Two modes, keys 0 and 1, stored as a signed word at U184.
                m_ATMode.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001006_TKY));
                m_ATMode.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001007_TKY));
                m_ATMode.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // MONITOR.
                m_ATMode.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATMode.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATMode.szVariableName = "ATMode";
                //===========【T:ATErrTime】==========
                m_ATErrTime.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // Label from GX2002023.
                m_ATErrTime.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002023_TKY);
                m_ATErrTime.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATErrTime.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U1049.
                m_ATErrTime.dAddress
                                    = 1049;
                // Minutes with no decimals at U1049. This sits in the same block as the
                // feed-forward settings at U1044 to U1050.
                m_ATErrTime.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                // No decimal places.
                m_ATErrTime.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATErrTime.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATErrTime.Dictionary_ComboVal = null;
                m_ATErrTime.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATErrTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATErrTime.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATErrTime.szVariableName = "ATErrTime";
                //===========【T:PIDATBackUp】==========
                m_PIDATBackUp.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // Label from GX2002024.
                m_PIDATBackUp.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002024_TKY);
                m_PIDATBackUp.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_PIDATBackUp.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U63.
                m_PIDATBackUp.dAddress
                                    = 63;
                m_PIDATBackUp.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDATBackUp.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDATBackUp.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDATBackUp.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_PIDATBackUp.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_PIDATBackUp.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // IOSIGNAL.
                m_PIDATBackUp.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDATBackUp.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_PIDATBackUp.szVariableName = "PIDATBackUp";
                //===========【T:NoiseJudgePosition】==========
                m_NoiseJudgePosition.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Label from GX2002057.
                m_NoiseJudgePosition.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002057_TKY);
                m_NoiseJudgePosition.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_NoiseJudgePosition.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U1044 to U1048 run in order: noise judge position, target return, feed-forward
                // signal, feed-forward amount, feed-forward tuning.
                m_NoiseJudgePosition.dAddress
                                    = 1044;
                // Input-range unit, so it is on the same scale as the temperature.
                m_NoiseJudgePosition.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_NoiseJudgePosition.minInc
                                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_NoiseJudgePosition.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_NoiseJudgePosition.Dictionary_ComboVal = null;
                m_NoiseJudgePosition.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_NoiseJudgePosition.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // PROT_WAY_NOISE_JUDGE_POSITION, set on no other entry in this class.
                m_NoiseJudgePosition.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NOISE_JUDGE_POSITION;
                m_NoiseJudgePosition.szVariableName = "NoiseJudgePosition";
                //===========【T:TargetValReturnTurn】==========
                m_TargetValReturnTurn.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Label from GX2002058.
                m_TargetValReturnTurn.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002058_TKY);
                m_TargetValReturnTurn.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TargetValReturnTurn.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U1045.
                m_TargetValReturnTurn.dAddress
                                    = 1045;
                // No unit, so the stored word is used directly as a combo key.
                m_TargetValReturnTurn.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TargetValReturnTurn.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TargetValReturnTurn.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Keys 0 to 10. Keys 0 to 4 reuse the same five texts as OverShootStrength, and
                // keys 5 to 10 come from a second ID range, so the key order is not the string ID
                // order.
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001008_TKY));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001009_TKY));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.GX2001010_TKY));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(3, stringTable.GetString(GXW3StringID.GX2001011_TKY));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(4, stringTable.GetString(GXW3StringID.GX2001012_TKY));
                // Key 5 starts the second ID range: keys 5 to 10 map in step to GX2001024 through
                // GX2001029.
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(5, stringTable.GetString(GXW3StringID.GX2001024_TKY));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(6, stringTable.GetString(GXW3StringID.GX2001025_TKY));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(7, stringTable.GetString(GXW3StringID.GX2001026_TKY));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(8, stringTable.GetString(GXW3StringID.GX2001027_TKY));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(9, stringTable.GetString(GXW3StringID.GX2001028_TKY));
                // Key 10 is the highest, giving eleven keys in all.
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(10, stringTable.GetString(GXW3StringID.GX2001029_TKY));
                m_TargetValReturnTurn.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // MONITOR.
                m_TargetValReturnTurn.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TargetValReturnTurn.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TargetValReturnTurn.szVariableName = "TargetValReturnTurn";
                //===========【T:FeedForward】==========
                m_FeedForward.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Label from GX2002052.
                m_FeedForward.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002052_TKY);
                m_FeedForward.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForward.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U1047.
                m_FeedForward.dAddress
                                    = 1047;
                // Percent.
                m_FeedForward.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_FeedForward.minInc
                                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_FeedForward.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForward.Dictionary_ComboVal = null;
                m_FeedForward.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForward.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_FeedForward.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForward.szVariableName = "FeedForward";
                //===========【T:FeedForwardTurning】==========
                m_FeedForwardTurning.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Label from GX2002053.
                m_FeedForwardTurning.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002053_TKY);
                m_FeedForwardTurning.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardTurning.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U1048.
                m_FeedForwardTurning.dAddress
                                    = 1048;
                m_FeedForwardTurning.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurning.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurning.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForwardTurning.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_FeedForwardTurning.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_FeedForwardTurning.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurning.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurning.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurning.szVariableName = "FeedForwardTurning";
                //===========【T:FeedForwardChangeFlg】==========
                m_FeedForwardChangeFlg.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Label from GX2002054.
                m_FeedForwardChangeFlg.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002054_TKY);
                // The feed-forward flags share word U1454, using U1454, U1454.1 and U1454.8 as
                // separate bit positions in that word.
                m_FeedForwardChangeFlg.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardChangeFlg.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Word U1454, with no fraction.
                m_FeedForwardChangeFlg.dAddress
                                    = 1454;
                m_FeedForwardChangeFlg.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardChangeFlg.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only.
                m_FeedForwardChangeFlg.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_FeedForwardChangeFlg.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardChangeFlg.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardChangeFlg.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardChangeFlg.szVariableName = "FeedForwardChangeFlg";
                //===========【T:FeedForwardTurningState】==========
                m_FeedForwardTurningState.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Label from GX2002055.
                m_FeedForwardTurningState.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002055_TKY);
                m_FeedForwardTurningState.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardTurningState.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The fraction 1 selects another position inside word U1454, next to the change
                // flag at U1454.
                m_FeedForwardTurningState.dAddress
                                    = 1454.1;
                m_FeedForwardTurningState.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurningState.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurningState.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardTurningState.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_FeedForwardTurningState.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_FeedForwardTurningState.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurningState.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurningState.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurningState.szVariableName = "FeedForwardTurningState";
                //===========【T:FeedForwardTurningErrFlg】==========
                m_FeedForwardTurningErrFlg.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Label from GX2002056.
                m_FeedForwardTurningErrFlg.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002056_TKY);
                m_FeedForwardTurningErrFlg.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardTurningErrFlg.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The fraction 8 selects a position in the same word U1454 as the two entries
                // above.
                m_FeedForwardTurningErrFlg.dAddress
                                    = 1454.8;
                m_FeedForwardTurningErrFlg.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurningErrFlg.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurningErrFlg.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_FeedForwardTurningErrFlg.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurningErrFlg.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurningErrFlg.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurningErrFlg.szVariableName = "FeedForwardTurningErrFlg";
                //===========【T:FeedForwardReadyFlg】==========
                m_FeedForwardReadyFlg.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Label from GX2002059.
                m_FeedForwardReadyFlg.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002059_TKY);
                // Unsigned word.
                m_FeedForwardReadyFlg.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_FeedForwardReadyFlg.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U1458 and U1462 are whole words shown as 0/1 flags. Unlike the U1454 group, they
                // are not bit selections.
                m_FeedForwardReadyFlg.dAddress
                                    = 1458;
                m_FeedForwardReadyFlg.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardReadyFlg.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardReadyFlg.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_FeedForwardReadyFlg.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardReadyFlg.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardReadyFlg.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardReadyFlg.szVariableName = "FeedForwardReadyFlg";
                //===========【T:FeedForwardForceReadyFlg】==========
                m_FeedForwardForceReadyFlg.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Label from GX2002060.
                m_FeedForwardForceReadyFlg.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002060_TKY);
                m_FeedForwardForceReadyFlg.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_FeedForwardForceReadyFlg.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U1462.
                m_FeedForwardForceReadyFlg.dAddress
                                    = 1462;
                m_FeedForwardForceReadyFlg.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardForceReadyFlg.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only.
                m_FeedForwardForceReadyFlg.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001004_TKY));
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001005_TKY));
                m_FeedForwardForceReadyFlg.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardForceReadyFlg.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardForceReadyFlg.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardForceReadyFlg.szVariableName = "FeedForwardForceReadyFlg";
                //===========【T:OverShootStrength】==========
                m_OverShootStrength.category
                                        = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
                // Label from GX2002025.
                m_OverShootStrength.szParamName
                                        = stringTable.GetString(GXW3StringID.GX2002025_TKY);
                m_OverShootStrength.data_Type
                                    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_OverShootStrength.deviceType
                                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U1050, right after ATErrTime at U1049.
                m_OverShootStrength.dAddress
                                    = 1050;
                m_OverShootStrength.engUnit
                                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_OverShootStrength.minInc
                                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_OverShootStrength.access
                                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Five strength levels, keys 0 to 4. They use the same texts as the first five
                // TargetValReturnTurn choices.
                m_OverShootStrength.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.GX2001008_TKY));
                // Key 1.
                m_OverShootStrength.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.GX2001009_TKY));
                m_OverShootStrength.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.GX2001010_TKY));
                m_OverShootStrength.Dictionary_ComboVal.Add(3, stringTable.GetString(GXW3StringID.GX2001011_TKY));
                // Key 4 is the highest.
                m_OverShootStrength.Dictionary_ComboVal.Add(4, stringTable.GetString(GXW3StringID.GX2001012_TKY));
                m_OverShootStrength.commflg
                                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // MONITOR.
                m_OverShootStrength.chart_Type
                                    = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OverShootStrength.protWay
                                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OverShootStrength.szVariableName = "OverShootStrength";

                #endregion
            }
        }

        /// <summary>
        /// 기본 파라미터 데이터 목록 세팅.
        /// </summary>
        /// <param name="defaultDataList">OUTPUT</param>
        public override void GetDefaultParamList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // Only the temperature and set value go into the default parameter grid, each on its
            // own channel list.
            int[] CHList_Temp;

            // Measured temperature on all four channels.
            CHList_Temp = CHList_TempMeasure;
            // CHList_Temp now refers to the same array object as CHList_TempMeasure. Assigning an
            // array makes no copy, so MakeGridData receives the array assigned in the constructor.
            MakeGridData(ref defaultDataList, CHList_Temp, m_tempMeasure);

            // Set value on channels 0, 2 and 3.
            CHList_Temp = CHList_TargetVal;
            // Called second, so the set value is handed over after the measured temperature.
            MakeGridData(ref defaultDataList, CHList_Temp, m_targetVal);
        }

        /// <summary>
        /// 기본 제어 명령 데이터 목록 세팅.
        /// </summary>
        /// <param name="defaultDataList">OUTPUT</param>
        public override void GetDefaultControlOrderList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // This local list covers every channel, for entries that channel 1 must also show.
            int[] CHList_All = new int[] { 0, 1, 2, 3 };

            // This variable is reassigned between groups. Each MakeGridData call uses whatever
            // list was last assigned, so a call moved across an assignment changes its channels.
            int[] CHList_Temp;

            //===========【MoveMode_Order】==========
            CHList_Temp = CHList_MoveMode;
            // The run-mode pair and the backup pair use the channel-0-only lists, because these
            // are module-wide.
            MakeGridData(ref defaultDataList, CHList_Temp, m_MoveMode_Order);
            //===========【MoveMode_Status】==========
            MakeGridData(ref defaultDataList, CHList_Temp, m_MoveMode_Status);
            //===========【AT_Order】==========
            CHList_Temp = CHList_ATPID;
            // Auto-tuning order, its status and the PID stop share CHList_ATPID: channels 0, 2 and
            // 3.
            MakeGridData(ref defaultDataList, CHList_Temp, m_AT_Order);
            //===========【AT_Status】==========
            MakeGridData(ref defaultDataList, CHList_Temp, m_AT_Status);
            //===========【PIDStop_Order】==========
            MakeGridData(ref defaultDataList, CHList_Temp, m_PIDStop_Order);
            //===========【BackUp_Order】==========
            CHList_Temp = CHList_BackUp;
            // Backup order and status, channel 0 only.
            MakeGridData(ref defaultDataList, CHList_Temp, m_BackUp_Order);
            //===========【BackUp_Status】==========
            MakeGridData(ref defaultDataList, CHList_Temp, m_BackUp_Status);
            //===========【FeedForwardSignal】==========
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardSignal);
            //===========【FeedForwardState】==========
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardState);
            //===========【AutoManChange】==========
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AutoManChange);
            //===========【ManModeFlg】==========
            CHList_Temp = CHList_All;
            // The manual-mode flag is the only control-order entry on all four channels.
            MakeGridData(ref defaultDataList, CHList_Temp, m_ManModeFlg);

        }

        /// <summary>
        /// 등록 시점을 위한 대상 리스트 재판단.
        /// </summary>
        /// <param name="defaultDataList"></param>
        public override void GetRegistDefaultDataList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // The entries are added in this order, which is the grid row order. Each entry uses
            // its own channel list so that channel 1 gets only the measured temperature, compile
            // flag and alarm flag.
            int[] CHList_All = new int[] { 0, 1, 2, 3 };

            // Measured temperature on every channel, unlike the default parameter grid's
            // CHList_TempMeasure.
            MakeGridData(ref defaultDataList, CHList_All, m_tempMeasure);
            // The set value and its read-only monitor go on channels 0, 2 and 3, so channel 1 has
            // a measured temperature but no set value.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_targetVal);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_targetvalMonitor);
            // Heat/cool-specific entries use CHList_Mixture_3 and appear only for channel 0.
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatProportionalBand);
            // The cooling band is passed right after the heating band, each for channel 0 only.
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolProportionalBand);
            // The integral and derivative times go on channels 0, 2 and 3, between the
            // channel-0-only band and operation-amount entries.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_IntegrationTime);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_DerivativeTime);
            // Heating and cooling operation amounts, channel 0 only.
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatOperationAmount);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolOperationAmount);
            // The auto/manual switch is registered here as well as in the control-order grid.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AutoManChange);
            // The manual output follows directly after the auto/manual switch it is used with.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ManOutput);
            // Sensitivity, then manual reset, on channels 0, 2 and 3.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AdjustSensitivity);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ManualReset);
            // Control cycles, channel 0 only.
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatControlCycle);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolControlCycle);
            // The controlled-parameter choice, on channels 0, 2 and 3.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ControlledParameter);
            // CHList_All is the local array built at the top of this method, not the same object
            // as CHList_TempMeasure, though both hold 0 to 3.
            MakeGridData(ref defaultDataList, CHList_All, m_TempCompileFlag);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ManModeFlg);
            // The transistor flags and on-delays are four entries, all for channel 0 only.
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatTransistorFlg);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatTransistorOnDelay);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolTransistorFlg);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolTransistorOnDelay);
            // ATState goes on channels 0, 2 and 3; AlarmFlag after it goes on all four.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ATState);
            MakeGridData(ref defaultDataList, CHList_All, m_AlarmFlag);
            // Upper output limit on channels 0, 2 and 3.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_UpperOutputLimiter);
            // Lower output limit on channels 2 and 3 only.
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_LowerOutputLimiter);
            // The rate-of-change limit goes back to CHList_Mixture_1.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_OutChangeLimiter);
            // The set-value limits, the rise and fall limits, then the four alarm set values, all
            // on CHList_Mixture_1.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_UpperLimiter);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_LowerLimiter);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_SetLimiter_Rise);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_SetLimiter_Down);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmSetVal1);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmSetVal2);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmSetVal3);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmSetVal4);
            // Loop-disconnect settings on channels 2 and 3 only.
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_LoopDisconnectTime);
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_LoopDisconnectDeadBand);
            // Temperature-rise flag on channels 0, 2 and 3.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_TempRiseFlag);
            // The auto-tuning bias, then the loop-disconnect tuning flag for channels 2 and 3
            // only.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ATBias);
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_ATRoopDisconect);
            // AT mode, error time and backup flag, in that order.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ATMode);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ATErrTime);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_PIDATBackUp);
            // Everything from the noise judge position through the overshoot strength goes on
            // CHList_Mixture_1.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_NoiseJudgePosition);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_TargetValReturnTurn);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForward);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardTurning);
            // Feed-forward state appears here as well as in the control-order grid.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardState);
            // The three bit selections of word U1454 are passed one after another.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardChangeFlg);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardTurningState);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardTurningErrFlg);
            // The two whole-word ready flags.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardReadyFlg);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardForceReadyFlg);
            // The last per-channel entry before the status and module-wide entries.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_OverShootStrength);
            // Only the status halves of the run-mode and backup pairs are registered. The orders
            // are not.
            MakeGridData(ref defaultDataList, CHList_MoveMode, m_MoveMode_Status);
            // Backup status on CHList_BackUp (channel 0), the same list it gets in the
            // control-order grid.
            MakeGridData(ref defaultDataList, CHList_BackUp, m_BackUp_Status);

            // These four module-wide entries use the base class's common channel list and come
            // last in the registration grid.
            MakeGridData(ref defaultDataList, CHList_Common, m_AlarmDeadZone);
            // Delay count after dead zone, in address order.
            MakeGridData(ref defaultDataList, CHList_Common, m_AlarmDelayTimes);
            // The soak time is passed before the rise range, the reverse of their address order
            // (U168, then U167).
            MakeGridData(ref defaultDataList, CHList_Common, m_TempRiseSoak);
            MakeGridData(ref defaultDataList, CHList_Common, m_TempRiseRange);
        }
        #endregion

        #region ■ 데이터 클래스

        /// <summary>
        /// Each parameter has its own empty subclass of Data, so entries are told apart by type.
        /// ProportionalBand, OperationAmount, ControlCycle, TransistorFlg and TransistorOnDelay are
        /// not instantiated in this class.
        /// </summary>
        public class ProportionalBand : Data
        {
            /// <summary>
            /// Empty constructor, so instances carry only what Data provides and what their owner
            /// assigns afterwards.
            /// </summary>
            public ProportionalBand()
            {
            }
        }

        /// <summary>
        /// The heating and cooling variants are separate types, so one channel can hold both at
        /// different addresses.
        /// </summary>
        public class HeatProportionalBand : Data
        {
            /// <summary>
            /// Empty. MixtureState_Q's constructor assigns every setting after the field
            /// initializer has created the instance.
            /// </summary>
            public HeatProportionalBand()
            {
            }
        }

        /// <summary>
        /// Type of m_CoolProportionalBand, the cooling band at U720.
        /// </summary>
        public class CoolProportionalBand : Data
        {
            /// <summary>
            /// Adds nothing, so its instances have exactly Data's members.
            /// </summary>
            public CoolProportionalBand()
            {
            }
        }

        public class OperationAmount : Data
        {
            public OperationAmount()
            {
            }
        }

        /// <summary>
        /// Type of m_HeatOperationAmount, at U13.
        /// </summary>
        public class HeatOperationAmount : Data
        {
            public HeatOperationAmount()
            {
            }
        }

        /// <summary>
        /// Type of m_CoolOperationAmount, at U704.
        /// </summary>
        public class CoolOperationAmount : Data
        {
            public CoolOperationAmount()
            {
            }
        }

        /// <summary>
        /// Type of m_ManOutput, at U51.
        /// </summary>
        public class ManOutput : Data
        {
            public ManOutput()
            {
            }
        }

        /// <summary>
        /// Type of m_ManualReset, at U724.
        /// </summary>
        public class ManualReset : Data
        {
            public ManualReset()
            {
            }
        }

        public class ControlCycle : Data
        {
            public ControlCycle()
            {
            }
        }

        /// <summary>
        /// Type of m_HeatControlCycle, at U47.
        /// </summary>
        public class HeatControlCycle : Data
        {
            public HeatControlCycle()
            {
            }
        }

        /// <summary>
        /// Type of m_CoolControlCycle, at U722.
        /// </summary>
        public class CoolControlCycle : Data
        {
            public CoolControlCycle()
            {
            }
        }

        public class TransistorFlg : Data
        {
            public TransistorFlg()
            {
            }
        }

        public class TransistorOnDelay : Data
        {
            public TransistorOnDelay()
            {
            }
        }

        /// <summary>
        /// Type of m_HeatTransistorFlg, at word U21.
        /// </summary>
        public class HeatTransistorFlg : Data
        {
            public HeatTransistorFlg()
            {
            }
        }

        /// <summary>
        /// Type of m_HeatTransistorOnDelay, at U21.8.
        /// </summary>
        public class HeatTransistorOnDelay : Data
        {
            public HeatTransistorOnDelay()
            {
            }
        }

        /// <summary>
        /// Type of m_CoolTransistorFlg, at word U712.
        /// </summary>
        public class CoolTransistorFlg : Data
        {
            public CoolTransistorFlg()
            {
            }
        }

        /// <summary>
        /// Type of m_CoolTransistorOnDelay, at U712.8.
        /// </summary>
        public class CoolTransistorOnDelay : Data
        {
            public CoolTransistorOnDelay()
            {
            }
        }

        /// <summary>
        /// Type of m_UpperOutputLimiter, at U42.
        /// </summary>
        public class UpperOutputLimiter : Data
        {
            public UpperOutputLimiter()
            {
            }
        }

        /// <summary>
        /// Type of m_LowerOutputLimiter, at U43.
        /// </summary>
        public class LowerOutputLimiter : Data
        {
            public LowerOutputLimiter()
            {
            }
        }

        /// <summary>
        /// Type of m_OutChangeLimiter, at U44.
        /// </summary>
        public class OutChangeLimiter : Data
        {
            public OutChangeLimiter()
            {
            }
        }

        /// <summary>
        /// Type of m_LoopDisconnectTime, at U59.
        /// </summary>
        public class LoopDisconnectTime : Data
        {
            public LoopDisconnectTime()
            {
            }
        }

        /// <summary>
        /// Type of m_LoopDisconnectDeadBand, at U60.
        /// </summary>
        public class LoopDisconnectDeadBand : Data
        {
            public LoopDisconnectDeadBand()
            {
            }
        }

        /// <summary>
        /// Type of m_SimultaneousRise, at U734.
        /// </summary>
        public class SimultaneousRise : Data
        {
            public SimultaneousRise()
            {
            }
        }

        /// <summary>
        /// Type of m_ATRoopDisconect, at U571.
        /// </summary>
        public class ATRoopDisconect : Data
        {
            public ATRoopDisconect()
            {
            }
        }

        /// <summary>
        /// Type of m_NoiseJudgePosition, at U1044.
        /// </summary>
        public class NoiseJudgePosition : Data
        {
            public NoiseJudgePosition()
            {
            }
        }

        /// <summary>
        /// Type of m_TargetValReturnTurn, at U1045.
        /// </summary>
        public class TargetValReturnTurn : Data
        {
            public TargetValReturnTurn()
            {
            }
        }

        /// <summary>
        /// Type of m_FeedForward, at U1047.
        /// </summary>
        public class FeedForward : Data
        {
            public FeedForward()
            {
            }
        }

        /// <summary>
        /// Type of m_FeedForwardTurning, at U1048.
        /// </summary>
        public class FeedForwardTurning : Data
        {
            public FeedForwardTurning()
            {
            }
        }

        /// <summary>
        /// Type of m_FeedForwardChangeFlg, at word U1454.
        /// </summary>
        public class FeedForwardChangeFlg : Data
        {
            public FeedForwardChangeFlg()
            {
            }
        }

        /// <summary>
        /// Type of m_FeedForwardTurningState, at U1454.1.
        /// </summary>
        public class FeedForwardTurningState : Data
        {
            public FeedForwardTurningState()
            {
            }
        }

        /// <summary>
        /// Type of m_FeedForwardTurningErrFlg, at U1454.8.
        /// </summary>
        public class FeedForwardTurningErrFlg : Data
        {
            public FeedForwardTurningErrFlg()
            {
            }
        }

        /// <summary>
        /// Type of m_FeedForwardReadyFlg, at U1458.
        /// </summary>
        public class FeedForwardReadyFlg : Data
        {
            public FeedForwardReadyFlg()
            {
            }
        }

        /// <summary>
        /// Type of m_FeedForwardForceReadyFlg, at U1462.
        /// </summary>
        public class FeedForwardForceReadyFlg : Data
        {
            public FeedForwardForceReadyFlg()
            {
            }
        }

        /// <summary>
        /// Type of the private m_ManModeFlg, at U30.
        /// </summary>
        public class ManModeFlg : Data
        {
            public ManModeFlg()
            {
            }
        }

        #endregion
    }
}
