/*
 * Defines the parameter descriptors for a State built with CONTROL_MODE_POSITION, covering control
 * commands, alarms, temperature rise, control parameters, input signals, limiters, auto-tuning and
 * overshoot settings. Each field is a Data-derived descriptor. The constructor fills it with a
 * name from the string table, a data type, an X, Y or U device, an address, a unit, an increment,
 * an access mode, optional value labels, a chart type and a plotting way. The three Get...
 * overrides then pass those descriptors, each paired with an array of channel numbers, to the
 * inherited MakeGridData to build the default parameter list, the control-command list and the
 * registration list. The constructor must complete before any override runs, because it configures
 * every descriptor and assigns the inherited channel arrays those overrides read.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// Passes CONTROL_MODE_POSITION up to State. Each field holds one parameter descriptor, and the
    /// CHList arrays decide which channel numbers each descriptor is paired with when the lists are
    /// built.
    /// </summary>
    class PositionState_Q : State
    {
        /// <summary>
        /// Holds channel numbers 0 and 1. GetDefaultControlOrderList pairs it with the AT command,
        /// the AT status and the PID-stop command. It is a public, mutable array, so a caller that
        /// edits it changes the channels used by every later call.
        /// </summary>
        public int[] CHList_ATPID = new int[] { 0, 1 };
        /// <summary>
        /// Holds four channels, 0 to 3. GetRegistDefaultDataList uses it only for the measured
        /// temperature, TempCompileFlag and the alarm output flag, so those three entries are
        /// handed channels 2 and 3 as well.
        /// </summary>
        public int[] CHList_Position_1 = new int[] { 0, 1, 2, 3 };
        /// <summary>
        /// Holds channels 0 and 1 and is used for every other per-channel entry in
        /// GetRegistDefaultDataList. It contains the same numbers as CHList_ATPID and
        /// CHList_TargetVal, but it is a separate array, so editing one leaves the others
        /// unchanged.
        /// </summary>
        public int[] CHList_Position_2 = new int[] { 0, 1 };

        /// <summary>
        /// Every descriptor is created here by a field initializer, so it exists before the
        /// constructor body runs. The constructor body then sets its properties exactly once.
        /// </summary>
        public TempMeasure m_tempMeasure = new TempMeasure();
        public TargetVal m_targetVal = new TargetVal();
        public TargetValMonitor m_targetvalMonitor = new TargetValMonitor();
        /// <summary>
        /// This field is private and typed by the nested ProportionalBand class declared below. C#
        /// finds a nested type before any same-named type in the namespace, so this field always
        /// resolves to the nested class.
        /// </summary>
        private ProportionalBand m_ProportionalBand = new ProportionalBand();
        public IntegrationTime m_IntegrationTime = new IntegrationTime();
        public DerivativeTime m_DerivativeTime = new DerivativeTime();
        public AdjustSensitivity m_AdjustSensitivity = new AdjustSensitivity();
        public ControlledParameter m_ControlledParameter = new ControlledParameter();
        public TempCompileFlag m_TempCompileFlag = new TempCompileFlag();
        /// <summary>
        /// The four transistor descriptors are private and use nested classes of this type.
        /// GetRegistDefaultDataList is the only method here that reads them.
        /// </summary>
        private TransistorOpenFlg m_TransistorOpenFlg = new TransistorOpenFlg();
        private TransistorOpenOnDelay m_TransistorOpenOnDelay = new TransistorOpenOnDelay();
        private TransistorCloseFlg m_TransistorCloseFlg = new TransistorCloseFlg();
        private TransistorCloseOnDelay m_TransistorCloseOnDelay = new TransistorCloseOnDelay();
        /// <summary>
        /// ATState and AlarmFlag describe read-only X-device bits. The constructor places them in
        /// PARAM_GROUP_INPUT_SIGNAL.
        /// </summary>
        public ATState m_ATState = new ATState();
        public AlarmFlag m_AlarmFlag = new AlarmFlag();
        /// <summary>
        /// These four limiter descriptors are all placed in PARAM_GROUP_LIMITOR by the constructor.
        /// </summary>
        public UpperLimiter m_UpperLimiter = new UpperLimiter();
        public LowerLimiter m_LowerLimiter = new LowerLimiter();
        public SetLimiter_Rise m_SetLimiter_Rise = new SetLimiter_Rise();
        public SetLimiter_Down m_SetLimiter_Down = new SetLimiter_Down();
        public AlarmSetVal1 m_AlarmSetVal1 = new AlarmSetVal1();
        public AlarmSetVal2 m_AlarmSetVal2 = new AlarmSetVal2();
        public AlarmSetVal3 m_AlarmSetVal3 = new AlarmSetVal3();
        public AlarmSetVal4 m_AlarmSetVal4 = new AlarmSetVal4();
        public AlarmDeadZone m_AlarmDeadZone = new AlarmDeadZone();
        public AlarmDelayTimes m_AlarmDelayTimes = new AlarmDelayTimes();
        public TempRiseRange m_TempRiseRange = new TempRiseRange();
        public TempRiseSoak m_TempRiseSoak = new TempRiseSoak();
        public TempRiseFlag m_TempRiseFlag = new TempRiseFlag();
        public ATBias m_ATBias = new ATBias();
        public ATMode m_ATMode = new ATMode();
        public ATErrTime m_ATErrTime = new ATErrTime();
        public PIDATBackUp m_PIDATBackUp = new PIDATBackUp();
        public OverShootStrength m_OverShootStrength = new OverShootStrength();

        /// <summary>
        /// In the control-command descriptors, each *_Order entry is a read-write bit on device Y.
        /// Each *_Status entry is a read-only bit on device X at the same address number. The
        /// PID-stop command is the only order here with no matching status.
        /// </summary>
        public MoveMode_Order m_MoveMode_Order = new MoveMode_Order();
        public MoveMode_Status m_MoveMode_Status = new MoveMode_Status();
        public AT_Order m_AT_Order = new AT_Order();
        public AT_Status m_AT_Status = new AT_Status();
        public PIDStop_Order m_PIDStop_Order = new PIDStop_Order();
        public BackUp_Order m_BackUp_Order = new BackUp_Order();
        public BackUp_Status m_BackUp_Status = new BackUp_Status();

        /// <summary>
        /// Assigns the channel arrays and configures every descriptor inside one using block. The
        /// string table is therefore disposed when construction ends, and the stringTable variable
        /// exists only inside the block, so every GetString lookup for names and labels must stay
        /// within it.
        /// </summary>
        public PositionState_Q(int iCH)
        : base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_POSITION)
        {
            using
            (Mileria.GXW3.Resource.StringTable.Managed.StringTable stringTable =
        Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<PositionState_Q>(this))
            {
                // Stores iCH in the inherited m_iCH. Nothing else in this class reads it.
                m_iCH = iCH;
                // These CHList arrays belong to the State base. A field initializer in this class
                // cannot assign base members, so they are set here. They must be set before
                // GetDefaultParamList or GetDefaultControlOrderList runs. With these values, the
                // measured temperature spans channels 0 to 3, the target value spans 0 and 1, and
                // the operation mode and backup use channel 0 only.
                CHList_TempMeasure = new int[] { 0, 1, 2, 3 };
                CHList_TargetVal = new int[] { 0, 1 };
                CHList_MoveMode = new int[] { 0 };
                CHList_BackUp = new int[] { 0 };

                #region 制御指令
                // 動作モード指令
                m_MoveMode_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // The operation-mode command is a read-write bit at Y address 1. Its commflg is
                // TRUE, and it is only ever paired with CHList_MoveMode, which holds the single
                // channel 0.
                m_MoveMode_Order.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2003001);
                m_MoveMode_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_MoveMode_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_MoveMode_Order.dAddress = 1;
                m_MoveMode_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_MoveMode_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Label keys 0 and 1 are the two bit values. These string IDs differ from the ones
                // the matching status entry uses, so the command and its status draw their labels
                // from different resources.
                m_MoveMode_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001022));
                m_MoveMode_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001023));
                m_MoveMode_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_MoveMode_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // 動作モード信号
                m_MoveMode_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // This read-only status bit is at X address 1, the same address number as the
                // command on Y. It is the half of the pair that GetRegistDefaultDataList also
                // registers.
                m_MoveMode_Status.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2003010);
                m_MoveMode_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_MoveMode_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_MoveMode_Status.dAddress = 1;
                m_MoveMode_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_MoveMode_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_MoveMode_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001013));
                m_MoveMode_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001014));
                m_MoveMode_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_MoveMode_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // AT指令
                m_AT_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // The AT command is at Y address 4. Unlike the operation-mode and backup commands,
                // its commflg is FALSE and it is paired with CHList_ATPID, so MakeGridData
                // receives both channel 0 and channel 1 for it.
                m_AT_Order.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2003002);
                m_AT_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AT_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_AT_Order.dAddress = 4;
                m_AT_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AT_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Uses STRING2001004 for 0 and STRING2001005 for 1. Thirteen of the sixteen
                // two-label entries in this constructor share this pair of IDs.
                m_AT_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_AT_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_AT_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AT_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AT_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // AT状態モニタ
                m_AT_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Read-only AT status at X address 4, which is the same device and address as
                // m_ATState further down. It is a bit entry, yet it carries three labels and is
                // charted as a monitor, whereas the other bit entries in this region use the
                // I/O-signal chart.
                m_AT_Status.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2003011);
                m_AT_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AT_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_AT_Status.dAddress = 4;
                m_AT_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AT_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // Key 1 maps to STRING2001017 and key 2 to STRING2001016, so the keys do not
                // follow ascending string-ID order. Keep the keys as they are if the labels are
                // rearranged.
                m_AT_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001015));
                m_AT_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001017));
                m_AT_Status.Dictionary_ComboVal.Add(2, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001016));
                m_AT_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AT_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AT_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // PID演算停止指令
                m_PIDStop_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Read-write bit at Y address 12. This class has no status entry for it; X address
                // 12 is used by m_AlarmFlag instead.
                m_PIDStop_Order.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2003003);
                m_PIDStop_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_PIDStop_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_PIDStop_Order.dAddress = 12;
                m_PIDStop_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDStop_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDStop_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Uses the same two string IDs as the AT command, so both commands show the same
                // pair of labels.
                m_PIDStop_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_PIDStop_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_PIDStop_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDStop_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDStop_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // バックアップ指令
                m_BackUp_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Backup command at Y address 8. Like the operation-mode command, its commflg is
                // TRUE and it is paired with CHList_BackUp, which holds channel 0 only.
                m_BackUp_Order.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2003004);
                m_BackUp_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_BackUp_Order.dAddress = 8;
                m_BackUp_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_BackUp_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_BackUp_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_BackUp_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // 状態バックアップ信号
                m_BackUp_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Read-only bit at X address 8, paired with the command above.
                // GetRegistDefaultDataList registers this status, but not the command.
                m_BackUp_Status.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2003012);
                m_BackUp_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_BackUp_Status.dAddress = 8;
                m_BackUp_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_BackUp_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_BackUp_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_BackUp_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                #endregion

                #region 警報
                // 警報設定値1
                m_AlarmSetVal1.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // The four alarm set values sit at consecutive U addresses 38 to 41, directly
                // after the target value at 34 and the three PID terms at 35 to 37. They are
                // signed words in input-range units, and they are the only entries plotted with
                // PROT_WAY_ALARM.
                m_AlarmSetVal1.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002012);
                m_AlarmSetVal1.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal1.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmSetVal1.dAddress = 38;
                m_AlarmSetVal1.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal1.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal1.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Numeric entries replace the label dictionary with null. A later Add on one of
                // them would throw NullReferenceException, so adding labels to such an entry
                // requires assigning a new dictionary first.
                m_AlarmSetVal1.Dictionary_ComboVal = null;
                m_AlarmSetVal1.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal1.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal1.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                // szVariableName is a fixed literal that does not depend on the display language,
                // unlike szParamName, which comes from the string table. None of the
                // control-command entries above sets it.
                m_AlarmSetVal1.szVariableName = "AlarmSetVal1";

                // 警報設定値2
                m_AlarmSetVal2.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Second alarm set value, at address 39, one word after the first. Every other
                // setting matches the first.
                m_AlarmSetVal2.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002013);
                m_AlarmSetVal2.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal2.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmSetVal2.dAddress = 39;
                m_AlarmSetVal2.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal2.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal2.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal2.Dictionary_ComboVal = null;
                m_AlarmSetVal2.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal2.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal2.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal2.szVariableName = "AlarmSetVal2";

                // 警報設定値3
                m_AlarmSetVal3.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Third alarm set value, at address 40, configured exactly like the previous two.
                m_AlarmSetVal3.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002014);
                m_AlarmSetVal3.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal3.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmSetVal3.dAddress = 40;
                m_AlarmSetVal3.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal3.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal3.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal3.Dictionary_ComboVal = null;
                m_AlarmSetVal3.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal3.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal3.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal3.szVariableName = "AlarmSetVal3";

                // 警報設定値4
                m_AlarmSetVal4.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Fourth alarm set value, at address 41, which ends the consecutive 34 to 41 block
                // of set values.
                m_AlarmSetVal4.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002015);
                m_AlarmSetVal4.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal4.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmSetVal4.dAddress = 41;
                m_AlarmSetVal4.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal4.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal4.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal4.Dictionary_ComboVal = null;
                m_AlarmSetVal4.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal4.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal4.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal4.szVariableName = "AlarmSetVal4";

                // 警報不感帯
                m_AlarmDeadZone.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Alarm dead zone at U address 164, in percent with MIN_INC_FIRST_PLACE. Its
                // commflg is TRUE, so GetRegistDefaultDataList pairs it with CHList_Common rather
                // than a per-channel list. It is the only entry that uses PROT_WAY_ALARM_DEADZONE.
                m_AlarmDeadZone.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002016);
                m_AlarmDeadZone.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDeadZone.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmDeadZone.dAddress = 164;
                m_AlarmDeadZone.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_AlarmDeadZone.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_AlarmDeadZone.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmDeadZone.Dictionary_ComboVal = null;
                m_AlarmDeadZone.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_AlarmDeadZone.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmDeadZone.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;
                m_AlarmDeadZone.szVariableName = "AlarmDeadZone";

                // 警報遅延時間
                m_AlarmDelayTimes.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // Alarm delay at the next address, 165, counted in ENG_UNIT_TIMES with a zero
                // increment. Its commflg is also TRUE and it is registered over CHList_Common, but
                // it is plotted the NORMAL way.
                m_AlarmDelayTimes.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002017);
                m_AlarmDelayTimes.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDelayTimes.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmDelayTimes.dAddress = 165;
                m_AlarmDelayTimes.engUnit = ENUM_ENG_UNIT.ENG_UNIT_TIMES;
                m_AlarmDelayTimes.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmDelayTimes.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmDelayTimes.Dictionary_ComboVal = null;
                m_AlarmDelayTimes.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_AlarmDelayTimes.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmDelayTimes.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmDelayTimes.szVariableName = "AlarmDelayTimes";
                #endregion

                #region 昇温
                // 昇温範囲
                m_TempRiseRange.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                // Temperature-rise range at U address 167, with no engineering unit. Like the
                // other commflg-TRUE numeric entries, it is registered over CHList_Common.
                m_TempRiseRange.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002018);
                m_TempRiseRange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseRange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseRange.dAddress = 167;
                m_TempRiseRange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempRiseRange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseRange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseRange.Dictionary_ComboVal = null;
                m_TempRiseRange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_TempRiseRange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseRange.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
                m_TempRiseRange.szVariableName = "TempRiseRange";

                // 昇温ソーク
                m_TempRiseSoak.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                // Soak time at address 168, in minutes. GetRegistDefaultDataList registers it just
                // before TempRiseRange, although the constructor configures it just after.
                m_TempRiseSoak.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002019);
                m_TempRiseSoak.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseSoak.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseSoak.dAddress = 168;
                m_TempRiseSoak.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_TempRiseSoak.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseSoak.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseSoak.Dictionary_ComboVal = null;
                m_TempRiseSoak.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_TempRiseSoak.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseSoak.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseSoak.szVariableName = "TempRiseSoak";
                #endregion

                #region 制御パラメータ
                // 測定温度
                m_tempMeasure.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Measured temperature at U address 9, read-only. It and the target value are the
                // only two entries used by GetDefaultParamList. There the measured temperature is
                // paired with CHList_TempMeasure; in GetRegistDefaultDataList it is paired with
                // CHList_Position_1. Both arrays hold channels 0 to 3.
                m_tempMeasure.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002001);
                m_tempMeasure.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_tempMeasure.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_tempMeasure.dAddress = 9;
                m_tempMeasure.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_tempMeasure.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_tempMeasure.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_tempMeasure.Dictionary_ComboVal = null;
                m_tempMeasure.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_tempMeasure.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_tempMeasure.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_tempMeasure.szVariableName = "tempMeasure";

                // 目標値
                m_targetVal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Target value at U address 34, read-write. The separate monitor entry below reads
                // a different address, 25.
                m_targetVal.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002002);
                m_targetVal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetVal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_targetVal.dAddress = 34;
                m_targetVal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetVal.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_targetVal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_targetVal.Dictionary_ComboVal = null;
                m_targetVal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_targetVal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetVal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_targetVal.szVariableName = "targetVal";

                // 目標値モニタ
                m_targetvalMonitor.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Read-only entry at address 25 in input-range units. GetRegistDefaultDataList
                // registers it for channels 0 and 1, but GetDefaultParamList does not include it.
                m_targetvalMonitor.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002003);
                m_targetvalMonitor.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetvalMonitor.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_targetvalMonitor.dAddress = 25;
                m_targetvalMonitor.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetvalMonitor.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_targetvalMonitor.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_targetvalMonitor.Dictionary_ComboVal = null;
                m_targetvalMonitor.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_targetvalMonitor.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetvalMonitor.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_targetvalMonitor.szVariableName = "targetvalMonitor";

                // 比例帯
                m_ProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Proportional band at address 35, in percent with MIN_INC_FIRST_PLACE. It is
                // declared as an unsigned word, unlike the signed set values around it.
                m_ProportionalBand.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002026);
                m_ProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_ProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ProportionalBand.dAddress = 35;
                m_ProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_ProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_ProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ProportionalBand.Dictionary_ComboVal = null;
                m_ProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ProportionalBand.szVariableName = "ProportionalBand";

                // 積分時間
                m_IntegrationTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Integral time at address 36: an unsigned word in seconds with a zero increment.
                m_IntegrationTime.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002004);
                m_IntegrationTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_IntegrationTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_IntegrationTime.dAddress = 36;
                m_IntegrationTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_IntegrationTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_IntegrationTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_IntegrationTime.Dictionary_ComboVal = null;
                m_IntegrationTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_IntegrationTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_IntegrationTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_IntegrationTime.szVariableName = "IntegrationTime";

                // 微分時間
                m_DerivativeTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Derivative time at address 37, configured exactly like the integral time apart
                // from its address and name.
                m_DerivativeTime.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002005);
                m_DerivativeTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_DerivativeTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_DerivativeTime.dAddress = 37;
                m_DerivativeTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_DerivativeTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_DerivativeTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_DerivativeTime.Dictionary_ComboVal = null;
                m_DerivativeTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_DerivativeTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_DerivativeTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_DerivativeTime.szVariableName = "DerivativeTime";

                // 感度調整
                m_AdjustSensitivity.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Signed percentage at address 78. It is plotted with PROT_WAY_ADJUST_SENSITIVITY,
                // which the AT bias entry also uses.
                m_AdjustSensitivity.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002006);
                m_AdjustSensitivity.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AdjustSensitivity.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AdjustSensitivity.dAddress = 78;
                m_AdjustSensitivity.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_AdjustSensitivity.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_AdjustSensitivity.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AdjustSensitivity.Dictionary_ComboVal = null;
                m_AdjustSensitivity.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AdjustSensitivity.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AdjustSensitivity.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                m_AdjustSensitivity.szVariableName = "AdjustSensitivity";

                // 制御対象パラメータ
                m_ControlledParameter.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Unsigned word at address 49. Its allowed values 0, 1 and 2 each get a label, so
                // any other value read from the device has no label in this dictionary.
                m_ControlledParameter.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002032);
                m_ControlledParameter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_ControlledParameter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ControlledParameter.dAddress = 49;
                m_ControlledParameter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ControlledParameter.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ControlledParameter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ControlledParameter.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001001));
                m_ControlledParameter.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001002));
                m_ControlledParameter.Dictionary_ComboVal.Add(2, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001003));
                m_ControlledParameter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ControlledParameter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ControlledParameter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ControlledParameter.szVariableName = "ControlledParameter";

                // 温調演算結果
                m_TempCompileFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Read-only entry at address 786. It is the only entry here of type
                // DATATYPE_WORD_SEPALATE_BIT. It is charted as an I/O signal and registered over
                // all four channels of CHList_Position_1.
                m_TempCompileFlag.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002007);
                m_TempCompileFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_TempCompileFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempCompileFlag.dAddress = 786;
                m_TempCompileFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempCompileFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempCompileFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempCompileFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_TempCompileFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_TempCompileFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempCompileFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempCompileFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempCompileFlag.szVariableName = "TempCompileFlag";

                // トランジスタ（Ｘ）動作・開信号
                m_TransistorOpenFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // The transistor entries are read-only DATATYPE_WORD_SELECT_BIT items built on two
                // word addresses, 21 and 712. Each word has one entry at the whole address and one
                // at that address plus .8.
                m_TransistorOpenFlg.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002071);
                m_TransistorOpenFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_TransistorOpenFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TransistorOpenFlg.dAddress = 21;
                m_TransistorOpenFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TransistorOpenFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TransistorOpenFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TransistorOpenFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_TransistorOpenFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_TransistorOpenFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TransistorOpenFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TransistorOpenFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TransistorOpenFlg.szVariableName = "TransistorOpenFlg";

                // トランジスタ（Ｘ）動作・開出力ディレイON
                m_TransistorOpenOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TransistorOpenOnDelay.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002072);
                m_TransistorOpenOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_TransistorOpenOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The fractional value 21.8 keeps this entry distinct from the open flag at 21.
                // Truncating it to an integer would give 21 again.
                m_TransistorOpenOnDelay.dAddress = 21.8;
                m_TransistorOpenOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TransistorOpenOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TransistorOpenOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TransistorOpenOnDelay.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_TransistorOpenOnDelay.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_TransistorOpenOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TransistorOpenOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TransistorOpenOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TransistorOpenOnDelay.szVariableName = "TransistorOpenOnDelay";

                // トランジスタ（Ｘ）動作・閉信号
                m_TransistorCloseFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Closing-side flag at word address 712, configured like the opening-side flag at
                // 21.
                m_TransistorCloseFlg.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002073);
                m_TransistorCloseFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_TransistorCloseFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TransistorCloseFlg.dAddress = 712;
                m_TransistorCloseFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TransistorCloseFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TransistorCloseFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TransistorCloseFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_TransistorCloseFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_TransistorCloseFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TransistorCloseFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TransistorCloseFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TransistorCloseFlg.szVariableName = "TransistorCloseFlg";

                // トランジスタ（Ｘ）動作・閉出力ディレイON
                m_TransistorCloseOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TransistorCloseOnDelay.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002074);
                m_TransistorCloseOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_TransistorCloseOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 712.8 pairs with the whole-address entry at 712, mirroring the 21 and
                // 21.8 pair on the opening side.
                m_TransistorCloseOnDelay.dAddress = 712.8;
                m_TransistorCloseOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TransistorCloseOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TransistorCloseOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TransistorCloseOnDelay.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_TransistorCloseOnDelay.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_TransistorCloseOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TransistorCloseOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TransistorCloseOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TransistorCloseOnDelay.szVariableName = "TransistorCloseOnDelay";
                #endregion

                #region 入力信号
                // AT状態信号
                m_ATState.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                // AT state input at X address 4, which is the same device and address as
                // m_AT_Status. Here it is a plain two-label bit charted as an I/O signal. This
                // entry, not m_AT_Status, is the one GetRegistDefaultDataList registers.
                m_ATState.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2003008);
                m_ATState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_ATState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_ATState.dAddress = 4;
                m_ATState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ATState.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_ATState.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_ATState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ATState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATState.szVariableName = "m_ATState";

                // 警報出力信号
                m_AlarmFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                // Alarm output at X address 12, read-only. It is registered over the four channels
                // of CHList_Position_1, while the alarm set values it relates to use two channels.
                m_AlarmFlag.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2003009);
                m_AlarmFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AlarmFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_AlarmFlag.dAddress = 12;
                m_AlarmFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AlarmFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_AlarmFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_AlarmFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_AlarmFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AlarmFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmFlag.szVariableName = "m_AlarmFlag";
                #endregion

                #region リミッ夕
                //上限リミッ夕設定(目標値)
                m_UpperLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // The upper and lower limits of the target value sit at U addresses 55 and 56.
                // They are signed, in input-range units, and read-write, like the target value
                // itself.
                m_UpperLimiter.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002008);
                m_UpperLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_UpperLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_UpperLimiter.dAddress = 55;
                m_UpperLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_UpperLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_UpperLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_UpperLimiter.Dictionary_ComboVal = null;
                m_UpperLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_UpperLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_UpperLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_UpperLimiter.szVariableName = "UpperLimiter";

                //下限リミッタ設定(目標値)
                m_LowerLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // The lower limit is at the address after the upper limit and is otherwise
                // configured identically.
                m_LowerLimiter.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002009);
                m_LowerLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_LowerLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_LowerLimiter.dAddress = 56;
                m_LowerLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_LowerLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_LowerLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LowerLimiter.Dictionary_ComboVal = null;
                m_LowerLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LowerLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_LowerLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_LowerLimiter.szVariableName = "LowerLimiter";

                //設定変化リミッタ設定(上昇)
                m_SetLimiter_Rise.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Rise-rate limit at address 52, in percent with MIN_INC_FIRST_PLACE. The matching
                // fall-rate limit is not adjacent to it; it sits at 564.
                m_SetLimiter_Rise.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002010);
                m_SetLimiter_Rise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Rise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_SetLimiter_Rise.dAddress = 52;
                m_SetLimiter_Rise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_SetLimiter_Rise.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_SetLimiter_Rise.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_SetLimiter_Rise.Dictionary_ComboVal = null;
                m_SetLimiter_Rise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SetLimiter_Rise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_SetLimiter_Rise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SetLimiter_Rise.szVariableName = "SetLimiter_Rise";

                //設定変化リミッタ設定(下降)
                m_SetLimiter_Down.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // The fall-rate limit at 564 mirrors the rise-rate limit in every setting except
                // its address and name.
                m_SetLimiter_Down.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002011);
                m_SetLimiter_Down.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Down.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_SetLimiter_Down.dAddress = 564;
                m_SetLimiter_Down.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_SetLimiter_Down.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_SetLimiter_Down.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_SetLimiter_Down.Dictionary_ComboVal = null;
                m_SetLimiter_Down.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SetLimiter_Down.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_SetLimiter_Down.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SetLimiter_Down.szVariableName = "SetLimiter_Down";
                #endregion

                #region 昇温の監視
                // 昇温動作フラグ
                m_TempRiseFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                // Read-only unsigned word at address 17 that still carries two labels and is
                // charted as an I/O signal. Its category is PARAM_GROUP_RISE_TEMP, the same group
                // as the rise range and soak, although it is configured in a separate region.
                m_TempRiseFlag.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002020);
                m_TempRiseFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_TempRiseFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseFlag.dAddress = 17;
                m_TempRiseFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempRiseFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempRiseFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_TempRiseFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_TempRiseFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempRiseFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseFlag.szVariableName = "TempRiseFlag";
                #endregion

                #region オートチュニングパラメータ(オートチューニングP)
                // AT バイアス
                m_ATBias.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // Signed value at address 53 in input-range units, read-write. Like the
                // sensitivity entry, it is plotted with PROT_WAY_ADJUST_SENSITIVITY.
                m_ATBias.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002021);
                m_ATBias.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATBias.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATBias.dAddress = 53;
                m_ATBias.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_ATBias.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_ATBias.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATBias.Dictionary_ComboVal = null;
                m_ATBias.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATBias.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATBias.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                m_TempRiseFlag.szVariableName = "TempRiseFlag";

                // AT モード
                m_ATMode.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // Signed word at address 184 with labels for 0 and 1. Although only two values are
                // labelled, it is charted as a monitor rather than an I/O signal.
                m_ATMode.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002022);
                m_ATMode.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATMode.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATMode.dAddress = 184;
                m_ATMode.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATMode.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATMode.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATMode.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001006));
                m_ATMode.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001007));
                m_ATMode.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATMode.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATMode.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATMode.szVariableName = "ATMode";

                // AT終了異常時間
                m_ATErrTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // Signed value in minutes at address 1049, the address immediately before the
                // overshoot entry at 1050.
                m_ATErrTime.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002023);
                m_ATErrTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATErrTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATErrTime.dAddress = 1049;
                m_ATErrTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_ATErrTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATErrTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATErrTime.Dictionary_ComboVal = null;
                m_ATErrTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATErrTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATErrTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATErrTime.szVariableName = "ATErrTime";

                // PID&ATバックアップ 復帰要求
                m_PIDATBackUp.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // Unsigned word at address 63 with two labels, read-write, charted as an I/O
                // signal. Unlike the backup command bit on Y, this is a word entry on device U.
                m_PIDATBackUp.szParamName = stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002024);
                m_PIDATBackUp.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_PIDATBackUp.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_PIDATBackUp.dAddress = 63;
                m_PIDATBackUp.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDATBackUp.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDATBackUp.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDATBackUp.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001004));
                m_PIDATBackUp.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001005));
                m_PIDATBackUp.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDATBackUp.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDATBackUp.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_PIDATBackUp.szVariableName = "PIDATBackUp";
                #endregion

                #region オーバーシュート抑制
                // オーバーシュートストレングス
                m_OverShootStrength.category = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
                // Unsigned word at address 1050 with five labels keyed 0 to 4. It is read-write,
                // so a value outside 0 to 4 would have no label here.
                m_OverShootStrength.szParamName = stringTable.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2002025);
                m_OverShootStrength.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_OverShootStrength.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_OverShootStrength.dAddress = 1050;
                m_OverShootStrength.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_OverShootStrength.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_OverShootStrength.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Keys 0 to 4 map in order to five consecutive string IDs, 2001008 to 2001012.
                m_OverShootStrength.Dictionary_ComboVal.Add(0, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001008));
                m_OverShootStrength.Dictionary_ComboVal.Add(1, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001009));
                m_OverShootStrength.Dictionary_ComboVal.Add(2, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001010));
                m_OverShootStrength.Dictionary_ComboVal.Add(3, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001011));
                m_OverShootStrength.Dictionary_ComboVal.Add(4, stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING2001012));
                m_OverShootStrength.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OverShootStrength.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OverShootStrength.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OverShootStrength.szVariableName = "OverShootStrengthPIDATBackUp";
                #endregion
            }
        }

        /// <summary>
        /// Passes MakeGridData exactly two descriptors, in this order: the measured temperature
        /// with channels 0 to 3, then the target value with channels 0 and 1. Each inner block only
        /// scopes its own channelList local, which lets the same name be declared twice. The list
        /// is passed by ref unchanged, so any change MakeGridData makes to it, including replacing
        /// it, reaches the caller.
        /// </summary>
        public override void GetDefaultParamList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            {
                // Reads the inherited array at call time, so channel changes made after
                // construction take effect here.
                int[] channelList = CHList_TempMeasure;
                MakeGridData(ref defaultDataList, channelList, m_tempMeasure);
            }
            {
                int[] channelList = CHList_TargetVal;
                MakeGridData(ref defaultDataList, channelList, m_targetVal);
            }
        }

        /// <summary>
        /// Sends the control commands to MakeGridData in a fixed sequence. First the operation-mode
        /// order and its status with channel 0, then the AT order and status with channels 0 and 1,
        /// then the PID-stop order with the same two channels, and last the backup order and status
        /// with channel 0. Within each pair, the order always comes before its status.
        /// </summary>
        public override void GetDefaultControlOrderList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            {
                int[] channelList = CHList_MoveMode;
                MakeGridData(ref defaultDataList, channelList, m_MoveMode_Order);
                MakeGridData(ref defaultDataList, channelList, m_MoveMode_Status);
            }
            {
                // Both AT entries share one array, so the AT command and the AT status always use
                // the same channels.
                int[] channelList = CHList_ATPID;
                MakeGridData(ref defaultDataList, channelList, m_AT_Order);
                MakeGridData(ref defaultDataList, channelList, m_AT_Status);
            }
            {
                // Reuses CHList_ATPID, so the PID-stop command always covers the same channels as
                // the AT command. Giving it different channels would require a separate array.
                int[] channelList = CHList_ATPID;
                MakeGridData(ref defaultDataList, channelList, m_PIDStop_Order);
            }
            {
                int[] channelList = CHList_BackUp;
                MakeGridData(ref defaultDataList, channelList, m_BackUp_Order);
                MakeGridData(ref defaultDataList, channelList, m_BackUp_Status);

            }
        }

        /// <summary>
        /// Registers the descriptors in three groups. First the per-channel entries, each with
        /// CHList_Position_1 (channels 0 to 3) or CHList_Position_2 (channels 0 and 1). Then the
        /// operation-mode and backup status bits with their single-channel lists. Last the four
        /// commflg-TRUE numeric settings with the inherited CHList_Common. None of the *_Order
        /// entries is passed here, and neither is m_AT_Status.
        /// </summary>
        public override void GetRegistDefaultDataList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            {
                // The measured temperature, TempCompileFlag and the alarm flag use the
                // four-channel list. Every other per-channel entry in this run uses two channels.
                MakeGridData(ref defaultDataList, CHList_Position_1, m_tempMeasure);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_targetVal);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_targetvalMonitor);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_ProportionalBand);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_IntegrationTime);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_DerivativeTime);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_AdjustSensitivity);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_ControlledParameter);
                MakeGridData(ref defaultDataList, CHList_Position_1, m_TempCompileFlag);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_TransistorOpenFlg);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_TransistorOpenOnDelay);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_TransistorCloseFlg);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_TransistorCloseOnDelay);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_ATState);
                MakeGridData(ref defaultDataList, CHList_Position_1, m_AlarmFlag);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_UpperLimiter);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_LowerLimiter);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_SetLimiter_Rise);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_SetLimiter_Down);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmSetVal1);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmSetVal2);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmSetVal3);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmSetVal4);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_TempRiseFlag);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_ATBias);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_ATMode);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_ATErrTime);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_PIDATBackUp);
                MakeGridData(ref defaultDataList, CHList_Position_2, m_OverShootStrength);
                
                // These status bits use the same one-element arrays as GetDefaultControlOrderList,
                // so they are registered for channel 0 only.
                MakeGridData(ref defaultDataList, CHList_MoveMode, m_MoveMode_Status);
                MakeGridData(ref defaultDataList, CHList_BackUp, m_BackUp_Status);
                // CHList_Common is inherited and is not set by this constructor, so its channels
                // come from State. Every entry sent with it here has commflg TRUE.
                MakeGridData(ref defaultDataList, CHList_Common, m_AlarmDeadZone);
                MakeGridData(ref defaultDataList, CHList_Common, m_AlarmDelayTimes);
                MakeGridData(ref defaultDataList, CHList_Common, m_TempRiseSoak);
                MakeGridData(ref defaultDataList, CHList_Common, m_TempRiseRange);
            }
        }
        /// <summary>
        /// 比例帯
        /// </summary>
        public class ProportionalBand : Data
        {
            /// <summary>
            /// Adds no members to Data. The class gives m_ProportionalBand its own distinct type.
            /// </summary>
            public ProportionalBand() { }
        }
        /// <summary>
        /// 積分リセット値
        /// </summary>
        public class ManualReset : Data
        {
            /// <summary>
            /// Adds no members to Data and is only a distinct type. No field of this class is
            /// declared with it.
            /// </summary>
            public ManualReset() { }
        }
        /// <summary>
        /// 演算周期
        /// </summary>
        public class ControlCycle : Data
        {
            /// <summary>
            /// Like ManualReset, it adds no members to Data and only supplies a separate type.
            /// </summary>
            public ControlCycle() { }
        }
        /// <summary>
        /// トランジスタ（Ｘ）動作・開信号
        /// </summary>
        public class TransistorOpenFlg : Data
        {
            /// <summary>
            /// Type of the private m_TransistorOpenFlg field. Because it is nested, code outside
            /// this class must name it as PositionState_Q.TransistorOpenFlg.
            /// </summary>
            public TransistorOpenFlg() { }
        }
        /// <summary>
        /// トランジスタ（Ｘ）動作・開出力ディレイON
        /// </summary>
        public class TransistorOpenOnDelay : Data
        {
            /// <summary>
            /// Type of m_TransistorOpenOnDelay, the entry at address 21.8. It adds no members to
            /// Data.
            /// </summary>
            public TransistorOpenOnDelay() { }
        }
        /// <summary>
        /// トランジスタ（Ｘ）動作・閉信号
        /// </summary>
        public class TransistorCloseFlg : Data
        {
            /// <summary>
            /// Type of m_TransistorCloseFlg, the closing-side entry at word address 712.
            /// </summary>
            public TransistorCloseFlg() { }
        }
        /// <summary>
        /// トランジスタ（Ｘ）動作・閉出力ディレイON
        /// </summary>
        public class TransistorCloseOnDelay : Data
        {
            /// <summary>
            /// Type of m_TransistorCloseOnDelay, the entry at 712.8. Like the other nested classes,
            /// it adds no members to Data.
            /// </summary>
            public TransistorCloseOnDelay() { }
        }

    }
}
