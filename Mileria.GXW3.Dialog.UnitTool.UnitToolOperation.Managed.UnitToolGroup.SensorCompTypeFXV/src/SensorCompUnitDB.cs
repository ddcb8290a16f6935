using System;
using System.Linq;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeFXV
{
    /// <summary>
    /// [PRG]020593
    /// </summary>
    abstract class SensorCompUnitDB
    {
        /// <summary>
        /// 型格納サポートCPU型コード
        /// [PRG]020593
        /// </summary>
        private static readonly ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] SUPPORT_CPUS_TYPE_FXV =
            {new ST_GD2COMUIINTELLITOOL_UNITCODETYPE() {wProperCode = 0x61c0, wCorrProperCode = 0x0000}};

        /// <summary>
        /// 型格納サポートCPU型コード
        /// [PRG]020593
        /// </summary>
        private static readonly ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] SUPPORT_CPUS_TYPE_FX3 =
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE[0];

        /// <summary>
        /// [PRG]020593
        /// </summary>
        public static ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] GetSupportCpus()
        {
            // The FX3 list is empty, so the result holds only the FXV entry. Any FX3 entries added
            // later will follow the FXV ones.
            return SUPPORT_CPUS_TYPE_FXV.Concat(SUPPORT_CPUS_TYPE_FX3).ToArray();
        }

        /// <summary>
        /// モジュール型コードに適合したデータベースを生成して返す
        /// [PRG]020593
        /// </summary>
        /// <returns></returns>
        public static Func<SensorCompUnitDB> CreateDB(uint properCode)
        {
            // properCode is not read, so every module code gets the FXV database. The returned
            // delegate builds a new instance on each call.
            return () => new SensorCompUnitDBTypeFXV();
        }

        #region デバイスアドレスフォーマット

        /// <summary>
        /// デバイスアドレスフォーマット(タイプ：bit)
        /// [PRG]020593
        /// </summary>
        protected const string DEVICE_ADDR_FORMAT_TYPE_BIT = "U{0:X}\\G{1:d}.{2:X}";
        /// <summary>
        /// デバイスアドレスフォーマット(タイプ：U)
        /// [PRG]020593
        /// </summary>
        protected const string DEVICE_ADDR_FORMAT_TYPE_U = "U{0:X}\\G{1:d}";

        #endregion

        #region 内部データ

        /// <summary>
        /// One bit signal of the module. signalType gives the device number via its enum value and
        /// bitAddr gives the bit within it.
        /// </summary>
        private struct ST_SENCEORCOMP_IO_INFO
        {
            /// <summary>
            /// 信号種別
            /// </summary>
            public SIGNAL_TYPE signalType;
            /// <summary>
            /// 開始bit
            /// </summary>
            public int bitAddr;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// CPU エラーコード
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint ErrorCode { get; protected set; }

        /// <summary>
        /// ユニット動作アラームコード
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint AlarmCode { get; protected set; }

        /// <summary>
        /// 動作モード（ユニット診断）
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint ControlMode { get; protected set; }

        /// <summary>
        /// 補正値格納
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint[] Compensation { get; protected set; }

        /// <summary>
        /// 点指定格納
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint[] CompensationKind { get; protected set; }

        /// <summary>
        /// オフセット値格納
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint[] Offset { get; protected set; }

        /// <summary>
        /// ゲイン値格納
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint[] Gain { get; protected set; }

        /// <summary>
        /// オフセット値現在値取込要求
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint[] OffsetLatchCommand { get; protected set; }

        /// <summary>
        /// オフセット現在値取込要求監視
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint[] OffsetLatchStatus { get; protected set; }

        /// <summary>
        /// ゲイン値現在値取込要求
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint[] GainLatchCommand { get; protected set; }

        /// <summary>
        /// ゲイン現在値取込要求監視
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint[] GainLatchStatus { get; protected set; }

        /// <summary>
        /// 入力範囲
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint[] InputRange { get; protected set; }

        /// <summary>
        /// プロセス値現在値格納
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint[] PVValue { get; protected set; }

        /// <summary>
        /// 小数点位置
        /// [PRG]020593 [実装書 4.2.2.1 SDPointObserverControllerIF Readを呼び出した時に必要なPoint名]
        /// </summary>
        public uint[] DecimalPoint { get; protected set; }

        /// <summary>
        /// 設定・操作モード状態フラグ
        /// エラーフラグ
        /// 設定値変更完了・設定値バックアップ完了フラグ
        /// </summary>
        private readonly ST_SENCEORCOMP_IO_INFO[] SENCEORCOMP_IO_INFO_LIST =
            {
                // 設定・操作モード状態フラグ
                new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_X, bitAddr = 1},
                // エラーフラグ
                new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_X, bitAddr = 8},
                // 設定値バックアップ完了フラグ
                new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_X, bitAddr = 11},
                // 設定値変更完了・設定値バックアップ完了フラグ
                new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_X, bitAddr = 11},
                // 設定・操作モード切替要求
                new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_Y, bitAddr = 1},
                // エラーリセット要求
                new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_Y, bitAddr = 2},
                // 設定値バックアップ実行要求
                new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_Y, bitAddr = 8},
                // 設定値変更要求
                new ST_SENCEORCOMP_IO_INFO() {signalType = SIGNAL_TYPE.SIGNAL_Y, bitAddr = 11},
            };

        #endregion

        /// <summary>
        /// コンストラクタ
        /// [PRG]020593
        /// </summary>
        protected SensorCompUnitDB()
        {
        }

        #region 引数のtypeに該当するデバイスアドレスを返す

        /// <summary>
        /// Looks up the table by the ordinal of type. The order of OPERATION_TYPE must therefore
        /// match the order of SENCEORCOMP_IO_INFO_LIST entry by entry. A value cast outside 0 to 7
        /// throws IndexOutOfRangeException.
        /// </summary>
        public virtual string GetDeviceAddr(OPERATION_TYPE type, ushort unitNo)
        {
            ST_SENCEORCOMP_IO_INFO data = SENCEORCOMP_IO_INFO_LIST[(int)type];
            // The unit number and bit are written in hex, and the signal type as its decimal enum
            // value. For example, unitNo 0x10 with SIGNAL_X and bit 11 gives "U10\G398.B".
            return string.Format(DEVICE_ADDR_FORMAT_TYPE_BIT, unitNo, data.signalType, data.bitAddr);
        }


        /// <summary>
        /// Formats a word address from a raw register number, such as one from the per-channel
        /// arrays. The unit is written in hex and the register in decimal. For example, unitNo 1
        /// with realAddr 402 gives "U1\G402".
        /// </summary>
        public String GetDeviceAddr(ushort unitNo, uint realAddr)
        {
            // realAddr is not checked against any range here.
            return string.Format(DEVICE_ADDR_FORMAT_TYPE_U, unitNo, realAddr);
        }

        #endregion

        #region 定数

        /// <summary>
        /// 動作
        /// [PRG]020593
        /// </summary>
        public enum OPERATION_TYPE
        {
            /// <summary>
            /// Each member's ordinal selects an entry in SENCEORCOMP_IO_INFO_LIST. Reordering,
            /// inserting or removing a member changes which address GetDeviceAddr returns.
            /// </summary>
            SETTING_OPERATION_MODE_STATUS,
            ERROR_FLAG,
            SETTING_VALUE_BUCKUP_COMPLETION_FLAG,
            SETTING_CHANGE_COMPLETION_FLAG,
            /// <summary>
            /// Members from here on map to Y-signal entries in the table, which are the commands.
            /// The earlier members map to X-signal entries, which are the statuses.
            /// </summary>
            SETTING_OPERATION_MODE_COMMAND,
            ERROR_RESET_COMMAND,
            SETTING_VALUE_BUCKUP_COMMAND,
            SETTING_CHANGE_COMMAND, 
        }

        /// <summary>
        /// 補正種別
        /// </summary>
        public enum COMPRNSATION_KIND
        {
            // 点1補正
            POINT1,
            // 点2補正
            POINT2
        }

        /// <summary>
        /// オン・オフ状態
        /// </summary>
        public enum ON_OFF : uint
        {
            /// <summary>
            /// These are the raw word values written or compared for a flag, so they must stay 0
            /// and 1.
            /// </summary>
            OFF = 0x0000,
            ON = 0x0001,
        }

        /// <summary>
        /// 信号種別
        /// [PRG]020593
        /// </summary>
        public enum SIGNAL_TYPE
        {
            /// <summary>
            /// These numbers appear verbatim in the built address through the "d" format specifier.
            /// Changing them changes the device the address refers to.
            /// </summary>
            SIGNAL_X = 398,
            SIGNAL_Y = 399,
        }

        #endregion
    }
}
