namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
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
    /// Display Chart Type
    /// Monitor or I/O signal
    /// </summary>
    public enum CHART_TYPE
    {
        MONITOR = 0,
        IOSIGNAL = 1
    };

    public enum DEVICE_TYPE
    {
        /// <summary>
        /// Zero is used for the unknown kind, so a default-initialised value reads as _UNKNOWN and
        /// not as X.
        /// </summary>
        _UNKNOWN = 0,
        DEVICE_X = 1,
        DEVICE_Y = 2,
        DEVICE_U = 3
    };

    /// <summary>
    /// DatDevice Structure Device Type
    /// </summary>
    public enum DATATYPE
    {
        /// <summary>
        /// Members carry explicit values, so inserting a member does not renumber the existing
        /// ones.
        /// </summary>
        BIT = 0,
        SIGNED_WORD = 1,
        SIGNED_DWORD = 2,
        SIGNED_QWORD = 3,
        UNSIGNED_WORD = 4,
        UNSIGNED_DWORD = 5,
        UNSIGNED_QWORD = 6,
        WORD_SEPALATE_BIT = 7,
        WORD_SELECT_BIT = 8
    };

    /// <summary>
    /// 設定アクセス権
    /// </summary>
    public enum ACCESS
    {
        /// <summary>
        /// Read-only
        /// </summary>
        READ = 0,

        /// <summary>
        /// Write-only
        /// </summary>
        WRITE = 1,

        /// <summary>
        /// Read/Write
        /// </summary>
        RW = 2
    };

    /// <summary>
    /// 制御モード警報モード
    /// </summary>
    public enum MODE_KIND : short
    {
        /// <summary>
        /// 通常動作(II)
        /// </summary>
        NORMAL_II = 0,

        /// <summary>
        /// 通常動作(EI)
        /// </summary>
        NORMAL_EI = 1,

        /// <summary>
        /// 通常動作(IE)
        /// </summary>
        NORMAL_IE = 2,

        /// <summary>
        /// 通常動作(EE)
        /// </summary>
        NORMAL_EE = 3,

        /// <summary>
        /// 加熱冷却動作(II)
        /// </summary>
        HEAT_AND_COOL_II = 4,

        /// <summary>
        /// 加熱冷却動作(EI)
        /// </summary>
        HEAT_AND_COOL_EI = 5,

        /// <summary>
        /// 加熱冷却動作(IE)
        /// </summary>
        HEAT_AND_COOL_IE = 6,

        /// <summary>
        /// 加熱冷却動作(EE)
        /// </summary>
        HEAT_AND_COOL_EE = 7,
    };

    /// <summary>
    /// Units
    /// </summary>
    public enum ENG_UNIT
    {
        /// <summary>
        /// TEMP_C begins at 1 because NONE takes 0. The keys of UnitDB.TAGET_STOP_MODE_CHANGE_LIST
        /// begin at 0 for ℃, so an ENG_UNIT value is one higher than the key commented with the
        /// same unit.
        /// </summary>
        NONE = 0,

        /// <summary>
        /// 温度[℃]
        /// </summary>
        TEMP_C = 1,

        /// <summary>
        /// 温度[°F]
        /// </summary>
        TEMP_F = 2,

        /// <summary>
        /// パーセント[％]
        /// </summary>
        PERCENT = 3,

        /// <summary>
        /// 時間[分]
        /// </summary>
        MINUTES = 4,

        /// <summary>
        /// 時間[秒]
        /// </summary>
        SECOND = 5,

        /// <summary>
        /// 時間[回]
        /// </summary>
        TIMES = 6,

        /// <summary>
        /// 入力範囲
        /// </summary>
        INPUTRANGE = 7,

        // a value shown as text, with no unit to strip (named by the tuning dialog)
        STRING = 8
    };

    /// <summary>
    /// 下限（最小）値（インクリメント値）を指定
    /// </summary>
    public enum MIN_INC
    {
        /// <summary>
        /// 0
        /// </summary>
        ZERO = 0,

        /// <summary>
        /// １桁目
        /// </summary>
        FIRST_PLACE = 1,

        /// <summary>
        /// ２桁目
        /// </summary>
        SECOND_PLACE = 2,

        /// <summary>
        /// ３桁目
        /// </summary>
        THIRD_PLACE = 3,

        /// <summary>
        /// 入力範囲による
        /// </summary>
        INPUTRANGE = 4
    };

    public enum CATEGORY
    {
        /// <summary>
        /// The values are not listed in ascending order. Each one equals the base member of the
        /// same category in INDEX.
        /// </summary>
        CTRL_PARAM = 0, // カテゴリNo(CPU側システムエリア値)：制御パラメータ
        INPUT_SIGNAL = 100, // カテゴリNo(CPU側システムエリア値)：入力信号情報
        ALARM = 300, // カテゴリNo(CPU側システムエリア値)：アラーム警報
        RISE_TEMP = 500, // カテゴリNo(CPU側システムエリア値)：昇温検出
        /// <summary>
        /// 200 matches INDEX.Limiter.
        /// </summary>
        LIMITOR = 200, // カテゴリNo(CPU側システムエリア値)：上下限設定
        LOOP_DIRECT = 400, // カテゴリNo(CPU側システムエリア値)：ループ断線検出
        AUTO_TURNING = 700, // カテゴリNo(CPU側システムエリア値)：自動チューニング
        /// <summary>
        /// 1000 matches INDEX.ControlOrder.
        /// </summary>
        CTRL_ORDER = 1000 // カテゴリNo(CPU側システムエリア値)：制御指令
    };

    /// <summary>
    /// 共通のデバイスフラグ
    /// </summary>
    public enum COMMON_DATA_FLG
    {
        /// <summary>
        /// Explicit 0 and 1 let the value be cast to and from integers stored as flags.
        /// </summary>
        FALSE = 0,
        TRUE = 1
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

    public enum ENUM_GR
    {
        GR1,
        GR2
    };

    /// <summary>
    /// ユニットの内部アドレスのインデックス
    /// </summary>
    public enum INDEX
    {
        /* カテゴリNo=0:制御パラメータ */
        ControlParam = 0,
        /// <summary>
        /// Members after each category base count up from it, so CP_PV is 1 and CP_CoolTransOutputF
        /// is 21. A category must hold fewer than 100 members, or it runs into the next base value.
        /// </summary>
        CP_PV,                  // プロセス値(PV)
        CP_SV,                  // 設定値(SV)
        CP_SVMonitor,           // 設定値(SV)モニタ
        CP_P,                   // 比例帯(P)
        CP_Ph,                  // 加熱側比例帯(Ph)
        CP_Pc,                  // 冷却側比例帯(Pc)
        CP_I,                   // 積分時間(I)
        CP_D,                   // 微分時間(D)
        CP_MV,                  // 操作量(MV)
        CP_MVh,                 // 加熱側操作量(MVh)    
        CP_MVc,                 // 冷却側操作量(MVc)
        CP_AutoManuModeShift,   // 移行モード(オートマニュアルSW信号メモリ)
        CP_ManualOutput,        // マニュアル出力(手動MV)
        CP_AdjustSensitivity,   // 調整感度(不感帯)
        CP_CtrlOutputCycle,     // 制御周期(T)
        CP_HeatCtrlOutputCycle, // 加熱側制御周期(Th)
        CP_CoolCtrlOutputCycle, // 冷却側制御周期(Tc)
        CP_ResponseParameter,   // 応動調整
        CP_TransOutputF,        // しきい値(トランジスタ比例出力)
        CP_HeatTransOutputF,    // しきい値(加熱側 トランジスタ比例出力)
        CP_CoolTransOutputF,    // しきい値(冷却側 トランジスタ比例出力)

        /* カテゴリNo=100:入力信号情報 */
        InputSignal = 100,
        /// <summary>
        /// Counting restarts at InputSignal, so this member is 101.
        /// </summary>
        IS_SetOprModeStatus,    // 設定値動作モード応答信号
        IS_ATSatus,             // 自動チューニング実行中
        IS_BackUpCompletedF,    // 設定値バックアップ完了
        IS_WarningF,            // WARNING発生時

        /* カテゴリNo=200:上下限設定 */
        Limiter = 200,
        /// <summary>
        /// L_UpperOutput is 201 and L_SettingChgRate is 206.
        /// </summary>
        L_UpperOutput,          // 上限出力制限値
        L_LowerOutput,          // 下限出力制限値
        L_OutputChgAmount,      // 出力変化量制限値(移行モード)
        L_UpperSetting,         // 上限設定リミッタ
        L_LowerSetting,         // 下限設定リミッタ
        L_SettingChgRate,       // 設定変化率リミッタ(昇温モード)

        /* カテゴリNo=300:アラーム警報 */
        AlarmSet = 300,
        /// <summary>
        /// AS_Value1 is 301 and AS_DelayNumber is 306.
        /// </summary>
        AS_Value1,              // アラーム設定値 1
        AS_Value2,              // アラーム設定値 2
        AS_Value3,              // アラーム設定値 3
        AS_Value4,              // アラーム設定値 4
        AS_DeadBand,            // アラーム不感帯
        AS_DelayNumber,         // アラーム遅延回数

        /* カテゴリNo=400:ループ断線検出 */
        LoopDisconnect = 400,
        /// <summary>
        /// LD_JudgmentTime is 401 and LD_DeadBandSetting is 402.
        /// </summary>
        LD_JudgmentTime,        // ループ断線判定時間
        LD_DeadBandSetting,     // ループ断線判定幅

        /* カテゴリNo=500:昇温検出 */
        RisedTemperature = 500,
        /// <summary>
        /// RT_RangeSetting is 501, RT_SoakTimeSetting 502 and RT_JudgmentF 503.
        /// </summary>
        RT_RangeSetting,        // 昇温勾配の値
        RT_SoakTimeSetting,     // 加熱時間結肝設定値
        RT_JudgmentF,           // 昇温検出フラグ

        /* カテゴリNo=600:加熱冷却動作 */
        SimultaneousTemperatureRise = 600,

        /* カテゴリNo=700:自動チューニング */
        AutoTuning = 700,
        /// <summary>
        /// AT_BiasSetting is 701.
        /// </summary>
        AT_BiasSetting,         // 自動チューニングバイアス

        /* カテゴリNo=800:外乱抑制制御 */
        DisturbanceControl = 800,

        /* カテゴリNo=900:オーバーシュート制御 */
        OvershootControl = 900,

        /* カテゴリNo=1000:制御指令 */
        ControlOrder = 1000,
        /// <summary>
        /// These members run from 1001 (CO_SetOprModeCommand) to 1008 (CO_AutoManuModeShift).
        /// </summary>
        CO_SetOprModeCommand,
        CO_SetOprModeStatus,
        CO_ATCommand,
        CO_ATStatus,
        CO_SetValBackUpCommand,
        CO_SetValBackUpCompletedF,
        CO_WCompletDefaultSet,
        CO_AutoManuModeShift
    };

    public enum OUTPUT_FLAG
    {
        /// <summary>
        /// Explicit 0 and 1 let the flag be cast directly to and from a stored bit value.
        /// </summary>
        OFF = 0,
        ON = 1
    };

    public enum PROT_WAY
    {
        /// <summary>
        /// These members have no explicit values, so their numbers follow declaration order
        /// starting at 0. Reordering them changes any value stored as an integer.
        /// </summary>
        NORMAL,
        ALARM,
        ALARM_DEADZONE,
        ADJUST_SENSITIVITY,
        ROOP_DISCONNECT_DEAD_BAND
    };
}
