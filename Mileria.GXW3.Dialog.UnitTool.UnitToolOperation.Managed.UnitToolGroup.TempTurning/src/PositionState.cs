/*
 * Builds the data-item table for position-proportional temperature control and turns it into grid
 * rows. The constructor fills one State.Data object per item with its group, localized label, data
 * type, device, address, unit, increment, access, combo labels, common flag and plot style. Items
 * on the U device are words, items on X are input bits and items on Y are output bits. Three
 * overrides then pass those objects, each with a channel list, to the inherited MakeGridData and
 * append rows in call order to a list the caller owns. The constructor must finish before any
 * override runs, because the overrides only read what it set, including the channel lists it
 * stores in base-class fields.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// Position-proportional variant of State. It declares one Data object per monitor value,
    /// setting, alarm, limiter, auto-tuning item and control command. It also declares which
    /// channel lists each item is laid out over when grid rows are built.
    /// </summary>
    class PositionState: State
    {
        #region CH

        // モニタ
        public int[] CHList_ATPID = new int[]{ 0, 1 };

        // 設定
        public int[] CHList_Position_1 = new int[]{ 0, 1, 2, 3 };
        /// <summary>
        /// This list covers two channels, while CHList_Position_1 covers four. Most setting rows in
        /// GetRegistDefaultDataList use this shorter list.
        /// </summary>
        public int[] CHList_Position_2 = new int[]{ 0, 1 };
        #endregion CH

        #region データ定義

        #region モニタ
        // モニタ
        public State.TempMeasure m_tempMeasure = new TempMeasure();
        /// <summary>
        /// The monitor fields with a State. prefix are public and their initializers bind to item
        /// types nested in the base class State. Adding a nested type with the same name to this
        /// class would make these new expressions bind to it instead.
        /// </summary>
        public State.TargetVal m_targetVal = new TargetVal();
        /// <summary>
        /// m_targetVal and m_targetvalMonitor are separate objects. The constructor maps the first
        /// to the writable word 430 and the second to the read-only word 406, so each is configured
        /// on its own.
        /// </summary>
        public State.TargetValMonitor m_targetvalMonitor = new TargetValMonitor();
        public State.IntegrationTime m_IntegrationTime = new IntegrationTime();
        public State.DerivativeTime m_DerivativeTime = new DerivativeTime();
        public State.AdjustSensitivity m_AdjustSensitivity = new AdjustSensitivity();
        /// <summary>
        /// The constructor calls Add on this item's Dictionary_ComboVal without assigning it first.
        /// That only works if the dictionary already exists when the object is created.
        /// </summary>
        public State.ControlledParameter m_ControlledParameter = new ControlledParameter();
        /// <summary>
        /// Apart from the temperature itself, this is the only monitor item that
        /// GetRegistDefaultDataList lays out over the four-channel CHList_Position_1. The other
        /// monitor rows use the two-channel list.
        /// </summary>
        public State.TempCompileFlag m_TempCompileFlag = new TempCompileFlag();
        /// <summary>
        /// These fields have no access modifier, so they are private and only code inside this
        /// class reaches them. Their types are the classes nested at the end of this file, not
        /// types inherited from State.
        /// </summary>
        ProportionalBand m_ProportionalBand = new ProportionalBand();
        ManualReset m_ManualReset = new ManualReset();
        ControlCycle m_ControlCycle = new ControlCycle();
        /// <summary>
        /// The four transistor items form open and close pairs. GetRegistDefaultDataList registers
        /// them in declaration order (open flag, open delay, close flag, close delay), each over
        /// the two-channel list.
        /// </summary>
        TransistorOpenFlg m_TransistorOpenFlg = new TransistorOpenFlg();
        TransistorOpenOnDelay m_TransistorOpenOnDelay = new TransistorOpenOnDelay();
        TransistorCloseFlg m_TransistorCloseFlg = new TransistorCloseFlg();
        TransistorCloseOnDelay m_TransistorCloseOnDelay = new TransistorCloseOnDelay();
        /// <summary>
        /// Declared among the monitor fields, but the constructor puts this item in the
        /// input-signal group. It reads the same X4 bit as m_AT_Status.
        /// </summary>
        public State.ATState m_ATState = new ATState();
        #endregion モニタ

        #region 設定
        // 入力信号
        public State.AlarmFlag m_AlarmFlag = new State.AlarmFlag();

        // リミッタ
        public State.UpperLimiter m_UpperLimiter = new State.UpperLimiter();
        /// <summary>
        /// The four limiter items map to consecutive U words 511 to 514 in declaration order
        /// (upper, lower, rise, fall). GetRegistDefaultDataList registers them in the same order.
        /// </summary>
        public State.LowerLimiter m_LowerLimiter = new State.LowerLimiter();
        /// <summary>
        /// Both rate items get the same signed, input-range-scaled word format as the upper and
        /// lower limits. Their only differences from each other are the address, the label and the
        /// variable name.
        /// </summary>
        public State.SetLimiter_Rise m_SetLimiter_Rise = new State.SetLimiter_Rise();
        public State.SetLimiter_Down m_SetLimiter_Down = new State.SetLimiter_Down();

        // アラーム
        public State.AlarmSetVal1 m_AlarmSetVal1 = new State.AlarmSetVal1();
        /// <summary>
        /// Alarm set values 1 to 4 map to consecutive words 434 to 437. The dead zone and delay sit
        /// apart at 531 and 532, so moving one alarm address does not move any of the others.
        /// </summary>
        public State.AlarmSetVal2 m_AlarmSetVal2 = new State.AlarmSetVal2();
        public State.AlarmSetVal3 m_AlarmSetVal3 = new State.AlarmSetVal3();
        public State.AlarmSetVal4 m_AlarmSetVal4 = new State.AlarmSetVal4();
        public State.AlarmDeadZone m_AlarmDeadZone = new State.AlarmDeadZone();
        /// <summary>
        /// Of the alarm items, only the delay uses ENG_UNIT_TIMES with a zero increment. The other
        /// alarm entries are scaled by the input range.
        /// </summary>
        public State.AlarmDelayTimes m_AlarmDelayTimes = new State.AlarmDelayTimes();

        // 昇温制御
        public State.TempRiseRange m_TempRiseRange = new State.TempRiseRange();
        /// <summary>
        /// The soak time and the rise range take the adjacent words 507 and 506. The rise flag is a
        /// read-only word at 404, next to the transistor word 405.
        /// </summary>
        public State.TempRiseSoak m_TempRiseSoak = new State.TempRiseSoak();
        public State.TempRiseFlag m_TempRiseFlag = new State.TempRiseFlag();

        // AT制御
        public State.ATBias m_ATBias = new State.ATBias();
        /// <summary>
        /// The AT items are declared as bias, mode, error time and backup, but their words are 546,
        /// 543, 544 and 547. Row order in GetRegistDefaultDataList follows the declarations, not
        /// the addresses.
        /// </summary>
        public State.ATMode m_ATMode = new State.ATMode();
        public State.ATErrTime m_ATErrTime = new State.ATErrTime();
        public State.PIDATBackUp m_PIDATBackUp = new State.PIDATBackUp();

        // オーバーシュート軽減制御
        public State.OverShootStrength m_OverShootStrength = new State.OverShootStrength();
        #endregion 設定

        #region 制御命令
        // 制御モード
        public State.MoveMode_Order m_MoveMode_Order = new MoveMode_Order();
        /// <summary>
        /// Each _Order item has a _Status companion on the X device at the same address number. The
        /// exception is m_PIDStop_Order, which has no status item.
        /// </summary>
        public State.MoveMode_Status m_MoveMode_Status = new MoveMode_Status();

        // AT/PID
        public State.AT_Order m_AT_Order = new AT_Order();
        /// <summary>
        /// Unlike the other status bits, this one gets a three-entry combo and a monitor-style
        /// chart type in the constructor.
        /// </summary>
        public State.AT_Status m_AT_Status = new AT_Status();
        public State.PIDStop_Order m_PIDStop_Order = new PIDStop_Order();

        // バックアップ
        public State.BackUp_Order m_BackUp_Order = new BackUp_Order();
        /// <summary>
        /// Backup status is read-only and flagged as common data, like the move-mode status.
        /// GetRegistDefaultDataList registers only these two status items from the command region.
        /// </summary>
        public State.BackUp_Status m_BackUp_Status = new BackUp_Status();
        #endregion 制御命令

        #endregion データ定義

        /// <summary>
        /// Builds every item definition for channel iCH in position-proportional mode. Each item is
        /// given its category, localized name, data type, device, address, unit, access, combo
        /// labels, common flag and chart style. The grid builders below only read these objects, so
        /// every field they need must be set here.
        /// </summary>
        public PositionState(int iCH)
            : base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_POSITION)
        {
            // The string table is disposed when this block ends. Every localized label must
            // therefore be fetched inside it, and none can be fetched lazily later.
            using (StringTable stringTable = StringTable.CreateStringTable<PositionState>(this))
            {
                // The channel is stored before any item is filled in. The grid builders use it
                // together with the CH lists.
                m_iCH = iCH;

                //返す配列の要素に参照元のデータがあるCHを設定
                //モニタ
                CHList_TempMeasure = new int[] { 0, 1, 2, 3 };
                // Each CH list names the channels whose source data exists. The lists differ in
                // length, so a shorter list leaves the extra channels without rows. For example,
                // {0, 1} gives rows for channels 0 and 1 only.
                CHList_TargetVal = new int[] { 0, 1 };
                // This list holds channel 0 only, because move mode is common data shared by the
                // whole module.
                CHList_MoveMode = new int[] { 0 };
                // Backup uses the same single-channel list as move mode.
                // GetDefaultControlOrderList and GetRegistDefaultDataList both read these lists,
                // so widening either one adds command rows in both grids.
                CHList_BackUp = new int[] { 0 };

                #region モニタ
                // モニタ
                m_tempMeasure.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // The label is fetched once here and stored as a string. A later change of display
                // language does not reach this object; only a newly built PositionState picks it
                // up.
                m_tempMeasure.szParamName = stringTable.GetString(GXW3StringID.Id_2002001); // 時間比率出力値
                m_tempMeasure.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                // The U device holds the word-sized monitor, setting and limit values. In this
                // constructor only the single-bit inputs and commands go to the X and Y devices.
                m_tempMeasure.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Addresses on the U device are word offsets. Their data type decides whether the
                // word is shown signed, unsigned or as bits, so changing the type changes how the
                // same raw word is displayed.
                m_tempMeasure.dAddress = 402;
                // ENG_UNIT_INPUTRANGE is paired with MIN_INC_INPUTRANGE on most percent-style
                // items here. The exception is m_TempRiseRange, which keeps the input-range unit
                // with a zero increment.
                m_tempMeasure.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE; //%
                m_tempMeasure.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;  
                // The measured value is read-only. The writable items in this constructor are the
                // targets, PID times, limits, alarm values, rise range and soak, AT settings, the
                // controlled parameter, overshoot strength and the Y commands.
                m_tempMeasure.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // Items shown as plain numbers set the combo dictionary to null. An item set this
                // way can take no Add call afterwards, because calling Add through a null
                // reference throws NullReferenceException.
                m_tempMeasure.Dictionary_ComboVal = null;
                // COMMON_DATA_FLG_FALSE marks the item as per-channel. In this constructor only
                // the move-mode and backup command and status items are flagged as common.
                m_tempMeasure.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // PROT_TYPE_MONITOR is used for numeric values and PROT_TYPE_IOSIGNAL for most
                // on/off items. m_ATMode and m_OverShootStrength are exceptions: they have combos
                // yet are charted as monitor values.
                m_tempMeasure.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // PROT_WAY_NORMAL is the default plot way. Only the sensitivity and AT bias, the
                // alarm values, the alarm dead zone and the temperature-rise range use a different
                // one.
                m_tempMeasure.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // szVariableName is the fixed identifier of the item, separate from the localized
                // szParamName. It should stay the same when the display label text changes.
                m_tempMeasure.szVariableName = "tempMeasure";

                m_targetVal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_targetVal.szParamName = stringTable.GetString(GXW3StringID.Id_2002002); // 昇温レート目標値
                m_targetVal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetVal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Word 430 holds the writable target, and m_targetvalMonitor reads word 406. They
                // are separate device words, configured independently, with different access.
                m_targetVal.dAddress = 430;
                m_targetVal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetVal.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // Read-write access marks the target as editable, unlike the measured value above,
                // which uses the same signed input-range format but is read-only.
                m_targetVal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_targetVal.Dictionary_ComboVal = null;
                m_targetVal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_targetVal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetVal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_targetVal.szVariableName = "targetVal";

                m_targetvalMonitor.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_targetvalMonitor.szParamName = stringTable.GetString(GXW3StringID.Id_2002003); // モニタ設定目標値
                m_targetvalMonitor.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetvalMonitor.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_targetvalMonitor.dAddress = 406;
                m_targetvalMonitor.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetvalMonitor.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // The monitored target keeps the signed, input-range-scaled format of m_targetVal.
                // So both words are displayed alike even though only one of them can be written.
                m_targetvalMonitor.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_targetvalMonitor.Dictionary_ComboVal = null;
                m_targetvalMonitor.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_targetvalMonitor.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetvalMonitor.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_targetvalMonitor.szVariableName = "targetvalMonitor";

                m_ProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ProportionalBand.szParamName = stringTable.GetString(GXW3StringID.Id_2002026); //未定義
                // This item is unsigned, while the neighbouring targets and limits are signed. A
                // raw value of 0xFFFF therefore displays as 65535 here rather than -1.
                m_ProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_ProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The target, proportional band, integration time and derivative time use
                // consecutive words 430 to 433. Shifting one of them without the others breaks
                // that block.
                m_ProportionalBand.dAddress = 431;
                m_ProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_ProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // The proportional band is writable, although it is declared with the private
                // monitor fields rather than among the settings.
                m_ProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ProportionalBand.Dictionary_ComboVal = null;
                m_ProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ProportionalBand.szVariableName = "ProportionalBand";

                m_IntegrationTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_IntegrationTime.szParamName = stringTable.GetString(GXW3StringID.Id_2002004); //積分時間
                // Integration and derivative times are unsigned words, so raw values span 0 to
                // 65535 rather than -32768 to 32767.
                m_IntegrationTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_IntegrationTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_IntegrationTime.dAddress = 432;
                // Both the integration and derivative times are in seconds with a minimum
                // increment of zero. So no input-range scaling applies, unlike the percent-style
                // items.
                m_IntegrationTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;//秒
                m_IntegrationTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_IntegrationTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_IntegrationTime.Dictionary_ComboVal = null;
                m_IntegrationTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_IntegrationTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_IntegrationTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_IntegrationTime.szVariableName = "IntegrationTime";

                m_DerivativeTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_DerivativeTime.szParamName = stringTable.GetString(GXW3StringID.Id_2002005); //微分時間
                m_DerivativeTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_DerivativeTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_DerivativeTime.dAddress = 433;
                m_DerivativeTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;//秒
                m_DerivativeTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_DerivativeTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_DerivativeTime.Dictionary_ComboVal = null;
                m_DerivativeTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_DerivativeTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_DerivativeTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_DerivativeTime.szVariableName = "DerivativeTime";

                m_AdjustSensitivity.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_AdjustSensitivity.szParamName = stringTable.GetString(GXW3StringID.Id_2002006); // 感度調整値
                m_AdjustSensitivity.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AdjustSensitivity.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Word 516 lies outside both the 430 to 437 block and the 511 to 514 limiter
                // block. The sensitivity adjustment does not move with either group.
                m_AdjustSensitivity.dAddress = 516;
                m_AdjustSensitivity.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AdjustSensitivity.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AdjustSensitivity.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AdjustSensitivity.Dictionary_ComboVal = null;
                m_AdjustSensitivity.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AdjustSensitivity.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // This uses the sensitivity-adjust plot style instead of the normal one. ATBias
                // shares the same style below, so changing the style for one should be checked
                // against the other.
                m_AdjustSensitivity.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;

                m_AdjustSensitivity.szVariableName = "AdjustSensitivity";

                m_ControlledParameter.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ControlledParameter.szParamName = stringTable.GetString(GXW3StringID.Id_2002032); // 制御パラメータ
                // This is an unsigned word with a combo, so the raw word value is what is looked
                // up as the combo key.
                m_ControlledParameter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_ControlledParameter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Word 505 sits just below the temperature-rise range at 506 and the soak time at
                // 507. The limiters follow at 511.
                m_ControlledParameter.dAddress = 505;
                // Every combo-backed item in this constructor pairs ENG_UNIT_NONE with
                // MIN_INC_ZERO, while every item that shows a plain number has a real unit.
                m_ControlledParameter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ControlledParameter.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ControlledParameter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Combo keys are the raw word values written to or read from the device. Each key
                // must be unique, because adding the same key twice to a Dictionary throws while
                // the constructor is running.
                m_ControlledParameter.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001001));
                m_ControlledParameter.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001002));
                // The keys run 0 to 2 only, so a raw word of 3 or more has no label in this combo.
                m_ControlledParameter.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.Id_2001003));
                // The controlled parameter is per channel. GetRegistDefaultDataList lays it out
                // over the two-channel list together with the other PID values.
                m_ControlledParameter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ControlledParameter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ControlledParameter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ControlledParameter.szVariableName = "ControlledParameter";

                m_TempCompileFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TempCompileFlag.szParamName = stringTable.GetString(GXW3StringID.Id_2002007); // 昇温コンパイルフラグ
                // This word sits at 43, apart from the 4xx/5xx block used by the other monitor
                // items. It is decoded bit by bit through DATATYPE_WORD_SEPALATE_BIT rather than
                // as a number.
                m_TempCompileFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_TempCompileFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempCompileFlag.dAddress = 43;
                m_TempCompileFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempCompileFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempCompileFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // Flag-like items share the label pair Id_2001004/Id_2001005 for the values 0 and
                // 1. Any value outside those keys has no label in the combo.
                m_TempCompileFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_TempCompileFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                m_TempCompileFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // Flag items with 0/1 combos are charted as IO signals rather than monitor traces.
                // That is why this word-based bit item uses PROT_TYPE_IOSIGNAL.
                m_TempCompileFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempCompileFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_TempCompileFlag.szVariableName = "TempCompileFlag";

                m_TransistorOpenFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TransistorOpenFlg.szParamName = stringTable.GetString(GXW3StringID.Id_2002071); //TRoffフラグ
                // These four transistor condition items use DATATYPE_WORD_SELECT_BIT, while
                // m_TempCompileFlag uses DATATYPE_WORD_SEPALATE_BIT. The two types are handled
                // apart, so copying a block between the groups needs the data type checked too.
                m_TransistorOpenFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_TransistorOpenFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Word 405 lies between the temperature-rise flag at 404 and the monitored target
                // at 406. It is read here through the select-bit data type rather than as a
                // number.
                m_TransistorOpenFlg.dAddress = 405;
                m_TransistorOpenFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TransistorOpenFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // All four transistor items are read-only and use the shared 0/1 label pair. None
                // of them can be written from the grid.
                m_TransistorOpenFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TransistorOpenFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_TransistorOpenFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                m_TransistorOpenFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TransistorOpenFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TransistorOpenFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_TransistorOpenFlg.szVariableName = "TransistorOpenFlg";

                m_TransistorOpenOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TransistorOpenOnDelay.szParamName = stringTable.GetString(GXW3StringID.Id_2002072);//TROFF OnDelay
                m_TransistorOpenOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_TransistorOpenOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The address 405.8 pairs with the whole-word flag at 405 above and uses the same
                // DATATYPE_WORD_SELECT_BIT type, so the fraction picks out part of word 405 rather
                // than naming another word. Keep this address in step with m_TransistorOpenFlg if
                // that address moves.
                m_TransistorOpenOnDelay.dAddress = 405.8;
                m_TransistorOpenOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TransistorOpenOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TransistorOpenOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TransistorOpenOnDelay.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_TransistorOpenOnDelay.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                m_TransistorOpenOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TransistorOpenOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TransistorOpenOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_TransistorOpenOnDelay.szVariableName = "TransistorOpenOnDelay";

                m_TransistorCloseFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TransistorCloseFlg.szParamName = stringTable.GetString(GXW3StringID.Id_2002073); //TRonフラグ
                m_TransistorCloseFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_TransistorCloseFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Word 410 is the close-side counterpart of word 405. Its delay item at 410.8 is
                // set up the same way as 405.8 on the open side.
                m_TransistorCloseFlg.dAddress = 410;
                m_TransistorCloseFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TransistorCloseFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // Like the open-side items, the close flag is read-only and carries the 0/1 combo.
                // Only its address, label and variable name differ from m_TransistorOpenFlg.
                m_TransistorCloseFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TransistorCloseFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_TransistorCloseFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                m_TransistorCloseFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TransistorCloseFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TransistorCloseFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_TransistorCloseFlg.szVariableName = "TransistorCloseFlg";

                m_TransistorCloseOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TransistorCloseOnDelay.szParamName = stringTable.GetString(GXW3StringID.Id_2002074);//TRon OnDelay
                m_TransistorCloseOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_TransistorCloseOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // As with 405.8, the .8 part addresses inside word 410, the word read whole by
                // m_TransistorCloseFlg. Both entries must move together, or the delay flag will be
                // read from an unrelated word.
                m_TransistorCloseOnDelay.dAddress = 410.8;
                m_TransistorCloseOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TransistorCloseOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TransistorCloseOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TransistorCloseOnDelay.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_TransistorCloseOnDelay.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                m_TransistorCloseOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TransistorCloseOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TransistorCloseOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_TransistorCloseOnDelay.szVariableName = "TransistorCloseOnDelay";

                #endregion モニタ

                #region 設定
                // 入力信号
                m_ATState.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                m_ATState.szParamName = stringTable.GetString(GXW3StringID.Id_2003008);//ATフラグ
                // Every X and Y item in this constructor uses DATATYPE_BIT with an integer
                // address. The word-based bit types appear only on U-device items.
                m_ATState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // The input signals are single bits on the X device, read-only, and plotted as IO
                // signals rather than as monitor traces.
                m_ATState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // ATState and m_AT_Status both read X4 but are configured differently. ATState has
                // a 0/1 combo and an IO-signal plot; m_AT_Status has a three-label combo and a
                // monitor plot.
                m_ATState.dAddress = 4;
                m_ATState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ATState.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_ATState.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                m_ATState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ATState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ATState.szVariableName = "ATState";

                m_AlarmFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                m_AlarmFlag.szParamName = stringTable.GetString(GXW3StringID.Id_2003009);//アラームフラグ
                m_AlarmFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AlarmFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // GetRegistDefaultDataList registers this X12 bit with the four-channel list,
                // unlike the two-channel setting rows registered after it.
                m_AlarmFlag.dAddress = 12;
                m_AlarmFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AlarmFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_AlarmFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_AlarmFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                m_AlarmFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AlarmFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_AlarmFlag.szVariableName = "AlarmFlag";

                // リミッタ
                m_UpperLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_UpperLimiter.szParamName = stringTable.GetString(GXW3StringID.Id_2002008); //操作量上限値
                m_UpperLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_UpperLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The upper and lower limits take words 511 and 512, and the rise and fall rates
                // take 513 and 514. All four are signed and use the input range.
                m_UpperLimiter.dAddress = 511;
                m_UpperLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_UpperLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // The limiters are writable settings, which is what separates them from the
                // read-only monitor items that share the same signed word format.
                m_UpperLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_UpperLimiter.Dictionary_ComboVal = null;
                m_UpperLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_UpperLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_UpperLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_UpperLimiter.szVariableName = "UpperLimiter";

                m_LowerLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_LowerLimiter.szParamName = stringTable.GetString(GXW3StringID.Id_2002009); //操作量下限値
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

                m_SetLimiter_Rise.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_SetLimiter_Rise.szParamName = stringTable.GetString(GXW3StringID.Id_2002010); //操作量変化率上昇値
                m_SetLimiter_Rise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Rise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Word 513 comes directly after the lower limit at 512, and the fall rate takes
                // 514.
                m_SetLimiter_Rise.dAddress = 513;
                m_SetLimiter_Rise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_SetLimiter_Rise.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_SetLimiter_Rise.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_SetLimiter_Rise.Dictionary_ComboVal = null;
                m_SetLimiter_Rise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SetLimiter_Rise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_SetLimiter_Rise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_SetLimiter_Rise.szVariableName = "SetLimiter_Rise";

                m_SetLimiter_Down.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_SetLimiter_Down.szParamName = stringTable.GetString(GXW3StringID.Id_2002011); //操作量変化率下降値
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

                // アラーム
                m_AlarmSetVal1.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal1.szParamName = stringTable.GetString(GXW3StringID.Id_2002012); //アラーム1設定値
                m_AlarmSetVal1.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal1.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Alarm 1 starts the 434 to 437 block. The alarm set values are numbered by one
                // word each, in the same order as their labels.
                m_AlarmSetVal1.dAddress = 434;
                m_AlarmSetVal1.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal1.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal1.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal1.Dictionary_ComboVal = null;
                m_AlarmSetVal1.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal1.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // PROT_WAY_ALARM is shared by all four alarm set values. The dead zone uses its
                // own PROT_WAY_ALARM_DEADZONE, and the delay count uses the normal way.
                m_AlarmSetVal1.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;

                m_AlarmSetVal1.szVariableName = "AlarmSetVal1";

                m_AlarmSetVal2.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal2.szParamName = stringTable.GetString(GXW3StringID.Id_2002013); //アラーム2設定値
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

                m_AlarmSetVal3.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal3.szParamName = stringTable.GetString(GXW3StringID.Id_2002014); //アラーム3設定値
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

                m_AlarmSetVal4.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal4.szParamName = stringTable.GetString(GXW3StringID.Id_2002015); //アラーム4設定値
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

                m_AlarmDeadZone.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmDeadZone.szParamName = stringTable.GetString(GXW3StringID.Id_2002016); //アラーム不感帯
                m_AlarmDeadZone.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDeadZone.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The dead zone and the delay count sit at 531 and 532, far from the 434 to 437
                // set values, while still belonging to the same alarm group.
                m_AlarmDeadZone.dAddress = 531;
                m_AlarmDeadZone.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmDeadZone.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmDeadZone.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmDeadZone.Dictionary_ComboVal = null;
                m_AlarmDeadZone.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmDeadZone.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // The dead zone keeps the input-range scaling of the set values but has its own
                // plot way, separate from PROT_WAY_ALARM.
                m_AlarmDeadZone.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;

                m_AlarmDeadZone.szVariableName = "AlarmDeadZone";

                m_AlarmDelayTimes.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmDelayTimes.szParamName = stringTable.GetString(GXW3StringID.Id_2002017); //アラーム遅延時間
                m_AlarmDelayTimes.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDelayTimes.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmDelayTimes.dAddress = 532;
                // The delay is counted in ENG_UNIT_TIMES with a zero increment. Its value is
                // therefore not scaled by the input range, unlike the rest of the alarm group.
                m_AlarmDelayTimes.engUnit = ENUM_ENG_UNIT.ENG_UNIT_TIMES;
                m_AlarmDelayTimes.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmDelayTimes.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmDelayTimes.Dictionary_ComboVal = null;
                m_AlarmDelayTimes.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmDelayTimes.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmDelayTimes.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_AlarmDelayTimes.szVariableName = "AlarmDelayTimes";

                // 昇温制御
                m_TempRiseRange.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseRange.szParamName = stringTable.GetString(GXW3StringID.Id_2002018); //昇温許容範囲
                m_TempRiseRange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseRange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Word 506 holds the temperature-rise range. The soak time follows at 507, and the
                // controlled parameter sits just below at 505.
                m_TempRiseRange.dAddress = 506;
                m_TempRiseRange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                // The temperature-rise range uses input-range units but a minimum increment of
                // zero. It is also plotted with the loop-disconnect dead-band style, which differs
                // from its group.
                m_TempRiseRange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseRange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseRange.Dictionary_ComboVal = null;
                m_TempRiseRange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseRange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseRange.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;

                m_TempRiseRange.szVariableName = "TempRiseRange";

                m_TempRiseSoak.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseSoak.szParamName = stringTable.GetString(GXW3StringID.Id_2002019); //昇温ソーク時間
                m_TempRiseSoak.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseSoak.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseSoak.dAddress = 507;
                // The soak time and the AT error time are in minutes, whereas the PID times are in
                // seconds.
                m_TempRiseSoak.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_TempRiseSoak.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseSoak.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseSoak.Dictionary_ComboVal = null;
                m_TempRiseSoak.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseSoak.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseSoak.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_TempRiseSoak.szVariableName = "TempRiseSoak";

                m_TempRiseFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseFlag.szParamName = stringTable.GetString(GXW3StringID.Id_2002020); //昇温フラグ
                // Although it is a 0/1 flag, this item is a whole unsigned word, not a bit item.
                // Only values 0 and 1 have combo labels.
                m_TempRiseFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_TempRiseFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Word 404 lies directly below the transistor word 405. Both are read-only monitor
                // words in the same U block.
                m_TempRiseFlag.dAddress = 404;
                m_TempRiseFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempRiseFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // The rise flag is read-only even though it is grouped with the writable rise
                // range and soak time.
                m_TempRiseFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempRiseFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_TempRiseFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                m_TempRiseFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // The rise flag is charted as an IO signal, like the other items that carry the
                // shared 0/1 label pair.
                m_TempRiseFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempRiseFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_TempRiseFlag.szVariableName = "TempRiseFlag";

                // AT制御
                m_ATBias.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATBias.szParamName = stringTable.GetString(GXW3StringID.Id_2002021); // ATバイアス
                m_ATBias.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATBias.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Word 546 holds the AT bias. The other AT items are at 543 (mode), 544 (error
                // time) and 547 (backup), so 545 is not used by this group.
                m_ATBias.dAddress = 546;
                m_ATBias.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_ATBias.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_ATBias.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATBias.Dictionary_ComboVal = null;
                m_ATBias.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATBias.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATBias.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;

                m_ATBias.szVariableName = "ATBias";

                m_ATMode.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATMode.szParamName = stringTable.GetString(GXW3StringID.Id_2002022); // ATモード
                m_ATMode.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATMode.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The AT mode is a signed word with a two-entry combo. Its labels come from a
                // different string pair than the 0/1 flag labels used elsewhere.
                m_ATMode.dAddress = 543;
                m_ATMode.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATMode.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATMode.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Keys 0 and 1 map to Id_2001006 and Id_2001007. A raw value other than 0 or 1 has
                // no label in this combo.
                m_ATMode.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001006));
                m_ATMode.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001007));
                m_ATMode.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATMode.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATMode.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ATMode.szVariableName = "ATMode";

                m_ATErrTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATErrTime.szParamName = stringTable.GetString(GXW3StringID.Id_2002023); // ATエラー時間
                m_ATErrTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATErrTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The AT error time is signed and counted in minutes with a zero increment, while
                // its neighbour the AT bias is input-range scaled.
                m_ATErrTime.dAddress = 544;
                m_ATErrTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_ATErrTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATErrTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATErrTime.Dictionary_ComboVal = null;
                m_ATErrTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATErrTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATErrTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ATErrTime.szVariableName = "ATErrTime";

                m_PIDATBackUp.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_PIDATBackUp.szParamName = stringTable.GetString(GXW3StringID.Id_2002024); // PIDパラメータAT値バックアップ
                m_PIDATBackUp.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_PIDATBackUp.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The AT backup setting is an unsigned, writable word that uses the shared 0/1
                // label pair.
                m_PIDATBackUp.dAddress = 547;
                m_PIDATBackUp.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDATBackUp.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDATBackUp.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDATBackUp.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_PIDATBackUp.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                m_PIDATBackUp.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // Although it is a writable setting word, this item is charted as an IO signal,
                // because it carries a 0/1 combo like the flag items.
                m_PIDATBackUp.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDATBackUp.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_PIDATBackUp.szVariableName = "PIDATBackUp";

                // オーバーシュート軽減制御
                m_OverShootStrength.category = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
                m_OverShootStrength.szParamName = stringTable.GetString(GXW3StringID.Id_2002025); // オーバーシュート軽減制御
                m_OverShootStrength.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_OverShootStrength.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Word 562 is the highest U address in this constructor. The overshoot setting
                // sits alone in its group.
                m_OverShootStrength.dAddress = 562;
                m_OverShootStrength.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_OverShootStrength.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_OverShootStrength.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // The overshoot-reduction setting accepts the combo keys 0 to 4. Each key is one
                // strength level, with a label taken in ascending string-ID order.
                m_OverShootStrength.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001008));
                m_OverShootStrength.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001009));
                m_OverShootStrength.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.Id_2001010));
                m_OverShootStrength.Dictionary_ComboVal.Add(3, stringTable.GetString(GXW3StringID.Id_2001011));
                m_OverShootStrength.Dictionary_ComboVal.Add(4, stringTable.GetString(GXW3StringID.Id_2001012));
                m_OverShootStrength.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OverShootStrength.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OverShootStrength.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_OverShootStrength.szVariableName = "OverShootStrength";
                #endregion 設定

                #region 制御命令
                // 制御モード
                m_MoveMode_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // The command items below come in Y/X pairs, and each command is read-write while
                // its X status is read-only.
                m_MoveMode_Order.szParamName = stringTable.GetString(GXW3StringID.Id_2003001);//移動命令
                m_MoveMode_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // Each command here sits on the Y device and its status on the X device at the
                // same number: 1 for move mode, 4 for AT and 8 for backup. Renumbering one side of
                // a pair without the other breaks the order-and-status pairing shown in the grid.
                m_MoveMode_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_MoveMode_Order.dAddress = 1;
                m_MoveMode_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-write access on this Y bit is what allows the grid to issue the command.
                // The matching X status entry is read-only.
                m_MoveMode_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // The command's labels use Id_2001022 and Id_2001023, a different pair from the
                // status labels below. The command and status rows therefore show different text
                // for the same 0 or 1.
                m_MoveMode_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001022));
                m_MoveMode_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001023));
                // Move mode and backup are flagged as common data, and their channel lists
                // CHList_MoveMode and CHList_BackUp hold only channel 0. So each of them produces
                // one row for the module, not one row per channel.
                m_MoveMode_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                // The command and status items stop at protWay. Unlike every monitor and setting
                // item above, they get no szVariableName assignment here.
                m_MoveMode_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_MoveMode_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_MoveMode_Status.szParamName = stringTable.GetString(GXW3StringID.Id_2003010);//移動状態
                m_MoveMode_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_MoveMode_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // This reads X1, which mirrors the Y1 command above. It is the half of the pair
                // that GetRegistDefaultDataList registers.
                m_MoveMode_Status.dAddress = 1;
                m_MoveMode_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_MoveMode_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // The move-mode status uses its own label pair, Id_2001013 and Id_2001014,
                // separate from both the command labels and the generic 0/1 labels.
                m_MoveMode_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001013));
                m_MoveMode_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001014));
                // The status shares the common flag with its command, matching the single-channel
                // CHList_MoveMode used for both.
                m_MoveMode_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_MoveMode_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // AT/PID
                m_AT_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AT_Order.szParamName = stringTable.GetString(GXW3StringID.Id_2003002);//AT命令
                m_AT_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // The AT command writes bit Y4, which pairs with the X4 status item below.
                m_AT_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                // Y4 is the AT command, and X4 is read both as m_AT_Status and as the ATState
                // input signal. Changing this number affects the meaning of both X4 entries.
                m_AT_Order.dAddress = 4;
                m_AT_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // The AT command is writable and per channel, and it uses the generic 0/1 labels
                // rather than a dedicated pair.
                m_AT_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AT_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_AT_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                // Per-channel flagging matches CHList_ATPID, which gives AT and PID command rows
                // for channels 0 and 1.
                m_AT_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AT_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AT_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_AT_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AT_Status.szParamName = stringTable.GetString(GXW3StringID.Id_2003011);//AT状態
                m_AT_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AT_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // X4 is the same bit that ATState reads in the input-signal group. Both entries
                // read it, each with its own labels and plot style.
                m_AT_Status.dAddress = 4;
                m_AT_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AT_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // The keys are not in string-ID order: 1 maps to Id_2001017 and 2 maps to
                // Id_2001016. Renumbering the keys to follow the IDs would swap the two displayed
                // labels.
                m_AT_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001015));
                m_AT_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001017));
                m_AT_Status.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.Id_2001016));
                m_AT_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // The AT status is charted as a monitor value, unlike the other X status bits
                // here, which are charted as IO signals.
                m_AT_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AT_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                
                m_PIDStop_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_PIDStop_Order.szParamName = stringTable.GetString(GXW3StringID.Id_2003003);//PID演算停止命令
                m_PIDStop_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // The PID stop command is a Y bit with no matching status item.
                // GetDefaultControlOrderList gives it its own row after the AT pair.
                m_PIDStop_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                // Y12 sits beside X12, which the alarm flag entry reads. Only the Y side belongs
                // to the PID stop command.
                m_PIDStop_Order.dAddress = 12;
                m_PIDStop_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDStop_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDStop_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDStop_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_PIDStop_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                // Per-channel, like the AT command, so it is laid out over CHList_ATPID rather
                // than the common single-channel list.
                m_PIDStop_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDStop_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDStop_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // バックアップ
                m_BackUp_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_BackUp_Order.szParamName = stringTable.GetString(GXW3StringID.Id_2003004);//バックアップ命令
                m_BackUp_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                // The backup command writes bit Y8, and its completion status reads X8 below.
                m_BackUp_Order.dAddress = 8;
                m_BackUp_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_BackUp_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_BackUp_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                // Backup is common data, like move mode, and both its command and its status use
                // the single-channel CHList_BackUp.
                m_BackUp_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_BackUp_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_BackUp_Status.szParamName = stringTable.GetString(GXW3StringID.Id_2003012);//バックアップ完了
                m_BackUp_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // X8 mirrors the Y8 command. This status is the only backup item that
                // GetRegistDefaultDataList registers.
                m_BackUp_Status.dAddress = 8;
                m_BackUp_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_BackUp_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.Id_2001004));
                m_BackUp_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.Id_2001005));
                // The completion status is common data and read-only, and it uses the generic 0/1
                // labels like the command.
                m_BackUp_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                #endregion 制御命令
            }
        }
   
        #region GetDefaultParamList

        /// <summary>
        /// Fills the default monitor grid with the temperature and target rows only. Each
        /// MakeGridData call appends rows in call order, so the order of the calls is the order of
        /// the rows.
        /// </summary>
        public override void GetDefaultParamList(ref List<Dictionary<int, State.Data>> defaultDataList)
        {
            int[] CHList = new int[] { 0, 1, 2, 3 };

            // モニタ
            CHList = CHList_TempMeasure;
            // The list is reassigned before each call, so every item uses its own channel set.
            // Here that is four channels for temperature and two for target.
            MakeGridData(ref defaultDataList, CHList, m_tempMeasure);
            // CHList_TargetVal was set to channels 0 and 1 by the constructor. Switching to it
            // here keeps the target rows from using the four-channel temperature list.
            CHList = CHList_TargetVal;
            // Because rows are appended in call order, all target rows come after all temperature
            // rows rather than being interleaved per channel.
            MakeGridData(ref defaultDataList, CHList, m_targetVal);
        }

        #endregion GetDefaultParamList


        #region GetDefaultControlOrderList

        /// <summary>
        /// Builds the control command grid, with each command followed directly by its status so
        /// that the pairs stay on adjacent rows.
        /// </summary>
        public override void GetDefaultControlOrderList(ref List<Dictionary<int, State.Data>> defaultDataList)
        {
            int[] CHList = new int[] { 0, 1, 2, 3 };

            // 制御モード
            CHList = CHList_MoveMode;
            // Move-mode command and status both use CHList_MoveMode, which holds channel 0 only,
            // so each adds rows for one channel.
            MakeGridData(ref defaultDataList, CHList, m_MoveMode_Order);
            // The status is added right after its command, so the pair stays on adjacent rows.
            MakeGridData(ref defaultDataList, CHList, m_MoveMode_Status);

            // AT/PID
            CHList = CHList_ATPID;
            // AT and PID commands are per channel and use the two-channel list. The move-mode and
            // backup commands use the single-channel common list.
            MakeGridData(ref defaultDataList, CHList, m_AT_Order);
            // The AT status follows the AT command over the same two channels.
            MakeGridData(ref defaultDataList, CHList, m_AT_Status);
            CHList = CHList_ATPID;
            // The PID stop command has no status item, so nothing is added after it before the
            // backup pair.
            MakeGridData(ref defaultDataList, CHList, m_PIDStop_Order);

            // Backup switches back to a single-channel list, matching its common-data flag.
            CHList = CHList_BackUp;
            MakeGridData(ref defaultDataList, CHList, m_BackUp_Order);
            // The backup status is the last row in this grid, after its command.
            MakeGridData(ref defaultDataList, CHList, m_BackUp_Status);
        }

        #endregion GetDefaultControlOrderList

        #region GetRegistDefaultDataList

        /// <summary>
        /// Builds the rows used for registration. The order matches the monitor, setting and
        /// command regions. Only the X status items are registered for move mode and backup, and
        /// none of the Y commands are.
        /// </summary>
        public override void GetRegistDefaultDataList(ref List<Dictionary<int, State.Data>> defaultDataList)
        {
            #region モニタ
            // モニタ
            MakeGridData(ref defaultDataList, CHList_Position_1, m_tempMeasure);
            // The target and everything after it up to m_ATState use the two-channel
            // CHList_Position_2, except m_TempCompileFlag.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_targetVal);
            // The monitored target at word 406 is registered right after the writable target at
            // 430, even though their addresses are far apart.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_targetvalMonitor);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_ProportionalBand);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_IntegrationTime);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_DerivativeTime);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_AdjustSensitivity);
            // The controlled parameter is registered with the PID values over two channels, before
            // the compile flag's four-channel rows.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_ControlledParameter);
            // The compile flag switches to CHList_Position_1 for this one call, and the transistor
            // items return to the two-channel list.
            MakeGridData(ref defaultDataList, CHList_Position_1, m_TempCompileFlag);
            // The transistor items are registered in open/close pair order, each flag followed
            // directly by its delay item in the same word.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_TransistorOpenFlg);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_TransistorOpenOnDelay);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_TransistorCloseFlg);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_TransistorCloseOnDelay);
            // ATState is registered among the monitor rows even though its definition sits in the
            // input-signal group. Moving this call changes its row position.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_ATState);
            #endregion

            #region 設定
            // 入力信号
            MakeGridData(ref defaultDataList, CHList_Position_1, m_AlarmFlag);

            // リミッタ
            MakeGridData(ref defaultDataList, CHList_Position_2, m_UpperLimiter);
            // The limiter rows follow the single alarm-flag row in the order upper, lower, rise,
            // fall, matching their words 511 to 514.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_LowerLimiter);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_SetLimiter_Rise);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_SetLimiter_Down);

            // アラーム
            MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmSetVal1);
            // The alarm set values are registered in numeric order, matching their consecutive
            // words 434 to 437.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmSetVal2);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmSetVal3);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmSetVal4);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmDeadZone);
            // The dead zone and delay rows close the alarm block, after all four set values.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_AlarmDelayTimes);

            // 昇温制御
            MakeGridData(ref defaultDataList, CHList_Position_2, m_TempRiseRange);
            // The soak time follows the rise range, and the read-only rise flag comes last in this
            // block.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_TempRiseSoak);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_TempRiseFlag);

            // AT制御
            MakeGridData(ref defaultDataList, CHList_Position_2, m_ATBias);
            // The AT rows follow declaration order (bias, mode, error time, backup), not address
            // order.
            MakeGridData(ref defaultDataList, CHList_Position_2, m_ATMode);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_ATErrTime);
            MakeGridData(ref defaultDataList, CHList_Position_2, m_PIDATBackUp);

            // オーバーシュート軽減制御
            MakeGridData(ref defaultDataList, CHList_Position_2, m_OverShootStrength);
            #endregion

            #region 制御命令
            // 制御モード
            MakeGridData(ref defaultDataList, CHList_MoveMode, m_MoveMode_Status);

            // バックアップ
            MakeGridData(ref defaultDataList, CHList_BackUp, m_BackUp_Status);
            #endregion

        }
        #endregion GetRegistDefaultDataList


        #region メンバ変数詳細定義

        #region モニタ

        #region 制御値
        // 比例帯
        public class ProportionalBand : State.Data
        {
            /// <summary>
            /// The nested item types carry no state of their own beyond State.Data. They exist so
            /// that each item has a distinct type, declared at the top of the class.
            /// </summary>
            public ProportionalBand()
                : base()
            {
            }

        }
        #endregion 制御値

        #region 状態

        // 手動リセット
        public class ManualReset : State.Data
        {
            /// <summary>
            /// Calls State.Data's parameterless constructor. Any field values for an instance of
            /// this type would come only from code outside this class, such as PositionState's
            /// constructor.
            /// </summary>
            public ManualReset()
                : base()
            {
            }

        }

        // 制御周期
        public class ControlCycle : State.Data
        {
            /// <summary>
            /// Like ManualReset, this type adds no members to State.Data and only forwards to the
            /// base constructor.
            /// </summary>
            public ControlCycle()
                : base()
            {
            }

        }
        #endregion 状態

        #region トランジスタ条件

        //トランジスタOFF条件
        public class TransistorOpenFlg : State.Data
        {
            /// <summary>
            /// The PositionState constructor sets this instance to the whole word 405 with the
            /// select-bit data type.
            /// </summary>
            public TransistorOpenFlg()
                : base()
            {
            }

        }

        //トランジスタOFFディレィ条件
        public class TransistorOpenOnDelay : State.Data
        {
            /// <summary>
            /// The PositionState constructor sets this instance to address 405.8, inside the word
            /// used by TransistorOpenFlg.
            /// </summary>
            public TransistorOpenOnDelay()
                : base()
            {
            }

        }

        //トランジスタON条件
        public class TransistorCloseFlg : State.Data
        {
            /// <summary>
            /// The PositionState constructor sets this instance to word 410, the close-side
            /// counterpart of TransistorOpenFlg.
            /// </summary>
            public TransistorCloseFlg()
                : base()
            {
            }

        }

        //トランジスタONディレィ条件
        public class TransistorCloseOnDelay : State.Data
        {
            /// <summary>
            /// The PositionState constructor sets this instance to address 410.8, inside the word
            /// used by TransistorCloseFlg.
            /// </summary>
            public TransistorCloseOnDelay()
                : base()
            {
            }

        }
        #endregion トランジスタ条件

        #endregion モニタ

        #endregion メンバ変数詳細定義
    }
}
