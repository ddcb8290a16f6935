/*
 * Builds the heating-and-cooling variant of State. The constructor fills in one Data descriptor
 * for each monitored or settable item: its display label from the string table, data type, device
 * type and address, unit, increment, access, value labels, chart and plot kind, and variable name.
 * Three overrides then pass those descriptors to MakeGridData, each with a channel list, appending
 * to one list passed by reference. GetDefaultParamList and GetDefaultControlOrderList cover
 * default-value reading, and GetRegistDefaultDataList covers registration. Channel lists are int
 * arrays: {0,1} for most items, {0,1,2,3} for a few, and a one-element {0} for the move-mode and
 * backup entries.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// ダイアログ表示のDataクラス
    /// </summary>
    class HeatCoolState : State
    {
        /// <summary>
        /// Two-channel list {0,1} used with most descriptors in all three list builders. Because it
        /// is a field initializer, it is already filled in before the constructor body runs. The
        /// field is public and mutable, so replacing or editing it changes the channels of every
        /// MakeGridData call in this class that passes it.
        /// </summary>
        public int[] CHList_HeatCool = { 0, 1 };

        /// <summary>
        /// ダイアログ表示のDataクラスの定義
        /// </summary>
        /// <param name="iCH">チャンネルNo</param>
        public HeatCoolState(int iCH)
            : base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_HEAT_AND_COOL)
        {

            // The string table is created for this instance and disposed when the using block
            // closes. Every GetString call that supplies a display name or a value label therefore
            // sits inside this block, and new descriptors that need localized text must be set up
            // here too.
            using (StringTable st = StringTable.CreateStringTable(this))
            {


                // Stores the caller's channel number in the inherited m_iCH. The list builders in
                // this class take their channels from the fixed arrays instead, so this value does
                // not change which channels they register.
                this.m_iCH = iCH;

                // List初期化;
                CHList_TempMeasure = new int[] { 0, 1, 2, 3 };
                // Four-channel list {0,1,2,3}, the same as CHList_TempMeasure assigned just above.
                // The builders in this class pass CHList_HeatCool with m_targetVal rather than
                // this array.
                CHList_TargetVal = new int[] { 0, 1, 2, 3 };
                // new int[1] produces the one-element array {0}, because int elements start at
                // zero. The move-mode order and status entries are therefore added for channel 0
                // only.
                CHList_MoveMode = new int[1];
                // The same one-element {0} list, used for the backup order and status entries so
                // that they are also added for channel 0 alone.
                CHList_BackUp = new int[1];

                // 変数初期化
                m_tempMeasure.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Every descriptor block below sets its members in the same order: group category,
                // localized display name, data type, device type, address, engineering unit,
                // minimum increment, access, value labels, common flag, chart type, plot way and
                // variable name. This first block is a signed, read-only word at address 402 on
                // device type U, shown in input-range units.
                m_tempMeasure.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_PtnMonitor);
                m_tempMeasure.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_tempMeasure.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // dAddress takes plain word addresses such as this one. Later blocks also give it
                // fractional values, so the member accepts non-integer numbers.
                m_tempMeasure.dAddress = 402;
                m_tempMeasure.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                // Entries whose engineering unit is ENG_UNIT_INPUTRANGE pair it with
                // MIN_INC_INPUTRANGE. The one exception is m_TempRiseRange further down.
                m_tempMeasure.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_tempMeasure.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // Null here means this numeric entry carries no value labels. Entries that are
                // enumerated fill Dictionary_ComboVal with Add calls instead. Those Add calls
                // require the dictionary to exist already, so they must not follow a null
                // assignment on the same descriptor.
                m_tempMeasure.Dictionary_ComboVal = null;
                m_tempMeasure.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_tempMeasure.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_tempMeasure.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                // szVariableName is the field name without its m_ prefix. The parameter entries
                // follow this pattern, while the order/status pairs near the end leave it unset.
                m_tempMeasure.szVariableName = "tempMeasure";

                // Read-write counterpart of the monitored target value. It differs from
                // m_targetvalMonitor at 406 only in address (430 here), access, display name and
                // variable name.
                m_targetVal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_targetVal.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetVal);
                m_targetVal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetVal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_targetVal.dAddress = 430;
                m_targetVal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetVal.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // DATA_ACCESS_RW marks this entry as writable, while the measured value and the
                // target monitor keep DATA_ACCESS_R.
                m_targetVal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_targetVal.Dictionary_ComboVal = null;
                m_targetVal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_targetVal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetVal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_targetVal.szVariableName = "targetVal";

                // Read-only copy of the target value at address 406. It shares the category,
                // signed word type, device type, input-range unit and increment, chart type and
                // plot way with m_targetVal.
                m_targetvalMonitor.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_targetvalMonitor.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetVal_Monitor);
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

                // Integration and derivative times are unsigned words in seconds with
                // MIN_INC_ZERO, unlike the signed input-range entries around them. IntegrationTime
                // sits at 432 and DerivativeTime at 433, and the two blocks differ only in name
                // and address.
                m_IntegrationTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_IntegrationTime.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_IntegrationTime);
                m_IntegrationTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_IntegrationTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_IntegrationTime.dAddress = 432;
                m_IntegrationTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_IntegrationTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_IntegrationTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_IntegrationTime.Dictionary_ComboVal = null;
                m_IntegrationTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_IntegrationTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_IntegrationTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_IntegrationTime.szVariableName = "IntegrationTime";

                // Mirrors m_IntegrationTime one address higher. It keeps the unsigned type, the
                // seconds unit and the zero increment.
                m_DerivativeTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_DerivativeTime.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_DerivativeTime);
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

                // Uses PROT_WAY_ADJUST_SENSITIVITY instead of PROT_WAY_NORMAL. m_ATBias in the
                // auto-tuning group is the only other descriptor given this plot way.
                m_AdjustSensitivity.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_AdjustSensitivity.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_AdjustSensitivity);
                m_AdjustSensitivity.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AdjustSensitivity.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AdjustSensitivity.dAddress = 516;
                m_AdjustSensitivity.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AdjustSensitivity.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AdjustSensitivity.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AdjustSensitivity.Dictionary_ComboVal = null;
                m_AdjustSensitivity.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AdjustSensitivity.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AdjustSensitivity.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                m_AdjustSensitivity.szVariableName = "AdjustSensitivity";

                // Enumerated read-write entry at address 505. Its value is labelled through the
                // three dictionary entries below rather than through an engineering unit.
                m_ControlledParameter.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ControlledParameter.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_MV);
                // Unsigned word with ENG_UNIT_NONE and MIN_INC_ZERO, the combination used
                // throughout this constructor for entries whose values are picked from labels.
                m_ControlledParameter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_ControlledParameter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ControlledParameter.dAddress = 505;
                m_ControlledParameter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ControlledParameter.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ControlledParameter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Keys 0, 1 and 2 are the raw values and map to three localized texts. Each key
                // may appear once per descriptor, so adding a choice means adding a new key
                // together with its string ID.
                m_ControlledParameter.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TempMeasure));
                m_ControlledParameter.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_MV_CurrentReading));
                m_ControlledParameter.Dictionary_ComboVal.Add(2, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_MV_TargetSetting));
                m_ControlledParameter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ControlledParameter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ControlledParameter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ControlledParameter.szVariableName = "ControlledParameter";

                // Read-only word at address 43 typed DATATYPE_WORD_SEPALATE_BIT, the same data
                // type m_ManModeFlg uses at address 44. It is one of three descriptors that
                // GetRegistDefaultDataList registers on all four channels.
                m_TempCompileFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TempCompileFlag.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TempCompFlag);
                m_TempCompileFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_TempCompileFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempCompileFlag.dAddress = 43;
                m_TempCompileFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempCompileFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempCompileFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // The ErrorRelayOff and ErrorRelayOn strings serve as the 0 and 1 labels for most
                // two-state descriptors in this constructor. Changing those strings therefore
                // relabels many entries at once.
                m_TempCompileFlag.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_TempCompileFlag.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_TempCompileFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // PROT_TYPE_IOSIGNAL is used for flag-like entries such as this one, while numeric
                // values use PROT_TYPE_MONITOR.
                m_TempCompileFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempCompileFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempCompileFlag.szVariableName = "TempCompileFlag";

                // Heating and cooling proportional bands form a pair: heating at 431, cooling at
                // 439. Both are unsigned, read-write words in input-range units.
                m_HeatProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatProportionalBand.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_HCyclePB);
                m_HeatProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_HeatProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatProportionalBand.dAddress = 431;
                m_HeatProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_HeatProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_HeatProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_HeatProportionalBand.Dictionary_ComboVal = null;
                m_HeatProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatProportionalBand.szVariableName = "HeatProportionalBand";

                // Cooling band at 439. Apart from address, display name and variable name, every
                // member matches the heating band block above.
                m_CoolProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolProportionalBand.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_CCyclePB);
                m_CoolProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_CoolProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolProportionalBand.dAddress = 439;
                m_CoolProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_CoolProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_CoolProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_CoolProportionalBand.Dictionary_ComboVal = null;
                m_CoolProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolProportionalBand.szVariableName = "CoolProportionalBand";

                // Read-only signed word in percent with MIN_INC_FIRST_PLACE. Every percent
                // descriptor in this constructor uses that increment. Its cooling counterpart is
                // at 408.
                m_HeatOperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatOperationAmount.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_Heat_Between);//H-COOL間飽和で変更
                m_HeatOperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_HeatOperationAmount.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatOperationAmount.dAddress = 403;
                m_HeatOperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_HeatOperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_HeatOperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatOperationAmount.Dictionary_ComboVal = null;
                m_HeatOperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatOperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatOperationAmount.szVariableName = "HeatOperationAmount";

                // Cooling operation amount at 408. Address, display name and variable name are the
                // only members that differ from the heating amount at 403.
                m_CoolOperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolOperationAmount.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_Cool_Between);        //H-COOL間飽和で変更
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

                // Read-write percent value at 519. m_ManualReset below uses the same signed type,
                // unit and increment at 517.
                m_ManOutput.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ManOutput.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ManualOutput);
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

                // Read-write signed percent at 517, placed next to the manual output. Both are
                // registered on channels 0 and 1.
                m_ManualReset.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ManualReset.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ManualReset);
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

                // Control cycles are signed words in seconds with a zero increment: heating at
                // 504, cooling at 522. The integration and derivative times use the same unit but
                // an unsigned type.
                m_HeatControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatControlCycle.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_HeatControlCycle);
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

                // Cooling control cycle. The block matches the heating cycle except for address
                // 522, display name and variable name.
                m_CoolControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolControlCycle.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_CoolControlCycle);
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

                // Transistor flags and their on-delay entries come in heating and cooling pairs
                // typed DATATYPE_WORD_SELECT_BIT. Each pair is read-only, uses the shared on/off
                // labels and uses an I/O signal chart.
                m_HeatTransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatTransistorFlg.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_HeatTransistorFlag);
                m_HeatTransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_HeatTransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatTransistorFlg.dAddress = 405;
                m_HeatTransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_HeatTransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_HeatTransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatTransistorFlg.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_HeatTransistorFlg.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_HeatTransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatTransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_HeatTransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatTransistorFlg.szVariableName = "HeatTransistorFlg";

                m_HeatTransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatTransistorOnDelay.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_HeatTransOnDelay);
                m_HeatTransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_HeatTransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Fractional address 405.8 keeps the integer part 405 of m_HeatTransistorFlg. The
                // same integer-plus-fraction pattern appears at 410.8 and in the feed-forward
                // flags at 416.1 and 416.8.
                m_HeatTransistorOnDelay.dAddress = 405.8;
                m_HeatTransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_HeatTransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_HeatTransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_HeatTransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatTransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_HeatTransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatTransistorOnDelay.szVariableName = "HeatTransistorOnDelay";

                // Cooling transistor flag at 410. It is set up the same way as the heating flag at
                // 405.
                m_CoolTransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolTransistorFlg.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_CoolTransistorFlag);
                m_CoolTransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_CoolTransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolTransistorFlg.dAddress = 410;
                m_CoolTransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_CoolTransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolTransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolTransistorFlg.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_CoolTransistorFlg.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_CoolTransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolTransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_CoolTransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolTransistorFlg.szVariableName = "CoolTransistorFlg";

                m_CoolTransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolTransistorOnDelay.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_CoolTransOnDelay);
                m_CoolTransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_CoolTransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // 410.8 shares its integer part with m_CoolTransistorFlg at 410, just as the
                // heating on-delay shares 405 with its flag.
                m_CoolTransistorOnDelay.dAddress = 410.8;
                m_CoolTransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_CoolTransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolTransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_CoolTransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolTransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_CoolTransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolTransistorOnDelay.szVariableName = "CoolTransistorOnDelay";

                // Opens the PARAM_GROUP_INPUT_SIGNAL group with a single bit on device type X at
                // address 4, rather than a word on U. m_AT_Status further down reads the same X
                // address 4, but with three labels and a monitor chart.
                m_ATState.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                m_ATState.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ATState);
                m_ATState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_ATState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_ATState.dAddress = 4;
                m_ATState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ATState.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_ATState.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_ATState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ATState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATState.szVariableName = "ATState";


                // Bit on device type X at address 12. m_PIDStop_Order later uses address 12 on
                // device type Y. This flag is registered on all four channels, while m_ATState
                // uses the two-channel list.
                m_AlarmFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                m_AlarmFlag.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_AlarmFlag);
                m_AlarmFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AlarmFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_AlarmFlag.dAddress = 12;
                m_AlarmFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AlarmFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_AlarmFlag.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_AlarmFlag.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_AlarmFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AlarmFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmFlag.szVariableName = "AlarmFlag";

                // Limiter group: the upper and lower limiters at 511 and 512 and the rising and
                // falling set-value limiters at 513 and 514 all share the signed word type,
                // input-range unit and increment, and read-write access.
                m_UpperLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_UpperLimiter.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_UpperLimiter);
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

                // Lower limiter at 512. It matches the upper limiter block except for address and
                // names.
                m_LowerLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_LowerLimiter.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_LowerLimiter);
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

                // Rising set-value limiter at 513. Its falling counterpart follows at 514 with
                // identical settings.
                m_SetLimiter_Rise.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_SetLimiter_Rise.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_SetLimiterRising);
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

                m_SetLimiter_Down.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_SetLimiter_Down.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_SetLimiterFalling);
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

                // Output limiters are the percent-valued members of the limiter group, at 508 and
                // 510. Their fields are declared among the nested class declarations near the end
                // of the class. Field initializers still create them before this constructor body
                // runs.
                m_UpperOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_UpperOutputLimiter.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_HCycleMVLimiter);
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

                // Second percent limiter at 510. It is read-write with the first-place increment
                // like the other percent entries.
                m_OutChangeLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_OutChangeLimiter.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_MVLimiter_Between);      //H-COOL間飽和で変更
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

                // Four alarm set values at consecutive addresses 434 to 437, each with
                // PROT_WAY_ALARM. The four blocks differ only in display name, address and
                // variable name.
                m_AlarmSetVal1.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal1.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_AlarmSetValue1);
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

                // Alarm set value 2 at 435. It is otherwise the same as alarm set value 1.
                m_AlarmSetVal2.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal2.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_AlarmSetValue2);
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

                // Alarm set value 3 at 436.
                m_AlarmSetVal3.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal3.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_AlarmSetValue3);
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

                // Alarm set value 4 at 437, the last of the run that starts at 434.
                m_AlarmSetVal4.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal4.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_AlarmSetValue4);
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

                // The dead zone at 531 has its own plot way, PROT_WAY_ALARM_DEADZONE. The delay
                // entry at 532 stays on PROT_WAY_NORMAL.
                m_AlarmDeadZone.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmDeadZone.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_AlarmDeadZone);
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

                // Signed word counted in ENG_UNIT_TIMES with no decimals. It is the only
                // descriptor here that uses this unit.
                m_AlarmDelayTimes.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmDelayTimes.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_AlarmDelayTime);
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

                // Input-range unit combined with MIN_INC_ZERO. This is the only input-range
                // descriptor whose increment is not MIN_INC_INPUTRANGE. It is also the only one
                // with PROT_WAY_ROOP_DISCONNECT_DEAD_BAND.
                m_TempRiseRange.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseRange.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TempRiseRange);
                m_TempRiseRange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseRange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseRange.dAddress = 506;
                m_TempRiseRange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_TempRiseRange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;//仕様改漏れチケット173819　小数点桁数
                m_TempRiseRange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseRange.Dictionary_ComboVal = null;
                m_TempRiseRange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseRange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseRange.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
                m_TempRiseRange.szVariableName = "TempRiseRange";

                // Soak time at 507 is a signed word in minutes. m_ATErrTime in the auto-tuning
                // group is the other descriptor in minutes.
                m_TempRiseSoak.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseSoak.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TempRiseSoakTime);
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

                // Read-only flag stored as an unsigned word rather than a bit type, yet labelled
                // with the shared on/off strings and charted as an I/O signal.
                m_TempRiseFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseFlag.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TempRiseFlag);
                m_TempRiseFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_TempRiseFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseFlag.dAddress = 404;
                m_TempRiseFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempRiseFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempRiseFlag.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_TempRiseFlag.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_TempRiseFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempRiseFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseFlag.szVariableName = "TempRiseFlag";

                // First entry of the auto-tuning group: a signed input-range bias at 546 that
                // shares PROT_WAY_ADJUST_SENSITIVITY with m_AdjustSensitivity.
                m_ATBias.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATBias.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ATBias);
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

                // Two-choice mode at 543 with its own First and Second labels. Unlike most
                // two-label entries, it keeps PROT_TYPE_MONITOR.
                m_ATMode.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATMode.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ATMode);
                m_ATMode.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATMode.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATMode.dAddress = 543;
                m_ATMode.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATMode.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATMode.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATMode.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ATMode_First));
                m_ATMode.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ATMode_Second));
                m_ATMode.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATMode.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATMode.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATMode.szVariableName = "ATMode";

                // Signed word in minutes at 544 with a zero increment, read-write.
                m_ATErrTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATErrTime.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ATErrTime);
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

                // Read-write unsigned word at 547 labelled with the shared on/off strings and
                // shown as an I/O signal.
                m_PIDATBackUp.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_PIDATBackUp.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ATBackUp);
                m_PIDATBackUp.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_PIDATBackUp.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_PIDATBackUp.dAddress = 547;
                m_PIDATBackUp.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDATBackUp.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDATBackUp.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDATBackUp.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_PIDATBackUp.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_PIDATBackUp.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDATBackUp.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDATBackUp.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_PIDATBackUp.szVariableName = "PIDATBackUp";

                // Opens the disturbance-suppression group. This signed input-range value at 557 is
                // the only descriptor with PROT_WAY_NOISE_JUDGE_POSITION.
                m_NoiseJudgePosition.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_NoiseJudgePosition.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_NoiseJudgePosition);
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

                //外乱抑止　ここから
                m_TargetValReturnTurn.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // Enumerated read-write entry at 558 with eleven labels for raw values 0 through
                // 10, each with its own string ID. m_OverShootStrength reuses the first five of
                // those IDs.
                m_TargetValReturnTurn.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn);
                m_TargetValReturnTurn.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TargetValReturnTurn.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TargetValReturnTurn.dAddress = 558;
                m_TargetValReturnTurn.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TargetValReturnTurn.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TargetValReturnTurn.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Keys must stay unique and contiguous with their string IDs. Inserting a level
                // means shifting both the keys and the IDs that follow.
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn0));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn1));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(2, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn2));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(3, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn3));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(4, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn4));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(5, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn5));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(6, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn6));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(7, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn7));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(8, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn8));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(9, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn9));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(10, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn10));
                m_TargetValReturnTurn.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TargetValReturnTurn.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TargetValReturnTurn.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TargetValReturnTurn.szVariableName = "TargetValReturnTurn";

                // Read-write percent at 560 with the first-place increment, like the other percent
                // descriptors.
                m_FeedForward.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForward.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_FeedForward);
                m_FeedForward.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForward.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForward.dAddress = 560;
                m_FeedForward.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_FeedForward.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_FeedForward.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;//#174341 リード/ライト修正
                m_FeedForward.Dictionary_ComboVal = null;
                m_FeedForward.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForward.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_FeedForward.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForward.szVariableName = "FeedForward";

                // Two-choice read-write entry at 561, labelled with the Manual and Tune strings
                // rather than the shared on/off pair.
                m_FeedForwardTurning.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurning.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_FeedForwardTurning);
                m_FeedForwardTurning.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardTurning.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardTurning.dAddress = 561;
                m_FeedForwardTurning.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurning.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurning.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForwardTurning.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_Manual));
                m_FeedForwardTurning.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_Tune));
                m_FeedForwardTurning.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurning.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurning.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurning.szVariableName = "FeedForwardTurning";

                // Change flag at 416. The turning state and turning error flag that follow use
                // 416.1 and 416.8, so the three share the integer part 416.
                m_FeedForwardChangeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardChangeFlg.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_FeedForwardChangeFlag);
                m_FeedForwardChangeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardChangeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardChangeFlg.dAddress = 416;
                m_FeedForwardChangeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardChangeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardChangeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_FeedForwardChangeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardChangeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardChangeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardChangeFlg.szVariableName = "FeedForwardChangeFlg";

                // Read-only select-bit entry at 416.1 with on/off labels.
                m_FeedForwardTurningState.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurningState.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_FeedForwardTurningState);
                m_FeedForwardTurningState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardTurningState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardTurningState.dAddress = 416.1;
                m_FeedForwardTurningState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurningState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurningState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardTurningState.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_FeedForwardTurningState.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_FeedForwardTurningState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurningState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurningState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurningState.szVariableName = "FeedForwardTurningState";

                // Read-only select-bit entry at 416.8, the third descriptor on word 416.
                m_FeedForwardTurningErrFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurningErrFlg.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_FeedForwardTurningErrFlg);
                m_FeedForwardTurningErrFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardTurningErrFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardTurningErrFlg.dAddress = 416.8;
                m_FeedForwardTurningErrFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurningErrFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurningErrFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_FeedForwardTurningErrFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurningErrFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurningErrFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurningErrFlg.szVariableName = "FeedForwardTurningErrFlg";

                // Ready flag at 417 and forced-ready flag at 418 are unsigned, read-only words
                // with on/off labels, not select-bit types.
                m_FeedForwardReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardReadyFlg.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_FeedForwardReadyFlg);
                m_FeedForwardReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_FeedForwardReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardReadyFlg.dAddress = 417;
                m_FeedForwardReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_FeedForwardReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardReadyFlg.szVariableName = "FeedForwardReadyFlg";

                // Forced-ready flag at 418. It matches the ready flag block except for address and
                // names.
                m_FeedForwardForceReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardForceReadyFlg.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_FeedForwardForceReadyFlg);
                m_FeedForwardForceReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_FeedForwardForceReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardForceReadyFlg.dAddress = 418;
                m_FeedForwardForceReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardForceReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardForceReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_FeedForwardForceReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardForceReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardForceReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardForceReadyFlg.szVariableName = "FeedForwardForceReadyFlg";
                //外乱抑止　ここまで
                //オーバーシュートストレングス
                m_OverShootStrength.category = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
                // Over-shoot group entry at 562. It labels raw values 0 to 4 with the same string
                // IDs as the first five TargetValReturnTurn labels, so changing those strings
                // renames both entries' choices.
                m_OverShootStrength.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_OverShootStren);
                m_OverShootStrength.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_OverShootStrength.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_OverShootStrength.dAddress = 562;
                m_OverShootStrength.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_OverShootStrength.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_OverShootStrength.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_OverShootStrength.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn0));
                m_OverShootStrength.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn1));
                m_OverShootStrength.Dictionary_ComboVal.Add(2, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn2));
                m_OverShootStrength.Dictionary_ComboVal.Add(3, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn3));
                m_OverShootStrength.Dictionary_ComboVal.Add(4, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_TargetValReturnTurn4));
                m_OverShootStrength.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OverShootStrength.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OverShootStrength.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OverShootStrength.szVariableName = "OverShootStrength";

                // Control-order descriptors come in Order/Status pairs. The order is a read-write
                // bit on device type Y, and the status a read-only bit on device type X at the
                // same address (1 here, 4 for AT, 8 for backup). No szVariableName is set on these
                // pair entries.
                m_MoveMode_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_MoveMode_Order.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_MoveMode);
                m_MoveMode_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_MoveMode_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_MoveMode_Order.dAddress = 1;
                m_MoveMode_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_MoveMode_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_MoveMode_Order.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ControlMode));
                m_MoveMode_Order.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ManualMode));
                // COMMON_DATA_FLG_TRUE appears only on the move-mode and backup order/status
                // descriptors. These are also the only ones added through the one-element {0}
                // channel lists.
                m_MoveMode_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_MoveMode_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // Status half of the move-mode pair at X address 1, with ControlState and
                // ManualState labels instead of the order's ControlMode and ManualMode labels.
                m_MoveMode_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_MoveMode_Status.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_Current_MoveMode);
                m_MoveMode_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_MoveMode_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_MoveMode_Status.dAddress = 1;
                m_MoveMode_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_MoveMode_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_MoveMode_Status.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ControlState));
                m_MoveMode_Status.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ManualState));
                m_MoveMode_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_MoveMode_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // Order half of the AT pair: a read-write bit on Y at 4 with on/off labels.
                m_AT_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AT_Order.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_PIDAT_Order);
                m_AT_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AT_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_AT_Order.dAddress = 4;
                m_AT_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AT_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AT_Order.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_AT_Order.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_AT_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AT_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AT_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // Status half of the AT pair at X address 4. It uses PROT_TYPE_MONITOR and three
                // labels for values 0, 1 and 2.
                m_AT_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AT_Status.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_Current_PIDAT_Order);
                m_AT_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AT_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_AT_Status.dAddress = 4;
                m_AT_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AT_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_AT_Status.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ATNone));
                m_AT_Status.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ATIng));
                m_AT_Status.Dictionary_ComboVal.Add(2, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ATEd));
                m_AT_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AT_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AT_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // Read-write bit on Y at 12. It has no status partner among these descriptors and
                // is added only by GetDefaultControlOrderList.
                m_PIDStop_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_PIDStop_Order.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_PIDStop_Order);
                m_PIDStop_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_PIDStop_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_PIDStop_Order.dAddress = 12;
                m_PIDStop_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDStop_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDStop_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDStop_Order.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_PIDStop_Order.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_PIDStop_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDStop_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDStop_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // Order half of the backup pair on Y at 8, flagged COMMON_DATA_FLG_TRUE like its
                // status.
                m_BackUp_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_BackUp_Order.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_BackUp_Order);
                m_BackUp_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_BackUp_Order.dAddress = 8;
                m_BackUp_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_BackUp_Order.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_BackUp_Order.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_BackUp_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // Status half of the backup pair on X at 8. It is added by both
                // GetDefaultControlOrderList and GetRegistDefaultDataList, each time with the
                // one-element backup list.
                m_BackUp_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_BackUp_Status.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_Current_BackUp_Order);
                m_BackUp_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_BackUp_Status.dAddress = 8;
                m_BackUp_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_BackUp_Status.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_BackUp_Status.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_BackUp_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // Unlike the bit pairs above, the feed-forward signal is a read-write signed word
                // on U at 559 with on/off labels. Its read-only counterpart m_FeedForwardState
                // sits at 415.
                m_FeedForwardSignal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_FeedForwardSignal.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_FeedForwardSignal);
                m_FeedForwardSignal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardSignal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardSignal.dAddress = 559;
                m_FeedForwardSignal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardSignal.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardSignal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForwardSignal.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_FeedForwardSignal.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_FeedForwardSignal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardSignal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardSignal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardSignal.szVariableName = "FeedForwardSignal";

                // Read-only word at 415. It is added by both the control-order list and the
                // registration list on channels 0 and 1.
                m_FeedForwardState.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_FeedForwardState.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_Current_FeedForwardSignal);
                m_FeedForwardState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardState.dAddress = 415;
                m_FeedForwardState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardState.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_FeedForwardState.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_FeedForwardState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardState.szVariableName = "FeedForwardState";

                // Read-write signed word at 518 whose two values carry the AutoChange and
                // ManualChange labels.
                m_AutoManChange.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AutoManChange.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_AutoManChange);
                m_AutoManChange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AutoManChange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AutoManChange.dAddress = 518;
                m_AutoManChange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AutoManChange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AutoManChange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AutoManChange.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_AutoChange));
                m_AutoManChange.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ManualChange));
                m_AutoManChange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AutoManChange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AutoManChange.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AutoManChange.szVariableName = "AutoManChange";

                // Read-only word at 44 typed DATATYPE_WORD_SEPALATE_BIT, the same type as
                // m_TempCompileFlag at 43. It is the last descriptor set while the string table is
                // open.
                m_ManModeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_ManModeFlg.szParamName = st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ManModeFlg);
                m_ManModeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_ManModeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ManModeFlg.dAddress = 44;
                m_ManModeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ManModeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ManModeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ManModeFlg.Dictionary_ComboVal.Add(0, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOff));
                m_ManModeFlg.Dictionary_ComboVal.Add(1, st.GetString(GXW3StringID.GSID_UnitTool_TempTurning_ErrorRelayOn));
                m_ManModeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManModeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ManModeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManModeFlg.szVariableName = "ManModeFlg";
            }//string table	
        }

        /// <summary>
        /// 既定値読込の時に書き込むリストをそろえる
        /// </summary>
        /// <param name="defaultDataList">初期値リストのReference渡し</param>
        public override void GetDefaultParamList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // The local starts as the four-channel CHList_TempMeasure, so the measured value is
            // added for channels 0 to 3.
            int[] CHList = CHList_TempMeasure;
            // After m_tempMeasure is added, the local is pointed at CHList_TargetVal. The
            // following call passes CHList_HeatCool directly, so m_targetVal is added for channels
            // 0 and 1.
            MakeGridData(ref defaultDataList, CHList, m_tempMeasure); CHList = CHList_TargetVal;
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_targetVal);
        }

        /// <summary>
        /// 既定値読込の時に書き込むリストをそろえる
        /// </summary>
        /// <param name="defaultDataList">初期値リストのReference渡し</param>
        public override void GetDefaultControlOrderList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // CHList holds all four channels, and CHList_a starts as the one-element move-mode
            // list {0}. Of the calls below, only the move-mode pair, the backup pair and the final
            // m_ManModeFlg call read CHList_a. The others pass CHList_HeatCool.
            int[] CHList = { 0, 1, 2, 3 }; int[] CHList_a = CHList_MoveMode;
            // The move-mode order and then its status are added for channel 0 only. The AT and
            // backup pairs below follow the same order-then-status sequence.
            MakeGridData(ref defaultDataList, CHList_a, m_MoveMode_Order);
            MakeGridData(ref defaultDataList, CHList_a, m_MoveMode_Status);
            CHList_a = CHList;
            // The AT order and AT status use the two-channel list, so each is added for channels 0
            // and 1.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AT_Order);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AT_Status);
            CHList_a = CHList;
            // The PID stop order is added for channels 0 and 1 and has no status entry after it.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_PIDStop_Order);
            // CHList_a now refers to the one-element backup list, so the backup order and status
            // are added for channel 0 only.
            CHList_a = CHList_BackUp;
            MakeGridData(ref defaultDataList, CHList_a, m_BackUp_Order);
            MakeGridData(ref defaultDataList, CHList_a, m_BackUp_Status);
            // The feed-forward signal, feed-forward state and auto/manual change are each added
            // for channels 0 and 1 through CHList_HeatCool.
            CHList_a = CHList; MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardSignal);
            CHList_a = CHList; MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardState);
            CHList_a = CHList; MakeGridData(ref defaultDataList, CHList_HeatCool, m_AutoManChange);
            // Here CHList_a has just been set to the four-channel CHList. m_ManModeFlg is
            // therefore added for channels 0 to 3 in this list, whereas GetRegistDefaultDataList
            // adds it for channels 0 and 1.
            CHList_a = CHList; MakeGridData(ref defaultDataList, CHList_a, m_ManModeFlg);
        }

        /// <summary>
        /// Builds the registration list. It adds every descriptor outside the control-order group,
        /// plus the feed-forward state, auto/manual change, manual-mode flag, move-mode status and
        /// backup status, each with its channel list. The order entries, AT status and feed-forward
        /// signal are left to GetDefaultControlOrderList. All calls append in sequence to the same
        /// list passed by reference.
        /// </summary>
        public override void GetRegistDefaultDataList(ref List<Dictionary<int, State.Data>> defaultDataList)
        {

            /* Param；温調器矢印変化防止*/
            int[] CHList = { 0, 1, 2, 3 };

            // The measured value, m_TempCompileFlag and m_AlarmFlag are the three descriptors
            // added for all four channels here. The rest use {0,1}, except the two single-channel
            // status entries at the end.
            MakeGridData(ref defaultDataList, CHList, m_tempMeasure);
            // The target value, target monitor, the heating and cooling bands and the integration
            // and derivative times are added for channels 0 and 1.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_targetVal);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_targetvalMonitor);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_HeatProportionalBand);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_CoolProportionalBand);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_IntegrationTime);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_DerivativeTime);
            // The heating and cooling operation amounts are added back to back on channels 0 and
            // 1, matching their paired addresses 403 and 408.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_HeatOperationAmount);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_CoolOperationAmount);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AutoManChange);//↑Ch別
            // The manual output, adjust sensitivity, manual reset and the two control cycles are
            // added on the two-channel list.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ManOutput);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AdjustSensitivity);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ManualReset);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_HeatControlCycle);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_CoolControlCycle);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ControlledParameter);//↑Ch別
            // Back to the four-channel list for the compile flag. The manual-mode flag right after
            // it uses {0,1}.
            MakeGridData(ref defaultDataList, CHList, m_TempCompileFlag);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ManModeFlg);
            // The heating and cooling transistor flags and their on-delay entries are added in
            // heat-then-cool order on channels 0 and 1.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_HeatTransistorFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_HeatTransistorOnDelay);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_CoolTransistorFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_CoolTransistorOnDelay);
            // m_ATState is added for channels 0 and 1, while the alarm flag next to it is added
            // for all four.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ATState);
            MakeGridData(ref defaultDataList, CHList, m_AlarmFlag);
            // Limiter group: the percent output limiters first, then the upper, lower, rising and
            // falling limiters, all on channels 0 and 1.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_UpperOutputLimiter);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_OutChangeLimiter);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_UpperLimiter);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_LowerLimiter);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_SetLimiter_Rise);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_SetLimiter_Down);
            // The alarm set values 1 to 4, dead zone and delay count follow, each on the
            // two-channel list.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AlarmSetVal1);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AlarmSetVal2);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AlarmSetVal3);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AlarmSetVal4);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AlarmDeadZone);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AlarmDelayTimes);
            // Temperature-rise range, soak time and rise flag are added together.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_TempRiseRange);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_TempRiseSoak);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_TempRiseFlag);
            // Auto-tuning bias, mode, error time and backup are added together on channels 0 and
            // 1.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ATBias);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ATMode);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ATErrTime);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_PIDATBackUp);
            // Disturbance-suppression descriptors follow in a block. They include
            // m_FeedForwardState, which sits in the control-order group but is added here as well.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_NoiseJudgePosition);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_TargetValReturnTurn);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForward);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardTurning);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardState);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardChangeFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardTurningState);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardTurningErrFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardReadyFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardForceReadyFlg);
            // The over-shoot strength is the last two-channel descriptor in the list.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_OverShootStrength);
            // The move-mode and backup statuses close the list with their one-element lists, so
            // they are added for channel 0 only. Their order counterparts are not added here.
            MakeGridData(ref defaultDataList, CHList_MoveMode, m_MoveMode_Status);
            MakeGridData(ref defaultDataList, CHList_BackUp, m_BackUp_Status);
        }

        /// <summary>
        /// Empty subclasses of Data: each adds no members, so the separate type is all that sets
        /// these descriptors apart from a plain Data. Each has one matching field that its
        /// initializer creates.
        /// </summary>
        public class HeatProportionalBand : Data { }
        public class CoolProportionalBand : Data { }
        public class HeatOperationAmount : Data { }
        public class CoolOperationAmount : Data { }
        public class ManOutput : Data { }
        public class ManualReset : Data { }
        public class HeatControlCycle : Data { }
        public class CoolControlCycle : Data { }
        /// <summary>
        /// The transistor flag and on-delay types back the four select-bit descriptors configured
        /// in the constructor.
        /// </summary>
        public class HeatTransistorFlg : Data { }
        public class HeatTransistorOnDelay : Data { }
        public class CoolTransistorFlg : Data { }
        public class CoolTransistorOnDelay : Data { }
        /// <summary>
        /// Declared among the nested class declarations, yet C# runs all instance field
        /// initializers before the constructor body. This instance therefore exists when the
        /// constructor sets its members.
        /// </summary>
        public UpperOutputLimiter m_UpperOutputLimiter = new UpperOutputLimiter();
        public OutChangeLimiter m_OutChangeLimiter = new OutChangeLimiter();
        public class UpperOutputLimiter : Data { }
        public class OutChangeLimiter : Data { }
        /// <summary>
        /// Types for the disturbance-suppression descriptors. Their fields further down are public.
        /// </summary>
        public class NoiseJudgePosition : Data { }
        public class TargetValReturnTurn : Data { }
        public class FeedForward : Data { }
        public class FeedForwardTurning : Data { }
        public class FeedForwardChangeFlg : Data { }
        public class FeedForwardTurningState : Data { }
        public class FeedForwardTurningErrFlg : Data { }
        public class FeedForwardReadyFlg : Data { }
        public class FeedForwardForceReadyFlg : Data { }
        /// <summary>
        /// Private, so only code inside this class, such as the constructor and the list builders,
        /// reaches the manual-mode flag descriptor directly.
        /// </summary>
        private ManModeFlg m_ManModeFlg = new ManModeFlg();
        public class ManModeFlg : Data { }

        /// <summary>
        /// The heating- and cooling-specific descriptors are private fields, created by their
        /// initializers before the constructor configures them.
        /// </summary>
        private HeatProportionalBand m_HeatProportionalBand = new HeatProportionalBand();
        private CoolProportionalBand m_CoolProportionalBand = new CoolProportionalBand();
        private HeatOperationAmount m_HeatOperationAmount = new HeatOperationAmount();
        private CoolOperationAmount m_CoolOperationAmount = new CoolOperationAmount();
        private ManOutput m_ManOutput = new ManOutput();
        private ManualReset m_ManualReset = new ManualReset();
        private HeatControlCycle m_HeatControlCycle = new HeatControlCycle();
        private CoolControlCycle m_CoolControlCycle = new CoolControlCycle();
        private HeatTransistorFlg m_HeatTransistorFlg = new HeatTransistorFlg();
        private HeatTransistorOnDelay m_HeatTransistorOnDelay = new HeatTransistorOnDelay();
        private CoolTransistorFlg m_CoolTransistorFlg = new CoolTransistorFlg();
        private CoolTransistorOnDelay m_CoolTransistorOnDelay = new CoolTransistorOnDelay();

        //見直し結果　状態監視格納場所
        public State.TempMeasure m_tempMeasure = new State.TempMeasure();
        /// <summary>
        /// From here the fields use descriptor types nested in the base State class rather than
        /// types declared in this file. Each is created by its initializer before the base
        /// constructor runs.
        /// </summary>
        public State.TargetVal m_targetVal = new State.TargetVal();
        public State.TargetValMonitor m_targetvalMonitor = new State.TargetValMonitor();
        public State.IntegrationTime m_IntegrationTime = new State.IntegrationTime();
        public State.DerivativeTime m_DerivativeTime = new State.DerivativeTime();
        public State.AdjustSensitivity m_AdjustSensitivity = new State.AdjustSensitivity();
        /// <summary>
        /// Holds the three-choice descriptor whose labels are added in the constructor. Its
        /// Dictionary_ComboVal must already exist when those Add calls run.
        /// </summary>
        public State.ControlledParameter m_ControlledParameter = new State.ControlledParameter();
        public State.TempCompileFlag m_TempCompileFlag = new State.TempCompileFlag();
        // ST03前確認　ここまで　　パラメーター

        // ST03前確認　ここから　　ステータス
        public State.ATState m_ATState = new State.ATState();
        /// <summary>
        /// Limiter and alarm descriptors typed with State's nested classes. The constructor assigns
        /// their categories PARAM_GROUP_LIMITOR and PARAM_GROUP_ALARM.
        /// </summary>
        public State.AlarmFlag m_AlarmFlag = new State.AlarmFlag();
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
        /// Temperature-rise and auto-tuning descriptors, configured in the constructor and added by
        /// GetRegistDefaultDataList on channels 0 and 1.
        /// </summary>
        public State.TempRiseRange m_TempRiseRange = new State.TempRiseRange();
        public State.TempRiseSoak m_TempRiseSoak = new State.TempRiseSoak();
        public State.TempRiseFlag m_TempRiseFlag = new State.TempRiseFlag();
        public State.ATBias m_ATBias = new State.ATBias();
        public State.ATMode m_ATMode = new State.ATMode();
        public State.ATErrTime m_ATErrTime = new State.ATErrTime();
        public State.PIDATBackUp m_PIDATBackUp = new State.PIDATBackUp();
        /// <summary>
        /// The disturbance-suppression descriptors use the empty subclasses declared in this class
        /// rather than State's nested types.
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
        /// The over-shoot descriptor, whose labels reuse the TargetValReturnTurn string IDs.
        /// </summary>
        public State.OverShootStrength m_OverShootStrength = new State.OverShootStrength();
        /// <summary>
        /// Order/status descriptors for the control-order group. GetDefaultControlOrderList adds
        /// them with the one-element or two-channel lists.
        /// </summary>
        public State.MoveMode_Order m_MoveMode_Order = new State.MoveMode_Order();
        public State.MoveMode_Status m_MoveMode_Status = new State.MoveMode_Status();
        public State.AT_Order m_AT_Order = new State.AT_Order();
        public State.AT_Status m_AT_Status = new State.AT_Status();
        public State.PIDStop_Order m_PIDStop_Order = new State.PIDStop_Order();
        public State.BackUp_Order m_BackUp_Order = new State.BackUp_Order();
        public State.BackUp_Status m_BackUp_Status = new State.BackUp_Status();
        /// <summary>
        /// Feed-forward signal and state plus the auto/manual change complete the control-order
        /// group; all three are word descriptors on device type U.
        /// </summary>
        public State.FeedForwardSignal m_FeedForwardSignal = new State.FeedForwardSignal();
        public State.FeedForwardState m_FeedForwardState = new State.FeedForwardState();
        public State.AutoManChange m_AutoManChange = new State.AutoManChange();
        //見直し結果　ここまで
    }
}
