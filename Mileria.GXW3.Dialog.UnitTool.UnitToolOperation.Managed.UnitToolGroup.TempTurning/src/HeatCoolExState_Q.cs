/*
 * Describes, for one heat-and-cool control state, a fixed set of controller value descriptors. It
 * then passes chosen subsets of them, each paired with a channel array, to the inherited
 * MakeGridData along with the caller's list. The constructor passes the control-mode kind to
 * State, stores the channel number, sets the inherited channel arrays and fills each descriptor
 * from a string table that lives only inside its using block. GetDefaultParamList,
 * GetDefaultControlOrderList and GetRegistDefaultDataList only read those descriptor fields and
 * channel arrays, so they depend on the constructor having run first. Descriptors marked as common
 * data are paired with CHList_MoveMode, CHList_BackUp or CHList_Common, and the other descriptors
 * are paired with four-channel arrays.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// Holds one descriptor field per controller value. The empty Data subclasses nested at the end
    /// of this class are the field types for the private heat/cool entries and for several limiter
    /// and disturbance-suppression entries. Inside this class, a simple type name such as
    /// UpperOutputLimiter resolves to the nested class before any same-named type in the namespace.
    /// Most fields are public and can be reassigned from outside. The Get methods read whatever
    /// instance a field holds at the time they are called.
    /// </summary>
    class HeatCoolExState_Q: State
    {
        #region フィードバック、テンポキャリブレーション、制御方法切替などで使用する
        /// <summary>
        /// Four channels, 0 to 3, used as the row set for most per-channel calls in the three Get
        /// methods. The array is public and mutable. Editing or replacing it changes the channels
        /// handed to MakeGridData for every descriptor that uses it, including the set point in
        /// GetDefaultParamList and the AT and PID-stop signals in GetDefaultControlOrderList.
        /// </summary>
        public int[] CHList_HeatCoolEx = new int[] { 0, 1, 2, 3 };
        #endregion

        #region 測定値　目標値
        /// <summary>
        /// The measured value (read-only, device U address 9), the set point (read/write, address
        /// 34) and the set-point monitor (read-only, address 25). The initializers only create the
        /// objects; the constructor assigns their address, type, unit and display settings.
        /// </summary>
        public TempMeasure m_tempMeasure = new TempMeasure();
        public TargetVal m_targetVal = new TargetVal();
        public TargetValMonitor m_targetvalMonitor = new TargetValMonitor();
        #endregion

        #region 操作量　経過時間
        /// <summary>
        /// These fields are private: heat and cool proportional bands, operation amounts, manual
        /// output, manual reset, control cycles and transistor entries. Outside code cannot reach
        /// them by name, so they appear elsewhere only through the lists that this class's Get
        /// methods pass to MakeGridData. Cooling entries use addresses in the 700 range, while the
        /// matching heating entries use low addresses.
        /// </summary>
        private HeatProportionalBand m_HeatProportionalBand = new HeatProportionalBand();
        private CoolProportionalBand m_CoolProportionalBand = new CoolProportionalBand();
        /// <summary>
        /// There is one integration-time descriptor and one derivative-time descriptor, at
        /// addresses 36 and 37, shared by heating and cooling. The proportional band, by contrast,
        /// is split into separate heat and cool entries.
        /// </summary>
        public IntegrationTime m_IntegrationTime = new IntegrationTime();
        public DerivativeTime m_DerivativeTime = new DerivativeTime();
        private HeatOperationAmount m_HeatOperationAmount = new HeatOperationAmount();
        private CoolOperationAmount m_CoolOperationAmount = new CoolOperationAmount();
        private ManOutput m_ManOutput = new ManOutput();
        public AdjustSensitivity m_AdjustSensitivity = new AdjustSensitivity();
        private ManualReset m_ManualReset = new ManualReset();
        private HeatControlCycle m_HeatControlCycle = new HeatControlCycle();
        private CoolControlCycle m_CoolControlCycle = new CoolControlCycle();
        public ControlledParameter m_ControlledParameter = new ControlledParameter();
        /// <summary>
        /// The temperature-compile flag, the four transistor bit entries, the AT state and the
        /// alarm flag are read-only in the constructor. Here they are listed among the operation
        /// values, but the AT state and the alarm flag are given the input-signal group.
        /// </summary>
        public TempCompileFlag m_TempCompileFlag = new TempCompileFlag();
        private HeatTransistorFlg m_HeatTransistorFlg = new HeatTransistorFlg();
        private HeatTransistorOnDelay m_HeatTransistorOnDelay = new HeatTransistorOnDelay();
        private CoolTransistorFlg m_CoolTransistorFlg = new CoolTransistorFlg();
        private CoolTransistorOnDelay m_CoolTransistorOnDelay = new CoolTransistorOnDelay();
        /// <summary>
        /// m_ATState and m_AlarmFlag are bits on device X, at addresses 4 and 12. These are the
        /// same X addresses that m_AT_Status uses and that the PID-stop command uses on device Y.
        /// </summary>
        public ATState m_ATState = new ATState();
        public AlarmFlag m_AlarmFlag = new AlarmFlag();
        #endregion

        #region 上下限リミット
        /// <summary>
        /// Upper and lower limiters are in input-range units, at addresses 55 and 56. The rise and
        /// down limiters, the upper output limiter and the output-change limiter are percentages
        /// with minimum increment MIN_INC_FIRST_PLACE.
        /// </summary>
        public UpperLimiter m_UpperLimiter = new UpperLimiter();
        public LowerLimiter m_LowerLimiter = new LowerLimiter();
        public SetLimiter_Rise m_SetLimiter_Rise = new SetLimiter_Rise();
        public SetLimiter_Down m_SetLimiter_Down = new SetLimiter_Down();
        public UpperOutputLimiter m_UpperOutputLimiter = new UpperOutputLimiter();
        public OutChangeLimiter m_OutChangeLimiter = new OutChangeLimiter();
        #endregion

        #region アラーム設定
        /// <summary>
        /// Four alarm set values sit at consecutive addresses 38 to 41, each read/write and per
        /// channel. The dead zone (164) and the delay count (165) are flagged as common data and
        /// are registered with CHList_Common.
        /// </summary>
        public AlarmSetVal1 m_AlarmSetVal1 = new AlarmSetVal1();
        public AlarmSetVal2 m_AlarmSetVal2 = new AlarmSetVal2();
        public AlarmSetVal3 m_AlarmSetVal3 = new AlarmSetVal3();
        public AlarmSetVal4 m_AlarmSetVal4 = new AlarmSetVal4();
        public AlarmDeadZone m_AlarmDeadZone = new AlarmDeadZone();
        public AlarmDelayTimes m_AlarmDelayTimes = new AlarmDelayTimes();
        #endregion

        #region 昇温幅
        /// <summary>
        /// The rise range and soak are common data registered with CHList_Common. The rise flag is
        /// a read-only per-channel value registered with the four-channel array.
        /// </summary>
        public TempRiseRange m_TempRiseRange = new TempRiseRange();
        public TempRiseSoak m_TempRiseSoak = new TempRiseSoak();
        public TempRiseFlag m_TempRiseFlag = new TempRiseFlag();
        #endregion

        #region AT、外乱抑制　アドバンス

        /// <summary>
        /// Auto-tuning settings (bias, mode, error time, backup), disturbance-suppression settings
        /// (noise-judge position, return turn, feed-forward value and tuning) and the read-only
        /// feed-forward status words at 1454 to 1462, all on device U.
        /// </summary>
        public ATBias m_ATBias = new ATBias();
        public ATMode m_ATMode = new ATMode();
        public ATErrTime m_ATErrTime = new ATErrTime();
        public PIDATBackUp m_PIDATBackUp = new PIDATBackUp();
        public NoiseJudgePosition m_NoiseJudgePosition = new NoiseJudgePosition();
        public TargetValReturnTurn m_TargetValReturnTurn = new TargetValReturnTurn();
        public FeedForward m_FeedForward = new FeedForward();
        public FeedForwardTurning m_FeedForwardTurning = new FeedForwardTurning();
        public FeedForwardChangeFlg m_FeedForwardChangeFlg = new FeedForwardChangeFlg();
        public FeedForwardTurningState m_FeedForwardTurningState = new FeedForwardTurningState();
        public FeedForwardTurningErrFlg m_FeedForwardTurningErrFlg = new FeedForwardTurningErrFlg();        

        /// <summary>
        /// The two ready flags are read-only unsigned words at 1458 and 1462. The overshoot
        /// strength at 1050 is the only descriptor given the PARAM_GROUP_OVER_SHOOT group.
        /// </summary>
        public FeedForwardReadyFlg m_FeedForwardReadyFlg = new FeedForwardReadyFlg();
        public FeedForwardForceReadyFlg m_FeedForwardForceReadyFlg = new FeedForwardForceReadyFlg();
        public OverShootStrength m_OverShootStrength = new OverShootStrength();
        #endregion

        #region 信号類
        /// <summary>
        /// Command/status pairs share an address: the command is a read/write bit on device Y, and
        /// the status is a read-only bit on device X at the same number (move mode 1, AT 4, backup
        /// 8). The feed-forward signal/state, auto/manual switch and manual-mode flag are words on
        /// device U.
        /// </summary>
        public MoveMode_Order m_MoveMode_Order = new MoveMode_Order();
        public MoveMode_Status m_MoveMode_Status = new MoveMode_Status();
        public AT_Order m_AT_Order = new AT_Order();
        public AT_Status m_AT_Status = new AT_Status();
        public PIDStop_Order m_PIDStop_Order = new PIDStop_Order();
        public BackUp_Order m_BackUp_Order = new BackUp_Order();
        public BackUp_Status m_BackUp_Status = new BackUp_Status();
        public FeedForwardSignal m_FeedForwardSignal = new FeedForwardSignal();
        public FeedForwardState m_FeedForwardState = new FeedForwardState();
        public AutoManChange m_AutoManChange = new AutoManChange();
        private ManModeFlg m_ManModeFlg = new ManModeFlg();
        #endregion

        /// <summary>
        /// Passes CONTROL_MODE_HEAT_AND_COOL_EX to State, then fills the inherited channel fields
        /// and every descriptor. iCH is only stored in m_iCH. None of the channel arrays, addresses
        /// or labels set below depend on it, so instances built for different channels carry
        /// identical descriptor settings.
        /// </summary>
        public HeatCoolExState_Q(int iCH)
            : base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_HEAT_AND_COOL_EX)
        {
            // The using statement disposes the string table when the block ends, so every
            // GetString call must stay inside this block. The returned strings are kept in
            // szParamName and Dictionary_ComboVal and remain usable after disposal.
            using (StringTable aStringTable = StringTable.CreateStringTable(this))
            {
                // The inherited channel field is set before the descriptors are filled, but
                // nothing in this constructor reads it.
                m_iCH                                   = iCH;                
                // Measurement and set-point arrays cover channels 0 to 3, while move mode and
                // backup cover only channel 0. GetRegistDefaultDataList passes CHList_MoveMode and
                // CHList_BackUp for the move-mode and backup status entries, so those entries get
                // a single row, matching their common-data flag.
                CHList_TempMeasure                      = new int[] { 0,1,2,3 };
                CHList_TargetVal                        = new int[] { 0,1,2,3 };
                CHList_MoveMode                         = new int[] { 0 };
                CHList_BackUp                           = new int[] { 0 };
                // Move-mode command: a bit on device Y at address 1, read/write, with labels for 0
                // and 1. It is flagged as common data and is registered with base.CHList_MoveMode,
                // which is channel 0 only. The Add calls need Dictionary_ComboVal to exist
                // already, since Add on a null dictionary throws. Adding a key that is already
                // present throws ArgumentException.
                m_MoveMode_Order.category               = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_MoveMode_Order.szParamName            = aStringTable.GetString(GXW3StringID.ID_2003001);
                m_MoveMode_Order.data_Type              = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_MoveMode_Order.deviceType             = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_MoveMode_Order.dAddress               = 1;
                m_MoveMode_Order.engUnit                = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Order.minInc                 = ENUM_MIN_INC.MIN_INC_ZERO;
                m_MoveMode_Order.access                 = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_MoveMode_Order.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001022));
                m_MoveMode_Order.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001023));
                m_MoveMode_Order.commflg                = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Order.chart_Type             = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_MoveMode_Order.protWay                = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                // szVariableName repeats the field name without the m_ prefix. Every block in this
                // constructor follows that pattern, so a renamed field needs its string changed by
                // hand to stay aligned.
                m_MoveMode_Order.szVariableName         = "MoveMode_Order";

                // The status copies category, data type, address, unit, increment, common flag,
                // chart type and plot way from m_MoveMode_Order. The order block above must
                // therefore run first, or these copies would read its unset values. The status
                // differs by being on device X, being read-only and having its own two labels.
                // Changing the order's address at construction moves the status with it.
                m_MoveMode_Status.category              = m_MoveMode_Order.category;
                m_MoveMode_Status.szParamName           = aStringTable.GetString(GXW3StringID.ID_2003010);
                m_MoveMode_Status.data_Type             = m_MoveMode_Order.data_Type;
                m_MoveMode_Status.deviceType            = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_MoveMode_Status.dAddress              = m_MoveMode_Order.dAddress;
                m_MoveMode_Status.engUnit               = m_MoveMode_Order.engUnit;
                m_MoveMode_Status.minInc                = m_MoveMode_Order.minInc;
                m_MoveMode_Status.access                = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_MoveMode_Status.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001013));
                m_MoveMode_Status.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001014));
                m_MoveMode_Status.commflg               = m_MoveMode_Order.commflg;
                m_MoveMode_Status.chart_Type            = m_MoveMode_Order.chart_Type;
                m_MoveMode_Status.protWay               = m_MoveMode_Order.protWay;
                m_MoveMode_Status.szVariableName        = "MoveMode_Status";

                // AT command: a read/write bit on device Y at address 4 and not common data. Its
                // 0/1 labels come from ID_2001004 and ID_2001005, the same pair used by many
                // on/off entries in this constructor. In GetDefaultControlOrderList it is
                // registered for all four channels through CHList_HeatCoolEx.
                m_AT_Order.category                     = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AT_Order.szParamName                  = aStringTable.GetString(GXW3StringID.ID_2003002);
                m_AT_Order.data_Type                    = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AT_Order.deviceType                   = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_AT_Order.dAddress                     = 4;
                m_AT_Order.engUnit                      = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Order.minInc                       = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AT_Order.access                       = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AT_Order.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_AT_Order.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_AT_Order.commflg                      = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AT_Order.chart_Type                   = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AT_Order.protWay                      = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AT_Order.szVariableName               = "AT_Order";

                // The AT status copies group, data type, address, unit and increment from
                // m_AT_Order but sets its common flag and chart type itself. It is charted as
                // PROT_TYPE_MONITOR instead of an I/O signal and has three labelled values. Key 1
                // maps to ID_2001017 and key 2 to ID_2001016, so reordering these lines would
                // change which label each value shows.
                m_AT_Status.category                    = m_AT_Order.category;
                m_AT_Status.szParamName                 = aStringTable.GetString(GXW3StringID.ID_2003011);
                m_AT_Status.data_Type                   = m_AT_Order.data_Type;
                m_AT_Status.deviceType                  = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_AT_Status.dAddress                    = m_AT_Order.dAddress;
                m_AT_Status.engUnit                     = m_AT_Order.engUnit;
                m_AT_Status.minInc                      = m_AT_Order.minInc;
                m_AT_Status.access                      = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_AT_Status.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001015));
                m_AT_Status.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001017));
                m_AT_Status.Dictionary_ComboVal.Add(2, aStringTable.GetString(GXW3StringID.ID_2001016));
                m_AT_Status.commflg                     = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AT_Status.chart_Type                  = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AT_Status.protWay                     = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AT_Status.szVariableName              = "AT_Status";

                // PID-stop command: a read/write bit on device Y at address 12, per channel.
                // Device X address 12 is used by m_AlarmFlag. The command is registered only in
                // GetDefaultControlOrderList, with the four-channel array.
                m_PIDStop_Order.category                = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_PIDStop_Order.szParamName             = aStringTable.GetString(GXW3StringID.ID_2003003);
                m_PIDStop_Order.data_Type               = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_PIDStop_Order.deviceType              = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_PIDStop_Order.dAddress                = 12;
                m_PIDStop_Order.engUnit                 = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDStop_Order.minInc                  = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDStop_Order.access                  = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDStop_Order.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_PIDStop_Order.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_PIDStop_Order.commflg                 = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDStop_Order.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDStop_Order.protWay                 = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_PIDStop_Order.szVariableName          = "PIDStop_Order";

                // Backup command: a read/write bit on device Y at address 8, flagged as common
                // data. It is registered with base.CHList_BackUp, which the constructor sets to
                // channel 0 only.
                m_BackUp_Order.category                 = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_BackUp_Order.szParamName              = aStringTable.GetString(GXW3StringID.ID_2003004);
                m_BackUp_Order.data_Type                = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Order.deviceType               = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_BackUp_Order.dAddress                 = 8;
                m_BackUp_Order.engUnit                  = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Order.minInc                   = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Order.access                   = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_BackUp_Order.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_BackUp_Order.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_BackUp_Order.commflg                  = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Order.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Order.protWay                  = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_BackUp_Order.szVariableName           = "BackUp_Order";

                // Unlike the move-mode and AT statuses, the backup status sets every field itself
                // instead of copying from m_BackUp_Order. It matches the order except for device X
                // and read-only access. A change to the order's address or flags has to be
                // repeated here by hand to keep the pair aligned.
                m_BackUp_Status.category                = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_BackUp_Status.szParamName             = aStringTable.GetString(GXW3StringID.ID_2003012);
                m_BackUp_Status.data_Type               = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Status.deviceType              = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_BackUp_Status.dAddress                = 8;
                m_BackUp_Status.engUnit                 = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Status.minInc                  = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Status.access                  = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_BackUp_Status.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_BackUp_Status.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_BackUp_Status.commflg                 = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Status.chart_Type              = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Status.protWay                 = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_BackUp_Status.szVariableName          = "BackUp_Status";

                // The feed-forward signal is a signed word on device U at address 1046, yet it
                // sits in the control-order group with 0/1 labels and an I/O-signal chart. It is
                // not common data and is registered with the four-channel local array in
                // GetDefaultControlOrderList.
                m_FeedForwardSignal.category            = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_FeedForwardSignal.szParamName         = aStringTable.GetString(GXW3StringID.ID_2003006);
                m_FeedForwardSignal.data_Type           = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardSignal.deviceType          = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardSignal.dAddress            = 1046;
                m_FeedForwardSignal.engUnit             = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardSignal.minInc              = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardSignal.access              = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForwardSignal.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardSignal.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_FeedForwardSignal.commflg             = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardSignal.chart_Type          = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardSignal.protWay             = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardSignal.szVariableName      = "FeedForwardSignal";

                // Read-only signed word at address 1450 with 0/1 labels. It appears in both
                // GetDefaultControlOrderList and GetRegistDefaultDataList, with four channels in
                // each.
                m_FeedForwardState.category             = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_FeedForwardState.szParamName          = aStringTable.GetString(GXW3StringID.ID_2003014);
                m_FeedForwardState.data_Type            = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardState.deviceType           = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardState.dAddress             = 1450;
                m_FeedForwardState.engUnit              = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardState.minInc               = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardState.access               = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardState.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardState.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_FeedForwardState.commflg              = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardState.chart_Type           = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardState.protWay              = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardState.szVariableName       = "FeedForwardState";

                // The auto/manual switch is a read/write word at address 50 with two labels
                // (ID_2001020, ID_2001021). It sits next to the manual output at 51 and is passed
                // to MakeGridData in both the control-order list and the registration list.
                m_AutoManChange.category                = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AutoManChange.szParamName             = aStringTable.GetString(GXW3StringID.ID_2003007);
                m_AutoManChange.data_Type               = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AutoManChange.deviceType              = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AutoManChange.dAddress                = 50;
                m_AutoManChange.engUnit                 = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AutoManChange.minInc                  = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AutoManChange.access                  = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AutoManChange.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001020));
                m_AutoManChange.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001021));
                m_AutoManChange.commflg                 = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AutoManChange.chart_Type              = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AutoManChange.protWay                 = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AutoManChange.szVariableName          = "AutoManChange";

                // Read-only word at address 30 typed DATATYPE_WORD_SEPALATE_BIT, with 0/1 labels.
                // The field is private and is reachable outside only through the two Get methods
                // that pass it, each with four channels.
                m_ManModeFlg.category                   = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_ManModeFlg.szParamName                = aStringTable.GetString(GXW3StringID.ID_2002031);
                m_ManModeFlg.data_Type                  = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_ManModeFlg.deviceType                 = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ManModeFlg.dAddress                   = 30;
                m_ManModeFlg.engUnit                    = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ManModeFlg.minInc                     = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ManModeFlg.access                     = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ManModeFlg.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_ManModeFlg.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_ManModeFlg.commflg                    = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManModeFlg.chart_Type                 = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ManModeFlg.protWay                    = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManModeFlg.szVariableName             = "ManModeFlg";

                //　アラーム
                m_AlarmSetVal1.category                 = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Alarm set value 1: a read/write signed word at address 38 in input-range units
                // and increment. Setting Dictionary_ComboVal to null drops the dictionary the
                // object held, so this value has no label table. Code that reads it must handle
                // null. The plot way PROT_WAY_ALARM is shared by the four set values.
                m_AlarmSetVal1.szParamName              = aStringTable.GetString(GXW3StringID.ID_2002012);
                m_AlarmSetVal1.data_Type                = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal1.deviceType               = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmSetVal1.dAddress                 = 38;
                m_AlarmSetVal1.engUnit                  = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal1.minInc                   = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal1.access                   = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal1.Dictionary_ComboVal      = null;
                m_AlarmSetVal1.commflg                  = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal1.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal1.protWay                  = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal1.szVariableName           = "AlarmSetVal1";

                m_AlarmSetVal2.category                 = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Alarm set value 2 at address 39, configured the same as value 1 apart from its
                // name and address.
                m_AlarmSetVal2.szParamName              = aStringTable.GetString(GXW3StringID.ID_2002013);
                m_AlarmSetVal2.data_Type                = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal2.deviceType               = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmSetVal2.dAddress                 = 39;
                m_AlarmSetVal2.engUnit                  = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal2.minInc                   = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal2.access                   = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal2.Dictionary_ComboVal      = null;
                m_AlarmSetVal2.commflg                  = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal2.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal2.protWay                  = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal2.szVariableName           = "AlarmSetVal2";

                m_AlarmSetVal3.category                 = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Alarm set value 3 at address 40, again differing from value 1 only in name and
                // address.
                m_AlarmSetVal3.szParamName              = aStringTable.GetString(GXW3StringID.ID_2002014);
                m_AlarmSetVal3.data_Type                = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal3.deviceType               = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmSetVal3.dAddress                 = 40;
                m_AlarmSetVal3.engUnit                  = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal3.minInc                   = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal3.access                   = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal3.Dictionary_ComboVal      = null;
                m_AlarmSetVal3.commflg                  = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal3.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal3.protWay                  = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal3.szVariableName           = "AlarmSetVal3";

                m_AlarmSetVal4.category                 = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Alarm set value 4 at address 41. This is the last of the four consecutive alarm
                // words, and each of them is registered per channel through CHList_HeatCoolEx.
                m_AlarmSetVal4.szParamName              = aStringTable.GetString(GXW3StringID.ID_2002015);
                m_AlarmSetVal4.data_Type                = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal4.deviceType               = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmSetVal4.dAddress                 = 41;
                m_AlarmSetVal4.engUnit                  = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal4.minInc                   = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal4.access                   = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal4.Dictionary_ComboVal      = null;
                m_AlarmSetVal4.commflg                  = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal4.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal4.protWay                  = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal4.szVariableName           = "AlarmSetVal4";

                m_AlarmDeadZone.category                = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Alarm dead zone: a percentage at address 164 with minimum increment
                // MIN_INC_FIRST_PLACE and plot way PROT_WAY_ALARM_DEADZONE. Its common flag is
                // TRUE, and GetRegistDefaultDataList pairs it with CHList_Common instead of a
                // per-channel array.
                m_AlarmDeadZone.szParamName             = aStringTable.GetString(GXW3StringID.ID_2002016);
                m_AlarmDeadZone.data_Type               = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDeadZone.deviceType              = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmDeadZone.dAddress                = 164;
                m_AlarmDeadZone.engUnit                 = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_AlarmDeadZone.minInc                  = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_AlarmDeadZone.access                  = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmDeadZone.Dictionary_ComboVal     = null;
                m_AlarmDeadZone.commflg                 = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_AlarmDeadZone.chart_Type              = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmDeadZone.protWay                 = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;
                m_AlarmDeadZone.szVariableName          = "AlarmDeadZone";

                m_AlarmDelayTimes.category              = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Alarm delay count at address 165, using unit ENG_UNIT_TIMES and integer
                // increment. Like the dead zone, it is common data registered with CHList_Common.
                m_AlarmDelayTimes.szParamName           = aStringTable.GetString(GXW3StringID.ID_2002017);
                m_AlarmDelayTimes.data_Type             = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDelayTimes.deviceType            = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmDelayTimes.dAddress              = 165;
                m_AlarmDelayTimes.engUnit               = ENUM_ENG_UNIT.ENG_UNIT_TIMES;
                m_AlarmDelayTimes.minInc                = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmDelayTimes.access                = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmDelayTimes.Dictionary_ComboVal   = null;
                m_AlarmDelayTimes.commflg               = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_AlarmDelayTimes.chart_Type            = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmDelayTimes.protWay               = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmDelayTimes.szVariableName        = "AlarmDelayTimes";

                m_TempRiseRange.category                = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                // Rise range at address 167, without unit, common data. It is the only entry here
                // using plot way PROT_WAY_ROOP_DISCONNECT_DEAD_BAND, and it is registered with
                // CHList_Common.
                m_TempRiseRange.szParamName             = aStringTable.GetString(GXW3StringID.ID_2002018);
                m_TempRiseRange.data_Type               = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseRange.deviceType              = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseRange.dAddress                = 167;
                m_TempRiseRange.engUnit                 = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempRiseRange.minInc                  = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseRange.access                  = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseRange.Dictionary_ComboVal     = null;
                m_TempRiseRange.commflg                 = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_TempRiseRange.chart_Type              = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseRange.protWay                 = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
                m_TempRiseRange.szVariableName          = "TempRiseRange";

                m_TempRiseSoak.category                 = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                // Rise soak time at address 168 in minutes, common data, registered with
                // CHList_Common. It is the last of the four entries with the common flag set to
                // TRUE in the registration list.
                m_TempRiseSoak.szParamName              = aStringTable.GetString(GXW3StringID.ID_2002019);
                m_TempRiseSoak.data_Type                = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseSoak.deviceType               = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseSoak.dAddress                 = 168;
                m_TempRiseSoak.engUnit                  = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_TempRiseSoak.minInc                   = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseSoak.access                   = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseSoak.Dictionary_ComboVal      = null;
                m_TempRiseSoak.commflg                  = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_TempRiseSoak.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseSoak.protWay                  = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseSoak.szVariableName           = "TempRiseSoak";

                //　測定値、目標値
                m_tempMeasure.category                  = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Measured value: a read-only signed word at address 9 in input-range units and
                // increment, not common. GetDefaultParamList passes it with CHList_TempMeasure,
                // and GetRegistDefaultDataList passes it with a local four-channel array. Both
                // arrays currently hold 0 to 3.
                m_tempMeasure.szParamName               = aStringTable.GetString(GXW3StringID.ID_2002001);
                m_tempMeasure.data_Type                 = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_tempMeasure.deviceType                = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_tempMeasure.dAddress                  = 9;
                m_tempMeasure.engUnit                   = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_tempMeasure.minInc                    = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_tempMeasure.access                    = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_tempMeasure.Dictionary_ComboVal       = null;
                m_tempMeasure.commflg                   = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_tempMeasure.chart_Type                = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_tempMeasure.protWay                   = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_tempMeasure.szVariableName            = "tempMeasure";

                m_targetVal.category                    = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Set point: a read/write signed word at address 34 in input-range units. It is
                // the second of the two entries in GetDefaultParamList and is also registered per
                // channel.
                m_targetVal.szParamName                 = aStringTable.GetString(GXW3StringID.ID_2002002);
                m_targetVal.data_Type                   = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetVal.deviceType                  = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_targetVal.dAddress                    = 34;
                m_targetVal.engUnit                     = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetVal.minInc                      = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_targetVal.access                      = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_targetVal.Dictionary_ComboVal         = null;
                m_targetVal.commflg                     = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_targetVal.chart_Type                  = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetVal.protWay                     = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_targetVal.szVariableName              = "targetVal";

                m_targetvalMonitor.category             = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // The set-point monitor at address 25 is read-only and otherwise configured like
                // the set point. Only the registration list includes it.
                m_targetvalMonitor.szParamName          = aStringTable.GetString(GXW3StringID.ID_2002003);
                m_targetvalMonitor.data_Type            = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetvalMonitor.deviceType           = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_targetvalMonitor.dAddress             = 25;
                m_targetvalMonitor.engUnit              = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetvalMonitor.minInc               = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_targetvalMonitor.access               = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_targetvalMonitor.Dictionary_ComboVal  = null;
                m_targetvalMonitor.commflg              = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_targetvalMonitor.chart_Type           = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetvalMonitor.protWay              = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_targetvalMonitor.szVariableName       = "targetvalMonitor";

                //　操作量
                m_HeatProportionalBand.category         = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Heating proportional band: an unsigned word at address 35, as a percentage with
                // minimum increment MIN_INC_FIRST_PLACE, read/write. The cooling band at 720 uses
                // the same settings, so edits to unit or type usually belong in both blocks.
                m_HeatProportionalBand.szParamName      = aStringTable.GetString(GXW3StringID.ID_2002065);
                m_HeatProportionalBand.data_Type        = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_HeatProportionalBand.deviceType       = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatProportionalBand.dAddress         = 35;
                m_HeatProportionalBand.engUnit          = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_HeatProportionalBand.minInc           = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_HeatProportionalBand.access           = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_HeatProportionalBand.Dictionary_ComboVal = null;
                m_HeatProportionalBand.commflg          = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatProportionalBand.chart_Type       = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatProportionalBand.protWay          = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatProportionalBand.szVariableName   = "HeatProportionalBand";

                m_CoolProportionalBand.category         = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Cooling proportional band at address 720. This is one of the cooling entries in
                // the 700 range, alongside the operation amount (704), transistor word (712),
                // control cycle (722) and manual reset (724).
                m_CoolProportionalBand.szParamName      = aStringTable.GetString(GXW3StringID.ID_2002066);
                m_CoolProportionalBand.data_Type        = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_CoolProportionalBand.deviceType       = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolProportionalBand.dAddress         = 720;
                m_CoolProportionalBand.engUnit          = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_CoolProportionalBand.minInc           = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_CoolProportionalBand.access           = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_CoolProportionalBand.Dictionary_ComboVal = null;
                m_CoolProportionalBand.commflg          = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolProportionalBand.chart_Type       = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolProportionalBand.protWay          = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolProportionalBand.szVariableName   = "CoolProportionalBand";

                m_IntegrationTime.category              = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Integration time: an unsigned read/write word at address 36 in seconds with
                // integer increment. It is used for both heating and cooling because there is no
                // separate cooling entry.
                m_IntegrationTime.szParamName           = aStringTable.GetString(GXW3StringID.ID_2002004);
                m_IntegrationTime.data_Type             = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_IntegrationTime.deviceType            = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_IntegrationTime.dAddress              = 36;
                m_IntegrationTime.engUnit               = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_IntegrationTime.minInc                = ENUM_MIN_INC.MIN_INC_ZERO;
                m_IntegrationTime.access                = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_IntegrationTime.Dictionary_ComboVal   = null;
                m_IntegrationTime.commflg               = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_IntegrationTime.chart_Type            = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_IntegrationTime.protWay               = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_IntegrationTime.szVariableName        = "IntegrationTime";

                m_DerivativeTime.category               = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Derivative time at address 37, configured like the integration time above:
                // unsigned, seconds, integer increment, read/write.
                m_DerivativeTime.szParamName            = aStringTable.GetString(GXW3StringID.ID_2002005);
                m_DerivativeTime.data_Type              = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_DerivativeTime.deviceType             = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_DerivativeTime.dAddress               = 37;
                m_DerivativeTime.engUnit                = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_DerivativeTime.minInc                 = ENUM_MIN_INC.MIN_INC_ZERO;
                m_DerivativeTime.access                 = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_DerivativeTime.Dictionary_ComboVal    = null;
                m_DerivativeTime.commflg                = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_DerivativeTime.chart_Type             = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_DerivativeTime.protWay                = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_DerivativeTime.szVariableName         = "DerivativeTime";

                m_HeatOperationAmount.category          = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Heating operation amount: a read-only signed word at address 13, as a percentage
                // with minimum increment MIN_INC_FIRST_PLACE. The proportional bands are unsigned,
                // but both operation amounts are signed.
                m_HeatOperationAmount.szParamName       = aStringTable.GetString(GXW3StringID.ID_2002067);
                m_HeatOperationAmount.data_Type         = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_HeatOperationAmount.deviceType        = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatOperationAmount.dAddress          = 13;
                m_HeatOperationAmount.engUnit           = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_HeatOperationAmount.minInc            = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_HeatOperationAmount.access            = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatOperationAmount.Dictionary_ComboVal = null;
                m_HeatOperationAmount.commflg           = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatOperationAmount.chart_Type        = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatOperationAmount.protWay           = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatOperationAmount.szVariableName    = "HeatOperationAmount";

                m_CoolOperationAmount.category          = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Cooling operation amount at address 704, read-only, with the same type and unit
                // as the heating amount at 13.
                m_CoolOperationAmount.szParamName       = aStringTable.GetString(GXW3StringID.ID_2002068);
                m_CoolOperationAmount.data_Type         = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_CoolOperationAmount.deviceType        = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolOperationAmount.dAddress          = 704;
                m_CoolOperationAmount.engUnit           = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_CoolOperationAmount.minInc            = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_CoolOperationAmount.access            = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolOperationAmount.Dictionary_ComboVal = null;
                m_CoolOperationAmount.commflg           = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolOperationAmount.chart_Type        = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolOperationAmount.protWay           = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolOperationAmount.szVariableName    = "CoolOperationAmount";

                m_ManOutput.category                    = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Manual output: a read/write signed percentage at address 51, next to the
                // auto/manual switch at 50. It is private and is registered per channel in the
                // registration list.
                m_ManOutput.szParamName                 = aStringTable.GetString(GXW3StringID.ID_2002028);
                m_ManOutput.data_Type                   = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ManOutput.deviceType                  = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ManOutput.dAddress                    = 51;
                m_ManOutput.engUnit                     = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_ManOutput.minInc                      = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_ManOutput.access                      = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ManOutput.Dictionary_ComboVal         = null;
                m_ManOutput.commflg                     = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManOutput.chart_Type                  = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ManOutput.protWay                     = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManOutput.szVariableName              = "ManOutput";

                m_AdjustSensitivity.category            = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Adjust sensitivity at address 78, a signed percentage. Its plot way
                // PROT_WAY_ADJUST_SENSITIVITY is also given to m_ATBias, although the AT bias uses
                // input-range units instead of percent.
                m_AdjustSensitivity.szParamName         = aStringTable.GetString(GXW3StringID.ID_2002006);
                m_AdjustSensitivity.data_Type           = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AdjustSensitivity.deviceType          = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AdjustSensitivity.dAddress            = 78;
                m_AdjustSensitivity.engUnit             = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_AdjustSensitivity.minInc              = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_AdjustSensitivity.access              = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AdjustSensitivity.Dictionary_ComboVal = null;
                m_AdjustSensitivity.commflg             = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AdjustSensitivity.chart_Type          = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AdjustSensitivity.protWay             = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                m_AdjustSensitivity.szVariableName      = "AdjustSensitivity";

                m_ManualReset.category                  = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Manual reset at address 724, a read/write signed percentage with minimum
                // increment MIN_INC_FIRST_PLACE. It sits in the 700 range with the cooling
                // entries.
                m_ManualReset.szParamName               = aStringTable.GetString(GXW3StringID.ID_2002029);
                m_ManualReset.data_Type                 = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ManualReset.deviceType                = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ManualReset.dAddress                  = 724;
                m_ManualReset.engUnit                   = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_ManualReset.minInc                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_ManualReset.access                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ManualReset.Dictionary_ComboVal       = null;
                m_ManualReset.commflg                   = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManualReset.chart_Type                = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ManualReset.protWay                   = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManualReset.szVariableName            = "ManualReset";

                m_HeatControlCycle.category             = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Heating control cycle: a signed word at address 47 in seconds with integer
                // increment. The cooling cycle at 722 repeats these settings.
                m_HeatControlCycle.szParamName          = aStringTable.GetString(GXW3StringID.ID_2002069);
                m_HeatControlCycle.data_Type            = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_HeatControlCycle.deviceType           = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatControlCycle.dAddress             = 47;
                m_HeatControlCycle.engUnit              = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_HeatControlCycle.minInc               = ENUM_MIN_INC.MIN_INC_ZERO;
                m_HeatControlCycle.access               = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_HeatControlCycle.Dictionary_ComboVal  = null;
                m_HeatControlCycle.commflg              = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatControlCycle.chart_Type           = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatControlCycle.protWay              = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatControlCycle.szVariableName       = "HeatControlCycle";

                m_CoolControlCycle.category             = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Cooling control cycle at address 722. Only its name and address differ from the
                // heating cycle.
                m_CoolControlCycle.szParamName          = aStringTable.GetString(GXW3StringID.ID_2002070);
                m_CoolControlCycle.data_Type            = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_CoolControlCycle.deviceType           = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolControlCycle.dAddress             = 722;
                m_CoolControlCycle.engUnit              = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_CoolControlCycle.minInc               = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolControlCycle.access               = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_CoolControlCycle.Dictionary_ComboVal  = null;
                m_CoolControlCycle.commflg              = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolControlCycle.chart_Type           = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolControlCycle.protWay              = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolControlCycle.szVariableName       = "CoolControlCycle";

                m_ControlledParameter.category          = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // An unsigned read/write word at address 49 with three labelled values, 0 to 2
                // (ID_2001001 to ID_2001003). Because it has labels, it is one of the entries
                // whose Dictionary_ComboVal is filled instead of set to null.
                m_ControlledParameter.szParamName       = aStringTable.GetString(GXW3StringID.ID_2002032);
                m_ControlledParameter.data_Type         = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_ControlledParameter.deviceType        = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ControlledParameter.dAddress          = 49;
                m_ControlledParameter.engUnit           = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ControlledParameter.minInc            = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ControlledParameter.access            = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ControlledParameter.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001001));
                m_ControlledParameter.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001002));
                m_ControlledParameter.Dictionary_ComboVal.Add(2, aStringTable.GetString(GXW3StringID.ID_2001003));
                m_ControlledParameter.commflg           = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ControlledParameter.chart_Type        = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ControlledParameter.protWay           = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ControlledParameter.szVariableName    = "ControlledParameter";

                m_TempCompileFlag.category              = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Read-only word at address 786 typed DATATYPE_WORD_SEPALATE_BIT with 0/1 labels.
                // In GetRegistDefaultDataList it is passed with the local four-channel array
                // instead of CHList_HeatCoolEx, which holds the same channels.
                m_TempCompileFlag.szParamName           = aStringTable.GetString(GXW3StringID.ID_2002007);
                m_TempCompileFlag.data_Type             = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_TempCompileFlag.deviceType            = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempCompileFlag.dAddress              = 786;
                m_TempCompileFlag.engUnit               = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempCompileFlag.minInc                = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempCompileFlag.access                = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempCompileFlag.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_TempCompileFlag.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_TempCompileFlag.commflg               = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempCompileFlag.chart_Type            = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempCompileFlag.protWay               = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempCompileFlag.szVariableName        = "TempCompileFlag";

                m_HeatTransistorFlg.category            = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Heating transistor flag: a read-only word at address 21 typed
                // DATATYPE_WORD_SELECT_BIT. The on-delay entry below uses the same integer word,
                // 21, with a fractional address.
                m_HeatTransistorFlg.szParamName         = aStringTable.GetString(GXW3StringID.ID_2002061);
                m_HeatTransistorFlg.data_Type           = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_HeatTransistorFlg.deviceType          = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatTransistorFlg.dAddress            = 21;
                m_HeatTransistorFlg.engUnit             = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_HeatTransistorFlg.minInc              = ENUM_MIN_INC.MIN_INC_ZERO;
                m_HeatTransistorFlg.access              = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatTransistorFlg.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_HeatTransistorFlg.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_HeatTransistorFlg.commflg             = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatTransistorFlg.chart_Type          = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_HeatTransistorFlg.protWay             = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatTransistorFlg.szVariableName      = "HeatTransistorFlg";

                m_HeatTransistorOnDelay.category        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatTransistorOnDelay.szParamName     = aStringTable.GetString(GXW3StringID.ID_2002062);
                m_HeatTransistorOnDelay.data_Type       = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_HeatTransistorOnDelay.deviceType      = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The literal 21.8 has no suffix, so it is a double. That means dAddress is a
                // double field, because C# does not implicitly convert a double literal to float
                // or decimal. The integer part, 21, matches m_HeatTransistorFlg, and only the part
                // after the point tells the two entries apart.
                m_HeatTransistorOnDelay.dAddress        = 21.8;
                m_HeatTransistorOnDelay.engUnit         = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_HeatTransistorOnDelay.minInc          = ENUM_MIN_INC.MIN_INC_ZERO;
                m_HeatTransistorOnDelay.access          = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_HeatTransistorOnDelay.commflg         = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatTransistorOnDelay.chart_Type      = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_HeatTransistorOnDelay.protWay         = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatTransistorOnDelay.szVariableName  = "HeatTransistorOnDelay";

                m_CoolTransistorFlg.category            = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Cooling transistor flag at address 712, a read-only select-bit word mirroring
                // the heating flag at 21.
                m_CoolTransistorFlg.szParamName         = aStringTable.GetString(GXW3StringID.ID_2002063);
                m_CoolTransistorFlg.data_Type           = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_CoolTransistorFlg.deviceType          = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolTransistorFlg.dAddress            = 712;
                m_CoolTransistorFlg.engUnit             = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_CoolTransistorFlg.minInc              = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolTransistorFlg.access              = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolTransistorFlg.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_CoolTransistorFlg.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_CoolTransistorFlg.commflg             = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolTransistorFlg.chart_Type          = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_CoolTransistorFlg.protWay             = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolTransistorFlg.szVariableName      = "CoolTransistorFlg";

                m_CoolTransistorOnDelay.category        = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolTransistorOnDelay.szParamName     = aStringTable.GetString(GXW3StringID.ID_2002064);
                m_CoolTransistorOnDelay.data_Type       = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_CoolTransistorOnDelay.deviceType      = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Uses the same pattern as the heating on-delay: word 712 shared with
                // m_CoolTransistorFlg, with .8 after the point.
                m_CoolTransistorOnDelay.dAddress        = 712.8;
                m_CoolTransistorOnDelay.engUnit         = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_CoolTransistorOnDelay.minInc          = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolTransistorOnDelay.access          = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_CoolTransistorOnDelay.commflg         = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolTransistorOnDelay.chart_Type      = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_CoolTransistorOnDelay.protWay         = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolTransistorOnDelay.szVariableName  = "CoolTransistorOnDelay";

                m_ATState.category                      = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                // The AT state is a read-only bit on device X at address 4, the same device and
                // address as m_AT_Status. It has input-signal group, 0/1 labels and an I/O-signal
                // chart, while the status has three labels and a monitor chart. Only the AT state
                // is in the registration list.
                m_ATState.szParamName                   = aStringTable.GetString(GXW3StringID.ID_2003008);
                m_ATState.data_Type                     = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_ATState.deviceType                    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_ATState.dAddress                      = 4;
                m_ATState.engUnit                       = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATState.minInc                        = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATState.access                        = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ATState.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_ATState.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_ATState.commflg                       = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATState.chart_Type                    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ATState.protWay                       = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATState.szVariableName                = "ATState";

                m_AlarmFlag.category                    = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                // The alarm flag is a read-only bit on device X at address 12. In
                // GetRegistDefaultDataList it is paired with the local four-channel array.
                m_AlarmFlag.szParamName                 = aStringTable.GetString(GXW3StringID.ID_2003009);
                m_AlarmFlag.data_Type                   = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AlarmFlag.deviceType                  = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_AlarmFlag.dAddress                    = 12;
                m_AlarmFlag.engUnit                     = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AlarmFlag.minInc                      = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmFlag.access                      = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_AlarmFlag.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_AlarmFlag.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_AlarmFlag.commflg                     = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmFlag.chart_Type                  = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AlarmFlag.protWay                     = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmFlag.szVariableName              = "AlarmFlag";

                m_UpperOutputLimiter.category           = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Upper output limiter: a read/write signed percentage at address 42 in the
                // limiter group, with minimum increment MIN_INC_FIRST_PLACE.
                m_UpperOutputLimiter.szParamName        = aStringTable.GetString(GXW3StringID.ID_2002045);
                m_UpperOutputLimiter.data_Type          = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_UpperOutputLimiter.deviceType         = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_UpperOutputLimiter.dAddress           = 42;
                m_UpperOutputLimiter.engUnit            = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_UpperOutputLimiter.minInc             = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_UpperOutputLimiter.access             = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_UpperOutputLimiter.Dictionary_ComboVal = null;
                m_UpperOutputLimiter.commflg            = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_UpperOutputLimiter.chart_Type         = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_UpperOutputLimiter.protWay            = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_UpperOutputLimiter.szVariableName     = "UpperOutputLimiter";

                m_OutChangeLimiter.category             = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Output-change limiter at address 44, a percentage configured like the upper
                // output limiter.
                m_OutChangeLimiter.szParamName          = aStringTable.GetString(GXW3StringID.ID_2002047);
                m_OutChangeLimiter.data_Type            = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_OutChangeLimiter.deviceType           = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_OutChangeLimiter.dAddress             = 44;
                m_OutChangeLimiter.engUnit              = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_OutChangeLimiter.minInc               = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_OutChangeLimiter.access               = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_OutChangeLimiter.Dictionary_ComboVal  = null;
                m_OutChangeLimiter.commflg              = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OutChangeLimiter.chart_Type           = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OutChangeLimiter.protWay              = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OutChangeLimiter.szVariableName       = "OutChangeLimiter";

                m_UpperLimiter.category                 = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Upper set-value limiter at address 55, in input-range units and increment. It is
                // paired with the lower limiter at 56.
                m_UpperLimiter.szParamName              = aStringTable.GetString(GXW3StringID.ID_2002008);
                m_UpperLimiter.data_Type                = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_UpperLimiter.deviceType               = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_UpperLimiter.dAddress                 = 55;
                m_UpperLimiter.engUnit                  = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_UpperLimiter.minInc                   = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_UpperLimiter.access                   = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_UpperLimiter.Dictionary_ComboVal      = null;
                m_UpperLimiter.commflg                  = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_UpperLimiter.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_UpperLimiter.protWay                  = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_UpperLimiter.szVariableName           = "UpperLimiter";

                m_LowerLimiter.category                 = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Lower set-value limiter at address 56, identical to the upper limiter apart from
                // name and address.
                m_LowerLimiter.szParamName              = aStringTable.GetString(GXW3StringID.ID_2002009);
                m_LowerLimiter.data_Type                = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_LowerLimiter.deviceType               = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_LowerLimiter.dAddress                 = 56;
                m_LowerLimiter.engUnit                  = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_LowerLimiter.minInc                   = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_LowerLimiter.access                   = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LowerLimiter.Dictionary_ComboVal      = null;
                m_LowerLimiter.commflg                  = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LowerLimiter.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_LowerLimiter.protWay                  = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_LowerLimiter.szVariableName           = "LowerLimiter";

                m_SetLimiter_Rise.category              = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Rise limiter at address 52, as a percentage. Its counterpart, the down limiter,
                // sits at 564, far from it, so these addresses cannot be derived from one another.
                m_SetLimiter_Rise.szParamName           = aStringTable.GetString(GXW3StringID.ID_2002010);
                m_SetLimiter_Rise.data_Type             = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Rise.deviceType            = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_SetLimiter_Rise.dAddress              = 52;
                m_SetLimiter_Rise.engUnit               = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_SetLimiter_Rise.minInc                = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_SetLimiter_Rise.access                = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_SetLimiter_Rise.Dictionary_ComboVal   = null;
                m_SetLimiter_Rise.commflg               = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SetLimiter_Rise.chart_Type            = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_SetLimiter_Rise.protWay               = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SetLimiter_Rise.szVariableName        = "SetLimiter_Rise";

                m_SetLimiter_Down.category              = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Down limiter at address 564, with the same type, unit and increment as the rise
                // limiter at 52.
                m_SetLimiter_Down.szParamName           = aStringTable.GetString(GXW3StringID.ID_2002011);
                m_SetLimiter_Down.data_Type             = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Down.deviceType            = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_SetLimiter_Down.dAddress              = 564;
                m_SetLimiter_Down.engUnit               = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_SetLimiter_Down.minInc                = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_SetLimiter_Down.access                = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_SetLimiter_Down.Dictionary_ComboVal   = null;
                m_SetLimiter_Down.commflg               = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SetLimiter_Down.chart_Type            = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_SetLimiter_Down.protWay               = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SetLimiter_Down.szVariableName        = "SetLimiter_Down";

                m_TempRiseFlag.category                 = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                // Rise flag: a read-only unsigned word at address 17 with 0/1 labels. It shares
                // the rise-temperature group with range and soak, but it is not common data and is
                // registered per channel through CHList_HeatCoolEx.
                m_TempRiseFlag.szParamName              = aStringTable.GetString(GXW3StringID.ID_2002020);
                m_TempRiseFlag.data_Type                = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_TempRiseFlag.deviceType               = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseFlag.dAddress                 = 17;
                m_TempRiseFlag.engUnit                  = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempRiseFlag.minInc                   = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseFlag.access                   = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempRiseFlag.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_TempRiseFlag.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_TempRiseFlag.commflg                  = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseFlag.chart_Type               = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempRiseFlag.protWay                  = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseFlag.szVariableName           = "TempRiseFlag";

                m_ATBias.category                       = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // AT bias at address 53 in input-range units and increment. It uses plot way
                // PROT_WAY_ADJUST_SENSITIVITY, the same as m_AdjustSensitivity.
                m_ATBias.szParamName                    = aStringTable.GetString(GXW3StringID.ID_2002021);
                m_ATBias.data_Type                      = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATBias.deviceType                     = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATBias.dAddress                       = 53;
                m_ATBias.engUnit                        = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_ATBias.minInc                         = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_ATBias.access                         = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATBias.Dictionary_ComboVal            = null;
                m_ATBias.commflg                        = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATBias.chart_Type                     = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATBias.protWay                        = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                m_ATBias.szVariableName                 = "ATBias";

                m_ATMode.category                       = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // AT mode at address 184, a read/write signed word with two labelled values
                // (ID_2001006, ID_2001007) and a monitor chart.
                m_ATMode.szParamName                    = aStringTable.GetString(GXW3StringID.ID_2002022);
                m_ATMode.data_Type                      = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATMode.deviceType                     = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATMode.dAddress                       = 184;
                m_ATMode.engUnit                        = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATMode.minInc                         = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATMode.access                         = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATMode.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001006));
                m_ATMode.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001007));
                m_ATMode.commflg                        = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATMode.chart_Type                     = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATMode.protWay                        = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATMode.szVariableName                 = "ATMode";

                m_ATErrTime.category                    = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // AT error time at address 1049 in minutes with integer increment, read/write, no
                // labels.
                m_ATErrTime.szParamName                 = aStringTable.GetString(GXW3StringID.ID_2002023);
                m_ATErrTime.data_Type                   = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATErrTime.deviceType                  = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATErrTime.dAddress                    = 1049;
                m_ATErrTime.engUnit                     = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_ATErrTime.minInc                      = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATErrTime.access                      = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATErrTime.Dictionary_ComboVal         = null;
                m_ATErrTime.commflg                     = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATErrTime.chart_Type                  = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATErrTime.protWay                     = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATErrTime.szVariableName              = "ATErrTime";

                m_PIDATBackUp.category                  = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // An unsigned word at address 63 with 0/1 labels and an I/O-signal chart, placed
                // in the auto-tuning group. It is read/write, unlike most labelled on/off words
                // here.
                m_PIDATBackUp.szParamName               = aStringTable.GetString(GXW3StringID.ID_2002024);
                m_PIDATBackUp.data_Type                 = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_PIDATBackUp.deviceType                = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_PIDATBackUp.dAddress                  = 63;
                m_PIDATBackUp.engUnit                   = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDATBackUp.minInc                    = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDATBackUp.access                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDATBackUp.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_PIDATBackUp.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_PIDATBackUp.commflg                   = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDATBackUp.chart_Type                = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDATBackUp.protWay                   = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_PIDATBackUp.szVariableName            = "PIDATBackUp";

                m_NoiseJudgePosition.category           = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Noise-judge position at address 1044 in input-range units, in the
                // disturbance-suppression group. It is the only entry using plot way
                // PROT_WAY_NOISE_JUDGE_POSITION.
                m_NoiseJudgePosition.szParamName        = aStringTable.GetString(GXW3StringID.ID_2002057);
                m_NoiseJudgePosition.data_Type          = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_NoiseJudgePosition.deviceType         = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_NoiseJudgePosition.dAddress           = 1044;
                m_NoiseJudgePosition.engUnit            = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_NoiseJudgePosition.minInc             = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_NoiseJudgePosition.access             = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_NoiseJudgePosition.Dictionary_ComboVal = null;
                m_NoiseJudgePosition.commflg            = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_NoiseJudgePosition.chart_Type         = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_NoiseJudgePosition.protWay            = ENUM_PROT_WAY.PROT_WAY_NOISE_JUDGE_POSITION;
                m_NoiseJudgePosition.szVariableName     = "NoiseJudgePosition";

                m_TargetValReturnTurn.category          = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Eleven labelled values, 0 to 10. Keys 0 to 4 use the same five string IDs
                // (ID_2001008 to ID_2001012) as m_OverShootStrength, and keys 5 to 10 use
                // ID_2001024 to ID_2001029. The keys must stay unique, since a repeated key would
                // make Add throw during construction.
                m_TargetValReturnTurn.szParamName       = aStringTable.GetString(GXW3StringID.ID_2002058);
                m_TargetValReturnTurn.data_Type         = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TargetValReturnTurn.deviceType        = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TargetValReturnTurn.dAddress          = 1045;
                m_TargetValReturnTurn.engUnit           = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TargetValReturnTurn.minInc            = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TargetValReturnTurn.access            = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001008));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001009));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(2, aStringTable.GetString(GXW3StringID.ID_2001010));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(3, aStringTable.GetString(GXW3StringID.ID_2001011));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(4, aStringTable.GetString(GXW3StringID.ID_2001012));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(5, aStringTable.GetString(GXW3StringID.ID_2001024));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(6, aStringTable.GetString(GXW3StringID.ID_2001025));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(7, aStringTable.GetString(GXW3StringID.ID_2001026));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(8, aStringTable.GetString(GXW3StringID.ID_2001027));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(9, aStringTable.GetString(GXW3StringID.ID_2001028));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(10, aStringTable.GetString(GXW3StringID.ID_2001029));
                m_TargetValReturnTurn.commflg           = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TargetValReturnTurn.chart_Type        = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TargetValReturnTurn.protWay           = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TargetValReturnTurn.szVariableName    = "TargetValReturnTurn";

                m_FeedForward.category                  = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Feed-forward value at address 1047, a read/write signed percentage with minimum
                // increment MIN_INC_FIRST_PLACE. It sits between the feed-forward signal at 1046
                // and the tuning word at 1048.
                m_FeedForward.szParamName               = aStringTable.GetString(GXW3StringID.ID_2002052);
                m_FeedForward.data_Type                 = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForward.deviceType                = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForward.dAddress                  = 1047;
                m_FeedForward.engUnit                   = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_FeedForward.minInc                    = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_FeedForward.access                    = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForward.Dictionary_ComboVal       = null;
                m_FeedForward.commflg                   = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForward.chart_Type                = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_FeedForward.protWay                   = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForward.szVariableName            = "FeedForward";

                m_FeedForwardTurning.category           = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Feed-forward tuning: a read/write word at address 1048 with 0/1 labels and an
                // I/O-signal chart.
                m_FeedForwardTurning.szParamName        = aStringTable.GetString(GXW3StringID.ID_2002053);
                m_FeedForwardTurning.data_Type          = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardTurning.deviceType         = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardTurning.dAddress           = 1048;
                m_FeedForwardTurning.engUnit            = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurning.minInc             = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurning.access             = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForwardTurning.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardTurning.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_FeedForwardTurning.commflg            = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurning.chart_Type         = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurning.protWay            = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurning.szVariableName     = "FeedForwardTurning";

                m_FeedForwardChangeFlg.category         = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Read-only select-bit word at address 1454. The tuning-state and tuning-error
                // entries below reuse word 1454 with .1 and .8 after the point. The three are told
                // apart only by that fractional part of dAddress.
                m_FeedForwardChangeFlg.szParamName      = aStringTable.GetString(GXW3StringID.ID_2002054);
                m_FeedForwardChangeFlg.data_Type        = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardChangeFlg.deviceType       = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardChangeFlg.dAddress         = 1454;
                m_FeedForwardChangeFlg.engUnit          = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardChangeFlg.minInc           = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardChangeFlg.access           = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_FeedForwardChangeFlg.commflg          = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardChangeFlg.chart_Type       = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardChangeFlg.protWay          = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardChangeFlg.szVariableName   = "FeedForwardChangeFlg";

                m_FeedForwardTurningState.category      = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurningState.szParamName   = aStringTable.GetString(GXW3StringID.ID_2002055);
                m_FeedForwardTurningState.data_Type     = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardTurningState.deviceType    = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The same word, 1454, as m_FeedForwardChangeFlg, with .1 after the point and the
                // same type, access and labels.
                m_FeedForwardTurningState.dAddress      = 1454.1;
                m_FeedForwardTurningState.engUnit       = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurningState.minInc        = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurningState.access        = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardTurningState.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardTurningState.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_FeedForwardTurningState.commflg       = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurningState.chart_Type    = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurningState.protWay       = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurningState.szVariableName= "FeedForwardTurningState";

                m_FeedForwardTurningErrFlg.category     = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurningErrFlg.szParamName  = aStringTable.GetString(GXW3StringID.ID_2002056);
                m_FeedForwardTurningErrFlg.data_Type    = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardTurningErrFlg.deviceType   = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The same word, 1454, with .8 after the point. This is the third descriptor
                // sharing that integer address.
                m_FeedForwardTurningErrFlg.dAddress     = 1454.8;
                m_FeedForwardTurningErrFlg.engUnit      = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurningErrFlg.minInc       = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurningErrFlg.access       = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_FeedForwardTurningErrFlg.commflg      = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurningErrFlg.chart_Type   = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurningErrFlg.protWay      = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurningErrFlg.szVariableName = "FeedForwardTurningErrFlg";

                m_FeedForwardReadyFlg.category           = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Read-only unsigned word at address 1458 with 0/1 labels and an I/O-signal chart.
                m_FeedForwardReadyFlg.szParamName        = aStringTable.GetString(GXW3StringID.ID_2002059);
                m_FeedForwardReadyFlg.data_Type          = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_FeedForwardReadyFlg.deviceType         = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardReadyFlg.dAddress           = 1458;
                m_FeedForwardReadyFlg.engUnit            = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardReadyFlg.minInc             = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardReadyFlg.access             = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_FeedForwardReadyFlg.commflg            = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardReadyFlg.chart_Type         = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardReadyFlg.protWay            = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardReadyFlg.szVariableName     = "FeedForwardReadyFlg";

                m_FeedForwardForceReadyFlg.category           = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Read-only unsigned word at address 1462, configured like the ready flag at 1458
                // apart from name and address.
                m_FeedForwardForceReadyFlg.szParamName        = aStringTable.GetString(GXW3StringID.ID_2002060);
                m_FeedForwardForceReadyFlg.data_Type          = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_FeedForwardForceReadyFlg.deviceType         = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardForceReadyFlg.dAddress           = 1462;
                m_FeedForwardForceReadyFlg.engUnit            = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardForceReadyFlg.minInc             = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardForceReadyFlg.access             = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001005));
                m_FeedForwardForceReadyFlg.commflg            = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardForceReadyFlg.chart_Type         = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardForceReadyFlg.protWay            = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardForceReadyFlg.szVariableName     = "FeedForwardForceReadyFlg";

                m_OverShootStrength.category            = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
                // Overshoot strength at address 1050, an unsigned read/write word with five
                // labelled values, 0 to 4. These labels share their string IDs with the first five
                // keys of m_TargetValReturnTurn.
                m_OverShootStrength.szParamName         = aStringTable.GetString(GXW3StringID.ID_2002025);
                m_OverShootStrength.data_Type           = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_OverShootStrength.deviceType          = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_OverShootStrength.dAddress            = 1050;
                m_OverShootStrength.engUnit             = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_OverShootStrength.minInc              = ENUM_MIN_INC.MIN_INC_ZERO;
                m_OverShootStrength.access              = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_OverShootStrength.Dictionary_ComboVal.Add(0, aStringTable.GetString(GXW3StringID.ID_2001008));
                m_OverShootStrength.Dictionary_ComboVal.Add(1, aStringTable.GetString(GXW3StringID.ID_2001009));
                m_OverShootStrength.Dictionary_ComboVal.Add(2, aStringTable.GetString(GXW3StringID.ID_2001010));
                m_OverShootStrength.Dictionary_ComboVal.Add(3, aStringTable.GetString(GXW3StringID.ID_2001011));
                m_OverShootStrength.Dictionary_ComboVal.Add(4, aStringTable.GetString(GXW3StringID.ID_2001012));
                m_OverShootStrength.commflg             = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OverShootStrength.chart_Type          = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OverShootStrength.protWay             = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OverShootStrength.szVariableName      = "OverShootStrength";


            }
        }

        //　遷移先の遷移時に操作する際の初期値を設定
        public override void GetDefaultParamList(ref List<Dictionary<Int32, Data>> defaultDataList)
        {
            // Passes only the measured value and the set point to MakeGridData, in that order,
            // each with a four-channel array. The order of these calls is the order in which the
            // descriptors reach MakeGridData.
            int[] aCHList;
            aCHList = CHList_TempMeasure;
            MakeGridData(ref defaultDataList, aCHList, m_tempMeasure);

            // The set point is passed CHList_HeatCoolEx. That array holds the same channels, 0 to
            // 3, as the CHList_TargetVal array set in the constructor, so the rows currently match
            // either way.
            aCHList = CHList_TargetVal;
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_targetVal);

        }

        //　遷移先の遷移時に操作する際の初期値を設定
        public override void GetDefaultControlOrderList(ref List<Dictionary<Int32, Data>> defaultDataList)
        {
            // Passes the command and status signals to MakeGridData. Move mode and backup go with
            // single-channel arrays; the AT and PID-stop commands, the AT status and the four
            // feed-forward and manual-mode entries go with four channels.
            int[] aCHList;
            // This local array has the same name as the inherited CHList_MoveMode and hides it
            // inside this method. Here the bare name means the four channels 0 to 3, while
            // base.CHList_MoveMode still reaches the channel-0 array set in the constructor.
            int[] CHList_MoveMode = new int[] { 0, 1, 2, 3 };

            // base. selects the inherited one-element array, so the move-mode command and status
            // get channel 0 only, matching their common-data flag. Without base. the local
            // four-channel array would be used.
            aCHList = base.CHList_MoveMode;
            MakeGridData(ref defaultDataList, aCHList, m_MoveMode_Order);
            MakeGridData(ref defaultDataList, aCHList, m_MoveMode_Status);

            
            aCHList = CHList_MoveMode;
            // The AT command and status and the PID-stop command are passed CHList_HeatCoolEx,
            // giving four rows each. These are the only places that register the AT status and the
            // PID-stop command.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_AT_Order);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_AT_Status);

            aCHList = CHList_MoveMode;
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_PIDStop_Order);

            // The backup pair uses base.CHList_BackUp, channel 0 only, and both entries are
            // flagged as common data.
            aCHList = base.CHList_BackUp;
            MakeGridData(ref defaultDataList, aCHList, m_BackUp_Order);
            MakeGridData(ref defaultDataList, aCHList, m_BackUp_Status);

            aCHList = CHList_MoveMode;
            // From here on, CHList_MoveMode is the local four-channel array. So the feed-forward
            // signal and state, the auto/manual switch and the manual-mode flag each get channels
            // 0 to 3.
            MakeGridData(ref defaultDataList, aCHList, m_FeedForwardSignal);

            aCHList = CHList_MoveMode;
            MakeGridData(ref defaultDataList, aCHList, m_FeedForwardState);

            aCHList = CHList_MoveMode;
            MakeGridData(ref defaultDataList, aCHList, m_AutoManChange);

            aCHList = CHList_MoveMode;
            MakeGridData(ref defaultDataList, aCHList, m_ManModeFlg);
        }

        //　遷移時に登録する初期値を設定
        public override void GetRegistDefaultDataList(ref List<Dictionary<Int32, Data>> defaultDataList)
        {
            // Passes nearly every descriptor to MakeGridData for registration, in the order
            // written. The move-mode, AT, PID-stop and backup commands, the AT status and the
            // feed-forward signal are left out. The local array of channels 0 to 3 is used for the
            // measured value, the compile flag and the alarm flag, and CHList_HeatCoolEx for the
            // other per-channel entries.
            int[] aCHList;
            aCHList = new int[] { 0, 1, 2, 3 };              
            MakeGridData(ref defaultDataList, aCHList     , m_tempMeasure               );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_targetVal                 );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_targetvalMonitor          );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_HeatProportionalBand      );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_CoolProportionalBand      );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_IntegrationTime           );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_DerivativeTime            );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_HeatOperationAmount       );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_CoolOperationAmount       );
            // The auto/manual switch and the manual-mode flag are also passed in
            // GetDefaultControlOrderList, so they appear in both lists with four channels each.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_AutoManChange             );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_ManOutput                 );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_AdjustSensitivity         );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_ManualReset               );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_HeatControlCycle          );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_CoolControlCycle          );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_ControlledParameter       );
            MakeGridData(ref defaultDataList, aCHList     , m_TempCompileFlag           );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_ManModeFlg                );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_HeatTransistorFlg         );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_HeatTransistorOnDelay     );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_CoolTransistorFlg         );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_CoolTransistorOnDelay     );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_ATState                   );
            MakeGridData(ref defaultDataList, aCHList     , m_AlarmFlag                 );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_UpperOutputLimiter        );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_OutChangeLimiter          );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_UpperLimiter              );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_LowerLimiter              );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_SetLimiter_Rise           );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_SetLimiter_Down           );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_AlarmSetVal1              );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_AlarmSetVal2              );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_AlarmSetVal3              );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_AlarmSetVal4              );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_TempRiseFlag              );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_ATBias                    );

            // The auto-tuning and disturbance-suppression descriptors follow, all with
            // CHList_HeatCoolEx, including the read-only feed-forward flags at 1454 to 1462.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_ATMode                    );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_ATErrTime                 );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_PIDATBackUp               );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_NoiseJudgePosition        );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_TargetValReturnTurn       );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_FeedForward               );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_FeedForwardTurning        );
            // The feed-forward state belongs to the control-order group but is also registered
            // here, next to the other feed-forward entries.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_FeedForwardState          );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_FeedForwardChangeFlg      );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_FeedForwardTurningState   );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_FeedForwardTurningErrFlg  );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_FeedForwardReadyFlg       );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_FeedForwardForceReadyFlg  );
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx   , m_OverShootStrength         );
            // No local variable shadows CHList_MoveMode here, so the name means the inherited
            // array set to channel 0 in the constructor. The move-mode and backup statuses
            // therefore get one row each, unlike the four-channel entries above.
            MakeGridData(ref defaultDataList, CHList_MoveMode     , m_MoveMode_Status           );
            MakeGridData(ref defaultDataList, CHList_BackUp       , m_BackUp_Status             );
            // The four common-flagged alarm and rise entries use CHList_Common, which is not
            // assigned in this class. Their rows depend on what the base class puts there.
            MakeGridData(ref defaultDataList, CHList_Common       , m_AlarmDeadZone             );
            MakeGridData(ref defaultDataList, CHList_Common       , m_AlarmDelayTimes           );
            MakeGridData(ref defaultDataList, CHList_Common       , m_TempRiseSoak              );
            MakeGridData(ref defaultDataList, CHList_Common       , m_TempRiseRange             );
            
        }


        /// <summary>
        /// An empty subclass of Data. It adds no members and only gives m_HeatProportionalBand its
        /// own type; the settings live in the fields that the constructor assigns.
        /// </summary>
        public class HeatProportionalBand : Data
        {

        }

        /// <summary>
        /// An empty subclass of Data, used as the type of m_CoolProportionalBand.
        /// </summary>
        public class CoolProportionalBand : Data
        {

        }

        /// <summary>
        /// An empty subclass of Data for the read-only heating operation amount.
        /// </summary>
        public class HeatOperationAmount : Data
        {

        }

        /// <summary>
        /// An empty subclass of Data for the cooling operation amount at address 704.
        /// </summary>
        public class CoolOperationAmount : Data
        {

        }

        /// <summary>
        /// An empty subclass of Data for the private manual output.
        /// </summary>
        public class ManOutput : Data
        {

        }

        /// <summary>
        /// An empty subclass of Data for the manual reset at address 724.
        /// </summary>
        public class ManualReset : Data
        {

        }

        /// <summary>
        /// An empty subclass of Data for the heating control cycle.
        /// </summary>
        public class HeatControlCycle : Data
        {

        }

        /// <summary>
        /// An empty subclass of Data for the cooling control cycle.
        /// </summary>
        public class CoolControlCycle : Data
        {

        }

        /// <summary>
        /// The four transistor types below add no members. The flag and on-delay entries are told
        /// apart only by their fields, such as the fractional dAddress, and not by their types.
        /// </summary>
        public class HeatTransistorFlg : Data
        {

        }

        public class HeatTransistorOnDelay : Data
        {

        }

        public class CoolTransistorFlg : Data
        {

        }

        public class CoolTransistorOnDelay : Data
        {

        }

        /// <summary>
        /// An empty subclass of Data. Because it is nested, the public field m_UpperOutputLimiter
        /// uses this type and not any same-named type in the namespace.
        /// </summary>
        public class UpperOutputLimiter : Data
        {

        }

        /// <summary>
        /// An empty subclass of Data used by the public m_OutChangeLimiter.
        /// </summary>
        public class OutChangeLimiter : Data
        {

        }

        /// <summary>
        /// An empty subclass of Data for the noise-judge position.
        /// </summary>
        public class NoiseJudgePosition : Data
        {

        }

        /// <summary>
        /// An empty subclass of Data for the eleven-label return-turn entry.
        /// </summary>
        public class TargetValReturnTurn : Data
        {

        }

        /// <summary>
        /// The feed-forward types from here on add no members. The value, tuning and status flags
        /// differ only in the settings assigned in the constructor.
        /// </summary>
        public class FeedForward : Data
        {

        }

        public class FeedForwardTurning : Data
        {

        }

        public class FeedForwardChangeFlg : Data
        {

        }

        public class FeedForwardTurningState : Data
        {

        }

        public class FeedForwardTurningErrFlg : Data
        {

        }

        public class FeedForwardReadyFlg : Data
        {

        }

        public class FeedForwardForceReadyFlg : Data
        {

        }

        /// <summary>
        /// An empty subclass of Data used by the private manual-mode flag.
        /// </summary>
        public class ManModeFlg : Data
        {

        }
    }
}
