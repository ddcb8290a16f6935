/*
 * Describes the heat-cool variant's control parameters and builds, for a channel group, the
 * default parameter lists shown in a grid. The constructor fills eight parameter descriptors with
 * a display name, data type, device address, unit, access mode and chart type. Each of the three
 * overrides gets the group's channels from GetGRList and intersects them with the channel list
 * that fits each kind of parameter. It then passes each channel set, with a descriptor, to
 * MakeGridData, which works on the shared defaultDataList. Only GetRegistDefaultDataList uses the
 * eight descriptors declared here; every other parameter it passes is inherited.
 */
using System.Linq;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    internal class HeatCoolStateTypeFXV : State
    {
        #region filed
        /// <summary>
        /// Channels that carry heat-cool parameters. It is always the first operand of Intersect,
        /// so the channel sets built from it keep this ascending order and contain no duplicates.
        /// </summary>
        private readonly int[] CHList_HeatCool = { 0, 1, 2, 3 };

        /// <summary>
        /// The descriptor objects exist before the constructor body runs, so the constructor only
        /// assigns their members. Each descriptor has its own nested Data subtype, although those
        /// subtypes add no members.
        /// </summary>
        private HeatProportionalBand m_HeatProportionalBand = new HeatProportionalBand();

        private CoolProportionalBand m_CoolProportionalBand = new CoolProportionalBand();

        private HeatOperationAmount m_HeatOperationAmount = new HeatOperationAmount();

        private CoolOperationAmount m_CoolOperationAmount = new CoolOperationAmount();

        private HeatControlCycle m_HeatControlCycle = new HeatControlCycle();

        private CoolControlCycle m_CoolControlCycle = new CoolControlCycle();

        private HeatTransistorFlg m_HeatTransistorFlg = new HeatTransistorFlg();

        private CoolTransistorFlg m_CoolTransistorFlg = new CoolTransistorFlg();
        #endregion

        public HeatCoolStateTypeFXV()
        {
            // One string table serves every display name and combo label set below. Each
            // GXW3StringID cast selects an entry by ID, and the text that comes back becomes the
            // name shown for the parameter.
            Mileria.GXW3.Resource.StringTable.Managed.StringTable m_Str = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);

            // Heat proportional band: an unsigned word in percent, readable and writable, with no
            // value-to-label mapping. Its settings differ from the cool band only in address, name
            // ID, variable name and index.
            this.m_HeatProportionalBand.m_category = CATEGORY.CTRL_PARAM;
            this.m_HeatProportionalBand.m_szParamName = m_Str.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2002065);
            this.m_HeatProportionalBand.m_data_Type = DATATYPE.UNSIGNED_WORD;
            this.m_HeatProportionalBand.m_deviceType = DEVICE_TYPE.DEVICE_U;
            this.m_HeatProportionalBand.m_iAddress = 431;
            this.m_HeatProportionalBand.m_engUnit = ENG_UNIT.PERCENT;
            this.m_HeatProportionalBand.m_minInc = MIN_INC.FIRST_PLACE;
            this.m_HeatProportionalBand.m_access = ACCESS.RW;
            // A null combo dictionary means no value-to-label mapping is supplied for this numeric
            // parameter. The two transistor flags below depend on the opposite case.
            this.m_HeatProportionalBand.m_Dictionary_ComboVal = null;
            this.m_HeatProportionalBand.m_commflg = COMMON_DATA_FLG.FALSE;
            this.m_HeatProportionalBand.m_chart_Type = CHART_TYPE.MONITOR;
            this.m_HeatProportionalBand.m_protWay = PROT_WAY.NORMAL;
            this.m_HeatProportionalBand.m_szVariableName = "HeatProportionalBand";
            this.m_HeatProportionalBand.m_index = INDEX.CP_Ph;

            this.m_CoolProportionalBand.m_category = CATEGORY.CTRL_PARAM;
            this.m_CoolProportionalBand.m_szParamName = m_Str.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2002066);
            this.m_CoolProportionalBand.m_data_Type = DATATYPE.UNSIGNED_WORD;
            this.m_CoolProportionalBand.m_deviceType = DEVICE_TYPE.DEVICE_U;
            this.m_CoolProportionalBand.m_iAddress = 439;
            this.m_CoolProportionalBand.m_engUnit = ENG_UNIT.PERCENT;
            this.m_CoolProportionalBand.m_minInc = MIN_INC.FIRST_PLACE;
            this.m_CoolProportionalBand.m_access = ACCESS.RW;
            this.m_CoolProportionalBand.m_Dictionary_ComboVal = null;
            this.m_CoolProportionalBand.m_commflg = COMMON_DATA_FLG.FALSE;
            this.m_CoolProportionalBand.m_chart_Type = CHART_TYPE.MONITOR;
            this.m_CoolProportionalBand.m_protWay = PROT_WAY.NORMAL;
            this.m_CoolProportionalBand.m_szVariableName = "CoolProportionalBand";
            this.m_CoolProportionalBand.m_index = INDEX.CP_Pc;

            this.m_HeatOperationAmount.m_category = CATEGORY.CTRL_PARAM;
            this.m_HeatOperationAmount.m_szParamName = m_Str.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2002067);
            // The operation amounts are SIGNED_WORD, unlike the unsigned bands, so negative raw
            // values keep their sign. They are marked READ rather than RW.
            this.m_HeatOperationAmount.m_data_Type = DATATYPE.SIGNED_WORD;
            this.m_HeatOperationAmount.m_deviceType = DEVICE_TYPE.DEVICE_U;
            this.m_HeatOperationAmount.m_iAddress = 403;
            this.m_HeatOperationAmount.m_engUnit = ENG_UNIT.PERCENT;
            this.m_HeatOperationAmount.m_minInc = MIN_INC.FIRST_PLACE;
            this.m_HeatOperationAmount.m_access = ACCESS.READ;
            this.m_HeatOperationAmount.m_Dictionary_ComboVal = null;
            this.m_HeatOperationAmount.m_commflg = COMMON_DATA_FLG.FALSE;
            this.m_HeatOperationAmount.m_chart_Type = CHART_TYPE.MONITOR;
            this.m_HeatOperationAmount.m_protWay = PROT_WAY.NORMAL;
            this.m_HeatOperationAmount.m_szVariableName = "HeatOperationAmount";
            this.m_HeatOperationAmount.m_index = INDEX.CP_MVh;

            this.m_CoolOperationAmount.m_category = CATEGORY.CTRL_PARAM;
            this.m_CoolOperationAmount.m_szParamName = m_Str.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2002068);
            this.m_CoolOperationAmount.m_data_Type = DATATYPE.SIGNED_WORD;
            this.m_CoolOperationAmount.m_deviceType = DEVICE_TYPE.DEVICE_U;
            this.m_CoolOperationAmount.m_iAddress = 408;
            this.m_CoolOperationAmount.m_engUnit = ENG_UNIT.PERCENT;
            this.m_CoolOperationAmount.m_minInc = MIN_INC.FIRST_PLACE;
            this.m_CoolOperationAmount.m_access = ACCESS.READ;
            this.m_CoolOperationAmount.m_Dictionary_ComboVal = null;
            this.m_CoolOperationAmount.m_commflg = COMMON_DATA_FLG.FALSE;
            this.m_CoolOperationAmount.m_chart_Type = CHART_TYPE.MONITOR;
            this.m_CoolOperationAmount.m_protWay = PROT_WAY.NORMAL;
            this.m_CoolOperationAmount.m_szVariableName = "CoolOperationAmount";
            this.m_CoolOperationAmount.m_index = INDEX.CP_MVc;

            this.m_HeatControlCycle.m_category = CATEGORY.CTRL_PARAM;
            this.m_HeatControlCycle.m_szParamName = m_Str.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2002069);
            // The control cycles are in seconds, with MIN_INC.ZERO instead of the FIRST_PLACE used
            // by the percent parameters. They are signed words and readable and writable.
            this.m_HeatControlCycle.m_data_Type = DATATYPE.SIGNED_WORD;
            this.m_HeatControlCycle.m_deviceType = DEVICE_TYPE.DEVICE_U;
            this.m_HeatControlCycle.m_iAddress = 504;
            this.m_HeatControlCycle.m_engUnit = ENG_UNIT.SECOND;
            this.m_HeatControlCycle.m_minInc = MIN_INC.ZERO;
            this.m_HeatControlCycle.m_access = ACCESS.RW;
            this.m_HeatControlCycle.m_Dictionary_ComboVal = null;
            this.m_HeatControlCycle.m_commflg = COMMON_DATA_FLG.FALSE;
            this.m_HeatControlCycle.m_chart_Type = CHART_TYPE.MONITOR;
            this.m_HeatControlCycle.m_protWay = PROT_WAY.NORMAL;
            this.m_HeatControlCycle.m_szVariableName = "HeatControlCycle";
            this.m_HeatControlCycle.m_index = INDEX.CP_HeatCtrlOutputCycle;

            this.m_CoolControlCycle.m_category = CATEGORY.CTRL_PARAM;
            this.m_CoolControlCycle.m_szParamName = m_Str.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2002070);
            this.m_CoolControlCycle.m_data_Type = DATATYPE.SIGNED_WORD;
            this.m_CoolControlCycle.m_deviceType = DEVICE_TYPE.DEVICE_U;
            this.m_CoolControlCycle.m_iAddress = 522;
            this.m_CoolControlCycle.m_engUnit = ENG_UNIT.SECOND;
            this.m_CoolControlCycle.m_minInc = MIN_INC.ZERO;
            this.m_CoolControlCycle.m_access = ACCESS.RW;
            this.m_CoolControlCycle.m_Dictionary_ComboVal = null;
            this.m_CoolControlCycle.m_commflg = COMMON_DATA_FLG.FALSE;
            this.m_CoolControlCycle.m_chart_Type = CHART_TYPE.MONITOR;
            this.m_CoolControlCycle.m_protWay = PROT_WAY.NORMAL;
            this.m_CoolControlCycle.m_szVariableName = "CoolControlCycle";
            this.m_CoolControlCycle.m_index = INDEX.CP_CoolCtrlOutputCycle;


            // The heat transistor flag is a single bit and not a whole word, so its settings
            // differ from the six numeric descriptors in data type, bit position, unit, combo
            // labels and chart type.
            this.m_HeatTransistorFlg.m_category = CATEGORY.CTRL_PARAM;
            this.m_HeatTransistorFlg.m_szParamName = m_Str.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2002061);
            // WORD_SELECT_BIT together with m_iBitPos 0 takes the flag from bit 0 of the word at
            // address 405, not from the whole word.
            this.m_HeatTransistorFlg.m_data_Type = DATATYPE.WORD_SELECT_BIT;
            this.m_HeatTransistorFlg.m_deviceType = DEVICE_TYPE.DEVICE_U;
            this.m_HeatTransistorFlg.m_iAddress = 405;
            this.m_HeatTransistorFlg.m_iBitPos = 0;
            this.m_HeatTransistorFlg.m_engUnit = ENG_UNIT.NONE;
            this.m_HeatTransistorFlg.m_minInc = MIN_INC.ZERO;
            this.m_HeatTransistorFlg.m_access = ACCESS.READ;
            // Add is called on the dictionary the object already holds, so that dictionary must be
            // non-null here, and setting it to null as the numeric descriptors do would make these
            // calls throw. Dictionary.Add also throws if key 0 or 1 is already present. Keys 0 and
            // 1 map the two bit states to their labels.
            this.m_HeatTransistorFlg.m_Dictionary_ComboVal.Add(0, m_Str.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2001004));
            this.m_HeatTransistorFlg.m_Dictionary_ComboVal.Add(1, m_Str.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2001005));
            this.m_HeatTransistorFlg.m_commflg = COMMON_DATA_FLG.FALSE;
            // IOSIGNAL is used for the two flags, while all six numeric descriptors use MONITOR.
            this.m_HeatTransistorFlg.m_chart_Type = CHART_TYPE.IOSIGNAL;
            this.m_HeatTransistorFlg.m_protWay = PROT_WAY.NORMAL;
            this.m_HeatTransistorFlg.m_szVariableName = "HeatTransistorFlg";
            this.m_HeatTransistorFlg.m_index = INDEX.CP_HeatTransOutputF;


            // The cool transistor flag mirrors the heat flag, with the same bit position, the same
            // two labels and the same chart type. It differs only in address, name ID, variable
            // name and index.
            this.m_CoolTransistorFlg.m_category = CATEGORY.CTRL_PARAM;
            this.m_CoolTransistorFlg.m_szParamName = m_Str.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2002063);
            this.m_CoolTransistorFlg.m_data_Type = DATATYPE.WORD_SELECT_BIT;
            this.m_CoolTransistorFlg.m_deviceType = DEVICE_TYPE.DEVICE_U;
            this.m_CoolTransistorFlg.m_iAddress = 410;
            this.m_CoolTransistorFlg.m_iBitPos = 0;
            this.m_CoolTransistorFlg.m_engUnit = ENG_UNIT.NONE;
            this.m_CoolTransistorFlg.m_minInc = MIN_INC.ZERO;
            this.m_CoolTransistorFlg.m_access = ACCESS.READ;
            this.m_CoolTransistorFlg.m_Dictionary_ComboVal.Add(0, m_Str.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2001004));
            this.m_CoolTransistorFlg.m_Dictionary_ComboVal.Add(1, m_Str.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2001005));
            this.m_CoolTransistorFlg.m_commflg = COMMON_DATA_FLG.FALSE;
            this.m_CoolTransistorFlg.m_chart_Type = CHART_TYPE.IOSIGNAL;
            this.m_CoolTransistorFlg.m_protWay = PROT_WAY.NORMAL;
            this.m_CoolTransistorFlg.m_szVariableName = "CoolTransistorFlg";
            this.m_CoolTransistorFlg.m_index = INDEX.CP_CoolTransOutputF;

        }

        /// <summary>
        /// Builds the short default parameter list: the temperature measurement on the channels in
        /// both the inherited CHList_TempMeasure and the group, then the target value on the
        /// group's heat-cool channels. The order of the two MakeGridData calls decides the order in
        /// which the parameters reach defaultDataList.
        /// </summary>
        public override void GetDefaultParamList(ENUM_GR gr, ref System.Collections.Generic.List<System.Collections.Generic.Dictionary<int, Data>> defaultDataList)
        {
            int[] checkCHList;
            // The group's channel numbers. Every channel set below is a subset of this array, so a
            // channel outside the group is never passed to MakeGridData.
            int[] grCHList = GetGRList(gr);

            // Intersect keeps the elements of the first list that also occur in the second, in the
            // first list's order. If the group's channels were {2, 3, 4, 5} and the heat-cool list
            // is {0, 1, 2, 3}, the result would be {2, 3}. If nothing is shared, the result is an
            // empty array, and it is still passed on.
            checkCHList = CHList_TempMeasure.Intersect(grCHList).ToArray();
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_tempMeasure);


            checkCHList = CHList_HeatCool.Intersect(grCHList).ToArray();
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_targetVal);
        }

        /// <summary>
        /// Builds the control-order rows in three bands: move mode on the common channels,
        /// auto-tuning on the heat-cool channels, then backup on the common channels again. The
        /// order and status entries of each pair are passed together, order first.
        /// </summary>
        public override void GetDefaultControlOrderList(ENUM_GR gr, ref System.Collections.Generic.List<System.Collections.Generic.Dictionary<int, State.Data>> defaultDataList)
        {
            int[] checkCHList;
            int[] grCHList = GetGRList(gr);

            //Common
            checkCHList = ConstValuesCH.CHList_Common.Intersect(grCHList).ToArray();
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_MoveMode_Order_Control_Order);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_MoveMode_Status_Control_Order);

            //Heat Cool
            checkCHList = CHList_HeatCool.Intersect(grCHList).ToArray();
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_AT_Order_Control_Order);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_AT_Status_Control_Order);


            //Common
            checkCHList = ConstValuesCH.CHList_Common.Intersect(grCHList).ToArray();
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_BackUp_Order_Control_Order);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_BackUp_Status_Control_Order);
        }

        /// <summary>
        /// Builds the full registration list. Each block of parameters is paired with the channel
        /// set it applies to, and checkCHList is reassigned whenever that set changes. The call
        /// order fixes the order of the parameters, so moving a call moves its entries. Only the
        /// temperature measurement and the alarm flag use all channels, and only the move-mode and
        /// backup status use the common ones.
        /// </summary>
        public override void GetRegistDefaultDataList(ENUM_GR gr, ref System.Collections.Generic.List<System.Collections.Generic.Dictionary<int, State.Data>> defaultDataList)
        {
            int[] checkCHList;
            int[] grCHList = GetGRList(gr);

            checkCHList = ConstValuesCH.CHList_All.Intersect(grCHList).ToArray();
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_tempMeasure);
            //0-3
            checkCHList = CHList_HeatCool.Intersect(grCHList).ToArray();
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_targetVal);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_targetvalMonitor);
            // The heat-cool descriptors from this class are mixed with inherited PID-related
            // parameters. Their position in this sequence is the only place they enter any list
            // built here.
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_HeatProportionalBand);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_CoolProportionalBand);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_IntegrationTime);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_DerivativeTime);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_HeatOperationAmount);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_CoolOperationAmount);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_AdjustSensitivity);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_HeatControlCycle);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_CoolControlCycle);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_ControlledParameter);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_HeatTransistorFlg);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_CoolTransistorFlg);

            // The AT state is still given the heat-cool channels, because checkCHList is only
            // changed on the next line.
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_ATState);
            // The alarm flag is the only entry after the first one to use all of the group's
            // channels. The heat-cool set is then rebuilt, because reusing this set would pass all
            // channels to the limiter and alarm settings.
            checkCHList = ConstValuesCH.CHList_All.Intersect(grCHList).ToArray();
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_AlarmFlag);
            //0-3
            checkCHList = CHList_HeatCool.Intersect(grCHList).ToArray();
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_UpperOutputLimiter);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_UpperLimiter);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_LowerLimiter);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_SetLimiter_Rise);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_AlarmSetVal1);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_AlarmSetVal2);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_AlarmSetVal3);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_AlarmSetVal4);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_AlarmDeadZone);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_AlarmDelayTimes);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_TempRiseFlag);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_ATBias);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_TempRiseRange);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_TempRiseSoak);
            // The last two status entries switch to the common channels, the same set used by the
            // move-mode and backup rows in GetDefaultControlOrderList.
            checkCHList = ConstValuesCH.CHList_Common.Intersect(grCHList).ToArray();
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_MoveMode_Status);
            this.MakeGridData(ref defaultDataList, checkCHList, this.m_BackUp_Status);
        }





        /// <summary>
        /// Each nested Data subclass adds only an empty constructor, so it changes no behaviour
        /// from Data and serves as a separate type for its descriptor field. The same holds for all
        /// eight nested classes down to CoolTransistorFlg.
        /// </summary>
        public class HeatProportionalBand : Data
        {
            public HeatProportionalBand()
            {
            }
        }

        public class CoolProportionalBand : Data
        {
            public CoolProportionalBand()
            {
            }
        }

        public class HeatOperationAmount : Data
        {
            public HeatOperationAmount()
            {
            }
        }

        public class CoolOperationAmount : Data
        {
            public CoolOperationAmount()
            {
            }
        }

        public class HeatControlCycle : Data
        {
            public HeatControlCycle()
            {
            }
        }

        public class CoolControlCycle : Data
        {
            public CoolControlCycle()
            {
            }
        }

        public class HeatTransistorFlg : Data
        {
            public HeatTransistorFlg()
            {
            }
        }

        public class CoolTransistorFlg : Data
        {
            public CoolTransistorFlg()
            {
            }
        }

    }
}
