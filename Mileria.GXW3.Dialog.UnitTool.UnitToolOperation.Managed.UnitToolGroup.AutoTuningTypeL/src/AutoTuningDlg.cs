/*
 * Monitors and drives auto-tuning on a unit with up to four channels. OnInitDialog localizes the
 * controls, allocates one buffer-memory record per channel, builds the status grid from three
 * static tables and starts monitoring. On each timer tick, UpdateMonitorTimerEvent reads the
 * devices listed by SetMonitorDeviceList, keeps the mode bit and error code, and passes the rest
 * to overridable hooks that refresh the grids. The button handlers for start or interrupt, mode
 * change, error clear and setting writes all pause the monitor timer and write devices through
 * m_dataIF. Each then restarts the timer, or calls StopMonitor when a write returns nonzero. Many
 * hooks here are virtual with empty or always-true bodies, so the unit-specific parsing and grid
 * filling is left to overrides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL
{
    /// <summary>
    /// Relies on members inherited from MonitorDlg, such as m_dataIF, m_stringTable, m_lIOAddress,
    /// StartMonitor, StopMonitor and the monitor-timer methods. Channel numbers are 0-based in
    /// grid, buffer-record and input-range lookups, but 1-based inside AutoTuningStart and
    /// AutoTuningInterrupt.
    /// </summary>
    public class AutoTuningDlg : MonitorDlg
    {
        #region typedef
        /// <summary>
        /// タブのインデックス
        /// </summary>
        public enum TAB_INDEX
        {
            /// <summary>
            /// Indexes into tabAutotuning.TabPages, so the order must match the pages added in
            /// InitializeComponent: status page first, settings page second.
            /// </summary>
            TAB_AUTOTUNING_STATUS = (int)0,
            TAB_AUTOTUNING_SETTING,
        }
        /// <summary>
        /// 入力設定情報構造体
        /// </summary>
        public struct STINPUTRANGEINFO
        {
            /// <summary>
            /// Range code used as the key into m_mapInputRangeInfo. A default-constructed record
            /// has 0 here, which GetSettingInputRangeInfo treats as a channel with no defined
            /// range.
            /// </summary>
            public ushort wInputRange;                                  // 入力設定
            public Int16 sMin;                                          // 入力値下限値
            public Int16 sMax;                                          // 入力値上限値
            public int lParameter;                                      // 小数点桁数 
            public int lPrecision;                                      // 表示桁数 
            /// <summary>
            /// When this is 0, the getters return lpszUnit as the unit text. Otherwise they resolve
            /// this ID through the string table and ignore lpszUnit.
            /// </summary>
            public GXW3StringID uiResourceID;                           // 単位文字列リソースID
            public string lpszUnit;                                     // 単位文字列

            public STINPUTRANGEINFO(
                    ushort wInputRange,
                    Int16 sMin,
                    Int16 sMax,
                    int lParameter,
                    int lPrecision,
                    GXW3StringID uiResourceID,
                    string lpszUnit)
            {
                this.wInputRange = wInputRange;
                this.sMin = sMin;
                this.sMax = sMax;
                this.lParameter = lParameter;
                this.lPrecision = lPrecision;
                this.uiResourceID = uiResourceID;
                this.lpszUnit = lpszUnit;
            }
        };

        /// <summary>
        /// グリッド文字列テーブル
        /// </summary>
        public struct GRID_DISPLAY_STRING_TABLE
        {
            /// <summary>
            /// False means SetGridItemTitle writes the label as cell text at (iStCol, iStRow). True
            /// means the range goes into the painted-title list handed to SetPaintTitle instead of
            /// becoming cell text.
            /// </summary>
            public bool bDrawFlag;
            /// <summary>
            /// Column and row bounds are inclusive and use the 1-based GRID_COL and STATUS_GRID_ROW
            /// values.
            /// </summary>
            public int iStCol;
            public int iEdCol;
            public int iStRow;
            public int iEdRow;
            public uint uiBackColor;
            public uint uiForeColor;
            public GXW3StringID iTextID;
            /// <summary>
            /// Indent depth: SetGridItemTitle puts four spaces per level before the label, so level
            /// 1 gives one block of four spaces. Painted titles do not use it.
            /// </summary>
            public int iLevel;
            public bool bReadOnly;

            public GRID_DISPLAY_STRING_TABLE(
                bool prmbDrawFlag, int prmiStCol, int prmiEdCol, int prmiStRow, int prmiEdRow,
                uint prmuiBackColor, uint prmuiForeColor, GXW3StringID prmiTextID,
                int prmiLevel, bool prmbReadOnly)
            {
                this.bDrawFlag = prmbDrawFlag;
                this.iStCol = prmiStCol;
                this.iEdCol = prmiEdCol;
                this.iStRow = prmiStRow;
                this.iEdRow = prmiEdRow;
                this.uiBackColor = prmuiBackColor;
                this.uiForeColor = prmuiForeColor;
                this.iTextID = prmiTextID;
                this.iLevel = prmiLevel;
                this.bReadOnly = prmbReadOnly;
            }
        };

        /// <summary>
        /// グリッドデータテーブル
        /// </summary>
        public struct GRID_DISPLAY_DATA_TABLE
        {
            /// <summary>
            /// Inclusive ranges: SetGridItemData visits every (col, row) pair, so a CH1..CH4 range
            /// on one row styles four cells.
            /// </summary>
            public int iStCol;
            public int iEdCol;
            public int iStRow;
            public int iEdRow;
            public uint uiBackColor;
            public uint uiForeColor;
            /// <summary>
            /// SetGridItemData picks CELLTYPE_STATIC when this is true and CELLTYPE_EDIT when it is
            /// false.
            /// </summary>
            public bool bReadOnly;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="prmiStCol">開始Col</param>
            /// <param name="prmiEdCol">終了Col</param>
            /// <param name="prmiStRow">開始Row</param>
            /// <param name="prmiEdRow">終了Row</param>
            /// <param name="prmuiBackColor">背景色</param>
            /// <param name="prmuiForeColor">文字色</param>
            /// <param name="prmbReadOnly">読取専用</param>
            public GRID_DISPLAY_DATA_TABLE(
                int prmiStCol, int prmiEdCol, int prmiStRow, int prmiEdRow,
                uint prmuiBackColor, uint prmuiForeColor, bool prmbReadOnly)
            {
                this.iStCol = prmiStCol;
                this.iEdCol = prmiEdCol;
                this.iStRow = prmiStRow;
                this.iEdRow = prmiEdRow;
                this.uiBackColor = prmuiBackColor;
                this.uiForeColor = prmuiForeColor;
                this.bReadOnly = prmbReadOnly;
            }
        };

        /// <summary>
        /// ボタンセルテーブル
        /// </summary>
        public struct GRID_BUTTON_CONTROL_TABLE
        {
            /// <summary>
            /// Each entry describes exactly one button cell. The uiDis* colors are registered as
            /// that button's disabled appearance.
            /// </summary>
            public int iCol;
            public int iRow;
            public uint uiBackColor;
            public uint uiForeColor;
            public uint uiDisBackColor;
            public uint uiDisForeColor;
            public GXW3StringID iTextID;
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="prmiCol">col</param>
            /// <param name="prmiRow">row</param>
            /// <param name="prmuiBackColor">背景色</param>
            /// <param name="prmuiForeColor">文字色</param>
            /// <param name="prmuiDisBackColor">disable背景色</param>
            /// <param name="prmuiDisForeColor">disable文字色</param>
            /// <param name="prmiTextID">ボタン名</param>
            public GRID_BUTTON_CONTROL_TABLE(int prmiCol, int prmiRow,
                uint prmuiBackColor, uint prmuiForeColor,
                uint prmuiDisBackColor, uint prmuiDisForeColor,
                GXW3StringID prmiTextID)
            {
                this.iCol = prmiCol;
                this.iRow = prmiRow;
                this.uiBackColor = prmuiBackColor;
                this.uiForeColor = prmuiForeColor;
                this.uiDisBackColor = prmuiDisBackColor;
                this.uiDisForeColor = prmuiDisForeColor;
                this.iTextID = prmiTextID;
            }
        };

        /// <summary>
        /// スプレッド列記号
        /// </summary>
        protected enum GRID_COL
        {
            /// <summary>
            /// Starts at 1, so ITEM is column 1 and CH1..CH4 are columns 2..5. GRID_COL_CH_OFFSET
            /// (2) equals CH1, which lets GetChNoFromGridCol turn a column into a 0-based channel
            /// by subtracting it.
            /// </summary>
            ITEM = (int)1,
            CH1,
            CH2,
            CH3,
            CH4,
            /// <summary>
            /// COUNT is 6, one past CH4, and is passed as the column count when the status grid is
            /// built.
            /// </summary>
            COUNT
        };

        /// <summary>
        /// ステータスグリッド記号
        /// </summary>
        protected enum STATUS_GRID_ROW
        {
            /// PID制御
            STATUS_ROW_PID_CONTROL = (int)1,   //PID制御
            /// 測定値
            STATUS_ROW_MEASUREDVALUE,          //測定値
            /// 設定値
            STATUS_ROW_SETVALUE,               //設定値
            /// 操作量
            STATUS_ROW_MANIPULATEDVALUE,       //操作量
            /// 冷却操作量
            STATUS_ROW_COOLINGMANIPULATEDVALUE,//冷却操作量
            /// PID定数
            STATUS_ROW_PIDCONSTANT,            //PID定数
            /// 比例帯
            STATUS_ROW_PROPOTIONBELT,          //比例帯
            /// 冷却比例帯
            STATUS_ROW_COOLINGPROPOTIONBELT,   //冷却比例帯
            /// 積分時間
            STATUS_ROW_INTEGRATIONTIME,        //積分時間
            /// 微分時間
            STATUS_ROW_DIFFERENTIATIONTIME,    //微分時間
            /// ループ断線判定時間
            STATUS_ROW_LOOPDISCONNECTIONJUDGETIME,//ループ断線判定時間
            /// オートチューニング実行
            STATUS_ROW_AUTOTUNINGEXECUTE,      //オートチューニング実行
            /// オートチューニング開始
            STATUS_ROW_AUTOTUNINGSTART,        //オートチューニング開始
            /// オートチューニング中断
            STATUS_ROW_AUTOTUNINGINTERRUPT,    //オートチューニング中断
            /// オートチューニング状態表示
            STATUS_ROW_AUTOTUNINGSTATUS,       //オートチューニング状態表示
            /// 結果バックアップ
            STATUS_ROW_BACKUPRESULT,         //結果バックアップ

            /// <summary>
            /// COUNT is 17, one past STATUS_ROW_BACKUPRESULT (16), and sets the row count of the
            /// status grid.
            /// </summary>
            COUNT
        };

        /// <summary>
        /// オートチューニング バッファメモリデータ 構造体
        /// </summary>
        public struct STAUTOTUNINGBUFFERMEMORYDATA
        {
            /// CH1-オートチューニング状態(RO)
            public UInt16 wAutoTuningStatus;
            /// CH2-オートチューニング指令(RO)
            public UInt16 wAutoTuningCommand;
            /// CH3-入力設定(RO)
            public UInt16 wInputRange;
            /// 測定値
            public Int16 sMeasuredValue;
            /// 操作量
            public Int16 sManipulatedValue;
            /// 冷却操作量
            public Int16 sCoolingManipulatedValue;
            /// 設定値
            public Int16 sSetValue;
            /// 作成用 設定値（編集中）
            public Int16 sSetValueEdit;
            /// 作成用 設定値 変更フラグ
            public bool bSetValueModified;
            /// 比例帯
            public UInt16 wPropotionBelt;
            /// 冷却比例帯
            public UInt16 wCoolingPropotionBelt;
            /// 積分時間
            public UInt16 wIntegrationTime;
            /// 微分時間
            public UInt16 wDifferentiationTime;
            /// CH16-AT バイアス(RW)
            public Int16 sATBias;
            /// 作成用 AT バイアス（編集中）
            public Int16 sATBiasEdit;
            /// 作成用 AT バイアス 変更フラグ
            public bool bATBiasModified;
            /// CH21-ループ断線判定機能(RW)
            public Int16 sATLoopDisconnectionFunction;
            /// 作成用 ループ断線判定機能（編集中）
            public Int16 sATLoopDisconnectionFunctionEdit;
            /// 作成用 ループ断線判定機能 変更フラグ
            public bool bATLoopDisconnectionFunctionModified;
            /// CH22-ループ断線判定時間(RW)
            public UInt16 wLoopDisconnectionJudgeTime;
            /// 作成用 ループ断線判定時間(編集中)
            public UInt16 wLoopDisconnectionJudgeTimeEdit;
            /// 作成用 ループ断線判定時間 変更フラグ
            public bool bLoopDisconnectionJudgeTimeModified;
            /// CH30-結果バックアップ(RW)
            public Int16 sBackup;
            /// 作成用 結果バックアップ（編集中）
            public Int16 sBackupEdit;
            /// 作成用 結果バックアップ 変更フラグ
            public bool bBakcupModifed;
            /// CH24-オートチューニングモード選択(RW)
            public Int16 sAutoTuningMode;
            /// 作成用 オートチューニングモード選択（編集中）
            public Int16 sAutoTuningModeEdit;
            /// 作成用 オートチューニングモード選択 変更フラグ
            public bool bAutoTuningModeModified;
            /// CH25-オートチューニングによる推定 差微分ゲイン算出用 Gap(RW)
            public UInt16 wATdifferentialGap;
            /// 作成用 オートチューニングによる推定 差微分ゲイン算出用 Gap（編集中）
            public UInt16 wATdifferentialGapEdit;
            /// 作成用 オートチューニングによる推定 差微分ゲイン算出用 Gap 変更フラグ
            public bool bATdifferentialGapModifed;
            /// CH26-オートチューニングによる推定 遅れ微分ゲイン算出用 付加Lag(RW)
            public UInt16 wATadditionalLag;
            /// 作成用 オートチューニングによる推定 遅れ微分ゲイン算出用 付加Lag（編集中）
            public UInt16 wATadditionalLagEdit;
            /// 作成用 オートチューニングによる推定 遅れ微分ゲイン算出用 付加Lag 変更フラグ
            public bool bATadditionalLagModified;
            /// CH27-制御モード切り替え(RW)
            public Int16 sControlMode;
            /// 作成用 制御モード切り替え（編集中）
            public Int16 sControlModeEdit;
            /// 作成用 制御モード切り替え 変更フラグ
            public bool bControlModeModified;

            /// CH102-書き込み完了(RO)
            public UInt16 wWriteComplete;
            /// CH103-書き込み失敗(RO)
            public UInt16 wWriteFail;
            /// CH104-不使用(RO)
            public UInt16 wUnUse;
            /// CH105-PID制御停止(RW)
            public UInt16 wPIDControlStop;
            /// CH106-PIDロード指令（RW)
            public UInt16 wPIDLoadCommand;
            /// CH112-バックアップ指令(RW)
            public UInt16 wBackupCommand;
            /// CH113-当社規定値レジスト指令(RW)
            public UInt16 wDefaultRegistCommand;
			/// CH114-AUTO/MANUAL切り替え(RO)
            public UInt16 wAutoManMode;
            /// CH123-制御切り替え状態モニタ
            public UInt16 wControlChangeMonitor;
        }

        #endregion typedef operation

        #region Constants
        /// <summary>
        /// COLORREF値
        /// </summary>
        protected const uint COLOR_BLACK = (uint)0x00000000;
        /// <summary>
        /// Values use the Windows COLORREF layout 0x00BBGGRR, which is why COLOR_RED is 0x000000ff
        /// and COLOR_BLUE is 0x00ff0000. For example, COLOR_TEXT_BLUE 0x00962B10 has red 0x10,
        /// green 0x2B and blue 0x96.
        /// </summary>
        protected const uint COLOR_WHITE = (uint)0x00ffffff;
        protected const uint COLOR_GREY = (uint)0x00cccccc;
        protected const uint COLOR_RED = (uint)0x000000ff;
        protected const uint COLOR_BLUE = (uint)0x00ff0000;
        protected const uint COLOR_DISABLE_TEXT = (uint)0x00aca899;
        protected const uint COLOR_BUTTON = (uint)0x00c0c0c0;
        protected const uint COLOR_TEXT_BLUE = (uint)0x00962B10;
        protected const uint COLOR_BACK_BLUE = (uint)0x00E6D5CF;
        /// <summary>
        /// Same value as COLOR_BACK_BLUE, so the status grid's lines and its section-heading
        /// backgrounds share one color.
        /// </summary>
        protected const uint COLOR_LINE_BLUE = (uint)0x00E6D5CF;

        /// <summary>
        /// 共通プロセス戻り値
        /// </summary>
        protected const uint PROCESS_CANCEL = (uint)0x00001000;

        /// <summary>
        /// ビットデバイスの値
        /// </summary>
        protected const int BITDEVICE_ON = (int)1;
        /// <summary>
        /// Written by ErrorClear to drive the error-reset output off and on.
        /// </summary>
        protected const int BITDEVICE_OFF = (int)0;

        /// <summary>
        /// ErrorClear returns a uint, which the caller casts to int before comparing. So a write
        /// result of 0xFFFFFFFD compares equal to E_TIMEOUT (-3).
        /// </summary>
        protected const int E_TIMEOUT = (int)-3;
        protected const int E_INTERNAL_ERROR = (int)-4;

        /// <summary>
        /// グリッド 
        /// </summary>
        protected const int GRID_COL_CH_OFFSET = 2;                 // データ列 CH オフセット

        /// <summary>
        /// セルタイプ
        /// </summary>
        private const int CELLTYPE_EDIT = 1;                         // 文字列
        /// <summary>
        /// Codes passed to the spread control's SetCellType: 1 for editable data cells, 5 for
        /// read-only cells, 7 for button cells.
        /// </summary>
        private const int CELLTYPE_STATIC = 5;                       // 読み取り専用
        private const int CELLTYPE_BUTTON = 7;                       // ボタン

        /// <summary>
        /// 水平方向の配置（中央）
        /// </summary>
        private const int HALIGN_CENTER = 2;

        /// <summary>
        /// タブのインデックス
        /// </summary>
        protected const int TAB_AUTOTUNING_STATUS = 0;           //ステータスタブ
        /// <summary>
        /// Mirror the TAB_INDEX values; OnInitDialog uses TAB_AUTOTUNING_STATUS to select the first
        /// page.
        /// </summary>
        protected const int TAB_AUTOTUNING_SETTING = 1;           //設定タブ

        /// <summary>
        /// CPUユニットエラー情報構造体
        /// </summary>
        protected const int DZDEF_CAB_SYSMON_ERROR_NON = (int)0;            //エラー情報なし
        protected const int DZDEF_CAB_SYSMON_ERROR_MINOR = (int)1;          //マイナーエラー
        protected const int DZDEF_CAB_SYSMON_ERROR_MODERATE = (int)2;       //モデレートエラー
        protected const int DZDEF_CAB_SYSMON_ERROR_MAJOR = (int)3;          //メジャーエラー

        /// <summary>
        /// エラーコード表示形式
        /// </summary>
        protected const string ERRORCODE_FORMAT = "{0:X4}";
        protected const string ERRCODE_CH_FORMAT = "(CH{0:s})";

        /// <summary>
        /// 出力USB接続機器の文字列書式
        /// </summary>
        protected const string CONNECTION_FORMAT = "{0}\r\n{1}";

        /// <summary>
        /// I/O番号の文字列書式
        /// </summary>
        protected const string IO_UNIT_FORMAT = "{0}:{1}";

        /// <summary>
        /// モニターデバイスの終端記号
        /// </summary>
        protected const string MONITOR_DEVICE_DELIMITER = "\0";

        /// <summary>
        /// デバイスの16進数文字列書式
        /// </summary>
        protected const string DEVICE_HEX_FORMAT = "{0}{1:X}";

        /// <summary>
        /// バッファメモリの文字列書式
        /// </summary>
        protected const string BUFFERMEMORY_FORMAT = "U{0:X}\\G{1}";

        /// <summary>
        /// デバイス名称
        /// </summary>
        protected const string DEVICE_X = "K1X";
        /// <summary>
        /// Device prefixes are joined with a hex number by DEVICE_HEX_FORMAT. With m_lIOAddress
        /// 0x20, the mode input becomes "K1X21" and channel 3's tuning command output becomes
        /// "Y26".
        /// </summary>
        protected const string DEVICE_Y = "Y";

        /// <summary>
        /// Used only by FixNewLineCode to bring every line break to CR+LF.
        /// </summary>
        private const string CONTROL_CHAR_CR   = "\r";
        private const string CONTROL_CHAR_LF   = "\n";
        private const string CONTROL_CHAR_CRLF = "\r\n";

        /// <summary>
        /// チャンネル番号
        /// </summary>
        protected const int CHANNEL1 = (int)0;
        /// <summary>
        /// 0-based channel indexes: CHANNEL1 is 0, matching the index used for
        /// m_astBufferMemoryDataAry and m_aInputRangesForSetting.
        /// </summary>
        protected const int CHANNEL2 = (int)1;
        protected const int CHANNEL3 = (int)2;
        protected const int CHANNEL4 = (int)3;

        /// <summary>
        /// Gaitansユニット ch数
        /// </summary>
        protected const int NUM_OF_CHANNEL = (int)4;

        /// <summary>
        /// バッファメモリチャンネルのオフセット
        /// </summary>
        protected const int BUFFERMEMORY_CHANNEL_OFFSET = (int)0x20;
        /// <summary>
        /// The 0x20 stride above is what AutoTuningStart and AutoTuningInterrupt multiply by
        /// (channel - 1) when addressing the backup word. Channel n (1-based) uses word 0x3F + (n -
        /// 1) * 0x20.
        /// </summary>
        protected const int BUFFERMEMORY_CHANNEL_OFFSET2 = (int)0x10;

        /// <summary>
        /// 特殊デバイスモニターバッファ上の位置
        /// </summary>
        protected const int DEVICE_MODE = (int)1;
        /// <summary>
        /// DEVICE_MODE is a bit mask applied to the first monitor word. DEVICE_ERROR_RESET and
        /// DEVICE_AUTOTUNING_COMMAND are offsets added to m_lIOAddress to form Y output numbers;
        /// the command offset also adds channel - 1.
        /// </summary>
        protected const int DEVICE_AUTOTUNING_STATUS = (int)4;
        protected const int DEVICE_ERROR_RESET = (int)2;
        protected const int DEVICE_AUTOTUNING_COMMAND = (int)4;

        /// <summary>
        /// ADDRESS_ERRORCODE is the buffer-memory word that the monitor reads for the error code.
        /// ADDR_ATBACKUP is the channel-1 base word for the backup command.
        /// </summary>
        protected const int ADDRESS_ERRORCODE = (int)0x0000;
        protected const int ADDR_ATBACKUP = (int)0x3F;
        #endregion Constants

        /// <summary>
        /// Blocks the calling thread. The button handlers call it on the UI thread between device
        /// writes, so the dialog processes no messages during these waits, which last up to 1000
        /// ms.
        /// </summary>
        public void Sleep(int ms)
        {
            System.Threading.Thread.Sleep(ms);
        }

        #region Variables
        /// <summary>
        /// タブControl
        /// </summary>
        protected TabControl m_tab;
        /// <summary>
        /// モニターバッファサイズ
        /// </summary>
        protected uint m_dwMonitorDeviceSize;
        /// <summary>
        /// チャンネル数
        /// </summary>
        protected int m_iChannelCount;
        /// <summary>
        /// 運転モード
        /// </summary>
        protected bool m_bUnitMode;
        /// <summary>
        /// エラーコード
        /// </summary>
        protected ushort m_wErrorCode;
        /// <summary>
        /// プロファイルエラー詳細リスト
        /// </summary>
        private List<ST_ERROR_INFO> m_stErrorInfoList = new List<ST_ERROR_INFO>();

        /// <summary>
        /// ユニットバッファメモリ情報
        /// </summary>
        protected List<STAUTOTUNINGBUFFERMEMORYDATA> m_astBufferMemoryDataAry = new List<STAUTOTUNINGBUFFERMEMORYDATA>();
        /// <summary>
        /// ユニットバッファメモリ情報
        /// </summary>
        protected STAUTOTUNINGBUFFERMEMORYDATA[] m_lpBufferMemoryData;
        /// <summary>
        /// 入力設定情報構造体マップ
        /// </summary>
        protected Dictionary<ushort, STINPUTRANGEINFO> m_mapInputRangeInfo =
                new Dictionary<ushort, STINPUTRANGEINFO>(); // 入力設定情報マップ（リファレンス、編集共通）
        /// <summary>
        /// 編集用入力設定情報構造体マップ
        /// </summary>
        protected List<STINPUTRANGEINFO> m_aInputRangesForSetting =
                new List<STINPUTRANGEINFO>(); // 編集用入力設定情報構造体配列

        // グリッドステータス情報スプレッドシートクラスインスタンス
        protected GCPrgSpread m_spreadStatus;
        // グリッド設定情報スプレッドシートクラスインスタンス
        protected GCPrgSpread m_spreadSetting;
        /// <summary>
        /// Tooltipのオブジェクト
        /// </summary>
        protected ToolTip m_ToolTip = new ToolTip();
        #endregion

        #region CONST_DEFINE
        /// <summary>
        /// Status-grid labels. Each section row (PID control, PID constants, auto-tuning execute)
        /// gets an unindented level-0 label in the item column plus a painted banner across
        /// CH1..CH4. Rows under a section use level 1, so they appear indented by four spaces.
        /// </summary>
        private readonly GRID_DISPLAY_STRING_TABLE[] GRID_DISPLAY_STRING_EXE =
        {
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_PID_CONTROL,(int)STATUS_GRID_ROW.STATUS_ROW_PID_CONTROL,
                    COLOR_BACK_BLUE, COLOR_TEXT_BLUE,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_1,0, true),
            new GRID_DISPLAY_STRING_TABLE(true,(int)GRID_COL.CH1,(int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_PID_CONTROL,(int)STATUS_GRID_ROW.STATUS_ROW_PID_CONTROL,
                    COLOR_BACK_BLUE, COLOR_TEXT_BLUE,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_17,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_MEASUREDVALUE,(int)STATUS_GRID_ROW.STATUS_ROW_MEASUREDVALUE,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_2,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_SETVALUE,(int)STATUS_GRID_ROW.STATUS_ROW_SETVALUE,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_3,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_MANIPULATEDVALUE,(int)STATUS_GRID_ROW.STATUS_ROW_MANIPULATEDVALUE,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_4,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_COOLINGMANIPULATEDVALUE,(int)STATUS_GRID_ROW.STATUS_ROW_COOLINGMANIPULATEDVALUE,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_5,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_PIDCONSTANT,(int)STATUS_GRID_ROW.STATUS_ROW_PIDCONSTANT,
                    COLOR_BACK_BLUE, COLOR_TEXT_BLUE,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_6,0, true),
            new GRID_DISPLAY_STRING_TABLE(true,(int)GRID_COL.CH1,(int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_PIDCONSTANT,(int)STATUS_GRID_ROW.STATUS_ROW_PIDCONSTANT,
                    COLOR_BACK_BLUE, COLOR_TEXT_BLUE, GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_18, 0, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_PROPOTIONBELT,(int)STATUS_GRID_ROW.STATUS_ROW_PROPOTIONBELT,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_7,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_COOLINGPROPOTIONBELT,(int)STATUS_GRID_ROW.STATUS_ROW_COOLINGPROPOTIONBELT,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_8,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_INTEGRATIONTIME,(int)STATUS_GRID_ROW.STATUS_ROW_INTEGRATIONTIME,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_9,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_DIFFERENTIATIONTIME,(int)STATUS_GRID_ROW.STATUS_ROW_DIFFERENTIATIONTIME,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_10,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_LOOPDISCONNECTIONJUDGETIME,(int)STATUS_GRID_ROW.STATUS_ROW_LOOPDISCONNECTIONJUDGETIME,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_11,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGEXECUTE,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGEXECUTE,
                    COLOR_BACK_BLUE, COLOR_TEXT_BLUE,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_12,0, true),
            new GRID_DISPLAY_STRING_TABLE(true,(int)GRID_COL.CH1,(int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGEXECUTE,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGEXECUTE,
                    COLOR_BACK_BLUE, COLOR_TEXT_BLUE, GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_19, 0, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTART,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTART,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_13,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGINTERRUPT,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGINTERRUPT,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_14,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTATUS,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTATUS,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_15,1, true),
            new GRID_DISPLAY_STRING_TABLE(false,(int)GRID_COL.ITEM,(int)GRID_COL.ITEM,(int)STATUS_GRID_ROW.STATUS_ROW_BACKUPRESULT,(int)STATUS_GRID_ROW.STATUS_ROW_BACKUPRESULT,
                    COLOR_WHITE, COLOR_BLACK,GXW3StringID.IDS_DLG_UU_AUTOTUNING_LINE_16,1, true),
        };


        /// <summary>
        /// Read-only white value cells across CH1..CH4 for every status row that shows a value.
        /// Section rows and the start/interrupt button rows are absent because the title and button
        /// tables cover them.
        /// </summary>
        private readonly GRID_DISPLAY_DATA_TABLE[] GRID_DISPLAY_DATA_EXE =
        {
            new GRID_DISPLAY_DATA_TABLE((int)GRID_COL.CH1,(int)GRID_COL.CH4, (int)STATUS_GRID_ROW.STATUS_ROW_MEASUREDVALUE, (int)STATUS_GRID_ROW.STATUS_ROW_MEASUREDVALUE,
                    COLOR_WHITE,COLOR_BLACK,true),
            new GRID_DISPLAY_DATA_TABLE((int)GRID_COL.CH1,(int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_SETVALUE,(int)STATUS_GRID_ROW.STATUS_ROW_SETVALUE,
                    COLOR_WHITE,COLOR_BLACK,true),
            new GRID_DISPLAY_DATA_TABLE((int)GRID_COL.CH1,(int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_MANIPULATEDVALUE,(int)STATUS_GRID_ROW.STATUS_ROW_MANIPULATEDVALUE,
                    COLOR_WHITE,COLOR_BLACK,true),
            new GRID_DISPLAY_DATA_TABLE((int)GRID_COL.CH1,(int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_COOLINGMANIPULATEDVALUE,(int)STATUS_GRID_ROW.STATUS_ROW_COOLINGMANIPULATEDVALUE,
                    COLOR_WHITE,COLOR_BLACK,true),
            new GRID_DISPLAY_DATA_TABLE((int)GRID_COL.CH1,(int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_PROPOTIONBELT,(int)STATUS_GRID_ROW.STATUS_ROW_PROPOTIONBELT,
                    COLOR_WHITE,COLOR_BLACK,true),
            new GRID_DISPLAY_DATA_TABLE((int)GRID_COL.CH1,(int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_COOLINGPROPOTIONBELT,(int)STATUS_GRID_ROW.STATUS_ROW_COOLINGPROPOTIONBELT,
                    COLOR_WHITE,COLOR_BLACK,true),
            new GRID_DISPLAY_DATA_TABLE((int)GRID_COL.CH1,(int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_INTEGRATIONTIME,(int)STATUS_GRID_ROW.STATUS_ROW_INTEGRATIONTIME,
                    COLOR_WHITE,COLOR_BLACK,true),
            new GRID_DISPLAY_DATA_TABLE((int)GRID_COL.CH1,(int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_DIFFERENTIATIONTIME,(int)STATUS_GRID_ROW.STATUS_ROW_DIFFERENTIATIONTIME,
                    COLOR_WHITE,COLOR_BLACK,true),
            new GRID_DISPLAY_DATA_TABLE((int)GRID_COL.CH1,(int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_LOOPDISCONNECTIONJUDGETIME,(int)STATUS_GRID_ROW.STATUS_ROW_LOOPDISCONNECTIONJUDGETIME,
                    COLOR_WHITE,COLOR_BLACK,true),
            new GRID_DISPLAY_DATA_TABLE((int)GRID_COL.CH1,(int)GRID_COL.CH4 ,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTATUS,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTATUS,
                    COLOR_WHITE,COLOR_BLACK,true),
            new GRID_DISPLAY_DATA_TABLE((int)GRID_COL.CH1,(int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_BACKUPRESULT,(int)STATUS_GRID_ROW.STATUS_ROW_BACKUPRESULT,
                    COLOR_WHITE,COLOR_BLACK,true)
        };

        /// <summary>
        /// Eight buttons: one start and one interrupt button for each of CH1..CH4.
        /// ButtonClickedGridAutoTuningExe picks the action from the clicked row and the channel
        /// from the column.
        /// </summary>
        private readonly GRID_BUTTON_CONTROL_TABLE[] GRID_BUTTON_CONTROL_EXE = 
        {
            new GRID_BUTTON_CONTROL_TABLE((int)GRID_COL.CH1, (int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTART,
                                          COLOR_BUTTON, COLOR_BLACK,
                                          COLOR_GREY, COLOR_DISABLE_TEXT,
                                          GXW3StringID.IDS_GRID_BUTTON_AUTOTUNING_START),
            new GRID_BUTTON_CONTROL_TABLE((int)GRID_COL.CH2, (int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTART,
                                          COLOR_BUTTON, COLOR_BLACK,
                                          COLOR_GREY, COLOR_DISABLE_TEXT,
                                          GXW3StringID.IDS_GRID_BUTTON_AUTOTUNING_START),
            new GRID_BUTTON_CONTROL_TABLE((int)GRID_COL.CH3, (int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTART,
                                          COLOR_BUTTON, COLOR_BLACK,
                                          COLOR_GREY, COLOR_DISABLE_TEXT,
                                          GXW3StringID.IDS_GRID_BUTTON_AUTOTUNING_START),
            new GRID_BUTTON_CONTROL_TABLE((int)GRID_COL.CH4, (int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTART,
                                          COLOR_BUTTON, COLOR_BLACK,
                                          COLOR_GREY, COLOR_DISABLE_TEXT,
                                          GXW3StringID.IDS_GRID_BUTTON_AUTOTUNING_START),

            new GRID_BUTTON_CONTROL_TABLE((int)GRID_COL.CH1, (int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGINTERRUPT,
                                          COLOR_BUTTON, COLOR_BLACK,
                                          COLOR_GREY, COLOR_DISABLE_TEXT,
                                          GXW3StringID.IDS_GRID_BUTTON_AUTOTUNING_STOP),
            new GRID_BUTTON_CONTROL_TABLE((int)GRID_COL.CH2,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGINTERRUPT,
                                          COLOR_BUTTON, COLOR_BLACK,
                                          COLOR_GREY, COLOR_DISABLE_TEXT,
                                          GXW3StringID.IDS_GRID_BUTTON_AUTOTUNING_STOP),
            new GRID_BUTTON_CONTROL_TABLE((int)GRID_COL.CH3, (int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGINTERRUPT,
                                          COLOR_BUTTON, COLOR_BLACK,
                                          COLOR_GREY, COLOR_DISABLE_TEXT,
                                          GXW3StringID.IDS_GRID_BUTTON_AUTOTUNING_STOP),
            new GRID_BUTTON_CONTROL_TABLE((int)GRID_COL.CH4,(int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGINTERRUPT,
                                          COLOR_BUTTON, COLOR_BLACK,
                                          COLOR_GREY, COLOR_DISABLE_TEXT,
                                          GXW3StringID.IDS_GRID_BUTTON_AUTOTUNING_STOP),
        };
        #endregion CONST_DEFINE

        /// <summary>
        /// コンストラクタ
        /// </summary>

        public AutoTuningDlg()
        {
            // Must run first so that tabAutotuning exists before m_tab is pointed at it below.
            InitializeComponent();
            // m_iChannelCount starts at 0, so OnInitDialog allocates no channel records unless the
            // count is set before the dialog loads.
            m_iChannelCount = 0;
            m_dwMonitorDeviceSize = 0;
            m_bUnitMode = false;
            m_wErrorCode = 0;
            
            // m_tab and tabAutotuning are the same control; the rest of the class reads the
            // selected page through m_tab.
            m_tab = tabAutotuning;
        }

        /// <summary>
        /// Base implementation does nothing and always reports success.
        /// </summary>
        public virtual bool Initialize()
        {
            return true;
        }

        /// <summary>
        /// 初期化ハンドラー
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        public override void OnInitDialog(Object sender, EventArgs e)
        {
            // Saves the cursor so the finally block restores it on every path, including the early
            // return after a failed allocation.
            Cursor hCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // ダイアログのタイトル、ラベルテキスト、リストボックスアイテムおよびグループボックスラベルテキスト
                Text = String.Format(m_stringTable.GetString(GXW3StringID.IDS_CMN_MONITOR_INITIAL_TITLE),
                                    m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_AUTOTUNING));

                stAutotuning.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_LBL_AUTOTUNING);
                grpTargetUnitName.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_LBL_UNITNAME);
                editTargetUnitName.Text = m_szTargetUnitName;

                grpUnitMode.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_LBL_OPERATION_MODE);
                btnUnitModeChange.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_BTN_OPERATION_CHANGE);

                grpErrorCode.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_LBL_ERROR_CODE);
                btnErrorDetail.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_BTN_ERROR_DETAIL);
                btnErrorClear.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_BTN_ERROR_CLEAR);

                tabAutotuning.TabPages[(int)TAB_INDEX.TAB_AUTOTUNING_STATUS].Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_TAB_MONITOR);
                tabAutotuning.TabPages[(int)TAB_INDEX.TAB_AUTOTUNING_SETTING].Text = m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_AUTOTUNING_USERTUNETAB);

                btnSetvalueChange.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_BTN_OPERATION_SET);

                // The group box and its label start blank here.
                grpGaitans.Text = "";
                stGaitans.Text = "";

                stAutotuningMsg.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_AUTOTUNING_EXEC);
                btnCancel.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_BTN_CANCEL);

                // モニター用配列要素確保
                try
                {
                    // Creates one default record per channel. Each Add copies the struct value
                    // into the list, so the list and m_lpBufferMemoryData hold separate copies
                    // afterwards. With m_iChannelCount 0, both stay empty.
                    m_lpBufferMemoryData = new STAUTOTUNINGBUFFERMEMORYDATA[m_iChannelCount];
                    for (int ch = 0; m_iChannelCount > ch; ch++)
                    {
                        m_astBufferMemoryDataAry.Add(m_lpBufferMemoryData[ch]);
                    }
                }
                catch (System.Exception)
                {
                    // Any exception while allocating, such as from a negative count, aborts the
                    // dialog. The Abort result also tells OnCancel, which runs on FormClosing, to
                    // skip its end-of-monitor message.
                    DialogResult = DialogResult.Abort;
                    Close();
                    return;
                }

                tabAutotuningStatus.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_TAB_MONITOR);
                tabAutotuningSetting.Text = m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_AUTOTUNING_USERTUNETAB);
                // Starts on the status page; ChangeTab below then applies the visibility rules for
                // whichever page is selected.
                m_tab.SelectedIndex = (int)TAB_AUTOTUNING_STATUS;

                // スプレッドシート
                int hReadval = 0;
                // Header height, row height and item-column width come from the string table as
                // text. TryParse leaves 0 in the variable when the text is not an integer.
                Int32.TryParse(m_stringTable.GetString(GXW3StringID.IDS_INTEGER_SPREAD_HEADER_HEIGHT), out hReadval);
                int cReadval = 0;
                Int32.TryParse(m_stringTable.GetString(GXW3StringID.IDS_INTEGER_SPREAD_CELL_HEIGHT), out cReadval);
                int cWidthVal = 0;
                Int32.TryParse(m_stringTable.GetString(GXW3StringID.IDS_INTEGER_SPREAD_COLUMN_WIDTH), out cWidthVal);

                // Built on the status page with GRID_COL.COUNT (6) columns and
                // STATUS_GRID_ROW.COUNT (17) rows; an empty rectangle is passed for the bounds.
                m_spreadStatus = new GCPrgSpread((int)GRID_COL.COUNT, (int)STATUS_GRID_ROW.COUNT, tabAutotuningStatus, System.Drawing.Rectangle.Empty);
                // Routes clicks on cell content to ButtonClickedGridAutoTuningExe, which runs the
                // start and interrupt actions.
                m_spreadStatus.SetCellContentClickMethod(new CSpreadSheet.CellContentClickMethod(this.ButtonClickedGridAutoTuningExe));
                m_spreadStatus.SetHeaderHeight(hReadval);
                m_spreadStatus.SetCellHeight(cReadval);

                m_spreadStatus.SetHeaderForeColor(COLOR_BLACK);
                m_spreadStatus.SetHeaderBackColor(COLOR_GREY);
                m_spreadStatus.SetLineColor(COLOR_LINE_BLUE);
                m_spreadStatus.SetDefaultForeColor(COLOR_BLUE);
                m_spreadStatus.SetDefaultBackColor(COLOR_WHITE);

                // Only the item column gets an explicit width; the CH columns use the overload
                // without one.
                m_spreadStatus.SetHeaderAttr((int)GRID_COL.ITEM, cWidthVal, m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_AUTOTUNING_ITEM));
                m_spreadStatus.SetHeaderAttr((int)GRID_COL.CH1, m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_AUTOTUNING_COLUMN_CH_1));
                m_spreadStatus.SetHeaderAttr((int)GRID_COL.CH2, m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_AUTOTUNING_COLUMN_CH_2));
                m_spreadStatus.SetHeaderAttr((int)GRID_COL.CH3, m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_AUTOTUNING_COLUMN_CH_3));
                m_spreadStatus.SetHeaderAttr((int)GRID_COL.CH4, m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_AUTOTUNING_COLUMN_CH_4));   

                // The three tables cover separate cells: labels in the item column and painted
                // section banners, read-only value cells, and the start/interrupt buttons.
                SetGridItemTitle(m_spreadStatus, GRID_DISPLAY_STRING_EXE);
                SetGridItemData(m_spreadStatus, GRID_DISPLAY_DATA_EXE);
                SetGridButonControl(m_spreadStatus, GRID_BUTTON_CONTROL_EXE);

                // 対象グリッドタブ選択
                ChangeTab();
                // 設定値スプレッドの初期化
                SpreadInitialize();

                // ツールチップオブジェクトを生成する
                m_ToolTip = new ToolTip();
                // ツールチップテキストを設定する
                m_ToolTip.SetToolTip(this.btnUnitModeChange, m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_MONITOR_MODE_CHANGE_TOOL_TIP));

                //モニター開始                 
                if (!StartMonitor())
                {
                    // エラー発生時には、DialogResultにAbortを設定し、Close()を呼出
                    // Dialogを開く前のステータスが変更されない為、見えないダイアログに戻す事はない
                    DialogResult = DialogResult.Abort;
                    Close();
                }

                // Runs whether or not monitoring started. UpdateControls disables the action
                // buttons whenever m_dataIF is not monitoring.
                UpdateControls();
                // The base handler runs after the grids and monitoring are set up. The text-render
                // change is applied last, over all child controls.
                base.OnInitDialog(sender, e);
                IntelliTextRenderCtrl.ChgTextRender(this.Controls);
            }
            finally
            {
                // Restores the cursor saved on entry, also after the early return.
                Cursor.Current = hCursor;
            }
        }

        /// <summary>
        /// マトリックスグリッド表 データ 設定関数
        /// </summary>
        /// <param name="page">スプレッドページ</param>
        /// <param name="dataTable">データリスト</param>
        protected void SetGridItemData(CSpreadSheet page, GRID_DISPLAY_DATA_TABLE[] dataTable)
        {
            // グリッドのデータ項目を設定
            foreach (GRID_DISPLAY_DATA_TABLE dataTableRow in dataTable)
            {
                // Walks every cell of the inclusive range. Each cell is selected as a one-cell
                // block by setting both the start corner (SetCol/SetRow) and the end corner
                // (SetCol2/SetRow2) before styling it.
                for (int col = dataTableRow.iStCol; col <= dataTableRow.iEdCol; col++)
                {
                    for (int row = dataTableRow.iStRow; row <= dataTableRow.iEdRow; row++)
                    {
                        // 編集モード開始
                        page.SetCol(col);
                        page.SetRow(row);

                        // 編集モード終了
                        page.SetCol2(col);
                        page.SetRow2(row);

                        if (!dataTableRow.bReadOnly)
                        {
                            page.SetCellType(CELLTYPE_EDIT);      // セルのタイプを文字列に設定
                        }
                        else
                        {
                            page.SetCellType(CELLTYPE_STATIC);    // タイプを読み取り専用設定
                        }


                        // スプレッドの背景色と文字色を設定
                        page.SetBackColor(dataTableRow.uiBackColor);
                        // スプレッドの文字色を設定
                        page.SetForeColor(dataTableRow.uiForeColor);
                    }
                }
            }
        }

        /// <summary>
        /// マトリックスグリッド表 タイトル 設定関数
        /// </summary>
        /// <param name="page">スプレッドページ</param>
        /// <param name="strTable">タイトルリスト</param>
        protected void SetGridItemTitle(CSpreadSheet page, GRID_DISPLAY_STRING_TABLE[] strTable)
        {

            // Painted banners are gathered here and passed to the sheet in one SetPaintTitle call
            // after the loop. That call is made even when no entry has bDrawFlag set.
            List<CSpreadSheet.DISPLAY_PAINT_TITLE> PaintTitleData = new List<CSpreadSheet.DISPLAY_PAINT_TITLE>();

            // グリッドのタイトル項目を設定
            foreach (GRID_DISPLAY_STRING_TABLE strTableRow in strTable)
            {

                // Ordinary labels become cell text in the start cell of their range, prefixed with
                // the indent for their level, and the selected block is made read-only.
                if (!strTableRow.bDrawFlag)
                {
                    // 編集モード開始
                    page.SetCol(strTableRow.iStCol);
                    page.SetCol2(strTableRow.iEdCol);
                    page.SetRow(strTableRow.iStRow);
                    page.SetRow2(strTableRow.iEdRow);

                    page.SetBackColor(strTableRow.uiBackColor);
                    page.SetForeColor(strTableRow.uiForeColor);

                    String lvString = "";
                    // Example: iLevel 1 adds one block of four spaces; level 0 adds nothing.
                    for (int index = 0; index < strTableRow.iLevel; index++)
                    {
                        lvString += "    ";
                    }

                    page.SetText(strTableRow.iStCol, strTableRow.iStRow, lvString + m_stringTable.GetString(strTableRow.iTextID), false);
                    page.SetReadOnly(true);


                }
                else
                {
                    // Banners are drawn by the sheet over the range instead of being stored as
                    // cell text. Only the column span is reselected here before marking it
                    // read-only.
                    CSpreadSheet.DISPLAY_PAINT_TITLE list;

                    list = new CSpreadSheet.DISPLAY_PAINT_TITLE();

                    list.x1 = strTableRow.iStCol;
                    list.x2 = strTableRow.iEdCol;
                    list.y1 = strTableRow.iStRow;
                    list.y2 = strTableRow.iEdRow;
                    list.backColor = strTableRow.uiBackColor;
                    list.foreColor = strTableRow.uiForeColor;
                    list.text = m_stringTable.GetString(strTableRow.iTextID);
                    PaintTitleData.Add(list);

                    page.SetCol(strTableRow.iStCol);
                    page.SetCol2(strTableRow.iEdCol);
                    // スプレッドの読取りを設定
                    page.SetReadOnly(true);
                }
            }
            page.SetPaintTitle(PaintTitleData);
            PaintTitleData.Clear();
            PaintTitleData = null;
        }

        /// <summary>
        /// マトリックスグリッド表 button 設定関数
        /// </summary>
        /// <param name="page">スプレッドページ</param>
        /// <param name="btnTable">buttonリスト</param>
        protected void SetGridButonControl(CSpreadSheet page, GRID_BUTTON_CONTROL_TABLE[] btnTable)
        {
            // For each entry: selects the single cell, makes it a button, sets its normal colors
            // and caption, then registers the colors the sheet uses when that button is disabled.
            foreach (GRID_BUTTON_CONTROL_TABLE btnTableRow in btnTable)
            {
                page.SetCol(btnTableRow.iCol);
                page.SetRow(btnTableRow.iRow);
                page.SetCellType(CELLTYPE_BUTTON);    // セルをボタンに設定
                page.SetBackColor(btnTableRow.iCol, btnTableRow.iRow, btnTableRow.uiBackColor );// スプレッドの背景色を設定
                page.SetForeColor(btnTableRow.iCol, btnTableRow.iRow, btnTableRow.uiForeColor);  // スプレッドの文字色を設定
                page.SetText(btnTableRow.iCol, btnTableRow.iRow, m_stringTable.GetString(btnTableRow.iTextID), true);

                page.SetBackColorDisable(btnTableRow.iCol, btnTableRow.iRow, btnTableRow.uiDisBackColor); // disable処理の背景色を設定
                page.SetForeColorDisable(btnTableRow.iCol, btnTableRow.iRow, btnTableRow.uiDisForeColor); // disable処理の文字色を設定
            }
        }

        /// <summary>
        /// ダイアログコントロールの更新
        /// </summary>
        protected override void UpdateControls()
        {
            // デバイスの状態をチェックしボタンの有効/無効を切り替える

            //運転モード
            if (m_bUnitMode)
            {
                // m_bUnitMode comes from the mode bit read on each tick. Set shows the
                // setting-mode text, clear shows the normal-operation text; VERIFY receives the
                // string just assigned.
                VERIFY(editUnitMode.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_TEXT_BOX_OPERATION_MODE_CONFIG));
            }
            else
            {
                VERIFY(editUnitMode.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_TEXT_BOX_OPERATION_MODE_NORMAL));
            }
            //エラーコード
            if (m_wErrorCode == 0)
            {
                // An error code of zero means no error and is shown with the empty-box text rather
                // than "0000".
                VERIFY(editErrorCode.Text = m_stringTable.GetString(GXW3StringID.IDS_CMN_TEXT_BOX_EMPTY));
            }
            else
            {
                // Four uppercase hex digits; for example, error 0x1A2 shows as "01A2".
                editErrorCode.Text = String.Format(ERRORCODE_FORMAT, m_wErrorCode);
            }
            //各コントロール
            if (m_dataIF.IsMonitor())
            {
                // While monitoring, mode change and set are enabled, and the error buttons follow
                // whether an error code is present. When not monitoring, all four action buttons
                // are disabled. Enabling btnSetvalueChange does not show it; ChangeTab keeps it
                // hidden on the status page.
                this.btnUnitModeChange.Enabled = true;
                this.btnSetvalueChange.Enabled = true;

                if (m_wErrorCode == 0)
                {
                    this.btnErrorDetail.Enabled = false;
                    this.btnErrorClear.Enabled = false;
                }
                else
                {
                    this.btnErrorDetail.Enabled = true;
                    this.btnErrorClear.Enabled = true;
                }
            }
            else
            {
                this.btnUnitModeChange.Enabled = false;
                this.btnErrorDetail.Enabled = false;
                this.btnErrorClear.Enabled = false;
                this.btnSetvalueChange.Enabled = false;
            }
            // Repaints the invalidated areas at once, so the new texts appear even while a long
            // handler is still running.
            this.Update();

        }

        /// <summary>
        /// スプレッドシートのセルデータを変更する(値が変わる場合のみ更新する)
        /// </summary>
        /// <param name="lCol">列</param>
        /// <param name="lRow">行</param>
        /// <param name="szText">設定文字列</param>
        protected void SetStatusGridText(int lCol, int lRow, String szText)
        {
            // Reads the current cell text and writes only when it differs, so repeated ticks with
            // unchanged values leave the cell alone.
            String szBuf = m_spreadStatus.GetText(lCol, lRow);
            // 文字列に値が変わる場合のみ更新する
            if (szBuf.CompareTo(szText) != 0)
            {
                m_spreadStatus.SetText(lCol, lRow, szText, false);
            }
        }

        /// <summary>
        /// タグ切替ハンドラー
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        void OnTabSelchange(Object sender, TabControlEventArgs e)
        {
            // Wired to the tab control's Selected event. ChangeTab may write pending settings or
            // stop monitoring, so the controls are refreshed after it.
            ChangeTab();
            UpdateControls();
        }

        /// <summary>
        /// モニター用デバイス情報生成処理
        /// </summary>
        /// <param name="dwLength">デバイス数</param>
        /// <param name="szDeviceList">デバイスリスト文字列</param>
        protected override void SetMonitorDeviceList(ref uint dwLength, ref string szDeviceList)
        {
            // Builds a NUL-terminated list of device names and counts them.
            // UpdateMonitorTimerEvent relies on this order: the mode word is at index 0 and the
            // error code at index 1.
            dwLength = 0;
            szDeviceList = _T("");

            String szDevice = _T("");

            // モード(K1Xデバイス:m_lIOAddress＋1) 
            szDevice = String.Format(DEVICE_HEX_FORMAT, DEVICE_X, (1 + m_lIOAddress));
            // Example: m_lIOAddress 0x20 gives "K1X21", so the list is now "K1X21" followed by a
            // NUL.
            szDeviceList += (szDevice + MONITOR_DEVICE_DELIMITER);
            dwLength++;

            // エラーコード(Uバッファメモリ)
            szDevice = String.Format(BUFFERMEMORY_FORMAT, m_lIOAddress / 0x10, ADDRESS_ERRORCODE);
            // The unit number is m_lIOAddress / 0x10, printed in hex, and the word address is
            // printed in decimal, so 0x20 yields "U2\G0" for the error-code word.
            szDeviceList += (szDevice + MONITOR_DEVICE_DELIMITER);
            dwLength++;

            // Kept so the timer event can size its read buffer to the number of listed devices.
            m_dwMonitorDeviceSize = dwLength;
        }

        /// <summary>
        /// モニター表示更新処理
        /// </summary>
        protected override bool UpdateMonitorTimerEvent()
        {
            // Returns false only when an exception is thrown. A failed DeviceRead stops monitoring
            // but still returns true. When not monitoring, nothing is read and the result is true.
            bool ret = true;
            // ロガー稼働中
            if (m_dataIF.IsMonitor())
            {
                uint[] arBuffer = null;
                try
                {
                    // One word per listed device; DeviceRead takes the size and buffer by
                    // reference.
                    arBuffer = new uint[m_dwMonitorDeviceSize];

                    if (m_dataIF.DeviceRead(ref m_dwMonitorDeviceSize, ref arBuffer) == 0)
                    {
                        // 運転モード
                        m_bUnitMode = Convert.ToBoolean(arBuffer[0] & DEVICE_MODE);
                        // エラーコード
                        m_wErrorCode = (ushort)arBuffer[1];
                        // バッファメモリ情報
                        SetBufferMemoryData(arBuffer, 2);

                        // ステータス画面が選択されている時のみ更新する
                        if (m_tab.SelectedIndex == (int)TAB_INDEX.TAB_AUTOTUNING_STATUS)
                        {
                            // The status grid is refreshed only while its page is showing. The
                            // mode, error code and buffer records update on every successful tick
                            // regardless.
                            UpdateStatusSpreadValue();
                        }
                        UpdateControls();

                    }
                    else
                    {
                        // Any nonzero read result ends monitoring instead of retrying on the next
                        // tick.
                        StopMonitor();
                    }
                }
                catch (System.Exception)
                {
                    ret = false;
                }
                finally
                {
                    if (arBuffer != null)
                    {
                        arBuffer = null;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// タブ切替処理
        /// </summary>
        private void ChangeTab()
        {
            // Applies the visibility and enabled state of the page m_tab now shows. OnInitDialog
            // also calls it to set up the first page.
            switch (m_tab.SelectedIndex)
            {
                // ステータスタブ選択された場合
                case (int)TAB_INDEX.TAB_AUTOTUNING_STATUS:
                    if (m_dataIF.IsMonitor())
                    {
                        uint ret;
                        // On entering the status page, pending setting edits are offered for
                        // writing first. A result of 0 (nothing to write, or the write succeeded)
                        // or PROCESS_CANCEL (user declined) keeps monitoring; any other value is a
                        // write failure and stops it.
                        ret = UpdateCheckSettingGrid();
                        if ((ret != PROCESS_CANCEL) && (ret != 0))
                        {
                            StopMonitor();
                        }
                    }
                    // The status grid is shown, and the controls used only on the settings page
                    // are hidden and disabled.
                    m_spreadStatus.Visible = true;
                    m_spreadStatus.Enabled = true;
                    m_spreadSetting.Enabled = false;
                    m_spreadSetting.Visible = false;
                    this.btnSetvalueChange.Enabled = false;
                    this.btnSetvalueChange.Visible = false;
                    this.grpGaitans.Enabled = false;
                    this.grpGaitans.Visible = false;
                    this.stGaitans.Enabled = false;
                    this.stGaitans.Visible = false;
                    break;

                // 設定タブ選択された場合
                case (int)TAB_INDEX.TAB_AUTOTUNING_SETTING:
                    m_spreadStatus.Visible = false;
                    m_spreadStatus.Enabled = false;
                    m_spreadSetting.Visible = true;
                    m_spreadSetting.Enabled = true;
                    this.btnSetvalueChange.Visible = true;
                    this.btnSetvalueChange.Enabled = true;
                    this.grpGaitans.Visible = true;
                    this.grpGaitans.Enabled = true;
                    this.stGaitans.Visible = true;
                    this.stGaitans.Enabled = true;
                    // While monitoring, the per-channel edit ranges are rebuilt from the latest
                    // range codes before the settings grid is refilled, and then LeaveCell is
                    // called for the active cell. Without monitoring, the settings cells are
                    // locked and greyed instead.
                    if (m_dataIF.IsMonitor())
                    {
                        // 編集用の入力範囲コレクション作成
                        InitializeInputRangeInfo();
                        UpdateSettingSpreadValue();
                        LeaveCell(m_spreadSetting.GetActiveCol(), m_spreadSetting.GetActiveRow());
                    }
                    else
                    {
                        DisableSettingGrid();
                    }
                    break;
                default:
                    ASSERT(false);
                    break;
            }
        }

        /// <summary>
        /// オートチューニング開始処理
        /// </summary>
        /// <param name="lChannelNo">チャンネル番号</param>
        private bool AutoTuningStart(Int32 lChannelNo)
        {
            // lChannelNo is 1-based here (1..4) and indexes m_astBufferMemoryDataAry as lChannelNo
            // - 1. Returns false when the pre-check fails, the user answers No, or any write
            // fails; a failed write also stops monitoring.
            String szDevice;
            List<uint> lpdwValue = new List<uint>() { 0, 0 };
            uint ret = 0;

            // 事前条件のチェック
            if (!AutoTuningStartCheck(lChannelNo))
            {
                return false;
            }

            // The confirmation text receives the 1-based channel number as its {0} argument.
            if (DialogResult.No == System.Windows.Forms.MessageBox.Show
                ((String.Format(m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_AUTOTUNING_START), lChannelNo)),
                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                return false;
            }

            // バックアップ有効の場合のみバックアップ指令を設定する
            if (1 == m_astBufferMemoryDataAry[lChannelNo - 1].sBackup )
            {
                //------------------------------------
                // バッファメモリ操作（バックアップ指令）
                //------------------------------------
                // ALL0 Write
                // 10msec Sleep
                // ALL1 Write
                String szBufferMemory;

                // The word address is ADDR_ATBACKUP plus 0x20 per channel. Channel 3 gives 0x3F +
                // 2 * 0x20 = 0x7F, which is printed in decimal as "G127".
                szBufferMemory = String.Format(BUFFERMEMORY_FORMAT, (ConfigToolDataIF.UDEVICENUM(m_lIOAddress)), (ADDR_ATBACKUP  + ((lChannelNo - 1) * BUFFERMEMORY_CHANNEL_OFFSET)));

                // ALL0 Write開始(0x3F + (各チャンネルのオフセット))
                lpdwValue[0] = 0x0;             // 0x3FにALL0 Write
                // Writes 0, waits 10 ms, then writes 1 to the same word, so the backup command
                // goes from 0 to 1 instead of being set to 1 directly. This step runs only when
                // the channel's sBackup record is 1.
                ret = m_dataIF.DeviceWrite(szBufferMemory, ref lpdwValue, 1);

                // エラーの判定
                if (ret != 0)
                {
                    // タイマ停止
                    StopMonitor();
                    return false;
                }

                Sleep(10);

                // ALL0 Write終了(0x3F + (各チャンネルのオフセット))
                lpdwValue[0] = 0x1;             // 0x3FにALL1 Write
                ret = m_dataIF.DeviceWrite(szBufferMemory, ref lpdwValue, 1);

                // エラーの判定
                if (ret != 0)
                {
                    // タイマ停止
                    StopMonitor();
                    return false;
                }
            }

            //------------------
            // Y操作(オートチューニング指令)
            //------------------
            // Y操作0 Write
            // 1000msec Sleep
            // Y操作1 Write
            szDevice = String.Format(DEVICE_HEX_FORMAT, DEVICE_Y, (DEVICE_AUTOTUNING_COMMAND + (lChannelNo - 1) + m_lIOAddress));
            // Y操作ALL0出力
            lpdwValue[0] = 0x0;
            // The command output is Y(4 + channel - 1 + m_lIOAddress) in hex; channel 3 with
            // m_lIOAddress 0x20 gives "Y26". It is driven to 0, held for 1000 ms, then set to 1,
            // giving an off-to-on transition.
            ret = m_dataIF.DeviceWrite(szDevice, ref lpdwValue, 1);

            // エラーの判定
            if (ret != 0)
            {
                // タイマ停止
                StopMonitor();
                return false;
            }

            Sleep(1000);
            // Y操作ALL1出力
            lpdwValue[0] = 0x1;
            ret = m_dataIF.DeviceWrite(szDevice, ref lpdwValue, 1);

            // エラーの判定
            if (ret != 0)
            {
                StopMonitor();
                return false;
            }
            return true;
        }

        /// <summary>
        /// オートチューニング中断処理
        /// </summary>
        /// <param name="lChannelNo">チャンネル番号</param>
        private bool AutoTuningInterrupt(Int32 lChannelNo)
        {
            // Works on one 1-based channel. After confirmation, it turns the channel's Y command
            // output off, then writes 0 to that channel's backup word at 0x3F + (channel - 1) *
            // 0x20. Unlike start, it runs no pre-check and writes the backup word whatever sBackup
            // holds.
            String szDevice;
            // 該当チャンネルのみ作成
            List<uint> lpdwValue = new List<uint>() { 0x0 };
            uint ret = 0;

            // 確認ダイアログ処理
            if (DialogResult.No == System.Windows.Forms.MessageBox.Show
                ((String.Format(m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_AUTOTUNING_INTERRUPT), lChannelNo)),
                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                return false;
            }

            //------------------
            // Y操作(オートチューニング指令)
            //------------------
            // Y操作0 Write
            szDevice = String.Format(DEVICE_HEX_FORMAT, DEVICE_Y, (DEVICE_AUTOTUNING_COMMAND + (lChannelNo-1) + m_lIOAddress));
            // Y操作ALL0出力
            ret = m_dataIF.DeviceWrite(szDevice, ref lpdwValue, 1);

            // エラーの判定
            if (ret != 0)
            {
                // タイマ停止
                StopMonitor();
                return false;
            }

            //------------------------
            // バッファメモリ操作（バックアップ指令）
            //------------------------
            // ALL0 Write(0x3F + (各チャンネルのオフセット))
            String szBufferMemory;
            szBufferMemory = String.Format(BUFFERMEMORY_FORMAT, (ConfigToolDataIF.UDEVICENUM(m_lIOAddress)), (ADDR_ATBACKUP + ((lChannelNo - 1) * BUFFERMEMORY_CHANNEL_OFFSET)));

            // バッファメモリALL0出力
            ret = m_dataIF.DeviceWrite(szBufferMemory, ref lpdwValue, 1);

            // エラーの判定
            if (ret != 0)
            {
                StopMonitor();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 入力設定情報獲得処理
        /// </summary>
        /// <param name="lChannelNo">チャンネル番号</param>
        /// <param name="sMin">入力最小値</param>
        /// <param name="sMax">入力最大値</param>
        /// <param name="lParameter">小数点桁数</param>
        /// <param name="lPrecision">表示桁数(未使用)</param>
        /// <param name="szUnit">単位</param>
        protected bool GetInputRangeInfo(Int32 lChannelNo, ref Int16 sMin, ref Int16 sMax, ref Int32 lParameter, ref Int32 lPrecision, ref String szUnit)
        {
            // チャンネル番号ならびに、チャンネル数の妥当性を検証  
            // 不正な場合は処理を終了
            if ((0 > lChannelNo) || (m_astBufferMemoryDataAry.Count <= lChannelNo))
            {
                ASSERT(false);
                return false;
            }

            // 指定チャンネルの入力範囲を獲得
            STINPUTRANGEINFO stInputRangeInfo;
            // lChannelNo is 0-based here, unlike AutoTuningStart. The range code comes from the
            // live monitor record, not from the settings copy.
            ushort wInputRange = m_astBufferMemoryDataAry[lChannelNo].wInputRange;

            // 入力範囲が定義されていない場合は不正と判定し処理終了
            if (!m_mapInputRangeInfo.ContainsKey(wInputRange))
            {
                // Returns false and leaves every ref argument unchanged when the range code has no
                // entry in m_mapInputRangeInfo.
                return false;
            }

            // 3-1.入力範囲情報を獲得
            stInputRangeInfo = m_mapInputRangeInfo[wInputRange];

            // 入力範囲情報を設定
            sMin = stInputRangeInfo.sMin;
            sMax = stInputRangeInfo.sMax;
            lParameter = stInputRangeInfo.lParameter;
            lPrecision = stInputRangeInfo.lPrecision;
            // Resource ID 0 selects the literal unit string; any other ID is resolved through the
            // string table.
            if (stInputRangeInfo.uiResourceID == 0)
            {
                szUnit = stInputRangeInfo.lpszUnit;
            }
            else
            {
                VERIFY(szUnit = m_stringTable.GetString(stInputRangeInfo.uiResourceID));
            }
            return true;
        }
        /// <summary>
        /// 編集用入力設定情報獲得処理
        /// </summary>
        /// <param name="lChannelNo">チャンネル番号</param>
        /// <param name="sMin">入力最小値</param>
        /// <param name="sMax">入力最大値</param>
        /// <param name="lParameter">小数点桁数</param>
        /// <param name="lPrecision">表示桁数(未使用)</param>
        /// <param name="szUnit">単位</param>
        protected bool GetSettingInputRangeInfo(Int32 lChannelNo, ref Int16 sMin, ref Int16 sMax, ref Int32 lParameter, ref Int32 lPrecision, ref String szUnit)
        {
            // Convenience overload that discards the range code.
            UInt16 wInputRange = 0x00;
            return GetSettingInputRangeInfo(lChannelNo, ref sMin, ref sMax, ref lParameter, ref lPrecision, ref szUnit, ref wInputRange);
        }
        /// <summary>
        /// 編集用入力設定情報獲得処理
        /// </summary>
        /// <param name="lChannelNo">チャンネル番号</param>
        /// <param name="sMin">入力最小値</param>
        /// <param name="sMax">入力最大値</param>
        /// <param name="lParameter">小数点桁数</param>
        /// <param name="lPrecision">表示桁数(未使用)</param>
        /// <param name="szUnit">単位</param>
        /// <param name="lpwInputRange">入力設定</param>
        protected bool GetSettingInputRangeInfo(Int32 lChannelNo, ref Int16 sMin, ref Int16 sMax, ref Int32 lParameter, ref Int32 lPrecision, ref String szUnit, ref UInt16 lpwInputRange)
        {
            // チャンネル番号ならびに、チャンネル数の妥当性を検証  
            // 不正な場合は処理を終了
            if ((0 > lChannelNo) || (m_aInputRangesForSetting.Count <= lChannelNo))
            {
                ASSERT(false);
                return false;
            }

            // 不正な場合は処理を終了
            if (m_aInputRangesForSetting[lChannelNo].wInputRange == 0)
            {
                // A zero range code is what InitializeInputRangeInfo stores for a channel whose
                // code was missing from m_mapInputRangeInfo, so such channels report failure here.
                return false;
            }

            // 指定チャンネルの入力範囲を獲得
            STINPUTRANGEINFO stInputRangeInfo;
            // Reads the settings copy built by InitializeInputRangeInfo, so results reflect the
            // range codes at the last rebuild, not the current tick.
            stInputRangeInfo = m_aInputRangesForSetting[lChannelNo];
            lpwInputRange = stInputRangeInfo.wInputRange;

            // 入力範囲情報を設定
            sMin = stInputRangeInfo.sMin;
            sMax = stInputRangeInfo.sMax;
            lParameter = stInputRangeInfo.lParameter;
            lPrecision = stInputRangeInfo.lPrecision;
            if (stInputRangeInfo.uiResourceID == 0)
            {
                szUnit = stInputRangeInfo.lpszUnit;
            }
            else
            {
                VERIFY(szUnit = m_stringTable.GetString(stInputRangeInfo.uiResourceID));
            }
            return true;
        }
        /// <summary>
        /// 運転モード切り替えボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        void OnBnClickedUnitModeBtn(Object sender, EventArgs e)
        {
            // Does nothing unless monitoring. The timer is paused so no monitor read runs between
            // the CPU check, the confirmation and the write.
            if (!m_dataIF.IsMonitor())
            {
                return;
            }

            // モニターを停止
            if (IsMonitorTimer())
            {
                StopMonitorTimer();
            }

            List<uint> lpdwValue = new List<uint>() { 0x00 };
            String szDevice;
            //　確認メッセージ作成するためのリソースID
            GXW3StringID resId = 0;
            // 処理結果
            uint ret = 0;
            // 処理終了確認
            bool lpbEnd = false;

            // A zero result with lpbEnd set shows the CPU-parameter message, resumes monitoring
            // and writes nothing. A nonzero result stops monitoring.
            ret = m_dataIF.GetCPUErr(true, ref lpbEnd);
            if (ret == 0)
            {
                if (lpbEnd)
                {
                    System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_ERR_CPU_PARAM_PROCESSING),
                        m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // モニターを再開
                    StartMonitorTimer();
                    //処理終了
                    return;
                }
            }
            else
            {
                StopMonitor();
                return;
            }

            // The value written is the opposite of the current mode. In setting mode (m_bUnitMode
            // true), 0 is written and the to-operate prompt is shown; otherwise 1 is written and
            // the to-setting prompt is shown.
            if (m_bUnitMode)		// カレント：設定
            {
                lpdwValue[0] = 0x0;
                resId = GXW3StringID.IDS_DLG_UU_OPERATION_TO_OPERATE;
            }
            else					// カレント：運転
            {
                lpdwValue[0] = 0x1;
                resId = GXW3StringID.IDS_DLG_UU_OPERATION_TO_SETTING;
            }

            // 確認ダイアログ表示処理
            if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(resId), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                Cursor TmpCursor = Cursor.Current;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    uint dwSize = 1;
                    // 運転モード設定デバイス書込み
                    szDevice = String.Format(DEVICE_HEX_FORMAT, DEVICE_Y, (1 + m_lIOAddress));
                    // Y(1 + m_lIOAddress) is the mode output, for example "Y21" for address 0x20.
                    // It uses the same offset as the K1X mode input that the monitor reads.
                    ret = m_dataIF.DeviceWrite(szDevice, ref lpdwValue, dwSize);
                }
                finally
                {
                    Cursor.Current = TmpCursor;
                }
            }

            // When the user answers No, ret is still 0 from GetCPUErr, so this branch runs without
            // a write as well. The 400 ms wait and the direct timer call pick up the new mode
            // before the settings copy and grid are rebuilt.
            if (ret == 0)
            {
                // モニターを再開
                StartMonitorTimer();
                Sleep(400);
                UpdateMonitorTimerEvent();

                // 運転モードが切り替わるので、各モードで必要とする情報を再取得する 
                InitializeInputRangeInfo();
                UpdateSettingSpreadValue();
            }
            else
            {
                // モニター停止
                StopMonitor();
            }
        }

        /// <summary>
        /// エラーコードの詳細ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        void OnBnClickedErrorDetailBtn(Object sender, EventArgs e)
        {
            // 現在のモニターを停止
            if (IsMonitorTimer())
            {
                StopMonitorTimer();
            }

            String szSolution = "";
            String szDescription = "";
            // GetProfileErrorDetail always returns true and fills fallback strings from the string
            // table when m_stErrorInfoList has no usable entry for the code, so the detail dialog
            // is always shown.
            bool bret = GetProfileErrorDetail(m_wErrorCode, ref szDescription, ref szSolution);

            // Profile text may use CR, LF or CR+LF; both strings are normalized to CR+LF before
            // display.
            szSolution = FixNewLineCode(szSolution);
            szDescription = FixNewLineCode(szDescription);

            if (bret)
            {
                AutoTuningUnitErrDetailDlg clAutoTuningUnitErrDetailDlg = new AutoTuningUnitErrDetailDlg();

                //エラー情報詳細ダイアログの表示データのセット
                clAutoTuningUnitErrDetailDlg.SetShowErrorDetail(m_wErrorCode, szDescription, szSolution);

                // ダイアログ表示
                clAutoTuningUnitErrDetailDlg.ShowDialog();
                // The modal dialog is disposed as soon as ShowDialog returns.
                clAutoTuningUnitErrDetailDlg.Dispose();
            }

            // Restarts the timer only if it is not already running.
            if (!IsMonitorTimer())
            {
                // モニターを再開
                StartMonitorTimer();
            }
        }

        /// <summary>
        /// エラーコードのクリアボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        void OnBnClickedErrorClearBtn(Object sender, EventArgs e)
        {
            uint ret = 0;

            // エラーが発生していない場合
            if (m_wErrorCode == 0)
            {
                return;
            }
            // 確認ダイアログ
            if (DialogResult.Yes != System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_ERROR_CLEAR),
                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
            {
                // Button2 is the default, so pressing Enter answers No and nothing is cleared.
                return;
            }

            // 現在のモニターを停止
            if (IsMonitorTimer())
            {
                StopMonitorTimer();
            }

            Cursor TmpCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // On success, ErrorClear blocks for at least 1010 ms of waits between its writes.
                ret = ErrorClear();

                Cursor.Current = TmpCursor;

                if (ret == 0)
                {
                    System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INFO_UU_ERROR_CLEARCOMPLETE),
                        m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (E_TIMEOUT == (int)ret)
                {
                    // Only success and E_TIMEOUT show a message here. Other nonzero results show
                    // nothing from this handler, and ErrorClear has already called StopMonitor for
                    // them.
                    System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_CMN_ERR_CLEAR_FAILURE),
                        m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (!IsMonitorTimer())
                {
                    // モニターを再開
                    StartMonitorTimer();
                }
            }
            finally
            {
                Cursor.Current = TmpCursor;
            }
        }

        /// <summary>
        /// エラークリア処理
        /// </summary>
        private uint ErrorClear()
        {
            // Pulses the error-reset output Y(2 + m_lIOAddress): off, wait 10 ms, on, wait 1000
            // ms, off, so the output ends off. Returns 0 on success, or the first nonzero write
            // result after stopping monitoring.
            String szDevice;
            List<uint> lpdwValue = new List<uint>() { 0x00 };
            uint ret = 0;

            // エラーリセットデバイス
            szDevice = String.Format(DEVICE_HEX_FORMAT, DEVICE_Y,DEVICE_ERROR_RESET + m_lIOAddress);
            if (m_wErrorCode != 0)
            {
                // ALL OFF

                lpdwValue[0] = BITDEVICE_OFF;
                ret = m_dataIF.DeviceWrite(szDevice, ref lpdwValue, 1);
                // エラーの判定
                if (ret != 0)
                {
                    // タイマ停止
                    StopMonitor();
                    return ret;
                }

                Sleep(10);

                // ALL ON

                lpdwValue[0] = BITDEVICE_ON;
                ret = m_dataIF.DeviceWrite(szDevice, ref lpdwValue, 1);

                // エラーの判定
                if (ret != 0)
                {
                    // タイマ停止
                    StopMonitor();
                    return ret;
                }

                Sleep(1000);
                // ALL OFF
                lpdwValue[0] = BITDEVICE_OFF;
                ret = m_dataIF.DeviceWrite(szDevice, ref lpdwValue, 1);

                // エラーの判定
                if (ret != 0)
                {
                    // タイマ停止
                    StopMonitor();
                    return ret;
                }
                return (uint)0;		// 処理続行です
            }
            // Reached only when m_wErrorCode is 0. ret is still 0 then, so the caller sees
            // success.
            ASSERT(false);
            return (uint)ret;
        }
        /// <summary>
        /// 設定値変更ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        void OnBnClickedSetvalueChangeBtn(Object sender, EventArgs e)
        {
            if (!m_dataIF.IsMonitor())
            {
                return;
            }
            // モニターを停止
            if (IsMonitorTimer())
            {
                StopMonitorTimer();
            }

            // 要求デバイス名称

            String szDeviceList = _T("");
            // GetModifiedDeviceList fills the names, values and count of the edited settings only.
            // A false result means nothing changed, and the timer restarts without a write. The
            // base version returns true without filling anything.
            List<uint> dwValueAry = new List<uint>();
            uint dwLength = 0;

            // 変更レコードのみのデータを取得
            if (!GetModifiedDeviceList(ref szDeviceList, ref dwValueAry, ref dwLength))
            {
                // 変更ありません
                System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_CMN_NO_DEVICE_CHANGED),
                               m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                // モニターを開始
                StartMonitorTimer();
                return;
            }

            // 設定デバイス書込み
            DialogResult iRet = System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_CMN_SET_VALUE),
                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            // Declining restarts the timer without writing.
            if (DialogResult.Yes != iRet)
            {
                // モニターを開始
                StartMonitorTimer();
                return;
            }

            Cursor TmpCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // 入力の保存
                uint dwReturn = m_dataIF.DeviceWrite(szDeviceList, ref dwValueAry, dwLength);
                // All changed devices are written in one DeviceWrite call. On failure, monitoring
                // stops and the timer is not restarted here.
                if (dwReturn == 0)
                {
                    // ポーリングロガーモニタリング中の場合のみ、プロパティシートにフォーカスが残るので
                    // 入力設定情報の再獲得処理、グリッド更新処理を行う
                    if (m_dataIF.IsMonitor())
                    {

                        // A short wait, then one immediate read, so the written values are in the
                        // monitor records before the edit ranges and settings grid are rebuilt
                        // from them.
                        Sleep(200);
                        UpdateMonitorTimerEvent();

                        // 書き込みが成功した場合、入力範囲情報は再生成する必要がある
                        InitializeInputRangeInfo();
                        UpdateSettingSpreadValue();
                    }

                    if (!IsMonitorTimer())
                    {
                        // モニターを開始
                        StartMonitorTimer();
                    }
                }
                else
                {
                    // モニターを停止
                    StopMonitor();
                }
            }
            finally
            {
                Cursor.Current = TmpCursor;
            }
        }

        /// <summary>
        /// ボタンクリックイベント
        /// </summary>
        /// <param name="Col">ロケーション列</param>
        /// <param name="Row">ロケーション行</param>
        private void ButtonClickedGridAutoTuningExe(Int32 Col, Int32 Row)
        {
            // チャンネル数を計算
            int iCh = GetChNoFromGridCol(Col);
            // Columns outside CH1 to CH(m_iChannelCount) do nothing; for example, the item column
            // gives 1 - 2 = -1.
            if (-1 == iCh)
            {
                return;
            }
            // ポーリングしていない場合は処理しない
            if(! m_dataIF.IsMonitor())
            {
                return;
            }

            // モニターを停止
            if (IsMonitorTimer())
            {
                StopMonitorTimer();
            }

            // 添え字で使用するため、iChには1足しておく
            iCh++;
            // Example: a click at column 4, row 13 gives channel index 2, which becomes 3 after
            // the increment, and starts tuning on channel 3; row 14 would interrupt it instead.
            // Either way, the timer is restarted afterwards if it is not running.
            switch (Row)
            {
                case (int)(STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTART):        // 開始
                    AutoTuningStart(iCh);
                    break;
                case (int)(STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGINTERRUPT):        // 終了
                    AutoTuningInterrupt(iCh);
                    break;
                default:
                    ASSERT(false);
                    break;
            }

            if (!IsMonitorTimer())
            {
                // モニターを再開
                StartMonitorTimer();
            }
        }

        /// <summary>
        /// 結果バックアップ等、設定グリッドで変更される項目で状態を変更されていないかチェック
        /// </summary>
        private uint UpdateCheckSettingGrid()
        {
            // ChangeTab relies on this result: 0 when there is nothing to write or the write
            // succeeded, PROCESS_CANCEL when the user declines, otherwise the nonzero DeviceWrite
            // result with the timer left stopped.
            if (IsMonitorTimer())
            {
                StopMonitorTimer();
            }

            // 要求デバイス名称
            String szDeviceList = _T("");
            List<uint> dwValueAry = new List<uint>();
            uint dwLength = 0;
            uint ret = 0;

            // 変更レコードのみのデータを取得
            if (!GetModifiedDeviceList(ref szDeviceList, ref dwValueAry, ref dwLength))
            {
                // モニターを開始
                StartMonitorTimer();
                return ret;
            }

            // 設定デバイス書込み
            DialogResult iRet = System.Windows.Forms.MessageBox.Show
                                                                                (m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_MIGRATION_INFO),
                                                                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (DialogResult.Yes != iRet) // No
            {
                // モニターを開始
                StartMonitorTimer();
                return PROCESS_CANCEL;
            }

            Cursor TmpCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // 入力の保存
                ret = m_dataIF.DeviceWrite(szDeviceList, ref dwValueAry, dwLength);
                // The timer restarts only after a successful write.
                if ((ret == 0) && (!IsMonitorTimer()))
                {
                    // モニターを開始
                    StartMonitorTimer();
                }
            }
            finally
            {
                Cursor.Current = TmpCursor;
            }
            return ret;
        }

        /// <summary>
        /// 設定値エディット編集変更イベント
        /// </summary>
        /// <param name="lCol">列番号</param>
        /// <param name="lRow">行番号</param>
        /// <param name="sMode">編集が完了したときに指定されます</param>
        /// <param name="bChangeMade">編集セルが置換するとき／しないときに指定されます</param>
        protected virtual void EditModeGridAutoTuningSetting(Int32 lCol, Int32 lRow, Int16 sMode, bool bChangeMade)
        {
        }
        /// <summary>
        /// 設定値エディット編集変更イベント通知
        /// </summary>
        /// <param name="Col">列</param>
        /// <param name="Row">行</param>
        /// <param name="Mode">編集モード</param>
        /// <param name="ChangeMade">変更有無</param>
        protected void OnEditModeGridAutoTuningSetting(Int32 Col, Int32 Row, Int16 Mode, bool ChangeMade)
        {
            // ロガーがモニタ中の場合
            if (m_dataIF.IsMonitor())
            {
                // Edit notifications reach the overridable handler only while monitoring; edits
                // made after monitoring stops are ignored here.
                EditModeGridAutoTuningSetting(Col, Row, Mode, ChangeMade);
            }
        }
        /// <summary>
        /// 設定値コンボボックス選択時処理
        /// </summary>
        /// <param name="lCol">列番号</param>
        /// <param name="lRow">行番号</param>
        /// <param name="sSelChange">現在のエディットセルの値が更新されるか（TRUE:値更新、FALSE:値保存)</param>
        protected virtual void ComboCloseUpGridAutoTuningSetting(Int32 lCol, Int32 lRow, Int16 sSelChange)
        {

        }
        /// <summary>
        /// 設定値コンボボックス選択時通知
        /// </summary>
        /// <param name="Col">列</param>
        /// <param name="Row">行</param>
        /// <param name="SelChange">コンボボックスから選択</param>
        protected void OnComboCloseUpGridAutoTuningSetting(Int32 Col, Int32 Row, Int16 SelChange)
        {

            if (m_dataIF.IsMonitor())
            {
                // Same monitoring gate as the edit notification, for combo-box selections.
                ComboCloseUpGridAutoTuningSetting(Col, Row, SelChange);
            }
        }
        /// <summary>
        /// 設定グリッドのアクティブ解除処理
        /// </summary>
        private void DisableSettingGrid()
        {
            // Turns every settings cell from column 2 and row 2 up to the sheet's last column and
            // row into a read-only cell with a grey background. GRID_COL_CH_OFFSET is the start
            // for both axes, so row 1 and column 1 keep their type.
            int maxcol = m_spreadSetting.GetMaxCols();
            int maxrow = m_spreadSetting.GetMaxRows();

            // Redraw is suspended while the cells change and turned back on at the end, so the
            // sheet repaints once.
            m_spreadSetting.SetReDraw(false);

            m_spreadSetting.SetCol2(maxcol);
            m_spreadSetting.SetRow2(maxrow);

            for (int col = GRID_COL_CH_OFFSET; col <= maxcol; col++)
            {
                for (int row = GRID_COL_CH_OFFSET; row <= maxrow; row++)
                {

                    m_spreadSetting.SetCol(col);
                    m_spreadSetting.SetRow(row);
                    m_spreadSetting.SetCellType(CELLTYPE_STATIC);
                }
            }

            m_spreadSetting.SetBackColor(GRID_COL_CH_OFFSET, GRID_COL_CH_OFFSET, maxcol, maxrow, COLOR_GREY);

            m_spreadSetting.SetReDraw(true);
        }

        /// <summary>
        /// モニター開始イベント通知
        /// </summary>
        protected override void OnStartMonitor()
        {
            // 設定画面のみ入力範囲情報を獲得する
            if ((int)TAB_INDEX.TAB_AUTOTUNING_SETTING == m_tab.SelectedIndex)
            {
                // The settings copy of the input ranges is rebuilt only while the settings page is
                // showing; the status page reads the live records on each tick.
                InitializeInputRangeInfo();
                UpdateSettingSpreadValue();
            }
        }

        /// <summary>
        /// モニタ終了イベント通知
        /// </summary>
        protected override void OnStopMonitor()
        {
            // The status grid's start and interrupt buttons always become grey read-only cells.
            // The settings grid is locked only if its page is showing; ChangeTab locks it when
            // that page is entered without monitoring.
            DisableStatusGrid();
            if ((Int32)TAB_INDEX.TAB_AUTOTUNING_SETTING == m_tab.SelectedIndex)
            {
                DisableSettingGrid();
            }
        }

        /// <summary>
        /// 設定値エディットフォーカス移動通知
        /// </summary>
        /// <param name="NewCol">列番号</param>
        /// <param name="NewRow">行番号</param>
        protected virtual void LeaveCell(Int32 NewCol, Int32 NewRow)
        {
        }
        /// <summary>
        /// 設定値エディットフォーカス移動通知
        /// </summary>
        /// <param name="NewCol">ロケーション列</param>
        /// <param name="NewRow">ロケーション行</param>
        protected void OnLeaveCell(Int32 NewCol, Int32 NewRow)
        {
            if (m_dataIF.IsMonitor())
            {
                // Forwards focus moves to the overridable LeaveCell only while monitoring.
                LeaveCell(NewCol, NewRow);
            }
        }
        /// <summary>
        /// キャンセルボタンクリック時処理、エラー終了時　ラベル追設定
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        void OnCancel(Object sender, EventArgs e)
        {
            //　リソースが取得できない時に終了を促すダイアログは出さない
            if (DialogResult.Abort == DialogResult)
            {
                // Wired to FormClosing. An Abort result, set when allocation or StartMonitor fails
                // during initialization, closes the dialog without a message. Every other close
                // shows the end-of-monitor message and then stops monitoring.
                return;
            }

            System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_DLG_UU_MONITOR_ENDREGI),
            m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);

            StopMonitor();
        }

        /// <summary>
        /// スプレッド上の列番号からチャンネル番号を算出する
        /// </summary>
        /// <param name="lCol">列番号</param>
        /// <returns>チャンネル番号</returns>
        private int GetChNoFromGridCol(Int32 lCol)
        {
            // チャンネル数を計算
            int iCh = lCol - GRID_COL_CH_OFFSET;
            // Column 2 (CH1) maps to 0, and with four channels column 5 maps to 3. Column 1 or 6
            // maps to -1, as does any channel at or beyond m_iChannelCount, even though the grid
            // always has four CH columns.
            if (0 > iCh || m_iChannelCount <= iCh)
            {
                iCh = -1;
            }
            return iCh;
        }          

        /// <summary>
        /// ステータスグリッドのアクティブ解除処理
        /// </summary>
        private void DisableStatusGrid()
        {
            // オートチューニング状態のセルは有効データ数によって変わるので後で調整
            int maxcol = m_iChannelCount + GRID_COL_CH_OFFSET - 1; // 0 順序

            // ステータスグリッド
            m_spreadStatus.SetRow((int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTART);
            // maxcol is the last used channel column: four channels give 4 + 2 - 1 = 5 (CH4), and
            // two channels give 3, so columns of absent channels keep their buttons.
            m_spreadStatus.SetRow2((int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTART);
            for (int col = GRID_COL_CH_OFFSET; col <= maxcol; col++)
            {
                //開始ボタンの変更
                m_spreadStatus.SetCol(col);
                m_spreadStatus.SetCol2(col);
                // Each start-button cell becomes a static cell with the disabled-text color and
                // centered text. The grey background is applied to the whole span of used columns
                // on the row.
                m_spreadStatus.SetCellType(CELLTYPE_STATIC);
                m_spreadStatus.SetForeColor(COLOR_DISABLE_TEXT);
                m_spreadStatus.SetTypeHAlign(HALIGN_CENTER);

                m_spreadStatus.SetBackColor(GRID_COL_CH_OFFSET, (int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTART, maxcol, (int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGSTART, COLOR_GREY);
            }


            // The interrupt row gets the same treatment as the start row.
            m_spreadStatus.SetRow((int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGINTERRUPT);
            m_spreadStatus.SetRow2((int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGINTERRUPT);
            for (int col = GRID_COL_CH_OFFSET; col <= maxcol; col++)
            {
                //終了ボタンの変更
                m_spreadStatus.SetCol(col);
                m_spreadStatus.SetCol2(col);
                m_spreadStatus.SetCellType(CELLTYPE_STATIC);
                m_spreadStatus.SetForeColor(COLOR_DISABLE_TEXT);
                m_spreadStatus.SetTypeHAlign(HALIGN_CENTER);

                m_spreadStatus.SetBackColor(GRID_COL_CH_OFFSET, (int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGINTERRUPT, maxcol, (int)STATUS_GRID_ROW.STATUS_ROW_AUTOTUNINGINTERRUPT, COLOR_GREY);
            }
        }

        /// <summary>
        /// 編集用の入力設定情報を初期化処理
        /// </summary>
        private void InitializeInputRangeInfo()
        {
            // Rebuilds the settings copy with exactly one entry per channel, in channel order,
            // from the range codes in m_astBufferMemoryDataAry. A code missing from
            // m_mapInputRangeInfo yields a default record whose wInputRange is 0.
            // m_astBufferMemoryDataAry must hold at least m_iChannelCount records.
            m_aInputRangesForSetting.Clear();
            for (int ch = 0; m_iChannelCount > ch; ch++)
            {
                STINPUTRANGEINFO stInputRangeInfo;  // 編集用入力設定情報構造体配列の一時変数
                stInputRangeInfo = default(STINPUTRANGEINFO);
                ushort wInputRange = (m_astBufferMemoryDataAry[ch].wInputRange);

                // 入力範囲が定義されているなら
                if (m_mapInputRangeInfo.ContainsKey(wInputRange))
                {
                    // 各チャンネルの入力範囲情報を獲得
                    stInputRangeInfo = m_mapInputRangeInfo[wInputRange];
                }

                m_aInputRangesForSetting.Add(stInputRangeInfo);
            }
        }
        /// <summary>
        /// モニター用バッファメモリ情報生成処理
        /// </summary>
        /// <param name="lpdwBuffer">受領データ</param>
        /// <param name="iIndex">インデックス</param>

        public virtual void SetBufferMemoryData(uint[] lpdwBuffer, Int32 iIndex)
        {
        }
        /// <summary>
        /// ステータスグリッドの更新処理
        /// </summary>
        public virtual void UpdateStatusSpreadValue()
        {
        }
        /// <summary>
        /// 設定グリッドの更新処理
        /// </summary>
        public virtual void UpdateSettingSpreadValue()
        {
        }
        /// <summary>
        /// 変更デバイス情報獲得処理
        /// </summary>
        /// <param name="szDeviceList">変更デバイス名称文字列</param>
        /// <param name="dwValueAry">変更デバイス値配列</param>
        /// <param name="dwLength">デバイス点数</param>
        public virtual bool GetModifiedDeviceList(ref String szDeviceList, ref List<uint> dwValueAry, ref uint dwLength)
        {
            // Base version returns true and leaves szDeviceList, dwValueAry and dwLength
            // unchanged.
            return true;
        }

        /// <summary>
        /// オートチューニング開始 事前チェック
        /// </summary>
        /// <param name="lChannelNo">チャンネル番号</param>
        public virtual bool AutoTuningStartCheck(Int32 lChannelNo)
        {
            // Base version allows every start. An override that returns false makes
            // AutoTuningStart stop before the confirmation prompt.
            return true;
        }

        /// <summary>
        /// スプレッドシート初期化処理
        /// </summary>
        public virtual void SpreadInitialize()
        {
        }

        /// <summary>
        /// 改行コード統一処理
        /// </summary>
        public string FixNewLineCode(string strContent)
        {
            // 先に CR+LF を LF に置換する．
            if (strContent.Contains(CONTROL_CHAR_CRLF))
            {
                // CR+LF is collapsed first so the CR pass below cannot turn it into two LFs.
                // Example: "a\r\nb\rc\nd" becomes "a\nb\rc\nd", then "a\nb\nc\nd", and finally
                // "a\r\nb\r\nc\r\nd".
                strContent = strContent.Replace(CONTROL_CHAR_CRLF, CONTROL_CHAR_LF);
            }

            // CR だけのものは LF に置換する．
            if (strContent.Contains(CONTROL_CHAR_CR))
            {
                strContent = strContent.Replace(CONTROL_CHAR_CR, CONTROL_CHAR_LF);
            }

            // LF を CR+LF に置換する．
            if (strContent.Contains(CONTROL_CHAR_LF))
            {
                // By now every break is a lone LF, so expanding each one gives uniform CR+LF
                // breaks.
                strContent = strContent.Replace(CONTROL_CHAR_LF, CONTROL_CHAR_CRLF);
            }

            return strContent;
        }

        /// <summary>
        /// エラー情報から一致判定し、エラー情報に該当した場合はエラー詳細取得
        /// </summary>
        /// <param name="errCode">エラーコード</param>
        /// <param name="description">原因文字列</param>
        /// <param name="solution">対処法文字列</param>
        private bool GetProfileErrorDetail(uint errCode, ref string description, ref string solution)
        {

            // Both outputs are reset first, so they are never null afterwards. The first entry
            // whose iErrorCode equals errCode wins, and later duplicates are ignored.
            description = "";
            solution = "";

            foreach (ST_ERROR_INFO stErrorInfo in m_stErrorInfoList)
            {
                if (errCode == stErrorInfo.iErrorCode)
                {
                    description = stErrorInfo.szCause;
                    solution = stErrorInfo.szSolution;
                    break;
                }
            }

            // Empty text from a matching entry is replaced from the string table, just like a code
            // with no match.
            if (String.IsNullOrEmpty(description))
            {
                description = m_stringTable.GetString(GXW3StringID.IDS_SOLUTION_NOT_FOUND);
            }

            if (String.IsNullOrEmpty(solution))
            {
                solution = m_stringTable.GetString(GXW3StringID.IDS_CAUSE_NOT_FOUND);
            }
            return true;
        }

        /// <summary>
        /// エラー情報リスト取得
        /// </summary>
        public bool GetProfileErrorList()
        {
            // エラー詳細ダイアログに渡す情報のコレクションが作成されていない場合は、取得しに行く
            if (m_stErrorInfoList.Count == 0)
            {
                // The list is loaded only once: a non-empty list is reused. The using block
                // disposes the accessor even on the early false returns. If the profile yields no
                // entries, the next call tries again.
                using (IProfileAccessor clProfileReader = new ProfileAccessor())
                {
                    if (!clProfileReader.Initialize(m_szUnitName))
                    {
                        return false;
                    }

                    if (!clProfileReader.GetErrorInfo(ref m_stErrorInfoList))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// クリーンアップ処理
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called with disposing true and it is not null; the
            // base Form cleanup runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.stAutotuning = new System.Windows.Forms.Label();
            this.stTargetUnitName = new System.Windows.Forms.Label();
            this.grpUnitMode = new System.Windows.Forms.GroupBox();
            this.editUnitMode = new System.Windows.Forms.Label();
            this.btnUnitModeChange = new System.Windows.Forms.Button();
            this.grpErrorCode = new System.Windows.Forms.GroupBox();
            this.editErrorCode = new System.Windows.Forms.Label();
            this.btnErrorClear = new System.Windows.Forms.Button();
            this.btnErrorDetail = new System.Windows.Forms.Button();
            this.tabAutotuning = new System.Windows.Forms.TabControl();
            this.tabAutotuningStatus = new System.Windows.Forms.TabPage();
            this.tabAutotuningSetting = new System.Windows.Forms.TabPage();
            this.btnSetvalueChange = new System.Windows.Forms.Button();
            this.grpGaitans = new System.Windows.Forms.GroupBox();
            this.stGaitans = new System.Windows.Forms.Label();
            this.stAutotuningMsg = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.editTargetUnitName = new System.Windows.Forms.Label();
            this.grpTargetUnitName = new System.Windows.Forms.GroupBox();
            this.grpUnitMode.SuspendLayout();
            this.grpErrorCode.SuspendLayout();
            this.tabAutotuning.SuspendLayout();
            this.tabAutotuningSetting.SuspendLayout();
            this.grpGaitans.SuspendLayout();
            this.grpTargetUnitName.SuspendLayout();
            this.SuspendLayout();
            // 
            // stAutotuning
            // 
            this.stAutotuning.AutoSize = true;
            this.stAutotuning.Location = new System.Drawing.Point(15, 12);
            this.stAutotuning.Name = "stAutotuning";
            this.stAutotuning.Size = new System.Drawing.Size(35, 12);
            this.stAutotuning.TabIndex = 1;
            this.stAutotuning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpUnitMode
            // 
            this.grpUnitMode.Controls.Add(this.editUnitMode);
            this.grpUnitMode.Controls.Add(this.btnUnitModeChange);
            this.grpUnitMode.Location = new System.Drawing.Point(325, 31);
            this.grpUnitMode.Name = "grpUnitMode";
            this.grpUnitMode.Size = new System.Drawing.Size(285, 63);
            this.grpUnitMode.TabIndex = 4;
            this.grpUnitMode.TabStop = false;
            // 
            // editUnitMode
            // 
            this.editUnitMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.editUnitMode.Location = new System.Drawing.Point(17, 23);
            this.editUnitMode.Name = "editUnitMode";
            this.editUnitMode.Size = new System.Drawing.Size(128, 24);
            this.editUnitMode.TabIndex = 4;
            this.editUnitMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUnitModeChange
            // 
            this.btnUnitModeChange.Location = new System.Drawing.Point(151, 23);
            this.btnUnitModeChange.Name = "btnUnitModeChange";
            this.btnUnitModeChange.Size = new System.Drawing.Size(118, 24);
            this.btnUnitModeChange.TabIndex = 2;
            this.btnUnitModeChange.UseVisualStyleBackColor = true;
            this.btnUnitModeChange.Click += new System.EventHandler(this.OnBnClickedUnitModeBtn);
            // 
            // grpErrorCode
            // 
            this.grpErrorCode.Controls.Add(this.editErrorCode);
            this.grpErrorCode.Controls.Add(this.btnErrorClear);
            this.grpErrorCode.Controls.Add(this.btnErrorDetail);
            this.grpErrorCode.Location = new System.Drawing.Point(660, 31);
            this.grpErrorCode.Name = "grpErrorCode";
            this.grpErrorCode.Size = new System.Drawing.Size(260, 92);
            this.grpErrorCode.TabIndex = 5;
            this.grpErrorCode.TabStop = false;
            // 
            // editErrorCode
            // 
            this.editErrorCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.editErrorCode.Location = new System.Drawing.Point(20, 26);
            this.editErrorCode.Name = "editErrorCode";
            this.editErrorCode.Size = new System.Drawing.Size(96, 24);
            this.editErrorCode.TabIndex = 7;
            this.editErrorCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnErrorClear
            // 
            this.btnErrorClear.Location = new System.Drawing.Point(20, 55);
            this.btnErrorClear.Name = "btnErrorClear";
            this.btnErrorClear.Size = new System.Drawing.Size(220, 24);
            this.btnErrorClear.TabIndex = 6;
            this.btnErrorClear.UseVisualStyleBackColor = true;
            this.btnErrorClear.Click += new System.EventHandler(this.OnBnClickedErrorClearBtn);
            // 
            // btnErrorDetail
            // 
            this.btnErrorDetail.Location = new System.Drawing.Point(122, 26);
            this.btnErrorDetail.Name = "btnErrorDetail";
            this.btnErrorDetail.Size = new System.Drawing.Size(118, 24);
            this.btnErrorDetail.TabIndex = 2;
            this.btnErrorDetail.UseVisualStyleBackColor = true;
            this.btnErrorDetail.Click += new System.EventHandler(this.OnBnClickedErrorDetailBtn);
            // 
            // tabAutotuning
            // 
            this.tabAutotuning.Controls.Add(this.tabAutotuningStatus);
            this.tabAutotuning.Controls.Add(this.tabAutotuningSetting);
            this.tabAutotuning.Location = new System.Drawing.Point(12, 125);
            this.tabAutotuning.Name = "tabAutotuning";
            this.tabAutotuning.SelectedIndex = 0;
            this.tabAutotuning.Size = new System.Drawing.Size(915, 369);
            this.tabAutotuning.TabIndex = 6;
            this.tabAutotuning.Selected += new System.Windows.Forms.TabControlEventHandler(this.OnTabSelchange);
            // 
            // tabAutotuningStatus
            // 
            this.tabAutotuningStatus.BackColor = System.Drawing.SystemColors.Control;
            this.tabAutotuningStatus.Location = new System.Drawing.Point(4, 22);
            this.tabAutotuningStatus.Name = "tabAutotuningStatus";
            this.tabAutotuningStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabAutotuningStatus.Size = new System.Drawing.Size(907, 343);
            this.tabAutotuningStatus.TabIndex = 0;
            // 
            // tabAutotuningSetting
            // 
            this.tabAutotuningSetting.BackColor = System.Drawing.SystemColors.Control;
            this.tabAutotuningSetting.Controls.Add(this.btnSetvalueChange);
            this.tabAutotuningSetting.Controls.Add(this.grpGaitans);
            this.tabAutotuningSetting.Location = new System.Drawing.Point(4, 22);
            this.tabAutotuningSetting.Name = "tabAutotuningSetting";
            this.tabAutotuningSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabAutotuningSetting.Size = new System.Drawing.Size(907, 343);
            this.tabAutotuningSetting.TabIndex = 1;
            // 
            // btnSetvalueChange
            // 
            this.btnSetvalueChange.Location = new System.Drawing.Point(799, 191);
            this.btnSetvalueChange.Name = "btnSetvalueChange";
            this.btnSetvalueChange.Size = new System.Drawing.Size(102, 24);
            this.btnSetvalueChange.TabIndex = 7;
            this.btnSetvalueChange.UseVisualStyleBackColor = true;
            this.btnSetvalueChange.Click += new System.EventHandler(this.OnBnClickedSetvalueChangeBtn);
            // 
            // grpGaitans
            // 
            this.grpGaitans.Controls.Add(this.stGaitans);
            this.grpGaitans.Location = new System.Drawing.Point(6, 232);
            this.grpGaitans.Name = "grpGaitans";
            this.grpGaitans.Size = new System.Drawing.Size(895, 103);
            this.grpGaitans.TabIndex = 0;
            this.grpGaitans.TabStop = false;
            // 
            // stGaitans
            // 
            this.stGaitans.AutoSize = true;
            this.stGaitans.Location = new System.Drawing.Point(11, 21);
            this.stGaitans.Name = "stGaitans";
            this.stGaitans.Size = new System.Drawing.Size(35, 12);
            this.stGaitans.TabIndex = 0;
            // 
            // stAutotuningMsg
            // 
            this.stAutotuningMsg.AutoSize = true;
            this.stAutotuningMsg.Location = new System.Drawing.Point(25, 505);
            this.stAutotuningMsg.Name = "stAutotuningMsg";
            this.stAutotuningMsg.Size = new System.Drawing.Size(35, 12);
            this.stAutotuningMsg.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(805, 509);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(118, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // editTargetUnitName
            // 
            this.editTargetUnitName.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.editTargetUnitName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.editTargetUnitName.Location = new System.Drawing.Point(20, 23);
            this.editTargetUnitName.Name = "editTargetUnitName";
            this.editTargetUnitName.Size = new System.Drawing.Size(220, 24);
            this.editTargetUnitName.TabIndex = 9;
            this.editTargetUnitName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpTargetUnitName
            // 
            this.grpTargetUnitName.Controls.Add(this.editTargetUnitName);
            this.grpTargetUnitName.Location = new System.Drawing.Point(16, 31);
            this.grpTargetUnitName.Name = "grpTargetUnitName";
            this.grpTargetUnitName.Size = new System.Drawing.Size(260, 63);
            this.grpTargetUnitName.TabIndex = 10;
            this.grpTargetUnitName.TabStop = false;
            // 
            // AutoTuningDlg
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(939, 541);
            this.Controls.Add(this.stAutotuning);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.stAutotuningMsg);
            this.Controls.Add(this.tabAutotuning);
            this.Controls.Add(this.grpErrorCode);
            this.Controls.Add(this.grpUnitMode);
            this.Controls.Add(this.grpTargetUnitName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoTuningDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.OnInitDialog);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnCancel);
            this.grpUnitMode.ResumeLayout(false);
            this.grpErrorCode.ResumeLayout(false);
            this.tabAutotuning.ResumeLayout(false);
            this.tabAutotuningSetting.ResumeLayout(false);
            this.grpGaitans.ResumeLayout(false);
            this.grpGaitans.PerformLayout();
            this.grpTargetUnitName.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Container for designer components, released in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region コントロール変数
        /// <summary>
        /// Controls created in InitializeComponent; the protected ones are reachable from derived
        /// dialogs.
        /// </summary>
        protected System.Windows.Forms.Label stAutotuning;
        protected System.Windows.Forms.Label stTargetUnitName;
        protected System.Windows.Forms.GroupBox grpUnitMode;
        protected System.Windows.Forms.Button btnUnitModeChange;
        protected System.Windows.Forms.GroupBox grpErrorCode;
        protected System.Windows.Forms.Button btnErrorClear;
        protected System.Windows.Forms.Button btnErrorDetail;
        protected System.Windows.Forms.TabControl tabAutotuning;
        protected System.Windows.Forms.GroupBox grpGaitans;
        protected System.Windows.Forms.Label stGaitans;
        protected System.Windows.Forms.Label stAutotuningMsg;
        protected System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.Button btnSetvalueChange;

        /// <summary>
        /// The unit mode, error code and unit name are shown in bordered labels rather than text
        /// boxes, so the user cannot edit them.
        /// </summary>
        private System.Windows.Forms.Label editUnitMode;
        private System.Windows.Forms.Label editErrorCode;
        private System.Windows.Forms.Label editTargetUnitName;

        //Tab制御
        private System.Windows.Forms.TabPage tabAutotuningStatus;
        /// <summary>
        /// Unlike the status page, the settings page is protected and reachable from derived
        /// classes.
        /// </summary>
        protected System.Windows.Forms.TabPage tabAutotuningSetting;
        protected System.Windows.Forms.GroupBox grpTargetUnitName;   //制御ユニットグループボックス

        #endregion
    }
}
