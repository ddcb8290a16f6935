// 312's unit signal names (X0-XF, Y0-YF in the order of UnitDB's I/O table), its signal kinds and
// ON/OFF values, in no part of the first commit: as 313's constants name them.
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// シーケンサの入出力対象
    /// </summary>
    internal enum SIGNAL_TYPE
    {
        SIGNAL_X,
        SIGNAL_Y
    }

    /// <summary>
    /// オペレーション名IDの定義
    /// </summary>
    public enum OPERATION_TYPE
    {
        /* ------ 入力信号(X)  ------ */
        UNIT_READY,                              // ユニットレディ
        /// <summary>
        /// Entries from here through NO_USE_Y0 map in order to X0 to XF and then Y0 through
        /// TEMPTURNING_IO_INFO_LIST. Inserting, removing or reordering any member shifts every
        /// device address after it.
        /// </summary>
        SETTING_OPERATION_MODE_STATUS,           // 設定値動作モード応答信号
        ERROR_FLAG,                              // エラーフラグ
        ERROR_HARDWARE_FLAG,                     // エラーハードウェアフラグ
        SETTING_AUTO_TURNING_CH1,                // 自動チューニング実行状態 (CH1)
        SETTING_AUTO_TURNING_CH2,                // 自動チューニング実行状態 (CH2)
        SETTING_AUTO_TURNING_CH3,                // 自動チューニング実行状態 (CH3)
        SETTING_AUTO_TURNING_CH4,                // 自動チューニング実行状態 (CH4)
        SETTING_VALUE_BUCKUP_COMPLETION_FLAG,    // 設定値バックアップ完了フラグ
        SETTING_DEFAULT_WRITE_COMPLETION_FLAG,   // デフォルト値書き込み完了フラグ
        SETTING_VALUE_BUCKUP_FAIL_FLAG,          // 設定値バックアップ失敗フラグ
        SETTING_CHANGE_COMPLETION_FLAG,          // 設定値変更完了フラグ
        ALARM_FLAG_CH1,                          // アラームフラグ (CH1)
        ALARM_FLAG_CH2,                          // アラームフラグ (CH2)
        ALARM_FLAG_CH3,                          // アラームフラグ (CH3)
        ALARM_FLAG_CH4,                          // アラームフラグ (CH4)
        /// <summary>
        /// Ordinal 16 is the first Y entry (Y0), even though it sits under the input-signal
        /// heading.
        /// </summary>
        NO_USE_Y0,

        /* ------ 出力信号(Y)  ------ */
        SETTING_OPERATION_MODE_COMMAND,          // 設定値動作モード指令信号
        ERROR_RESET_COMMAND,                     // エラーリセット指令
        /// <summary>
        /// Placeholders such as this keep the ordinals aligned with unused Y bits, so they must not
        /// be removed.
        /// </summary>
        NO_USE_Y3,
        AUTO_TURNING_COMMAND_CH1,                // 自動チューニング実行指令 (CH1)
        AUTO_TURNING_COMMAND_CH2,                // 自動チューニング実行指令 (CH2)
        AUTO_TURNING_COMMAND_CH3,                // 自動チューニング実行指令 (CH3)
        AUTO_TURNING_COMMAND_CH4,                // 自動チューニング実行指令 (CH4)
        SETTING_VALUE_BUCKUP_COMMAND,            // バックアップ指令
        DEFAULT_REGIST_COMMAND,                  // デフォルト値書き込み指令
        NO_USE_YA,
        SETTING_CHANGE_COMMAND,                  // 設定値変更指令
        NO_USE_YC,
        NO_USE_YD,
        NO_USE_YE,
        /// <summary>
        /// The last ordinal is 31 (YF). The address table has exactly 32 entries, so adding a
        /// member here needs a matching table entry.
        /// </summary>
        NO_USE_YF,
    };

    /// <summary>
    /// 自動チューニングの種類
    /// </summary>
    public enum ON_OFF : uint
    {
        /// <summary>
        /// The underlying type is uint, so the value casts directly to the UInt32 values used
        /// elsewhere.
        /// </summary>
        OFF = 0,
        ON = 1
    };
}
