/*
 * Builds the full set of parameter descriptors for one controller running in the
 * CONTROL_MODE_MIXTURE_EX mode. Each descriptor holds a localized name, a word or bit data type, a
 * device area (U, X or Y), an address, a unit, a precision, R or RW access, an optional
 * value-to-text table and a chart style. The constructor fills every descriptor once from a string
 * table. The three Get... overrides then pass chosen descriptors, each paired with an array of
 * channel numbers from 0 to 3, to the inherited MakeGridData together with the caller's list,
 * which is passed by reference. They read the descriptor fields and channel arrays when called, so
 * they only make sense on a constructed object and they see any later replacement of those fields.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.TempTurningHandller;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// 温調モードの状態クラス
    /// </summary>
    class MixtureExState : State
    {
        /// <summary>
        /// Channel-number arrays handed to MakeGridData. CHList_ATPID covers all four channels and
        /// is used for the AT and PID-stop command rows. These arrays are public and not readonly,
        /// and the Get... methods read them when called, so replacing or editing one after
        /// construction changes which channels later calls produce.
        /// </summary>
        public int[] CHList_ATPID = new int[] { 0, 1, 2, 3 };
        /// <summary>
        /// CHList_Mixture_1 lists all four channels, CHList_Mixture_2 channels 2 and 3, and
        /// CHList_Mixture_3 channels 0 and 1. The last two do not overlap and together make up the
        /// first. GetRegistDefaultDataList depends on that split: where a plain descriptor and a
        /// Heat descriptor share an address, the plain one goes to channels 2 and 3 and the Heat
        /// and Cool ones go to 0 and 1, so each channel gets that address once.
        /// </summary>
        public int[] CHList_Mixture_1 = new int[] { 0, 1, 2, 3 };
        /// <summary>
        /// Used for the plain descriptors that share an address with a Heat version, such as
        /// m_ProportionalBand and m_OperationAmount. GetRegistDefaultDataList also uses it for
        /// entries limited to these two channels, among them m_LowerOutputLimiter, the
        /// loop-disconnect pair, m_SimultaneousRise and m_ATRoopDisconect.
        /// </summary>
        public int[] CHList_Mixture_2 = new int[] { 2, 3 };
        /// <summary>
        /// Used only for the Heat* and Cool* descriptors, so channels 0 and 1 are the only ones
        /// that get rows for the Cool addresses U439, U408, U522, U410 and 410.8.
        /// </summary>
        public int[] CHList_Mixture_3 = new int[] { 0, 1 };

        /// <summary>
        /// Field initializers create the descriptor objects, and C# runs them before the base State
        /// constructor. Each object therefore already exists, with whatever defaults its type gives
        /// it, when the constructor body fills in its settings. Every MixtureExState gets its own
        /// set. Types written as State.X are nested in the base class, while the empty nested
        /// classes further down are declared here.
        /// </summary>
        public State.TempMeasure m_tempMeasure = new State.TempMeasure();
        public State.TargetVal m_targetVal = new State.TargetVal();
        public State.TargetValMonitor m_targetvalMonitor = new State.TargetValMonitor();
        public State.IntegrationTime m_IntegrationTime = new State.IntegrationTime();
        public State.DerivativeTime m_DerivativeTime = new State.DerivativeTime();
        public State.AdjustSensitivity m_AdjustSensitivity = new State.AdjustSensitivity();
        public State.ControlledParameter m_ControlledParameter = new State.ControlledParameter();
        public State.TempCompileFlag m_TempCompileFlag = new State.TempCompileFlag();
        /// <summary>
        /// These empty classes derive from Data and add nothing, so they differ only by type, and
        /// all their settings come from the constructor body. Fields of these types that are
        /// private, like m_ProportionalBand, can be reached only inside this class, and they reach
        /// other code only through the MakeGridData calls below.
        /// </summary>
        public class ProportionalBand : Data { }
        private ProportionalBand m_ProportionalBand = new ProportionalBand();
        public class HeatProportionalBand : Data { }
        private HeatProportionalBand m_HeatProportionalBand = new HeatProportionalBand();
        public class CoolProportionalBand : Data { }
        private CoolProportionalBand m_CoolProportionalBand = new CoolProportionalBand();
        public class OperationAmount : Data { }
        private OperationAmount m_OperationAmount = new OperationAmount();
        public class HeatOperationAmount : Data { }
        private HeatOperationAmount m_HeatOperationAmount = new HeatOperationAmount();
        public class CoolOperationAmount : Data { }
        private CoolOperationAmount m_CoolOperationAmount = new CoolOperationAmount();
        public class ManOutput : Data { }
        private ManOutput m_ManOutput = new ManOutput();
        public class ManualReset : Data { }
        private ManualReset m_ManualReset = new ManualReset();
        public class ControlCycle : Data { }
        private ControlCycle m_ControlCycle = new ControlCycle();
        public class HeatControlCycle : Data { }
        private HeatControlCycle m_HeatControlCycle = new HeatControlCycle();
        public class CoolControlCycle : Data { }
        private CoolControlCycle m_CoolControlCycle = new CoolControlCycle();
        public class TransistorFlg : Data { }
        private TransistorFlg m_TransistorFlg = new TransistorFlg();
        public class TransistorOnDelay : Data { }
        private TransistorOnDelay m_TransistorOnDelay = new TransistorOnDelay();
        public class HeatTransistorFlg : Data { }
        private HeatTransistorFlg m_HeatTransistorFlg = new HeatTransistorFlg();
        public class HeatTransistorOnDelay : Data { }
        private HeatTransistorOnDelay m_HeatTransistorOnDelay = new HeatTransistorOnDelay();
        public class CoolTransistorFlg : Data { }
        private CoolTransistorFlg m_CoolTransistorFlg = new CoolTransistorFlg();
        public class CoolTransistorOnDelay : Data { }
        private CoolTransistorOnDelay m_CoolTransistorOnDelay = new CoolTransistorOnDelay();
        /// <summary>
        /// Back to descriptor types nested in State. Whether a field is public or private has no
        /// effect on the Get... methods, which reach every field from inside the class.
        /// </summary>
        public State.ATState m_ATState = new State.ATState();
        public State.AlarmFlag m_AlarmFlag = new State.AlarmFlag();
        public State.UpperLimiter m_UpperLimiter = new State.UpperLimiter();
        public State.LowerLimiter m_LowerLimiter = new State.LowerLimiter();
        public State.SetLimiter_Rise m_SetLimiter_Rise = new State.SetLimiter_Rise();
        public State.SetLimiter_Down m_SetLimiter_Down = new State.SetLimiter_Down();
        /// <summary>
        /// UpperOutputLimiter, LowerOutputLimiter and OutChangeLimiter are declared here, but their
        /// fields are public. Outside code can therefore read or replace these descriptors, and
        /// after a replacement the Get... methods pass the new object rather than the one the
        /// constructor filled.
        /// </summary>
        public class UpperOutputLimiter : Data { }
        public UpperOutputLimiter m_UpperOutputLimiter = new UpperOutputLimiter();
        public class LowerOutputLimiter : Data { }
        public LowerOutputLimiter m_LowerOutputLimiter = new LowerOutputLimiter();
        public class OutChangeLimiter : Data { }
        public OutChangeLimiter m_OutChangeLimiter = new OutChangeLimiter();
        public State.AlarmSetVal1 m_AlarmSetVal1 = new State.AlarmSetVal1();
        public State.AlarmSetVal2 m_AlarmSetVal2 = new State.AlarmSetVal2();
        public State.AlarmSetVal3 m_AlarmSetVal3 = new State.AlarmSetVal3();
        public State.AlarmSetVal4 m_AlarmSetVal4 = new State.AlarmSetVal4();
        public State.AlarmDeadZone m_AlarmDeadZone = new State.AlarmDeadZone();
        public State.AlarmDelayTimes m_AlarmDelayTimes = new State.AlarmDelayTimes();
        public class LoopDisconnectTime : Data { }
        public LoopDisconnectTime m_LoopDisconnectTime = new LoopDisconnectTime();
        public class LoopDisconnectDeadBand : Data { }
        public LoopDisconnectDeadBand m_LoopDisconnectDeadBand = new LoopDisconnectDeadBand();
        public State.TempRiseRange m_TempRiseRange = new State.TempRiseRange();
        public State.TempRiseSoak m_TempRiseSoak = new State.TempRiseSoak();
        public State.TempRiseFlag m_TempRiseFlag = new State.TempRiseFlag();
        public class SimultaneousRise : Data { }
        public SimultaneousRise m_SimultaneousRise = new SimultaneousRise();
        public State.ATBias m_ATBias = new State.ATBias();
        public State.ATMode m_ATMode = new State.ATMode();
        public State.ATErrTime m_ATErrTime = new State.ATErrTime();
        public State.PIDATBackUp m_PIDATBackUp = new State.PIDATBackUp();
        public class ATRoopDisconect : Data { }
        public ATRoopDisconect m_ATRoopDisconect = new ATRoopDisconect();
        public class NoiseJudgePosition : Data { }
        public NoiseJudgePosition m_NoiseJudgePosition = new NoiseJudgePosition();
        public class TargetValReturnTurn : Data { }
        public TargetValReturnTurn m_TargetValReturnTurn = new TargetValReturnTurn();
        public class FeedForward : Data { }
        public FeedForward m_FeedForward = new FeedForward();
        public class FeedForwardTurning : Data { }
        public FeedForwardTurning m_FeedForwardTurning = new FeedForwardTurning();
        public class FeedForwardChangeFlg : Data { }
        public FeedForwardChangeFlg m_FeedForwardChangeFlg = new FeedForwardChangeFlg();
        public class FeedForwardTurningState : Data { }
        public FeedForwardTurningState m_FeedForwardTurningState = new FeedForwardTurningState();
        public class FeedForwardTurningErrFlg : Data { }
        public FeedForwardTurningErrFlg m_FeedForwardTurningErrFlg = new FeedForwardTurningErrFlg();
        public class FeedForwardReadyFlg : Data { }
        public FeedForwardReadyFlg m_FeedForwardReadyFlg = new FeedForwardReadyFlg();
        public class FeedForwardForceReadyFlg : Data { }
        public FeedForwardForceReadyFlg m_FeedForwardForceReadyFlg = new FeedForwardForceReadyFlg();
        public State.OverShootStrength m_OverShootStrength = new State.OverShootStrength();
        public State.MoveMode_Order m_MoveMode_Order = new State.MoveMode_Order();
        public State.MoveMode_Status m_MoveMode_Status = new State.MoveMode_Status();
        public State.AT_Order m_AT_Order = new State.AT_Order();
        public State.AT_Status m_AT_Status = new State.AT_Status();
        public State.PIDStop_Order m_PIDStop_Order = new State.PIDStop_Order();
        public State.BackUp_Order m_BackUp_Order = new State.BackUp_Order();
        public State.BackUp_Status m_BackUp_Status = new State.BackUp_Status();
        public State.FeedForwardSignal m_FeedForwardSignal = new State.FeedForwardSignal();
        public State.FeedForwardState m_FeedForwardState = new State.FeedForwardState();
        public State.AutoManChange m_AutoManChange = new State.AutoManChange();
        /// <summary>
        /// m_ManModeFlg is private but is still passed by both GetDefaultControlOrderList and
        /// GetRegistDefaultDataList. Its settings are the last ones the constructor writes.
        /// </summary>
        public class ManModeFlg : Data { }
        private ManModeFlg m_ManModeFlg = new ManModeFlg();

        /// <summary>
        /// Passes CONTROL_MODE_MIXTURE_EX to the base constructor, then fills every descriptor in
        /// one straight pass with no branching. iCH is stored without any range check, and none of
        /// the methods shown here read it back. If any GetString or Add call throws, construction
        /// fails, and the using block still disposes the string table.
        /// </summary>
        public MixtureExState(int iCH)
            : base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_MIXTURE_EX)
        {
            // The string table lives only for this block and is disposed at its end, even when an
            // exception is thrown. Every GetString call has to stay inside the block. Descriptors
            // keep the returned strings, not the table.
            using (StringTable _Xst = StringTable.CreateStringTable(this))
            {
                // m_iCH and the CHList_* arrays assigned next are inherited fields; none of them
                // is declared in this class.
                m_iCH = iCH;
                // CHList_TempMeasure and CHList_TargetVal cover all four channels and feed
                // GetDefaultParamList. They are set in the constructor, so any Get... call on a
                // constructed object finds them assigned.
                CHList_TempMeasure = new int[] { 0, 1, 2, 3 };
                CHList_TargetVal = new int[] { 0, 1, 2, 3 };
                // CHList_MoveMode and CHList_BackUp hold only channel 0. The move-mode and backup
                // order and status rows built from them therefore appear once, for channel 0,
                // rather than per channel. These four are also the only descriptors with commflg
                // set to TRUE.
                CHList_MoveMode = new int[] { 0 };
                CHList_BackUp = new int[] { 0 };

                // m_tempMeasure is read-only at U402, a signed word scaled by the input range. It
                // is one of only two descriptors GetDefaultParamList uses, with
                // CHList_TempMeasure. GetRegistDefaultDataList adds it over its own local
                // all-channel array, so channels 0 to 3 all have it in both lists.
                m_tempMeasure.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Names come from 2002xxx and 2003xxx string IDs, and no descriptor repeats
                // another's name ID. Value texts come from the separate 2001xxx range and are
                // widely shared, most often the 2001004/2001005 pair for 0 and 1.
                m_tempMeasure.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002001);
                m_tempMeasure.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_tempMeasure.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The same small numbers appear under different device types further down: 4 on
                // both X and Y, 1 and 8 likewise. So dAddress only has meaning together with
                // deviceType.
                m_tempMeasure.dAddress = 402;
                m_tempMeasure.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_tempMeasure.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_tempMeasure.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // Numeric descriptors set Dictionary_ComboVal to null. Descriptors with fixed
                // choices call Add on it instead, which requires the dictionary to exist when the
                // descriptor is constructed. A descriptor set to null here cannot later take Add
                // calls.
                m_tempMeasure.Dictionary_ComboVal = null;
                m_tempMeasure.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // For most entries chart_Type follows the kind of value: numbers use
                // PROT_TYPE_MONITOR and 0/1 flags use PROT_TYPE_IOSIGNAL. Several entries with
                // value tables use MONITOR instead, namely m_ControlledParameter, m_ATMode,
                // m_TargetValReturnTurn, m_OverShootStrength and m_AT_Status.
                m_tempMeasure.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_tempMeasure.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                // szVariableName repeats the field name without the m_ prefix as a plain literal.
                // Renaming the field does not update it, so a rename has to change both.
                m_tempMeasure.szVariableName = "tempMeasure";

                // m_targetVal is the writable partner of m_targetvalMonitor: RW at U430, against
                // read-only at U406, both signed words in input-range units. GetDefaultParamList
                // pairs it with CHList_TargetVal and GetRegistDefaultDataList with
                // CHList_Mixture_1. Both arrays hold 0 to 3, so the two methods cover the same
                // channels only while those arrays stay equal.
                m_targetVal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_targetVal.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002002);
                m_targetVal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetVal.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_targetVal.dAddress = 430;
                m_targetVal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetVal.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_targetVal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_targetVal.Dictionary_ComboVal = null;
                m_targetVal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_targetVal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetVal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_targetVal.szVariableName = "targetVal";

                // Only GetRegistDefaultDataList passes m_targetvalMonitor, over all four channels.
                // GetDefaultParamList leaves it out. The lower-case v in the field name is matched
                // by its szVariableName string.
                m_targetvalMonitor.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_targetvalMonitor.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002003);
                m_targetvalMonitor.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetvalMonitor.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_targetvalMonitor.dAddress = 406;
                m_targetvalMonitor.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetvalMonitor.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_targetvalMonitor.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_targetvalMonitor.Dictionary_ComboVal = null;
                m_targetvalMonitor.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_targetvalMonitor.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetvalMonitor.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_targetvalMonitor.szVariableName = "targetvalMonitor";

                // m_IntegrationTime and m_DerivativeTime sit at the adjacent addresses U432 and
                // U433. They are writable unsigned words in seconds with MIN_INC_ZERO precision.
                // Unlike the proportional band they have no Heat or Cool variant, so both go to
                // all four channels through CHList_Mixture_1.
                m_IntegrationTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_IntegrationTime.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002004);
                m_IntegrationTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_IntegrationTime.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_IntegrationTime.dAddress = 432;
                m_IntegrationTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_IntegrationTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_IntegrationTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_IntegrationTime.Dictionary_ComboVal = null;
                m_IntegrationTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_IntegrationTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_IntegrationTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_IntegrationTime.szVariableName = "IntegrationTime";

                // Differs from m_IntegrationTime only in name, string ID and address, U433 instead
                // of U432.
                m_DerivativeTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_DerivativeTime.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002005);
                m_DerivativeTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_DerivativeTime.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_DerivativeTime.dAddress = 433;
                m_DerivativeTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_DerivativeTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_DerivativeTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_DerivativeTime.Dictionary_ComboVal = null;
                m_DerivativeTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_DerivativeTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_DerivativeTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_DerivativeTime.szVariableName = "DerivativeTime";

                // m_AdjustSensitivity at U516 is one of two descriptors using
                // PROT_WAY_ADJUST_SENSITIVITY; m_ATBias at U546 is the other, so a change to how
                // that plot mode is handled affects both. It is registered for all four channels
                // as a writable signed input-range value.
                m_AdjustSensitivity.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_AdjustSensitivity.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002006);
                m_AdjustSensitivity.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AdjustSensitivity.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AdjustSensitivity.dAddress = 516;
                m_AdjustSensitivity.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AdjustSensitivity.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AdjustSensitivity.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AdjustSensitivity.Dictionary_ComboVal = null;
                m_AdjustSensitivity.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AdjustSensitivity.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AdjustSensitivity.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                m_AdjustSensitivity.szVariableName = "AdjustSensitivity";

                // m_ControlledParameter at U505 is a writable unsigned word whose allowed values
                // 0, 1 and 2 each map to their own text. Because it has a value table it fills
                // Dictionary_ComboVal instead of clearing it, but it is still charted as a monitor
                // trace. A value outside 0 to 2 has no text in this table.
                m_ControlledParameter.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ControlledParameter.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002032);
                m_ControlledParameter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_ControlledParameter.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ControlledParameter.dAddress = 505;
                m_ControlledParameter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ControlledParameter.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ControlledParameter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Dictionary.Add throws on a repeated key, so each descriptor can take each key
                // only once. An extra Add with an existing key anywhere in this constructor would
                // stop construction with an exception.
                m_ControlledParameter.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001001));
                m_ControlledParameter.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001002));
                m_ControlledParameter.Dictionary_ComboVal.Add(2, _Xst.GetString(GXW3StringID.ID_COMMON_2001003));
                m_ControlledParameter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ControlledParameter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ControlledParameter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ControlledParameter.szVariableName = "ControlledParameter";

                // m_TempCompileFlag is one of two DATATYPE_WORD_SEPALATE_BIT descriptors, at U43;
                // m_ManModeFlg at U44 is the other. It is read-only, with a 0/1 text table and an
                // I/O-signal chart. GetRegistDefaultDataList passes it with its local all-channel
                // array, not with CHList_Mixture_1.
                m_TempCompileFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TempCompileFlag.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002007);
                m_TempCompileFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_TempCompileFlag.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempCompileFlag.dAddress = 43;
                m_TempCompileFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempCompileFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempCompileFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempCompileFlag.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_TempCompileFlag.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_TempCompileFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempCompileFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempCompileFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempCompileFlag.szVariableName = "TempCompileFlag";

                // m_ProportionalBand and m_HeatProportionalBand both point at U431, with identical
                // settings apart from name and string ID. GetRegistDefaultDataList gives the plain
                // one to channels 2 and 3 and the Heat one to channels 0 and 1, so every channel
                // shows U431 once, under one of the two names. Moving one address without the
                // other would make the two channel pairs read different registers.
                m_ProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ProportionalBand.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002026);
                m_ProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_ProportionalBand.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ProportionalBand.dAddress = 431;
                m_ProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_ProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_ProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ProportionalBand.Dictionary_ComboVal = null;
                m_ProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ProportionalBand.szVariableName = "ProportionalBand";

                // Shares U431 with m_ProportionalBand, while m_CoolProportionalBand reads U439.
                // Both the Heat and the Cool version are limited to CHList_Mixture_3.
                m_HeatProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatProportionalBand.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002065);
                m_HeatProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_HeatProportionalBand.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatProportionalBand.dAddress = 431;
                m_HeatProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_HeatProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_HeatProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_HeatProportionalBand.Dictionary_ComboVal = null;
                m_HeatProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatProportionalBand.szVariableName = "HeatProportionalBand";

                // m_CoolProportionalBand has its own address, U439, and no plain partner, so
                // GetRegistDefaultDataList gives channels 2 and 3 no row for U439.
                m_CoolProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolProportionalBand.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002066);
                m_CoolProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_CoolProportionalBand.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolProportionalBand.dAddress = 439;
                m_CoolProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_CoolProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_CoolProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_CoolProportionalBand.Dictionary_ComboVal = null;
                m_CoolProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolProportionalBand.szVariableName = "CoolProportionalBand";

                // m_OperationAmount at U403 is a read-only signed word in ENG_UNIT_PERCENT with
                // MIN_INC_FIRST_PLACE precision. It shares U403 with m_HeatOperationAmount and
                // follows the same channel split as the proportional band: the plain one for
                // channels 2 and 3, the Heat and Cool ones for 0 and 1.
                m_OperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_OperationAmount.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002027);
                m_OperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_OperationAmount.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_OperationAmount.dAddress = 403;
                m_OperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_OperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_OperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_OperationAmount.Dictionary_ComboVal = null;
                m_OperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OperationAmount.szVariableName = "OperationAmount";

                // Same U403 as m_OperationAmount; only the name and string ID differ, and the Cool
                // version reads U408.
                m_HeatOperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatOperationAmount.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002067);
                m_HeatOperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_HeatOperationAmount.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatOperationAmount.dAddress = 403;
                m_HeatOperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_HeatOperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_HeatOperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatOperationAmount.Dictionary_ComboVal = null;
                m_HeatOperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatOperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatOperationAmount.szVariableName = "HeatOperationAmount";

                // m_CoolOperationAmount reads U408, has R access like the other two operation
                // amounts, and goes only to channels 0 and 1 through CHList_Mixture_3.
                m_CoolOperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolOperationAmount.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002068);
                m_CoolOperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_CoolOperationAmount.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolOperationAmount.dAddress = 408;
                m_CoolOperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_CoolOperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_CoolOperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolOperationAmount.Dictionary_ComboVal = null;
                m_CoolOperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolOperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolOperationAmount.szVariableName = "CoolOperationAmount";

                // m_ManOutput at U519 and m_ManualReset at U517 are writable percentages
                // registered on all four channels. Neither has a Heat or Cool variant, so no
                // channel split applies to them.
                m_ManOutput.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ManOutput.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002028);
                m_ManOutput.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ManOutput.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ManOutput.dAddress = 519;
                m_ManOutput.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_ManOutput.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_ManOutput.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ManOutput.Dictionary_ComboVal = null;
                m_ManOutput.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManOutput.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ManOutput.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManOutput.szVariableName = "ManOutput";

                // Sits two addresses below m_ManOutput; U518 between them belongs to
                // m_AutoManChange.
                m_ManualReset.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ManualReset.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002029);
                m_ManualReset.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ManualReset.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ManualReset.dAddress = 517;
                m_ManualReset.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_ManualReset.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_ManualReset.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ManualReset.Dictionary_ComboVal = null;
                m_ManualReset.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManualReset.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ManualReset.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManualReset.szVariableName = "ManualReset";

                // m_ControlCycle and m_HeatControlCycle share U504 as signed words in seconds. As
                // with the proportional band, the plain one goes to channels 2 and 3 and the Heat
                // one to channels 0 and 1.
                m_ControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ControlCycle.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002030);
                m_ControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ControlCycle.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ControlCycle.dAddress = 504;
                m_ControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_ControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ControlCycle.Dictionary_ComboVal = null;
                m_ControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ControlCycle.szVariableName = "ControlCycle";

                // Identical to m_ControlCycle apart from name and string ID. Because both
                // addresses are equal, all four channels read U504, under two labels.
                m_HeatControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatControlCycle.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002069);
                m_HeatControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_HeatControlCycle.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatControlCycle.dAddress = 504;
                m_HeatControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_HeatControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_HeatControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_HeatControlCycle.Dictionary_ComboVal = null;
                m_HeatControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatControlCycle.szVariableName = "HeatControlCycle";

                // m_CoolControlCycle reads U522, outside the U504 entries above, and only channels
                // 0 and 1 get it.
                m_CoolControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolControlCycle.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002070);
                m_CoolControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_CoolControlCycle.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolControlCycle.dAddress = 522;
                m_CoolControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_CoolControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_CoolControlCycle.Dictionary_ComboVal = null;
                m_CoolControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolControlCycle.szVariableName = "CoolControlCycle";

                // m_TransistorFlg is a read-only DATATYPE_WORD_SELECT_BIT entry at U405 with a 0/1
                // text table, charted as an I/O signal. m_HeatTransistorFlg uses the same address.
                // The plain one goes to channels 2 and 3 and the Heat one to channels 0 and 1.
                m_TransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TransistorFlg.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002043);
                m_TransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_TransistorFlg.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TransistorFlg.dAddress = 405;
                m_TransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TransistorFlg.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_TransistorFlg.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_TransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TransistorFlg.szVariableName = "TransistorFlg";

                // m_TransistorOnDelay reads the same word as m_TransistorFlg, told apart only by
                // the .8 fraction, and goes to the same channels 2 and 3.
                m_TransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TransistorOnDelay.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002044);
                m_TransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_TransistorOnDelay.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // dAddress takes a fractional value here, so it must be a double. A double literal
                // such as 405.8 does not convert implicitly to float or decimal. This entry shares
                // the whole part 405 with m_TransistorFlg, and only the fraction tells them apart.
                m_TransistorOnDelay.dAddress = 405.8;
                m_TransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TransistorOnDelay.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_TransistorOnDelay.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_TransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TransistorOnDelay.szVariableName = "TransistorOnDelay";

                // Same settings as m_TransistorFlg at U405, but registered for channels 0 and 1.
                m_HeatTransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatTransistorFlg.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002061);
                m_HeatTransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_HeatTransistorFlg.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatTransistorFlg.dAddress = 405;
                m_HeatTransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_HeatTransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_HeatTransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatTransistorFlg.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_HeatTransistorFlg.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_HeatTransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatTransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_HeatTransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatTransistorFlg.szVariableName = "HeatTransistorFlg";

                // Same settings as m_TransistorOnDelay at 405.8, for channels 0 and 1. Changing
                // the fraction in only one of the pair would make the two channel pairs read
                // different addresses under matching labels.
                m_HeatTransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatTransistorOnDelay.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002062);
                m_HeatTransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_HeatTransistorOnDelay.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatTransistorOnDelay.dAddress = 405.8;
                m_HeatTransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_HeatTransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_HeatTransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_HeatTransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatTransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_HeatTransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatTransistorOnDelay.szVariableName = "HeatTransistorOnDelay";

                // The Cool pair sits at U410 and 410.8, mirroring the 405 and 405.8 layout of the
                // Heat pair. Only channels 0 and 1 get them.
                m_CoolTransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolTransistorFlg.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002063);
                m_CoolTransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_CoolTransistorFlg.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolTransistorFlg.dAddress = 410;
                m_CoolTransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_CoolTransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolTransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolTransistorFlg.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_CoolTransistorFlg.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_CoolTransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolTransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_CoolTransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolTransistorFlg.szVariableName = "CoolTransistorFlg";

                // Last of the six SELECT_BIT transistor descriptors, all of them read-only with
                // the same 0/1 texts and I/O-signal chart.
                m_CoolTransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolTransistorOnDelay.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002064);
                m_CoolTransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_CoolTransistorOnDelay.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolTransistorOnDelay.dAddress = 410.8;
                m_CoolTransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_CoolTransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolTransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_CoolTransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolTransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_CoolTransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolTransistorOnDelay.szVariableName = "CoolTransistorOnDelay";

                // m_ATState is in the input-signal group, a read-only single bit on device X at
                // address 4. m_AT_Status also points at X4, and the command m_AT_Order uses 4 on
                // device Y. GetRegistDefaultDataList passes this descriptor rather than
                // m_AT_Status.
                m_ATState.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                m_ATState.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2003008);
                m_ATState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_ATState.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_ATState.dAddress = 4;
                m_ATState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ATState.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_ATState.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_ATState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ATState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATState.szVariableName = "ATState";

                // m_AlarmFlag is a read-only bit at X12, while m_PIDStop_Order uses 12 on device
                // Y. GetRegistDefaultDataList passes it with its local all-channel array, not with
                // CHList_Mixture_1.
                m_AlarmFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                m_AlarmFlag.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2003009);
                m_AlarmFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AlarmFlag.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_AlarmFlag.dAddress = 12;
                m_AlarmFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AlarmFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_AlarmFlag.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_AlarmFlag.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_AlarmFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AlarmFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmFlag.szVariableName = "AlarmFlag";

                // The four input-range limiters, m_UpperLimiter, m_LowerLimiter, m_SetLimiter_Rise
                // and m_SetLimiter_Down, take the consecutive addresses U511 to U514. All are
                // writable signed words in input-range units and are registered for every channel.
                m_UpperLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_UpperLimiter.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002008);
                m_UpperLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_UpperLimiter.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_UpperLimiter.dAddress = 511;
                m_UpperLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_UpperLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_UpperLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_UpperLimiter.Dictionary_ComboVal = null;
                m_UpperLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_UpperLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_UpperLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_UpperLimiter.szVariableName = "UpperLimiter";

                m_LowerLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_LowerLimiter.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002009);
                m_LowerLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_LowerLimiter.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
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
                m_SetLimiter_Rise.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002010);
                m_SetLimiter_Rise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Rise.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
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
                m_SetLimiter_Down.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002011);
                m_SetLimiter_Down.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Down.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_SetLimiter_Down.dAddress = 514;
                m_SetLimiter_Down.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_SetLimiter_Down.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_SetLimiter_Down.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_SetLimiter_Down.Dictionary_ComboVal = null;
                m_SetLimiter_Down.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SetLimiter_Down.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_SetLimiter_Down.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SetLimiter_Down.szVariableName = "SetLimiter_Down";

                // The output limiters are percentages rather than input-range values and sit just
                // below, at U508, U509 and U510. GetRegistDefaultDataList registers the upper and
                // change limiters for all four channels but the lower one only for channels 2 and
                // 3.
                m_UpperOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_UpperOutputLimiter.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002045);
                m_UpperOutputLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_UpperOutputLimiter.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_UpperOutputLimiter.dAddress = 508;
                m_UpperOutputLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_UpperOutputLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_UpperOutputLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_UpperOutputLimiter.Dictionary_ComboVal = null;
                m_UpperOutputLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_UpperOutputLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_UpperOutputLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_UpperOutputLimiter.szVariableName = "UpperOutputLimiter";

                m_LowerOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_LowerOutputLimiter.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002046);
                m_LowerOutputLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_LowerOutputLimiter.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_LowerOutputLimiter.dAddress = 509;
                m_LowerOutputLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_LowerOutputLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_LowerOutputLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LowerOutputLimiter.Dictionary_ComboVal = null;
                m_LowerOutputLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LowerOutputLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_LowerOutputLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_LowerOutputLimiter.szVariableName = "LowerOutputLimiter";

                m_OutChangeLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_OutChangeLimiter.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002047);
                m_OutChangeLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_OutChangeLimiter.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_OutChangeLimiter.dAddress = 510;
                m_OutChangeLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_OutChangeLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_OutChangeLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_OutChangeLimiter.Dictionary_ComboVal = null;
                m_OutChangeLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OutChangeLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OutChangeLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OutChangeLimiter.szVariableName = "OutChangeLimiter";

                // The four alarm set values take U434 to U437 in order, directly after
                // m_DerivativeTime at U433. They all use PROT_WAY_ALARM, which no other descriptor
                // here uses, and all four go to every channel.
                m_AlarmSetVal1.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal1.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002012);
                m_AlarmSetVal1.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal1.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmSetVal1.dAddress = 434;
                m_AlarmSetVal1.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal1.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal1.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal1.Dictionary_ComboVal = null;
                m_AlarmSetVal1.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal1.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal1.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal1.szVariableName = "AlarmSetVal1";

                m_AlarmSetVal2.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal2.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002013);
                m_AlarmSetVal2.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal2.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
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
                m_AlarmSetVal3.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002014);
                m_AlarmSetVal3.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal3.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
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
                m_AlarmSetVal4.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002015);
                m_AlarmSetVal4.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal4.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmSetVal4.dAddress = 437;
                m_AlarmSetVal4.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal4.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal4.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal4.Dictionary_ComboVal = null;
                m_AlarmSetVal4.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal4.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal4.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal4.szVariableName = "AlarmSetVal4";

                // m_AlarmDeadZone at U531 has its own plot mode, PROT_WAY_ALARM_DEADZONE.
                // m_AlarmDelayTimes next to it at U532 is counted in ENG_UNIT_TIMES with
                // MIN_INC_ZERO and uses PROT_WAY_NORMAL.
                m_AlarmDeadZone.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmDeadZone.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002016);
                m_AlarmDeadZone.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDeadZone.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmDeadZone.dAddress = 531;
                m_AlarmDeadZone.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmDeadZone.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmDeadZone.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmDeadZone.Dictionary_ComboVal = null;
                m_AlarmDeadZone.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmDeadZone.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmDeadZone.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;
                m_AlarmDeadZone.szVariableName = "AlarmDeadZone";

                m_AlarmDelayTimes.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmDelayTimes.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002017);
                m_AlarmDelayTimes.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDelayTimes.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmDelayTimes.dAddress = 532;
                m_AlarmDelayTimes.engUnit = ENUM_ENG_UNIT.ENG_UNIT_TIMES;
                m_AlarmDelayTimes.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmDelayTimes.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmDelayTimes.Dictionary_ComboVal = null;
                m_AlarmDelayTimes.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmDelayTimes.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmDelayTimes.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmDelayTimes.szVariableName = "AlarmDelayTimes";

                // m_LoopDisconnectTime at U537 (unsigned, seconds) and m_LoopDisconnectDeadBand at
                // U538 (unsigned, input range) are the only members of PARAM_GROUP_ROOP_DIRECT.
                // Both are registered only for channels 2 and 3, through CHList_Mixture_2.
                m_LoopDisconnectTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT;
                m_LoopDisconnectTime.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002048);
                m_LoopDisconnectTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_LoopDisconnectTime.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_LoopDisconnectTime.dAddress = 537;
                m_LoopDisconnectTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_LoopDisconnectTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_LoopDisconnectTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LoopDisconnectTime.Dictionary_ComboVal = null;
                m_LoopDisconnectTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LoopDisconnectTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_LoopDisconnectTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_LoopDisconnectTime.szVariableName = "LoopDisconnectTime";

                m_LoopDisconnectDeadBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT;
                m_LoopDisconnectDeadBand.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002049);
                m_LoopDisconnectDeadBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_LoopDisconnectDeadBand.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_LoopDisconnectDeadBand.dAddress = 538;
                m_LoopDisconnectDeadBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_LoopDisconnectDeadBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_LoopDisconnectDeadBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LoopDisconnectDeadBand.Dictionary_ComboVal = null;
                m_LoopDisconnectDeadBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LoopDisconnectDeadBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_LoopDisconnectDeadBand.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
                m_LoopDisconnectDeadBand.szVariableName = "LoopDisconnectDeadBand";

                // m_TempRiseRange at U506 and m_TempRiseSoak at U507 are writable signed words,
                // the soak counted in minutes, and both go to all channels. m_TempRiseFlag, in the
                // same group, is read-only at U404.
                m_TempRiseRange.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseRange.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002018);
                m_TempRiseRange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseRange.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseRange.dAddress = 506;
                m_TempRiseRange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_TempRiseRange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseRange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseRange.Dictionary_ComboVal = null;
                m_TempRiseRange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseRange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseRange.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
                m_TempRiseRange.szVariableName = "TempRiseRange";

                m_TempRiseSoak.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseSoak.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002019);
                m_TempRiseSoak.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseSoak.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseSoak.dAddress = 507;
                m_TempRiseSoak.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_TempRiseSoak.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseSoak.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseSoak.Dictionary_ComboVal = null;
                m_TempRiseSoak.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseSoak.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseSoak.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseSoak.szVariableName = "TempRiseSoak";

                // m_TempRiseFlag is an unsigned word rather than a SELECT_BIT entry, yet it
                // carries a 0/1 text table and an I/O-signal chart. It is treated as a whole word
                // with those two values.
                m_TempRiseFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseFlag.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002020);
                m_TempRiseFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_TempRiseFlag.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseFlag.dAddress = 404;
                m_TempRiseFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempRiseFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempRiseFlag.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_TempRiseFlag.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_TempRiseFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempRiseFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseFlag.szVariableName = "TempRiseFlag";

                // m_SimultaneousRise is the only member of PARAM_GROUP_RISE_TEMP_SAME, a read-only
                // 0/1 word at U414. GetRegistDefaultDataList limits it to channels 2 and 3.
                m_SimultaneousRise.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP_SAME;
                m_SimultaneousRise.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002050);
                m_SimultaneousRise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_SimultaneousRise.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_SimultaneousRise.dAddress = 414;
                m_SimultaneousRise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_SimultaneousRise.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_SimultaneousRise.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_SimultaneousRise.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_SimultaneousRise.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_SimultaneousRise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SimultaneousRise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_SimultaneousRise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SimultaneousRise.szVariableName = "SimultaneousRise";

                // m_ATBias opens the auto-tuning group at U546. It uses the same
                // PROT_WAY_ADJUST_SENSITIVITY setting as m_AdjustSensitivity, so both share that
                // plot mode.
                m_ATBias.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATBias.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002021);
                m_ATBias.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATBias.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATBias.dAddress = 546;
                m_ATBias.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_ATBias.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_ATBias.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATBias.Dictionary_ComboVal = null;
                m_ATBias.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATBias.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATBias.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                m_ATBias.szVariableName = "ATBias";

                // m_ATMode at U543 is a writable word limited to 0 and 1 through its own pair of
                // texts. It is charted as a monitor trace even though it has a value table.
                m_ATMode.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATMode.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002022);
                m_ATMode.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATMode.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATMode.dAddress = 543;
                m_ATMode.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATMode.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATMode.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATMode.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001006));
                m_ATMode.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001007));
                m_ATMode.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATMode.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATMode.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATMode.szVariableName = "ATMode";

                // m_ATErrTime at U544 is in minutes. It and m_TempRiseSoak are the only two
                // ENG_UNIT_MINUTES descriptors in this class.
                m_ATErrTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATErrTime.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002023);
                m_ATErrTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATErrTime.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATErrTime.dAddress = 544;
                m_ATErrTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_ATErrTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATErrTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATErrTime.Dictionary_ComboVal = null;
                m_ATErrTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATErrTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATErrTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATErrTime.szVariableName = "ATErrTime";

                // m_PIDATBackUp at U547 is a writable unsigned 0/1 word, charted as an I/O signal
                // and registered for all channels.
                m_PIDATBackUp.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_PIDATBackUp.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002024);
                m_PIDATBackUp.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_PIDATBackUp.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_PIDATBackUp.dAddress = 547;
                m_PIDATBackUp.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDATBackUp.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDATBackUp.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDATBackUp.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_PIDATBackUp.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_PIDATBackUp.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDATBackUp.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDATBackUp.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_PIDATBackUp.szVariableName = "PIDATBackUp";

                // m_ATRoopDisconect at U545 falls between m_ATErrTime (U544) and m_ATBias (U546).
                // It is a writable signed 0/1 word with its own pair of texts and, like the
                // loop-disconnect pair, only channels 2 and 3 get it.
                m_ATRoopDisconect.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATRoopDisconect.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002051);
                m_ATRoopDisconect.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATRoopDisconect.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATRoopDisconect.dAddress = 545;
                m_ATRoopDisconect.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATRoopDisconect.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATRoopDisconect.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATRoopDisconect.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001030));
                m_ATRoopDisconect.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001031));
                m_ATRoopDisconect.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATRoopDisconect.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ATRoopDisconect.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATRoopDisconect.szVariableName = "ATRoopDisconect";

                // The disturbance-suppression group starts with m_FeedForward, a writable
                // percentage at U560, followed by m_FeedForwardTurning at U561.
                // m_FeedForwardSignal, in the control-order group, sits directly below them at
                // U559. Every member of this group is registered for all four channels.
                m_FeedForward.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForward.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002052);
                m_FeedForward.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForward.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForward.dAddress = 560;
                m_FeedForward.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_FeedForward.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_FeedForward.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForward.Dictionary_ComboVal = null;
                m_FeedForward.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForward.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_FeedForward.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForward.szVariableName = "FeedForward";

                // A writable 0/1 word with its own pair of texts, charted as an I/O signal.
                m_FeedForwardTurning.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurning.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002053);
                m_FeedForwardTurning.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardTurning.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardTurning.dAddress = 561;
                m_FeedForwardTurning.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurning.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurning.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForwardTurning.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001032));
                m_FeedForwardTurning.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001033));
                m_FeedForwardTurning.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurning.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurning.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurning.szVariableName = "FeedForwardTurning";

                // m_FeedForwardChangeFlg, m_FeedForwardTurningState and m_FeedForwardTurningErrFlg
                // all read word U416 as SELECT_BIT entries, at 416, 416.1 and 416.8. The
                // fractional part is the only thing that separates them, so each must keep its
                // own.
                m_FeedForwardChangeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardChangeFlg.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002054);
                m_FeedForwardChangeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardChangeFlg.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardChangeFlg.dAddress = 416;
                m_FeedForwardChangeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardChangeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardChangeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_FeedForwardChangeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardChangeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardChangeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardChangeFlg.szVariableName = "FeedForwardChangeFlg";

                m_FeedForwardTurningState.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurningState.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002055);
                m_FeedForwardTurningState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardTurningState.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardTurningState.dAddress = 416.1;
                m_FeedForwardTurningState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurningState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurningState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardTurningState.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_FeedForwardTurningState.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_FeedForwardTurningState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurningState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurningState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurningState.szVariableName = "FeedForwardTurningState";

                m_FeedForwardTurningErrFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurningErrFlg.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002056);
                m_FeedForwardTurningErrFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardTurningErrFlg.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardTurningErrFlg.dAddress = 416.8;
                m_FeedForwardTurningErrFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurningErrFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurningErrFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_FeedForwardTurningErrFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurningErrFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurningErrFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurningErrFlg.szVariableName = "FeedForwardTurningErrFlg";

                // m_NoiseJudgePosition at U557 is a writable input-range value, and it is the only
                // descriptor using PROT_WAY_NOISE_JUDGE_POSITION.
                m_NoiseJudgePosition.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_NoiseJudgePosition.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002057);
                m_NoiseJudgePosition.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_NoiseJudgePosition.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_NoiseJudgePosition.dAddress = 557;
                m_NoiseJudgePosition.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_NoiseJudgePosition.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_NoiseJudgePosition.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_NoiseJudgePosition.Dictionary_ComboVal = null;
                m_NoiseJudgePosition.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_NoiseJudgePosition.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_NoiseJudgePosition.protWay = ENUM_PROT_WAY.PROT_WAY_NOISE_JUDGE_POSITION;
                m_NoiseJudgePosition.szVariableName = "NoiseJudgePosition";

                // m_TargetValReturnTurn at U558 maps eleven values, 0 to 10, to texts. Keys 0 to 4
                // reuse the same five string IDs as m_OverShootStrength, and keys 5 to 10 take six
                // further IDs. A device value outside 0 to 10 has no entry in this table.
                m_TargetValReturnTurn.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_TargetValReturnTurn.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002058);
                m_TargetValReturnTurn.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TargetValReturnTurn.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TargetValReturnTurn.dAddress = 558;
                m_TargetValReturnTurn.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TargetValReturnTurn.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TargetValReturnTurn.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001008));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001009));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(2, _Xst.GetString(GXW3StringID.ID_COMMON_2001010));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(3, _Xst.GetString(GXW3StringID.ID_COMMON_2001011));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(4, _Xst.GetString(GXW3StringID.ID_COMMON_2001012));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(5, _Xst.GetString(GXW3StringID.ID_COMMON_2001024));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(6, _Xst.GetString(GXW3StringID.ID_COMMON_2001025));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(7, _Xst.GetString(GXW3StringID.ID_COMMON_2001026));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(8, _Xst.GetString(GXW3StringID.ID_COMMON_2001027));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(9, _Xst.GetString(GXW3StringID.ID_COMMON_2001028));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(10, _Xst.GetString(GXW3StringID.ID_COMMON_2001029));
                m_TargetValReturnTurn.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TargetValReturnTurn.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TargetValReturnTurn.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TargetValReturnTurn.szVariableName = "TargetValReturnTurn";

                // m_FeedForwardReadyFlg at U417 and m_FeedForwardForceReadyFlg at U418 are
                // read-only unsigned 0/1 words, one address apart, right after the U416 flag word.
                m_FeedForwardReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardReadyFlg.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002059);
                m_FeedForwardReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_FeedForwardReadyFlg.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardReadyFlg.dAddress = 417;
                m_FeedForwardReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_FeedForwardReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardReadyFlg.szVariableName = "FeedForwardReadyFlg";

                m_FeedForwardForceReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardForceReadyFlg.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002060);
                m_FeedForwardForceReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_FeedForwardForceReadyFlg.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardForceReadyFlg.dAddress = 418;
                m_FeedForwardForceReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardForceReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardForceReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_FeedForwardForceReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardForceReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardForceReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardForceReadyFlg.szVariableName = "FeedForwardForceReadyFlg";

                // m_OverShootStrength is the only member of PARAM_GROUP_OVER_SHOOT, a writable
                // unsigned word at U562 with five values, 0 to 4. It is the last descriptor filled
                // before the control-order group, and the last setting GetRegistDefaultDataList
                // adds before the two status rows.
                m_OverShootStrength.category = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
                m_OverShootStrength.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002025);
                m_OverShootStrength.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_OverShootStrength.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_OverShootStrength.dAddress = 562;
                m_OverShootStrength.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_OverShootStrength.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_OverShootStrength.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_OverShootStrength.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001008));
                m_OverShootStrength.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001009));
                m_OverShootStrength.Dictionary_ComboVal.Add(2, _Xst.GetString(GXW3StringID.ID_COMMON_2001010));
                m_OverShootStrength.Dictionary_ComboVal.Add(3, _Xst.GetString(GXW3StringID.ID_COMMON_2001011));
                m_OverShootStrength.Dictionary_ComboVal.Add(4, _Xst.GetString(GXW3StringID.ID_COMMON_2001012));
                m_OverShootStrength.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OverShootStrength.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OverShootStrength.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OverShootStrength.szVariableName = "OverShootStrength";

                ///温調状態/動作モード指令
                m_MoveMode_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // m_MoveMode_Order is a writable bit at Y1, paired with the read-only
                // m_MoveMode_Status at X1. Both have commflg TRUE and are built only for channel 0
                // through CHList_MoveMode. Only the status half is added by
                // GetRegistDefaultDataList.
                m_MoveMode_Order.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2003001);
                // The order bits in this group use DATATYPE_BIT on device Y, and their status
                // partners use DATATYPE_BIT on device X at the same number: Y1/X1, Y4/X4 and
                // Y8/X8.
                m_MoveMode_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_MoveMode_Order.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_MoveMode_Order.dAddress = 1;
                m_MoveMode_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_MoveMode_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_MoveMode_Order.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001022));
                m_MoveMode_Order.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001023));
                // commflg is TRUE for exactly four entries, the move-mode and backup order and
                // status bits. Every other descriptor sets it to FALSE.
                m_MoveMode_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_MoveMode_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                ///温調状態/自動制御中監視
                m_MoveMode_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Its texts (2001013 and 2001014) differ from the order's (2001022 and 2001023),
                // so the command and the state it reports carry separate labels.
                m_MoveMode_Status.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2003010);
                m_MoveMode_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_MoveMode_Status.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_MoveMode_Status.dAddress = 1;
                m_MoveMode_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_MoveMode_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_MoveMode_Status.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001013));
                m_MoveMode_Status.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001014));
                m_MoveMode_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_MoveMode_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                ///PID/AT 指令
                m_AT_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // m_AT_Order at Y4 and m_AT_Status at X4 are built for all four channels through
                // CHList_ATPID. Neither is part of GetRegistDefaultDataList, which adds m_ATState
                // at X4 instead.
                m_AT_Order.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2003002);
                m_AT_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AT_Order.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_AT_Order.dAddress = 4;
                m_AT_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AT_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AT_Order.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_AT_Order.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_AT_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AT_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AT_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                ///PID/AT 状態監視
                m_AT_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // m_AT_Status has three text entries, keyed 0, 1 and 2, mapped to IDs in the order
                // 2001015, 2001017, 2001016. The key-to-text pairs are what matters, not the order
                // of the IDs.
                m_AT_Status.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2003011);
                m_AT_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AT_Status.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_AT_Status.dAddress = 4;
                m_AT_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AT_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_AT_Status.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001015));
                m_AT_Status.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001017));
                m_AT_Status.Dictionary_ComboVal.Add(2, _Xst.GetString(GXW3StringID.ID_COMMON_2001016));
                m_AT_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AT_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AT_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                ///PID動作停止指令
                m_PIDStop_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // m_PIDStop_Order is a writable bit at Y12, built over CHList_ATPID for all four
                // channels. It has no status partner in this class.
                m_PIDStop_Order.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2003003);
                m_PIDStop_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_PIDStop_Order.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_PIDStop_Order.dAddress = 12;
                m_PIDStop_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDStop_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDStop_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDStop_Order.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_PIDStop_Order.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_PIDStop_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDStop_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDStop_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                ///異常中バックアップ指令
                m_BackUp_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // m_BackUp_Order at Y8 and m_BackUp_Status at X8 match the move-mode pair: commflg
                // TRUE, channel 0 only through CHList_BackUp, and only the status added to the
                // registration list.
                m_BackUp_Order.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2003004);
                m_BackUp_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Order.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_BackUp_Order.dAddress = 8;
                m_BackUp_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_BackUp_Order.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_BackUp_Order.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_BackUp_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                ///異常中バックアップ状態監視
                m_BackUp_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_BackUp_Status.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2003012);
                m_BackUp_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Status.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_BackUp_Status.dAddress = 8;
                m_BackUp_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_BackUp_Status.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_BackUp_Status.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_BackUp_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                ///FF設定接点信号
                m_FeedForwardSignal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // m_FeedForwardSignal is a writable signed word at U559 with a 0/1 text table,
                // placed in the control-order group. GetDefaultControlOrderList builds it for all
                // four channels from its local array, and it is not in the registration list.
                m_FeedForwardSignal.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2003006);
                m_FeedForwardSignal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardSignal.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardSignal.dAddress = 559;
                m_FeedForwardSignal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardSignal.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardSignal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForwardSignal.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_FeedForwardSignal.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_FeedForwardSignal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardSignal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardSignal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                ///FF動作状態監視
                m_FeedForwardState.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // m_FeedForwardState, a read-only word at U415, is added both by
                // GetDefaultControlOrderList and by GetRegistDefaultDataList, over all four
                // channels each time.
                m_FeedForwardState.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2003014);
                m_FeedForwardState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardState.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardState.dAddress = 415;
                m_FeedForwardState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardState.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_FeedForwardState.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_FeedForwardState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // m_AutoManChange at U518 is a writable word with two texts, between m_ManualReset
                // (U517) and m_ManOutput (U519). It also appears in both lists for all channels.
                m_AutoManChange.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AutoManChange.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2003007);
                m_AutoManChange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AutoManChange.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AutoManChange.dAddress = 518;
                m_AutoManChange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AutoManChange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AutoManChange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AutoManChange.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001020));
                m_AutoManChange.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001021));
                m_AutoManChange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AutoManChange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AutoManChange.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

                // m_ManModeFlg is the second SEPALATE_BIT word, at U44 next to m_TempCompileFlag
                // at U43, read-only with a 0/1 table. Like m_AutoManChange it appears in both
                // lists.
                m_ManModeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_ManModeFlg.szParamName = _Xst.GetString(GXW3StringID.ID_COMMON_2002031);
                m_ManModeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_ManModeFlg.deviceType = TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ManModeFlg.dAddress = 44;
                m_ManModeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ManModeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ManModeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ManModeFlg.Dictionary_ComboVal.Add(0, _Xst.GetString(GXW3StringID.ID_COMMON_2001004));
                m_ManModeFlg.Dictionary_ComboVal.Add(1, _Xst.GetString(GXW3StringID.ID_COMMON_2001005));
                m_ManModeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManModeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ManModeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

            }
        }

        /// <summary>
        /// 設定一覧取得
        /// </summary>
        /// <param name="defaultDataList"></param>
        public override void GetDefaultParamList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // Builds rows only for the measured value and the target value; every other descriptor
            // reaches callers through the other two methods. The list is passed by ref into each
            // MakeGridData call and is never cleared here, so whatever it holds on entry is passed
            // along.
            int[] list;

            // list only refers to the inherited array, with no copy made, so MakeGridData receives
            // the same array object the field holds.
            list = CHList_TempMeasure;
            MakeGridData(ref defaultDataList, list, m_tempMeasure);

            // Called second, after the measured value, with the separate CHList_TargetVal array.
            list = CHList_TargetVal;
            MakeGridData(ref defaultDataList, list, m_targetVal);
        }

        /// <summary>
        /// 制御指令一覧の既定値を取得
        /// </summary>
        /// <param name="defaultDataList"></param>
        public override void GetDefaultControlOrderList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // temp is a new all-channel array made on every call. It serves the last four
            // descriptors, which have no channel-list field of their own.
            int[] temp = new int[] { 0, 1, 2, 3 };
            int[] list;

            // Move-mode order and status both use CHList_MoveMode, which the constructor sets to
            // channel 0 only.
            list = CHList_MoveMode;
            MakeGridData(ref defaultDataList, list, m_MoveMode_Order);
            MakeGridData(ref defaultDataList, list, m_MoveMode_Status);

            // AT order and status use CHList_ATPID, all four channels.
            list = CHList_ATPID;
            MakeGridData(ref defaultDataList, list, m_AT_Order);
            MakeGridData(ref defaultDataList, list, m_AT_Status);

            // This assignment repeats the previous value, so m_PIDStop_Order also gets all four
            // channels. Changing the array assigned here is the way to give it a different set.
            list = CHList_ATPID;
            MakeGridData(ref defaultDataList, list, m_PIDStop_Order);

            // Backup order and status use CHList_BackUp, channel 0 only.
            list = CHList_BackUp;
            MakeGridData(ref defaultDataList, list, m_BackUp_Order);
            MakeGridData(ref defaultDataList, list, m_BackUp_Status);

            // The remaining four calls all use temp, so all four channels get rows for the
            // feed-forward signal, the feed-forward state, the auto/manual change and the
            // manual-mode flag.
            list = temp;
            MakeGridData(ref defaultDataList, list, m_FeedForwardSignal);

            list = temp;
            MakeGridData(ref defaultDataList, list, m_FeedForwardState);

            list = temp;
            MakeGridData(ref defaultDataList, list, m_AutoManChange);

            list = temp;
            MakeGridData(ref defaultDataList, list, m_ManModeFlg);
        }

        /// <summary>
        /// 初期化時の取得条件
        /// </summary>
        /// <param name="defaultDataList"></param>
        public override void GetRegistDefaultDataList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // Passes every descriptor outside the control-order group exactly once, ordered by
            // group, using the channel split described on the CHList_Mixture fields. Of the
            // control-order group only five are included: m_AutoManChange, m_ManModeFlg,
            // m_FeedForwardState and the two single-channel status rows.
            int[] list;

            // A local all-channel array with the same contents as CHList_Mixture_1 but a different
            // object. It is used for m_tempMeasure, m_TempCompileFlag and m_AlarmFlag, so editing
            // CHList_Mixture_1 would not change those three.
            list = new int[] { 0, 1, 2, 3 };
            MakeGridData(ref defaultDataList, list, m_tempMeasure);

            // The target value and its monitor go to all four channels.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_targetVal);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_targetvalMonitor);

            // Split by channel pair. Channels 2 and 3 get m_ProportionalBand at U431; channels 0
            // and 1 get m_HeatProportionalBand at the same U431 plus m_CoolProportionalBand at
            // U439. So channel 2 ends up with one proportional-band row and channel 0 with two.
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_ProportionalBand);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatProportionalBand);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolProportionalBand);
            // The integration and derivative times are not split and go to all channels.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_IntegrationTime);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_DerivativeTime);

            // The operation amounts use the same split. Channels 2 and 3 read U403 as
            // m_OperationAmount; channels 0 and 1 read U403 as m_HeatOperationAmount and U408 as
            // m_CoolOperationAmount.
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_OperationAmount);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatOperationAmount);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolOperationAmount);

            // m_AutoManChange is placed here among the manual-output settings rather than with the
            // status rows at the end, as m_ManModeFlg is further down.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AutoManChange);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ManOutput);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AdjustSensitivity);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ManualReset);

            // The control cycle follows the same split: U504 for all channels under two names, and
            // U522 for channels 0 and 1 only.
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_ControlCycle);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatControlCycle);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolControlCycle);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ControlledParameter);
            // m_TempCompileFlag takes the local array, not CHList_Mixture_1, while m_ManModeFlg on
            // the next line takes CHList_Mixture_1.
            MakeGridData(ref defaultDataList, list, m_TempCompileFlag);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ManModeFlg);

            // Transistor flags: channels 2 and 3 get U405 and 405.8 under the plain names.
            // Channels 0 and 1 get the same two under Heat names plus U410 and 410.8 under Cool
            // names. So channel 0 has four transistor rows and channel 2 has two.
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_TransistorFlg);
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_TransistorOnDelay);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatTransistorFlg);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_HeatTransistorOnDelay);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolTransistorFlg);
            MakeGridData(ref defaultDataList, CHList_Mixture_3, m_CoolTransistorOnDelay);
            // m_ATState over CHList_Mixture_1, then m_AlarmFlag over the local array; both cover
            // all four channels.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ATState);
            MakeGridData(ref defaultDataList, list, m_AlarmFlag);

            // Output limiters: the upper and change limiters for all channels and the lower one
            // only for channels 2 and 3. The four input-range limiters after them go to all
            // channels.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_UpperOutputLimiter);
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_LowerOutputLimiter);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_OutChangeLimiter);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_UpperLimiter);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_LowerLimiter);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_SetLimiter_Rise);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_SetLimiter_Down);

            // Every alarm entry goes to every channel.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmSetVal1);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmSetVal2);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmSetVal3);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmSetVal4);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmDeadZone);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_AlarmDelayTimes);

            // The loop-disconnect time and dead band go only to channels 2 and 3.
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_LoopDisconnectTime);
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_LoopDisconnectDeadBand);

            // The temperature-rise entries go to all channels, except m_SimultaneousRise, which
            // only channels 2 and 3 get.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_TempRiseRange);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_TempRiseSoak);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_TempRiseFlag);
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_SimultaneousRise);

            // The auto-tuning group goes to all channels, except m_ATRoopDisconect, which is
            // limited to channels 2 and 3.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ATBias);
            MakeGridData(ref defaultDataList, CHList_Mixture_2, m_ATRoopDisconect);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ATMode);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_ATErrTime);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_PIDATBackUp);

            // The disturbance-suppression entries, with m_FeedForwardState from the control-order
            // group among them, all go to every channel, and m_OverShootStrength ends the
            // settings.
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_NoiseJudgePosition);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_TargetValReturnTurn);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForward);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardTurning);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardState);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardChangeFlg);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardTurningState);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardTurningErrFlg);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardReadyFlg);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_FeedForwardForceReadyFlg);
            MakeGridData(ref defaultDataList, CHList_Mixture_1, m_OverShootStrength);

            // The two single-channel status rows come last. Each uses a one-element list, so they
            // add rows for channel 0 only.
            MakeGridData(ref defaultDataList, CHList_MoveMode, m_MoveMode_Status);
            MakeGridData(ref defaultDataList, CHList_BackUp, m_BackUp_Status);
        }
    }
}
