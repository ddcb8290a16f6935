/*
 * Describes a fixed set of parameters as State.Data entries and hands them out, grouped by
 * channel, to callers that build default grids. The constructor fills each entry with a category,
 * a localized label, a data type, a device, an address, a unit, an increment, an access mode,
 * optional combo choices, a chart type, a protection way, a variable name and an index. Each of
 * the three overrides turns the requested group into a channel array with State.GetGRList. It
 * narrows fixed channel lists with that array, mostly by intersection. It then passes each channel
 * set, with one entry at a time, to MakeGridData together with the caller's list by ref.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// Each public field holds one State.Data entry typed by a nested class of the same name,
    /// except that the AutoManChange type backs two fields.
    /// </summary>
    class NormalStateTypeFXV : State
    {
        /// <summary>
        /// Field initializers run before the constructor body, so every entry already exists when
        /// the constructor starts assigning members and needs no null check there.
        /// </summary>
        public NormalStateTypeFXV.ProportionalBand m_ProportionalBand = new NormalStateTypeFXV.ProportionalBand();//比例帯        
        public NormalStateTypeFXV.OperationAmount m_OperationAmount = new NormalStateTypeFXV.OperationAmount();//操作出力
        public NormalStateTypeFXV.AutoManChange m_AutoManChange = new NormalStateTypeFXV.AutoManChange();//自動・手動切換
        public NormalStateTypeFXV.ManOutput m_ManOutput = new NormalStateTypeFXV.ManOutput();//手動出力
        public NormalStateTypeFXV.ControlCycle m_ControlCycle = new NormalStateTypeFXV.ControlCycle();//制御周期
        public NormalStateTypeFXV.TransistorFlg m_TransistorFlg = new NormalStateTypeFXV.TransistorFlg();//トランジスタ出力用PWM通電状態
        public NormalStateTypeFXV.LowerOutputLimiter m_LowerOutputLimiter = new NormalStateTypeFXV.LowerOutputLimiter();//出力下限リミッタ
        public NormalStateTypeFXV.OutChangeLimiter m_OutChangeLimiter = new NormalStateTypeFXV.OutChangeLimiter();//出力変化量リミッタ
        public NormalStateTypeFXV.LoopDisconnectTime m_LoopDisconnectTime = new NormalStateTypeFXV.LoopDisconnectTime();//ループ断線判定時間
        public NormalStateTypeFXV.LoopDisconnectDeadBand m_LoopDisconnectDeadBand = new NormalStateTypeFXV.LoopDisconnectDeadBand();//ループ断線判定誤差幅 
        /// <summary>
        /// A second, separate AutoManChange instance. The constructor gives it the CTRL_ORDER
        /// category and a CO_ index instead of CTRL_PARAM and a CP_ index, and edits to one of the
        /// two fields do not touch the other.
        /// </summary>
        public NormalStateTypeFXV.AutoManChange m_AutoManChange_Control_Order = new NormalStateTypeFXV.AutoManChange();//自動・手動切換 制御順序
        /// <summary>
        /// All entry configuration happens here. GetRegistDefaultDataList and
        /// GetDefaultControlOrderList later pass these fields to MakeGridData, while
        /// GetDefaultParamList uses none of them.
        /// </summary>
        public NormalStateTypeFXV()
        {
            // One string table is created and reused for every GetString call below, for labels
            // and combo texts alike.
            StringTable stringTable = StringTable.CreateStringTable(this);
            #region
            // Each region sets the same members in the same order. A new entry should set all of
            // them, because a member left out keeps whatever the State.Data constructor gave it.
            m_ProportionalBand.m_category = CATEGORY.CTRL_PARAM;
            m_ProportionalBand.m_szParamName = stringTable.GetString(GXW3StringID.ID_2002026);
            // Unsigned word, as are the two loop entries. The other entries are signed words,
            // apart from TransistorFlg, which uses a bit type.
            m_ProportionalBand.m_data_Type = DATATYPE.UNSIGNED_WORD;
            m_ProportionalBand.m_deviceType = DEVICE_TYPE.DEVICE_U;
            m_ProportionalBand.m_iAddress = 431;
            m_ProportionalBand.m_engUnit = ENG_UNIT.PERCENT;
            m_ProportionalBand.m_minInc = MIN_INC.FIRST_PLACE;
            m_ProportionalBand.m_access = ACCESS.RW;
            // Entries with free numeric values set the dictionary to null. Only the two
            // AutoManChange entries and TransistorFlg fill it, with keys 0 and 1.
            m_ProportionalBand.m_Dictionary_ComboVal = null;
            m_ProportionalBand.m_commflg = COMMON_DATA_FLG.FALSE;
            m_ProportionalBand.m_chart_Type = CHART_TYPE.MONITOR;
            m_ProportionalBand.m_protWay = PROT_WAY.NORMAL;
            m_ProportionalBand.m_szVariableName = "ProportionalBand";
            m_ProportionalBand.m_index = INDEX.CP_P;
            #endregion
            #region
            m_OperationAmount.m_category = CATEGORY.CTRL_PARAM;
            m_OperationAmount.m_szParamName = stringTable.GetString(GXW3StringID.ID_2002027);
            m_OperationAmount.m_data_Type = DATATYPE.SIGNED_WORD;
            m_OperationAmount.m_deviceType = DEVICE_TYPE.DEVICE_U;
            m_OperationAmount.m_iAddress = 403;
            m_OperationAmount.m_engUnit = ENG_UNIT.PERCENT;
            m_OperationAmount.m_minInc = MIN_INC.FIRST_PLACE;
            // Read-only access, shared only with TransistorFlg. Every other entry in this
            // constructor is RW.
            m_OperationAmount.m_access = ACCESS.READ;
            m_OperationAmount.m_Dictionary_ComboVal = null;
            m_OperationAmount.m_commflg = COMMON_DATA_FLG.FALSE;
            m_OperationAmount.m_chart_Type = CHART_TYPE.MONITOR;
            m_OperationAmount.m_protWay = PROT_WAY.NORMAL;
            m_OperationAmount.m_szVariableName = "OperationAmount";
            m_OperationAmount.m_index = INDEX.CP_MV;
            #endregion
            #region
            m_AutoManChange.m_category = CATEGORY.CTRL_PARAM;
            m_AutoManChange.m_szParamName = stringTable.GetString(GXW3StringID.ID_2003007);
            m_AutoManChange.m_data_Type = DATATYPE.SIGNED_WORD;
            m_AutoManChange.m_deviceType = DEVICE_TYPE.DEVICE_U;
            m_AutoManChange.m_iAddress = 518;
            m_AutoManChange.m_engUnit = ENG_UNIT.NONE;
            m_AutoManChange.m_minInc = MIN_INC.ZERO;
            m_AutoManChange.m_access = ACCESS.RW;
            // Add is called without creating a dictionary here, so this line works only if the
            // State.Data constructor left an instance in place; on null it throws
            // NullReferenceException. Keys must be unique, since Dictionary.Add throws
            // ArgumentException on a repeated key.
            m_AutoManChange.m_Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001020));
            m_AutoManChange.m_Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001021));
            m_AutoManChange.m_commflg = COMMON_DATA_FLG.FALSE;
            // IOSIGNAL goes with the entries that have a 0/1 choice list (both AutoManChange
            // fields and TransistorFlg). Every numeric entry uses MONITOR.
            m_AutoManChange.m_chart_Type = CHART_TYPE.IOSIGNAL;
            m_AutoManChange.m_protWay = PROT_WAY.NORMAL;
            m_AutoManChange.m_szVariableName = "AutoManChange";
            m_AutoManChange.m_index = INDEX.CP_AutoManuModeShift;
            #endregion
            #region
            m_ManOutput.m_category = CATEGORY.CTRL_PARAM;
            m_ManOutput.m_szParamName = stringTable.GetString(GXW3StringID.ID_2002028);
            m_ManOutput.m_data_Type = DATATYPE.SIGNED_WORD;
            m_ManOutput.m_deviceType = DEVICE_TYPE.DEVICE_U;
            m_ManOutput.m_iAddress = 519;
            m_ManOutput.m_engUnit = ENG_UNIT.PERCENT;
            m_ManOutput.m_minInc = MIN_INC.FIRST_PLACE;
            m_ManOutput.m_access = ACCESS.RW;
            m_ManOutput.m_Dictionary_ComboVal = null;
            m_ManOutput.m_commflg = COMMON_DATA_FLG.FALSE;
            m_ManOutput.m_chart_Type = CHART_TYPE.MONITOR;
            m_ManOutput.m_protWay = PROT_WAY.NORMAL;
            m_ManOutput.m_szVariableName = "ManOutput";
            m_ManOutput.m_index = INDEX.CP_ManualOutput;
            #endregion
            #region
            m_ControlCycle.m_category = CATEGORY.CTRL_PARAM;
            m_ControlCycle.m_szParamName = stringTable.GetString(GXW3StringID.ID_2002030);
            m_ControlCycle.m_data_Type = DATATYPE.SIGNED_WORD;
            m_ControlCycle.m_deviceType = DEVICE_TYPE.DEVICE_U;
            m_ControlCycle.m_iAddress = 504;
            // SECOND with MIN_INC.ZERO, the same pairing used by the loop disconnect time entry,
            // whereas the percent entries use FIRST_PLACE.
            m_ControlCycle.m_engUnit = ENG_UNIT.SECOND;
            m_ControlCycle.m_minInc = MIN_INC.ZERO;
            m_ControlCycle.m_access = ACCESS.RW;
            m_ControlCycle.m_Dictionary_ComboVal = null;
            m_ControlCycle.m_commflg = COMMON_DATA_FLG.FALSE;
            m_ControlCycle.m_chart_Type = CHART_TYPE.MONITOR;
            m_ControlCycle.m_protWay = PROT_WAY.NORMAL;
            m_ControlCycle.m_szVariableName = "ControlCycle";
            m_ControlCycle.m_index = INDEX.CP_CtrlOutputCycle;
            #endregion
            #region
            m_TransistorFlg.m_category = CATEGORY.CTRL_PARAM;
            m_TransistorFlg.m_szParamName = stringTable.GetString(GXW3StringID.ID_2002043);
            // WORD_SELECT_BIT paired with m_iBitPos is the only place in this constructor that
            // names a bit position. The other entries leave m_iBitPos as the base constructor set
            // it.
            m_TransistorFlg.m_data_Type = DATATYPE.WORD_SELECT_BIT;
            m_TransistorFlg.m_deviceType = DEVICE_TYPE.DEVICE_U;
            m_TransistorFlg.m_iAddress = 405;
            m_TransistorFlg.m_iBitPos = 0;
            m_TransistorFlg.m_engUnit = ENG_UNIT.NONE;
            m_TransistorFlg.m_minInc = MIN_INC.ZERO;
            m_TransistorFlg.m_access = ACCESS.READ;
            // Same Add-on-existing-dictionary precondition as the AutoManChange entries, here with
            // its own pair of labels for keys 0 and 1.
            m_TransistorFlg.m_Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001004));
            m_TransistorFlg.m_Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001005));
            m_TransistorFlg.m_commflg = COMMON_DATA_FLG.FALSE;
            m_TransistorFlg.m_chart_Type = CHART_TYPE.IOSIGNAL;
            m_TransistorFlg.m_protWay = PROT_WAY.NORMAL;
            m_TransistorFlg.m_szVariableName = "TransistorFlg";
            m_TransistorFlg.m_index = INDEX.CP_TransOutputF;
            #endregion
            #region
            // LIMITOR groups this entry with m_OutChangeLimiter. Both keep the percent unit and
            // FIRST_PLACE increment used by the control entries above.
            m_LowerOutputLimiter.m_category = CATEGORY.LIMITOR;
            m_LowerOutputLimiter.m_szParamName = stringTable.GetString(GXW3StringID.ID_2002046);
            m_LowerOutputLimiter.m_data_Type = DATATYPE.SIGNED_WORD;
            m_LowerOutputLimiter.m_deviceType = DEVICE_TYPE.DEVICE_U;
            m_LowerOutputLimiter.m_iAddress = 509;
            m_LowerOutputLimiter.m_engUnit = ENG_UNIT.PERCENT;
            m_LowerOutputLimiter.m_minInc = MIN_INC.FIRST_PLACE;
            m_LowerOutputLimiter.m_access = ACCESS.RW;
            m_LowerOutputLimiter.m_Dictionary_ComboVal = null;
            m_LowerOutputLimiter.m_commflg = COMMON_DATA_FLG.FALSE;
            m_LowerOutputLimiter.m_chart_Type = CHART_TYPE.MONITOR;
            m_LowerOutputLimiter.m_protWay = PROT_WAY.NORMAL;
            m_LowerOutputLimiter.m_szVariableName = "LowerOutputLimiter";
            m_LowerOutputLimiter.m_index = INDEX.L_LowerOutput;
            #endregion
            #region 
            m_OutChangeLimiter.m_category = CATEGORY.LIMITOR;
            m_OutChangeLimiter.m_szParamName = stringTable.GetString(GXW3StringID.ID_2002047);
            m_OutChangeLimiter.m_data_Type = DATATYPE.SIGNED_WORD;
            m_OutChangeLimiter.m_deviceType = DEVICE_TYPE.DEVICE_U;
            m_OutChangeLimiter.m_iAddress = 510;
            m_OutChangeLimiter.m_engUnit = ENG_UNIT.PERCENT;
            m_OutChangeLimiter.m_minInc = MIN_INC.FIRST_PLACE;
            m_OutChangeLimiter.m_access = ACCESS.RW;
            m_OutChangeLimiter.m_Dictionary_ComboVal = null;
            m_OutChangeLimiter.m_commflg = COMMON_DATA_FLG.FALSE;
            m_OutChangeLimiter.m_chart_Type = CHART_TYPE.MONITOR;
            m_OutChangeLimiter.m_protWay = PROT_WAY.NORMAL;
            m_OutChangeLimiter.m_szVariableName = "OutChangeLimiter";
            m_OutChangeLimiter.m_index = INDEX.L_OutputChgAmount;
            #endregion
            #region
            // LOOP_DIRECT is shared only with the dead band entry that follows. Both are unsigned
            // words.
            m_LoopDisconnectTime.m_category = CATEGORY.LOOP_DIRECT;
            m_LoopDisconnectTime.m_szParamName = stringTable.GetString(GXW3StringID.ID_2002048);
            m_LoopDisconnectTime.m_data_Type = DATATYPE.UNSIGNED_WORD;
            m_LoopDisconnectTime.m_deviceType = DEVICE_TYPE.DEVICE_U;
            m_LoopDisconnectTime.m_iAddress = 537;
            m_LoopDisconnectTime.m_engUnit = ENG_UNIT.SECOND;
            m_LoopDisconnectTime.m_minInc = MIN_INC.ZERO;
            m_LoopDisconnectTime.m_access = ACCESS.RW;
            m_LoopDisconnectTime.m_Dictionary_ComboVal = null;
            m_LoopDisconnectTime.m_commflg = COMMON_DATA_FLG.FALSE;
            m_LoopDisconnectTime.m_chart_Type = CHART_TYPE.MONITOR;
            m_LoopDisconnectTime.m_protWay = PROT_WAY.NORMAL;
            m_LoopDisconnectTime.m_szVariableName = "LoopDisconnectTime";
            m_LoopDisconnectTime.m_index = INDEX.LD_JudgmentTime;
            #endregion
            #region
            m_LoopDisconnectDeadBand.m_category = CATEGORY.LOOP_DIRECT;
            m_LoopDisconnectDeadBand.m_szParamName = stringTable.GetString(GXW3StringID.ID_2002049);
            m_LoopDisconnectDeadBand.m_data_Type = DATATYPE.UNSIGNED_WORD;
            m_LoopDisconnectDeadBand.m_deviceType = DEVICE_TYPE.DEVICE_U;
            m_LoopDisconnectDeadBand.m_iAddress = 538;
            // Unit and increment both use INPUTRANGE; no other entry here does.
            m_LoopDisconnectDeadBand.m_engUnit = ENG_UNIT.INPUTRANGE;
            m_LoopDisconnectDeadBand.m_minInc = MIN_INC.INPUTRANGE;
            m_LoopDisconnectDeadBand.m_access = ACCESS.RW;
            m_LoopDisconnectDeadBand.m_Dictionary_ComboVal = null;
            m_LoopDisconnectDeadBand.m_commflg = COMMON_DATA_FLG.FALSE;
            m_LoopDisconnectDeadBand.m_chart_Type = CHART_TYPE.MONITOR;
            // The only entry whose protection way is not NORMAL.
            m_LoopDisconnectDeadBand.m_protWay = PROT_WAY.ROOP_DISCONNECT_DEAD_BAND;
            m_LoopDisconnectDeadBand.m_szVariableName = "LoopDisconnectDeadBand";
            m_LoopDisconnectDeadBand.m_index = INDEX.LD_DeadBandSetting;
            #endregion
            #region
            m_AutoManChange_Control_Order.m_category = CATEGORY.CTRL_ORDER;
            m_AutoManChange_Control_Order.m_szParamName = stringTable.GetString(GXW3StringID.ID_2003007);
            m_AutoManChange_Control_Order.m_data_Type = DATATYPE.SIGNED_WORD;
            m_AutoManChange_Control_Order.m_deviceType = DEVICE_TYPE.DEVICE_U;
            // Same device, address, label, data type and combo choices as m_AutoManChange, so both
            // describe the same address for two different lists. This one feeds
            // GetDefaultControlOrderList, and the other feeds GetRegistDefaultDataList.
            m_AutoManChange_Control_Order.m_iAddress = 518;
            m_AutoManChange_Control_Order.m_engUnit = ENG_UNIT.NONE;
            m_AutoManChange_Control_Order.m_minInc = MIN_INC.ZERO;
            m_AutoManChange_Control_Order.m_access = ACCESS.RW;
            // Its own dictionary receives the keys, so both AutoManChange entries carry separate
            // copies of the same two choices.
            m_AutoManChange_Control_Order.m_Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_2001020));
            m_AutoManChange_Control_Order.m_Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_2001021));
            m_AutoManChange_Control_Order.m_commflg = COMMON_DATA_FLG.FALSE;
            m_AutoManChange_Control_Order.m_chart_Type = CHART_TYPE.IOSIGNAL;
            m_AutoManChange_Control_Order.m_protWay = PROT_WAY.NORMAL;
            // The variable name repeats m_AutoManChange's, so only m_category and m_index tell the
            // two entries apart.
            m_AutoManChange_Control_Order.m_szVariableName = "AutoManChange";
            m_AutoManChange_Control_Order.m_index = INDEX.CO_AutoManuModeShift;
            #endregion
        }
        /// <summary>
        /// デフォルトパラメータリストを取得する
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="defaultDataList"></param>
        public override void GetDefaultParamList(ENUM_GR gr, ref List<Dictionary<int, State.Data>> defaultDataList)
        {
            int[] ch;
            // grCh is the channel set for the requested group. Both lists below are cut down to
            // it.
            int[] grCh = State.GetGRList(gr);

            // Intersect keeps only channels found in both arrays, drops duplicates and follows
            // CHList_TempMeasure's order. For example, {1,2,3,4} against a group of {3,4,5} gives
            // {3,4}. An empty result still reaches MakeGridData as an empty array.
            ch = CHList_TempMeasure.Intersect(grCh).ToArray();
            MakeGridData(ref defaultDataList, ch, m_tempMeasure);

            // Target values use their own channel list, so the two calls can cover different
            // channels for the same group.
            ch = CHList_TargetVal.Intersect(grCh).ToArray();
            MakeGridData(ref defaultDataList, ch, m_targetVal);
        }
        
        /// <summary>
        /// デフォルト制御指令リストを取得する
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="defaultDataList"></param>
        public override void GetDefaultControlOrderList(ENUM_GR gr, ref List<Dictionary<int, State.Data>> defaultDataList)
        {
            int[] ch;
            int[] grCh = State.GetGRList(gr);

            // The common-channel entries take CHList_Common as it is, without intersecting it with
            // grCh, so they are included whichever group is asked for. Only the CHList_All entries
            // are filtered by group.
            ch = ConstValuesCH.CHList_Common;
            MakeGridData(ref defaultDataList, ch, m_MoveMode_Order_Control_Order);
            MakeGridData(ref defaultDataList, ch, m_MoveMode_Status_Control_Order);

            // The same intersection is computed again before the auto/manual entry, and both
            // computations give equal arrays.
            ch = ConstValuesCH.CHList_All.Intersect(grCh).ToArray();
            MakeGridData(ref defaultDataList, ch, m_AT_Order_Control_Order);
            MakeGridData(ref defaultDataList, ch, m_AT_Status_Control_Order);

            // Call order here: the common move-mode pair, the group-filtered AT pair, the common
            // backup pair, then the auto/manual switch. Each call receives the same list in that
            // sequence.
            ch = ConstValuesCH.CHList_Common;
            MakeGridData(ref defaultDataList, ch, m_BackUp_Order_Control_Order);
            MakeGridData(ref defaultDataList, ch, m_BackUp_Status_Control_Order);

            ch = ConstValuesCH.CHList_All.Intersect(grCh).ToArray();
            // Uses the CTRL_ORDER copy of the auto/manual entry, not m_AutoManChange.
            MakeGridData(ref defaultDataList, ch, m_AutoManChange_Control_Order);
        }

        /// <summary>
        /// テンペラチャーリセット登録用デフォルトパラメータリストを取得する
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="defaultDataList"></param>
        public override void GetRegistDefaultDataList(ENUM_GR gr, ref List<Dictionary<int, State.Data>> defaultDataList)
        {
            int[] ch;
            int[] grCh = State.GetGRList(gr);
            // Every entry from m_tempMeasure through m_TempRiseSoak shares this single
            // group-filtered CHList_All set.
            ch = ConstValuesCH.CHList_All.Intersect(grCh).ToArray();
            // The calls run in a fixed sequence on the same list, so reordering them changes the
            // order in which MakeGridData receives the entries.
            MakeGridData(ref defaultDataList, ch, m_tempMeasure);
            MakeGridData(ref defaultDataList, ch, m_targetVal);
            MakeGridData(ref defaultDataList, ch, m_targetvalMonitor);
            MakeGridData(ref defaultDataList, ch, m_ProportionalBand);
            MakeGridData(ref defaultDataList, ch, m_IntegrationTime);
            MakeGridData(ref defaultDataList, ch, m_DerivativeTime);
            MakeGridData(ref defaultDataList, ch, m_OperationAmount);
            // The CTRL_PARAM auto/manual entry. Its CTRL_ORDER twin appears only in the
            // control-order list.
            MakeGridData(ref defaultDataList, ch, m_AutoManChange);
            MakeGridData(ref defaultDataList, ch, m_ManOutput);
            MakeGridData(ref defaultDataList, ch, m_AdjustSensitivity);
            MakeGridData(ref defaultDataList, ch, m_ControlCycle);
            MakeGridData(ref defaultDataList, ch, m_ControlledParameter);
            MakeGridData(ref defaultDataList, ch, m_TransistorFlg);
            MakeGridData(ref defaultDataList, ch, m_ATState);
            MakeGridData(ref defaultDataList, ch, m_AlarmFlag);
            MakeGridData(ref defaultDataList, ch, m_UpperOutputLimiter);
            MakeGridData(ref defaultDataList, ch, m_LowerOutputLimiter);
            MakeGridData(ref defaultDataList, ch, m_OutChangeLimiter);
            MakeGridData(ref defaultDataList, ch, m_UpperLimiter);
            MakeGridData(ref defaultDataList, ch, m_LowerLimiter);
            MakeGridData(ref defaultDataList, ch, m_SetLimiter_Rise);
            MakeGridData(ref defaultDataList, ch, m_AlarmSetVal1);
            MakeGridData(ref defaultDataList, ch, m_AlarmSetVal2);
            MakeGridData(ref defaultDataList, ch, m_AlarmSetVal3);
            MakeGridData(ref defaultDataList, ch, m_AlarmSetVal4);
            MakeGridData(ref defaultDataList, ch, m_AlarmDeadZone);
            MakeGridData(ref defaultDataList, ch, m_AlarmDelayTimes);
            MakeGridData(ref defaultDataList, ch, m_LoopDisconnectTime);
            MakeGridData(ref defaultDataList, ch, m_LoopDisconnectDeadBand);
            MakeGridData(ref defaultDataList, ch, m_TempRiseFlag);
            MakeGridData(ref defaultDataList, ch, m_ATBias);
            MakeGridData(ref defaultDataList, ch, m_TempRiseRange);
            MakeGridData(ref defaultDataList, ch, m_TempRiseSoak);

            // Here the common channels are intersected with grCh, unlike in
            // GetDefaultControlOrderList. The status entries therefore get an empty channel set
            // when the group shares no channel with CHList_Common.
            ch = ConstValuesCH.CHList_Common.Intersect(grCh).ToArray();
            MakeGridData(ref defaultDataList, ch, m_MoveMode_Status);
            MakeGridData(ref defaultDataList, ch, m_BackUp_Status);
        }
        /// <summary>
        /// Each nested class adds nothing to State.Data, but it gives its field a distinct type
        /// name.
        /// </summary>
        public class ProportionalBand : State.Data
        {
            public ProportionalBand() : base()
            {
            }
        }
        public class OperationAmount : State.Data
        {
            public OperationAmount()
                : base()
            {
            }
        }
        public class ManOutput : State.Data
        {
            public ManOutput() : base()
            {
            }
        }

        public class ControlCycle : State.Data
        {
            public ControlCycle() : base()
            {
            }
        }
        public class TransistorFlg : State.Data
        {
            public TransistorFlg() : base()
            {
            }
        }
        
        public class OutChangeLimiter : State.Data
        {
            public OutChangeLimiter()
                : base()
            {
            }
        }
        public class LowerOutputLimiter : State.Data
        {
            public LowerOutputLimiter()
                : base()
            {
            }
        }
        public class LoopDisconnectTime : State.Data
        {
            public LoopDisconnectTime()
                : base()
            {
            }
        }
        public class LoopDisconnectDeadBand : State.Data
        {
            public LoopDisconnectDeadBand()
                : base()
            {
            }
        }
        /// <summary>
        /// Backs both m_AutoManChange and m_AutoManChange_Control_Order, so a type check cannot
        /// tell them apart. m_category or m_index can.
        /// </summary>
        public class AutoManChange : State.Data
        {
            public AutoManChange()
                : base()
            {
            }
        }
    }
}
