/*
 * Builds the settings and monitor entries that one normal-mode control object exposes, then hands
 * them to the inherited MakeGridData in three different selections. The constructor fills every
 * entry field with a category, display name, data type, device type, address, unit, step, access,
 * choice labels, common flag, chart type, plot way and variable name. GetDefaultParamList,
 * GetDefaultControlOrderList and GetRegistDefaultDataList read those fields later, so the
 * constructor must finish before any of them runs. Each call pairs one entry with a channel list,
 * and that pairing decides whether the entry gets one channel or four.
 */
using System.Collections.Generic;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// Passes CONTROL_MODE_NORMAL to State and adds 62 entry fields, all of which the constructor
    /// configures. Fields typed State.X use entry types declared in State. Fields typed
    /// NormalState_Q.X use the empty nested subclasses at the end of this class. Some of those
    /// nested-type fields are private, so other classes cannot read them by name; their values
    /// leave the class only through the lists the three overrides fill.
    /// </summary>
    class NormalState_Q : State
    {

        /// <summary>
        /// Every entry is created at its declaration, so each field is non-null before the
        /// constructor body runs and sets its properties. This entry is the read-only measured
        /// value at U address 9, and it is one of only two that GetDefaultParamList emits.
        /// </summary>
        public State.TempMeasure m_tempMeasure = new State.TempMeasure();

        /// <summary>
        /// Read-write target value at U address 34. It is the other entry GetDefaultParamList
        /// emits, and it uses its own channel list CHList_TargetVal for that call.
        /// </summary>
        public State.TargetVal m_targetVal = new State.TargetVal();

        /// <summary>
        /// Read-only copy of the target value at U address 25. Unlike m_targetVal it appears only
        /// in the registry list.
        /// </summary>
        public State.TargetValMonitor m_targetvalMonitor = new State.TargetValMonitor();

        /// <summary>
        /// Private, like the other NormalState_Q-typed entries declared without public. It reaches
        /// callers through GetRegistDefaultDataList, the only override that passes it on.
        /// </summary>
        private NormalState_Q.ProportionalBand m_ProportionalBand = new NormalState_Q.ProportionalBand();

        public State.IntegrationTime m_IntegrationTime = new State.IntegrationTime();

        public State.DerivativeTime m_DerivativeTime = new State.DerivativeTime();

        /// <summary>
        /// Private read-only percent value at U address 13. Its only writable percent neighbour
        /// among the control parameters is m_ManOutput.
        /// </summary>
        private NormalState_Q.OperationAmount m_OperationAmount = new NormalState_Q.OperationAmount();

        private NormalState_Q.ManOutput m_ManOutput = new NormalState_Q.ManOutput();

        public State.AdjustSensitivity m_AdjustSensitivity = new State.AdjustSensitivity();

        private NormalState_Q.ManualReset m_ManualReset = new NormalState_Q.ManualReset();

        private NormalState_Q.ControlCycle m_ControlCycle = new NormalState_Q.ControlCycle();

        public State.ControlledParameter m_ControlledParameter = new State.ControlledParameter();

        public State.TempCompileFlag m_TempCompileFlag = new State.TempCompileFlag();

        /// <summary>
        /// Private, yet used by two overrides: the control-order list and the registry both pass it
        /// with all four channels.
        /// </summary>
        private NormalState_Q.ManModeFlg m_ManModeFlg = new NormalState_Q.ManModeFlg();

        private NormalState_Q.TransistorFlg m_TransistorFlg = new NormalState_Q.TransistorFlg();

        private NormalState_Q.TransistorOnDelay m_TransistorOnDelay = new NormalState_Q.TransistorOnDelay();

        /// <summary>
        /// Device X address 4, the same device and address that m_AT_Status is given. The two are
        /// configured independently and go to different lists.
        /// </summary>
        public State.ATState m_ATState = new State.ATState();

        public State.AlarmFlag m_AlarmFlag = new State.AlarmFlag();

        /// <summary>
        /// Public even though its type is a nested class here. Together with the lower and change
        /// limiters below, it sits at consecutive U addresses 42, 43 and 44.
        /// </summary>
        public NormalState_Q.UpperOutputLimiter m_UpperOutputLimiter = new NormalState_Q.UpperOutputLimiter();

        public NormalState_Q.LowerOutputLimiter m_LowerOutputLimiter = new NormalState_Q.LowerOutputLimiter();

        public NormalState_Q.OutChangeLimiter m_OutChangeLimiter = new NormalState_Q.OutChangeLimiter();

        public State.UpperLimiter m_UpperLimiter = new State.UpperLimiter();

        public State.LowerLimiter m_LowerLimiter = new State.LowerLimiter();

        public State.SetLimiter_Rise m_SetLimiter_Rise = new State.SetLimiter_Rise();

        public State.SetLimiter_Down m_SetLimiter_Down = new State.SetLimiter_Down();

        public State.AlarmSetVal1 m_AlarmSetVal1 = new State.AlarmSetVal1();

        public State.AlarmSetVal2 m_AlarmSetVal2 = new State.AlarmSetVal2();

        public State.AlarmSetVal3 m_AlarmSetVal3 = new State.AlarmSetVal3();

        public State.AlarmSetVal4 m_AlarmSetVal4 = new State.AlarmSetVal4();

        public State.AlarmDeadZone m_AlarmDeadZone = new State.AlarmDeadZone();

        public State.AlarmDelayTimes m_AlarmDelayTimes = new State.AlarmDelayTimes();

        /// <summary>
        /// The two loop-disconnect entries are the only members of the PARAM_GROUP_ROOP_DIRECT
        /// category.
        /// </summary>
        public NormalState_Q.LoopDisconnectTime m_LoopDisconnectTime = new NormalState_Q.LoopDisconnectTime();

        public NormalState_Q.LoopDisconnectDeadBand m_LoopDisconnectDeadBand = new NormalState_Q.LoopDisconnectDeadBand();

        public State.TempRiseRange m_TempRiseRange = new State.TempRiseRange();

        public State.TempRiseSoak m_TempRiseSoak = new State.TempRiseSoak();

        public State.TempRiseFlag m_TempRiseFlag = new State.TempRiseFlag();

        /// <summary>
        /// The only entry placed in PARAM_GROUP_RISE_TEMP_SAME.
        /// </summary>
        public NormalState_Q.SimultaneousRise m_SimultaneousRise = new NormalState_Q.SimultaneousRise();

        public State.ATBias m_ATBias = new State.ATBias();

        public State.ATMode m_ATMode = new State.ATMode();

        public State.ATErrTime m_ATErrTime = new State.ATErrTime();

        public State.PIDATBackUp m_PIDATBackUp = new State.PIDATBackUp();

        public NormalState_Q.ATRoopDisconect m_ATRoopDisconect = new NormalState_Q.ATRoopDisconect();

        public NormalState_Q.NoiseJudgePosition m_NoiseJudgePosition = new NormalState_Q.NoiseJudgePosition();

        public NormalState_Q.TargetValReturnTurn m_TargetValReturnTurn = new NormalState_Q.TargetValReturnTurn();

        /// <summary>
        /// Start of the feed-forward entries. Their addresses range from U 1046 to U 1462, and only
        /// m_FeedForwardSignal and m_FeedForwardState go to the control-order list.
        /// </summary>
        public NormalState_Q.FeedForward m_FeedForward = new NormalState_Q.FeedForward();

        public NormalState_Q.FeedForwardTurning m_FeedForwardTurning = new NormalState_Q.FeedForwardTurning();

        public NormalState_Q.FeedForwardChangeFlg m_FeedForwardChangeFlg = new NormalState_Q.FeedForwardChangeFlg();

        public NormalState_Q.FeedForwardTurningState m_FeedForwardTurningState = new NormalState_Q.FeedForwardTurningState();

        public NormalState_Q.FeedForwardTurningErrFlg m_FeedForwardTurningErrFlg = new NormalState_Q.FeedForwardTurningErrFlg();

        public NormalState_Q.FeedForwardReadyFlg m_FeedForwardReadyFlg = new NormalState_Q.FeedForwardReadyFlg();

        public NormalState_Q.FeedForwardForceReadyFlg m_FeedForwardForceReadyFlg = new NormalState_Q.FeedForwardForceReadyFlg();

        public State.OverShootStrength m_OverShootStrength = new State.OverShootStrength();

        /// <summary>
        /// Command entries named *_Order all live on device Y with read-write access. None of them
        /// is passed to GetRegistDefaultDataList.
        /// </summary>
        public State.MoveMode_Order m_MoveMode_Order = new State.MoveMode_Order();

        public State.MoveMode_Status m_MoveMode_Status = new State.MoveMode_Status();

        public State.AT_Order m_AT_Order = new State.AT_Order();

        public State.AT_Status m_AT_Status = new State.AT_Status();

        public State.PIDStop_Order m_PIDStop_Order = new State.PIDStop_Order();

        public State.BackUp_Order m_BackUp_Order = new State.BackUp_Order();

        public State.BackUp_Status m_BackUp_Status = new State.BackUp_Status();

        /// <summary>
        /// Writable signed word that is sent only through the control-order list, unlike
        /// m_FeedForwardState, which also reaches the registry.
        /// </summary>
        public State.FeedForwardSignal m_FeedForwardSignal = new State.FeedForwardSignal();

        public State.FeedForwardState m_FeedForwardState = new State.FeedForwardState();

        /// <summary>
        /// Configured as a control-order entry, yet it is passed by both the control-order list and
        /// the registry with all four channels.
        /// </summary>
        public State.AutoManChange m_AutoManChange = new State.AutoManChange();


        /// <summary>
        /// Sends CONTROL_MODE_NORMAL to State and then fills every entry. iCH is stored as given,
        /// with no range check. If GetString or an Add call throws partway, construction fails and
        /// no half-filled object reaches the caller. The entries are configured in a different
        /// order from their field declarations: the eleven control-order entries come first, which
        /// matches the order GetDefaultControlOrderList later emits them.
        /// </summary>
        public NormalState_Q( int iCH ) : base( ENUM_CONTROL_MODE_KIND.CONTROL_MODE_NORMAL )
        {
            // The string table is created with this instance and disposed when the using block
            // ends, whether the constructor returns or throws. Every display name and choice label
            // must therefore be looked up inside this block.
            using ( var stringTable = StringTable.CreateStringTable(this) )
            {
                // Nothing later in this constructor reads m_iCH. It is written before the channel
                // lists only by position.
                this.m_iCH = iCH;
               
                // Measured value and target value each get channels 0 through 3.
                // GetDefaultParamList reads these two arrays directly, so they are shared with
                // every caller of that method rather than copied.
                this.CHList_TempMeasure = new int[] { 0, 1, 2, 3 };
                this.CHList_TargetVal = new int[] { 0, 1, 2, 3 };
                // Move mode and backup hold only channel 0. For example,
                // GetDefaultControlOrderList passes {0} with MoveMode_Order but {0,1,2,3} with
                // AT_Order, so the first entry is given one channel and the second four.
                this.CHList_MoveMode = new int[] { 0 };
                this.CHList_BackUp = new int[] { 0 };                
              
                #region m_MoveMode_Order

                // Write-side bit at device Y address 1. Its status partner is m_MoveMode_Status at
                // device X address 1, read-only. The two use different label string IDs for keys 0
                // and 1, so command and state can read differently.
                m_MoveMode_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;

                m_MoveMode_Order.szParamName = stringTable.GetString(GXW3StringID.ID_2003001);

                m_MoveMode_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;

                m_MoveMode_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;

                m_MoveMode_Order.dAddress = 1;

                m_MoveMode_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_MoveMode_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_MoveMode_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                // Labels are keyed by the raw value: 0 and 1 here. A field with no labels instead
                // has Dictionary_ComboVal set to null further down.
                m_MoveMode_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001022));
                m_MoveMode_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001023));

                // Flagged common. Every entry with COMMON_DATA_FLG_TRUE in this class is passed to
                // MakeGridData with CHList_MoveMode, CHList_BackUp or CHList_Common, never the
                // four-channel array; that covers eight entries in total.
                m_MoveMode_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;

                m_MoveMode_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_MoveMode_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_MoveMode_Order.szVariableName = "MoveMode_Order";

                #endregion

                #region m_MoveMode_Status

                // Read-only partner of MoveMode_Order at device X address 1, also flagged common.
                // It is the one move-mode entry that appears in both the control-order list and
                // the registry, each time with CHList_MoveMode.
                m_MoveMode_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;

                m_MoveMode_Status.szParamName = stringTable.GetString(GXW3StringID.ID_2003010);

                m_MoveMode_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;

                m_MoveMode_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;

                m_MoveMode_Status.dAddress = 1;

                m_MoveMode_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_MoveMode_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_MoveMode_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_MoveMode_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001013));
                m_MoveMode_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001014));

                m_MoveMode_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;

                m_MoveMode_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_MoveMode_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_MoveMode_Status.szVariableName = "MoveMode_Status";

                #endregion

                #region m_AT_Order

                // Device Y address 4, read-write and not flagged common. It goes out with all four
                // channels, only in the control-order list.
                m_AT_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;

                m_AT_Order.szParamName = stringTable.GetString(GXW3StringID.ID_2003002);

                m_AT_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;

                m_AT_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;

                m_AT_Order.dAddress = 4;

                m_AT_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_AT_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_AT_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_AT_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_AT_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_AT_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_AT_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_AT_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_AT_Order.szVariableName = "AT_Order";

                #endregion

                #region m_AT_Status

                // Read-only bit at device X address 4. It has three labels keyed 0, 1 and 2, and
                // their string IDs are not in key order: key 1 takes ID_2001017 and key 2 takes
                // ID_2001016. Lookups go by key, so reordering the IDs would swap the displayed
                // text.
                m_AT_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;

                m_AT_Status.szParamName = stringTable.GetString(GXW3StringID.ID_2003011);

                m_AT_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;

                m_AT_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;

                m_AT_Status.dAddress = 4;

                m_AT_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_AT_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_AT_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_AT_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001015));
                m_AT_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001017));
                m_AT_Status.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.ID_2001016));

                m_AT_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                // The only device-X entry charted as a monitor. MoveMode_Status, BackUp_Status,
                // ATState and AlarmFlag all use the I/O-signal chart type.
                m_AT_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_AT_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_AT_Status.szVariableName = "AT_Status";

                #endregion

                #region m_PIDStop_Order

                // Device Y address 12, read-write, four channels in the control-order list. Device
                // X address 12 is given to m_AlarmFlag, not to a PIDStop status entry.
                m_PIDStop_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;

                m_PIDStop_Order.szParamName = stringTable.GetString(GXW3StringID.ID_2003003);

                m_PIDStop_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;

                m_PIDStop_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;

                m_PIDStop_Order.dAddress = 12;

                m_PIDStop_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_PIDStop_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_PIDStop_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                // The ID_2001004/ID_2001005 pair supplies the 0/1 labels for most two-state
                // entries in this class. Changing those strings changes every such entry at once.
                m_PIDStop_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_PIDStop_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_PIDStop_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_PIDStop_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_PIDStop_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_PIDStop_Order.szVariableName = "PIDStop_Order";

                #endregion

                #region m_BackUp_Order

                // Device Y address 8, read-write and flagged common. It is sent with
                // CHList_BackUp, so only channel 0, and only in the control-order list.
                m_BackUp_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;

                m_BackUp_Order.szParamName = stringTable.GetString(GXW3StringID.ID_2003004);

                m_BackUp_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;

                m_BackUp_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;

                m_BackUp_Order.dAddress = 8;

                m_BackUp_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_BackUp_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_BackUp_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_BackUp_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_BackUp_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_BackUp_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;

                m_BackUp_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_BackUp_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_BackUp_Order.szVariableName = "BackUp_Order";

                #endregion

                #region m_BackUp_Status

                // Read-only partner of BackUp_Order at device X address 8. Besides
                // MoveMode_Status, it is the only entry of an order/status pair that the registry
                // includes.
                m_BackUp_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;

                m_BackUp_Status.szParamName = stringTable.GetString(GXW3StringID.ID_2003012);

                m_BackUp_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;

                m_BackUp_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;

                m_BackUp_Status.dAddress = 8;

                m_BackUp_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_BackUp_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_BackUp_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_BackUp_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_BackUp_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_BackUp_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;

                m_BackUp_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_BackUp_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_BackUp_Status.szVariableName = "BackUp_Status";

                #endregion

                #region m_FeedForwardSignal

                // Signed word at U address 1046 that still has 0/1 labels and the I/O-signal chart
                // type. It is read-write and appears only in the control-order list.
                m_FeedForwardSignal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;

                m_FeedForwardSignal.szParamName = stringTable.GetString(GXW3StringID.ID_2003006);

                m_FeedForwardSignal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_FeedForwardSignal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_FeedForwardSignal.dAddress = 1046;

                m_FeedForwardSignal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_FeedForwardSignal.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_FeedForwardSignal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_FeedForwardSignal.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardSignal.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_FeedForwardSignal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_FeedForwardSignal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_FeedForwardSignal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_FeedForwardSignal.szVariableName = "FeedForwardSignal";

                #endregion

                #region m_FeedForwardState

                // Read-only signed word at U address 1450. It is sent in both the control-order
                // list and the registry, both times with four channels.
                m_FeedForwardState.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;

                m_FeedForwardState.szParamName = stringTable.GetString(GXW3StringID.ID_2003014);

                m_FeedForwardState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_FeedForwardState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_FeedForwardState.dAddress = 1450;

                m_FeedForwardState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_FeedForwardState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_FeedForwardState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_FeedForwardState.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardState.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_FeedForwardState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_FeedForwardState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_FeedForwardState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_FeedForwardState.szVariableName = "FeedForwardState";

                #endregion

                #region m_AutoManChange

                // Read-write signed word at U address 50. The next address, U 51, is given to
                // m_ManOutput.
                m_AutoManChange.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;

                m_AutoManChange.szParamName = stringTable.GetString(GXW3StringID.ID_2003007);

                m_AutoManChange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_AutoManChange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_AutoManChange.dAddress = 50;

                m_AutoManChange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_AutoManChange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_AutoManChange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_AutoManChange.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001020));
                m_AutoManChange.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001021));

                m_AutoManChange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_AutoManChange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_AutoManChange.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_AutoManChange.szVariableName = "AutoManChange";

                #endregion

                #region m_ManModeFlg

                // Read-only word at U address 30 with the separate-bit data type. It is one of
                // three such entries, with TempCompileFlag and ATRoopDisconect. Its category is
                // control order, even though it cannot be written.
                m_ManModeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;

                m_ManModeFlg.szParamName = stringTable.GetString(GXW3StringID.ID_2002031);

                m_ManModeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;

                m_ManModeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_ManModeFlg.dAddress = 30;

                m_ManModeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_ManModeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_ManModeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_ManModeFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_ManModeFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_ManModeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_ManModeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_ManModeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ManModeFlg.szVariableName = "ManModeFlg";


                #endregion

                #region m_AlarmDeadZone

                // First of the four entries registered with the inherited CHList_Common:
                // AlarmDeadZone, AlarmDelayTimes, TempRiseRange and TempRiseSoak. All four are
                // flagged common and read-write.
                m_AlarmDeadZone.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;

                m_AlarmDeadZone.szParamName = stringTable.GetString(GXW3StringID.ID_2002016);

                m_AlarmDeadZone.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_AlarmDeadZone.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_AlarmDeadZone.dAddress = 164;

                m_AlarmDeadZone.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;

                m_AlarmDeadZone.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;

                m_AlarmDeadZone.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                // Setting null replaces the collection the field held at creation. Code reading
                // Dictionary_ComboVal has to treat null as "no labels" for this and every other
                // numeric entry configured this way.
                m_AlarmDeadZone.Dictionary_ComboVal = null;

                m_AlarmDeadZone.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;

                m_AlarmDeadZone.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                // The only entry with PROT_WAY_ALARM_DEADZONE. The four alarm set values use
                // PROT_WAY_ALARM instead.
                m_AlarmDeadZone.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;

                m_AlarmDeadZone.szVariableName = "AlarmDeadZone";


                #endregion

                #region m_AlarmDelayTimes

                // U address 165, counted in the TIMES unit with step MIN_INC_ZERO. It sits in the
                // alarm group but keeps the normal plot way.
                m_AlarmDelayTimes.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;

                m_AlarmDelayTimes.szParamName = stringTable.GetString(GXW3StringID.ID_2002017);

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

                #region m_TempRiseRange

                // U address 167 in the rise-temperature group, unitless, with step MIN_INC_ZERO.
                // Its plot way is PROT_WAY_ROOP_DISCONNECT_DEAD_BAND, the same as
                // m_LoopDisconnectDeadBand, so whatever that way selects applies to both.
                m_TempRiseRange.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;

                m_TempRiseRange.szParamName = stringTable.GetString(GXW3StringID.ID_2002018);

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


                #endregion

                #region m_TempRiseSoak

                // U address 168 in minutes. The registry emits it before TempRiseRange, the
                // reverse of the order these two are configured here.
                m_TempRiseSoak.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;

                m_TempRiseSoak.szParamName = stringTable.GetString(GXW3StringID.ID_2002019);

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

                #region m_tempMeasure

                // Read-only signed word at U address 9 in input-range units, in the
                // control-parameter group. No labels and the monitor chart type mark it as a plain
                // number.
                m_tempMeasure.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_tempMeasure.szParamName = stringTable.GetString(GXW3StringID.ID_2002001);

                m_tempMeasure.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_tempMeasure.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_tempMeasure.dAddress = 9;

                // Every input-range entry here pairs with MIN_INC_INPUTRANGE, and every percent
                // entry pairs with MIN_INC_FIRST_PLACE. Seconds, minutes, times and unitless
                // entries all use MIN_INC_ZERO. New entries should keep the unit and step
                // together.
                m_tempMeasure.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;

                m_tempMeasure.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;

                m_tempMeasure.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_tempMeasure.Dictionary_ComboVal = null;

                m_tempMeasure.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_tempMeasure.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_tempMeasure.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_tempMeasure.szVariableName = "tempMeasure";


                #endregion

                #region m_targetVal

                // Read-write at U address 34. Of the two target-value entries, only this one can
                // be written; the monitor copy at U 25 is read-only.
                m_targetVal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_targetVal.szParamName = stringTable.GetString(GXW3StringID.ID_2002002);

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


                #endregion

                #region m_targetvalMonitor

                // Read-only at U address 25 in input-range units. It appears in the registry with
                // four channels and in no other list.
                m_targetvalMonitor.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_targetvalMonitor.szParamName = stringTable.GetString(GXW3StringID.ID_2002003);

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


                #endregion

                #region m_ProportionalBand

                // First of three unsigned words at consecutive U addresses 35, 36 and 37, followed
                // by IntegrationTime and DerivativeTime. Only this one is in percent with step
                // MIN_INC_FIRST_PLACE; the other two are in seconds.
                m_ProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_ProportionalBand.szParamName = stringTable.GetString(GXW3StringID.ID_2002026);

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


                #endregion

                #region m_IntegrationTime

                // Unsigned seconds at U address 36, read-write. It matches DerivativeTime in every
                // setting except name, address and variable name.
                m_IntegrationTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_IntegrationTime.szParamName = stringTable.GetString(GXW3StringID.ID_2002004);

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


                #endregion

                #region m_DerivativeTime

                // Unsigned seconds at U address 37. It is the last of the three consecutive
                // addresses that begin with the proportional band.
                m_DerivativeTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_DerivativeTime.szParamName = stringTable.GetString(GXW3StringID.ID_2002005);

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


                #endregion

                #region m_OperationAmount

                // Read-only signed percent at U address 13. It is one of only three read-only
                // control parameters that carry a number rather than labels, with tempMeasure and
                // targetvalMonitor.
                m_OperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_OperationAmount.szParamName = stringTable.GetString(GXW3StringID.ID_2002027);

                m_OperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_OperationAmount.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_OperationAmount.dAddress = 13;

                m_OperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;

                m_OperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;

                m_OperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_OperationAmount.Dictionary_ComboVal = null;

                m_OperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_OperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_OperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_OperationAmount.szVariableName = "OperationAmount";


                #endregion

                #region m_ManOutput

                // Read-write signed percent at U address 51, next to AutoManChange at U 50.
                m_ManOutput.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_ManOutput.szParamName = stringTable.GetString(GXW3StringID.ID_2002028);

                m_ManOutput.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_ManOutput.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_ManOutput.dAddress = 51;

                m_ManOutput.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;

                m_ManOutput.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;

                m_ManOutput.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_ManOutput.Dictionary_ComboVal = null;

                m_ManOutput.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_ManOutput.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_ManOutput.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ManOutput.szVariableName = "ManOutput";


                #endregion

                #region m_AdjustSensitivity

                // Signed percent at U address 78. PROT_WAY_ADJUST_SENSITIVITY is shared only with
                // m_ATBias, although that entry is in input-range units rather than percent.
                m_AdjustSensitivity.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_AdjustSensitivity.szParamName = stringTable.GetString(GXW3StringID.ID_2002006);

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


                #endregion

                #region m_ManualReset

                // Signed percent at U address 724, read-write. Its configuration matches ManOutput
                // except for name, address and variable name.
                m_ManualReset.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_ManualReset.szParamName = stringTable.GetString(GXW3StringID.ID_2002029);

                m_ManualReset.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_ManualReset.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_ManualReset.dAddress = 724;

                m_ManualReset.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;

                m_ManualReset.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;

                m_ManualReset.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_ManualReset.Dictionary_ComboVal = null;

                m_ManualReset.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_ManualReset.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_ManualReset.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ManualReset.szVariableName = "ManualReset";


                #endregion

                #region m_ControlCycle

                // Signed seconds at U address 47, read-write, with step MIN_INC_ZERO.
                m_ControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_ControlCycle.szParamName = stringTable.GetString(GXW3StringID.ID_2002030);

                m_ControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_ControlCycle.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_ControlCycle.dAddress = 47;

                m_ControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;

                m_ControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_ControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_ControlCycle.Dictionary_ComboVal = null;

                m_ControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_ControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_ControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ControlCycle.szVariableName = "ControlCycle";


                #endregion

                #region m_ControlledParameter

                // Unsigned word at U address 49 with three labels keyed 0, 1 and 2. It is charted
                // as a monitor even though it is shown through labels.
                m_ControlledParameter.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_ControlledParameter.szParamName = stringTable.GetString(GXW3StringID.ID_2002032);

                m_ControlledParameter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;

                m_ControlledParameter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_ControlledParameter.dAddress = 49;

                m_ControlledParameter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_ControlledParameter.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_ControlledParameter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_ControlledParameter.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001001));
                m_ControlledParameter.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001002));
                m_ControlledParameter.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.ID_2001003));

                m_ControlledParameter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_ControlledParameter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_ControlledParameter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ControlledParameter.szVariableName = "ControlledParameter";

                #endregion

                #region m_TempCompileFlag

                // Read-only separate-bit word at U address 786, with 0/1 labels and the I/O-signal
                // chart type.
                m_TempCompileFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_TempCompileFlag.szParamName = stringTable.GetString(GXW3StringID.ID_2002007);

                m_TempCompileFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;

                m_TempCompileFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_TempCompileFlag.dAddress = 786;

                m_TempCompileFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_TempCompileFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_TempCompileFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_TempCompileFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_TempCompileFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_TempCompileFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_TempCompileFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_TempCompileFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_TempCompileFlag.szVariableName = "TempCompileFlag";

                #endregion

                #region m_TransistorFlg

                // Select-bit entries come in groups that share an integer address. TransistorFlg
                // at 21 and TransistorOnDelay at 21.8 share 21, and the three feed-forward flags
                // at 1454, 1454.1 and 1454.8 share 1454. The fractional part is what keeps each
                // entry distinct.
                m_TransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_TransistorFlg.szParamName = stringTable.GetString(GXW3StringID.ID_2002043);

                m_TransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;

                m_TransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_TransistorFlg.dAddress = 21;

                m_TransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_TransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_TransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_TransistorFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_TransistorFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_TransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_TransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_TransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_TransistorFlg.szVariableName = "TransistorFlg";


                #endregion

                #region m_TransistorOnDelay

                m_TransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;

                m_TransistorOnDelay.szParamName = stringTable.GetString(GXW3StringID.ID_2002044);

                m_TransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;

                m_TransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                // A fractional literal is accepted here, so dAddress holds a floating value, not
                // an integer. Both transistor entries are read-only and carry the same 0/1 labels.
                m_TransistorOnDelay.dAddress = 21.8;

                m_TransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_TransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_TransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_TransistorOnDelay.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_TransistorOnDelay.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_TransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_TransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_TransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_TransistorOnDelay.szVariableName = "TransistorOnDelay";


                #endregion

                #region m_ATState

                // Input-signal group: ATState and AlarmFlag are read-only device-X bits at
                // addresses 4 and 12. The registry sends both with all four channels.
                m_ATState.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;

                m_ATState.szParamName = stringTable.GetString(GXW3StringID.ID_2003008);

                m_ATState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;

                m_ATState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;

                m_ATState.dAddress = 4;

                m_ATState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_ATState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_ATState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_ATState.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_ATState.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_ATState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_ATState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_ATState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ATState.szVariableName = "ATState";


                #endregion

                #region m_AlarmFlag

                // Device X address 12, read-only, with the shared 0/1 labels. Device Y address 12
                // belongs to m_PIDStop_Order.
                m_AlarmFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;

                m_AlarmFlag.szParamName = stringTable.GetString(GXW3StringID.ID_2003009);

                m_AlarmFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;

                m_AlarmFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;

                m_AlarmFlag.dAddress = 12;

                m_AlarmFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_AlarmFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_AlarmFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_AlarmFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_AlarmFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_AlarmFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_AlarmFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_AlarmFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_AlarmFlag.szVariableName = "AlarmFlag";


                #endregion

                #region m_UpperOutputLimiter

                // First of three read-write output limiters in percent at U addresses 42, 43 and
                // 44. They are configured alike except for name, address and variable name.
                m_UpperOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;

                m_UpperOutputLimiter.szParamName = stringTable.GetString(GXW3StringID.ID_2002045);

                m_UpperOutputLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_UpperOutputLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_UpperOutputLimiter.dAddress = 42;

                m_UpperOutputLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;

                m_UpperOutputLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;

                m_UpperOutputLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_UpperOutputLimiter.Dictionary_ComboVal = null;

                m_UpperOutputLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_UpperOutputLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_UpperOutputLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_UpperOutputLimiter.szVariableName = "UpperOutputLimiter";


                #endregion

                #region m_LowerOutputLimiter

                // U address 43. Its settings mirror UpperOutputLimiter.
                m_LowerOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;

                m_LowerOutputLimiter.szParamName = stringTable.GetString(GXW3StringID.ID_2002046);

                m_LowerOutputLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_LowerOutputLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_LowerOutputLimiter.dAddress = 43;

                m_LowerOutputLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;

                m_LowerOutputLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;

                m_LowerOutputLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_LowerOutputLimiter.Dictionary_ComboVal = null;

                m_LowerOutputLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_LowerOutputLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_LowerOutputLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_LowerOutputLimiter.szVariableName = "LowerOutputLimiter";


                #endregion

                #region m_OutChangeLimiter

                // U address 44, the third output limiter, in percent with step
                // MIN_INC_FIRST_PLACE.
                m_OutChangeLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;

                m_OutChangeLimiter.szParamName = stringTable.GetString(GXW3StringID.ID_2002047);

                m_OutChangeLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_OutChangeLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_OutChangeLimiter.dAddress = 44;

                m_OutChangeLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;

                m_OutChangeLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;

                m_OutChangeLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_OutChangeLimiter.Dictionary_ComboVal = null;

                m_OutChangeLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_OutChangeLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_OutChangeLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_OutChangeLimiter.szVariableName = "OutChangeLimiter";


                #endregion

                #region m_UpperLimiter

                // Value limiters at U 55 and 56 use input-range units, unlike the percent output
                // limiters just above, even though all five share the limiter group.
                m_UpperLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;

                m_UpperLimiter.szParamName = stringTable.GetString(GXW3StringID.ID_2002008);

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


                #endregion

                #region m_LowerLimiter

                // U address 56, read-write, in input-range units like UpperLimiter.
                m_LowerLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;

                m_LowerLimiter.szParamName = stringTable.GetString(GXW3StringID.ID_2002009);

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


                #endregion

                #region m_SetLimiter_Rise

                // Percent limiter at U address 52. Its falling counterpart SetLimiter_Down sits
                // far away at U 564.
                m_SetLimiter_Rise.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;

                m_SetLimiter_Rise.szParamName = stringTable.GetString(GXW3StringID.ID_2002010);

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


                #endregion

                #region m_SetLimiter_Down

                // U address 564. Apart from name, address and variable name, it matches
                // SetLimiter_Rise.
                m_SetLimiter_Down.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;

                m_SetLimiter_Down.szParamName = stringTable.GetString(GXW3StringID.ID_2002011);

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

                #region m_AlarmSetVal1

                // Four alarm set values at consecutive U addresses 38 to 41. Each uses
                // PROT_WAY_ALARM and input-range units, and they differ only in name string,
                // address and variable name.
                m_AlarmSetVal1.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;

                m_AlarmSetVal1.szParamName = stringTable.GetString(GXW3StringID.ID_2002012);

                m_AlarmSetVal1.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_AlarmSetVal1.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_AlarmSetVal1.dAddress = 38;

                m_AlarmSetVal1.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;

                m_AlarmSetVal1.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;

                m_AlarmSetVal1.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_AlarmSetVal1.Dictionary_ComboVal = null;

                m_AlarmSetVal1.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_AlarmSetVal1.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_AlarmSetVal1.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;

                m_AlarmSetVal1.szVariableName = "AlarmSetVal1";


                #endregion

                #region m_AlarmSetVal2

                // U address 39, the second of the four alarm set values.
                m_AlarmSetVal2.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;

                m_AlarmSetVal2.szParamName = stringTable.GetString(GXW3StringID.ID_2002013);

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


                #endregion

                #region m_AlarmSetVal3

                // U address 40, the third alarm set value.
                m_AlarmSetVal3.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;

                m_AlarmSetVal3.szParamName = stringTable.GetString(GXW3StringID.ID_2002014);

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


                #endregion

                #region m_AlarmSetVal4

                // U address 41, the last alarm set value; the next address, U 42, is the upper
                // output limiter.
                m_AlarmSetVal4.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;

                m_AlarmSetVal4.szParamName = stringTable.GetString(GXW3StringID.ID_2002015);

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


                #endregion

                #region m_LoopDisconnectTime

                // Unsigned seconds at U address 59, read-write, in the loop-disconnect group.
                m_LoopDisconnectTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT;

                m_LoopDisconnectTime.szParamName = stringTable.GetString(GXW3StringID.ID_2002048);

                m_LoopDisconnectTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;

                m_LoopDisconnectTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_LoopDisconnectTime.dAddress = 59;

                m_LoopDisconnectTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;

                m_LoopDisconnectTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_LoopDisconnectTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_LoopDisconnectTime.Dictionary_ComboVal = null;

                m_LoopDisconnectTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_LoopDisconnectTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_LoopDisconnectTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_LoopDisconnectTime.szVariableName = "LoopDisconnectTime";


                #endregion

                #region m_LoopDisconnectDeadBand

                // Unsigned input-range value at U address 60. It is the second entry, with
                // TempRiseRange, that uses PROT_WAY_ROOP_DISCONNECT_DEAD_BAND.
                m_LoopDisconnectDeadBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT;

                m_LoopDisconnectDeadBand.szParamName = stringTable.GetString(GXW3StringID.ID_2002049);

                m_LoopDisconnectDeadBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;

                m_LoopDisconnectDeadBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_LoopDisconnectDeadBand.dAddress = 60;

                m_LoopDisconnectDeadBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;

                m_LoopDisconnectDeadBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;

                m_LoopDisconnectDeadBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_LoopDisconnectDeadBand.Dictionary_ComboVal = null;

                m_LoopDisconnectDeadBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_LoopDisconnectDeadBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_LoopDisconnectDeadBand.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;

                m_LoopDisconnectDeadBand.szVariableName = "LoopDisconnectDeadBand";


                #endregion

                #region m_TempRiseFlag

                // Read-only unsigned word at U address 17 with the shared 0/1 labels. It is the
                // only rise-temperature entry sent with the four-channel array; the other two go
                // with CHList_Common.
                m_TempRiseFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;

                m_TempRiseFlag.szParamName = stringTable.GetString(GXW3StringID.ID_2002020);

                m_TempRiseFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;

                m_TempRiseFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_TempRiseFlag.dAddress = 17;

                m_TempRiseFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_TempRiseFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_TempRiseFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_TempRiseFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_TempRiseFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_TempRiseFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_TempRiseFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_TempRiseFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_TempRiseFlag.szVariableName = "TempRiseFlag";


                #endregion

                #region m_SimultaneousRise

                // Read-only unsigned word at U address 734 with 0/1 labels.
                m_SimultaneousRise.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP_SAME;

                m_SimultaneousRise.szParamName = stringTable.GetString(GXW3StringID.ID_2002050);

                m_SimultaneousRise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;

                m_SimultaneousRise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_SimultaneousRise.dAddress = 734;

                m_SimultaneousRise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_SimultaneousRise.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_SimultaneousRise.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_SimultaneousRise.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_SimultaneousRise.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_SimultaneousRise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_SimultaneousRise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_SimultaneousRise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_SimultaneousRise.szVariableName = "SimultaneousRise";


                #endregion

                #region m_ATBias

                // Auto-tuning group begins: five entries from ATBias to PIDATBackUp. ATBias is a
                // signed input-range value at U address 53.
                m_ATBias.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;

                m_ATBias.szParamName = stringTable.GetString(GXW3StringID.ID_2002021);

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

                m_ATBias.szVariableName = "ATBias";


                #endregion

                #region m_ATRoopDisconect

                // Separate-bit word at U address 571. It is the only separate-bit entry with write
                // access, and its labels use their own ID_2001030/ID_2001031 pair.
                m_ATRoopDisconect.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;

                m_ATRoopDisconect.szParamName = stringTable.GetString(GXW3StringID.ID_2002051);

                m_ATRoopDisconect.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;

                m_ATRoopDisconect.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_ATRoopDisconect.dAddress = 571;

                m_ATRoopDisconect.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_ATRoopDisconect.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_ATRoopDisconect.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_ATRoopDisconect.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001030));
                m_ATRoopDisconect.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001031));

                m_ATRoopDisconect.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_ATRoopDisconect.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_ATRoopDisconect.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ATRoopDisconect.szVariableName = "ATRoopDisconect";


                #endregion

                #region m_ATMode

                // Signed word at U address 184 with two labels from ID_2001006/ID_2001007. It is
                // charted as a monitor.
                m_ATMode.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;

                m_ATMode.szParamName = stringTable.GetString(GXW3StringID.ID_2002022);

                m_ATMode.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_ATMode.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_ATMode.dAddress = 184;

                m_ATMode.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_ATMode.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_ATMode.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_ATMode.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001006));
                m_ATMode.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001007));

                m_ATMode.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_ATMode.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_ATMode.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_ATMode.szVariableName = "ATMode";


                #endregion

                #region m_ATErrTime

                // Signed minutes at U address 1049, read-write, between FeedForwardTurning at 1048
                // and OverShootStrength at 1050.
                m_ATErrTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;

                m_ATErrTime.szParamName = stringTable.GetString(GXW3StringID.ID_2002023);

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


                #endregion

                #region m_PIDATBackUp

                // Read-write unsigned word at U address 63 with the shared 0/1 labels and the
                // I/O-signal chart type.
                m_PIDATBackUp.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;

                m_PIDATBackUp.szParamName = stringTable.GetString(GXW3StringID.ID_2002024);

                m_PIDATBackUp.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;

                m_PIDATBackUp.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_PIDATBackUp.dAddress = 63;

                m_PIDATBackUp.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_PIDATBackUp.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_PIDATBackUp.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_PIDATBackUp.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_PIDATBackUp.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_PIDATBackUp.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_PIDATBackUp.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_PIDATBackUp.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_PIDATBackUp.szVariableName = "PIDATBackUp";


                #endregion

                #region m_NoiseJudgePosition

                // Disturbance-suppression group begins: nine entries from here through
                // FeedForwardForceReadyFlg. This one, at U address 1044, is the only entry with
                // PROT_WAY_NOISE_JUDGE_POSITION.
                m_NoiseJudgePosition.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;

                m_NoiseJudgePosition.szParamName = stringTable.GetString(GXW3StringID.ID_2002057);

                m_NoiseJudgePosition.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_NoiseJudgePosition.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_NoiseJudgePosition.dAddress = 1044;

                m_NoiseJudgePosition.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;

                m_NoiseJudgePosition.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;

                m_NoiseJudgePosition.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_NoiseJudgePosition.Dictionary_ComboVal = null;

                m_NoiseJudgePosition.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_NoiseJudgePosition.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_NoiseJudgePosition.protWay = ENUM_PROT_WAY.PROT_WAY_NOISE_JUDGE_POSITION;

                m_NoiseJudgePosition.szVariableName = "NoiseJudgePosition";


                #endregion

                #region m_TargetValReturnTurn

                // Signed word at U address 1045 with eleven labels. Keys 0 to 4 use the same
                // string IDs as m_OverShootStrength's five labels, so changing those strings
                // changes both entries.
                m_TargetValReturnTurn.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;

                m_TargetValReturnTurn.szParamName = stringTable.GetString(GXW3StringID.ID_2002058);

                m_TargetValReturnTurn.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_TargetValReturnTurn.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_TargetValReturnTurn.dAddress = 1045;

                m_TargetValReturnTurn.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_TargetValReturnTurn.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_TargetValReturnTurn.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                // After ID_2001012, keys 5 to 10 jump to ID_2001024 through ID_2001029. The stored
                // value selects the label by key, not by ID order.
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001008));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001009));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.ID_2001010));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(3, stringTable.GetString(GXW3StringID.ID_2001011));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(4, stringTable.GetString(GXW3StringID.ID_2001012));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(5, stringTable.GetString(GXW3StringID.ID_2001024));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(6, stringTable.GetString(GXW3StringID.ID_2001025));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(7, stringTable.GetString(GXW3StringID.ID_2001026));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(8, stringTable.GetString(GXW3StringID.ID_2001027));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(9, stringTable.GetString(GXW3StringID.ID_2001028));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(10, stringTable.GetString(GXW3StringID.ID_2001029));

                m_TargetValReturnTurn.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_TargetValReturnTurn.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_TargetValReturnTurn.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_TargetValReturnTurn.szVariableName = "TargetValReturnTurn";


                #endregion

                #region m_FeedForward

                // Read-write signed percent at U address 1047, between FeedForwardSignal at 1046
                // and FeedForwardTurning at 1048.
                m_FeedForward.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;

                m_FeedForward.szParamName = stringTable.GetString(GXW3StringID.ID_2002052);

                m_FeedForward.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_FeedForward.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_FeedForward.dAddress = 1047;

                m_FeedForward.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;

                m_FeedForward.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;

                m_FeedForward.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_FeedForward.Dictionary_ComboVal = null;

                m_FeedForward.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_FeedForward.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_FeedForward.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_FeedForward.szVariableName = "FeedForward";


                #endregion

                #region m_FeedForwardTurning

                // Read-write signed word at U address 1048 with 0/1 labels and the I/O-signal
                // chart type.
                m_FeedForwardTurning.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;

                m_FeedForwardTurning.szParamName = stringTable.GetString(GXW3StringID.ID_2002053);

                m_FeedForwardTurning.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;

                m_FeedForwardTurning.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_FeedForwardTurning.dAddress = 1048;

                m_FeedForwardTurning.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_FeedForwardTurning.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_FeedForwardTurning.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_FeedForwardTurning.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardTurning.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_FeedForwardTurning.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_FeedForwardTurning.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_FeedForwardTurning.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_FeedForwardTurning.szVariableName = "FeedForwardTurning";


                #endregion

                #region m_FeedForwardChangeFlg

                // Read-only select-bit entry at U address 1454. Two more entries share that
                // integer address below.
                m_FeedForwardChangeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;

                m_FeedForwardChangeFlg.szParamName = stringTable.GetString(GXW3StringID.ID_2002054);

                m_FeedForwardChangeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;

                m_FeedForwardChangeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_FeedForwardChangeFlg.dAddress = 1454;

                m_FeedForwardChangeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_FeedForwardChangeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_FeedForwardChangeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_FeedForwardChangeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_FeedForwardChangeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_FeedForwardChangeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_FeedForwardChangeFlg.szVariableName = "FeedForwardChangeFlg";


                #endregion

                #region m_FeedForwardTurningState

                m_FeedForwardTurningState.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;

                m_FeedForwardTurningState.szParamName = stringTable.GetString(GXW3StringID.ID_2002055);

                m_FeedForwardTurningState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;

                m_FeedForwardTurningState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                // Shares the integer part 1454 with FeedForwardChangeFlg and differs only in the
                // fractional part.
                m_FeedForwardTurningState.dAddress = 1454.1;

                m_FeedForwardTurningState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_FeedForwardTurningState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_FeedForwardTurningState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_FeedForwardTurningState.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardTurningState.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_FeedForwardTurningState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_FeedForwardTurningState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_FeedForwardTurningState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_FeedForwardTurningState.szVariableName = "FeedForwardTurningState";


                #endregion

                #region m_FeedForwardTurningErrFlg

                m_FeedForwardTurningErrFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;

                m_FeedForwardTurningErrFlg.szParamName = stringTable.GetString(GXW3StringID.ID_2002056);

                m_FeedForwardTurningErrFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;

                m_FeedForwardTurningErrFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                // Third entry on address 1454. All three are read-only with the same 0/1 labels.
                m_FeedForwardTurningErrFlg.dAddress = 1454.8;

                m_FeedForwardTurningErrFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_FeedForwardTurningErrFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_FeedForwardTurningErrFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_FeedForwardTurningErrFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_FeedForwardTurningErrFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_FeedForwardTurningErrFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_FeedForwardTurningErrFlg.szVariableName = "FeedForwardTurningErrFlg";


                #endregion

                #region m_FeedForwardReadyFlg

                // Read-only unsigned word at U address 1458. Its force-ready sibling sits at U
                // 1462, configured the same way.
                m_FeedForwardReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;

                m_FeedForwardReadyFlg.szParamName = stringTable.GetString(GXW3StringID.ID_2002059);

                m_FeedForwardReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;

                m_FeedForwardReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_FeedForwardReadyFlg.dAddress = 1458;

                m_FeedForwardReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_FeedForwardReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_FeedForwardReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_FeedForwardReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_FeedForwardReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_FeedForwardReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_FeedForwardReadyFlg.szVariableName = "FeedForwardReadyFlg";


                #endregion

                #region m_FeedForwardForceReadyFlg

                // U address 1462, the last feed-forward entry and the highest address in this
                // class.
                m_FeedForwardForceReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;

                m_FeedForwardForceReadyFlg.szParamName = stringTable.GetString(GXW3StringID.ID_2002060);

                m_FeedForwardForceReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;

                m_FeedForwardForceReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_FeedForwardForceReadyFlg.dAddress = 1462;

                m_FeedForwardForceReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_FeedForwardForceReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_FeedForwardForceReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;

                m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));

                m_FeedForwardForceReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_FeedForwardForceReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;

                m_FeedForwardForceReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_FeedForwardForceReadyFlg.szVariableName = "FeedForwardForceReadyFlg";


                #endregion

                #region m_OverShootStrength

                // The only entry in PARAM_GROUP_OVER_SHOOT: an unsigned word at U address 1050
                // with five labels keyed 0 to 4. It is the last entry the registry sends with the
                // four-channel array.
                m_OverShootStrength.category = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;

                m_OverShootStrength.szParamName = stringTable.GetString(GXW3StringID.ID_2002025);

                m_OverShootStrength.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;

                m_OverShootStrength.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;

                m_OverShootStrength.dAddress = 1050;

                m_OverShootStrength.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;

                m_OverShootStrength.minInc = ENUM_MIN_INC.MIN_INC_ZERO;

                m_OverShootStrength.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;

                m_OverShootStrength.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001008));
                m_OverShootStrength.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001009));
                m_OverShootStrength.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.ID_2001010));
                m_OverShootStrength.Dictionary_ComboVal.Add(3, stringTable.GetString(GXW3StringID.ID_2001011));
                m_OverShootStrength.Dictionary_ComboVal.Add(4, stringTable.GetString(GXW3StringID.ID_2001012));

                m_OverShootStrength.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;

                m_OverShootStrength.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;

                m_OverShootStrength.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                m_OverShootStrength.szVariableName = "OverShootStrength";


                #endregion

            }
        }


        /// <summary>
        /// Emits two entries, measured value then target value, each with its own channel list from
        /// the constructor. defaultDataList goes by ref to every MakeGridData call, so any list the
        /// helper assigns is what the caller gets back.
        /// </summary>
        public override void GetDefaultParamList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            int[] CHList = new int[] { 0, 1, 2, 3 };

            // CHList now points at the instance's own array, not a copy. The array literal created
            // just above is not used for any call.
            CHList = this.CHList_TempMeasure;
            MakeGridData( ref defaultDataList , CHList , this.m_tempMeasure );

            CHList = this.CHList_TargetVal;
            MakeGridData( ref defaultDataList , CHList , this.m_targetVal );
        }


        /// <summary>
        /// Emits the eleven control-order entries in the order the constructor configures them. The
        /// channel list switches between calls: {0} for the move-mode and backup pairs, and
        /// {0,1,2,3} for AT, PIDStop and the last four. For example, BackUp_Status gets one
        /// channel, while AutoManChange gets four.
        /// </summary>
        public override void GetDefaultControlOrderList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            int[] CHList = new int[] { 0, 1, 2, 3 };

            // Both move-mode entries take CHList_MoveMode, so each goes out for channel 0 only.
            CHList = this.CHList_MoveMode;

            MakeGridData( ref defaultDataList , CHList , this.m_MoveMode_Order );

            MakeGridData( ref defaultDataList , CHList , this.m_MoveMode_Status );

            // A fresh four-channel array is created here and again below. The AT, PIDStop and
            // later entries never receive the single-channel arrays.
            CHList = new int[] { 0, 1, 2, 3 };

            MakeGridData( ref defaultDataList , CHList , this.m_AT_Order );

            MakeGridData( ref defaultDataList , CHList , this.m_AT_Status );

            CHList = new int[] { 0, 1, 2, 3 };

            MakeGridData( ref defaultDataList , CHList , this.m_PIDStop_Order );

            // The backup pair reuses the instance's CHList_BackUp, which holds only channel 0.
            CHList = CHList_BackUp;

            MakeGridData( ref defaultDataList , CHList , this.m_BackUp_Order );

            MakeGridData( ref defaultDataList , CHList , this.m_BackUp_Status );

            // The last four entries share this array: FeedForwardSignal, FeedForwardState,
            // AutoManChange and ManModeFlg.
            CHList = new int[] { 0, 1, 2, 3 };

            MakeGridData( ref defaultDataList , CHList , this.m_FeedForwardSignal );

            MakeGridData( ref defaultDataList , CHList , this.m_FeedForwardState );

            MakeGridData( ref defaultDataList , CHList , this.m_AutoManChange );

            MakeGridData( ref defaultDataList , CHList , this.m_ManModeFlg );
        }


        /// <summary>
        /// Emits 56 entries. The first 50 share one four-channel array, then MoveMode_Status and
        /// BackUp_Status go with their single-channel lists, and then four common entries go with
        /// the inherited CHList_Common. The six fields left out are the four *_Order entries,
        /// AT_Status and FeedForwardSignal. The entries do not follow the constructor's order.
        /// </summary>
        public override void GetRegistDefaultDataList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // One array serves all 50 four-channel calls, so it is passed by reference each time
            // rather than re-created the way GetDefaultControlOrderList does.
            int[] CHList_Hugo = new int[] { 0 , 1 , 2 , 3 };

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_tempMeasure );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_targetVal );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_targetvalMonitor );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_ProportionalBand );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_IntegrationTime );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_DerivativeTime );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_OperationAmount );

            // AutoManChange is placed among the control parameters here, even though its category
            // is control order.
            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_AutoManChange );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_ManOutput );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_AdjustSensitivity );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_ManualReset );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_ControlCycle );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_ControlledParameter );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_TempCompileFlag );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_ManModeFlg );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_TransistorFlg );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_TransistorOnDelay );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_ATState );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_AlarmFlag );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_UpperOutputLimiter );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_LowerOutputLimiter );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_OutChangeLimiter );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_UpperLimiter );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_LowerLimiter );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_SetLimiter_Rise );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_SetLimiter_Down );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_AlarmSetVal1 );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_AlarmSetVal2 );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_AlarmSetVal3 );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_AlarmSetVal4 );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_LoopDisconnectTime );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_LoopDisconnectDeadBand );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_TempRiseFlag );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_SimultaneousRise );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_ATBias );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_ATRoopDisconect );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_ATMode );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_ATErrTime );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_PIDATBackUp );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_NoiseJudgePosition );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_TargetValReturnTurn );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_FeedForward );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_FeedForwardTurning );

            // FeedForwardState is the only control-order entry that joins the feed-forward run
            // here. FeedForwardSignal is not sent.
            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_FeedForwardState );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_FeedForwardChangeFlg );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_FeedForwardTurningState );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_FeedForwardTurningErrFlg );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_FeedForwardReadyFlg );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_FeedForwardForceReadyFlg );

            MakeGridData( ref defaultDataList , CHList_Hugo , this.m_OverShootStrength );

            // The two status entries keep their single-channel lists here too, the same pairing
            // used in GetDefaultControlOrderList.
            MakeGridData( ref defaultDataList , CHList_MoveMode , this.m_MoveMode_Status );

            MakeGridData( ref defaultDataList , CHList_BackUp , this.m_BackUp_Status );

            // CHList_Common is not assigned anywhere in this class. These four calls take whatever
            // value State gives it.
            MakeGridData( ref defaultDataList , CHList_Common , this.m_AlarmDeadZone );

            MakeGridData( ref defaultDataList , CHList_Common , this.m_AlarmDelayTimes );

            MakeGridData( ref defaultDataList , CHList_Common , this.m_TempRiseSoak );

            MakeGridData( ref defaultDataList , CHList_Common , this.m_TempRiseRange );
        }

        /// <summary>
        /// Empty subclass of Data with a parameterless constructor. It exists so m_ProportionalBand
        /// has its own type; all behaviour comes from Data.
        /// </summary>
        public class ProportionalBand : Data
        {
            public ProportionalBand(){}
            
        }


        /// <summary>
        /// Type for m_OperationAmount, adding nothing to Data.
        /// </summary>
        public class OperationAmount : Data
        {
            public OperationAmount(){}
            
        }


        /// <summary>
        /// Type for m_ManOutput. Its value type is the same as Data's, so only the type identity
        /// differs from other entries.
        /// </summary>
        public class ManOutput : Data
        {
            public ManOutput(){}
            
        }


        /// <summary>
        /// Type for m_ManualReset, with no members of its own.
        /// </summary>
        public class ManualReset : Data
        {
            public ManualReset(){}
            
        }


        /// <summary>
        /// Type for m_ControlCycle, the seconds entry at U address 47.
        /// </summary>
        public class ControlCycle : Data
        {
            public ControlCycle(){}
            
        }


        /// <summary>
        /// Type for m_TransistorFlg, the select-bit entry at U address 21.
        /// </summary>
        public class TransistorFlg : Data
        {
            public TransistorFlg(){}
            
        }


        /// <summary>
        /// Type for m_TransistorOnDelay, the entry at address 21.8.
        /// </summary>
        public class TransistorOnDelay : Data
        {
            public TransistorOnDelay(){}
            
        }


        /// <summary>
        /// Type for the public m_UpperOutputLimiter. Its only member is the empty constructor.
        /// </summary>
        public class UpperOutputLimiter : Data
        {
            public UpperOutputLimiter(){}
            
        }


        /// <summary>
        /// Type for m_LowerOutputLimiter, configured alike to the upper one.
        /// </summary>
        public class LowerOutputLimiter : Data
        {
            public LowerOutputLimiter(){}
            
        }


        /// <summary>
        /// Type for m_OutChangeLimiter at U address 44.
        /// </summary>
        public class OutChangeLimiter : Data
        {
            public OutChangeLimiter(){}
            
        }


        /// <summary>
        /// Type for m_LoopDisconnectTime, an unsigned seconds value.
        /// </summary>
        public class LoopDisconnectTime : Data
        {
            public LoopDisconnectTime(){}
            
        }


        /// <summary>
        /// Type for m_LoopDisconnectDeadBand, which shares its plot way with TempRiseRange.
        /// </summary>
        public class LoopDisconnectDeadBand : Data
        {
            public LoopDisconnectDeadBand(){}
            
        }


        /// <summary>
        /// Type for m_SimultaneousRise, the only entry of its group.
        /// </summary>
        public class SimultaneousRise : Data
        {
            public SimultaneousRise(){}
            
        }


        /// <summary>
        /// Type for m_ATRoopDisconect, the writable separate-bit entry.
        /// </summary>
        public class ATRoopDisconect : Data
        {
            public ATRoopDisconect(){}
            
        }


        /// <summary>
        /// Type for m_NoiseJudgePosition at U address 1044.
        /// </summary>
        public class NoiseJudgePosition : Data
        {
            public NoiseJudgePosition(){}
            
        }


        /// <summary>
        /// Type for m_TargetValReturnTurn, the eleven-label entry.
        /// </summary>
        public class TargetValReturnTurn : Data
        {
            public TargetValReturnTurn(){}
            
        }


        /// <summary>
        /// Type for m_FeedForward, a percent value at U address 1047.
        /// </summary>
        public class FeedForward : Data
        {
            public FeedForward(){}
            
        }


        /// <summary>
        /// Type for m_FeedForwardTurning at U address 1048.
        /// </summary>
        public class FeedForwardTurning : Data
        {
            public FeedForwardTurning(){}
            
        }


        /// <summary>
        /// Type for m_FeedForwardChangeFlg, first of the three entries on address 1454.
        /// </summary>
        public class FeedForwardChangeFlg : Data
        {
            public FeedForwardChangeFlg(){}
            
        }


        /// <summary>
        /// Type for m_FeedForwardTurningState at 1454.1.
        /// </summary>
        public class FeedForwardTurningState : Data
        {
            public FeedForwardTurningState(){}
            
        }


        /// <summary>
        /// Type for m_FeedForwardTurningErrFlg at 1454.8.
        /// </summary>
        public class FeedForwardTurningErrFlg : Data
        {
            public FeedForwardTurningErrFlg(){}
            
        }


        /// <summary>
        /// Type for m_FeedForwardReadyFlg at U address 1458.
        /// </summary>
        public class FeedForwardReadyFlg : Data
        {
            public FeedForwardReadyFlg(){}
            
        }


        /// <summary>
        /// Type for m_FeedForwardForceReadyFlg at U address 1462.
        /// </summary>
        public class FeedForwardForceReadyFlg : Data
        {
            public FeedForwardForceReadyFlg(){}
            
        }


        /// <summary>
        /// Type for the private m_ManModeFlg, which both the control-order list and the registry
        /// receive.
        /// </summary>
        public class ManModeFlg : Data
        {
            public ManModeFlg(){}
            
        }



    }
    
}
