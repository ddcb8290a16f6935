/*
 * Describes each parameter the temperature screens use in the mixture control mode passed to the
 * base, CONTROL_MODE_MIXTURE_EX. Every field is a State.Data entry. The constructor gives each one
 * its group, display string, data type, device and address, unit, step, access, combo labels or
 * null, common flag, chart type, draw method and variable name; it reads and writes nothing on a
 * device. The three overrides then build the default parameter grid, the control-order grid and
 * the registration grid by passing entries with channel arrays to MakeGridData, and the order of
 * those calls sets the row order. An entry the constructor configures reaches a grid only if one
 * of those methods passes it on.
 */
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// 温調機能を表現する
    /// </summary>
    class MixtureExState_Q : State
    {
        /// <summary>
        /// ATPID用CH
        /// </summary>
        public int[] CHList_ATPID = new int[] { 0, 1, 2, 3 };
        /// <summary>
        /// Every channel of the module, 0 to 3. Entries placed with this list get one grid cell per
        /// channel.
        /// </summary>
        public int[] CHList_Mixture_1 = new int[] {0, 1, 2, 3};
        /// <summary>
        /// Only channels 2 and 3. Lower output limit, loop disconnect time and dead band, and the
        /// AT loop-disconnect entry are placed here.
        /// </summary>
        public int[] CHList_Mixture_2 = new int[] {2, 3};
        /// <summary>
        /// Only channels 0 and 1. Every heating/cooling pair (proportional band, output, cycle
        /// time, transistor flags) is placed here, so those values never appear for channels 2 and
        /// 3.
        /// </summary>
        public int[] CHList_Mixture_3 = new int[] {0, 1};

        /// <summary>
        /// 被制御量(ｔ)
        /// </summary>
        public State.TempMeasure m_tempMeasure = new State.TempMeasure();

        /// <summary>
        /// 目標値(r)
        /// </summary>
        public State.TargetVal m_targetVal = new State.TargetVal();

        /// <summary>
        /// 目標値(r)モニタ
        /// </summary>
        public State.TargetValMonitor m_targetvalMonitor = new State.TargetValMonitor();

        /// <summary>
        /// 積分時間(Ti)
        /// </summary>
        public State.IntegrationTime m_IntegrationTime = new State.IntegrationTime();

        /// <summary>
        /// 微分時間(Td)
        /// </summary>
        public State.DerivativeTime m_DerivativeTime = new State.DerivativeTime();

        /// <summary>
        /// 不感帯(Ain)
        /// </summary>
        public State.AdjustSensitivity m_AdjustSensitivity = new State.AdjustSensitivity();

        /// <summary>
        /// Built on a shared State type. The constructor fills three combo choices into its
        /// dictionary, so that dictionary must already exist when this object is created.
        /// </summary>
        public State.ControlledParameter m_ControlledParameter = new State.ControlledParameter();
        /// <summary>
        /// Read as a separate-bit word. Its combo dictionary must exist before the constructor
        /// calls Add on it.
        /// </summary>
        public State.TempCompileFlag m_TempCompileFlag = new State.TempCompileFlag();

        /// <summary>
        /// 比例帯
        /// </summary>
        public class ProportionalBand : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public ProportionalBand()
                : base()
            {
            }
        }
        /// <summary>
        /// The heating and cooling bands are separate objects at unrelated addresses, 35 and 720.
        /// They are private, so only this class's list builders add them to grids.
        /// </summary>
        private HeatProportionalBand m_HeatProportionalBand = new HeatProportionalBand();
        /// <summary>
        /// The constructor gives this entry the same data type, unit, step and access as the
        /// heating band; only its address, string ID and variable name differ. Both bands are
        /// registered one after the other on CHList_Mixture_3, heating first, so the two rows sit
        /// together in the data grid.
        /// </summary>
        private CoolProportionalBand m_CoolProportionalBand = new CoolProportionalBand();

        /// <summary>
        /// 比例帯加熱
        /// </summary>
        public class HeatProportionalBand : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public HeatProportionalBand()
                : base()
            {
            }
        }

        /// <summary>
        /// 比例帯冷却
        /// </summary>
        public class CoolProportionalBand : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public CoolProportionalBand()
                : base()
            {
            }
        }

        /// <summary>
        /// 操作量
        /// </summary>
        public class OperationAmount : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public OperationAmount()
                : base()
            {
            }
        }

        /// <summary>
        /// Heating and cooling outputs are read-only monitor words at addresses 13 and 704.
        /// </summary>
        private HeatOperationAmount m_HeatOperationAmount = new HeatOperationAmount();
        /// <summary>
        /// Both outputs are signed, read-only percent words with one decimal, configured alike
        /// apart from address and names. In the data grid they come after the integral and
        /// derivative times, on channels 0 and 1 only, and just before the auto/manual switch.
        /// </summary>
        private CoolOperationAmount m_CoolOperationAmount = new CoolOperationAmount();

        /// <summary>
        /// 操作量
        /// </summary>
        public class HeatOperationAmount : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public HeatOperationAmount()
                : base()
            {
            }
        }

        /// <summary>
        /// 操作量冷却
        /// </summary>
        public class CoolOperationAmount : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public CoolOperationAmount()
                : base()
            {
            }
        }

        /// <summary>
        /// 手動操作量(MO)
        /// </summary>
        public class ManOutput : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public ManOutput()
                : base()
            {
            }
        }

        /// <summary>
        /// Manual output value. It is writable, while the matching mode flag (m_ManModeFlg) is
        /// read-only.
        /// </summary>
        private ManOutput m_ManOutput = new ManOutput();

        /// <summary>
        /// 手動リセット
        /// </summary>
        public class ManualReset : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public ManualReset()
                : base()
            {
            }
        }

        /// <summary>
        /// Written at address 724, which lies near the other cooling-side addresses rather than
        /// next to the PID words 34 to 37.
        /// </summary>
        private ManualReset m_ManualReset = new ManualReset();

        /// <summary>
        /// 制御周期
        /// </summary>
        public class ControlCycle : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public ControlCycle()
                : base()
            {
            }
        }

        /// <summary>
        /// 加熱サイクル時間
        /// </summary>
        public class HeatControlCycle : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public HeatControlCycle()
                : base()
            {
            }
        }

        /// <summary>
        /// 冷却サイクル時間
        /// </summary>
        public class CoolControlCycle : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public CoolControlCycle()
                : base()
            {
            }
        }

        /// <summary>
        /// Cycle times for each side at 47 and 722, both in seconds with whole-number steps.
        /// </summary>
        private HeatControlCycle m_HeatControlCycle = new HeatControlCycle();
        /// <summary>
        /// Both cycle times are signed words, unlike the integral and derivative times, which are
        /// unsigned though also in seconds. They are registered together on CHList_Mixture_3,
        /// heating first, right after the manual reset.
        /// </summary>
        private CoolControlCycle m_CoolControlCycle = new CoolControlCycle();

        /// <summary>
        /// トランジスタ出力
        /// </summary>
        public class TransistorFlg : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public TransistorFlg()
                : base()
            {
            }
        }

        /// <summary>
        /// トランジスタ出力OFF遅延
        /// </summary>
        public class TransistorOnDelay : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public TransistorOnDelay()
                : base()
            {
            }
        }

        /// <summary>
        /// 加熱トランジスタ出力
        /// </summary>
        public class HeatTransistorFlg : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public HeatTransistorFlg()
                : base()
            {
            }
        }

        /// <summary>
        /// 加熱トランジスタ出力OFF遅延
        /// </summary>
        public class HeatTransistorOnDelay : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public HeatTransistorOnDelay()
                : base()
            {
            }
        }

        /// <summary>
        /// 冷却トランジスタ出力
        /// </summary>
        public class CoolTransistorFlg : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public CoolTransistorFlg()
                : base()
            {
            }
        }

        /// <summary>
        /// 冷却トランジスタ出力OFF遅延
        /// </summary>
        public class CoolTransistorOnDelay : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public CoolTransistorOnDelay()
                : base()
            {
            }
        }

        /// <summary>
        /// These four share two words. Each "OnDelay" entry sits in the same word as its flag, at a
        /// fractional address (21 and 21.8, 712 and 712.8).
        /// </summary>
        private HeatTransistorFlg m_HeatTransistorFlg = new HeatTransistorFlg();
        /// <summary>
        /// The heating delay takes its display string from STR_MIXTURE_GROUP_TRANSISTORONDELAY,
        /// which has no HEAT part, while the cooling delay uses its own COOL string. A search of
        /// the heating-side string IDs for HEAT does not find it.
        /// </summary>
        private HeatTransistorOnDelay m_HeatTransistorOnDelay = new HeatTransistorOnDelay();
        /// <summary>
        /// The data grid lists the four in this order: heating flag, heating delay, cooling flag,
        /// cooling delay. All four are on channels 0 and 1, directly after the compile flag and the
        /// manual-mode flag.
        /// </summary>
        private CoolTransistorFlg m_CoolTransistorFlg = new CoolTransistorFlg();
        /// <summary>
        /// All four are read-only select-bit entries with OFF/ON labels and the I/O signal chart,
        /// and none carries a unit or a decimal step.
        /// </summary>
        private CoolTransistorOnDelay m_CoolTransistorOnDelay = new CoolTransistorOnDelay();

        /// <summary>
        /// 自動チューニング状態
        /// </summary>
        public State.ATState m_ATState = new State.ATState();
        /// <summary>
        /// アラーム状態
        /// </summary>
        public State.AlarmFlag m_AlarmFlag = new State.AlarmFlag();
        /// <summary>
        /// Setting limits, configured in the limiter group in the constructor.
        /// </summary>
        public State.UpperLimiter m_UpperLimiter = new State.UpperLimiter();
        /// <summary>
        /// The lower setting limit at U56 and the upper limit at U55 are both registered on all
        /// four channels, upper first, after the three output limits.
        /// </summary>
        public State.LowerLimiter m_LowerLimiter = new State.LowerLimiter();
        /// <summary>
        /// The rise rate limit at U52 and the down rate limit at U564 are far apart in address but
        /// set up alike, as signed percent words with one decimal. They are registered on
        /// consecutive rows.
        /// </summary>
        public State.SetLimiter_Rise m_SetLimiter_Rise = new State.SetLimiter_Rise();
        public State.SetLimiter_Down m_SetLimiter_Down = new State.SetLimiter_Down();
        /// <summary>
        /// 操作出力上限設定
        /// </summary>
        public class UpperOutputLimiter : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public UpperOutputLimiter()
                : base()
            {
            }
        }
        /// <summary>
        /// Public, unlike the heating and cooling entries above, so other code holding this object
        /// can reach it directly. It opens the limiter rows of the data grid, on all four channels.
        /// </summary>
        public UpperOutputLimiter m_UpperOutputLimiter = new UpperOutputLimiter();

        /// <summary>
        /// 操作出力下限設定
        /// </summary>
        public class LowerOutputLimiter : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public LowerOutputLimiter()
                : base()
            {
            }
        }
        /// <summary>
        /// Set up exactly like the upper output limit apart from U43 and its names. Which channels
        /// it shows on is decided only by the array GetRegistDefaultDataList passes with it.
        /// </summary>
        public LowerOutputLimiter m_LowerOutputLimiter = new LowerOutputLimiter();

        /// <summary>
        /// 操作出力変化率設定
        /// </summary>
        public class OutChangeLimiter : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public OutChangeLimiter()
                : base()
            {
            }
        }

        /// <summary>
        /// The third of the limiter-group percent words, at U44. It is registered on all four
        /// channels, between the lower output limit and the upper setting limit.
        /// </summary>
        public OutChangeLimiter m_OutChangeLimiter = new OutChangeLimiter();

        /// <summary>
        /// ループ断検知時間
        /// </summary>
        public class LoopDisconnectTime : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public LoopDisconnectTime()
                : base()
            {
            }
        }
        /// <summary>
        /// Of the two loop-disconnect entries, only this one uses the normal draw method and whole
        /// seconds. The dead band below has a draw method of its own and the input-range unit.
        /// </summary>
        public LoopDisconnectTime m_LoopDisconnectTime = new LoopDisconnectTime();

        /// <summary>
        /// ループ断検知不感帯
        /// </summary>
        public class LoopDisconnectDeadBand : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public LoopDisconnectDeadBand()
                : base()
            {
            }
        }
        /// <summary>
        /// The only input-range entry in the class stored as an unsigned word; every other entry
        /// that uses the input-range unit and step is signed.
        /// </summary>
        public LoopDisconnectDeadBand m_LoopDisconnectDeadBand = new LoopDisconnectDeadBand();
        /// <summary>
        /// The four alarm set values take consecutive addresses 38 to 41 and use the input-range
        /// unit and step.
        /// </summary>
        public State.AlarmSetVal1 m_AlarmSetVal1 = new State.AlarmSetVal1();
        /// <summary>
        /// Per channel, unlike the alarm dead zone and delay count in the same alarm group, which
        /// are common data.
        /// </summary>
        public State.AlarmSetVal2 m_AlarmSetVal2 = new State.AlarmSetVal2();
        public State.AlarmSetVal3 m_AlarmSetVal3 = new State.AlarmSetVal3();
        /// <summary>
        /// The four are registered one after another, after the down rate limit and before the
        /// loop-disconnect entries.
        /// </summary>
        public State.AlarmSetVal4 m_AlarmSetVal4 = new State.AlarmSetVal4();
        /// <summary>
        /// Alarm dead zone and delay count are flagged as common data, and the registration list
        /// places them on CHList_Common instead of a per-channel list.
        /// </summary>
        public State.AlarmDeadZone m_AlarmDeadZone = new State.AlarmDeadZone();
        /// <summary>
        /// Common data at U165, counted in whole times. It goes to the data grid with the other
        /// common entries at the very end of the registration list.
        /// </summary>
        public State.AlarmDelayTimes m_AlarmDelayTimes = new State.AlarmDelayTimes();
        /// <summary>
        /// The rise range at U167 and the soak at U168 are common data too, and both are configured
        /// as monitor values with no choices.
        /// </summary>
        public State.TempRiseRange m_TempRiseRange = new State.TempRiseRange();
        public State.TempRiseSoak m_TempRiseSoak = new State.TempRiseSoak();
        public State.TempRiseFlag m_TempRiseFlag = new State.TempRiseFlag();

        /// <summary>
        /// 加熱・冷却リニア立上げ温度幅
        /// </summary>
        public class SimultaneousRise : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public SimultaneousRise()
                : base()
            {
            }
        }
        /// <summary>
        /// Read-only on/off flag at 734. It is the only entry in the simultaneous-rise group.
        /// </summary>
        public SimultaneousRise m_SimultaneousRise = new SimultaneousRise();
        /// <summary>
        /// The first of the five auto-tuning group entries the constructor sets: bias,
        /// loop-disconnect search, mode, error time and PID backup.
        /// </summary>
        public State.ATBias m_ATBias = new State.ATBias();

        /// <summary>
        /// ATループ検知
        /// </summary>
        public class ATRoopDisconect : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public ATRoopDisconect()
                : base()
            {
            }
        }
        /// <summary>
        /// Registered on channels 2 and 3 only, the only auto-tuning entry not shown on all four
        /// channels. It is also the only writable separate-bit word in the class.
        /// </summary>
        public ATRoopDisconect m_ATRoopDisconect = new ATRoopDisconect();
        /// <summary>
        /// A two-choice entry drawn as a monitor chart, as the multi-choice entries are, while
        /// every other two-choice entry here is drawn as an I/O signal.
        /// </summary>
        public State.ATMode m_ATMode = new State.ATMode();
        /// <summary>
        /// Whole minutes at U1049, the word just after the feed-forward tuning setting at U1048.
        /// </summary>
        public State.ATErrTime m_ATErrTime = new State.ATErrTime();
        /// <summary>
        /// A writable on/off word at U63 in the auto-tuning group. It is separate from the backup
        /// order and status bits at Y8 and X8, which belong to the control-order group.
        /// </summary>
        public State.PIDATBackUp m_PIDATBackUp = new State.PIDATBackUp();

        /// <summary>
        /// ノイズ判断位置
        /// </summary>
        public class NoiseJudgePosition : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public NoiseJudgePosition()
                : base()
            {



            }
        }

        /// <summary>
        /// 目標値復帰変化率PV=SV
        /// </summary>
        public class TargetValReturnTurn : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public TargetValReturnTurn()
                : base()
            {
            }
        }
        /// <summary>
        /// Both disturbance-suppression settings are declared after their classes, so field order
        /// differs from the surrounding pattern. Initialization order does not depend on it.
        /// </summary>
        public NoiseJudgePosition m_NoiseJudgePosition = new NoiseJudgePosition();
        /// <summary>
        /// U1045 sits between the noise position at U1044 and the feed-forward signal at U1046. The
        /// return-turn entry holds the largest combo in the class, with eleven choices.
        /// </summary>
        public TargetValReturnTurn m_TargetValReturnTurn = new TargetValReturnTurn();

        /// <summary>
        /// 負荷変動抑制量FF(ff)
        /// </summary>
        public class FeedForward : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public FeedForward()
                : base()
            {
            }
        }
        /// <summary>
        /// The feed-forward amount at U1047 is a percent value. It is distinct from the
        /// feed-forward signal at U1046 and the state at U1450, which are control-order entries.
        /// </summary>
        public FeedForward m_FeedForward = new FeedForward();

        /// <summary>
        /// 負荷変動量抑制制御モード設定[FFTニング]
        /// </summary>
        public class FeedForwardTurning : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public FeedForwardTurning()
                : base()
            {
            }
        }
        /// <summary>
        /// A writable signed word at U1048 that is offered only two labels, for 0 and 1.
        /// </summary>
        public FeedForwardTurning m_FeedForwardTurning = new FeedForwardTurning();

        /// <summary>
        /// FF昇降検知
        /// </summary>
        public class FeedForwardChangeFlg : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public FeedForwardChangeFlg()
                : base()
            {
            }
        }
        /// <summary>
        /// Read-only, like the other two flags taken from word 1454. All three are registered on
        /// all four channels, in address order: change flag, tuning state, error flag.
        /// </summary>
        public FeedForwardChangeFlg m_FeedForwardChangeFlg = new FeedForwardChangeFlg();

        /// <summary>
        /// FFチューニング状態
        /// </summary>
        public class FeedForwardTurningState : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public FeedForwardTurningState()
                : base()
            {
            }
        }
        public FeedForwardTurningState m_FeedForwardTurningState = new FeedForwardTurningState();

        /// <summary>
        /// FFチューニングエラーフラグ
        /// </summary>
        public class FeedForwardTurningErrFlg : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public FeedForwardTurningErrFlg()
                : base()
            {
            }
        }
        public FeedForwardTurningErrFlg m_FeedForwardTurningErrFlg = new FeedForwardTurningErrFlg();

        /// <summary>
        /// FF動作可能状態
        /// </summary>
        public class FeedForwardReadyFlg : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public FeedForwardReadyFlg()
                : base()
            {
            }
        }
        public FeedForwardReadyFlg m_FeedForwardReadyFlg = new FeedForwardReadyFlg();

        /// <summary>
        /// FF動作強制可能状態
        /// </summary>
        public class FeedForwardForceReadyFlg : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public FeedForwardForceReadyFlg()
                : base()
            {
            }
        }
        /// <summary>
        /// The last feed-forward entry in the data grid. Only the overshoot strength, the two
        /// channel-0 statuses and the common entries follow it.
        /// </summary>
        public FeedForwardForceReadyFlg m_FeedForwardForceReadyFlg = new FeedForwardForceReadyFlg();
        /// <summary>
        /// Its combo labels reuse the first five return-turn strings (values 0 to 4) instead of
        /// having its own.
        /// </summary>
        public State.OverShootStrength m_OverShootStrength = new State.OverShootStrength();

        /// <summary>
        /// モード切り替え(制御出力)
        /// </summary>
        public State.MoveMode_Order m_MoveMode_Order = new State.MoveMode_Order();
        /// <summary>
        /// モード切り替え(モデル値)
        /// </summary>
        public State.MoveMode_Status m_MoveMode_Status = new State.MoveMode_Status();
        /// <summary>
        /// セルフチューニング(制御出力)
        /// </summary>
        public State.AT_Order m_AT_Order = new State.AT_Order();
        /// <summary>
        /// セルフチューニング(モデル値)
        /// </summary>
        public State.AT_Status m_AT_Status = new State.AT_Status();
        /// <summary>
        /// Stop order for the PID loop, at Y address 12. It has no matching status entry in this
        /// class.
        /// </summary>
        public State.PIDStop_Order m_PIDStop_Order = new State.PIDStop_Order();
        /// <summary>
        /// バックアップ(制御出力)
        /// </summary>
        public State.BackUp_Order m_BackUp_Order = new State.BackUp_Order();
        /// <summary>
        /// バックアップ(モデル値)
        /// </summary>
        public State.BackUp_Status m_BackUp_Status = new State.BackUp_Status();
        /// <summary>
        /// フィードフォワード(制御出力)
        /// </summary>
        public State.FeedForwardSignal m_FeedForwardSignal = new State.FeedForwardSignal();
        /// <summary>
        /// フィードフォワード(モデル値)
        /// </summary>
        public State.FeedForwardState m_FeedForwardState = new State.FeedForwardState();
        /// <summary>
        /// オートマニュアル切替(制御出力)
        /// </summary>
        public State.AutoManChange m_AutoManChange = new State.AutoManChange();
        /// <summary>
        ///  オートマニュアル切替(モード)
        /// </summary>
        public class ManModeFlg : State.Data
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public ManModeFlg()
                : base()
            {
            }
        }
        /// <summary>
        /// Private, so only this class's grid builders expose it. It is read from U30 as separate
        /// bits.
        /// </summary>
        private ManModeFlg m_ManModeFlg = new ManModeFlg();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MixtureExState_Q(int iCH)
            : base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_MIXTURE_EX)
        {
            #region メンバの初期化
            // The string table is disposed after initialization. Entries keep only the strings
            // already fetched, not the table.
            using (Mileria.GXW3.Resource.StringTable.Managed.StringTable objStrTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this))
            {
                // The channel number is kept as given, with no range check. None of the channel
                // arrays set below depend on it.
                m_iCH = iCH;
                // The default monitor grid shows measured value and target value on all four
                // channels.
                CHList_TempMeasure = new int[]{0, 1, 2, 3};
                // A separate array from CHList_TempMeasure with the same four values, so a later
                // change to one list leaves the other as it was.
                CHList_TargetVal = new int[]{0, 1, 2, 3};
                // An int array of length 1 holds a single 0, so mode and backup appear for channel
                // 0 only.
                CHList_MoveMode = new int[1];
                // GetDefaultControlOrderList and GetRegistDefaultDataList both read these
                // one-element arrays, so changing either length changes the rows of both grids.
                CHList_BackUp = new int[1];

                // Mode order and mode status form a pair: the order is written to Y1 and the
                // status is read from X1. Changing one address without the other breaks the
                // pairing in the control-order grid.
                m_MoveMode_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                // Every display string is fetched here while the table is open. The grid text
                // comes from the string table, while szVariableName further down is a fixed
                // literal.
                m_MoveMode_Order.szParamName = objStrTable.GetString(GXW3StringID.STR_MOVE_MODE_ORDER);
                // Bit entries take a two-value combo: 0 and 1 each map to a label. The Add calls
                // throw if a key is repeated, so each value must appear only once.
                m_MoveMode_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                // Every Y entry in this class is a writable order, and every X entry is a
                // read-only status or input. Device type and access therefore change together when
                // an entry moves from one device to the other.
                m_MoveMode_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_MoveMode_Order.dAddress = 1;
                // Bit entries carry no unit and take whole steps; the combo labels alone say what
                // 0 and 1 mean.
                m_MoveMode_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-write on the order and read-only on the status. Every order and status pair
                // in this class follows this split: mode, auto-tuning, backup, feed-forward and
                // auto/manual.
                m_MoveMode_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Key 0 takes the ON label and key 1 the OFF label, the reverse of the auto-tuning
                // order, where 0 is OFF. The status below keeps this reversed order with strings
                // of its own.
                m_MoveMode_Order.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_MOVE_MODE_ON_U));
                m_MoveMode_Order.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_MOVE_MODE_OFF_D));
                // Common data, so shared across channels rather than kept per channel.
                m_MoveMode_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                // Every bit entry in the class is drawn as an I/O signal except the auto-tuning
                // status.
                m_MoveMode_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                // Most entries use the normal draw method. Only the alarm set values, the alarm
                // dead zone, the two dead-band entries (rise range and loop-disconnect dead band),
                // the two adjust-sensitivity entries (adjust sensitivity and auto-tuning bias) and
                // the noise position choose another.
                m_MoveMode_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                // A fixed literal equal to the field name without its m_ prefix. Renaming the
                // field does not change it, so the two must be kept in step by hand.
                m_MoveMode_Order.szVariableName = "MoveMode_Order";

                // In the same group as the order, and GetDefaultControlOrderList adds the status
                // straight after the order, so the pair stays on adjacent rows.
                m_MoveMode_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_MoveMode_Status.szParamName = objStrTable.GetString(GXW3StringID.STR_MOVE_MODE_STATUS);
                m_MoveMode_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_MoveMode_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_MoveMode_Status.dAddress = 1;
                m_MoveMode_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_MoveMode_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_MoveMode_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_MoveMode_Status.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_SELECT_ON));
                // ON for 0 and OFF for 1, the same key order as the order entry but taken from the
                // STR_SELECT strings rather than the move-mode ones.
                m_MoveMode_Status.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_SELECT_OFF));
                // Common data like its order. Unlike the order, the status is also registered in
                // the data grid, on CHList_MoveMode, so on channel 0 only.
                m_MoveMode_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_MoveMode_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_MoveMode_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_MoveMode_Status.szVariableName = "MoveMode_Status";

                // Auto-tuning order and status use the same address number (4) on Y and X
                // respectively.
                m_AT_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AT_Order.szParamName = objStrTable.GetString(GXW3StringID.STR_AT_ORDER);
                // A bit on device Y like every order here; its status partner is read from X4.
                m_AT_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AT_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_AT_Order.dAddress = 4;
                m_AT_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AT_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // 0 is OFF and 1 is ON. These two strings label most on/off entries in the class,
                // including several that are words rather than bits.
                m_AT_Order.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_AT_Order.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                // Per channel, unlike the mode and backup entries. The control-order grid places
                // it on all four channels through CHList_ATPID.
                m_AT_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AT_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AT_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AT_Order.szVariableName = "AT_Order";

                m_AT_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AT_Status.szParamName = objStrTable.GetString(GXW3StringID.STR_AT_STATUS);
                m_AT_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AT_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_AT_Status.dAddress = 4;
                m_AT_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AT_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AT_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                // The status offers three values (0, 1, 2) although it is a bit entry, and it is
                // drawn as a monitor chart, not an I/O signal.
                m_AT_Status.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_NUM_OFF));
                m_AT_Status.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_NUM_ERR));
                m_AT_Status.Dictionary_ComboVal.Add(2, objStrTable.GetString(GXW3StringID.STR_NUM_RUN));
                // Per channel. It appears only in the control-order grid, on the four channels of
                // CHList_ATPID, directly after the order.
                m_AT_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AT_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AT_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AT_Status.szVariableName = "AT_Status";

                // PID stop is written to Y12. The alarm flag is also read at address 12 but on
                // device X, so the two do not collide.
                m_PIDStop_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_PIDStop_Order.szParamName = objStrTable.GetString(GXW3StringID.STR_PIDSTOP_ORDER);
                m_PIDStop_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_PIDStop_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                m_PIDStop_Order.dAddress = 12;
                m_PIDStop_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDStop_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDStop_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Reuses the auto-tuning OFF/ON strings instead of labels of its own, so the text
                // shown for 0 and 1 is the same as for the auto-tuning order.
                m_PIDStop_Order.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_PIDStop_Order.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                // Per channel and shown on CHList_ATPID like the auto-tuning pair; it is not
                // registered in the data grid.
                m_PIDStop_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDStop_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDStop_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_PIDStop_Order.szVariableName = "PIDStop_Order";

                // Backup order and status share address 8 on Y and X and are both common data.
                m_BackUp_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_BackUp_Order.szParamName = objStrTable.GetString(GXW3StringID.STR_BACKUP_ORDER);
                m_BackUp_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
                // Its status partner reads X8, and both appear on channel 0 only because
                // CHList_BackUp has one element.
                m_BackUp_Order.dAddress = 8;
                m_BackUp_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Order and status both take the auto-tuning OFF/ON strings, so their labels match
                // key for key.
                m_BackUp_Order.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_BackUp_Order.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                // Common data, as is the status; the mode pair is the only other common pair in
                // the control-order group.
                m_BackUp_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_BackUp_Order.szVariableName = "BackUp_Order";

                m_BackUp_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_BackUp_Status.szParamName = objStrTable.GetString(GXW3StringID.STR_BACKUP_STATUS);
                m_BackUp_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_BackUp_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_BackUp_Status.dAddress = 8;
                m_BackUp_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_BackUp_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_BackUp_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_BackUp_Status.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_BackUp_Status.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                // Unlike the order, the status is also registered in the data grid, again through
                // the one-element CHList_BackUp.
                m_BackUp_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_BackUp_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_BackUp_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_BackUp_Status.szVariableName = "BackUp_Status";

                // These are words on U, not bits, yet they keep a 0/1 combo, so only the two
                // labelled values can be chosen.
                m_FeedForwardSignal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_FeedForwardSignal.szParamName = objStrTable.GetString(GXW3StringID.STR_FEEDFORWARD_SIGNAL);
                m_FeedForwardSignal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardSignal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U1046 lies among the disturbance-suppression words, between the return-turn
                // setting at U1045 and the feed-forward amount at U1047, though this entry belongs
                // to the control-order group.
                m_FeedForwardSignal.dAddress = 1046;
                m_FeedForwardSignal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardSignal.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardSignal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForwardSignal.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_FeedForwardSignal.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                // Per channel and shown on all four channels through the local array in
                // GetDefaultControlOrderList. It is not registered in the data grid.
                m_FeedForwardSignal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardSignal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardSignal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardSignal.szVariableName = "FeedForwardSignal";

                // Read-only monitor of the feed-forward state at U1450, paired with the writable
                // signal at U1046.
                m_FeedForwardState.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_FeedForwardState.szParamName = objStrTable.GetString(GXW3StringID.STR_FEEDFORWARD_STATUS);
                m_FeedForwardState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U1450 lies outside the run of disturbance-suppression words 1044 to 1049. It
                // sits near the flag word at U1454 and the ready flags at U1458 and U1462.
                m_FeedForwardState.dAddress = 1450;
                m_FeedForwardState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardState.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_FeedForwardState.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                // Per channel. Unlike the signal, the state is also registered in the data grid,
                // on CHList_Mixture_1.
                m_FeedForwardState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardState.szVariableName = "FeedForwardState";

                // Auto/manual switch written as a signed word at U50. The manual output value
                // follows at U51.
                m_AutoManChange.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_AutoManChange.szParamName = objStrTable.GetString(GXW3StringID.STR_AUTOMANCHANGE_ORDER);
                m_AutoManChange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AutoManChange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AutoManChange.dAddress = 50;
                m_AutoManChange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AutoManChange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AutoManChange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // 0 selects automatic and 1 manual, with labels of their own rather than the
                // shared OFF/ON strings.
                m_AutoManChange.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_MODE_AUTO));
                m_AutoManChange.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_MODE_MANUAL));
                // Per channel, and placed on all four channels in both the control-order grid and
                // the data grid.
                m_AutoManChange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AutoManChange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AutoManChange.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AutoManChange.szVariableName = "AutoManChange";

                // Read-only separate-bit word at U30 that reports the current manual mode.
                m_ManModeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
                m_ManModeFlg.szParamName = objStrTable.GetString(GXW3StringID.STR_GROUP_MANMODEFLG);
                // The separate-bit word type is used only by this entry, the compile flag at U786
                // and the auto-tuning loop-disconnect search at U571.
                m_ManModeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_ManModeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U30 is the word the manual-mode flag is read from, while the auto/manual switch
                // that precedes it in the grid is written at U50.
                m_ManModeFlg.dAddress = 30;
                m_ManModeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ManModeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ManModeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ManModeFlg.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_ManModeFlg.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_ManModeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // Drawn as an I/O signal although it is a word. It is the last row of the
                // control-order grid and also appears in the data grid on all four channels.
                m_ManModeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ManModeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManModeFlg.szVariableName = "ManModeFlg";

                // The first entries with no choices. Setting Dictionary_ComboVal to null marks a
                // free numeric value, and any code reading it must handle the null.
                m_AlarmDeadZone.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmDeadZone.szParamName = objStrTable.GetString(GXW3StringID.STR_ALARM_DEADZONE);
                m_AlarmDeadZone.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDeadZone.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The four common value entries use U164, U165, U167 and U168: dead zone, delay
                // count, rise range and soak.
                m_AlarmDeadZone.dAddress = 164;
                m_AlarmDeadZone.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                // One decimal place with a percent unit. The stored integer is taken as tenths,
                // for example 15 for 1.5 percent.
                m_AlarmDeadZone.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_AlarmDeadZone.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Assigning null replaces the dictionary the base type supplied. An Add placed
                // after this line would throw NullReferenceException, so giving this entry choices
                // means removing the assignment first.
                m_AlarmDeadZone.Dictionary_ComboVal = null;
                m_AlarmDeadZone.commflg=ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                // Every entry in the class without combo choices is drawn as a monitor chart.
                m_AlarmDeadZone.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // Uses a dedicated draw method for the alarm dead zone instead of the normal one.
                m_AlarmDeadZone.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;
                m_AlarmDeadZone.szVariableName = "AlarmDeadZone";

                m_AlarmDelayTimes.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmDelayTimes.szParamName = objStrTable.GetString(GXW3StringID.STR_ALARM_DELAYTIMES);
                m_AlarmDelayTimes.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmDelayTimes.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmDelayTimes.dAddress = 165;
                // Unit is a count of times, with whole-number steps.
                m_AlarmDelayTimes.engUnit = ENUM_ENG_UNIT.ENG_UNIT_TIMES;
                m_AlarmDelayTimes.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmDelayTimes.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmDelayTimes.Dictionary_ComboVal = null;
                m_AlarmDelayTimes.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_AlarmDelayTimes.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // Normal draw method, while the dead zone just above has one of its own.
                m_AlarmDelayTimes.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmDelayTimes.szVariableName = "AlarmDelayTimes";

                m_TempRiseRange.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseRange.szParamName = objStrTable.GetString(GXW3StringID.STR_RISE_TEMP_RANGE);
                m_TempRiseRange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseRange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseRange.dAddress = 167;
                // No unit and whole steps, although it shares its draw method with the
                // loop-disconnect dead band, which uses the input-range unit.
                m_TempRiseRange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempRiseRange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseRange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseRange.Dictionary_ComboVal = null;
                // Common data, so it goes to CHList_Common in the data grid along with the dead
                // zone, delay count and soak.
                m_TempRiseRange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_TempRiseRange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // Draws with the loop-disconnect dead-band method while sitting in the
                // temperature-rise group.
                m_TempRiseRange.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
                m_TempRiseRange.szVariableName = "TempRiseRange";

                m_TempRiseSoak.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseSoak.szParamName = objStrTable.GetString(GXW3StringID.STR_RISE_TEMP_SOAK);
                m_TempRiseSoak.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TempRiseSoak.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempRiseSoak.dAddress = 168;
                // Soak time in minutes, whole-number steps.
                m_TempRiseSoak.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_TempRiseSoak.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseSoak.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_TempRiseSoak.Dictionary_ComboVal = null;
                m_TempRiseSoak.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
                m_TempRiseSoak.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TempRiseSoak.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseSoak.szVariableName = "TempRiseSoak";

                // Measured value is read-only at U9. Its unit and step follow the configured input
                // range instead of a fixed scale, so the displayed decimals change with that
                // range.
                m_tempMeasure.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_tempMeasure.szParamName = objStrTable.GetString(GXW3StringID.STR_TEMP_MEASURE);
                m_tempMeasure.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_tempMeasure.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_tempMeasure.dAddress = 9;
                m_tempMeasure.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_tempMeasure.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                // Read-only, so the measured value is only shown; the target value set next is the
                // writable value beside it.
                m_tempMeasure.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_tempMeasure.Dictionary_ComboVal = null;
                // Per channel and on all four channels in both the default parameter grid and the
                // data grid, though through different arrays holding the same values.
                m_tempMeasure.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_tempMeasure.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_tempMeasure.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                // Begins with lower case, matching the field m_tempMeasure; targetVal and
                // targetvalMonitor do the same.
                m_tempMeasure.szVariableName = "tempMeasure";

                // Target value is writable at U34, and its read-back monitor is at U25. Both use
                // the input-range unit.
                m_targetVal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_targetVal.szParamName = objStrTable.GetString(GXW3StringID.STR_TARGET_VAL);
                m_targetVal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_targetVal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U34 is the first of the PID words 34 to 37: target value, heating band, integral
                // time and derivative time, in that order.
                m_targetVal.dAddress = 34;
                m_targetVal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_targetVal.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_targetVal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_targetVal.Dictionary_ComboVal = null;
                // Per channel. In the default parameter grid it is the second and last entry,
                // after the measured value.
                m_targetVal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_targetVal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_targetVal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_targetVal.szVariableName = "targetVal";

                m_targetvalMonitor.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_targetvalMonitor.szParamName = objStrTable.GetString(GXW3StringID.STR_TARGET_VAL_MONITOR);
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
                // The monitor is registered only in the data grid, right after the target value it
                // reads back.
                m_targetvalMonitor.szVariableName = "targetvalMonitor";

                // Band values are unsigned words with one decimal place, for example 300 for 30.0
                // percent.
                m_HeatProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatProportionalBand.szParamName = objStrTable.GetString(GXW3StringID.STR_MIXTURE_GROUP_HEAT_PROAMTIC_WIDTH);
                // Stored unsigned, while the heating and cooling output amounts use the same
                // percent unit as signed words.
                m_HeatProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_HeatProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatProportionalBand.dAddress = 35;
                m_HeatProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_HeatProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_HeatProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_HeatProportionalBand.Dictionary_ComboVal = null;
                // Per channel; the data grid places both bands on channels 0 and 1 only.
                m_HeatProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatProportionalBand.szVariableName = "HeatProportionalBand";

                m_CoolProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolProportionalBand.szParamName = objStrTable.GetString(GXW3StringID.STR_MIXTURE_GROUP_COOL_PROAMTIC_WIDTH);
                m_CoolProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_CoolProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The cooling-side words in this class are the output at U704, the transistor word
                // at U712, the band at U720 and the cycle time at U722, with the manual reset at
                // U724 among them.
                m_CoolProportionalBand.dAddress = 720;
                m_CoolProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_CoolProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_CoolProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_CoolProportionalBand.Dictionary_ComboVal = null;
                m_CoolProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolProportionalBand.szVariableName = "CoolProportionalBand";

                // Integral and derivative times sit at U36 and U37, in whole seconds, and are
                // unsigned.
                m_IntegrationTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_IntegrationTime.szParamName = objStrTable.GetString(GXW3StringID.STR_INTEGRATION_TIME);
                m_IntegrationTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_IntegrationTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_IntegrationTime.dAddress = 36;
                m_IntegrationTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_IntegrationTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_IntegrationTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_IntegrationTime.Dictionary_ComboVal = null;
                // Per channel and registered on all four channels, between the two bands and the
                // two output amounts, which are on channels 0 and 1 only.
                m_IntegrationTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_IntegrationTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_IntegrationTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_IntegrationTime.szVariableName = "IntegrationTime";

                m_DerivativeTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_DerivativeTime.szParamName = objStrTable.GetString(GXW3StringID.STR_DERIVATIVE_TIME);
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

                // Read-only outputs with one decimal place. Signed, so negative percentages can be
                // represented.
                m_HeatOperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatOperationAmount.szParamName = objStrTable.GetString(GXW3StringID.STR_MIXTURE_GROUP_HEAT_OPERATIONAMOUNT);
                m_HeatOperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_HeatOperationAmount.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatOperationAmount.dAddress = 13;
                m_HeatOperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_HeatOperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                // Read-only, while m_ManOutput, which shares the percent unit and the one-decimal
                // step, is writable.
                m_HeatOperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatOperationAmount.Dictionary_ComboVal = null;
                m_HeatOperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatOperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatOperationAmount.szVariableName = "HeatOperationAmount";

                m_CoolOperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolOperationAmount.szParamName = objStrTable.GetString(GXW3StringID.STR_MIXTURE_GROUP_COOL_OPERATIONAMOUNT);
                m_CoolOperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_CoolOperationAmount.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolOperationAmount.dAddress = 704;
                m_CoolOperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_CoolOperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_CoolOperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolOperationAmount.Dictionary_ComboVal = null;
                m_CoolOperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolOperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolOperationAmount.szVariableName = "CoolOperationAmount";

                m_ManOutput.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ManOutput.szParamName = objStrTable.GetString(GXW3StringID.STR_MAN_OUTPUT);
                m_ManOutput.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ManOutput.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U51 follows the auto/manual switch at U50. With one decimal, a stored 505 reads
                // as 50.5 percent.
                m_ManOutput.dAddress = 51;
                m_ManOutput.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_ManOutput.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_ManOutput.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ManOutput.Dictionary_ComboVal = null;
                // Per channel and on all four channels, unlike the heating and cooling outputs
                // registered two rows earlier.
                m_ManOutput.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManOutput.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ManOutput.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManOutput.szVariableName = "ManOutput";

                // Drawn with the adjust-sensitivity method, which m_ATBias also uses.
                m_AdjustSensitivity.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_AdjustSensitivity.szParamName = objStrTable.GetString(GXW3StringID.STR_ADJUST_SENSITIVITY);
                m_AdjustSensitivity.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AdjustSensitivity.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U78, in percent with one decimal. The auto-tuning bias shares this draw method
                // but uses the input-range unit instead of percent.
                m_AdjustSensitivity.dAddress = 78;
                m_AdjustSensitivity.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_AdjustSensitivity.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_AdjustSensitivity.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AdjustSensitivity.Dictionary_ComboVal = null;
                m_AdjustSensitivity.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AdjustSensitivity.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AdjustSensitivity.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
                m_AdjustSensitivity.szVariableName = "AdjustSensitivity";

                m_ManualReset.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ManualReset.szParamName = objStrTable.GetString(GXW3StringID.STR_MANUAL_RESET);
                m_ManualReset.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ManualReset.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ManualReset.dAddress = 724;
                // Signed percent with one decimal like the output amounts, so a stored -25 reads
                // as -2.5 percent.
                m_ManualReset.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_ManualReset.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_ManualReset.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ManualReset.Dictionary_ComboVal = null;
                // Registered on all four channels, though its address lies among cooling-side
                // words whose entries show on channels 0 and 1 only.
                m_ManualReset.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ManualReset.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ManualReset.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ManualReset.szVariableName = "ManualReset";

                m_HeatControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatControlCycle.szParamName = objStrTable.GetString(GXW3StringID.STR_MIXTURE_GROUP_HEAT_CONTROLCYCLE);
                // Signed, while the integral and derivative times, also in whole seconds, are
                // unsigned.
                m_HeatControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_HeatControlCycle.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatControlCycle.dAddress = 47;
                m_HeatControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_HeatControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_HeatControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_HeatControlCycle.Dictionary_ComboVal = null;
                m_HeatControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_HeatControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatControlCycle.szVariableName = "HeatControlCycle";

                m_CoolControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolControlCycle.szParamName = objStrTable.GetString(GXW3StringID.STR_MIXTURE_GROUP_COOL_CONTROLCYCLE);
                m_CoolControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_CoolControlCycle.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_CoolControlCycle.dAddress = 722;
                m_CoolControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
                m_CoolControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_CoolControlCycle.Dictionary_ComboVal = null;
                m_CoolControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_CoolControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolControlCycle.szVariableName = "CoolControlCycle";

                // Combo values 0, 1 and 2 select P, PD or PID control and are stored as an
                // unsigned word at U49.
                m_ControlledParameter.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_ControlledParameter.szParamName = objStrTable.GetString(GXW3StringID.STR_CONTROLLED_PARAMETER);
                // An unsigned word at U49, just below the auto/manual switch at U50.
                m_ControlledParameter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_ControlledParameter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ControlledParameter.dAddress = 49;
                m_ControlledParameter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ControlledParameter.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ControlledParameter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // These Add calls need the dictionary the base type supplies, so this entry must
                // not get the null assignment the numeric entries get.
                m_ControlledParameter.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_CONTROLLED_PARAMETER_PID_P));
                m_ControlledParameter.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_CONTROLLED_PARAMETER_PID_PD));
                // Only keys 0 to 2 exist, so a word value of 3 or more has no label in this
                // dictionary.
                m_ControlledParameter.Dictionary_ComboVal.Add(2, objStrTable.GetString(GXW3StringID.STR_CONTROLLED_PARAMETER_PID_PID));
                // Per channel and on all four channels, and drawn as a monitor chart although it
                // offers choices.
                m_ControlledParameter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ControlledParameter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ControlledParameter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ControlledParameter.szVariableName = "ControlledParameter";

                m_TempCompileFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_TempCompileFlag.szParamName = objStrTable.GetString(GXW3StringID.STR_TEMP_COMPILE_FLAG);
                // Separate-bit word at U786. It is read-only and placed on all four channels in
                // the registration list.
                m_TempCompileFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_TempCompileFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TempCompileFlag.dAddress = 786;
                m_TempCompileFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempCompileFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempCompileFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempCompileFlag.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_TempCompileFlag.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                // Per channel. The data grid places it through the local four-channel array rather
                // than CHList_Mixture_1.
                m_TempCompileFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempCompileFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempCompileFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempCompileFlag.szVariableName = "TempCompileFlag";

                m_HeatTransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatTransistorFlg.szParamName = objStrTable.GetString(GXW3StringID.STR_MIXTURE_GROUP_HEAT_TRANSISTORFLG);
                // Select-bit words address one bit within a word. The address keeps the word
                // number before the point.
                m_HeatTransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_HeatTransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_HeatTransistorFlg.dAddress = 21;
                m_HeatTransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_HeatTransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // Read-only, as are the other three transistor entries, and all four use the
                // OFF/ON labels.
                m_HeatTransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatTransistorFlg.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_HeatTransistorFlg.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_HeatTransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatTransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_HeatTransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatTransistorFlg.szVariableName = "HeatTransistorFlg";

                m_HeatTransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_HeatTransistorOnDelay.szParamName = objStrTable.GetString(GXW3StringID.STR_MIXTURE_GROUP_TRANSISTORONDELAY);
                m_HeatTransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_HeatTransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // A fractional address in the same word as the heating flag at 21. This is a
                // double, and 21.8 is not exact in binary, so whoever splits it into word and bit
                // must round rather than truncate.
                m_HeatTransistorOnDelay.dAddress = 21.8;
                m_HeatTransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_HeatTransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_HeatTransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_HeatTransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_HeatTransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_HeatTransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_HeatTransistorOnDelay.szVariableName = "HeatTransistorOnDelay";

                m_CoolTransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolTransistorFlg.szParamName = objStrTable.GetString(GXW3StringID.STR_MIXTURE_GROUP_COOL_TRANSISTORFLG);
                m_CoolTransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_CoolTransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Word 712 holds the cooling flag and delay as word 21 does on the heating side;
                // the address of the flag itself has no fraction.
                m_CoolTransistorFlg.dAddress = 712;
                m_CoolTransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_CoolTransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolTransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolTransistorFlg.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_CoolTransistorFlg.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_CoolTransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolTransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_CoolTransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolTransistorFlg.szVariableName = "CoolTransistorFlg";

                m_CoolTransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
                m_CoolTransistorOnDelay.szParamName = objStrTable.GetString(GXW3StringID.STR_MIXTURE_GROUP_COOL_TRANSISTORONDELAY);
                m_CoolTransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_CoolTransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Same word as the cooling flag at 712, using the same fractional form as 21.8.
                m_CoolTransistorOnDelay.dAddress = 712.8;
                m_CoolTransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_CoolTransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_CoolTransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_CoolTransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_CoolTransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_CoolTransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_CoolTransistorOnDelay.szVariableName = "CoolTransistorOnDelay";

                // Input-signal group. It reads X4, the same input as the auto-tuning status.
                m_ATState.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                m_ATState.szParamName = objStrTable.GetString(GXW3StringID.STR_AT_STATE);
                m_ATState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_ATState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_ATState.dAddress = 4;
                m_ATState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_ATState.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_ATState.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_ATState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                // Registered on all four channels in the data grid, while the auto-tuning status
                // that reads the same input appears only in the control-order grid.
                m_ATState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ATState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATState.szVariableName = "ATState";

                // Alarm flag bit at X12. It is placed on all four channels, while most other
                // entries use the mixture lists.
                m_AlarmFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
                // This entry and the auto-tuning state just above are the only two in the
                // input-signal group.
                m_AlarmFlag.szParamName = objStrTable.GetString(GXW3StringID.STR_ALARM_FLAG);
                m_AlarmFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
                m_AlarmFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
                m_AlarmFlag.dAddress = 12;
                m_AlarmFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_AlarmFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_AlarmFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_AlarmFlag.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_AlarmFlag.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                // Per channel and read-only. The data grid places it through the local
                // four-channel array, the same way as the compile flag.
                m_AlarmFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_AlarmFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_AlarmFlag.szVariableName = "AlarmFlag";

                // Output limits at U42 to U44 carry one decimal of percent, for example 1000 for
                // 100.0 percent.
                m_UpperOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                // The first of seven limiter-group entries; the constructor sets the output limits
                // first and the setting limits after them.
                m_UpperOutputLimiter.szParamName = objStrTable.GetString(GXW3StringID.STR_UPPER_OUTPUT_LIMITER);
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

                // Lower output limit at U43, with the same unit and step as the upper limit.
                m_LowerOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_LowerOutputLimiter.szParamName = objStrTable.GetString(GXW3StringID.STR_LOWER_OUTPUT_LIMITER);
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

                m_OutChangeLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_OutChangeLimiter.szParamName = objStrTable.GetString(GXW3StringID.STR_OUTCHANGE_LIMITER);
                m_OutChangeLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_OutChangeLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_OutChangeLimiter.dAddress = 44;
                // Percent with one decimal like the two output limits, so a stored 50 reads as 5.0
                // percent.
                m_OutChangeLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_OutChangeLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_OutChangeLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_OutChangeLimiter.Dictionary_ComboVal = null;
                m_OutChangeLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OutChangeLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OutChangeLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OutChangeLimiter.szVariableName = "OutChangeLimiter";

                // Upper and lower setting limits at U55 and U56 follow the input range. The rise
                // and down rate limits at U52 and U564 are in percent.
                m_UpperLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_UpperLimiter.szParamName = objStrTable.GetString(GXW3StringID.STR_UPPER_LIMITER);
                m_UpperLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_UpperLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_UpperLimiter.dAddress = 55;
                // Uses the input-range unit and step, the same scale as the measured and target
                // values, so all three show the same decimals.
                m_UpperLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_UpperLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_UpperLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_UpperLimiter.Dictionary_ComboVal = null;
                m_UpperLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_UpperLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_UpperLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_UpperLimiter.szVariableName = "UpperLimiter";

                m_LowerLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_LowerLimiter.szParamName = objStrTable.GetString(GXW3StringID.STR_LOWER_LIMITER);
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

                m_SetLimiter_Rise.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_SetLimiter_Rise.szParamName = objStrTable.GetString(GXW3StringID.STR_SET_LIMITER_RISE);
                m_SetLimiter_Rise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Rise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U52 sits between the manual output at U51 and the auto-tuning bias at U53.
                m_SetLimiter_Rise.dAddress = 52;
                m_SetLimiter_Rise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_SetLimiter_Rise.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_SetLimiter_Rise.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_SetLimiter_Rise.Dictionary_ComboVal = null;
                m_SetLimiter_Rise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SetLimiter_Rise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_SetLimiter_Rise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SetLimiter_Rise.szVariableName = "SetLimiter_Rise";

                m_SetLimiter_Down.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
                m_SetLimiter_Down.szParamName = objStrTable.GetString(GXW3StringID.STR_SET_LIMITER_DOWN);
                m_SetLimiter_Down.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_SetLimiter_Down.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Configured like the rise limit at U52 apart from address and names; only the two
                // addresses are far apart.
                m_SetLimiter_Down.dAddress = 564;
                m_SetLimiter_Down.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_SetLimiter_Down.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_SetLimiter_Down.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_SetLimiter_Down.Dictionary_ComboVal = null;
                m_SetLimiter_Down.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SetLimiter_Down.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_SetLimiter_Down.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SetLimiter_Down.szVariableName = "SetLimiter_Down";

                // In the alarm group like the dead zone and delay count, but per channel rather
                // than common data.
                m_AlarmSetVal1.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal1.szParamName = objStrTable.GetString(GXW3StringID.STR_ALARM_SET_VAL_1);
                m_AlarmSetVal1.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal1.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_AlarmSetVal1.dAddress = 38;
                m_AlarmSetVal1.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal1.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal1.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal1.Dictionary_ComboVal = null;
                m_AlarmSetVal1.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal1.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // PROT_WAY_ALARM is used by these four alarm set values and by no other entry.
                m_AlarmSetVal1.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal1.szVariableName = "AlarmSetVal1";

                m_AlarmSetVal2.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal2.szParamName = objStrTable.GetString(GXW3StringID.STR_ALARM_SET_VAL_2);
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

                m_AlarmSetVal3.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal3.szParamName = objStrTable.GetString(GXW3StringID.STR_ALARM_SET_VAL_3);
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

                m_AlarmSetVal4.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
                m_AlarmSetVal4.szParamName = objStrTable.GetString(GXW3StringID.STR_ALARM_SET_VAL_4);
                m_AlarmSetVal4.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_AlarmSetVal4.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The last of the four alarm words; the output limits begin at the next address,
                // U42.
                m_AlarmSetVal4.dAddress = 41;
                m_AlarmSetVal4.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_AlarmSetVal4.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_AlarmSetVal4.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_AlarmSetVal4.Dictionary_ComboVal = null;
                m_AlarmSetVal4.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_AlarmSetVal4.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_AlarmSetVal4.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
                m_AlarmSetVal4.szVariableName = "AlarmSetVal4";

                // Loop-disconnect time is unsigned seconds at U59. The dead band at U60 follows
                // the input range.
                m_LoopDisconnectTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT;
                m_LoopDisconnectTime.szParamName = objStrTable.GetString(GXW3StringID.STR_LOOP_DISCONNECT_TIME);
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

                m_LoopDisconnectDeadBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_ROOP_DIRECT;
                m_LoopDisconnectDeadBand.szParamName = objStrTable.GetString(GXW3StringID.STR_LOOP_DISCONNECT_DEADBAND);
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

                // The third rise-temperature entry and the only per-channel one; the range and
                // soak in the same group are common data.
                m_TempRiseFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
                m_TempRiseFlag.szParamName = objStrTable.GetString(GXW3StringID.STR_RISE_TEMP_FLAG);
                // An unsigned word shown with a 0/1 combo, drawn as an I/O signal.
                m_TempRiseFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_TempRiseFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // U17 is a low address like the read-only measured value at U9 and heating output
                // at U13, and this entry is read-only as well.
                m_TempRiseFlag.dAddress = 17;
                m_TempRiseFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TempRiseFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TempRiseFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_TempRiseFlag.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_TempRiseFlag.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_TempRiseFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TempRiseFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_TempRiseFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TempRiseFlag.szVariableName = "TempRiseFlag";

                m_SimultaneousRise.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP_SAME;
                m_SimultaneousRise.szParamName = objStrTable.GetString(GXW3StringID.STR_SIMULTANEOUS_RISE);
                m_SimultaneousRise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_SimultaneousRise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_SimultaneousRise.dAddress = 734;
                m_SimultaneousRise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_SimultaneousRise.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_SimultaneousRise.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_SimultaneousRise.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_SimultaneousRise.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_SimultaneousRise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_SimultaneousRise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_SimultaneousRise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_SimultaneousRise.szVariableName = "SimultaneousRise";

                // Auto-tuning bias in input-range units at U53. It shares the adjust-sensitivity
                // draw method.
                m_ATBias.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATBias.szParamName = objStrTable.GetString(GXW3StringID.STR_AT_BIAS);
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

                m_ATRoopDisconect.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATRoopDisconect.szParamName = objStrTable.GetString(GXW3StringID.STR_AT_ROOP_DISCONECT);
                m_ATRoopDisconect.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
                m_ATRoopDisconect.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_ATRoopDisconect.dAddress = 571;
                m_ATRoopDisconect.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATRoopDisconect.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                // Writable, while the other two separate-bit words, at U30 and U786, are
                // read-only.
                m_ATRoopDisconect.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Two search choices, 0 and 1, stored in a separate-bit word at U571.
                m_ATRoopDisconect.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_DIRECT_SEARCH_1));
                m_ATRoopDisconect.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_DIRECT_SEARCH_2));
                m_ATRoopDisconect.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATRoopDisconect.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_ATRoopDisconect.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATRoopDisconect.szVariableName = "ATRoopDisconect";

                m_ATMode.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATMode.szParamName = objStrTable.GetString(GXW3StringID.STR_AT_MODE_SETUP);
                m_ATMode.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATMode.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Start (0) or restart (1) of auto-tuning, as a signed word at U184.
                m_ATMode.dAddress = 184;
                m_ATMode.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_ATMode.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATMode.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATMode.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_START));
                m_ATMode.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_RESTART));
                m_ATMode.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATMode.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATMode.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATMode.szVariableName = "ATMode";

                m_ATErrTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_ATErrTime.szParamName = objStrTable.GetString(GXW3StringID.STR_AT_ERR_TIME);
                m_ATErrTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_ATErrTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Auto-tuning error time in minutes at U1049.
                m_ATErrTime.dAddress = 1049;
                m_ATErrTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
                m_ATErrTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_ATErrTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_ATErrTime.Dictionary_ComboVal = null;
                m_ATErrTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_ATErrTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_ATErrTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_ATErrTime.szVariableName = "ATErrTime";

                m_PIDATBackUp.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
                m_PIDATBackUp.szParamName = objStrTable.GetString(GXW3StringID.STR_PID_AT_BACKUP);
                m_PIDATBackUp.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_PIDATBackUp.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Writable unsigned word at U63 with an on/off choice.
                m_PIDATBackUp.dAddress = 63;
                m_PIDATBackUp.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_PIDATBackUp.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_PIDATBackUp.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_PIDATBackUp.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_PIDATBackUp.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_PIDATBackUp.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_PIDATBackUp.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_PIDATBackUp.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_PIDATBackUp.szVariableName = "PIDATBackUp";

                // The first of nine disturbance-suppression entries. They are configured in
                // address order: 1044, 1045, 1047 and 1048, then the words from 1454 to 1462.
                m_NoiseJudgePosition.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_NoiseJudgePosition.szParamName = objStrTable.GetString(GXW3StringID.STR_NOISE_JUDGE_POSITION);
                m_NoiseJudgePosition.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_NoiseJudgePosition.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Uses its own draw method and the input-range unit.
                m_NoiseJudgePosition.dAddress = 1044;
                m_NoiseJudgePosition.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
                m_NoiseJudgePosition.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
                m_NoiseJudgePosition.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_NoiseJudgePosition.Dictionary_ComboVal = null;
                m_NoiseJudgePosition.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_NoiseJudgePosition.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                // PROT_WAY_NOISE_JUDGE_POSITION is used by this entry only.
                m_NoiseJudgePosition.protWay = ENUM_PROT_WAY.PROT_WAY_NOISE_JUDGE_POSITION;
                m_NoiseJudgePosition.szVariableName = "NoiseJudgePosition";

                m_TargetValReturnTurn.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_TargetValReturnTurn.szParamName = objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN);
                m_TargetValReturnTurn.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_TargetValReturnTurn.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_TargetValReturnTurn.dAddress = 1045;
                // No unit or step: the stored word is one of the keys below, 0 to 10.
                m_TargetValReturnTurn.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_TargetValReturnTurn.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_TargetValReturnTurn.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                // Eleven choices, keyed 0 to 10. Keys must be unique because Dictionary.Add throws
                // on a duplicate.
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_NOCONTROL));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_UP_1));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(2, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_DOWN_1));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(3, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_UPPURE_1));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(4, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_DOWNPURE_1));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(5, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_UP_2));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(6, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_DOWN_2));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(7, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_UPPURE_2));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(8, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_DOWNPURE_2));
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(9, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_OTHER_1));
                // Keys 0 to 4 also label m_OverShootStrength. Each entry looks up its own strings,
                // so changing an ID here does not change the overshoot labels.
                m_TargetValReturnTurn.Dictionary_ComboVal.Add(10, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_OTHER_2));
                m_TargetValReturnTurn.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_TargetValReturnTurn.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_TargetValReturnTurn.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_TargetValReturnTurn.szVariableName = "TargetValReturnTurn";

                m_FeedForward.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForward.szParamName = objStrTable.GetString(GXW3StringID.STR_FEEDFORWARD);
                m_FeedForward.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForward.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Feed-forward amount in percent with one decimal, at U1047.
                m_FeedForward.dAddress = 1047;
                m_FeedForward.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
                m_FeedForward.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                m_FeedForward.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForward.Dictionary_ComboVal = null;
                m_FeedForward.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForward.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_FeedForward.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForward.szVariableName = "FeedForward";

                m_FeedForwardTurning.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurning.szParamName = objStrTable.GetString(GXW3StringID.STR_FEEDFORWARD_TURNING);
                m_FeedForwardTurning.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
                m_FeedForwardTurning.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Stored as a signed word but offered only the two labels, for 0 and 1.
                m_FeedForwardTurning.dAddress = 1048;
                m_FeedForwardTurning.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurning.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurning.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_FeedForwardTurning.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_FeedForwardTurning.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_FeedForwardTurning.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurning.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurning.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurning.szVariableName = "FeedForwardTurning";

                m_FeedForwardChangeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardChangeFlg.szParamName = objStrTable.GetString(GXW3StringID.STR_FEEDFORWARD_CHANGEFLG);
                m_FeedForwardChangeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardChangeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Four read-only select-bit flags. Three share word 1454, at bit addresses 1454,
                // 1454.1 and 1454.8.
                m_FeedForwardChangeFlg.dAddress = 1454;
                m_FeedForwardChangeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardChangeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardChangeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_FeedForwardChangeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardChangeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardChangeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardChangeFlg.szVariableName = "FeedForwardChangeFlg";

                m_FeedForwardTurningState.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurningState.szParamName = objStrTable.GetString(GXW3StringID.STR_FEEDFORWARD_TURNINGSTATE);
                m_FeedForwardTurningState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardTurningState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardTurningState.dAddress = 1454.1;
                m_FeedForwardTurningState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurningState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurningState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardTurningState.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_FeedForwardTurningState.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_FeedForwardTurningState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurningState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurningState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurningState.szVariableName = "FeedForwardTurningState";

                m_FeedForwardTurningErrFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardTurningErrFlg.szParamName = objStrTable.GetString(GXW3StringID.STR_FFTURNING_ERRFLG);
                m_FeedForwardTurningErrFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
                m_FeedForwardTurningErrFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // The third flag of word 1454, after the tuning state at .1; the three flags are
                // registered in address order.
                m_FeedForwardTurningErrFlg.dAddress = 1454.8;
                m_FeedForwardTurningErrFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardTurningErrFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardTurningErrFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_FeedForwardTurningErrFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardTurningErrFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardTurningErrFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardTurningErrFlg.szVariableName = "FeedForwardTurningErrFlg";

                m_FeedForwardReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardReadyFlg.szParamName = objStrTable.GetString(GXW3StringID.STR_FEEDFORWARD_READYFLG);
                // Ready flags at U1458 and U1462 are read as whole unsigned words but labelled
                // only for 0 and 1.
                m_FeedForwardReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_FeedForwardReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                m_FeedForwardReadyFlg.dAddress = 1458;
                m_FeedForwardReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_FeedForwardReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardReadyFlg.szVariableName = "FeedForwardReadyFlg";

                m_FeedForwardForceReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
                m_FeedForwardForceReadyFlg.szParamName = objStrTable.GetString(GXW3StringID.STR_FF_FORCEREADYFLG);
                m_FeedForwardForceReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_FeedForwardForceReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Four addresses after the ready flag at U1458, and configured the same way apart
                // from address and names.
                m_FeedForwardForceReadyFlg.dAddress = 1462;
                m_FeedForwardForceReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_FeedForwardForceReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_FeedForwardForceReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_AT_OFF));
                m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_AT_ON));
                m_FeedForwardForceReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_FeedForwardForceReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
                m_FeedForwardForceReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_FeedForwardForceReadyFlg.szVariableName = "FeedForwardForceReadyFlg";

                // The only entry in the overshoot group.
                m_OverShootStrength.category = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
                m_OverShootStrength.szParamName = objStrTable.GetString(GXW3StringID.STR_OVER_SHOOT_STRENGTH);
                // Unsigned, while the return-turn entry whose strings it borrows is signed.
                m_OverShootStrength.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
                m_OverShootStrength.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
                // Five choices (0 to 4) at U1050, labelled with the return-turn strings.
                m_OverShootStrength.dAddress = 1050;
                m_OverShootStrength.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
                m_OverShootStrength.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
                m_OverShootStrength.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
                m_OverShootStrength.Dictionary_ComboVal.Add(0, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_NOCONTROL));
                m_OverShootStrength.Dictionary_ComboVal.Add(1, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_UP_1));
                m_OverShootStrength.Dictionary_ComboVal.Add(2, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_DOWN_1));
                m_OverShootStrength.Dictionary_ComboVal.Add(3, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_UPPURE_1));
                m_OverShootStrength.Dictionary_ComboVal.Add(4, objStrTable.GetString(GXW3StringID.STR_TARGETVAL_RETURNTURN_DOWNPURE_1));
                m_OverShootStrength.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
                m_OverShootStrength.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
                m_OverShootStrength.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
                m_OverShootStrength.szVariableName = "OverShootStrength";

                #endregion
            }
        }

        /// <summary>
        /// デフォルトのパラメータリストを取得する.
        /// </summary>
        /// <param name="defaultDataList">デフォルトのパラメータリスト</param>
        public override void GetDefaultParamList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // The default parameter grid holds only measured value and target value, placed on the
            // lists set in the constructor.
            int[] iChannelList = CHList_TempMeasure;
            // Each call passes the whole channel array with one entry. With the constructor's
            // values both arrays hold 0, 1, 2 and 3, so the measured value and then the target
            // value are each handed four channels.
            MakeGridData(ref defaultDataList, iChannelList, m_tempMeasure);
            iChannelList = CHList_TargetVal;
            MakeGridData(ref defaultDataList, iChannelList, m_targetVal);
        }

        /// <summary>
        /// デフォルトの制御オーダー起動パラメータリストを取得する.
        /// </summary>
        /// <param name="defaultDataList">デフォルトの制御オーダー起動パラメータリスト</param>
        public override void GetDefaultControlOrderList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // Builds the control-order grid. The order of the calls sets the row order, with each
            // order entry followed by its status.
            int[] iChannelList;

            // All four channels, used for the feed-forward and auto/manual entries.
            int[] iChannelOrderList = { 0, 1, 2, 3 };

            //オートチューニング MODE 
            iChannelList = this.CHList_MoveMode;
            // Mode entries go on channel 0 only, because CHList_MoveMode holds the single value 0.
            MakeGridData(ref defaultDataList, iChannelList, m_MoveMode_Order);
            MakeGridData(ref defaultDataList, iChannelList, m_MoveMode_Status);

            //オートチューニング PID AT
            iChannelList = this.CHList_ATPID;
            // The auto-tuning order, status and PID stop are shown on all four channels.
            MakeGridData(ref defaultDataList, iChannelList, m_AT_Order);
            MakeGridData(ref defaultDataList, iChannelList, m_AT_Status);
            iChannelList = this.CHList_ATPID;
            MakeGridData(ref defaultDataList, iChannelList, m_PIDStop_Order);

            //在荷補償機能
            iChannelList = this.CHList_BackUp;
            // Backup appears on channel 0 only, like the mode entries.
            MakeGridData(ref defaultDataList, iChannelList, m_BackUp_Order);
            MakeGridData(ref defaultDataList, iChannelList, m_BackUp_Status);

            //負荷変動抑制機能
            iChannelList = iChannelOrderList;
            // iChannelOrderList is a local array. Editing CHList_ATPID therefore changes the
            // auto-tuning rows but not the feed-forward or auto/manual rows.
            MakeGridData(ref defaultDataList, iChannelList, m_FeedForwardSignal);
            iChannelList = iChannelOrderList;
            // The feed-forward state follows the signal on the same four channels.
            MakeGridData(ref defaultDataList, iChannelList, m_FeedForwardState);

            //オートマニュアル切替 
            iChannelList = iChannelOrderList;
            MakeGridData(ref defaultDataList, iChannelList, m_AutoManChange);
            iChannelList = iChannelOrderList;
            // The manual-mode flag comes last, after the auto/manual switch, and both use the same
            // local four-channel array.
            MakeGridData(ref defaultDataList, iChannelList, m_ManModeFlg);

            // Eleven entries in all: the mode pair on channel 0; the auto-tuning order, status and
            // PID stop on four channels; the backup pair on channel 0; and the feed-forward
            // signal, feed-forward state, auto/manual switch and manual-mode flag on four
            // channels.
            return;
        }

        /// <summary>
        /// デフォルトの登録データリストを取得する.
        /// </summary>
        /// <param name="defaultDataList">デフォルトの登録データリスト</param>
        public override void GetRegistDefaultDataList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // A local list of all four channels. It holds the same values as CHList_Mixture_1 but
            // is a separate array.
            int[] iChannelList = new int[]{0, 1, 2, 3};
            // The measured value uses this local array, not CHList_TempMeasure, so this grid and
            // the default parameter grid can differ if either array changes. The method passes 60
            // entries in all: 37 on CHList_Mixture_1, 10 on CHList_Mixture_3, 4 on
            // CHList_Mixture_2, 3 on the local array, one each on CHList_MoveMode and
            // CHList_BackUp, and 4 on CHList_Common.
            MakeGridData(ref defaultDataList, iChannelList, m_tempMeasure);
            // The registration order fixes the row order of the data grid. Heating/cooling entries
            // use channels 0 and 1, and the loop-disconnect entries use channels 2 and 3.
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_targetVal);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_targetvalMonitor);
            // CHList_Mixture_3 holds 0 and 1, so this band and the next get channels 0 and 1,
            // while the integral time two calls later gets 0 to 3.
            MakeGridData(ref defaultDataList, this.CHList_Mixture_3, m_HeatProportionalBand);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_3, m_CoolProportionalBand);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_IntegrationTime);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_DerivativeTime);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_3, m_HeatOperationAmount);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_3, m_CoolOperationAmount);
            // The auto/manual switch is registered here as well as in the control-order grid.
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_AutoManChange);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_ManOutput);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_AdjustSensitivity);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_ManualReset);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_3, m_HeatControlCycle);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_3, m_CoolControlCycle);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_ControlledParameter);
            // The compile flag, and the alarm flag further down, take the local four-channel array
            // rather than CHList_Mixture_1; both arrays hold 0 to 3.
            MakeGridData(ref defaultDataList, iChannelList, m_TempCompileFlag);
            // The manual-mode flag is registered here on all four channels and also ends the
            // control-order grid.
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_ManModeFlg);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_3, m_HeatTransistorFlg);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_3, m_HeatTransistorOnDelay);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_3, m_CoolTransistorFlg);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_3, m_CoolTransistorOnDelay);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_ATState);
            MakeGridData(ref defaultDataList, iChannelList, m_AlarmFlag);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_UpperOutputLimiter);
            // The lower output limit is registered only for channels 2 and 3, while the upper
            // limit covers all four.
            MakeGridData(ref defaultDataList, this.CHList_Mixture_2, m_LowerOutputLimiter);
            // The change-rate limit, then the two setting limits and the two rate limits, all on
            // the four channels of CHList_Mixture_1.
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_OutChangeLimiter);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_UpperLimiter);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_LowerLimiter);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_SetLimiter_Rise);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_SetLimiter_Down);
            // The four alarm set values, in address order from U38 to U41.
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_AlarmSetVal1);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_AlarmSetVal2);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_AlarmSetVal3);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_AlarmSetVal4);
            // The loop-disconnect entries take channels 2 and 3, the channels the heating and
            // cooling rows above leave out.
            MakeGridData(ref defaultDataList, this.CHList_Mixture_2, m_LoopDisconnectTime);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_2, m_LoopDisconnectDeadBand);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_TempRiseFlag);
            // The auto-tuning rows: bias on four channels, the loop-disconnect search on channels
            // 2 and 3, then mode, error time and PID backup on four channels.
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_ATBias);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_2, m_ATRoopDisconect);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_ATMode);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_ATErrTime);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_PIDATBackUp);
            // The disturbance-suppression rows in address order from U1044 to U1048, then the
            // state and the flags read from the words at 1450 and above.
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_NoiseJudgePosition);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_TargetValReturnTurn);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_FeedForward);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_FeedForwardTurning);
            // The feed-forward state appears here as well as in the control-order grid, while the
            // signal at U1046 appears only there.
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_FeedForwardState);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_FeedForwardChangeFlg);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_FeedForwardTurningState);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_FeedForwardTurningErrFlg);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_FeedForwardReadyFlg);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_FeedForwardForceReadyFlg);
            MakeGridData(ref defaultDataList, this.CHList_Mixture_1, m_OverShootStrength);
            // The mode and backup statuses are registered on channel 0 only.
            MakeGridData(ref defaultDataList, this.CHList_MoveMode, m_MoveMode_Status);
            MakeGridData(ref defaultDataList, this.CHList_BackUp, m_BackUp_Status);
            // Common-data entries go on CHList_Common, which this class does not set.
            MakeGridData(ref defaultDataList, this.CHList_Common, m_AlarmDeadZone);
            MakeGridData(ref defaultDataList, this.CHList_Common, m_AlarmDelayTimes);
            MakeGridData(ref defaultDataList, this.CHList_Common, m_TempRiseSoak);
            // The rise range comes after the soak here, the reverse of the constructor's order;
            // rows follow this list, not the constructor.
            MakeGridData(ref defaultDataList, this.CHList_Common, m_TempRiseRange);
        }
    }
}
