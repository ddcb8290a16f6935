/*
 * Describes the parameters of a temperature module in heat-and-cool mode, and builds the lists of
 * default rows from them. The constructor passes CONTROL_MODE_HEAT_AND_COOL to the State base,
 * stores the channel number and sets the inherited channel lists. It then fills in each descriptor
 * field in turn: group, display name from the string table, data type, device (X, Y or U),
 * address, unit, step, access, option table, common flag, chart type, plot method and variable
 * name. GetDefaultParamList, GetDefaultControlOrderList and GetRegistDefaultDataList each pass
 * those descriptors, with a channel list, to the base class's MakeGridData, so they rely on the
 * constructor having filled the fields first. Most calls pass CHList_HeatCool, {0, 1}, while
 * four-channel, single-channel and common lists cover the rest. The nested classes add no members
 * to Data; they only give each field its own type.
 */
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// 「HEAT&COOLモードQ」用のパラメータ情報を保持するオブジェクト
    /// </summary>
    internal class HeatCoolState_Q : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State
    {

        /// <summary>
        /// HEAT&COOLモードQモードのチャネル情報リスト
        /// </summary>
        public int[] CHList_HeatCool = { 0 ,1 };

        /// <summary>
        /// コールドジャンクション温度
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempMeasure m_tempMeasure = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempMeasure();

        
        /// <summary>
        /// ヒート比例帯設定値
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.HeatProportionalBand m_HeatProportionalBand = new HeatProportionalBand();
        
        /// <summary>
        /// クール比例帯設定値
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.CoolProportionalBand m_CoolProportionalBand = new CoolProportionalBand();

        /// <summary>
        /// 目標値設定
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TargetVal m_targetVal = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TargetVal();
        /// <summary>
        /// 目標値監視
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TargetValMonitor m_targetvalMonitor = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TargetValMonitor();
        /// <summary>
        /// 積分時間
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.IntegrationTime m_IntegrationTime = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.IntegrationTime();
        /// <summary>
        /// 微分動作量
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.DerivativeTime m_DerivativeTime = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.DerivativeTime();
        /// <summary>
        /// ヒート演算量
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.HeatOperationAmount m_HeatOperationAmount = new HeatOperationAmount();

        /// <summary>
        /// クール演算量
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.CoolOperationAmount m_CoolOperationAmount = new CoolOperationAmount();

        /// <summary>
        /// 手動時出力値
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.ManOutput m_ManOutput = new ManOutput();
        /// <summary>
        /// 感度調整
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AdjustSensitivity m_AdjustSensitivity = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AdjustSensitivity();

        /// <summary>
        /// 手動リセット
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.ManualReset m_ManualReset = new ManualReset();
        /// <summary>
        /// ヒート制御周期時間
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.HeatControlCycle m_HeatControlCycle = new HeatControlCycle();
        /// <summary>
        /// クール制御周期時間
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.CoolControlCycle m_CoolControlCycle = new CoolControlCycle();
        /// <summary>
        /// 演算制御パラメータ
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ControlledParameter m_ControlledParameter = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ControlledParameter();
        /// <summary>
        /// 温度コンパイルの実施状態
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempCompileFlag m_TempCompileFlag = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempCompileFlag();
        /// <summary>
        /// ヒートトランジスタ出力
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.HeatTransistorFlg m_HeatTransistorFlg = new HeatTransistorFlg();
        /// <summary>
        /// ヒートトランジスタON出力時間
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.HeatTransistorOnDelay m_HeatTransistorOnDelay = new HeatTransistorOnDelay();
        /// <summary>
        /// クールトランジスタ出力
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.CoolTransistorFlg m_CoolTransistorFlg = new CoolTransistorFlg();
        /// <summary>
        /// クールトランジスタ出力ONディレイ
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.CoolTransistorOnDelay m_CoolTransistorOnDelay = new CoolTransistorOnDelay();
        /// <summary>
        /// オートチューニング状態
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATState m_ATState = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATState();
        /// <summary>
        /// アラーム状態フラグ
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmFlag m_AlarmFlag = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmFlag();
        /// <summary>
        /// 出力リミッタ上限
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.UpperOutputLimiter m_UpperOutputLimiter = new UpperOutputLimiter();
        /// <summary>
        /// 出力変化率リミッタ
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.OutChangeLimiter m_OutChangeLimiter = new OutChangeLimiter();
        /// <summary>
        /// 測定上限リミッタ
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.UpperLimiter m_UpperLimiter = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.UpperLimiter();
        /// <summary>
        /// 測定下限リミッタ
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.LowerLimiter m_LowerLimiter = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.LowerLimiter();
        /// <summary>
        /// 設定リミッタ上側
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.SetLimiter_Rise m_SetLimiter_Rise = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.SetLimiter_Rise();
        /// <summary>
        /// 設定リミッタ下側
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.SetLimiter_Down m_SetLimiter_Down = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.SetLimiter_Down();
        /// <summary>
        /// アラーム1設定値
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal1 m_AlarmSetVal1 = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal1();
        /// <summary>
        /// アラーム2設定値
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal2 m_AlarmSetVal2 = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal2();
        /// <summary>
        /// アラーム3設定値
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal3 m_AlarmSetVal3 = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal3();
        /// <summary>
        /// アラーム4設定値
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal4 m_AlarmSetVal4 = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmSetVal4();
        /// <summary>
        /// アラーム動作にかかわるアラームデッドゾーン
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmDeadZone m_AlarmDeadZone = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmDeadZone();
        /// <summary>
        /// 全アラーム動作に有効なアラーム指定時間
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmDelayTimes m_AlarmDelayTimes = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AlarmDelayTimes();
        /// <summary>
        /// 温度上昇幅
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempRiseRange m_TempRiseRange = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempRiseRange();
        /// <summary>
        /// 温度上昇完了待ち
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempRiseSoak m_TempRiseSoak = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempRiseSoak();
        /// <summary>
        /// 温度上昇の有無
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempRiseFlag m_TempRiseFlag = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.TempRiseFlag();
        /// <summary>
        /// オートチューニング上昇バイアス
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATBias m_ATBias = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATBias();
        /// <summary>
        /// オートチューニングモード
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATMode m_ATMode = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATMode();
        /// <summary>
        /// オートチューニング制限時間
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATErrTime m_ATErrTime = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.ATErrTime();
        /// <summary>
        /// PIDの状態
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.PIDATBackUp m_PIDATBackUp = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.PIDATBackUp();
        /// <summary>
        /// 外乱判定ポジションゾーン
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.NoiseJudgePosition m_NoiseJudgePosition = new NoiseJudgePosition();
        /// <summary>
        /// 外乱判定ターン比率
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.TargetValReturnTurn m_TargetValReturnTurn = new TargetValReturnTurn();
        /// <summary>
        /// FeedForward緩和定数
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.FeedForward m_FeedForward = new FeedForward();
        /// <summary>
        /// FeedForward自動算出時の緩和定数
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.FeedForwardTurning m_FeedForwardTurning = new FeedForwardTurning();
        /// <summary>
        /// FeedForwardReady時の許容変化
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.FeedForwardChangeFlg m_FeedForwardChangeFlg = new FeedForwardChangeFlg();
        /// <summary>
        /// Feedforward自動算出モードの状態
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.FeedForwardTurningState m_FeedForwardTurningState = new FeedForwardTurningState();
        /// <summary>
        /// FeedForwardReadyエラー状態
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.FeedForwardTurningErrFlg m_FeedForwardTurningErrFlg = new FeedForwardTurningErrFlg();
        /// <summary>
        /// FeedForwardReady状態
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.FeedForwardReadyFlg m_FeedForwardReadyFlg = new FeedForwardReadyFlg();
        /// <summary>
        /// FeedForwardReady型式変化チェック
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.FeedForwardForceReadyFlg m_FeedForwardForceReadyFlg = new FeedForwardForceReadyFlg();
        /// <summary>
        /// オーバーシュートの強さ
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.OverShootStrength m_OverShootStrength = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.OverShootStrength();
        /// <summary>
        /// 起動モード指示
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.MoveMode_Order m_MoveMode_Order = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.MoveMode_Order();
        /// <summary>
        /// 起動モード状態
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.MoveMode_Status m_MoveMode_Status = new State.MoveMode_Status();
        /// <summary>
        /// オートチューニング指示
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AT_Order m_AT_Order = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AT_Order();
        /// <summary>
        /// オートチューニング状態
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AT_Status m_AT_Status = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AT_Status();
        /// <summary>
        /// PID動作停止指示
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.PIDStop_Order m_PIDStop_Order = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.PIDStop_Order();
        /// <summary>
        /// バックアップ指示
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.BackUp_Order m_BackUp_Order = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.BackUp_Order();
        /// <summary>
        /// バックアップ状態
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.BackUp_Status m_BackUp_Status = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.BackUp_Status();
        /// <summary>
        /// FeedForward型式
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.FeedForwardSignal m_FeedForwardSignal = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.FeedForwardSignal();
        /// <summary>
        /// FeedForward状態
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.FeedForwardState m_FeedForwardState = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.FeedForwardState();
        /// <summary>
        /// AUTO-MAN切換モード
        /// </summary>
        public Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AutoManChange m_AutoManChange = new Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.AutoManChange();
        /// <summary>
        /// ManModeフラグ
        /// </summary>
        private Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.HeatCoolState_Q.ManModeFlg m_ManModeFlg = new ManModeFlg();  
        
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iCH">モジュール内のチャネルNo</param>
        public HeatCoolState_Q(int iCH)
            : base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_HEAT_AND_COOL)
        {

            // The string table is disposed when this block ends, so every GetString call for the
            // display names must stay inside it.
            using (StringTable resTable = StringTable.CreateStringTable(this))
            {
                // The channel number within the module is stored before any item is set up.
                m_iCH = iCH;

            //コールドジャンクション温度
            CHList_TempMeasure = new int[] {0 ,1,2,3};
            // Cold-junction temperature and the target value are listed for channels 0 to 3, while
            // start mode and backup are listed for channel 0 only.
            CHList_TargetVal = new int[] { 0, 1, 2, 3 };
            // Both GetDefaultControlOrderList and GetRegistDefaultDataList pass CHList_MoveMode
            // for the start-mode items. With the single entry 0, each of those calls covers
            // channel 0 alone, whatever channel number the constructor received in iCH.
            CHList_MoveMode = new int[] { 0 };
            // CHList_BackUp is used for the backup order and the backup status in the
            // control-order list, but only for the backup status in the registration list. Adding
            // a channel here widens both.
            CHList_BackUp = new int[] { 0 };

            // The control-order items come in pairs that share an address. The order is written to
            // a Y device with read-write access, and its status is read back from the X device at
            // the same address: start mode at 1, auto-tuning at 4, backup at 8.
            m_MoveMode_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
            // The integer ID is cast to GXW3StringID for the lookup. Order and status items take
            // their names from the 2003xxx range, while most parameter items further down use
            // 2002xxx IDs, and option labels use 2001xxx IDs.
            m_MoveMode_Order.szParamName = resTable.GetString((GXW3StringID)2003001);
            // Every X- and Y-device item in this constructor is DATATYPE_BIT. The U-device items
            // are signed or unsigned words, separate-bit words or select-bit words instead.
            m_MoveMode_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
            // The Y device is the writable side of a pair. The matching status item below keeps
            // the same dAddress but switches deviceType to X and access to read-only.
            m_MoveMode_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
            // dAddress must be a double, because later items assign values such as 21.8 and
            // 1454.1. The X and Y bits and most words use whole numbers.
            m_MoveMode_Order.dAddress = 1;
            // Order and status bits carry no engineering unit. Numeric words use percent, seconds,
            // minutes, a count or the input range instead.
            m_MoveMode_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            // MIN_INC_ZERO is used by each item whose unit is NONE, SECOND, MINUTES or TIMES.
            // Percent items use MIN_INC_FIRST_PLACE, and input-range items use MIN_INC_INPUTRANGE.
            m_MoveMode_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            // DATA_ACCESS_RW marks an item that the tool may write. Each X-device item and each
            // monitor, flag or state word in this class is set to DATA_ACCESS_R.
            m_MoveMode_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            // Each combo key is the raw value and maps to a display string. Dictionary.Add throws
            // on a duplicate key, so these options can be added only once for each instance.
            m_MoveMode_Order.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001022));
            // Key 1 is the only other option, so a start-mode value other than 0 or 1 has no
            // display string in this table.
            m_MoveMode_Order.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001023));
            // Start mode is marked as common data, unlike the auto-tuning and PID-stop orders,
            // which are per channel.
            m_MoveMode_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
            // Most two-option items use the I/O-signal chart type. Numeric items, the multi-option
            // items (auto-tuning status, control parameter, return-turn ratio and overshoot
            // strength) and the two-option ATMode use PROT_TYPE_MONITOR.
            m_MoveMode_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            // PROT_WAY_NORMAL is the plot method for all but six kinds of item. Only the four
            // alarm set values, the alarm dead zone, the rise range, sensitivity adjustment, the
            // auto-tuning bias and the disturbance position zone choose another method.
            m_MoveMode_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

            // The status item shares the control-order category with its order even though it is
            // read-only, so category alone does not tell an order from its status.
            m_MoveMode_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
            // The status names use IDs 2003010, 2003011, 2003012 and 2003014, while the orders
            // they pair with use 2003001, 2003002 and 2003004.
            m_MoveMode_Status.szParamName = resTable.GetString((GXW3StringID)2003010);
            m_MoveMode_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
            // Reading X at the same address as the Y order keeps the pair aligned by number.
            // Changing only one of the two addresses would split the pair.
            m_MoveMode_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
            m_MoveMode_Status.dAddress = 1;
            m_MoveMode_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_MoveMode_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            // Status bits are read-only, so a grid built from this descriptor should not offer a
            // write for it.
            m_MoveMode_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            // The start-mode status has its own option strings (2001013 and 2001014), distinct
            // from the order's 2001022 and 2001023. The same raw value can therefore be labelled
            // differently on the two sides.
            m_MoveMode_Status.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001013));
            m_MoveMode_Status.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001014));
            // The start-mode status is common data, like its order, which is consistent with both
            // being listed for channel 0 alone.
            m_MoveMode_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
            m_MoveMode_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_MoveMode_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

            m_AT_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
            // The auto-tuning order takes display name ID 2003002, the next ID after the
            // start-mode order's 2003001.
            m_AT_Order.szParamName = resTable.GetString((GXW3StringID)2003002);
            m_AT_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
            // Like the start-mode order, the auto-tuning order is written through the Y device and
            // is read-write.
            m_AT_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
            // Auto-tuning uses bit 4 for both the Y order and the X status. m_ATState further down
            // reads the same X4 input.
            m_AT_Order.dAddress = 4;
            m_AT_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_AT_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_AT_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            // The generic two-option pair 2001004/2001005 is reused by most on/off items here.
            // Only start mode, auto-tuning status, auto-tuning mode, auto/manual switching, the
            // control parameter, the return-turn ratio and the overshoot strength use other option
            // IDs.
            m_AT_Order.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_AT_Order.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_AT_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_AT_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_AT_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

            m_AT_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
            // The auto-tuning status is named by ID 2003011, between the start-mode status
            // (2003010) and the backup status (2003012).
            m_AT_Status.szParamName = resTable.GetString((GXW3StringID)2003011);
            m_AT_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
            m_AT_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
            m_AT_Status.dAddress = 4;
            m_AT_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_AT_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_AT_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            // The auto-tuning status has three states, keys 0 to 2. The string IDs for keys 1 and
            // 2 are not in numeric order, so the keys, not the IDs, decide the order of the
            // options.
            m_AT_Status.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001015));
            m_AT_Status.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001017));
            m_AT_Status.Dictionary_ComboVal.Add(2, resTable.GetString((GXW3StringID)2001016));
            // The auto-tuning status is per channel, and GetDefaultControlOrderList adds it for
            // channels 0 and 1 right after its order.
            m_AT_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            // The auto-tuning status has three states, so it is charted as a monitor value rather
            // than an on/off I/O signal.
            m_AT_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            // The plot method stays normal even though the chart type differs from the other
            // X-device items.
            m_AT_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

            m_PIDStop_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
            // The PID-stop order is named by ID 2003003, which places it between auto-tuning
            // (2003002) and backup (2003004) in the order-name range.
            m_PIDStop_Order.szParamName = resTable.GetString((GXW3StringID)2003003);
            m_PIDStop_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
            m_PIDStop_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
            // The PID-stop order has no status twin in this class. It is a lone Y bit at 12, and
            // it appears in the control-order list but not in the registration list.
            m_PIDStop_Order.dAddress = 12;
            m_PIDStop_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_PIDStop_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_PIDStop_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_PIDStop_Order.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_PIDStop_Order.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            // Per channel like the auto-tuning order, so the control-order list adds it for
            // channels 0 and 1.
            m_PIDStop_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_PIDStop_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_PIDStop_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

            m_BackUp_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
            // The backup order is named by ID 2003004, the last of the four Y-device order names.
            m_BackUp_Order.szParamName = resTable.GetString((GXW3StringID)2003004);
            m_BackUp_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
            m_BackUp_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
            // The backup order and the backup status are both common data at address 8, as are the
            // start-mode pair.
            m_BackUp_Order.dAddress = 8;
            m_BackUp_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_BackUp_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            // Read-write on Y like the other orders. The backup status below reads the matching X
            // bit.
            m_BackUp_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_BackUp_Order.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_BackUp_Order.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_BackUp_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
            m_BackUp_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_BackUp_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

            m_BackUp_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
            // The backup status is named by ID 2003012. It is the last of the three X-device
            // status names that pair with a Y order.
            m_BackUp_Status.szParamName = resTable.GetString((GXW3StringID)2003012);
            m_BackUp_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
            m_BackUp_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
            m_BackUp_Status.dAddress = 8;
            m_BackUp_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_BackUp_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_BackUp_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            // Unlike the start-mode pair, the backup order and the backup status share the generic
            // option strings 2001004 and 2001005.
            m_BackUp_Status.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_BackUp_Status.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_BackUp_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
            m_BackUp_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_BackUp_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;

            m_FeedForwardSignal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
            // Name ID 2003006 keeps this U-device word in the order-name range, even though it is
            // addressed as a word, not a Y bit.
            m_FeedForwardSignal.szParamName = resTable.GetString((GXW3StringID)2003006);
            // These word items in the U device still carry a two-entry option table, so only the
            // values 0 and 1 have a display name.
            m_FeedForwardSignal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_FeedForwardSignal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 1046 lies between the disturbance items at 1044 and 1045 and the items at 1047
            // to 1050 set up further down, yet this item is grouped with the control orders.
            m_FeedForwardSignal.dAddress = 1046;
            m_FeedForwardSignal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_FeedForwardSignal.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            // The signal is writable, while the feed-forward state at 1450 is read-only. This
            // mirrors the order/status split used for the X and Y bits.
            m_FeedForwardSignal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_FeedForwardSignal.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_FeedForwardSignal.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_FeedForwardSignal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_FeedForwardSignal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_FeedForwardSignal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            // szVariableName is set from here on; the Y and X order items above leave it unset.
            m_FeedForwardSignal.szVariableName = "FeedForwardSignal";

            m_FeedForwardState.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
            // The state takes name ID 2003014, next to the other status names in the 2003010
            // range.
            m_FeedForwardState.szParamName = resTable.GetString((GXW3StringID)2003014);
            m_FeedForwardState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_FeedForwardState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The feed-forward state is read from word 1450. The readiness items further down use
            // 1454, 1458 and 1462.
            m_FeedForwardState.dAddress = 1450;
            m_FeedForwardState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_FeedForwardState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            // Read-only, and the only one of the two feed-forward signal/state items that
            // GetRegistDefaultDataList includes.
            m_FeedForwardState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_FeedForwardState.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_FeedForwardState.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_FeedForwardState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_FeedForwardState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_FeedForwardState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            // Each variable name is the field name without its m_ prefix, with the same case. For
            // example, m_targetvalMonitor gives "targetvalMonitor" and m_tempMeasure gives
            // "tempMeasure".
            m_FeedForwardState.szVariableName = "FeedForwardState";

            m_AutoManChange.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
            // The auto/manual switch takes name ID 2003007, in the order-name range, although it
            // is a U-device word.
            m_AutoManChange.szParamName = resTable.GetString((GXW3StringID)2003007);
            m_AutoManChange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_AutoManChange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 50 sits directly before the manual output value at 51. Both are per channel and
            // are registered for channels 0 and 1.
            m_AutoManChange.dAddress = 50;
            m_AutoManChange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_AutoManChange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_AutoManChange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            // The auto/manual switch has its own option strings (2001020 and 2001021) rather than
            // the generic pair.
            m_AutoManChange.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001020));
            m_AutoManChange.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001021));
            m_AutoManChange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_AutoManChange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_AutoManChange.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_AutoManChange.szVariableName = "AutoManChange";

            m_ManModeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
            // Although this item sits in the control-order category, its name comes from the
            // 2002xxx range used by parameter items.
            m_ManModeFlg.szParamName = resTable.GetString((GXW3StringID)2002031);
            // The ManMode flag is read as separate bits of word 30 and is read-only.
            m_ManModeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
            m_ManModeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 30 is read as separate bits, and the item is added for four channels in the
            // control-order list but only for channels 0 and 1 in the registration list.
            m_ManModeFlg.dAddress = 30;
            m_ManModeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_ManModeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_ManModeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_ManModeFlg.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_ManModeFlg.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_ManModeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_ManModeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_ManModeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_ManModeFlg.szVariableName = "ManModeFlg";

            //アラーム1設定値
            m_AlarmSetVal1.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
            // The alarm set value names use consecutive IDs 2002012 to 2002015, matching the
            // consecutive words 38 to 41.
            m_AlarmSetVal1.szParamName = resTable.GetString((GXW3StringID)2002012);
            m_AlarmSetVal1.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_AlarmSetVal1.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            m_AlarmSetVal1.dAddress = 38;
            // Unit and step both follow the input range, as for the target value, its monitor, the
            // measurement limiters, the auto-tuning bias and the disturbance position zone.
            m_AlarmSetVal1.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
            m_AlarmSetVal1.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
            // Alarm set values are writable words, and each is registered per channel rather than
            // as common data.
            m_AlarmSetVal1.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            // Numeric items carry no option table. The dictionary is set to null here, while
            // option items add entries to the dictionary that already exists.
            m_AlarmSetVal1.Dictionary_ComboVal = null;
            m_AlarmSetVal1.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_AlarmSetVal1.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            // The four alarm set values occupy consecutive words 38 to 41 and use the input-range
            // unit and step.
            m_AlarmSetVal1.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
            m_AlarmSetVal1.szVariableName = "AlarmSetVal1";

            //アラーム2設定値
            m_AlarmSetVal2.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
            // Alarm 2 repeats alarm 1's settings except for the name ID (2002013), the address
            // (39) and the variable name.
            m_AlarmSetVal2.szParamName = resTable.GetString((GXW3StringID)2002013);
            m_AlarmSetVal2.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_AlarmSetVal2.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // 39 is alarm 1's 38 plus one. Alarm 3 and alarm 4 continue at 40 and 41.
            m_AlarmSetVal2.dAddress = 39;
            m_AlarmSetVal2.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
            m_AlarmSetVal2.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
            m_AlarmSetVal2.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_AlarmSetVal2.Dictionary_ComboVal = null;
            m_AlarmSetVal2.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_AlarmSetVal2.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            // All four alarm set values share PROT_WAY_ALARM. The dead zone uses its own
            // ALARM_DEADZONE method, and the delay count goes back to NORMAL.
            m_AlarmSetVal2.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
            m_AlarmSetVal2.szVariableName = "AlarmSetVal2";

            //アラーム3設定値
            m_AlarmSetVal3.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
            // Alarm 3 differs from alarm 2 only in name ID 2002014, address 40 and variable name.
            m_AlarmSetVal3.szParamName = resTable.GetString((GXW3StringID)2002014);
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

            //アラーム4設定値
            m_AlarmSetVal4.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
            // Alarms 1 to 4 are registered with CHList_HeatCool, so only channels 0 and 1 get
            // alarm set values, while the alarm flag at X12 is registered for all four channels.
            m_AlarmSetVal4.szParamName = resTable.GetString((GXW3StringID)2002015);
            m_AlarmSetVal4.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_AlarmSetVal4.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 41 is the last of the four alarm set values. The output upper limiter follows
            // directly at 42.
            m_AlarmSetVal4.dAddress = 41;
            m_AlarmSetVal4.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
            m_AlarmSetVal4.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
            m_AlarmSetVal4.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_AlarmSetVal4.Dictionary_ComboVal = null;
            m_AlarmSetVal4.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_AlarmSetVal4.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_AlarmSetVal4.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
            m_AlarmSetVal4.szVariableName = "AlarmSetVal4";

            //アラームデッドゾーン
            m_AlarmDeadZone.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
            // The dead zone name ID 2002016 continues the alarm-name sequence after alarm 4's
            // 2002015.
            m_AlarmDeadZone.szParamName = resTable.GetString((GXW3StringID)2002016);
            m_AlarmDeadZone.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_AlarmDeadZone.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The alarm dead zone (164), the alarm delay count (165), the rise range (167) and the
            // soak time (168) are common data. The registration list writes them with
            // CHList_Common rather than a channel list.
            m_AlarmDeadZone.dAddress = 164;
            // The dead zone is a percent value paired with MIN_INC_FIRST_PLACE. Every percent item
            // in this class uses that same step.
            m_AlarmDeadZone.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_AlarmDeadZone.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
            m_AlarmDeadZone.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_AlarmDeadZone.Dictionary_ComboVal = null;
            m_AlarmDeadZone.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;   //制御用Commonデータリストに移動
            m_AlarmDeadZone.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            // The dead zone gets its own plot method, separate from the alarm set values it
            // relates to.
            m_AlarmDeadZone.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;
            m_AlarmDeadZone.szVariableName = "AlarmDeadZone";

            //アラーム指定時間
            m_AlarmDelayTimes.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
            m_AlarmDelayTimes.szParamName = resTable.GetString((GXW3StringID)2002017);
            m_AlarmDelayTimes.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_AlarmDelayTimes.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // 165 directly follows the dead zone at 164. Both are common data and are registered
            // with CHList_Common.
            m_AlarmDelayTimes.dAddress = 165;
            // The delay is counted in ENG_UNIT_TIMES, with a zero step, rather than in seconds or
            // minutes.
            m_AlarmDelayTimes.engUnit = ENUM_ENG_UNIT.ENG_UNIT_TIMES;
            m_AlarmDelayTimes.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_AlarmDelayTimes.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_AlarmDelayTimes.Dictionary_ComboVal = null;
            m_AlarmDelayTimes.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;   //制御用Commonデータリストに移動
            m_AlarmDelayTimes.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            // Unlike the dead zone, the delay count is plotted with the normal method.
            m_AlarmDelayTimes.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_AlarmDelayTimes.szVariableName = "AlarmDelayTimes";

            //温度上昇幅
            m_TempRiseRange.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
            m_TempRiseRange.szParamName = resTable.GetString((GXW3StringID)2002018);
            m_TempRiseRange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_TempRiseRange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // 167 is one word past the delay count at 165. Soak follows at 168.
            m_TempRiseRange.dAddress = 167;
            // The rise range has no engineering unit and a zero step, unlike the input-range alarm
            // values in the same module.
            m_TempRiseRange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_TempRiseRange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_TempRiseRange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_TempRiseRange.Dictionary_ComboVal = null;
            m_TempRiseRange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;   //制御用Commonデータリストに移動
            m_TempRiseRange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            // The rise range is plotted with the loop-disconnect dead-band method, not the normal
            // method.
            m_TempRiseRange.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
            m_TempRiseRange.szVariableName = "TempRiseRange";

            //温度上昇完了待ち
            m_TempRiseSoak.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
            m_TempRiseSoak.szParamName = resTable.GetString((GXW3StringID)2002019);
            m_TempRiseSoak.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_TempRiseSoak.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            m_TempRiseSoak.dAddress = 168;
            // Soak time is in minutes, as is the auto-tuning time limit at 1049. The integration
            // and derivative times and the two control cycles use seconds.
            m_TempRiseSoak.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
            m_TempRiseSoak.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_TempRiseSoak.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_TempRiseSoak.Dictionary_ComboVal = null;
            m_TempRiseSoak.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;   //制御用Commonデータリストに移動
            m_TempRiseSoak.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_TempRiseSoak.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            // Rise range is word 167 and soak is 168, but GetRegistDefaultDataList adds soak
            // before range, so row order does not follow address order here.
            m_TempRiseSoak.szVariableName = "TempRiseSoak";

            //コールドジャンクション温度
            m_tempMeasure.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            // Name ID 2002001 begins the parameter-name sequence used by the control-parameter
            // group.
            m_tempMeasure.szParamName = resTable.GetString((GXW3StringID)2002001);
            m_tempMeasure.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_tempMeasure.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Cold-junction temperature is read-only at word 9 and is registered for all four
            // channels.
            m_tempMeasure.dAddress = 9;
            m_tempMeasure.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
            m_tempMeasure.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
            // The measured value is read-only, and it is the only parameter item that
            // GetRegistDefaultDataList registers for all four channels through intList.
            m_tempMeasure.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_tempMeasure.Dictionary_ComboVal = null;
            m_tempMeasure.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_tempMeasure.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_tempMeasure.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_tempMeasure.szVariableName = "tempMeasure";

            //目標値設定
            m_targetVal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_targetVal.szParamName = resTable.GetString((GXW3StringID)2002002);
            m_targetVal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_targetVal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The writable target is word 34. The read-only monitor of the target set up next is
            // word 25.
            m_targetVal.dAddress = 34;
            m_targetVal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
            m_targetVal.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
            m_targetVal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_targetVal.Dictionary_ComboVal = null;
            m_targetVal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_targetVal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_targetVal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_targetVal.szVariableName = "targetVal";

            //目標値監視
            m_targetvalMonitor.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_targetvalMonitor.szParamName = resTable.GetString((GXW3StringID)2002003);
            m_targetvalMonitor.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_targetvalMonitor.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            m_targetvalMonitor.dAddress = 25;
            m_targetvalMonitor.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
            m_targetvalMonitor.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
            // Read-only, and registered directly after the target value so the two appear
            // together.
            m_targetvalMonitor.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_targetvalMonitor.Dictionary_ComboVal = null;
            m_targetvalMonitor.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_targetvalMonitor.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_targetvalMonitor.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_targetvalMonitor.szVariableName = "targetvalMonitor";

            //ヒート比例帯設定値
            m_HeatProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            // Names for the heat and cool items come from IDs 2002061 to 2002070, ten IDs for the
            // ten heat/cool fields of this class.
            m_HeatProportionalBand.szParamName = resTable.GetString((GXW3StringID)2002065);
            // Proportional band, integration time and derivative time are unsigned words, while
            // most other values here are signed.
            m_HeatProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
            m_HeatProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Heat-side items sit in the low word block: proportional band 35, operation amount
            // 13, control cycle 47. Their cool-side counterparts sit around 700: 720, 704 and 722.
            m_HeatProportionalBand.dAddress = 35;
            m_HeatProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_HeatProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
            m_HeatProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            // The proportional band is numeric, so its option table is null like the other numeric
            // items.
            m_HeatProportionalBand.Dictionary_ComboVal = null;
            m_HeatProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_HeatProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_HeatProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_HeatProportionalBand.szVariableName = "HeatProportionalBand";

            //クール比例帯設定値
            m_CoolProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_CoolProportionalBand.szParamName = resTable.GetString((GXW3StringID)2002066);
            // The cool band matches the heat band in type, unit and step; only its name ID
            // (2002066) and address (720) differ.
            m_CoolProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
            m_CoolProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            m_CoolProportionalBand.dAddress = 720;
            m_CoolProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_CoolProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
            m_CoolProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_CoolProportionalBand.Dictionary_ComboVal = null;
            m_CoolProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_CoolProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_CoolProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_CoolProportionalBand.szVariableName = "CoolProportionalBand";

            //積分時間
            m_IntegrationTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_IntegrationTime.szParamName = resTable.GetString((GXW3StringID)2002004);
            m_IntegrationTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
            m_IntegrationTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Integration time at 36 and derivative time at 37 follow the heat proportional band
            // at 35, while the cool band sits apart at 720.
            m_IntegrationTime.dAddress = 36;
            m_IntegrationTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
            m_IntegrationTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_IntegrationTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_IntegrationTime.Dictionary_ComboVal = null;
            m_IntegrationTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_IntegrationTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_IntegrationTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_IntegrationTime.szVariableName = "IntegrationTime";

            //微分動作量
            m_DerivativeTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_DerivativeTime.szParamName = resTable.GetString((GXW3StringID)2002005);
            m_DerivativeTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
            m_DerivativeTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            m_DerivativeTime.dAddress = 37;
            // Both times use seconds with a zero step, the same unit and step as the two control
            // cycles.
            m_DerivativeTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
            m_DerivativeTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_DerivativeTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_DerivativeTime.Dictionary_ComboVal = null;
            m_DerivativeTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_DerivativeTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_DerivativeTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_DerivativeTime.szVariableName = "DerivativeTime";

            //ヒート演算量
            m_HeatOperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_HeatOperationAmount.szParamName = resTable.GetString((GXW3StringID)2002067);
            // The operation amounts are signed words in percent, while the proportional bands are
            // unsigned.
            m_HeatOperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_HeatOperationAmount.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            m_HeatOperationAmount.dAddress = 13;
            m_HeatOperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_HeatOperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
            // The operation amounts are read-only. The manual output at 51 is the writable percent
            // value in this group.
            m_HeatOperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_HeatOperationAmount.Dictionary_ComboVal = null;
            m_HeatOperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_HeatOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_HeatOperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_HeatOperationAmount.szVariableName = "HeatOperationAmount";

            //クール演算量
            m_CoolOperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_CoolOperationAmount.szParamName = resTable.GetString((GXW3StringID)2002068);
            m_CoolOperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_CoolOperationAmount.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 704 lies in the cool block, with the cool transistor word at 712 and the cool
            // settings at 720 to 724.
            m_CoolOperationAmount.dAddress = 704;
            m_CoolOperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_CoolOperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
            m_CoolOperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_CoolOperationAmount.Dictionary_ComboVal = null;
            m_CoolOperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_CoolOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_CoolOperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_CoolOperationAmount.szVariableName = "CoolOperationAmount";

            //手動時出力値
            m_ManOutput.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            // Name ID 2002028 is used for the manual output, and manual reset uses the next ID,
            // 2002029.
            m_ManOutput.szParamName = resTable.GetString((GXW3StringID)2002028);
            m_ManOutput.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_ManOutput.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // 51 follows the auto/manual switch at 50.
            m_ManOutput.dAddress = 51;
            m_ManOutput.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_ManOutput.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
            m_ManOutput.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_ManOutput.Dictionary_ComboVal = null;
            m_ManOutput.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_ManOutput.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_ManOutput.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_ManOutput.szVariableName = "ManOutput";

            //感度調整
            m_AdjustSensitivity.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_AdjustSensitivity.szParamName = resTable.GetString((GXW3StringID)2002006);
            m_AdjustSensitivity.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_AdjustSensitivity.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Sensitivity adjustment is at word 78, apart from the other control parameters at 34
            // to 51.
            m_AdjustSensitivity.dAddress = 78;
            m_AdjustSensitivity.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_AdjustSensitivity.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
            m_AdjustSensitivity.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_AdjustSensitivity.Dictionary_ComboVal = null;
            m_AdjustSensitivity.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_AdjustSensitivity.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            // The auto-tuning bias at 53 uses this same plot method.
            m_AdjustSensitivity.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
            m_AdjustSensitivity.szVariableName = "AdjustSensitivity";

            //手動リセット
            m_ManualReset.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_ManualReset.szParamName = resTable.GetString((GXW3StringID)2002029);
            m_ManualReset.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_ManualReset.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Manual reset has no heat-side twin in this class. It uses word 724, in the cool-side
            // block.
            m_ManualReset.dAddress = 724;
            // Manual reset is a writable percent value like the manual output.
            m_ManualReset.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_ManualReset.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
            m_ManualReset.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_ManualReset.Dictionary_ComboVal = null;
            m_ManualReset.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_ManualReset.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_ManualReset.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_ManualReset.szVariableName = "ManualReset";

            //ヒート制御周期時間
            m_HeatControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_HeatControlCycle.szParamName = resTable.GetString((GXW3StringID)2002069);
            m_HeatControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_HeatControlCycle.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The heat control cycle is at word 47, in the low block with the heat proportional
            // band at 35 and the heat operation amount at 13.
            m_HeatControlCycle.dAddress = 47;
            m_HeatControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
            m_HeatControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_HeatControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_HeatControlCycle.Dictionary_ComboVal = null;
            m_HeatControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_HeatControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_HeatControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_HeatControlCycle.szVariableName = "HeatControlCycle";

            //クール制御周期時間
            m_CoolControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_CoolControlCycle.szParamName = resTable.GetString((GXW3StringID)2002070);
            m_CoolControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_CoolControlCycle.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // 722 lies between the cool proportional band at 720 and manual reset at 724.
            m_CoolControlCycle.dAddress = 722;
            m_CoolControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
            m_CoolControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_CoolControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_CoolControlCycle.Dictionary_ComboVal = null;
            m_CoolControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_CoolControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_CoolControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_CoolControlCycle.szVariableName = "CoolControlCycle";

            //演算制御パラメータ
            m_ControlledParameter.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_ControlledParameter.szParamName = resTable.GetString((GXW3StringID)2002032);
            // An unsigned word that carries a three-entry option table, unlike the other option
            // items, which are signed words or bits.
            m_ControlledParameter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
            m_ControlledParameter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 49 sits just before the auto/manual switch at 50.
            m_ControlledParameter.dAddress = 49;
            m_ControlledParameter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_ControlledParameter.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_ControlledParameter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            // The control parameter offers three options, keys 0 to 2.
            m_ControlledParameter.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001001));
            m_ControlledParameter.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001002));
            m_ControlledParameter.Dictionary_ComboVal.Add(2, resTable.GetString((GXW3StringID)2001003));
            m_ControlledParameter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            // With three options this item is charted as a monitor value, not as an I/O signal.
            m_ControlledParameter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_ControlledParameter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_ControlledParameter.szVariableName = "ControlledParameter";

            //温度コンパイルの実施状態
            m_TempCompileFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_TempCompileFlag.szParamName = resTable.GetString((GXW3StringID)2002007);
            // The compile state is read as separate bits of word 786, while the transistor items
            // below pick single bits.
            m_TempCompileFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
            m_TempCompileFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 786 is the highest address in the 700 block used here.
            m_TempCompileFlag.dAddress = 786;
            m_TempCompileFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_TempCompileFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            // Read-only, and registered for all four channels, not only the heat-and-cool
            // channels.
            m_TempCompileFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_TempCompileFlag.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_TempCompileFlag.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_TempCompileFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_TempCompileFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_TempCompileFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_TempCompileFlag.szVariableName = "TempCompileFlag";

            //ヒートトランジスタ出力
            m_HeatTransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_HeatTransistorFlg.szParamName = resTable.GetString((GXW3StringID)2002061);
            // The heat transistor output, its ON-delay bit and their cool-side twins all share
            // DATATYPE_WORD_SELECT_BIT; the outputs take a whole-word address and the ON-delay
            // items a dotted one.
            m_HeatTransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
            m_HeatTransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The heat transistor output reads word 21 as a whole selected-bit item.
            m_HeatTransistorFlg.dAddress = 21;
            m_HeatTransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_HeatTransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            // All four transistor items are read-only I/O signals with the generic two options.
            m_HeatTransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_HeatTransistorFlg.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_HeatTransistorFlg.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_HeatTransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_HeatTransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_HeatTransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_HeatTransistorFlg.szVariableName = "HeatTransistorFlg";

            //ヒートトランジスタON出力時間
            m_HeatTransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_HeatTransistorOnDelay.szParamName = resTable.GetString((GXW3StringID)2002062);
            // Same data type as the heat output item, which reads the whole of word 21. This item
            // narrows the read to a single bit of that word.
            m_HeatTransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
            m_HeatTransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The digits after the point pick a bit inside the word. 21.8 is bit 8 of word 21, the
            // same word the heat transistor output reads.
            m_HeatTransistorOnDelay.dAddress = 21.8;
            m_HeatTransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_HeatTransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_HeatTransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            // The ON-delay bit has the same option strings as the output itself.
            m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_HeatTransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_HeatTransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_HeatTransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_HeatTransistorOnDelay.szVariableName = "HeatTransistorOnDelay";

            //クールトランジスタ出力
            m_CoolTransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_CoolTransistorFlg.szParamName = resTable.GetString((GXW3StringID)2002063);
            m_CoolTransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
            m_CoolTransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 712 is the cool-side counterpart of the heat output word 21.
            m_CoolTransistorFlg.dAddress = 712;
            m_CoolTransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_CoolTransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_CoolTransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_CoolTransistorFlg.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_CoolTransistorFlg.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_CoolTransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_CoolTransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_CoolTransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_CoolTransistorFlg.szVariableName = "CoolTransistorFlg";


            //クールトランジスタ出力ONディレイ
            m_CoolTransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
            m_CoolTransistorOnDelay.szParamName = resTable.GetString((GXW3StringID)2002064);
            // Same data type and access as the cool output item, the only difference being the bit
            // suffix on the address.
            m_CoolTransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
            m_CoolTransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // 712.8 is bit 8 of word 712, the word the cool transistor output reads.
            m_CoolTransistorOnDelay.dAddress = 712.8;
            m_CoolTransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_CoolTransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_CoolTransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_CoolTransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_CoolTransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_CoolTransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_CoolTransistorOnDelay.szVariableName = "CoolTransistorOnDelay";

            //オートチューニング状態
            m_ATState.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
            // Name ID 2003008 comes from the order-name range, although the item is grouped as an
            // input signal.
            m_ATState.szParamName = resTable.GetString((GXW3StringID)2003008);
            m_ATState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
            m_ATState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
            // The auto-tuning state shares X4 with m_AT_Status but is grouped as an input signal
            // with only two options.
            m_ATState.dAddress = 4;
            m_ATState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_ATState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            // Read-only, and registered for channels 0 and 1 among the parameter rows, separately
            // from the auto-tuning status in the control-order list.
            m_ATState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_ATState.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_ATState.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_ATState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_ATState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_ATState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_ATState.szVariableName = "ATState";

            //アラーム状態フラグ
            m_AlarmFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
            // The alarm flag takes name ID 2003009, following the auto-tuning state's 2003008.
            m_AlarmFlag.szParamName = resTable.GetString((GXW3StringID)2003009);
            m_AlarmFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
            m_AlarmFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
            // The alarm flag is input X12, the same number as the PID-stop order on Y12 but on the
            // X device.
            m_AlarmFlag.dAddress = 12;
            m_AlarmFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_AlarmFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            // Read-only and per channel, but registered for all four channels through allList.
            m_AlarmFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_AlarmFlag.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_AlarmFlag.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_AlarmFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_AlarmFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_AlarmFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_AlarmFlag.szVariableName = "AlarmFlag";

            //出力リミッタ上限
            m_UpperOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
            // Output limiters are percent values. The upper output limit is word 42 and the
            // change-rate limit is word 44.
            m_UpperOutputLimiter.szParamName = resTable.GetString((GXW3StringID)2002045);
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

            //出力変化率リミッタ
            m_OutChangeLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
            m_OutChangeLimiter.szParamName = resTable.GetString((GXW3StringID)2002047);
            m_OutChangeLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_OutChangeLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 44 is two words past the upper output limiter at 42.
            m_OutChangeLimiter.dAddress = 44;
            m_OutChangeLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_OutChangeLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
            m_OutChangeLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_OutChangeLimiter.Dictionary_ComboVal = null;
            m_OutChangeLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_OutChangeLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_OutChangeLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_OutChangeLimiter.szVariableName = "OutChangeLimiter";

            //測定上限リミッタ
            m_UpperLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
            m_UpperLimiter.szParamName = resTable.GetString((GXW3StringID)2002008);
            m_UpperLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_UpperLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The measurement limits use consecutive words, 55 (upper) and 56 (lower), in
            // input-range units. The setting limits use percent instead.
            m_UpperLimiter.dAddress = 55;
            m_UpperLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
            m_UpperLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
            m_UpperLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_UpperLimiter.Dictionary_ComboVal = null;
            m_UpperLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_UpperLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_UpperLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_UpperLimiter.szVariableName = "UpperLimiter";

            //測定下限リミッタ
            m_LowerLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
            m_LowerLimiter.szParamName = resTable.GetString((GXW3StringID)2002009);
            m_LowerLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_LowerLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The lower measurement limit at 56 mirrors the upper one at 55 in every setting
            // except the name ID and the address.
            m_LowerLimiter.dAddress = 56;
            m_LowerLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
            m_LowerLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
            m_LowerLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_LowerLimiter.Dictionary_ComboVal = null;
            m_LowerLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_LowerLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_LowerLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_LowerLimiter.szVariableName = "LowerLimiter";

            //設定リミッタ上側
            m_SetLimiter_Rise.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
            m_SetLimiter_Rise.szParamName = resTable.GetString((GXW3StringID)2002010);
            m_SetLimiter_Rise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_SetLimiter_Rise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The setting limiter's upper side is word 52 and its lower side is word 564; they are
            // not adjacent.
            m_SetLimiter_Rise.dAddress = 52;
            // The setting limiters are percent values, unlike the measurement limiters, which
            // follow the input range.
            m_SetLimiter_Rise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_SetLimiter_Rise.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
            m_SetLimiter_Rise.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_SetLimiter_Rise.Dictionary_ComboVal = null;
            m_SetLimiter_Rise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_SetLimiter_Rise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_SetLimiter_Rise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_SetLimiter_Rise.szVariableName = "SetLimiter_Rise";

            //設定リミッタ下側
            m_SetLimiter_Down.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
            m_SetLimiter_Down.szParamName = resTable.GetString((GXW3StringID)2002011);
            m_SetLimiter_Down.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_SetLimiter_Down.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 564 is far from its upper partner at 52. Changing one of the two addresses does
            // not move the other.
            m_SetLimiter_Down.dAddress = 564;
            m_SetLimiter_Down.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_SetLimiter_Down.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
            m_SetLimiter_Down.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_SetLimiter_Down.Dictionary_ComboVal = null;
            m_SetLimiter_Down.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_SetLimiter_Down.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_SetLimiter_Down.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_SetLimiter_Down.szVariableName = "SetLimiter_Down";

            //温度上昇の有無
            m_TempRiseFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
            m_TempRiseFlag.szParamName = resTable.GetString((GXW3StringID)2002020);
            // An unsigned, read-only word with two options, charted as an I/O signal.
            m_TempRiseFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
            m_TempRiseFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 17 lies in the low read-only block, near the heat operation amount at 13 and
            // the heat transistor word at 21.
            m_TempRiseFlag.dAddress = 17;
            m_TempRiseFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_TempRiseFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_TempRiseFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_TempRiseFlag.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_TempRiseFlag.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            // Unlike the rise range and soak time, which are common data, the rise flag is per
            // channel and is registered for channels 0 and 1.
            m_TempRiseFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_TempRiseFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_TempRiseFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_TempRiseFlag.szVariableName = "TempRiseFlag";

            //オートチューニング上昇バイアス
            m_ATBias.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
            m_ATBias.szParamName = resTable.GetString((GXW3StringID)2002021);
            m_ATBias.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_ATBias.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 53 follows the setting limiter's upper side at 52.
            m_ATBias.dAddress = 53;
            m_ATBias.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
            m_ATBias.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
            m_ATBias.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_ATBias.Dictionary_ComboVal = null;
            m_ATBias.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_ATBias.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            // The auto-tuning bias is plotted the same way as sensitivity adjustment.
            m_ATBias.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
            m_ATBias.szVariableName = "ATBias";

            //オートチューニングモード
            m_ATMode.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
            m_ATMode.szParamName = resTable.GetString((GXW3StringID)2002022);
            m_ATMode.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_ATMode.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Auto-tuning mode is word 184, away from the other auto-tuning items at 53, 63 and
            // 1049.
            m_ATMode.dAddress = 184;
            m_ATMode.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_ATMode.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            // The mode has two options (2001006 and 2001007) but is charted as a monitor value,
            // unlike most two-option items.
            m_ATMode.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_ATMode.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001006));
            m_ATMode.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001007));
            m_ATMode.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_ATMode.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_ATMode.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_ATMode.szVariableName = "ATMode";

            //オートチューニング制限時間
            m_ATErrTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
            m_ATErrTime.szParamName = resTable.GetString((GXW3StringID)2002023);
            m_ATErrTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_ATErrTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 1049 is within the 1044 to 1050 block that also holds the disturbance and
            // overshoot items.
            m_ATErrTime.dAddress = 1049;
            m_ATErrTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
            m_ATErrTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_ATErrTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_ATErrTime.Dictionary_ComboVal = null;
            m_ATErrTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_ATErrTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_ATErrTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_ATErrTime.szVariableName = "ATErrTime";

            //PIDの状態
            m_PIDATBackUp.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
            m_PIDATBackUp.szParamName = resTable.GetString((GXW3StringID)2002024);
            m_PIDATBackUp.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
            m_PIDATBackUp.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 63 is an unsigned, writable item with the generic two options.
            m_PIDATBackUp.dAddress = 63;
            m_PIDATBackUp.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_PIDATBackUp.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_PIDATBackUp.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_PIDATBackUp.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_PIDATBackUp.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_PIDATBackUp.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_PIDATBackUp.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_PIDATBackUp.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_PIDATBackUp.szVariableName = "PIDATBackUp";

            //外乱判定ポジションゾーン
            m_NoiseJudgePosition.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
            m_NoiseJudgePosition.szParamName = resTable.GetString((GXW3StringID)2002057);
            m_NoiseJudgePosition.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_NoiseJudgePosition.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The disturbance position zone is in input-range units at word 1044. The return-turn
            // ratio follows at 1045.
            m_NoiseJudgePosition.dAddress = 1044;
            m_NoiseJudgePosition.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
            m_NoiseJudgePosition.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
            m_NoiseJudgePosition.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_NoiseJudgePosition.Dictionary_ComboVal = null;
            m_NoiseJudgePosition.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_NoiseJudgePosition.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            // This item has its own plotting method for the disturbance-judgement position zone.
            m_NoiseJudgePosition.protWay = ENUM_PROT_WAY.PROT_WAY_NOISE_JUDGE_POSITION;
            m_NoiseJudgePosition.szVariableName = "NoiseJudgePosition";

            //外乱判定ターン比率
            m_TargetValReturnTurn.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
            m_TargetValReturnTurn.szParamName = resTable.GetString((GXW3StringID)2002058);
            m_TargetValReturnTurn.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_TargetValReturnTurn.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The return-turn ratio is a writable signed word with no unit, read through its
            // option table rather than as a number.
            m_TargetValReturnTurn.dAddress = 1045;
            m_TargetValReturnTurn.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_TargetValReturnTurn.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_TargetValReturnTurn.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            // The return-turn ratio has eleven options, keys 0 to 10. The first five use the same
            // strings as the overshoot strength.
            m_TargetValReturnTurn.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001008));
            m_TargetValReturnTurn.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001009));
            m_TargetValReturnTurn.Dictionary_ComboVal.Add(2, resTable.GetString((GXW3StringID)2001010));
            m_TargetValReturnTurn.Dictionary_ComboVal.Add(3, resTable.GetString((GXW3StringID)2001011));
            m_TargetValReturnTurn.Dictionary_ComboVal.Add(4, resTable.GetString((GXW3StringID)2001012));
            // Keys 5 to 10 use the consecutive IDs 2001024 to 2001029, so the table maps raw
            // values 0 to 10 to eleven strings.
            m_TargetValReturnTurn.Dictionary_ComboVal.Add(5, resTable.GetString((GXW3StringID)2001024));
            m_TargetValReturnTurn.Dictionary_ComboVal.Add(6, resTable.GetString((GXW3StringID)2001025));
            m_TargetValReturnTurn.Dictionary_ComboVal.Add(7, resTable.GetString((GXW3StringID)2001026));
            m_TargetValReturnTurn.Dictionary_ComboVal.Add(8, resTable.GetString((GXW3StringID)2001027));
            m_TargetValReturnTurn.Dictionary_ComboVal.Add(9, resTable.GetString((GXW3StringID)2001028));
            m_TargetValReturnTurn.Dictionary_ComboVal.Add(10, resTable.GetString((GXW3StringID)2001029));
            m_TargetValReturnTurn.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_TargetValReturnTurn.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_TargetValReturnTurn.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_TargetValReturnTurn.szVariableName = "TargetValReturnTurn";

            //FeedForward緩和定数
            m_FeedForward.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
            m_FeedForward.szParamName = resTable.GetString((GXW3StringID)2002052);
            m_FeedForward.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_FeedForward.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The feed-forward constant at 1047 is a percent value, unlike its auto-calculation
            // counterpart at 1048.
            m_FeedForward.dAddress = 1047;
            m_FeedForward.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_FeedForward.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
            m_FeedForward.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_FeedForward.Dictionary_ComboVal = null;
            m_FeedForward.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_FeedForward.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_FeedForward.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_FeedForward.szVariableName = "FeedForward";

            //FeedForward自動算出時の緩和定数
            m_FeedForwardTurning.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
            m_FeedForwardTurning.szParamName = resTable.GetString((GXW3StringID)2002053);
            m_FeedForwardTurning.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
            m_FeedForwardTurning.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 1048 carries the generic two options and is charted as an I/O signal, not as a
            // number.
            m_FeedForwardTurning.dAddress = 1048;
            m_FeedForwardTurning.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_FeedForwardTurning.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_FeedForwardTurning.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            m_FeedForwardTurning.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_FeedForwardTurning.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_FeedForwardTurning.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_FeedForwardTurning.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_FeedForwardTurning.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_FeedForwardTurning.szVariableName = "FeedForwardTurning";

            //FeedForwardReady時の許容変化
            m_FeedForwardChangeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
            m_FeedForwardChangeFlg.szParamName = resTable.GetString((GXW3StringID)2002054);
            m_FeedForwardChangeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
            m_FeedForwardChangeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 1454 is shared by three items. The allowed-change flag reads the word itself,
            // the auto-calculation state reads bit 1 (1454.1) and the error flag reads bit 8
            // (1454.8).
            m_FeedForwardChangeFlg.dAddress = 1454;
            m_FeedForwardChangeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_FeedForwardChangeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            // Read-only, like the other feed-forward readiness items at 1454, 1458 and 1462.
            m_FeedForwardChangeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_FeedForwardChangeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_FeedForwardChangeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_FeedForwardChangeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_FeedForwardChangeFlg.szVariableName = "FeedForwardChangeFlg";

            //Feedforward自動算出モードの状態
            m_FeedForwardTurningState.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
            m_FeedForwardTurningState.szParamName = resTable.GetString((GXW3StringID)2002055);
            m_FeedForwardTurningState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
            m_FeedForwardTurningState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Bit 1 of word 1454. It shares its data type with the whole-word item at 1454 and the
            // bit-8 item at 1454.8.
            m_FeedForwardTurningState.dAddress = 1454.1;
            m_FeedForwardTurningState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_FeedForwardTurningState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_FeedForwardTurningState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_FeedForwardTurningState.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_FeedForwardTurningState.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_FeedForwardTurningState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_FeedForwardTurningState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_FeedForwardTurningState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_FeedForwardTurningState.szVariableName = "FeedForwardTurningState";

            //FeedForwardReadyエラー状態
            m_FeedForwardTurningErrFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
            m_FeedForwardTurningErrFlg.szParamName = resTable.GetString((GXW3StringID)2002056);
            m_FeedForwardTurningErrFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
            m_FeedForwardTurningErrFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Bit 8 of word 1454, the same bit number that the transistor ON-delay items use in
            // words 21 and 712.
            m_FeedForwardTurningErrFlg.dAddress = 1454.8;
            m_FeedForwardTurningErrFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_FeedForwardTurningErrFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_FeedForwardTurningErrFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_FeedForwardTurningErrFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_FeedForwardTurningErrFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_FeedForwardTurningErrFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_FeedForwardTurningErrFlg.szVariableName = "FeedForwardTurningErrFlg";

            //FeedForwardReady状態
            m_FeedForwardReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
            m_FeedForwardReadyFlg.szParamName = resTable.GetString((GXW3StringID)2002059);
            // The ready flag and the forced-ready flag are unsigned words at 1458 and 1462 with
            // two options each.
            m_FeedForwardReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
            m_FeedForwardReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // The ready flag is read-only, like the other items in this group that report state
            // rather than take settings.
            m_FeedForwardReadyFlg.dAddress = 1458;
            m_FeedForwardReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_FeedForwardReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_FeedForwardReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_FeedForwardReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_FeedForwardReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_FeedForwardReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_FeedForwardReadyFlg.szVariableName = "FeedForwardReadyFlg";

            //FeedForwardReady型式変化チェック
            m_FeedForwardForceReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
            m_FeedForwardForceReadyFlg.szParamName = resTable.GetString((GXW3StringID)2002060);
            m_FeedForwardForceReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
            m_FeedForwardForceReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 1462 is the highest U-device address in this class.
            m_FeedForwardForceReadyFlg.dAddress = 1462;
            m_FeedForwardForceReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_FeedForwardForceReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_FeedForwardForceReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
            m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001004));
            m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001005));
            m_FeedForwardForceReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_FeedForwardForceReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
            m_FeedForwardForceReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_FeedForwardForceReadyFlg.szVariableName = "FeedForwardForceReadyFlg";

            //オーバーシュートの強さ
            m_OverShootStrength.category = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
            m_OverShootStrength.szParamName = resTable.GetString((GXW3StringID)2002025);
            m_OverShootStrength.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
            m_OverShootStrength.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
            // Word 1050 ends the 1044 to 1050 block. The overshoot strength is the last item the
            // constructor sets.
            m_OverShootStrength.dAddress = 1050;
            m_OverShootStrength.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
            m_OverShootStrength.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
            m_OverShootStrength.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
            // The overshoot strength has five options, keys 0 to 4.
            m_OverShootStrength.Dictionary_ComboVal.Add(0, resTable.GetString((GXW3StringID)2001008));
            m_OverShootStrength.Dictionary_ComboVal.Add(1, resTable.GetString((GXW3StringID)2001009));
            m_OverShootStrength.Dictionary_ComboVal.Add(2, resTable.GetString((GXW3StringID)2001010));
            m_OverShootStrength.Dictionary_ComboVal.Add(3, resTable.GetString((GXW3StringID)2001011));
            // Key 4 is the last overshoot option. The return-turn ratio reuses keys 0 to 4 with
            // the same strings and adds keys 5 to 10.
            m_OverShootStrength.Dictionary_ComboVal.Add(4, resTable.GetString((GXW3StringID)2001012));
            m_OverShootStrength.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
            m_OverShootStrength.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
            m_OverShootStrength.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
            m_OverShootStrength.szVariableName = "OverShootStrength";
            }
        }
        #endregion //コンストラクタ

        #region　intialize
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="defaultDataList">リードデフォルト用Dataリストデータ</param>
        public override void GetDefaultParamList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // Channel lists are passed to MakeGridData, which adds one entry for each channel
            // number listed.
            int[] intList;

            // CHList_TempMeasure is read when the method runs, so a later change to that array
            // changes the channels this call receives.
            intList = CHList_TempMeasure;
            // The measured temperature uses CHList_TempMeasure, which is channels 0 to 3.
            MakeGridData(ref defaultDataList, intList, m_tempMeasure);

            intList = CHList_TargetVal;
            // The target value is added for the heat-and-cool channels 0 and 1 only.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_targetVal);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="defaultDataList">リードデフォルト用Dataリストデータ</param>
        public override void GetDefaultControlOrderList(ref List<Dictionary<int, Data>> defaultDataList)
        {
           
            // allList covers all four channels of the module.
            int[] allList = new int[] { 0, 1, 2, 3 };

            int[] intList;

            // CHList_MoveMode holds the single entry 0.
            intList = CHList_MoveMode;
            // The start-mode order and its status are added for channel 0 only.
            MakeGridData(ref defaultDataList, intList, m_MoveMode_Order);
            // The status is added right after its order, so each order/status pair sits next to
            // the other in the list.
            MakeGridData(ref defaultDataList, intList, m_MoveMode_Status);

            intList = allList;
            // The auto-tuning and PID-stop rows are limited to channels 0 and 1.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AT_Order);
            // The auto-tuning status follows its order for channels 0 and 1, even though the pair
            // is not common data.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AT_Status);

            intList = allList;
            // The PID-stop order is added only here, not in the registration list.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_PIDStop_Order);

            intList = CHList_BackUp;
            // The backup order and its status are added for channel 0 only.
            MakeGridData(ref defaultDataList, intList, m_BackUp_Order);
            // As with start mode, the backup status follows its order directly.
            MakeGridData(ref defaultDataList, intList, m_BackUp_Status);

            intList = allList;
            // The feed-forward and auto/manual rows are added for channels 0 and 1.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardSignal);

            intList = allList;
            // The feed-forward state follows the signal for the same two channels.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardState);

            intList = allList;
            // The auto/manual switch is added in this list and, for the same two channels, in the
            // registration list.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AutoManChange);

            // Here intList is passed to MakeGridData, so ManModeFlg gets the four-entry array in
            // this list.
            intList = allList;
            // ManModeFlg is the one control-order row added for all four channels.
            MakeGridData(ref defaultDataList, intList, m_ManModeFlg);
        }

        /// <summary>
        /// デフォルトデータとしてDBに登録する全データリスト
        /// </summary>
        /// <param name="defaultDataList">リードデフォルト用Dataリストデータ</param>
        public override void GetRegistDefaultDataList(ref List<Dictionary<int, Data>> defaultDataList)
        {
            // The registration list makes 56 calls: 47 pass CHList_HeatCool, 3 pass this
            // four-entry array, 2 pass one-entry lists and 4 pass CHList_Common. From the lengths
            // of the arrays, the channel calls give 47×2 + 3×4 + 2×1 = 108 pairs of channel and
            // item.
            int[] allList = { 0, 1, 2, 3 };
            // intList is used only for the measured-temperature call on the next line. Later calls
            // pass allList or the other lists directly.
            int[] intList = allList;

            //パラメータ項目
            MakeGridData(ref defaultDataList, intList, m_tempMeasure);

            // The order of these calls sets the order of the rows in the list that is registered.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_targetVal);            
            // The monitor follows the writable target, so the target (word 34) and its monitor
            // (word 25) are adjacent in the list.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_targetvalMonitor);
            // The heat item comes first and its cool twin right after it. The same heat-then-cool
            // order is kept for the operation amounts, the control cycles and the transistor
            // items.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_HeatProportionalBand);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_CoolProportionalBand);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_IntegrationTime);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_DerivativeTime);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_HeatOperationAmount);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_CoolOperationAmount);
            // The auto/manual switch, although in the control-order category, is registered among
            // the parameter rows, just before the manual output at word 51.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AutoManChange);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ManOutput);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AdjustSensitivity);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ManualReset);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_HeatControlCycle);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_CoolControlCycle);
            // The control parameter ends the block of 15 calls that starts with the target value
            // and passes CHList_HeatCool.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ControlledParameter);
            // The compile state and the alarm flag are registered for all four channels.
            MakeGridData(ref defaultDataList, allList, m_TempCompileFlag);

            // In this list ManModeFlg is added for channels 0 and 1 only.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ManModeFlg);
            // The four transistor rows are added heat output, heat ON-delay, cool output, cool
            // ON-delay, so the ON-delay rows follow the word they share.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_HeatTransistorFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_HeatTransistorOnDelay);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_CoolTransistorFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_CoolTransistorOnDelay);
            // The auto-tuning state is registered here with the transistor items, not with the
            // auto-tuning group further down.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ATState);
            MakeGridData(ref defaultDataList, allList, m_AlarmFlag);

            // The limiters are added output upper, change rate, measurement upper, measurement
            // lower, setting upper, setting lower. This is not the address order 42, 44, 55, 56,
            // 52, 564.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_UpperOutputLimiter);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_OutChangeLimiter);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_UpperLimiter);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_LowerLimiter);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_SetLimiter_Rise);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_SetLimiter_Down);
            // The alarm set values follow the limiters, in numbered order 1 to 4.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AlarmSetVal1);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AlarmSetVal2);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AlarmSetVal3);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_AlarmSetVal4);
            // The rise flag closes the block of eleven CHList_HeatCool calls that starts with the
            // limiters.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_TempRiseFlag);

            // The auto-tuning items are registered bias, mode, time limit, then PID state, which
            // is not the address order 53, 184, 1049, 63.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ATBias);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ATMode);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_ATErrTime);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_PIDATBackUp);
            // The disturbance items start here, at word 1044, and continue through the
            // feed-forward items.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_NoiseJudgePosition);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_TargetValReturnTurn);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForward);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardTurning);
            // Only the feed-forward state is registered here; the feed-forward signal is not in
            // this list.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardState);
            // The three items on word 1454 are added as whole word, bit 1, then bit 8, in rising
            // bit order.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardChangeFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardTurningState);
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardTurningErrFlg);
            // The ready flag at 1458 and the forced-ready flag at 1462 are added after the
            // word-1454 items, in address order.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardReadyFlg);
            // The forced-ready flag is the last feed-forward row. Only the overshoot strength
            // follows before the single-channel and common rows.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_FeedForwardForceReadyFlg);
            // Next come the start-mode and backup status items for channel 0, then the four common
            // items.
            MakeGridData(ref defaultDataList, CHList_HeatCool, m_OverShootStrength);

            //起動モード状態
            MakeGridData(ref defaultDataList, CHList_MoveMode, m_MoveMode_Status);
            //バックアップ状態
            MakeGridData(ref defaultDataList, CHList_BackUp, m_BackUp_Status);

            //アラームデッドゾーン
            MakeGridData(ref defaultDataList, CHList_Common, m_AlarmDeadZone);
            //アラーム指定時間
            MakeGridData(ref defaultDataList, CHList_Common, m_AlarmDelayTimes);
            //温度上昇完了待ち
            MakeGridData(ref defaultDataList, CHList_Common, m_TempRiseSoak);
            //温度上昇幅
            MakeGridData(ref defaultDataList, CHList_Common, m_TempRiseRange);

        }
        #endregion

        #region Dataクラス拡張
        /// <summary>
        /// ヒート比例帯設定値
        /// </summary>
        public class HeatProportionalBand : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// クール比例帯設定値
        /// </summary>
        public class CoolProportionalBand : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// ヒート演算量
        /// </summary>
        public class HeatOperationAmount : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// クール演算量
        /// </summary>
        public class CoolOperationAmount : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// 手動時出力値
        /// </summary>
        public class ManOutput : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// 手動リセット
        /// </summary>
        public class ManualReset : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// ヒート制御周期時間
        /// </summary>
        public class HeatControlCycle : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// クール制御周期時間
        /// </summary>
        public class CoolControlCycle : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// ヒートトランジスタ出力
        /// </summary>
        public class HeatTransistorFlg : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// ヒートトランジスタON出力時間
        /// </summary>
        public class HeatTransistorOnDelay : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// クールトランジスタ出力
        /// </summary>
        public class CoolTransistorFlg : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// クールトランジスタ出力ONディレイ
        /// </summary>
        public class CoolTransistorOnDelay : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// 出力リミッタ上限
        /// </summary>
        public class UpperOutputLimiter : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// 出力変化率リミッタ
        /// </summary>
        public class OutChangeLimiter : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// 外乱判定ポジションゾーン
        /// </summary>
        public class NoiseJudgePosition : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// 外乱判定ターン比率
        /// </summary>
        public class TargetValReturnTurn : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// FeedForward緩和定数
        /// </summary>
        public class FeedForward : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// FeedForward自動算出時の緩和定数
        /// </summary>
        public class FeedForwardTurning : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// FeedForwardReady時の許容変化
        /// </summary>
        public class FeedForwardChangeFlg : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// Feedforward自動算出モードの状態
        /// </summary>
        public class FeedForwardTurningState : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// FeedForwardReadyエラー状態
        /// </summary>
        public class FeedForwardTurningErrFlg : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// FeedForwardReady状態
        /// </summary>
        public class FeedForwardReadyFlg : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        /// <summary>
        /// FeedForwardReady型式変化チェック
        /// </summary>
        public class FeedForwardForceReadyFlg : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }

        /// <summary>
        /// ManModeフラグ
        /// </summary>
        public class ManModeFlg : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.State.Data
        {
        }
        #endregion
    }   //End Of Class
}   //End of Namespace
