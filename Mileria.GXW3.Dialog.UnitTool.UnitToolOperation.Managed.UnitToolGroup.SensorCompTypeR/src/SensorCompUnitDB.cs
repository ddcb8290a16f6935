/*
 * Describes where a sensor compensation unit keeps its signals and data. Derived classes fill the
 * address properties with fixed buffer-memory addresses, while the base holds the X/Y signal
 * table, the stop-mode change table and the supported unit codes. CreateDB picks the Q or R layout
 * from a unit code and returns a factory rather than an instance, so each call of the returned
 * delegate builds a fresh object. GetDeviceAddr turns an operation, or a buffer address, plus a
 * slot start I/O into a device string such as X22 or U2\G785.
 */
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeR
{
    /// <summary>
    /// センサ補正ユニットDB基底クラス
    /// </summary>
    abstract class SensorCompUnitDB
    {
        #region フィールド・プロパティ


        #region 全CPU共通
        /// <summary>
        /// Fixed by the constructor: true when built through SensorCompUnitDBTypeQ, false through
        /// SensorCompUnitDBTypeR; the setter is private, so derived classes cannot change it later.
        /// </summary>
        public bool IsQUnit { get; private set; }

        /// <summary>
        /// エラーコードアドレス
        /// </summary>
        public uint ErrorCode { get; protected set; }
        /// <summary>
        /// アラームコードアドレス
        /// </summary>
        public uint AlarmCode { get; protected set; }
        /// <summary>
        /// 補正タイプのアドレス
        /// </summary>
        public uint[] CompensationKind { get; protected set; }
        /// <summary>
        /// 通常運転モードアドレス
        /// </summary>
        public uint ControlMode { get; protected set; }
        /// <summary>
        /// ストップモードアドレス
        /// </summary>
        public uint[] StopMode { get; protected set; }
        /// <summary>
        /// 再調整命令アドレス
        /// </summary>
        public uint[] Compensation { get; protected set; }
        /// <summary>
        /// 補正オフセット値アドレス
        /// </summary>
        public uint[] Offset { get; protected set; }
        /// <summary>
        /// 補正ゲイン値アドレス
        /// </summary>
        public uint[] Gain { get; protected set; }
        /// <summary>
        /// オフセットラッチ命令アドレス
        /// </summary>
        public uint[] OffsetLatchCommand { get; protected set; }
        /// <summary>
        /// オフセットラッチ完了アドレス
        /// </summary>
        public uint[] OffsetLatchStatus { get; protected set; }
        /// <summary>
        /// ゲインラッチ命令アドレス
        /// </summary>
        public uint[] GainLatchCommand { get; protected set; }
        /// <summary>
        /// ゲインラッチ完了アドレス
        /// </summary>
        public uint[] GainLatchStatus { get; protected set; }
        /// <summary>
        /// レンジ入力値アドレス
        /// </summary>
        public uint[] InputRange { get; protected set; }
        /// <summary>
        /// PVアドレス
        /// </summary>
        public uint[] PVValue { get; protected set; }
        /// <summary>
        /// 小数点位置アドレス
        /// </summary>
        public uint[] DecimalPoint { get; protected set; }
        #endregion

        #region 各種定数
        /// <summary>
        /// X/Y信号情報
        /// </summary>
        private struct ST_SENCEORCOMP_IO_INFO
        {
            /// <summary>
            /// Decides whether GetDeviceAddr renders realAddr with the X or the Y format.
            /// </summary>
            public SIGNAL_TYPE signalType;
            /// <summary>
            /// An offset added to the slot start I/O, not a full device number.
            /// </summary>
            public int realAddr;
        }

        /// <summary>
        /// Indexed by (int)OPERATION_TYPE, so entry order must match the enum: entries 0 to 3 are X
        /// signals and 4 to 7 are Y signals at the same offsets 1, 2, 8 and 11. An enum value
        /// without a matching entry makes GetDeviceAddr throw IndexOutOfRangeException.
        /// </summary>
        private readonly ST_SENCEORCOMP_IO_INFO[] SENCEORCOMP_IO_INFO_LIST = new ST_SENCEORCOMP_IO_INFO[]
        {
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 1},
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 2},
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 8},
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_X, realAddr = 11},
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 1},
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 2},
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 8},
            new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_Y, realAddr = 11},
        };

        /// <summary>
        /// ストップモード変更可能な選択肢リスト
        /// [キー:現在の値]=[値:選択肢のインデックス配列]
        /// </summary>
        public readonly Dictionary<int, int[]> TAGET_STOP_MODE_CHANGE_LIST = new Dictionary<int, int[]>()
        {
              {0,new int[]{0,1,2,3 }}
            , {1,new int[]{0,1}}
            , {2,new int[]{0,1,2,3 }}
            , {3,new int[]{0,2,3}}
            , {4,new int[]{0,1,2,3}}
            , {5,new int[]{0,1}}
            , {6,new int[]{0,1,2,3 }}
        };

        #region アドレス用定数

        #region X/Y信号指定用

        /// <summary>
        /// Each value is the index of its row in SENCEORCOMP_IO_INFO_LIST; values 0 to 3 name X
        /// signals and 4 to 7 name Y signals.
        /// </summary>
        public enum OPERATION_TYPE : int
        {
            #region X 
            SETTING_OPERATION_MODE_STATUS = 0,
            ERROR_FLAG,
            SETTING_VALUE_BUCKUP_COMPLETION_FLAG,
            SETTING_CHANGE_COMPLETION_FLAG,
            #endregion
            #region Y
            SETTING_OPERATION_MODE_COMMAND,
            /// <summary>
            /// The explicit 5 equals the value it would get anyway after
            /// SETTING_OPERATION_MODE_COMMAND (4), so the table index stays in step.
            /// </summary>
            ERROR_RESET_COMMAND = 5,
            SETTING_VALUE_BUCKUP_COMMAND,
            SETTING_CHANGE_COMMAND,
            #endregion
        };
        /// <summary>
        /// Only used inside the class to pick the X or Y format string.
        /// </summary>
        private enum SIGNAL_TYPE : int
        {
            SIGNAL_X = 0,
            SIGNAL_Y,
        };

        #endregion

        #region 補正タイプ

        /// <summary>
        /// POINT1 is 0 and POINT2 is 1.
        /// </summary>
        public enum COMPRNSATION_KIND : int
        {
            POINT1 = 0,/// 1点補正
            POINT2,    /// 2点補正
        };

        #endregion

        #region 各ビット値

        public enum STOP_MODE_KIND : uint
        {
            STOP = 0,   /// ストップ
            MONITOR,    /// 監視動作
            MONITOR_ALARM,    /// 監視+アラーム
        };

        public enum ON_OFF : uint
        {
            OFF = 0,
            ON,
        };

        #endregion

        #endregion

        #region スロット別対応CPU

        /// <summary>
        /// 判別用固有コード情報
        /// </summary>
        private static readonly ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] SUPPORT_CPUS_TYPE_R = new ST_GD2COMUIINTELLITOOL_UNITCODETYPE[]
        {
                  new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x60A0, wCorrProperCode = 0, wCPUSeries = 3 }
                , new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x60A1, wCorrProperCode = 0, wCPUSeries = 3 }
                , new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x60A2, wCorrProperCode = 0, wCPUSeries = 3 }
                , new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x60A3, wCorrProperCode = 0, wCPUSeries = 3 }
                , new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x60A8, wCorrProperCode = 0, wCPUSeries = 3 }
                , new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x60A9, wCorrProperCode = 0, wCPUSeries = 3 }
                , new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x60AA, wCorrProperCode = 0, wCPUSeries = 3 }
                , new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x60AB, wCorrProperCode = 0, wCPUSeries = 3 }
        };

        /// <summary>
        /// 判別用固有コード情報
        /// </summary>
        private static readonly ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] SUPPORT_CPUS_TYPE_Q = new ST_GD2COMUIINTELLITOOL_UNITCODETYPE[]
        {
              new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x60A4, wCorrProperCode = 0, wCPUSeries = 3 }
            , new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x60A5, wCorrProperCode = 0, wCPUSeries = 3 }
            , new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x60A6, wCorrProperCode = 0, wCPUSeries = 3 }
            , new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x60A7, wCorrProperCode = 0, wCPUSeries = 3 }
        };

        /// <summary>
        /// CPUスロットで使用可能なCPUを取得する
        /// </summary>
        /// <returns>CPUスロットにセットできるCPUコード情報</returns>
        public static ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] GetSupportCpus()
        {
            // R codes come first, then Q codes, giving 12 entries in a new array on each call;
            // every entry has wCorrProperCode 0 and wCPUSeries 3.
            return SUPPORT_CPUS_TYPE_R.Concat(SUPPORT_CPUS_TYPE_Q).ToArray();
        }

        #endregion

        #endregion

        /// <summary>
        /// Returns a factory, not an object: the unit is built only when the delegate is invoked,
        /// and each invocation builds a new one.
        /// </summary>
        public static Func<SensorCompUnitDB> CreateDB(uint properCode)
        {
            // Only wProperCode is compared; 0x60A4 to 0x60A7 match the Q list.
            if (SUPPORT_CPUS_TYPE_Q.Where(type => properCode == type.wProperCode).Any())
            {
                return () => { return new SensorCompUnitDBTypeQ(); };
            }
            else
            {
                // Any code not in the Q list falls through to the R layout, including a code that
                // is in neither list: 0x60A0 and 0x1234 both give SensorCompUnitDBTypeR.
                return () => { return new SensorCompUnitDBTypeR(); };
            }
        }

        #endregion

        /// <summary>
        /// Protected, so only derived layouts can be built; they pass true for Q and false for R.
        /// </summary>
        protected SensorCompUnitDB(bool isQUnit)
        {
            this.IsQUnit = isQUnit;
        }

        #region デバイス情報生成
        /// <summary>
        /// 信号のデバイス形式(X**/Y**)アドレスを計算する
        /// </summary>
        /// <param name="type">OPERATION_TYPE</param>
        /// <param name="startIO">スタートIO</param>
        /// <returns>フォーマットされたX/Yアドレス文字列</returns>
        public string GetDeviceAddr(OPERATION_TYPE type, UInt16 startIO)
        {
            string addr = "";
            // A type outside 0 to 7 throws IndexOutOfRangeException here.
            ST_SENCEORCOMP_IO_INFO val = SENCEORCOMP_IO_INFO_LIST[(int)type];
            if (val.signalType == SIGNAL_TYPE.SIGNAL_X)
            {
                // The sum is formatted in hex without padding: ERROR_FLAG with startIO 0x20 gives
                // 2 + 0x20 = 0x22, which becomes "X22".
                addr = string.Format(DEVICE_ADDR_FORMAT_TYPE_X, (val.realAddr + startIO));
            }
            else
            {
                // SETTING_CHANGE_COMMAND with startIO 0x20 gives 11 + 0x20 = 0x2B, which becomes
                // "Y2B".
                addr = string.Format(DEVICE_ADDR_FORMAT_TYPE_Y, (val.realAddr + startIO));
            }
            return addr;
        }

        /// <summary>
        /// モニタ状態信号のデバイス形式(U**\G**)のアドレスを計算する
        /// </summary>
        /// <param name="startIO">スロットの開始アドレス</param>
        /// <param name="realAddr">バッファメモリアドレス</param>
        /// <returns>フォーマットされたUアドレス文字列</returns>
        public string GetDeviceAddr(UInt16 startIO, uint realAddr)
        {
            // Integer division by 0x10 drops the low hex digit of the start I/O, so 0x20 and 0x2F
            // both yield module 2. With realAddr 0x311 the result is "U2\G785", since the buffer
            // address is written in decimal.
            return string.Format(DEVICE_ADDR_FORMAT_TYPE_U, (startIO / 0x10), realAddr);
        }

        private const string DEVICE_ADDR_FORMAT_TYPE_X = "X{0:X}";
        private const string DEVICE_ADDR_FORMAT_TYPE_Y = "Y{0:X}";
        /// <summary>
        /// Module number in hex, buffer address in decimal; the doubled backslash yields a single
        /// backslash in the result.
        /// </summary>
        private const string DEVICE_ADDR_FORMAT_TYPE_U = "U{0:X}\\G{1:d}";

        #endregion

    }


}
