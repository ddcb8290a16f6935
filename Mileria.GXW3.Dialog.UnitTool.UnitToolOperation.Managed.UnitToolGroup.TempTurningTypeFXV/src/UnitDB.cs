/*
 * Holds a temperature-control unit's address numbers and turns them into device strings. Derived
 * classes fill the public properties in their constructors, because each setter is protected or
 * private; the base sets only IsFX3Unit. A caller gets an instance from the factory that CreateDB
 * returns. It then passes either an OPERATION_TYPE with a start I/O number, or a unit number with
 * one of the stored addresses, to a GetDeviceAddr overload, which yields text such as X1F or
 * U2\G402. GetSupportCpus lists the unit codes this group accepts, and the I/O table must keep the
 * same order as OPERATION_TYPE, because the enum's ordinal is used as the table index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// DBのベースクラスを提供します。
    /// </summary>
    internal abstract class UnitDB
    {
        #region 定数定義

        /// <summary>
        /// デバイスの文字列フォーマット(X)
        /// </summary>
        private const string DEVICE_ADDR_FORMAT_TYPE_X = "X{0:X}";

        /// <summary>
        /// デバイスの文字列フォーマット(Y)
        /// </summary>
        private const string DEVICE_ADDR_FORMAT_TYPE_Y = "Y{0:X}";

        /// <summary>
        /// デバイスの文字列フォーマット(U)
        /// </summary>
        private const string DEVICE_ADDR_FORMAT_TYPE_U = @"U{0:X}\G{1:d}";

        /// <summary>
        /// Bit form: the unit number prints in hexadecimal, the word address in decimal and the bit
        /// offset after the dot in hexadecimal, so bit offset 10 appears as A.
        /// </summary>
        private const string DEVICE_ADDR_FORMAT_TYPE_U_BIT = @"U{0:X}\G{1:d}.{2:X}";

        /// <summary>
        /// Only GetDeviceAddr_Sepalate uses this format. The address always prints with exactly one
        /// fractional digit, so a whole value such as 400 still gets a trailing zero digit.
        /// </summary>
        private const string DEVICE_ADDR_FORMAT_TYPE_U_SEPALATE = @"U{0:X}\G{1:f1}";

        #endregion

        #region プロパティ


        /// <summary>
        /// FX3-UnitなのかFX2-UnitなのかどのCPUなのかを見分けるための情報です。
        /// </summary>
        public bool IsFX3Unit { get; private set; }

        /// <summary>
        /// 制御モード
        /// </summary>
        public UInt32 ControlMode { get; protected set; }

        /// <summary>
        /// 制御モード(GR1)
        /// </summary>
        public UInt32 ControlMode_GR1 { get; protected set; }

        /// <summary>
        /// 制御モード(GR2)
        /// </summary>
        public UInt32 ControlMode_GR2 { get; protected set; }

        /// <summary>
        /// 制御モードビットサイズ
        /// </summary>
        public UInt32 ControlModeBitSize { get; protected set; }

        /// <summary>
        /// 移行モードステータス
        /// </summary>
        public UInt32 MoveMode_Status { get; protected set; }

        /// <summary>
        /// バックアップステータス
        /// </summary>
        public UInt32 BackUp_Status { get; protected set; }

        /// <summary>
        /// 出力信号
        /// </summary>
        public UInt32 OutputSignal { get; protected set; }

        /// <summary>
        /// エラーリセット
        /// </summary>
        public UInt32 ErrorReset { get; protected set; }

        /// <summary>
        /// 昇温勾配の範囲
        /// </summary>
        public UInt32[] TempRiseRange { get; protected set; }
        /// <summary>
        /// 昇温勾配の範囲。
        /// </summary>
        public UInt32[] TempRiseSoak { get; protected set; }

        /// <summary>
        /// 入力範囲
        /// </summary>
        public UInt32[] InputRange { get; protected set; }

        /// <summary>
        /// 測定温度
        /// </summary>
        public UInt32[] TempMeasure { get; protected set; }

        /// <summary>
        /// 目標値設定
        /// </summary>
        public UInt32[] TargetValSet { get; protected set; }

        /// <summary>
        /// 目標値モニタ
        /// </summary>
        public UInt32[] TargetValMonitor { get; protected set; }

        /// <summary>
        /// 比例帯
        /// </summary>
        public UInt32[] ProportionalBand { get; protected set; }

        /// <summary>
        /// 加熱側比例帯
        /// </summary>
        public UInt32[] HeatProportionalBand { get; protected set; }

        /// <summary>
        /// 冷却側比例帯
        /// </summary>
        public UInt32[] CoolProportionalBand { get; protected set; }
        /// <summary>
        /// 積分時間
        /// </summary>
        public UInt32[] IntegrationTime { get; protected set; }

        /// <summary>
        /// 微分時間
        /// </summary>
        public UInt32[] DerivativeTime { get; protected set; }
        /// <summary>
        /// 操作量
        /// </summary>
        public UInt32[] OperationAmount { get; protected set; }

        /// <summary>
        /// 加熱側操作量
        /// </summary>
        public UInt32[] HeatOperationAmount { get; protected set; }

        /// <summary>
        /// 冷却側操作量
        /// </summary>
        public UInt32[] CoolOperationAmount { get; protected set; }
        /// <summary>
        /// 手動出力
        /// </summary>
        public UInt32[] ManOutput { get; protected set; }

        /// <summary>
        /// 調整感度
        /// </summary>
        public UInt32[] AdjustSensitivity { get; protected set; }
        /// <summary>
        /// 制御周期
        /// </summary>
        public UInt32[] ControlCycle { get; protected set; }

        /// <summary>
        /// 加熱側制御周期
        /// </summary>
        public UInt32[] HeatControlCycle { get; protected set; }

        /// <summary>
        /// 冷却側制御周期
        /// </summary>
        public UInt32[] CoolControlCycle { get; protected set; }
        /// <summary>
        /// トランジます比例出力　固定
        /// </summary>
        public UInt32[] TransistorFlg { get; protected set; }

        /// <summary>
        /// 加熱側　加熱トランジスタ比例出力　固定
        /// </summary>
        public UInt32[] HeatTransistorFlg { get; protected set; }
        /// <summary>
        /// 冷却側　冷却トランジスタ比例出力　固定
        /// </summary>
        public UInt32[] CoolTransistorFlg { get; protected set; }
        /// <summary>
        /// トランジスタ比例出力　ON出力時間の積分係数
        /// </summary>
        public double[] TransistorOnDelay { get; protected set; }
        /// <summary>
        /// 加熱側　トランジスタ比例出力　ON出力時間の積分係数
        /// </summary>
        public double[] HeatTransistorOnDelay { get; protected set; }
        /// <summary>
        /// 小数点位置
        /// </summary>
        public UInt32[] DecimalPoint { get; protected set; }

        /// <summary>
        /// 被制御パラメータ
        /// </summary>
        public UInt32[] ControlledParameter { get; protected set; }
        /// <summary>
        /// 移行モード
        /// </summary>
        public UInt32[] AutoManChange { get; protected set; }

        /// <summary>
        /// 手動モード起源
        /// </summary>
        public UInt32 ManModeFlg { get; protected set; }
        /// <summary>
        /// 自動チューニング状態
        /// </summary>
        public UInt32 ATState { get; protected set; }
        /// <summary>
        /// アラームフラグ
        /// </summary>
        public UInt32 AlarmFlag { get; protected set; }

        /// <summary>
        /// 上限出力制限値
        /// </summary>
        public UInt32[] UpperOutputLimiter { get; protected set; }
        /// <summary>
        /// 下限出力制限値
        /// </summary>
        public UInt32[] LowerOutputLimiter { get; protected set; }
        /// <summary>
        /// 出力変化量制限値
        /// </summary>
        public UInt32[] OutChangeLimiter { get; protected set; }
        /// <summary>
        /// 上限設定リミッタ
        /// </summary>
        public UInt32[] UpperLimiter { get; protected set; }
        /// <summary>
        /// 下限設定リミッタ
        /// </summary>
        public UInt32[] LowerLimiter { get; protected set; }
        /// <summary>
        /// 設定変化率リミッタ（昇温モード）
        /// </summary>
        public UInt32[] SetLimiter_Rise { get; protected set; }

        /// <summary>
        /// アラーム1構造体
        /// </summary>
        public UInt32[] AlarmMode1 { get; protected set; }
        /// <summary>
        /// アラーム2構造体
        /// </summary>
        public UInt32[] AlarmMode2 { get; protected set; }
        /// <summary>
        /// アラーム3構造体
        /// </summary>
        public UInt32[] AlarmMode3 { get; protected set; }
        /// <summary>
        /// アラーム4構造体
        /// </summary>
        public UInt32[] AlarmMode4 { get; protected set; }

        /// <summary>
        /// アラーム設定値1
        /// </summary>
        public UInt32[] AlarmVal1 { get; protected set; }
        /// <summary>
        /// アラーム設定値2
        /// </summary>
        public UInt32[] AlarmVal2 { get; protected set; }
        /// <summary>
        /// アラーム設定値3
        /// </summary>
        public UInt32[] AlarmVal3 { get; protected set; }
        /// <summary>
        /// アラーム設定値4
        /// </summary>
        public UInt32[] AlarmVal4 { get; protected set; }

        /// <summary>
        /// アラーム不感帯
        /// </summary>
        public UInt32[] AlarmDeadZone { get; protected set; }
        /// <summary>
        /// アラーム遅延回数
        /// </summary>
        public UInt32[] AlarmDelayTimes { get; protected set; }

        /// <summary>
        /// ループ断線判定幅
        /// </summary>
        public UInt32[] LoopDisconnectDeadBand { get; protected set; }
        /// <summary>
        /// ループ断線判定時間
        /// </summary>
        public UInt32[] LoopDisconnectTime { get; protected set; }
        /// <summary>
        /// 昇温検出フラグ
        /// </summary>
        public UInt32[] TempRiseFlag { get; protected set; }

        /// <summary>
        /// 自動チューニングバイアス
        /// </summary>
        public UInt32[] ATBias { get; protected set; }

        /// <summary>
        /// 電圧上限値
        /// </summary>
        public UInt32[] LowVoltULimit { get; protected set; }
        /// <summary>
        /// 電圧下限値
        /// </summary>
        public UInt32[] LowVoltLLimit { get; protected set; }
        /// <summary>
        /// 電流上限値
        /// </summary>
        public UInt32[] EIUpperLimit { get; protected set; }
        /// <summary>
        /// 電流下限値
        /// </summary>
        public UInt32[] EILowerLimit { get; protected set; }

        /// <summary>
        /// エラーコードの内部付与アドレスです。
        /// </summary>
        public UInt32 ErrorCode { get; protected set; }
        /// <summary>
        /// アラームコードの内部付与アドレスです。
        /// </summary>
        public UInt32 AlarmCode { get; protected set; }

        #endregion

        /// <summary>
        /// FXVのCPUに適用可能か.
        /// </summary>
        private static readonly ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] SUPPORT_UNITS_TYPE_FXV = new ST_GD2COMUIINTELLITOOL_UNITCODETYPE[]{
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE{ wProperCode = 0x61C0, wCorrProperCode = 0, wCPUSeries = 0},};

        /// <summary>
        /// FX3GのCPUに適用可能か.
        /// </summary>
        private static readonly ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] SUPPORT_UNITS_TYPE_FX3 = new ST_GD2COMUIINTELLITOOL_UNITCODETYPE[]{
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE{ wProperCode = 0x61C2, wCorrProperCode = 0, wCPUSeries = 0},};

        /// <summary>
        /// 対応するユニット情報の一覧を提供するメソッドです。
        /// </summary>
        /// <returns></returns>
        public static ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] GetSupportCpus()
        {
            // The FXV entry comes first, then the FX3 entry. Concat with ToArray builds a new
            // two-element array on each call, so a caller that changes the returned array leaves
            // both static tables as they were.
            return SUPPORT_UNITS_TYPE_FXV.Concat(SUPPORT_UNITS_TYPE_FX3).ToArray();
        }

        /// <summary>
        /// ProperCodeからコンストラクタラムダをひとつ返す。
        /// </summary>
        /// <param name="properCode"></param>
        /// <returns></returns>
        public static Func<UnitDB> CreateDB(UInt32 properCode)
        {
            // properCode is never read. Every code, including the FX3 code listed by
            // GetSupportCpus, yields a factory for UnitDBTypeFXV, whose constructor passes false
            // for IsFX3Unit. Each call of the returned delegate builds a separate instance.
            return ()=>(new UnitDBTypeFXV());
        }

        /// <summary>
        /// ストラクチャD2Comで利用されている BIT/WORDのデバイス種別及びユニットNo.を規定する構造体。
        /// </summary>
        private struct ST_IO_INFO
        {
            /// <summary>
            /// Only SIGNAL_X selects the X format in GetDeviceAddr; any other value falls to the Y
            /// format.
            /// </summary>
            public SIGNAL_TYPE signalType;  // デバイス種別情報。X or Y
            /// <summary>
            /// Offset inside the X or Y block. GetDeviceAddr adds the caller's start I/O number to
            /// it before formatting.
            /// </summary>
            public int realAddr;            // システム上での付与アドレスなので
        }

        /// <summary>
        /// ユニットのシステム上の付与アドレスを指定するテーブルです。
        /// </summary>
        private readonly ST_IO_INFO[] TEMPTURNING_IO_INFO_LIST = new ST_IO_INFO[] {
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=0 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=1 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=2 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=3 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=4 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=5 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=6 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=7 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=8 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=9 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=10 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=11 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=12 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=13 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=14 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_X, realAddr=15 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=0 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=1 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=2 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=3 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=4 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=5 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=6 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=7 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=8 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=9 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=10 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=11 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=12 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=13 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=14 },
            new ST_IO_INFO { signalType=SIGNAL_TYPE.SIGNAL_Y, realAddr=15 },
        };

        /// <summary>
        /// 目標値切り替えマスク用辞書
        /// </summary>
        public readonly Dictionary<int, int[]> TAGET_STOP_MODE_CHANGE_LIST = new Dictionary<int, int[]>
        {
            {0, new int[]{0,1,2,3} },    // 温度[℃]
            {1, new int[]{0,1}     },    // 温度[°F]
            {2, new int[]{0,1,2,3} },    // パーセント%
            {3, new int[]{0,2,3}   },    // 時間[分]
            {4, new int[]{0,1,2,3} },    // 時間[秒]
            {5, new int[]{0,1}     },    // 時間[回]
            {6, new int[]{0,1,2,3} },    // 入力範囲による
        };

        /// <summary>
        /// Only derived classes can call this. IsFX3Unit has a private setter, so it can be set
        /// only here. Every other property stays null or zero until a derived constructor assigns
        /// it.
        /// </summary>
        protected UnitDB(bool isQUnit)
        {
            IsFX3Unit = isQUnit;
        }

        /// <summary>
        /// 指定IOデバイス種別及びIONoを指定して、デバイス名を文字列にして返します。
        /// </summary>
        public string GetDeviceAddr(OPERATION_TYPE type, UInt16 startIO)
        {
            // Both branches below overwrite this, so the empty initial value is never returned.
            string result = "";
            // The enum ordinal is the table index. Ordinals 0 to 15 map to X offsets 0 to 15, and
            // ordinals 16 to 31 map to Y offsets 0 to 15, so NO_USE_Y0 is the first Y entry and
            // ERROR_RESET_COMMAND (ordinal 18) is Y offset 2. An integer outside 0 to 31 cast to
            // OPERATION_TYPE throws IndexOutOfRangeException here. Adding or reordering enum
            // members shifts every mapping after the change.
            var item = this.TEMPTURNING_IO_INFO_LIST[(int) type];
            if (item.signalType == SIGNAL_TYPE.SIGNAL_X)
            {
                // The sum prints in hexadecimal. ALARM_FLAG_CH4 is offset 15, so with startIO 16
                // the sum is 31 and the result is X1F.
                result = String.Format(DEVICE_ADDR_FORMAT_TYPE_X, item.realAddr + startIO);
            }
            else
            {
                // Same rule for Y: ERROR_RESET_COMMAND with startIO 32 gives 2 + 32 = 34, printed
                // as Y22.
                result = String.Format(DEVICE_ADDR_FORMAT_TYPE_Y, item.realAddr + startIO);
            }

            return result;
        }

        /// <summary>
        /// 指定UnitNo,デバイス種別,Addrから文字列にして返します。
        /// </summary>
        public string GetDeviceAddr(UInt16 unitNo, UInt32 realAddr) {
            // The unit number prints in hexadecimal and the address in decimal, and the backslash
            // stays literal because the format string is verbatim. Unit 2 with address 402 gives
            // U2\G402; unit 10 with the same address gives UA\G402.
            return String.Format(DEVICE_ADDR_FORMAT_TYPE_U, unitNo, realAddr);
        }

        /// <summary>
        /// 指定UnitNo,デバイス種別,Addrから文字列にして返します。
        /// </summary>
        public string GetDeviceAddr_Bit(UInt16 unitNo, UInt32 realAddr, UInt32 offsetAddr) {
            // Example: unit 1, address 399 and offset 5 give U1\G399.5; offset 11 gives U1\G399.B.
            return String.Format(DEVICE_ADDR_FORMAT_TYPE_U_BIT, unitNo, realAddr, offsetAddr);
        }

        /// <summary>
        /// 指定UnitNo,デバイス種別,Addrから文字列にして返します。
        /// </summary>
        public string GetDeviceAddr_Sepalate(UInt16 startIO, double realAddr) {
            // Unlike the other overloads, this one takes a start I/O number and derives the unit
            // number by integer division by 16, dropping any remainder, so startIO 48 and startIO
            // 63 both give unit 3, printed in hexadecimal. Formatting goes through
            // NumberFormat.DefaultInfo instead of the current culture, and that provider decides
            // how the one fractional digit of realAddr is written.
            return String.Format(NumberFormat.DefaultInfo, DEVICE_ADDR_FORMAT_TYPE_U_SEPALATE,
                startIO / 16, realAddr);
        }

        /// <summary>
        /// The base version ignores both arguments and returns 0. It is virtual, so a derived class
        /// can return a real address for a variable name and index. UnitDBTypeFXV does not override
        /// it, so on that type every name and index yields 0.
        /// </summary>
        public virtual double GetAddress(string szVariableName, int i)
        {
            return 0;
        }
    }
}
