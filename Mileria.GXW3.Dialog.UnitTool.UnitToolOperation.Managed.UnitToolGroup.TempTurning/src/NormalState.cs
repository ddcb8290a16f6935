/*
 * Describes each parameter and signal of a temperature control channel in normal control mode, so
 * that other code can lay them out in grids. Each parameter is a descriptor field derived from
 * Data and created inline. The constructor passes CONTROL_MODE_NORMAL to the base State and, while
 * one string table is open, fills in each descriptor's category, localized name, data and device
 * type, address, unit, access, combo labels, chart type, plot way and variable name. It also
 * stores the channel number and the channel lists that the three list overrides read. Those
 * overrides hand descriptors and channel lists to MakeGridData to fill the caller's list of Data
 * dictionaries, so they depend on the metadata the constructor set.
 */
using System.Collections.Generic;
using System.Text;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// Normal control mode state
    /// </summary>
    internal class NormalState : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State
    {
        /// <summary>
        /// Store the variable definition of each parameter
        /// </summary>

        #region ParameterState
        /// <summary>
        /// temperature highest value
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempMeasure m_tempMeasure 
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempMeasure();
        /// <summary>
        /// target value
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TargetVal m_targetVal 
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TargetVal();
        /// <summary>
        /// target value monitor
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TargetValMonitor m_targetvalMonitor 
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TargetValMonitor();
        /// <summary>
        /// integral regular
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.IntegrationTime m_IntegrationTime 
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.IntegrationTime();
        /// <summary>
        /// derivative time.
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.DerivativeTime m_DerivativeTime 
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.DerivativeTime();
        /// <summary>
        /// adjust sensitivities
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AdjustSensitivity m_AdjustSensitivity 
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AdjustSensitivity();

        /// <summary>
        /// Declared with the nested ControlledParameter type of State rather than one of
        /// NormalState's own nested classes. The constructor gives it an unsigned word at address
        /// 505 on device U and three combo labels keyed 0, 1 and 2.
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ControlledParameter m_ControlledParameter 
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ControlledParameter();

        /// <summary>
        /// Read-only flag descriptor. The constructor marks it DATATYPE_WORD_SEPALATE_BIT at
        /// address 43 with Off/On labels and plots it as an I/O signal. That is the same shape
        /// m_ManModeFlg gets at address 44.
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempCompileFlag m_TempCompileFlag
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempCompileFlag();

        /// <summary>
        /// proportion band
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.ProportionalBand m_ProportionalBand
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.ProportionalBand();
        /// <summary>
        /// Operating Quantity
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.OperationAmount m_OperationAmount
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.OperationAmount();
        /// <summary>
        /// manual output value
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.ManOutput m_ManOutput =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.ManOutput();
        /// <summary>
        /// manual reset
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.ManualReset m_ManualReset
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.ManualReset();
        /// <summary>
        /// control cycle
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.ControlCycle m_ControlCycle
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.ControlCycle();
        /// <summary>
        /// Output type
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.TransistorFlg m_TransistorFlg
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.TransistorFlg();
        /// <summary>
        /// Relay On Delay
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.TransistorOnDelay m_TransistorOnDelay
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.TransistorOnDelay();
        /// <summary>
        /// AT state
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATState m_ATState
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATState();
        /// <summary>
        /// Alarm State
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmFlag m_AlarmFlag
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmFlag();
        /// <summary>
        /// Upper limit limit value
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.UpperLimiter m_UpperLimiter
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.UpperLimiter();
        /// <summary>
        /// Lower limit limit value
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.LowerLimiter m_LowerLimiter
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.LowerLimiter();
        /// <summary>
        /// Set limit value - rise
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.SetLimiter_Rise m_SetLimiter_Rise
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.SetLimiter_Rise();
        /// <summary>
        /// The set limit floor
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.SetLimiter_Down m_SetLimiter_Down
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.SetLimiter_Down();
        /// <summary>
        /// Output upper limit value
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.UpperOutputLimiter m_UpperOutputLimiter
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.UpperOutputLimiter();
        /// <summary>
        /// Output lower limit value
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.LowerOutputLimiter m_LowerOutputLimiter
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.LowerOutputLimiter();
        /// <summary>
        /// Output Change Limiter
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.OutChangeLimiter m_OutChangeLimiter
           = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.OutChangeLimiter();

        /// <summary>
        /// Alarm fixed value1
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal1 m_AlarmSetVal1
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal1();
        /// <summary>
        /// Alarm fixed value2
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal2 m_AlarmSetVal2
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal2();
        /// <summary>
        /// Alarm fixed value3
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal3 m_AlarmSetVal3
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal3();
        /// <summary>
        /// Alarm fixed value4
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal4 m_AlarmSetVal4
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal4();
        /// <summary>
        /// Alarm hysteresis
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmDeadZone m_AlarmDeadZone
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmDeadZone();
        /// <summary>
        /// Alarm Delay Times
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmDelayTimes m_AlarmDelayTimes
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmDelayTimes();
        /// <summary>
        /// Loop Disconnect Time
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.LoopDisconnectTime m_LoopDisconnectTime =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.LoopDisconnectTime();
        /// <summary>
        /// Loop Disconnect Dead Band 
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.LoopDisconnectDeadBand m_LoopDisconnectDeadBand =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.LoopDisconnectDeadBand();
        /// <summary>
        /// Temperature range for displaying heating rate
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempRiseRange m_TempRiseRange
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempRiseRange();
        /// <summary>
        /// Waiting time for displaying heating rate
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempRiseSoak m_TempRiseSoak
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempRiseSoak();
        /// <summary>
        /// Heating rate display flag
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempRiseFlag m_TempRiseFlag
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempRiseFlag();
        /// <summary>
        /// Simultaneous heating dead band
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.SimultaneousRise m_SimultaneousRise =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.SimultaneousRise();
        /// <summary>
        /// AT bias value specification
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATBias m_ATBias
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATBias();
        /// <summary>
        /// The AT mode designation
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATMode m_ATMode
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATMode();
        /// <summary>
        /// AT Error Time
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATErrTime m_ATErrTime
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATErrTime();
        /// <summary>
        /// PID parameter backup
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.PIDATBackUp m_PIDATBackUp
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.PIDATBackUp();
        /// <summary>
        /// AT Roop Disconect
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.ATRoopDisconect m_ATRoopDisconect =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.ATRoopDisconect();
        /// <summary>
        /// Noise determination position
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.NoiseJudgePosition m_NoiseJudgePosition =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.NoiseJudgePosition();
        /// <summary>
        /// target value return to zero
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.TargetValReturnTurn m_TargetValReturnTurn =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.TargetValReturnTurn();
        /// <summary>
        /// feed-forward control compensation designation
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForward m_FeedForward =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForward();
        /// <summary>
        /// Feed forward control compensation adjustment designation
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForwardTurning m_FeedForwardTurning =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForwardTurning();
        /// <summary>
        /// Compensation amount change flag of feed forward control
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForwardChangeFlg m_FeedForwardChangeFlg =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForwardChangeFlg();
        /// <summary>
        /// Feed forward control compensation state
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForwardTurningState m_FeedForwardTurningState =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForwardTurningState();
        /// <summary>
        /// Feed forward control Correction amount setting error flag
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForwardTurningErrFlg m_FeedForwardTurningErrFlg =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForwardTurningErrFlg();
        /// <summary>
        /// Feed forward control ready state
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForwardReadyFlg m_FeedForwardReadyFlg
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForwardReadyFlg();
        /// <summary>
        /// Feed forward control forced start state
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForwardForceReadyFlg m_FeedForwardForceReadyFlg
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.FeedForwardForceReadyFlg();
        /// <summary>
        /// Overshoot prevention strength
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.OverShootStrength m_OverShootStrength =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.OverShootStrength();

        /// <summary>
        /// Mode Move Mode operation signal
        /// </summary>
        /// <remarks>
        /// Write only
        /// </remarks>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.MoveMode_Order m_MoveMode_Order =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.MoveMode_Order();
        /// <summary>
        /// Mode Move state monitoring signal
        /// </summary>
        /// <remarks>
        /// Read only
        /// </remarks>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.MoveMode_Status m_MoveMode_Status
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.MoveMode_Status();
        /// <summary>
        /// AT operation signal
        /// </summary>
        /// <remarks>
        /// Read and write
        /// </remarks>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AT_Order m_AT_Order =
            new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AT_Order();
        /// <summary>
        /// AT state monitoring signal
        /// </summary>
        /// <remarks>
        /// Read only
        /// </remarks>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AT_Status m_AT_Status
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AT_Status();
        /// <summary>
        /// PID control interruption Operating signal
        /// </summary>
        /// <remarks>
        /// It is a read / write
        /// </remarks>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.PIDStop_Order m_PIDStop_Order
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.PIDStop_Order();
        /// <summary>
        /// Fill operating signal
        /// </summary>
        /// <remarks>
        /// It is a read / write
        /// </remarks>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.BackUp_Order m_BackUp_Order
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.BackUp_Order();
        /// <summary>
        /// Fill state monitoring signal
        /// </summary>
        /// <remarks>
        /// Read only
        /// </remarks>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.BackUp_Status m_BackUp_Status
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.BackUp_Status();
        /// <summary>
        /// Feed-forward control input correction
        /// </summary>
        /// <remarks>
        /// Read and write
        /// </remarks>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.FeedForwardSignal m_FeedForwardSignal
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.FeedForwardSignal();
        /// <summary>
        /// Feed forward control correction amount
        /// </summary>
        /// <remarks>
        /// Read only
        /// </remarks>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.FeedForwardState m_FeedForwardState
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.FeedForwardState();
        /// <summary>
        /// Automatic manual switching operation signal
        /// </summary>
        /// <remarks>
        /// Read and write
        /// </remarks>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AutoManChange m_AutoManChange
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AutoManChange();
        /// <summary>
        /// Warning: Manual operation to cancel
        /// </summary>
        /// <remarks>
        ///  Read only
        /// </remarks>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.ManModeFlg m_ManModeFlg
            = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.NormalState.ManModeFlg();
        #endregion

        #region << Constructor >>
        /// <summary>
        /// Constructor
        /// </summary>
        public NormalState(int iCH)
            : base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_NORMAL)
        {
            // The accessor exists only inside this using block and is disposed when the block
            // ends, so each szParamName and combo-label lookup below must stay inside it. The
            // block also stores iCH in m_iCH and sets the channel lists. CHList_TempMeasure and
            // CHList_TargetVal cover channels 0 to 3, while CHList_MoveMode and CHList_BackUp hold
            // channel 0 only. GetDefaultParamList and GetDefaultControlOrderList read these arrays
            // later.
            using (Mileria.GXW3.Resource.StringTable.Managed.StringTable accessor =
                Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this))
            {
                //CH Settings
                m_iCH = iCH;

                //The loop to show in a tempreahture field
                CHList_TempMeasure = new int[] { 0, 1, 2, 3 };
                //Loop to show in target setting
                CHList_TargetVal = new int[] { 0, 1, 2, 3 };
                //Loop to show in an operation movement mode instruction signal
                CHList_MoveMode = new int[] { 0 };
                //Loop to show in the fill instruction signal
                CHList_BackUp = new int[] { 0 };


                /****************************
                 * parameter state group*
                 ****************************/
                //temperature highest value
                m_tempMeasure.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // Display names come from the string table by ID, so the text a user sees is
                // separate from szVariableName, which is set as a fixed literal at the end of each
                // block.
                m_tempMeasure.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_TempMeasure);
                // Signed word, so the value may be negative. IntegrationTime, DerivativeTime and
                // ProportionalBand instead use DATATYPE_WORD_UNSIGNED.
                m_tempMeasure.data_Type =  ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_tempMeasure.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 402 on device U begins the run 402 to 406, which holds only read-only
                // words: tempMeasure, OperationAmount 403, TempRiseFlag 404, TransistorFlg 405 and
                // targetvalMonitor 406. No other U-device entry in this constructor uses exactly
                // the same address.
                m_tempMeasure.dAddress = 402;
                m_tempMeasure.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_tempMeasure.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // Read-only, unlike m_targetVal at 430, which shares this entry's category, data
                // type, units and increments but is DATA_ACCESS_RW.
                m_tempMeasure.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // Null because this value has no labels. Entries that do have labels fill
                // Dictionary_ComboVal by integer key instead of assigning it.
                m_tempMeasure.Dictionary_ComboVal = null;
                m_tempMeasure.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // PROT_TYPE_MONITOR is used for the numeric entries. Entries with Off/On style
                // labels mostly use PROT_TYPE_IOSIGNAL instead.
                m_tempMeasure.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_tempMeasure.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                // The variable name is the field name without its m_ prefix, the pattern most
                // entries follow.
                m_tempMeasure.szVariableName = "tempMeasure";

                //target value
                m_targetVal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // The string ID for each entry is named after the parameter, so changing a label
                // means editing the string table entry for this ID, not this line.
                m_targetVal.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_TargetVal);
                m_targetVal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetVal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 430 starts a run of writable U-device words: ProportionalBand 431,
                // IntegrationTime 432, DerivativeTime 433, then AlarmSetVal1 to AlarmSetVal4 at
                // 434 to 437.
                m_targetVal.dAddress = 430;
                m_targetVal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetVal.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // Writable, while m_targetvalMonitor at 406 carries the same kind of value
                // read-only. The two entries differ only in address, access, name and variable
                // name.
                m_targetVal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_targetVal.Dictionary_ComboVal = null;
                m_targetVal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_targetVal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetVal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_targetVal.szVariableName = "targetVal";

                //Target value monitor
                m_targetvalMonitor.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_targetvalMonitor.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_TargetvalMonitor);
                m_targetvalMonitor.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetvalMonitor.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 406 closes the 402 to 406 block of read-only words, four addresses after
                // tempMeasure.
                m_targetvalMonitor.dAddress = 406;
                m_targetvalMonitor.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetvalMonitor.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // Read-only access matches the other words in the 402 to 406 block.
                m_targetvalMonitor.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_targetvalMonitor.Dictionary_ComboVal = null;
                m_targetvalMonitor.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_targetvalMonitor.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetvalMonitor.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_targetvalMonitor.szVariableName = "targetvalMonitor";
                //integral regular
                m_IntegrationTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_IntegrationTime.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_IntegrationTime);
                // Unsigned word, so the integral setting is never read as negative.
                // ProportionalBand and DerivativeTime are declared the same way.
                m_IntegrationTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_IntegrationTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 432 sits between ProportionalBand at 431 and DerivativeTime at 433, so
                // the three words form one contiguous block.
                m_IntegrationTime.dAddress = 432;
                // Seconds with MIN_INC_ZERO, the pairing the time-based entries here use.
                // Percentage entries pair ENG_UNIT_PERCENT with MIN_INC_FIRST_PLACE instead.
                m_IntegrationTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_IntegrationTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_IntegrationTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_IntegrationTime.Dictionary_ComboVal = null;
                m_IntegrationTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_IntegrationTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_IntegrationTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_IntegrationTime.szVariableName = "IntegrationTime";
                //derivative time
                m_DerivativeTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_DerivativeTime.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_DerivativeTime);
                m_DerivativeTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_DerivativeTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 433, directly after IntegrationTime. Both are unsigned, writable and
                // measured in seconds.
                m_DerivativeTime.dAddress = 433;
                m_DerivativeTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_DerivativeTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_DerivativeTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_DerivativeTime.Dictionary_ComboVal = null;
                m_DerivativeTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_DerivativeTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_DerivativeTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_DerivativeTime.szVariableName = "DerivativeTime";

                //adjust sensitivities
                m_AdjustSensitivity.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // The string ID ends in ADsens rather than in a name built from the field, so
                // search for this ID when changing the label.
                m_AdjustSensitivity.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_ADsens);
                m_AdjustSensitivity.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AdjustSensitivity.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 516 sits just before ManualReset 517, AutoManChange 518 and ManOutput
                // 519.
                m_AdjustSensitivity.dAddress = 516;
                m_AdjustSensitivity.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AdjustSensitivity.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AdjustSensitivity.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AdjustSensitivity.Dictionary_ComboVal = null;
                m_AdjustSensitivity.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AdjustSensitivity.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // PROT_WAY_ADJUST_SENSITIVITY is shared only with m_ATBias, which is also a signed
                // input-range word. Any change to how that plot way is handled affects both
                // entries.
                m_AdjustSensitivity.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                m_AdjustSensitivity.szVariableName = "AdjustSensitivity";

                //Controlled parameter
                m_ControlledParameter.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ControlledParameter.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_ControlledParameter);
                // Unsigned word whose value selects one of three combo labels rather than carrying
                // a measured quantity with a unit.
                m_ControlledParameter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_ControlledParameter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ControlledParameter.dAddress = 505;
                // No engineering unit and MIN_INC_ZERO, the settings the label-based entries here
                // use.
                m_ControlledParameter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ControlledParameter.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ControlledParameter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Labels are written by key, here 0, 1 and 2, so each key has to equal the integer
                // the word holds for that choice.
                m_ControlledParameter.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Param_0);
                m_ControlledParameter.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Param_1);
                m_ControlledParameter.Dictionary_ComboVal[2] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Param_2);
                m_ControlledParameter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ControlledParameter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ControlledParameter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ControlledParameter.szVariableName = "ControlledParameter";



                //Temperature compile flag
                m_TempCompileFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TempCompileFlag.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_TempCompileFlag);
                // DATATYPE_WORD_SEPALATE_BIT is used here and by m_ManModeFlg only. TransistorFlg
                // and the feed-forward flags at 416 use DATATYPE_WORD_SELECT_BIT instead.
                m_TempCompileFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_TempCompileFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 43, like ManModeFlg's 44, lies well below the 400 and 500 ranges that
                // hold the other U-device words.
                m_TempCompileFlag.dAddress = 43;
                m_TempCompileFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempCompileFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempCompileFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempCompileFlag.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_TempCompileFlag.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_TempCompileFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // Plotted as an I/O signal, which fits a flag with only two labels, Off at key 0
                // and On at key 1.
                m_TempCompileFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempCompileFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempCompileFlag.szVariableName = "TempCompileFlag";

                /****************************
                 * Controlled state group*
                 ****************************/
                //proportion band
                m_ProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                // ProportionalBand is typed by NormalState's own nested class, so a descriptor of
                // this exact type exists only in this mode's code.
                m_ProportionalBand.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_ProportionalBand);
                m_ProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_ProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 431 sits between targetVal at 430 and IntegrationTime at 432. The field
                // is private, so code outside NormalState cannot name it directly.
                m_ProportionalBand.dAddress = 431;
                m_ProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_ProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_ProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ProportionalBand.Dictionary_ComboVal = null;
                m_ProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ProportionalBand.szVariableName = "ProportionalBand";
                //Operating Quantity
                m_OperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_OperationAmount.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_OperationAmount);
                // Signed word, so the value may be negative even though it is shown as a
                // percentage.
                m_OperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_OperationAmount.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 403 lies in the read-only 402 to 406 block, directly after tempMeasure.
                m_OperationAmount.dAddress = 403;
                // Percent with MIN_INC_FIRST_PLACE. Every percentage entry in this constructor
                // uses this same pairing.
                m_OperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_OperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                // Read-only here, whereas ManOutput at 519, also a signed percentage, is writable.
                m_OperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_OperationAmount.Dictionary_ComboVal = null;
                m_OperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OperationAmount.szVariableName = "OperationAmount";
                //manual output value
                m_ManOutput.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ManOutput.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_ManOutput);
                m_ManOutput.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ManOutput.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 519 is the last of the run 516 to 519 (AdjustSensitivity, ManualReset,
                // AutoManChange, ManOutput).
                m_ManOutput.dAddress = 519;
                m_ManOutput.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_ManOutput.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                // Writable, which distinguishes it from the read-only OperationAmount despite the
                // shared data type, unit and increment.
                m_ManOutput.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ManOutput.Dictionary_ComboVal = null;
                m_ManOutput.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManOutput.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ManOutput.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManOutput.szVariableName = "ManOutput";
                //manual reset
                m_ManualReset.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ManualReset.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_ManualReset);
                m_ManualReset.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ManualReset.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 517 places it between AdjustSensitivity at 516 and AutoManChange at 518.
                m_ManualReset.dAddress = 517;
                m_ManualReset.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_ManualReset.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_ManualReset.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ManualReset.Dictionary_ComboVal = null;
                m_ManualReset.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManualReset.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ManualReset.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManualReset.szVariableName = "ManualReset";
                //control cycle
                m_ControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ControlCycle.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_ControlCycle);
                // Signed word in seconds, whereas IntegrationTime and DerivativeTime, also in
                // seconds, are declared unsigned.
                m_ControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ControlCycle.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 504 sits just below ControlledParameter at 505 and the heating-rate
                // words at 506 and 507.
                m_ControlCycle.dAddress = 504;
                m_ControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_ControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ControlCycle.Dictionary_ComboVal = null;
                m_ControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ControlCycle.szVariableName = "ControlCycle";
                //Output type
                m_TransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TransistorFlg.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_TransistorFlg);
                // DATATYPE_WORD_SELECT_BIT, the same data type as TransistorOnDelay, which shares
                // this entry's whole-number address.
                m_TransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_TransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Whole-word address 405. m_TransistorOnDelay uses 405.8, so the fractional part
                // is the only thing that tells the two entries apart.
                m_TransistorFlg.dAddress = 405;
                m_TransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only with Off/On labels, the same shape as the other select-bit flags.
                m_TransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TransistorFlg.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_TransistorFlg.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_TransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TransistorFlg.szVariableName = "TransistorFlg";
                //Relay On Delay
                m_TransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TransistorOnDelay.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_TransistorOnDelay);
                // Same data type, device, access and labels as TransistorFlg. Only the name, the
                // fractional address and the variable name differ.
                m_TransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_TransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // dAddress takes a fractional literal here. The same pattern appears at 416, 416.1
                // and 416.8 for the feed-forward flags.
                m_TransistorOnDelay.dAddress = 405.8;
                m_TransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TransistorOnDelay.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_TransistorOnDelay.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_TransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TransistorOnDelay.szVariableName = "TransistorOnDelay";
                //AT state
                m_ATState.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                // This entry and m_AlarmFlag are the only two put in PARAM_GROUP_INPUT_SIGNAL.
                m_ATState.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_ATState);
                m_ATState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // Device X at address 4, the same device and address as m_AT_Status further down.
                // The two differ in category, chart type and labels, since AT_Status has three
                // labels.
                m_ATState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // Bit-typed entries on devices X and Y use small addresses (1, 4, 8, 12), while
                // the U-device entries use word addresses.
                m_ATState.dAddress = 4;
                m_ATState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ATState.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_ATState.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_ATState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ATState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                // The variable name keeps the m_ prefix here and for m_AlarmFlag, unlike the other
                // entries, so a lookup by variable name must use this exact string.
                m_ATState.szVariableName = "m_ATState";
                //Alarm State
                m_AlarmFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                m_AlarmFlag.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_AlarmFlag);
                m_AlarmFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // Device X, where the other bit inputs of this class also live, rather than device
                // U.
                m_AlarmFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // X address 12. PIDStop_Order uses the same number 12 on device Y.
                m_AlarmFlag.dAddress = 12;
                m_AlarmFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AlarmFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_AlarmFlag.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_AlarmFlag.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_AlarmFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AlarmFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmFlag.szVariableName = "m_AlarmFlag";
                //Upper limit limit value
                m_UpperLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // PARAM_GROUP_LIMITOR covers the four input-range limits at 511 to 514 and the
                // three output limits at 508 to 510.
                m_UpperLimiter.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_UpperLimiter);
                m_UpperLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_UpperLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Addresses 511 to 514 hold four signed, writable input-range limits:
                // UpperLimiter, LowerLimiter, SetLimiter_Rise and SetLimiter_Down.
                m_UpperLimiter.dAddress = 511;
                m_UpperLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_UpperLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_UpperLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_UpperLimiter.Dictionary_ComboVal = null;
                m_UpperLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_UpperLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_UpperLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_UpperLimiter.szVariableName = "UpperLimiter";
                //Lower limit limit value
                m_LowerLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_LowerLimiter.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_LowerLimiter);
                m_LowerLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_LowerLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 512, directly after UpperLimiter, with the same data type, units and
                // access.
                m_LowerLimiter.dAddress = 512;
                m_LowerLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_LowerLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_LowerLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LowerLimiter.Dictionary_ComboVal = null;
                m_LowerLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LowerLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_LowerLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_LowerLimiter.szVariableName = "LowerLimiter";
                //Set limit value (for rising)
                m_SetLimiter_Rise.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // The string ID here reads SetLimiterLivRise, not a name built from the field, so
                // search for this ID when changing the label.
                m_SetLimiter_Rise.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_SetLimiterLivRise);
                m_SetLimiter_Rise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Rise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 513, the third of the four limits at 511 to 514.
                m_SetLimiter_Rise.dAddress = 513;
                m_SetLimiter_Rise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_SetLimiter_Rise.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_SetLimiter_Rise.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_SetLimiter_Rise.Dictionary_ComboVal = null;
                m_SetLimiter_Rise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SetLimiter_Rise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_SetLimiter_Rise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SetLimiter_Rise.szVariableName = "SetLimiter_Rise";
                //The set limit floor
                m_SetLimiter_Down.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // Its string ID follows the same SetLimiterLiv naming as the rising limit above.
                m_SetLimiter_Down.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_SetLimiterLivDown);
                m_SetLimiter_Down.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Down.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 514 ends the 511 to 514 block of input-range limits.
                m_SetLimiter_Down.dAddress = 514;
                m_SetLimiter_Down.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_SetLimiter_Down.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_SetLimiter_Down.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_SetLimiter_Down.Dictionary_ComboVal = null;
                m_SetLimiter_Down.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SetLimiter_Down.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_SetLimiter_Down.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SetLimiter_Down.szVariableName = "SetLimiter_Down";
                //Output upper limit value
                m_UpperOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_UpperOutputLimiter.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_UpperOutputLimiter);
                m_UpperOutputLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_UpperOutputLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Addresses 508 to 510 hold the output limits as signed percentages: upper at 508,
                // lower at 509, change limiter at 510.
                m_UpperOutputLimiter.dAddress = 508;
                // Percent with MIN_INC_FIRST_PLACE, the same as OperationAmount, so output limits
                // and the operation amount share one unit and increment.
                m_UpperOutputLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_UpperOutputLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_UpperOutputLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_UpperOutputLimiter.Dictionary_ComboVal = null;
                m_UpperOutputLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_UpperOutputLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_UpperOutputLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_UpperOutputLimiter.szVariableName = "UpperOutputLimiter";
                //Output lower limit value
                m_LowerOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_LowerOutputLimiter.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_LowerOutputLimiter);
                m_LowerOutputLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_LowerOutputLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 509, one above the upper output limit at 508.
                m_LowerOutputLimiter.dAddress = 509;
                m_LowerOutputLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_LowerOutputLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_LowerOutputLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LowerOutputLimiter.Dictionary_ComboVal = null;
                m_LowerOutputLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LowerOutputLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_LowerOutputLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_LowerOutputLimiter.szVariableName = "LowerOutputLimiter";
                //Output Change Limiter
                m_OutChangeLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_OutChangeLimiter.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_OutChangeLimiter);
                m_OutChangeLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_OutChangeLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 510, the last output limit, directly below UpperLimiter at 511.
                m_OutChangeLimiter.dAddress = 510;
                m_OutChangeLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_OutChangeLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_OutChangeLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_OutChangeLimiter.Dictionary_ComboVal = null;
                m_OutChangeLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OutChangeLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OutChangeLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OutChangeLimiter.szVariableName = "OutChangeLimiter";
                //Alarm value1
                m_AlarmSetVal1.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                // PARAM_GROUP_ALARM collects the four alarm values, the hysteresis at 531 and the
                // delay count at 532.
                m_AlarmSetVal1.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_AlarmSetVal1);
                m_AlarmSetVal1.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal1.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Addresses 434 to 437 hold AlarmSetVal1 to AlarmSetVal4 in order, directly after
                // DerivativeTime at 433.
                m_AlarmSetVal1.dAddress = 434;
                m_AlarmSetVal1.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal1.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal1.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal1.Dictionary_ComboVal = null;
                m_AlarmSetVal1.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal1.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // PROT_WAY_ALARM is used by the four alarm values only. The hysteresis has its own
                // PROT_WAY_ALARM_DEADZONE, and AlarmDelayTimes uses the normal plot way.
                m_AlarmSetVal1.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal1.szVariableName = "AlarmSetVal1";
                //Alarm value2
                m_AlarmSetVal2.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal2.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_AlarmSetVal2);
                m_AlarmSetVal2.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal2.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 435. Apart from the name, address and variable name, this block matches
                // AlarmSetVal1's exactly.
                m_AlarmSetVal2.dAddress = 435;
                m_AlarmSetVal2.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal2.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal2.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal2.Dictionary_ComboVal = null;
                m_AlarmSetVal2.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal2.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal2.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal2.szVariableName = "AlarmSetVal2";
                //Alarm value3
                m_AlarmSetVal3.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal3.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_AlarmSetVal3);
                m_AlarmSetVal3.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal3.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 436, one step on from AlarmSetVal2.
                m_AlarmSetVal3.dAddress = 436;
                m_AlarmSetVal3.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal3.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal3.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal3.Dictionary_ComboVal = null;
                m_AlarmSetVal3.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal3.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal3.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal3.szVariableName = "AlarmSetVal3";
                //Alarm value4
                m_AlarmSetVal4.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal4.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_AlarmSetVal4);
                m_AlarmSetVal4.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal4.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 437 closes the run of alarm values that began at 434.
                m_AlarmSetVal4.dAddress = 437;
                m_AlarmSetVal4.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal4.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal4.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal4.Dictionary_ComboVal = null;
                m_AlarmSetVal4.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal4.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal4.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal4.szVariableName = "AlarmSetVal4";
                //Alarm hysteresis
                m_AlarmDeadZone.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmDeadZone.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_AlarmDeadZone);
                m_AlarmDeadZone.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDeadZone.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 531, separate from the alarm values at 434 to 437, although it shares
                // their group, data type and units.
                m_AlarmDeadZone.dAddress = 531;
                m_AlarmDeadZone.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmDeadZone.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmDeadZone.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmDeadZone.Dictionary_ComboVal = null;
                m_AlarmDeadZone.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmDeadZone.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // PROT_WAY_ALARM_DEADZONE is set on this entry alone.
                m_AlarmDeadZone.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;
                m_AlarmDeadZone.szVariableName = "AlarmDeadZone";
                //Alarm Delay Times
                m_AlarmDelayTimes.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmDelayTimes.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_AlarmDelayTimes);
                m_AlarmDelayTimes.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDelayTimes.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmDelayTimes.dAddress = 532;
                // ENG_UNIT_TIMES is used by no other entry in this constructor.
                m_AlarmDelayTimes.engUnit = ENUM_ENG_UNIT.ENG_UNIT_TIMES;
                m_AlarmDelayTimes.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmDelayTimes.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmDelayTimes.Dictionary_ComboVal = null;
                m_AlarmDelayTimes.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmDelayTimes.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmDelayTimes.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmDelayTimes.szVariableName = "AlarmDelayTimes";
                //Loop Disconnect Time
                m_LoopDisconnectTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT;
                m_LoopDisconnectTime.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_LoopDisconnectTime);
                // PARAM_GROUP_ROOP_DIRECT holds this entry and the dead band at 538 only.
                m_LoopDisconnectTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_LoopDisconnectTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 537, directly followed by LoopDisconnectDeadBand at 538.
                m_LoopDisconnectTime.dAddress = 537;
                // Seconds with MIN_INC_ZERO, like IntegrationTime and DerivativeTime, and also
                // unsigned like them.
                m_LoopDisconnectTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_LoopDisconnectTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_LoopDisconnectTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LoopDisconnectTime.Dictionary_ComboVal = null;
                m_LoopDisconnectTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LoopDisconnectTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_LoopDisconnectTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_LoopDisconnectTime.szVariableName = "LoopDisconnectTime";
                //Loop Disconnect Dead Band 
                m_LoopDisconnectDeadBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT;
                m_LoopDisconnectDeadBand.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_LoopDisconnectDeadBand);
                // Unsigned word, although its unit and increment follow the input range like the
                // signed temperature values.
                m_LoopDisconnectDeadBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_LoopDisconnectDeadBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_LoopDisconnectDeadBand.dAddress = 538;
                m_LoopDisconnectDeadBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_LoopDisconnectDeadBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_LoopDisconnectDeadBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_LoopDisconnectDeadBand.Dictionary_ComboVal = null;
                m_LoopDisconnectDeadBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_LoopDisconnectDeadBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // PROT_WAY_ROOP_DISCONNECT_DEAD_BAND is also assigned to m_TempRiseRange, so
                // changing how this plot way is handled affects both entries.
                m_LoopDisconnectDeadBand.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
                m_LoopDisconnectDeadBand.szVariableName = "LoopDisconnectDeadBand";
                //Temperature range for displaying heating rate
                m_TempRiseRange.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                // PARAM_GROUP_RISE_TEMP holds the range at 506, the waiting time at 507 and the
                // flag at 404.
                m_TempRiseRange.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_TempRiseRange);
                m_TempRiseRange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseRange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 506, directly after ControlledParameter at 505 and before TempRiseSoak
                // at 507.
                m_TempRiseRange.dAddress = 506;
                m_TempRiseRange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_TempRiseRange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseRange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseRange.Dictionary_ComboVal = null;
                m_TempRiseRange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseRange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseRange.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
                m_TempRiseRange.szVariableName = "TempRiseRange";
                //Waiting time for displaying heating rate
                m_TempRiseSoak.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseSoak.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_TempRiseSoak);
                m_TempRiseSoak.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseSoak.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseSoak.dAddress = 507;
                // Minutes, a unit shared only with ATErrTime. The other time values here are in
                // seconds.
                m_TempRiseSoak.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_TempRiseSoak.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseSoak.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseSoak.Dictionary_ComboVal = null;
                m_TempRiseSoak.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseSoak.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseSoak.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseSoak.szVariableName = "TempRiseSoak";
                //Heating rate display flag
                m_TempRiseFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseFlag.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_TempRiseFlag);
                // Unsigned word with Off/On labels rather than a bit type, the same choice as
                // SimultaneousRise, FeedForwardReadyFlg and FeedForwardForceReadyFlg.
                m_TempRiseFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_TempRiseFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 404, in the read-only block 402 to 406.
                m_TempRiseFlag.dAddress = 404;
                m_TempRiseFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempRiseFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempRiseFlag.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_TempRiseFlag.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_TempRiseFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempRiseFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseFlag.szVariableName = "TempRiseFlag";
                //Simultaneous heating dead band
                m_SimultaneousRise.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP_SAME;
                // PARAM_GROUP_RISE_TEMP_SAME, set on the line above, is used by this entry alone.
                m_SimultaneousRise.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_SimultaneousRise);
                m_SimultaneousRise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_SimultaneousRise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 414, just below FeedForwardState at 415 and the feed-forward flags at
                // 416 to 418.
                m_SimultaneousRise.dAddress = 414;
                m_SimultaneousRise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_SimultaneousRise.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only with Off/On labels, plotted as an I/O signal like the other read-only
                // flags.
                m_SimultaneousRise.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_SimultaneousRise.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_SimultaneousRise.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_SimultaneousRise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SimultaneousRise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_SimultaneousRise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SimultaneousRise.szVariableName = "SimultaneousRise";
                //AT bias value specification
                m_ATBias.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                // PARAM_GROUP_AUTO_TURNING spans 543 to 547: ATMode 543, ATErrTime 544,
                // ATRoopDisconect 545, ATBias 546, PIDATBackUp 547.
                m_ATBias.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_ATBias);
                m_ATBias.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATBias.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 546, between ATRoopDisconect at 545 and PIDATBackUp at 547.
                m_ATBias.dAddress = 546;
                m_ATBias.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_ATBias.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_ATBias.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATBias.Dictionary_ComboVal = null;
                m_ATBias.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATBias.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // Shares PROT_WAY_ADJUST_SENSITIVITY with m_AdjustSensitivity, the only other
                // entry given that plot way.
                m_ATBias.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                m_ATBias.szVariableName = "ATBias";
                //The AT mode designation
                m_ATMode.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATMode.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_ATMode);
                // Signed word whose two keys, 0 and 1, map to the Fine and Standard string IDs set
                // below.
                m_ATMode.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATMode.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATMode.dAddress = 543;
                m_ATMode.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATMode.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATMode.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Key 0 takes the Fine string and key 1 the Standard string. Swapping them would
                // swap the labels shown for the device values.
                m_ATMode.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Fine);
                m_ATMode.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Standard);
                m_ATMode.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // Charted as a monitor value even though it carries combo labels. ATRoopDisconect,
                // which also has two custom labels, is charted as an I/O signal.
                m_ATMode.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATMode.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATMode.szVariableName = "ATMode";
                //AT Error Time
                m_ATErrTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATErrTime.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_ATErrTime);
                m_ATErrTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATErrTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATErrTime.dAddress = 544;
                // Minutes with MIN_INC_ZERO, the same pairing as TempRiseSoak.
                m_ATErrTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_ATErrTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATErrTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATErrTime.Dictionary_ComboVal = null;
                m_ATErrTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATErrTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATErrTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATErrTime.szVariableName = "ATErrTime";
                //PID parameter backup
                m_PIDATBackUp.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_PIDATBackUp.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_PIDATBackUp);
                // Unsigned word with Off/On labels, plotted as an I/O signal.
                m_PIDATBackUp.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_PIDATBackUp.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 547 ends the auto-tuning block that starts at 543.
                m_PIDATBackUp.dAddress = 547;
                m_PIDATBackUp.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDATBackUp.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDATBackUp.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDATBackUp.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_PIDATBackUp.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_PIDATBackUp.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDATBackUp.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDATBackUp.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_PIDATBackUp.szVariableName = "PIDATBackUp";
                //AT Roop Disconect
                m_ATRoopDisconect.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATRoopDisconect.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_ATRoopDisconect);
                // Signed word whose two keys take dedicated ATRoopDisconect string IDs rather than
                // the shared Off/On labels.
                m_ATRoopDisconect.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATRoopDisconect.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 545, in the middle of the 543 to 547 auto-tuning block.
                m_ATRoopDisconect.dAddress = 545;
                m_ATRoopDisconect.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATRoopDisconect.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATRoopDisconect.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATRoopDisconect.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_ATRoopDisconect_0);
                m_ATRoopDisconect.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_ATRoopDisconect_1);
                m_ATRoopDisconect.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATRoopDisconect.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ATRoopDisconect.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATRoopDisconect.szVariableName = "ATRoopDisconect";
                //Feed forward control compensation designation
                m_FeedForward.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // PARAM_GROUP_DISTURB_SUPPRESSION gathers the feed-forward settings and flags,
                // NoiseJudgePosition and TargetValReturnTurn.
                m_FeedForward.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_FeedForward);
                m_FeedForward.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForward.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 560, followed by FeedForwardTurning at 561 and OverShootStrength at 562.
                m_FeedForward.dAddress = 560;
                // Percent with MIN_INC_FIRST_PLACE, the only percentage entry outside the control
                // and limit groups.
                m_FeedForward.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_FeedForward.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_FeedForward.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForward.Dictionary_ComboVal = null;
                m_FeedForward.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForward.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_FeedForward.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForward.szVariableName = "FeedForward";
                //Feed forward control compensation adjustment designation
                m_FeedForwardTurning.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurning.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_FeedForwardTurning);
                m_FeedForwardTurning.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardTurning.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 561, between FeedForward at 560 and OverShootStrength at 562.
                m_FeedForwardTurning.dAddress = 561;
                m_FeedForwardTurning.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurning.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurning.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // The two keys take dedicated FeedForwardTurning string IDs instead of the generic
                // Off/On labels.
                m_FeedForwardTurning.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_FeedForwardTurning_0);
                m_FeedForwardTurning.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_FeedForwardTurning_1);
                m_FeedForwardTurning.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurning.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurning.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurning.szVariableName = "FeedForwardTurning";
                //Compensation amount change flag of feed forward control
                m_FeedForwardChangeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardChangeFlg.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_FeedForwardChangeFlg);
                // DATATYPE_WORD_SELECT_BIT on whole address 416. FeedForwardTurningState and
                // FeedForwardTurningErrFlg use the same word with fractional addresses.
                m_FeedForwardChangeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardChangeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 416, the base word that 416.1 and 416.8 below also refer to.
                m_FeedForwardChangeFlg.dAddress = 416;
                m_FeedForwardChangeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardChangeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardChangeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardChangeFlg.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_FeedForwardChangeFlg.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_FeedForwardChangeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardChangeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardChangeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardChangeFlg.szVariableName = "FeedForwardChangeFlg";
                //Feed forward control compensation state
                m_FeedForwardTurningState.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurningState.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_FeedForwardTurningState);
                // Same data type, device, access and labels as FeedForwardChangeFlg. Only the
                // fractional address 416.1 and the names differ.
                m_FeedForwardTurningState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardTurningState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The fraction .1 keeps this entry distinct from the 416 and 416.8 entries that
                // share its whole-number address.
                m_FeedForwardTurningState.dAddress = 416.1;
                m_FeedForwardTurningState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurningState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurningState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardTurningState.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_FeedForwardTurningState.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_FeedForwardTurningState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurningState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurningState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurningState.szVariableName = "FeedForwardTurningState";
                //Feed forward control Correction amount setting error flag
                m_FeedForwardTurningErrFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurningErrFlg.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_FeedForwardTurningErrFlg);
                // Third select-bit entry on word 416, again differing only by the fractional
                // address and the names.
                m_FeedForwardTurningErrFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardTurningErrFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Fraction .8 here matches the fraction TransistorOnDelay uses on word 405.
                m_FeedForwardTurningErrFlg.dAddress = 416.8;
                m_FeedForwardTurningErrFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurningErrFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurningErrFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_FeedForwardTurningErrFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurningErrFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurningErrFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurningErrFlg.szVariableName = "FeedForwardTurningErrFlg";
                //Noise determination position
                m_NoiseJudgePosition.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                // The string ID is spelled NoizeJudgePosition, while the field is
                // NoiseJudgePosition. Search for the ID as written.
                m_NoiseJudgePosition.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_NoizeJudgePosition);
                m_NoiseJudgePosition.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_NoiseJudgePosition.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 557, directly before TargetValReturnTurn at 558 and FeedForwardSignal at
                // 559.
                m_NoiseJudgePosition.dAddress = 557;
                m_NoiseJudgePosition.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_NoiseJudgePosition.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_NoiseJudgePosition.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_NoiseJudgePosition.Dictionary_ComboVal = null;
                m_NoiseJudgePosition.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_NoiseJudgePosition.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // PROT_WAY_NOISE_JUDGE_POSITION is assigned to this entry only.
                m_NoiseJudgePosition.protWay = ENUM_PROT_WAY.PROT_WAY_NOISE_JUDGE_POSITION;
                m_NoiseJudgePosition.szVariableName = "NoiseJudgePosition";
                //target value return to zero
                m_TargetValReturnTurn.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_TargetValReturnTurn.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_TargetValReturnTurn);
                m_TargetValReturnTurn.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TargetValReturnTurn.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 558, between NoiseJudgePosition at 557 and FeedForwardSignal at 559.
                m_TargetValReturnTurn.dAddress = 558;
                m_TargetValReturnTurn.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TargetValReturnTurn.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TargetValReturnTurn.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Eleven labels are keyed 0 to 10 in order, each from a TargetValReturnTurn string
                // ID with the same suffix number, so key and suffix match one to one.
                m_TargetValReturnTurn.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_0);
                m_TargetValReturnTurn.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_1);
                m_TargetValReturnTurn.Dictionary_ComboVal[2] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_2);
                m_TargetValReturnTurn.Dictionary_ComboVal[3] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_3);
                m_TargetValReturnTurn.Dictionary_ComboVal[4] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_4);
                m_TargetValReturnTurn.Dictionary_ComboVal[5] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_5);
                m_TargetValReturnTurn.Dictionary_ComboVal[6] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_6);
                m_TargetValReturnTurn.Dictionary_ComboVal[7] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_7);
                m_TargetValReturnTurn.Dictionary_ComboVal[8] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_8);
                m_TargetValReturnTurn.Dictionary_ComboVal[9] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_9);
                // Key 10 is the largest key this constructor writes into any combo dictionary.
                m_TargetValReturnTurn.Dictionary_ComboVal[10] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_10);
                m_TargetValReturnTurn.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TargetValReturnTurn.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TargetValReturnTurn.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TargetValReturnTurn.szVariableName = "TargetValReturnTurn";

                //Feed forward control ready state
                m_FeedForwardReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardReadyFlg.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_FeedForwardReadyFlg);
                // Unsigned word with Off/On labels rather than a bit type, like
                // FeedForwardForceReadyFlg at 418.
                m_FeedForwardReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_FeedForwardReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 417, between the flag word at 416 and the forced-start flag at 418.
                m_FeedForwardReadyFlg.dAddress = 417;
                m_FeedForwardReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardReadyFlg.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_FeedForwardReadyFlg.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_FeedForwardReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardReadyFlg.szVariableName = "FeedForwardReadyFlg";
                //Feed forward control forced start state
                m_FeedForwardForceReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardForceReadyFlg.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_FeedForwardForceReadyFlg);
                m_FeedForwardForceReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_FeedForwardForceReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 418 ends the 414 to 418 run of read-only feed-forward and heating words.
                m_FeedForwardForceReadyFlg.dAddress = 418;
                m_FeedForwardForceReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardForceReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardForceReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_FeedForwardForceReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardForceReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardForceReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardForceReadyFlg.szVariableName = "FeedForwardForceReadyFlg";
                //Overshoot prevention strength
                m_OverShootStrength.category = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
                // PARAM_GROUP_OVER_SHOOT, set on the line above, is used by this entry alone.
                m_OverShootStrength.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_OverShootStrength);
                m_OverShootStrength.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_OverShootStrength.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 562, directly after FeedForwardTurning at 561.
                m_OverShootStrength.dAddress = 562;
                m_OverShootStrength.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_OverShootStrength.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_OverShootStrength.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Keys 0 to 4 take the TargetValReturnTurn_0 to _4 string IDs, so these five
                // labels are the same texts as the first five of m_TargetValReturnTurn. Editing
                // those strings changes both entries.
                m_OverShootStrength.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_0);
                m_OverShootStrength.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_1);
                m_OverShootStrength.Dictionary_ComboVal[2] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_2);
                m_OverShootStrength.Dictionary_ComboVal[3] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_3);
                m_OverShootStrength.Dictionary_ComboVal[4] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_TargetValReturnTurn_4);
                m_OverShootStrength.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OverShootStrength.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OverShootStrength.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OverShootStrength.szVariableName = "OverShootStrength";

                /****************************
                 * control state group*
                 ****************************/
                //Mode Move Mode operation signal
                m_MoveMode_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // PARAM_GROUP_CTRL_ORDER holds the order signals and their status counterparts,
                // plus FeedForwardSignal, FeedForwardState, AutoManChange and ManModeFlg.
                m_MoveMode_Order.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_MoveMode_Order);
                // Single bit on device Y. Its read-back counterpart, m_MoveMode_Status, is the bit
                // with the same number on device X.
                m_MoveMode_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_MoveMode_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                // Y address 1 pairs with X address 1 for the status. AT, PID-stop and backup use Y
                // 4, Y 12 and Y 8 the same way.
                m_MoveMode_Order.dAddress = 1;
                m_MoveMode_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_MoveMode_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Keys 0 and 1 take MoveMode_Order string IDs rather than the generic Off/On
                // labels.
                m_MoveMode_Order.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_MoveMode_Order_0);
                m_MoveMode_Order.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_MoveMode_Order_1);
                // COMMON_DATA_FLG_TRUE is set on four entries only: the mode-move order and status
                // and the backup order and status. These are also the four that
                // GetDefaultControlOrderList lays out on the single-channel lists.
                m_MoveMode_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_MoveMode_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_MoveMode_Order.szVariableName = "MoveMode_Order";
                //Mode Move state monitoring signal
                m_MoveMode_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_MoveMode_Status.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_MoveMode_Status);
                m_MoveMode_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // Device X at address 1, mirroring the Y-device order bit above.
                m_MoveMode_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_MoveMode_Status.dAddress = 1;
                m_MoveMode_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only, while the matching order bit is read-write.
                m_MoveMode_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_MoveMode_Status.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_MoveMode_Status_0);
                m_MoveMode_Status.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_MoveMode_Status_1);
                // Marked as common data like its order counterpart at Y 1.
                m_MoveMode_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_MoveMode_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_MoveMode_Status.szVariableName = "MoveMode_Status";
                //AT operation signal
                m_AT_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AT_Order.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_AT_Order);
                m_AT_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // Device Y at address 4. Both m_AT_Status and m_ATState read device X at the same
                // address 4.
                m_AT_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_AT_Order.dAddress = 4;
                m_AT_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // Writable, unlike the matching AT_Status bit, which is read-only.
                m_AT_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AT_Order.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_AT_Order.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                // Not common data, unlike the mode-move and backup bits, so
                // GetDefaultControlOrderList gives it all four channels.
                m_AT_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AT_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AT_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AT_Order.szVariableName = "AT_Order";
                //AT state monitoring signal
                m_AT_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AT_Status.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_AT_Status);
                m_AT_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AT_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_AT_Status.dAddress = 4;
                m_AT_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AT_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // Three labels are keyed 0, 1 and 2, though the entry is declared as a single bit.
                m_AT_Status.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_AT_Status_0);
                m_AT_Status.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_AT_Status_2);
                m_AT_Status.Dictionary_ComboVal[2] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_AT_Status_1);
                m_AT_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // Plotted as a monitor value; the other bit entries in this group are plotted as
                // I/O signals, and this one carries three labels rather than two.
                m_AT_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AT_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AT_Status.szVariableName = "AT_Status";
                //PID control interruption Operating signal
                m_PIDStop_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_PIDStop_Order.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_PIDStop_Order);
                // Bit on device Y at address 12, the same address number AlarmFlag uses on device
                // X.
                m_PIDStop_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_PIDStop_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_PIDStop_Order.dAddress = 12;
                m_PIDStop_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDStop_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDStop_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDStop_Order.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_PIDStop_Order.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                // Not common data, so it is laid out for channels 0 to 3.
                m_PIDStop_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDStop_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDStop_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_PIDStop_Order.szVariableName = "PIDStop_Order";
                //Fill operating signal
                m_BackUp_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_BackUp_Order.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_BackUp_Order);
                m_BackUp_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // Device Y at address 8. The status at X 8 is its read-back counterpart.
                m_BackUp_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_BackUp_Order.dAddress = 8;
                m_BackUp_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_BackUp_Order.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_BackUp_Order.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                // Common data like the mode-move pair, so the control order list shows it only on
                // CHList_BackUp, channel 0.
                m_BackUp_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_BackUp_Order.szVariableName = "BackUp_Order";
                //Fill state monitoring signal
                m_BackUp_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_BackUp_Status.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_BackUp_Status);
                m_BackUp_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                // Device X at 8, mirroring the backup order bit on device Y.
                m_BackUp_Status.dAddress = 8;
                m_BackUp_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_BackUp_Status.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_BackUp_Status.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                // Common data, matching its order counterpart.
                m_BackUp_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_BackUp_Status.szVariableName = "BackUp_Status";
                //Feed-forward control input correction
                m_FeedForwardSignal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_FeedForwardSignal.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_FeedForwardSignal);
                // Signed word at U 559 rather than a bit, yet given Off/On labels and plotted as
                // an I/O signal like the bit entries.
                m_FeedForwardSignal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardSignal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 559 sits between TargetValReturnTurn at 558 and FeedForward at 560.
                m_FeedForwardSignal.dAddress = 559;
                m_FeedForwardSignal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardSignal.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // Writable, while FeedForwardState at 415, also a signed word with Off/On labels,
                // is read-only.
                m_FeedForwardSignal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForwardSignal.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_FeedForwardSignal.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_FeedForwardSignal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardSignal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardSignal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardSignal.szVariableName = "FeedForwardSignal";
                //Feed forward control correction amount
                m_FeedForwardState.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_FeedForwardState.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_FeedForwardState);
                m_FeedForwardState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 415, directly below the feed-forward flag word at 416.
                m_FeedForwardState.dAddress = 415;
                m_FeedForwardState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardState.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_FeedForwardState.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_FeedForwardState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardState.szVariableName = "FeedForwardState";

                //Automatic manual switching operation signal
                m_AutoManChange.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AutoManChange.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_AutoManChange);
                // Signed word whose keys 0 and 1 take the AutoToMan and ManToAuto string IDs.
                m_AutoManChange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AutoManChange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 518, between ManualReset at 517 and ManOutput at 519.
                m_AutoManChange.dAddress = 518;
                m_AutoManChange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AutoManChange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AutoManChange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AutoManChange.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_AutoToMan);
                m_AutoManChange.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_ManToAuto);
                m_AutoManChange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AutoManChange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AutoManChange.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AutoManChange.szVariableName = "AutoManChange";
                //Warning: Manual operation to cancel
                m_ManModeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_ManModeFlg.szParamName = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_ParamName_ManModeFlg);
                // DATATYPE_WORD_SEPALATE_BIT, the data type otherwise used only by
                // TempCompileFlag.
                m_ManModeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_ManModeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Address 44, directly after TempCompileFlag at 43.
                m_ManModeFlg.dAddress = 44;
                m_ManModeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ManModeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only. The field is also private, yet GetDefaultControlOrderList and
                // GetRegistDefaultDataList both pass it to MakeGridData.
                m_ManModeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ManModeFlg.Dictionary_ComboVal[0] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_Off);
                m_ManModeFlg.Dictionary_ComboVal[1] = accessor.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TempTurning_Param_Combo_On);
                m_ManModeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManModeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ManModeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManModeFlg.szVariableName = "ManModeFlg";
            }
        }
        #endregion

        #region << List parameter categorization I getting>>

        #region GetDefaultParamList -parameter grouping acquisition
        /// <summary>
        /// Parameter grouping acquisition
        /// </summary>
        /// <param name="defaultDataList">Control parameters cate- gorization of data list </param>
        public override void GetDefaultParamList(ref List<Dictionary<int, Data>> defaultDataList)
        {

            //Loop to show in a tempreahture field
            int[] _CHList_TempMeasure = this.CHList_TempMeasure;
            //Loop to show in target setting
            int[] _CHList_TargetVal = this.CHList_TargetVal;

            /**********************
             * parameter state group *
             **********************/
            //temperature highest value
            MakeGridData(ref defaultDataList, _CHList_TempMeasure, m_tempMeasure);
            //target value
            MakeGridData(ref defaultDataList, _CHList_TargetVal, m_targetVal);
        }
        #endregion

        #region GetDefaultParamList -Control parameters categorization acquisition
        /// <summary>
        /// Control parameters categorization acquisition
        /// </summary>
        /// <param name="defaultDataList">Control parameters cate- gorization of data list </param>
        public override void GetDefaultControlOrderList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            //Default The obtaining parameter group- loop setting array (temperature highest value, target value)
            int[] _CHList = new int[] { 0, 1, 2, 3 };
            //The loop to show in an operation movement mode instruction signal
            int[] _CHList1 = this.CHList_MoveMode;
            //((provisional) communication monitoring type, the type of operation, the operation mode of operation also only belongs to the combo, the real time and as a com- boarding where Settings (CH123 but if possible, synchronized with CH0)
            //Instruction signal
            MakeGridData(ref defaultDataList, _CHList1, m_MoveMode_Order);
            //Monitoring signal
            MakeGridData(ref defaultDataList, _CHList1, m_MoveMode_Status);

            // From here on, apart from the backup pair, entries use the local four-channel
            // _CHList. The mode-move pair above used CHList_MoveMode, which the constructor sets
            // to channel 0 only.
            _CHList1 = _CHList;
            // The AT order bit, which is writable, is passed before the read-only AT status, with
            // the same channel list.
            MakeGridData(ref defaultDataList, _CHList1, m_AT_Order);
            // AT_Status goes on the same four channels as AT_Order because _CHList1 is not changed
            // between the two calls.
            MakeGridData(ref defaultDataList, _CHList1, m_AT_Status);

            // Resetting before each group keeps each group's channels independent of whatever the
            // previous group used. The value assigned is the same four-channel array.
            _CHList1 = _CHList;
            // The PID-stop order has no status entry in this list; only its order bit is passed.
            MakeGridData(ref defaultDataList, _CHList1, m_PIDStop_Order);
            //The loop to show in the fill instruction signal

            _CHList1 = this.CHList_BackUp;
            // The backup order and status use CHList_BackUp, which the constructor sets to channel
            // 0 only. That matches the single channel of the mode-move pair, the other common-data
            // entries.
            MakeGridData(ref defaultDataList, _CHList1, m_BackUp_Order);
            // BackUp_Status shares CHList_BackUp with BackUp_Order because _CHList1 is unchanged
            // between the two calls.
            MakeGridData(ref defaultDataList, _CHList1, m_BackUp_Status);

            // _CHList1 returns to the four-channel list. Without this reset the feed-forward
            // entries would inherit the single-channel backup list.
            _CHList1 = _CHList;
            // The writable feed-forward input at U 559 goes on all four channels.
            MakeGridData(ref defaultDataList, _CHList1, m_FeedForwardSignal);

            // Reset again so this group does not depend on the previous assignment.
            _CHList1 = _CHList;
            // The read-only feed-forward word at U 415 follows the writable input, both on
            // channels 0 to 3.
            MakeGridData(ref defaultDataList, _CHList1, m_FeedForwardState);

            // Reset before the auto/manual switch so it keeps the four-channel list.
            _CHList1 = _CHList;
            // AutoManChange at U 518 appears both here and in GetRegistDefaultDataList.
            MakeGridData(ref defaultDataList, _CHList1, m_AutoManChange);

            // Last reset in the method, keeping the four-channel layout for the final entry.
            _CHList1 = _CHList;
            // The private ManModeFlg reaches the caller's list only through calls like this one
            // and the one in GetRegistDefaultDataList.
            MakeGridData(ref defaultDataList, _CHList1, m_ManModeFlg);
        }
        #endregion

        #region  GetRegistDefaultDataList -Registered pa- rameter acquisition
        /// <summary>
        /// Registered parameter acquisition
        /// </summary>
        /// <param name="defaultDataList">Control parameters cate- gorization of data list</param>
        public override void GetRegistDefaultDataList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            //Loop to show in a tempreahture field
            int[] _CHList1 = new int[] { 0, 1, 2, 3 };

            /**********************
             * parameter state group *
             **********************/
            //temperature highest value
            MakeGridData(ref defaultDataList, _CHList1, m_tempMeasure);
            //target value
            MakeGridData(ref defaultDataList, _CHList1, m_targetVal);
            //Target value monitor
            MakeGridData(ref defaultDataList, _CHList1, m_targetvalMonitor);
            //proportion band
            MakeGridData(ref defaultDataList, _CHList1, m_ProportionalBand);
            //integral regular
            MakeGridData(ref defaultDataList, _CHList1, m_IntegrationTime);
            //derivative time
            MakeGridData(ref defaultDataList, _CHList1, m_DerivativeTime);
            //Operating Quantity
            MakeGridData(ref defaultDataList, _CHList1, m_OperationAmount);
            //Automatic manual switching operation signal
            MakeGridData(ref defaultDataList, _CHList1, m_AutoManChange);
            //manual output value
            MakeGridData(ref defaultDataList, _CHList1, m_ManOutput);
            //adjust sensitivities
            MakeGridData(ref defaultDataList, _CHList1, m_AdjustSensitivity);
            //manual reset
            MakeGridData(ref defaultDataList, _CHList1, m_ManualReset);
            //control cycle
            MakeGridData(ref defaultDataList, _CHList1, m_ControlCycle);
            //Controlled parameter
            MakeGridData(ref defaultDataList, _CHList1, m_ControlledParameter);
            //Temperature compile flag
            MakeGridData(ref defaultDataList, _CHList1, m_TempCompileFlag);
            //Warning: Manual operation to cancel
            MakeGridData(ref defaultDataList, _CHList1, m_ManModeFlg);
            //Output type
            MakeGridData(ref defaultDataList, _CHList1, m_TransistorFlg);
            //Relay On Delay
            MakeGridData(ref defaultDataList, _CHList1, m_TransistorOnDelay);
            //AT state
            MakeGridData(ref defaultDataList, _CHList1, m_ATState);
            //Alarm State
            MakeGridData(ref defaultDataList, _CHList1, m_AlarmFlag);
            //Output upper limit value
            MakeGridData(ref defaultDataList, _CHList1, m_UpperOutputLimiter);
            //Output lower limit value
            MakeGridData(ref defaultDataList, _CHList1, m_LowerOutputLimiter);
            //Output Change Limiter
            MakeGridData(ref defaultDataList, _CHList1, m_OutChangeLimiter);
            //Upper limit limit value
            MakeGridData(ref defaultDataList, _CHList1, m_UpperLimiter);
            //Lower limit limit value
            MakeGridData(ref defaultDataList, _CHList1, m_LowerLimiter);
            //Set limit value (for rising)
            MakeGridData(ref defaultDataList, _CHList1, m_SetLimiter_Rise);
            //The set limit floor
            MakeGridData(ref defaultDataList, _CHList1, m_SetLimiter_Down);
            //Alarm fixed value1
            MakeGridData(ref defaultDataList, _CHList1, m_AlarmSetVal1);
            //Alarm value2
            MakeGridData(ref defaultDataList, _CHList1, m_AlarmSetVal2);
            //Alarm value3
            MakeGridData(ref defaultDataList, _CHList1, m_AlarmSetVal3);
            //Alarm value4
            MakeGridData(ref defaultDataList, _CHList1, m_AlarmSetVal4);
            //Alarm hysteresis
            MakeGridData(ref defaultDataList, _CHList1, m_AlarmDeadZone);
            //Alarm Delay Times
            MakeGridData(ref defaultDataList, _CHList1, m_AlarmDelayTimes);
            //Loop Disconnect Time
            MakeGridData(ref defaultDataList, _CHList1, m_LoopDisconnectTime);
            //Loop Disconnect Dead Band 
            MakeGridData(ref defaultDataList, _CHList1, m_LoopDisconnectDeadBand);
            //Temperature range for displaying heating rate
            MakeGridData(ref defaultDataList, _CHList1, m_TempRiseRange);
            //Waiting time for displaying heating rate
            MakeGridData(ref defaultDataList, _CHList1, m_TempRiseSoak);
            //Heating rate display flag
            MakeGridData(ref defaultDataList, _CHList1, m_TempRiseFlag);
            //Simultaneous heating dead band
            MakeGridData(ref defaultDataList, _CHList1, m_SimultaneousRise);
            //AT bias value specification
            MakeGridData(ref defaultDataList, _CHList1, m_ATBias);
            //AT Roop Disconect
            MakeGridData(ref defaultDataList, _CHList1, m_ATRoopDisconect);
            //The AT mode designation
            MakeGridData(ref defaultDataList, _CHList1, m_ATMode);
            //AT Error Time
            MakeGridData(ref defaultDataList, _CHList1, m_ATErrTime);
            //PID parameter backup
            MakeGridData(ref defaultDataList, _CHList1, m_PIDATBackUp);
            //Noise determination position
            MakeGridData(ref defaultDataList, _CHList1, m_NoiseJudgePosition);
            //target value return to zero
            MakeGridData(ref defaultDataList, _CHList1, m_TargetValReturnTurn);
            //Feed forward control compensation designation
            MakeGridData(ref defaultDataList, _CHList1, m_FeedForward);
            //Feed forward control compensation adjustment designation
            MakeGridData(ref defaultDataList, _CHList1, m_FeedForwardTurning);
            //Feed-forward control correction amount
            MakeGridData(ref defaultDataList, _CHList1, m_FeedForwardState);
            //Compensation amount change flag of feed forward control
            MakeGridData(ref defaultDataList, _CHList1, m_FeedForwardChangeFlg);
            //Feed forward control compensation state
            MakeGridData(ref defaultDataList, _CHList1, m_FeedForwardTurningState);
            //Feed forward control Correction amount setting error flag
            MakeGridData(ref defaultDataList, _CHList1, m_FeedForwardTurningErrFlg);
            //Feed forward control ready state
            MakeGridData(ref defaultDataList, _CHList1, m_FeedForwardReadyFlg);
            //Feed forward control forced start state
            MakeGridData(ref defaultDataList, _CHList1, m_FeedForwardForceReadyFlg);
            //Overshoot prevention strength
            MakeGridData(ref defaultDataList, _CHList1, m_OverShootStrength);
            //Modes Move Mode status state monitoring signal
            MakeGridData(ref defaultDataList, CHList_MoveMode, m_MoveMode_Status);
            //Fill state monitoring signal
            MakeGridData(ref defaultDataList, CHList_BackUp, m_BackUp_Status);
        }
        #endregion
        #endregion

        #region << Unique combination of definition >>
        /// <summary>
        /// Proportional band
        /// </summary>
        public class ProportionalBand : Data
        {
            /// <summary>
            /// Empty constructor: a ProportionalBand carries only what Data provides, and
            /// NormalState's constructor fills its fields after creating it.
            /// </summary>
            public ProportionalBand(){}
        }
        /// <summary>
        /// Operating Quantity
        /// </summary>
        public class OperationAmount : Data
        {
            /// <summary>
            /// No state of its own. The read-only descriptor at U 403 gets all its metadata from
            /// NormalState's constructor.
            /// </summary>
            public OperationAmount() { }
        }
        /// <summary>
        /// Manual output value
        /// </summary>
        public class ManOutput : Data
        {
            /// <summary>
            /// Empty constructor for the type of the writable percentage at U 519.
            /// </summary>
            public ManOutput() { }
        }
        /// <summary>
        /// Manual reset
        /// </summary>
        public class ManualReset : Data
        {
            /// <summary>
            /// Carries nothing beyond Data. Its metadata is assigned to m_ManualReset in
            /// NormalState's constructor.
            /// </summary>
            public ManualReset() { }
        }
        /// <summary>
        /// Control cycle
        /// </summary>
        public class ControlCycle : Data
        {
            /// <summary>
            /// Empty constructor for the type of the signed seconds value at U 504.
            /// </summary>
            public ControlCycle() { }
        }
        /// <summary>
        /// Output type
        /// </summary>
        public class TransistorFlg : Data
        {
            /// <summary>
            /// Type of the select-bit flag on whole word 405. Its empty constructor leaves every
            /// field to NormalState's constructor.
            /// </summary>
            public TransistorFlg() { }
        }
        /// <summary>
        /// Relay On Delay
        /// </summary>
        public class TransistorOnDelay : Data
        {
            /// <summary>
            /// Separate type from TransistorFlg even though the two descriptors differ in data only
            /// by address fraction and names.
            /// </summary>
            public TransistorOnDelay() { }
        }
        /// <summary>
        /// Output upper limit value
        /// </summary>
        public class UpperOutputLimiter : Data
        {
            /// <summary>
            /// Empty constructor for the type of the upper output limit at U 508.
            /// </summary>
            public UpperOutputLimiter() { }
        }
        /// <summary>
        /// Output lower limit value
        /// </summary>
        public class LowerOutputLimiter : Data
        {
            /// <summary>
            /// Empty constructor for the type of the lower output limit at U 509.
            /// </summary>
            public LowerOutputLimiter() { }
        }
        /// <summary>
        /// Output Change Limiter
        /// </summary>
        public class OutChangeLimiter : Data
        {
            /// <summary>
            /// Empty constructor for the type of the output change limiter at U 510.
            /// </summary>
            public OutChangeLimiter() { }
        }
        /// <summary>
        /// Loop Disconnect Time
        /// </summary>
        public class LoopDisconnectTime : Data
        {
            /// <summary>
            /// Type of the unsigned seconds value at U 537. It adds no members to Data.
            /// </summary>
            public LoopDisconnectTime() { }
        }
        /// <summary>
        /// Loop Disconnect Dead Band 
        /// </summary>
        public class LoopDisconnectDeadBand : Data
        {
            /// <summary>
            /// Type of the dead band at U 538, whose plot way it shares with TempRiseRange.
            /// </summary>
            public LoopDisconnectDeadBand() { }
        }
        /// <summary>
        /// Simultaneous heating dead band
        /// </summary>
        public class SimultaneousRise : Data
        {
            /// <summary>
            /// Type of the read-only heating flag at U 414, the only entry in
            /// PARAM_GROUP_RISE_TEMP_SAME.
            /// </summary>
            public SimultaneousRise() { }
        }
        /// <summary>
        /// AT Roop Disconect
        /// </summary>
        public class ATRoopDisconect : Data
        {
            /// <summary>
            /// Empty constructor for the type of the auto-tuning entry at U 545 with two dedicated
            /// labels.
            /// </summary>
            public ATRoopDisconect() { }
        }
        /// <summary>
        /// Noise determination position
        /// </summary>
        public class NoiseJudgePosition : Data
        {
            /// <summary>
            /// Type of the entry at U 557, the only one given PROT_WAY_NOISE_JUDGE_POSITION.
            /// </summary>
            public NoiseJudgePosition() { }
        }
        /// <summary>
        /// target value return to zero
        /// </summary>
        public class TargetValReturnTurn : Data
        {
            /// <summary>
            /// Type of the entry at U 558 with eleven labels keyed 0 to 10.
            /// </summary>
            public TargetValReturnTurn() { }
        }
        /// <summary>
        /// Feed forward control compensation designation
        /// </summary>
        public class FeedForward : Data
        {
            /// <summary>
            /// Type of the writable percentage at U 560. No members beyond Data.
            /// </summary>
            public FeedForward() { }
        }
        /// <summary>
        /// Feed forward control compensation adjustment designation
        /// </summary>
        public class FeedForwardTurning : Data
        {
            /// <summary>
            /// Empty constructor for the type of the labelled entry at U 561.
            /// </summary>
            public FeedForwardTurning() { }
        }
        /// <summary>
        /// Compensation amount change flag of feed forward control
        /// </summary>
        public class FeedForwardChangeFlg : Data
        {
            /// <summary>
            /// Type of the select-bit flag on whole word 416.
            /// </summary>
            public FeedForwardChangeFlg() { }
        }
        /// <summary>
        /// Feed forward control compensation state
        /// </summary>
        public class FeedForwardTurningState : Data
        {
            /// <summary>
            /// Type of the select-bit flag at 416.1, sharing its word with FeedForwardChangeFlg.
            /// </summary>
            public FeedForwardTurningState() { }
        }
        /// <summary>
        /// Feed forward control Correction amount setting error flag
        /// </summary>
        public class FeedForwardTurningErrFlg : Data
        {
            /// <summary>
            /// Type of the select-bit flag at 416.8, the third entry on word 416.
            /// </summary>
            public FeedForwardTurningErrFlg() { }
        }
        /// <summary>
        /// Feed forward control ready state
        /// </summary>
        public class FeedForwardReadyFlg : Data
        {
            /// <summary>
            /// Type of the read-only unsigned flag at U 417.
            /// </summary>
            public FeedForwardReadyFlg() { }
        }
        /// <summary>
        /// Feed forward control forced start state
        /// </summary>
        public class FeedForwardForceReadyFlg : Data
        {
            /// <summary>
            /// Type of the read-only unsigned flag at U 418.
            /// </summary>
            public FeedForwardForceReadyFlg() { }
        }
        /// <summary>
        /// Warning: Manual operation to cancel
        /// </summary>
        public class ManModeFlg : Data
        {
            /// <summary>
            /// Type of the private read-only flag at U 44. Like every nested type here, its
            /// constructor is empty and NormalState's constructor fills its fields.
            /// </summary>
            public ManModeFlg() { }
        }
        #endregion
    }
}
