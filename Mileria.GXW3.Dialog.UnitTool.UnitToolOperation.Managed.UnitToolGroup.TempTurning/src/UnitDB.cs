/*
 * Keeps one unit's settings and monitor values and turns the unit's start I/O into device address
 * strings. Derived classes fill the values through protected setters; most of them are per-channel
 * arrays. The static code tables drive two things: GetSupportCpus lists every code, and CreateDB
 * picks the Q or R subclass from a code. A caller normally gets a factory from CreateDB, calls it,
 * and may then call SetUnitModelFromCSV, which replaces the IsQUnit value set by the constructor.
 * The GetDeviceAddr overloads use only their arguments and the constant tables, so they work in
 * any state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// DB共通部管理
    /// </summary>
    abstract class UnitDB
    {
        #region 定数

        /// <summary>
        /// Qユニットのモデル名
        /// </summary>
        private readonly string[] SUPPORT_CPUS_TYPE_Q_MODEL_NAME = { "R60TCTRT2TT2(Q)", 
                                                                     "R60TCTRT2TT2BW(Q)",
                                                                     "R60TCRT4(Q)",
                                                                     "R60TCRT4BW(Q)" };

        /// <summary>
        /// サポートCPUのリスト(Rのみ)
        /// </summary>
        private static readonly UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] SUPPORT_CPUS_TYPE_R = 
        {
            new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x60A0, wCorrProperCode = 0x0000, wCPUSeries = 0x03 },
            new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x60A1, wCorrProperCode = 0x0000, wCPUSeries = 0x03 },
            new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x60A2, wCorrProperCode = 0x0000, wCPUSeries = 0x03 },
            new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x60A3, wCorrProperCode = 0x0000, wCPUSeries = 0x03 },
            new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x60A8, wCorrProperCode = 0x0000, wCPUSeries = 0x03 },
            new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x60A9, wCorrProperCode = 0x0000, wCPUSeries = 0x03 },
            new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x60AA, wCorrProperCode = 0x0000, wCPUSeries = 0x03 },
            new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x60AB, wCorrProperCode = 0x0000, wCPUSeries = 0x03 }
        };

        /// <summary>
        /// サポートCPUのリスト(Qのみ)
        /// </summary>
        private static readonly UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] SUPPORT_CPUS_TYPE_Q = 
        {
            new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x60A4, wCorrProperCode = 0x0000, wCPUSeries = 0x03 },
            new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x60A5, wCorrProperCode = 0x0000, wCPUSeries = 0x03 },
            new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x60A6, wCorrProperCode = 0x0000, wCPUSeries = 0x03 },
            new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE() { wProperCode = 0x60A7, wCorrProperCode = 0x0000, wCPUSeries = 0x03 },
        };

        #region フォーマット
        /// <summary>
        /// Composite format for an input address: the absolute bit number is written in uppercase
        /// hexadecimal after "X", so 26 becomes "X1A".
        /// </summary>
        private const string DEVICE_ADDR_FORMAT_TYPE_X = "X{0:X}";
        /// <summary>
        /// Same shape as the X format, but with a "Y" prefix. GetDeviceAddr(OPERATION_TYPE, ushort)
        /// picks it for every table entry whose signal type is not SIGNAL_X.
        /// </summary>
        private const string DEVICE_ADDR_FORMAT_TYPE_Y = "Y{0:X}";
        /// <summary>
        /// The first argument is start I/O divided by 16, written in hexadecimal. The second is the
        /// word number in plain decimal. The literal backslash is escaped, so 0x0020 and 100 give
        /// "U2\G100".
        /// </summary>
        private const string DEVICE_ADDR_FORMAT_TYPE_U = "U{0:X}\\G{1:d}";
        /// <summary>
        /// Same as the U format, but the word number is a number with one fixed decimal, as in
        /// "U2\G12.0". The string.Format call that uses it passes an explicit format provider, so
        /// the decimal mark comes from that provider and not from the current culture.
        /// </summary>
        private const string DEVICE_ADDR_FORMAT_TYPE_U_SEPALATE = "U{0:X}\\G{1:f1}";
        #endregion

        /// <summary>
        /// アドレス情報構造体
        /// </summary>
        struct ST_IO_INFO
        {
            /// <summary>
            /// Selects the prefix. Only SIGNAL_X yields "X"; every other value falls through to the
            /// Y format.
            /// </summary>
            public SIGNAL_TYPE signalType;
            /// <summary>
            /// Offset inside the unit, added to the caller's start I/O before hex formatting. In
            /// the table it runs 0 to 15 for X and again 0 to 15 for Y.
            /// </summary>
            public int realAddr;
        }

        /// <summary>
        /// アドレス情報リスト
        /// </summary>
        private readonly ST_IO_INFO[] TEMPTURNING_IO_INFO_LIST = 
        { 
            //X0～XF
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 0 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 1 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 2 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 3 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 4 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 5 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 6 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 7 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 8 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 9 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 10 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 11 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 12 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 13 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 14 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 15 },

            //Y0～YF
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 0 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 1 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 2 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 3 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 4 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 5 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 6 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 7 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 8 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 9 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 10 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 11 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 12 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 13 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 14 },
            new ST_IO_INFO() { signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 15 }
        };

        /// <summary>
        /// 制御停止⇔制御開始変更リスト
        /// </summary>
        public readonly Dictionary<int, int[]> TAGET_STOP_MODE_CHANGE_LIST =
                                                new Dictionary<int, int[]>
                                                { 
                                                    {(int)DIALOG_TYPE.DIALOG_TEMP_1234,     new int[]{0,1,2,3} },
                                                    {(int)DIALOG_TYPE.DIALOG_TEMP_CT1,      new int[]{0,1} },                    
                                                    {(int)DIALOG_TYPE.DIALOG_TEMP_CT2,      new int[]{0,1,2,3} },
                                                    {(int)DIALOG_TYPE.DIALOG_TEMP_HIGHSPEED,new int[]{0,2,3} },
                                                    {(int)DIALOG_TYPE.DIALOG_TEMP_HYSTERESIS,new int[]{0,1,2,3} },
                                                    {(int)DIALOG_TYPE.DIALOG_TEMP_OL_SENSER,new int[]{0,1} },
                                                    {(int)DIALOG_TYPE.DIALOG_TEMP_RATE,     new int[]{0,1,2,3} }
                                                };
        
        #endregion

        #region プロパティ編集

        /// <summary>
        /// Qモデル判定フラグ
        /// </summary>
        public bool IsQUnit { get; private set; }

        /// <summary>
        /// エラーコード
        /// </summary>
        public uint ErrorCode { get; protected set; }

        /// <summary>
        /// 警報
        /// </summary>
        public uint AlarmCode { get; protected set; }

        /// <summary>
        /// 制御方法
        /// </summary>
        public uint ControlMode { get; protected set; }

        /// <summary>
        /// 入力レンジ
        /// </summary>
        public uint[] InputRange { get; protected set; }

        /// <summary>
        /// PV値
        /// </summary>
        public uint[] PVValue { get; protected set; }

        /// <summary>
        /// 少数点有無
        /// </summary>
        public uint[] DecimalPoint { get; protected set; }

        /// <summary>
        /// 警報モード設定1(H)
        /// </summary>
        public uint[] AlarmMode1 { get; protected set; }

        /// <summary>
        /// 警報モード設定2(HH)
        /// </summary>
        public uint[] AlarmMode2 { get; protected set; }

        /// <summary>
        /// 警報モード設定3(L)
        /// </summary>
        public uint[] AlarmMode3 { get; protected set; }

        /// <summary>
        /// 警報モード設定4(LL)
        /// </summary>
        public uint[] AlarmMode4 { get; protected set; }

        /// <summary>
        /// 間隔設定
        /// </summary>
        public uint IntervalMode { get; protected set; }

        /// <summary>
        /// 目標値設定
        /// </summary>
        public uint[] TargetValSet { get; protected set; }

        /// <summary>
        /// 目標値監視
        /// </summary>
        public uint[] TargetValMonitor { get; protected set; }

        /// <summary>
        /// 警報不感帯
        /// </summary>
        public uint[] AlarmDeadZone { get; protected set; }

        /// <summary>
        /// 警報不感帯(Q)
        /// </summary>
        public uint AlarmDeadZone_Q { get; protected set; }

        /// <summary>
        /// 警報設定値(H)
        /// </summary>
        public uint[] AlarmVal1 { get; protected set; }

        /// <summary>
        /// 警報設定値(HH)
        /// </summary>
        public uint[] AlarmVal2 { get; protected set; }

        /// <summary>
        /// 警報設定値(L)
        /// </summary>
        public uint[] AlarmVal3 { get; protected set; }

        /// <summary>
        /// 警報設定値(LL)
        /// </summary>
        public uint[] AlarmVal4 { get; protected set; }

        /// <summary>
        /// ATバイアス
        /// </summary>
        public uint[] ATBias { get; protected set; }

        /// <summary>
        /// 自動チューニングエラー判定時間
        /// </summary>
        public uint[] ATErrTime { get; protected set; }

        /// <summary>
        /// ループ異常判定基準値
        /// </summary>
        public double[] ATRoopDisconect { get; protected set; }

        /// <summary>
        /// ヒステリシスPID値自動バックアップ設定
        /// </summary>
        public uint[] PIDATBackUp { get; protected set; }

        /// <summary>
        /// 自動チューニング方法
        /// </summary>
        public uint[] ATMode { get; protected set; }

        /// <summary>
        /// 自動チューニングオーバーシュート防止
        /// </summary>
        public uint[] OverShootStrength { get; protected set; }

        /// <summary>
        /// 出力設定値下限値設定
        /// </summary>
        public uint[] LowerOutputLimiter { get; protected set; }

        /// <summary>
        /// 設定値下限
        /// </summary>
        public uint[] LowerLimiter { get; protected set; }

        /// <summary>
        /// 設定値変化率制限
        /// </summary>
        public uint[] OutChangeLimiter { get; protected set; }

        /// <summary>
        /// 出力設定値設定値上限値設定
        /// </summary>
        public uint[] UpperOutputLimiter { get; protected set; }

        /// <summary>
        /// 設定値上限
        /// </summary>
        public uint[] UpperLimiter { get; protected set; }

        /// <summary>
        /// 下降勾配
        /// </summary>
        public uint[] SetLimiter_Down { get; protected set; }

        /// <summary>
        /// 上昇勾配
        /// </summary>
        public uint[] SetLimiter_Rise { get; protected set; }

        /// <summary>
        /// ループ異常判定処理不動作幅
        /// </summary>
        public uint[] LoopDisconnectDeadBand { get; protected set; }

        /// <summary>
        /// ループ異常判定時間
        /// </summary>
        public uint[] LoopDisconnectTime { get; protected set; }

        /// <summary>
        /// FF機能フラグ
        /// </summary>
        public uint[] FeedForwardReadyFlg { get; protected set; }

        /// <summary>
        /// FFオート指定フラグ
        /// </summary>
        public uint[] FeedForwardForceReadyFlg { get; protected set; }

        /// <summary>
        /// FF量
        /// </summary>
        public uint[] FeedForward { get; protected set; }

        /// <summary>
        /// FFチューニングエラーフラグ
        /// </summary>
        public double[] FeedForwardTurningErrFlg { get; protected set; }

        /// <summary>
        /// FFチューニングステータス
        /// </summary>
        public double[] FeedForwardTurningState { get; protected set; }

        /// <summary>
        /// FFチューニングゲイン
        /// </summary>
        public uint[] FeedForwardTurning { get; protected set; }

        /// <summary>
        /// FF量計算式
        /// </summary>
        public uint[] FeedForwardChangeFlg { get; protected set; }

        /// <summary>
        /// ノイズ判定位置
        /// </summary>
        public uint[] NoiseJudgePosition { get; protected set; }

        /// <summary>
        /// 目標値復帰操作
        /// </summary>
        public uint[] TargetValReturnTurn { get; protected set; }

        /// <summary>
        /// 警報設定値1(H)
        /// </summary>
        public uint[] AlarmSetVal1 { get; protected set; }

        /// <summary>
        /// 警報設定値2(HH)
        /// </summary>
        public uint[] AlarmSetVal2 { get; protected set; }

        /// <summary>
        /// 警報設定値3(L)
        /// </summary>
        public uint[] AlarmSetVal3 { get; protected set; }

        /// <summary>
        /// 警報設定値4(LL)
        /// </summary>
        public uint[] AlarmSetVal4 { get; protected set; }

        /// <summary>
        /// 警報遅延時間
        /// </summary>
        public uint[] AlarmDelayTimes { get; protected set; }

        /// <summary>
        /// 加温ブザー設定値
        /// </summary>
        public uint[] TempRiseSoak { get; protected set; }

        /// <summary>
        /// 加温ブザー幅
        /// </summary>
        public uint[] TempRiseRange { get; protected set; }

        /// <summary>
        /// 加温確認フラグ
        /// </summary>
        public uint[] TempRiseFlag { get; protected set; }

        /// <summary>
        /// 加温手動操作量
        /// </summary>
        public uint[] ManOutput { get; protected set; }

        /// <summary>
        /// 加温TVON遅延時間
        /// </summary>
        public double[] TransistorOnDelay { get; protected set; }

        /// <summary>
        /// 加温TV-ON/OFF遅延時間フラグ
        /// </summary>
        public uint[] TransistorFlg { get; protected set; }

        /// <summary>
        /// 測定温度リトライ回数設定
        /// </summary>
        public uint[] tempMeasure { get; protected set; }

        /// <summary>
        /// 温調I/F仕様選択フラグ
        /// </summary>
        public uint TempCompileFlag { get; protected set; }

        /// <summary>
        /// 加温TVOFF遅延時間
        /// </summary>
        public double[] HeatTransistorOnDelay { get; protected set; }

        /// <summary>
        /// 加温TV-ON/OFF遅延時間フラグ
        /// </summary>
        public uint[] HeatTransistorFlg { get; protected set; }

        /// <summary>
        /// 加温制御周期
        /// </summary>
        public uint[] HeatControlCycle { get; protected set; }

        /// <summary>
        /// 加温操作量上下限リミッタ
        /// </summary>
        public uint[] HeatOperationAmount { get; protected set; }

        /// <summary>
        /// 加温制御パラメータ
        /// </summary>
        public uint[] HeatProportionalBand { get; protected set; }

        /// <summary>
        /// 加温6線開放時遅延時間
        /// </summary>
        public double[] TransistorOpenOnDelay { get; protected set; }

        /// <summary>
        /// 加温6線開放時遅延時間フラグ
        /// </summary>
        public uint[] TransistorOpenFlg { get; protected set; }

        /// <summary>
        /// 手動リセット
        /// </summary>
        public uint[] ManualReset { get; protected set; }

        /// <summary>
        /// 制御パラメータモード
        /// </summary>
        public uint[] ControlledParameter { get; protected set; }

        /// <summary>
        /// 加温制御周期モード設定
        /// </summary>
        public uint[] ControlCycle { get; protected set; }

        /// <summary>
        /// 積分時間
        /// </summary>
        public uint[] IntegrationTime { get; protected set; }

        /// <summary>
        /// 操作量上下限リミッタ
        /// </summary>
        public uint[] OperationAmount { get; protected set; }
        
        /// <summary>
        /// 調整感度
        /// </summary>
        public uint[] AdjustSensitivity { get; protected set; }

        /// <summary>
        /// 制御パラメータ
        /// </summary>
        public uint[] ProportionalBand { get; protected set; }

        /// <summary>
        /// 微分時間
        /// </summary>
        public uint[] DerivativeTime { get; protected set; }

        /// <summary>
        /// 冷却TVOFF遅延時間
        /// </summary>
        public double[] TransistorCloseOnDelay { get; protected set; }

        /// <summary>
        /// 冷却TV-ON/OFF遅延時間フラグ
        /// </summary>
        public uint[] TransistorCloseFlg { get; protected set; }

        /// <summary>
        /// 目標設定値
        /// </summary>
        public uint[] targetVal { get; protected set; }

        /// <summary>
        /// 目標監視値
        /// </summary>
        public uint[] targetvalMonitor { get; protected set; }

        /// <summary>
        /// 冷却TVOFF遅延時間
        /// </summary>
        public double[] CoolTransistorOnDelay { get; protected set; }

        /// <summary>
        /// 冷却TV-ON/OFF遅延時間フラグ
        /// </summary>
        public uint[] CoolTransistorFlg { get; protected set; }

        /// <summary>
        /// 冷却制御周期
        /// </summary>
        public uint[] CoolControlCycle { get; protected set; }

        /// <summary>
        /// 冷却操作量上下限リミッタ
        /// </summary>
        public uint[] CoolOperationAmount { get; protected set; }

        /// <summary>
        /// 冷却制御パラメータ
        /// </summary>
        public uint[] CoolProportionalBand { get; protected set; }

        /// <summary>
        /// オート/マニュアル切替設定
        /// </summary>
        public uint[] AutoManChange { get; protected set; }
        
        /// <summary>
        /// マニュアルフラグ
        /// </summary>
        public uint ManModeFlg { get; protected set; }

        /// <summary>
        /// デフォルト初期化ステータス
        /// </summary>
        public uint Default_Status { get; protected set; }

        /// <summary>
        /// FFステータス
        /// </summary>
        public uint[] FeedForwardState { get; protected set; }

        /// <summary>
        /// 移動平均回数データ切替ステータス
        /// </summary>
        public uint MoveMode_Status { get; protected set; }

        /// <summary>
        /// バックアップ用ステータス
        /// </summary>
        public uint BackUp_Status { get; protected set; }

        /// <summary>
        /// チャネルの昇温
        /// </summary>
        public uint[] SimultaneousRise { get; protected set; }

        /// <summary>
        /// 自動調整ステータス確認用
        /// </summary>
        public uint ATState { get; protected set; }

        /// <summary>
        /// 警報フラグ
        /// </summary>
        public uint AlarmFlag { get; protected set; }

        /// <summary>
        /// FF出力切替信号
        /// </summary>
        public uint[] FeedForwardSignal { get; protected set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected UnitDB(bool isQUnit)
        {
            // Only IsQUnit is set here. All data properties stay null until a derived class
            // assigns them, so a reader must not index them before that.
            IsQUnit = isQUnit;
        }

        #endregion

        #region public メソッド

        /// <summary>
        /// IOアドレスを取得する。
        /// </summary>
        /// <param name="type">対象機能種別</param>
        /// <param name="startIO">開始IO</param>
        /// <returns>デバイスアドレス</returns>
        public string GetDeviceAddr(OPERATION_TYPE type, ushort startIO)
        {
            // 順序を変更する場合、共通定義部を修正しないといけません。
            string deviceAddr = "";
            // The enum value is used directly as an index into the 32-entry table. Values 0 to 15
            // select X entries with offsets 0 to 15, values 16 to 31 select Y entries with offsets
            // 0 to 15. Any enum value outside 0 to 31 makes the array access throw
            // IndexOutOfRangeException. Reordering either the enum or the table silently remaps
            // every operation to a different address.
            ST_IO_INFO ioInfo = TEMPTURNING_IO_INFO_LIST[(int)type];
            // Everything that is not an X entry is treated as Y. The table holds only these two
            // kinds, so the else branch covers the Y half.
            if (ioInfo.signalType == SIGNAL_TYPE.SIGNAL_X)
            {
                // The offset and the ushort start I/O are added as int, then formatted in hex. For
                // example, start I/O 0x0020 with entry 3 gives 32 + 3 = 35, which becomes "X23".
                deviceAddr = string.Format(DEVICE_ADDR_FORMAT_TYPE_X, ioInfo.realAddr + startIO);
            }
            else
            {
                // Same arithmetic as the X branch. For operation value 17 (a Y entry with offset
                // 1) and start I/O 0x0020, the sum is 33, which becomes "Y21".
                deviceAddr = string.Format(DEVICE_ADDR_FORMAT_TYPE_Y, ioInfo.realAddr + startIO);
            }
            // The initial empty string is always overwritten by one of the two branches before
            // this return.
            return deviceAddr;
        }

        /// <summary>
        /// スタートI/OとユニットローカルI/Oアドレスからデバイスアドレスを返す
        /// </summary>
        /// <param name="startIO">スタートI/O</param>
        /// <param name="realAddr">ユニットローカルI/Oアドレス</param>
        /// <returns>デバイスアドレス</returns>
        public string GetDeviceAddr(ushort startIO, uint realAddr)
        {
            // Start I/O is divided by 16 with integer division, so any low remainder is dropped.
            // For example, 0x0025 is 37, and 37 / 16 = 2, giving "U2". The word number is printed
            // as an unsigned decimal, so start I/O 0x0040 with realAddr 250 gives "U4\G250".
            return string.Format(DEVICE_ADDR_FORMAT_TYPE_U, startIO / 16, realAddr);
        }

        /// <summary>
        /// CSVから通信するデバイス情報を取得する
        /// </summary>
        /// <param name="szVariableName">変数名</param>
        /// <param name="i">変数名に付加されている番号</param>
        /// <returns>アドレス番号</returns>
        public virtual double GetAddress(string szVariableName, int i)
        {
            // The base class answers 0 for every name and index. Derived classes that look up real
            // addresses must override this method. Callers of the base implementation cannot tell
            // "not found" apart from address 0.
            return 0;
        }

        /// <summary>
        /// 小数点ありのデバイス情報を返却する
        /// </summary>
        /// <param name="startIO">モジュールスロットの先頭ＩＯＮｏ</param>
        /// <param name="realAddr">addr</param>
        /// <returns>デバイスアドレス</returns>
        public string GetDeviceAddr_Sepalate(ushort startIO, double realAddr)
        {
            // Like the integer overload, but realAddr is a double printed with exactly one decimal
            // place through the given format provider. Start I/O 0x0040 and 12.0 therefore give
            // "U4\G12.0". Values with more decimals are rounded to one place.
            return string.Format(Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo, DEVICE_ADDR_FORMAT_TYPE_U_SEPALATE, startIO / 16, realAddr);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 対応するCPUモデルを返却する
        /// </summary>
        /// <returns>対応するCPUモデル</returns>
        public static ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] GetSupportCpus()
        {
            // Builds a new array on each call: the eight R entries first, then the four Q entries.
            // Replacing slots in the returned array leaves the static tables unchanged. Adding a
            // code to either table makes it appear here, and adding a code to the Q table also
            // changes what CreateDB picks.
            return SUPPORT_CPUS_TYPE_R.Concat(SUPPORT_CPUS_TYPE_Q).ToArray();
        }

        /// <summary>
        /// 対応するDBのインスタンス化関数を返却する
        /// </summary>
        /// <param name="properCode">モデルコード</param>
        /// <returns>対応するDBのインスタンス化関数</returns>
        public static Func<UnitDB> CreateDB(uint properCode)
        {
            // Only the wProperCode field is compared. wCorrProperCode and wCPUSeries are ignored,
            // so two entries that differ only in those fields cannot be told apart here. The uint
            // argument is compared against the table's field for an exact value match.
            if (SUPPORT_CPUS_TYPE_Q.Where(type => properCode == type.wProperCode).Any())
            {
                // Returns a factory, not an instance. Each call to the returned delegate
                // constructs a new UnitDBTypeQ, so callers that need one shared object must call
                // it once and keep the result.
                return () => { return new UnitDBTypeQ(); };
            }
            else
            {
                // The fallback covers the R codes and any code found in neither table. An unknown
                // code therefore still yields a working R object rather than an error.
                return () => { return new UnitDBTypeR(); };
            }
        }

        /// <summary>
        /// Qモデル判定フラグを設定する
        /// </summary>
        /// <param name="strUnitName">ユニットモデル名</param>
        public void SetUnitModelFromCSV(string strUnitName)
        {
            // IsQUnit becomes true only when the name exactly equals one of the four model
            // strings, using ordinal, case-sensitive comparison. A name that differs only in case,
            // or lacks the "(Q)" suffix, sets it to false. This overwrites the constructor's
            // value, even if the object was created through the Q branch of CreateDB.
            IsQUnit = SUPPORT_CPUS_TYPE_Q_MODEL_NAME.Contains(strUnitName);
        }
        #endregion
    }
}
