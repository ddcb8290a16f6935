/*
 * A dialog that shows live monitor data for one selected unit in four C1FlexGrid tables: input
 * signals, output signals, two positioning axes and two high-speed counter channels. It also sends
 * error-reset, origin-off and preset requests through MonitoringDataCtrl. Initialize must run
 * before the form is shown: it creates the data controller, runs its unit selection, reads the
 * function-select state and I/O setup, and loads error and alarm texts from the profile. Load
 * builds the grids from that data and starts a background thread. Between 50 ms sleeps, that
 * thread marshals OnTimerForMonitorData onto the UI thread, which reads device values and rewrites
 * grid cells. Handlers clear m_MonitorThreadEnabled while their modal boxes are open, and
 * m_MonitorThreadClosing and m_MonitorThreadAborting coordinate the thread's end with FormClosing
 * and Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1FlexGrid = C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;
using FontSizeChanger = Mileria.GXW3.Standard.Managed.FontSizeAdjustment;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.BuiltInMonitorTypeL
{
    public partial class BuiltInMonitorDlg : Form
    {
        /// <summary>
        /// Used both as the sleep between monitor passes and as the slice for waiting on a
        /// marshalled update. A new pass therefore starts at least 50 ms after the previous one
        /// finished, and the wait notices the closing flag within about 50 ms.
        /// </summary>
        private const int MonitorIntervalTime = 50;    //!< 表示更新周期[msec]
        /// <summary>
        /// Upper bound FormClosing waits on Join. If the thread has not ended within 3000 ms, the
        /// reference stays set and the public Dispose aborts the thread later.
        /// </summary>
        private const int MonitorThreadJoinTime = 3000; //!< 表示スレッドを終了する時間[msec]
        /// <summary>
        /// Applied to every row, header row included, of all four grids by the InitGrid methods.
        /// </summary>
        private const int DZ_MONITOR_IO_HEIGHT = 18; //!< 各行の高さ [pixel]
        // 入出力監視データ
        private const int DZ_MONITOR_IO_INSELFUNC_MAX = 5;    //!< 入力信号機能選択データの最大
        /// <summary>
        /// Exclusive upper bound for an output function-select value. It equals the five entries in
        /// each inner array of m_IOMonitorOutSignalFunction, so values 0 to 4 pick a name and
        /// anything else shows IDS_TH_NOT_USED.
        /// </summary>
        private const int DZ_MONITOR_IO_OUTSELFUNC_MAX = 5;    //!< 出力信号機能選択データ
        /// <summary>
        /// Exclusive bound for input detail-setting values. Values 0 to 13 pick IDS_TH_SETTING_01
        /// to IDS_TH_SETTING_14 from m_IOMonitorDetailSetting, and any other value, negative or 14
        /// and above, is shown as IDS_TH_NORMAL.
        /// </summary>
        private const int DZ_MONITOR_IO_IN_SETDATA_MAX = 14;    //!< 入力信号詳細設定データ
        /// <summary>
        /// Exclusive bound for the error-output mode: 0 and 1 index the two entries of
        /// m_IOMonitorOutErrorMode, and other values show IDS_TH_OUTSIDE_OF_RANGE.
        /// </summary>
        private const int DZ_MONITOR_IO_OUT_SETDATA_MAX = 2;    //!< 異常出力状態選択データ

        // 高速カウンタ監視データ
        private const int DZ_MONITOR_HS_PRESET_LENGTH_MAX = 11;  //!< プリセット値の最大桁数

        /// <summary>
        /// The preset limits are the full Int32 range. PresetValueCheck parses into a long and
        /// compares against these, so text that fits a long but not an int, such as "2147483648",
        /// is rejected rather than wrapped. The 11-character MaxLength above is exactly the length
        /// of "-2147483648".
        /// </summary>
        private const int DZ_MONITOR_HS_PRESET_MIN = (int)-2147483648;     //!< プリセット値の最小
        private const int DZ_MONITOR_HS_PRESET_MAX = (int)2147483647;     //!< プリセット値の最大
        /// <summary>
        /// Created by Initialize and used by every read and request in the dialog. Load, the
        /// monitor update and Dispose all assume it exists, so Initialize must have run first.
        /// </summary>
        private MonitoringDataCtrl m_DataCtrl = null;                      //!< モニタ項目のデータ管理クラス
        /// <summary>
        /// Created and started at the end of Load. FormClosing sets it to null only after a
        /// successful Join; the public Dispose aborts a thread still referenced here.
        /// </summary>
        private Thread m_MonitorThread = null;                          //!< 監視更新スレッド
        /// <summary>
        /// Pause flag shared with the monitor thread. While false the thread queues no update, and
        /// the marshalled delegate checks it again on the UI thread, so a handler that clears it
        /// before a modal box gets no grid rewrites until it sets it back.
        /// </summary>
        private bool m_MonitorThreadEnabled = false; //!< 稼働中
        /// <summary>
        /// Set once by FormClosing and never cleared. It ends both the thread's outer loop and its
        /// wait for a pending marshalled update, and the delegate refuses to update once it is set.
        /// </summary>
        private bool m_MonitorThreadClosing = false; //!< 終了中
        /// <summary>
        /// Set by the monitor update before it calls Close, so FormClosing does not wait on the
        /// monitor thread.
        /// </summary>
        private bool m_MonitorThreadAborting = false; //!< 強制終了中
        /// <summary>
        /// True only while DispErrorMessage has its message box open. It makes nested
        /// DispErrorMessage calls return at once and makes FormClosing cancel the close.
        /// </summary>
        private bool m_IsDispErrorMessage;

        /// <summary>
        /// Created in the constructor before InitializeComponent and the source of every display
        /// text, the font name and the culture. The public Dispose disposes it and sets it to null,
        /// after which LoadString and the error-detail fallback texts cannot be used.
        /// </summary>
        private StringTable m_stringTable;
        /// <summary>
        /// Caption for every message box in the dialog, read once from the application-name string
        /// in the constructor.
        /// </summary>
        private string m_msgTitle;                                      //!< メッセージダイアログ　タイトル

        /// <summary>
        /// Bit mask read once in Load from IsFunctionSelectionState(POS). Bit 0 is the first axis
        /// and bit 1 the second, the same values as ENUM_POS_STATUS. For example, 2 means only the
        /// second axis is selected, so only it appears in the combo and its column alone is filled.
        /// </summary>
        private int m_PosStatus;                                        //!< 軸の機能選択状態
        /// <summary>
        /// Counter counterpart of m_PosStatus read in Load from
        /// IsFunctionSelectionState(HS_COUNTER). Bit 0 is channel 1 and bit 1 channel 2, matching
        /// ENUM_COUNTER_STATUS.
        /// </summary>
        private int m_CounterStatus;                                    //!< 高速カウンタの機能選択状態
        /// <summary>
        /// False until the last step of Load and again from the first step of Dispose. Both combo
        /// SelectedIndexChanged handlers return while it is false, which covers the events raised
        /// while DataSource is assigned in Load or cleared in Dispose, before the data controller
        /// can answer.
        /// </summary>
        private bool m_InitFlag;                                        //!< 初期化完了

        /// <summary>
        /// Pairs a combo value with a string ID. Load turns each entry into an ItemSet by resolving
        /// the ID with LoadString.
        /// </summary>
        private class ItemSetData
        {
            /// <summary>
            /// ID
            /// </summary>
            public GXW3StringID ID { get; set; }
            /// <summary>
            /// ItemValue
            /// </summary>
            public int ItemValue { get; set; }

            /// <summary>
            /// The argument order is value first, then string ID, the reverse of the property order
            /// above.
            /// </summary>
            public ItemSetData(int v, GXW3StringID s)
            {
                ID = s;
                ItemValue = v;
            }

        }

        /// <summary>
        /// Item type bound to the two target combos. Load sets DisplayMember "ItemDisp" and
        /// ValueMember "ItemValue" as strings, so renaming these properties breaks the binding
        /// without any compile error.
        /// </summary>
        private class ItemSet
        {
            /// <summary>
            /// アイテム表示
            /// </summary>
            public string ItemDisp { get; set; }
            /// <summary>
            /// アイテム値
            /// </summary>
            public int ItemValue { get; set; }

            /// <summary>
            /// Value first, then display text, as with ItemSetData.
            /// </summary>
            public ItemSet(int v, string s)
            {
                ItemDisp = s;
                ItemValue = v;
            }
        }

        /// <summary>
        /// 軸対象
        /// </summary>
        private ItemSetData[] AxisTargetNameID = new ItemSetData[]
        {
            new ItemSetData( 0, GXW3StringID.IDS_TH_AXIS_1 ),
            new ItemSetData( 1, GXW3StringID.IDS_TH_AXIS_2 ),
        };

        /// <summary>
        /// チャンネル対象
        /// </summary>
        private ItemSetData[] HSCounterTargetNameID = new ItemSetData[]
        {
            new ItemSetData( 0, GXW3StringID.IDS_TH_CH_1 ),
            new ItemSetData( 1, GXW3StringID.IDS_TH_CH_2 ),
        };

        /// <summary>
        /// 入力監視タイトル名称
        /// </summary>
        private GXW3StringID[] InputMonitorRowTitleID = new GXW3StringID[]
        {
            GXW3StringID.IDS_TH_MONITOR_ITEM,
            GXW3StringID.IDS_TH_MONITOR_VALUE, 
            GXW3StringID.IDS_TH_DETAIL_SETTING,
        };
        /// <summary>
        /// 出力監視タイトル名称
        /// </summary>
        private GXW3StringID[] OutputMonitorRowTitleID = new GXW3StringID[]
        {
            GXW3StringID.IDS_TH_MONITOR_ITEM,
            GXW3StringID.IDS_TH_MONITOR_VALUE, 
            GXW3StringID.IDS_TH_ERR_PROCESS,
        };
        /// <summary>
        /// 操作軸監視タイトル名称
        /// </summary>
        private GXW3StringID[] AxisTitleNameID = new GXW3StringID[]
        {
            GXW3StringID.IDS_TH_MONITOR_ITEM,
            GXW3StringID.IDS_TH_AXIS_1, 
            GXW3StringID.IDS_TH_AXIS_2,
        }; 
        /// <summary>
        /// 操作高速カウンタタイトル名称
        /// </summary>
        private GXW3StringID[] HSCounterTitleNameID = new GXW3StringID[]
        {
            GXW3StringID.IDS_TH_MONITOR_ITEM, 
            GXW3StringID.IDS_TH_CH_1,
            GXW3StringID.IDS_TH_CH_2,
        }; 
	    /// <summary>
	    /// 操作軸監視行名称
	    /// </summary>
        private GXW3StringID[] AxisItemNameID = new GXW3StringID[]
        {
            GXW3StringID.IDS_TH_POS_STATE,
            GXW3StringID.IDS_TH_CURR_POS,
            GXW3StringID.IDS_TH_POS_SPEED,
            GXW3StringID.IDS_TH_CON_BIT_ACTUAL_POS,
            GXW3StringID.IDS_TH_CON_BIT_ERR_ID_DEC,
            GXW3StringID.IDS_TH_MECHA_ERR_CONDITION,
        }; 
	    /// <summary>
	    /// 操作高速カウンタ監視行名称
	    /// </summary>
        private GXW3StringID[] HSCounterItemNameID = new GXW3StringID[]
        {
            GXW3StringID.IDS_TH_CH_STATE,
            GXW3StringID.IDS_TH_COUNT_VAL_I,
            GXW3StringID.IDS_TH_COUNT_VAL_II,
            GXW3StringID.IDS_TH_COUNT_VAL_III,
            GXW3StringID.IDS_TH_COUNT_VAL_IV,
            GXW3StringID.IDS_TH_STROBE_COUNT_VAL_IA_IB,
            GXW3StringID.IDS_TH_STROBE_COUNT_VAL_IIA_IIB,
            GXW3StringID.IDS_TH_COMPARE_1,
            GXW3StringID.IDS_TH_COMPARE_2,
            GXW3StringID.IDS_TH_COMPARE_3,
            GXW3StringID.IDS_TH_COMPARE_4,
            GXW3StringID.IDS_TH_COMPARE_5,
            GXW3StringID.IDS_TH_COMPARE_6,
            GXW3StringID.IDS_TH_COMPARE_7,
            GXW3StringID.IDS_TH_COMPARE_8,
            GXW3StringID.IDS_TH_COUNT_FREQUENCY,
            GXW3StringID.IDS_TH_COUNT_CYCLE,
        };
        /// <summary>
        /// IO監視値
        /// </summary>
        public GXW3StringID[] m_IOMonitorMonitorValue = new GXW3StringID[]
        {
            GXW3StringID.IDS_TH_ON,
            GXW3StringID.IDS_TH_OFF
        };


        #region 位置決め監視モード

	    /// <summary>
	    /// 軸監視モード
	    /// </summary>
        private struct ST_NUM_SID_TABLE
        {
            /// <summary>
            /// String ID shown for this state. SetMonitorPositionList and SetMonitorHSCounterList
            /// look entries up by array position, so entry order must follow the numeric state
            /// values.
            /// </summary>
            public GXW3StringID uiID;
            /// <summary>
            /// Numeric state that the entry stands for. The lookups in this class use the entry's
            /// position, not this field.
            /// </summary>
            public int lnum;
            public ST_NUM_SID_TABLE(GXW3StringID i, int c)
            {
                uiID = i;
                lnum = c;
            }
        }

        /// <summary>
        /// 軸監視モードの定義
        /// </summary>
        private ST_NUM_SID_TABLE[] m_stAxisStatTable = new ST_NUM_SID_TABLE[]
        {
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_IN_ERROR,     0xFFFF),

            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_WAITING,           0),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_SUSPENDED,         1),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_JOG_OPE,           2),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_ZERORETURN,        3),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_POS_CONTROL,       4),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_STAT_SPEED,        5),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_LOCATION,          6),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_STOP_AXIS,         7),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_START_JOG,         8),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_ZERORET_FAST,      9),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_SPEED_CONTROL,     10),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_POS_RUNNING,           11),
            
        };

	    /// <summary>
	    /// 高速カウンタ監視モード
	    /// </summary>
        private ST_NUM_SID_TABLE[] m_stRunStatTable = new ST_NUM_SID_TABLE[]
        {
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_UNUSED,        0),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_COUNT_NORMAL,  1),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_FREQ,          2),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_SPEED,         3),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_PULSE,         4),
            new ST_NUM_SID_TABLE(GXW3StringID.IDS_TH_PWM,           5),
        };

        /// <summary>
        /// 軸動作状態
        /// </summary>
        private enum DZ_MONITORPOS_STAT
        {
            /// <summary>
            /// SetMonitorPositionList adds 1 to the raw axis state and casts to short. Both -1 and
            /// 0xFFFF end up as index 0: 0xFFFF + 1 is 0x10000, whose low 16 bits are 0. Index 0 is
            /// this in-error entry of m_stAxisStatTable.
            /// </summary>
            IN_ERROR = 0xFFFF,                          //!< 異常状態中
            /// <summary>
            /// Each state n from 0 to 11 is shown through entry n + 1 of m_stAxisStatTable. For
            /// example, 4 uses entry 5, IDS_TH_POS_POS_CONTROL.
            /// </summary>
            WAITING = 0,                                //!< 待機中
            SUSPENDED = 1,                              //!< 中断中
            JOG_OPE = 2,                                //!< JOG操作中
            ZERORETURN = 3,                             //!< 原点復帰中
            POS_CONTROL = 4,                            //!< 位置決め制御中
            SPEED = 5,                                  //!< 速度制御中
            LOCATION = 6,                               //!< 位置制御中
            STOP_AXIS = 7,                              //!< 停止処理中
            START_JOG = 8,                              //!< JOG開始処理中
            ZERORET_FAST = 9,                           //!< 高速原点復帰
            SPEED_CONTROL = 10,                         //!< 速度制御中
            RUNNING = 11,                               //!< 動作中
        }

        /// <summary>
        /// 高速カウンタ動作モード
        /// </summary>
        private enum DZ_MONITOR_HS_STAT
        {
            /// <summary>
            /// In this mode IsDispMonitorListData returns false for every counter value row, so
            /// those rows show the IDS_TH_NORMAL placeholder on the grey no-data style.
            /// </summary>
            UNUSED = 0,                                 //!< 未使用
            /// <summary>
            /// The mode values 0 to 5 index m_stRunStatTable directly, without the +1 shift used
            /// for axis states.
            /// </summary>
            NORMAL = 1,                                 //!< 通常カウント
            FREQ = 2,                                   //!< 周波数測定
            SPEED = 3,                                  //!< 速度検出
            PULSE = 4,                                  //!< パルス幅測定
            PWM = 5,                                    //!< PWM出力
        }

        /// <summary>
        /// 軸操作ボタン制御
        /// </summary>
        private enum ENUM_POS_STATUS
        {
            /// <summary>
            /// Bit 0 of m_PosStatus, returned by GetPosStatusNo for axis index 0.
            /// </summary>
            AXIS1 = 1,                                  //!< 軸1
            /// <summary>
            /// Evaluates to 2, bit 1 of m_PosStatus, returned for axis index 1.
            /// </summary>
            AXIS2 = (AXIS1 + 1),                        //!< 軸2
            /// <summary>
            /// 1 | 2 = 3, both axis bits set.
            /// </summary>
            ALL = (AXIS1 | AXIS2)                       //!< AXIS1＋AXIS2
        }

        /// <summary>
        /// 高速カウンタ操作ボタン制御
        /// </summary>
        private enum ENUM_COUNTER_STATUS
        {
            /// <summary>
            /// Same bit layout as ENUM_POS_STATUS: CH1 is 1, CH2 is 2, ALL is 3, tested against
            /// m_CounterStatus by CheckCounterStatus.
            /// </summary>
            CH1 = 1,
            CH2 = (CH1 + 1),
            ALL = (CH1 | CH2)
        }

        #endregion

        #region 入出力監視モード
        /// <summary>
        /// 入力監視グリッドの列
        /// </summary>
        private enum InputMonitorRowIdx
        {
            /// <summary>
            /// Column positions of the input grid. UpdateMonitorIOList writes column 1 and
            /// InitGridInMonitor writes column 2 with literals equal to these values.
            /// </summary>
            MONITORITEM = 0,
            MONITORVALUE = 1,
            DETAILSET = 2,
        }

        /// <summary>
        /// 出力監視グリッドの列
        /// </summary>
        private enum OutputMonitorRowIdx
        {
            /// <summary>
            /// Column positions of the output grid, likewise used as the literals 1 and 2 when its
            /// cells are written.
            /// </summary>
            MONITORITEM = 0,
            MONITORVALUE = 1,
            ERRMODE = 2,
        }

        /// <summary>
        /// Indexed by the input detail-setting value, bounded by DZ_MONITOR_IO_IN_SETDATA_MAX (14).
        /// SetIOMonitorInDetailSettingList therefore picks only from positions 0 to 13 and uses
        /// IDS_TH_NORMAL directly for other values.
        /// </summary>
        public GXW3StringID[] m_IOMonitorDetailSetting = new GXW3StringID[]
        {
            GXW3StringID.IDS_TH_SETTING_01,
            GXW3StringID.IDS_TH_SETTING_02,
            GXW3StringID.IDS_TH_SETTING_03,
            GXW3StringID.IDS_TH_SETTING_04,
            GXW3StringID.IDS_TH_SETTING_05,
            GXW3StringID.IDS_TH_SETTING_06,
            GXW3StringID.IDS_TH_SETTING_07,
            GXW3StringID.IDS_TH_SETTING_08,
            GXW3StringID.IDS_TH_SETTING_09,
            GXW3StringID.IDS_TH_SETTING_10,
            GXW3StringID.IDS_TH_SETTING_11,
            GXW3StringID.IDS_TH_SETTING_12,
            GXW3StringID.IDS_TH_SETTING_13,
            GXW3StringID.IDS_TH_SETTING_14,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_NORMAL,
        };
        /// <summary>
        /// Position 0 is the cleared text and position 1 the held text, selected by
        /// SetIOMonitorOutErrorModeList.
        /// </summary>
        public GXW3StringID[] m_IOMonitorOutErrorMode = new GXW3StringID[]
        {
            GXW3StringID.IDS_TH_MOL_CLEARED,
            GXW3StringID.IDS_TH_MOL_HELD
        };
        /// <summary>
        /// One inner array per input row, 16 rows. SetIOMonitorInItemNameList reads [row][value]
        /// for values 0 to 4. For example, row 0 with value 4 shows IDS_TH_STOP while row 1 with
        /// value 4 shows IDS_TH_STOP_EX; positions 0 to 2 are the same in every row.
        /// </summary>
        public GXW3StringID[][] m_IOMonitorInSignalFunction = new GXW3StringID[][]
        {
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_STOP },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_STOP_EX
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_PROX_DOG
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_UP_LIMIT_SIG
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_PROX_DOG_SLOW_STROBE,
            GXW3StringID.IDS_TH_SLOW_IN_STROBE_SIG
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_PROX_DOG_HIGH_SPEED_STROBE,
            GXW3StringID.IDS_TH_HIGH_SPEED_IN_STROBE_SIG
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_LIMIT_UP_SIG,
            GXW3StringID.IDS_TH_DOWN_LIMIT_SIG
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_PROX_DOG_SLOW_LIMIT,
            GXW3StringID.IDS_TH_SLOW_UP_LIMIT_SIG
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_PROX_DOG_HIGH_SPEED_LIMIT,
            GXW3StringID.IDS_TH_HIGH_SPEED_UP_LIMIT_SIG
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_IN_SIGNAL_FUNC_10_4,
            GXW3StringID.IDS_TH_IN_SIGNAL_FUNC_10_5
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_MANUAL_PULSER_X1_SIG,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_MANUAL_PULSER_X10_SIG,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_MANUAL_PULSER_X100_SIG,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_MANUAL_PULSER_Y1_SIG,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_MANUAL_PULSER_Y10_SIG,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE
            },
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_OPE_PROHIBIT,
            GXW3StringID.IDS_TH_FORWARD_POSITION_DIR,
            GXW3StringID.IDS_TH_SLOW_DIR,
            GXW3StringID.IDS_TH_MANUAL_PULSER_Y100_SIG,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE
            }

        };
        /// <summary>
        /// One inner array per output row, 8 rows, read as [row][value] by
        /// SetIOMonitorOutItemNameList. Value 0 is IDS_TH_ENABLED on every row; row 2 with value 3
        /// gives IDS_TH_PROX_DOG_CONTROL. InitGridOutMonitor greys the monitor-value cell of any
        /// row whose value is not 0.
        /// </summary>
        public GXW3StringID[][] m_IOMonitorOutSignalFunction = new GXW3StringID[][]
        {
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_ENABLED,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OPE_STOP_ERR},
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_ENABLED,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OPE_STOP_WAR},
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_ENABLED,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_PROX_DOG_CONTROL,
            GXW3StringID.IDS_TH_SPEED_RELATION},
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_ENABLED,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_CONVEYOR_INCH_CONTROL,
            GXW3StringID.IDS_TH_POSITIVE_WAVE},
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_ENABLED,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_CONVEYOR_RUN_CONTROL,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE},
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_ENABLED,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_PROGRAM_CONTROL,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE},
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_ENABLED,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OUT_SIGNAL_FUNC_7_4,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE},
            new GXW3StringID[]{
            GXW3StringID.IDS_TH_ENABLED,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE,
            GXW3StringID.IDS_TH_OUT_SIGNAL_FUNC_8_4,
            GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE},
        };
        #endregion

        #region レイアウト


        /// <summary>
        /// Column widths indexed by grid column. The array needs one entry for each of the columns
        /// set from InputMonitorRowTitleID (three), and ExtendLastCol later stretches the last
        /// column to the grid's width.
        /// </summary>
        private int[] GRID_WIDE_IO_INPUT = new int[]
        { 
            170,
            100,
            100,
        }; //各列の横幅：

        /// <summary>
        /// Output grid widths, one per column set from OutputMonitorRowTitleID.
        /// </summary>
        private int[] GRID_WIDE_IO_OUTPUT = new int[]
        { 
            170,
            100,
            100,
        }; //各列の横幅：

        /// <summary>
        /// Axis grid widths for the title column and the two axis columns: 170 + 120 + 120 = 410
        /// pixels inside the 423-pixel grid.
        /// </summary>
        private int[] GRID_WIDE_AXIS = new int[]
        {
            170,
            120,
            120,
       }; 
        /// <summary>
        /// Counter grid widths for the title column and the two channel columns: 170 + 116 + 116 =
        /// 402 pixels.
        /// </summary>
        private int[] GRID_WIDE_COUNTER = new int[]
        {
            170,
            116,
            116,
        }; 
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BuiltInMonitorDlg()
        {
            // The string table is built first because the font name, culture and dialog title all
            // come from it.
            m_stringTable = StringTable.CreateStringTable<BuiltInMonitorDlg>(this);
            // The title is read through the common resource ID, cast to GXW3StringID for this
            // string table.
            m_msgTitle = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
            // The font is changed on the form before InitializeComponent. The designer code sets
            // no Font on any control, so the controls it creates take the form's font.
            FontSizeChanger.ChangeFontName(this, m_stringTable.GetFontName());
            // For Korean and Traditional Chinese cultures, the form font is rebuilt at 8 points,
            // keeping its name, style, GDI character set and vertical-font flag.
            if ("ko-KR" == m_stringTable.GetCulture() || "zh-TW" == m_stringTable.GetCulture())
            {
                const int iPoints = 8;
                this.Font = new Font(this.Font.Name, iPoints, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }
            // Controls are created only after the form font is final.
            InitializeComponent();
            // Applied to the whole control tree right after creation, before Load sets any texts.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);
        }

        /// <summary>
        /// 初期表示に必要な処理
        /// </summary>
        public bool Initialize()
        {
            // A new data controller is created on each call. Load, OnTimerForMonitorData and
            // Dispose all use it, so the caller must run Initialize and check its result before
            // showing the form.
            m_DataCtrl = new MonitoringDataCtrl();

            // The unit selection dialog is shown with the monitor title. When it reports false,
            // Initialize returns false without any error message.
            if (false == m_DataCtrl.ShowUnitSelectDlg(m_stringTable.GetString((GXW3StringID.IDS_BUILTIN_MON_TITLE))))
            {
                return false;
            }
            // A failed read of the function-select state goes through DispErrorMessage(ERROR),
            // which shows the controller's message and disables the form, and then Initialize
            // returns false.
            if (false == m_DataCtrl.GetFunctionSelectState())
            {
                DispErrorMessage(BuiltInMonitorCabIF.ERROR_RESULT.ERROR);
                return false;
            }
            // The I/O setup read here supplies the function-select, detail-setting and error-mode
            // lists that InitGridInMonitor and InitGridOutMonitor read in Load.
            if (false == m_DataCtrl.GetSystemMonitorIOData())
            {
                DispErrorMessage(BuiltInMonitorCabIF.ERROR_RESULT.ERROR);
                return false;
            }

            // The result is not checked. If reading fails, the error and alarm lists stay empty or
            // partly filled, and DisplayUnitErrDetailDlg falls back to the generic cause and
            // solution texts.
            ReadProfileData();

            return true;
        }

        /// <summary>
        /// 監視スレッドを停止し、リソースを解放する
        /// </summary>
        public void Dispose()
        {
            // Cleared first, so the SelectedIndexChanged events raised by setting DataSource to
            // null below return early instead of casting SelectedValue.
            m_InitFlag = false;

            /* 監視スレッド停止 */
            if (m_MonitorThread != null)
            {
                // The reference is still set here only when FormClosing skipped the Join on the
                // abort path, when the Join timed out, or when the form never went through
                // FormClosing.
                m_MonitorThread.Abort();
                m_MonitorThread = null;
            }

            // After this, LoadString cannot be called, so nothing below uses display texts.
            if (null != m_stringTable)
            {
                m_stringTable.Dispose();
                m_stringTable = null;
            }

            #region データソースをクリアする
            // DataSource is the List<ItemSet> built in Load. The list is emptied and then
            // detached; the detach can raise SelectedIndexChanged, which m_InitFlag now blocks.
            if(m_comboAxisTarget.DataSource!=null)
            {
                (m_comboAxisTarget.DataSource as List<ItemSet>).Clear();
                m_comboAxisTarget.DataSource=null;
            }
            if(m_comboCounterTarget.DataSource!=null)
            {
                (m_comboCounterTarget.DataSource as List<ItemSet>).Clear();
                m_comboCounterTarget.DataSource=null;
            }
            // m_DataCtrl is used without a null check, so this Dispose relies on Initialize having
            // created it.
            m_DataCtrl.Dispose();
            #endregion

            #region 監視グリッドの設定をクリアする
            // Removes the named styles that the InitGrid methods added to each grid.
            this.m_gridAxis.Styles.Clear();
            this.m_gridCounter.Styles.Clear();
            this.m_gridInputMonitor.Styles.Clear();
            this.m_gridOutputMonitor.Styles.Clear();
            #endregion 

        }

        /// <summary>
        /// FormのLoadイベント処理
        /// </summary>
        private void BuiltInMonitorDlg_Load(object sender, EventArgs e)
        {
            #region ウィンドウのタイトルバータイトル設定
            // Load runs after Initialize has filled m_DataCtrl. It sets texts, reads the selection
            // masks, builds the combos and grids, sets initial button states and starts the
            // monitor thread, in that order.
            this.Text = LoadString(GXW3StringID.IDS_BUILTIN_MON_TITLE);
            #endregion

            #region グループボックス/ラベル/ボタン名称
            // IO監視グループ名 & グループ名
            m_groupBoxIOMonitor.Text = LoadString(GXW3StringID.IDS_TH_IO_MONITOR);
            // The header labels above the input and output grids use the same blue strip style set
            // in the designer.
            m_labelInputSignal.Text = LoadString(GXW3StringID.IDS_TH_INPUT_SIGNAL_MON);
            m_labelOutputSignal.Text = LoadString(GXW3StringID.IDS_TH_OUTPUT_SIGNAL_MON);

            // 操作軸監視グループ名
            m_groupBoxAxis.Text = LoadString(GXW3StringID.IDS_TH_AXIS_MONITOR_MON);
            // 操作軸監視/実行値モニタラベル
            m_labelActAxisMonitor.Text = LoadString(GXW3StringID.IDS_TH_ACT_MON);
            // 操作軸監視/案内表示ラベル
            m_labelAxisGuidance.Text = LoadString(GXW3StringID.IDS_TH_AXIS_MONITOR_GUIDANCE);
            // 操作軸監視/操作監視モニタラベル
            m_labelOpeAxisMonitor.Text = LoadString(GXW3StringID.IDS_TH_OPE_MON);
            // 操作軸掲示対象ラベル
            m_labelAxisTarget.Text = LoadString(GXW3StringID.IDS_TH_TARGET);
            // リセット完了通知ボタン
            m_buttonAxisErrWanReset.Text = LoadString(GXW3StringID.IDS_TH_ERR_WAR_RE);
            // 原点復帰完了要求ボタン
            m_buttonAxisOriginOffRequest.Text = LoadString(GXW3StringID.IDS_TH_ORIGIN_OFF_REQUEST);

            // 操作カウンタ比較一致監視グループ名
            m_groupBoxCounter.Text = LoadString(GXW3StringID.IDS_TH_COUNTER_MONITOR);
            // 操作カウンタ比較一致監視/実行値モニタラベル
            m_labelActCounterMonitor.Text = LoadString(GXW3StringID.IDS_TH_ACT_MON);
            // 操作カウンタ比較一致監視/案内表示ラベル
            m_labelCounterGuidance.Text = LoadString(GXW3StringID.IDS_TH_AXIS_MONITOR_GUIDANCE);
            // 操作カウンタ比較一致監視/操作モニタラベル
            m_labelOpeCounterMonitor.Text = LoadString(GXW3StringID.IDS_TH_OPE_MON);
            // 操作カウンタ掲示対象ラベル
            m_labelCounterTarget.Text = LoadString(GXW3StringID.IDS_TH_CH);
            // リセット完了通知ボタン
            m_buttonCounterErrWanReset.Text = LoadString(GXW3StringID.IDS_TH_COUNTER_ERR_WAR_RE);
            // カウンタ値プリセット
            m_labelCounterValuePreset.Text = LoadString(GXW3StringID.IDS_TH_PRESET_VALUE);
            // プリセット値反映
            m_buttonCounterPresetReflected.Text = LoadString(GXW3StringID.IDS_TH_PRESET_VAL_REF);

            // 閉じるボタン
            m_buttonClose.Text = LoadString(GXW3StringID.IDS_COMMON_CLOSE);

            #endregion

            #region 機能選択された時のステータスを取得
            // The two masks are read once and kept. They decide the combo entries, the greyed
            // columns and which axis or channel the Set...List methods fill on every pass.
            m_PosStatus = m_DataCtrl.IsFunctionSelectionState(MonitoringDataCtrl.FunctionSelectionStateMonitorType.POS);
            m_CounterStatus = m_DataCtrl.IsFunctionSelectionState(MonitoringDataCtrl.FunctionSelectionStateMonitorType.HS_COUNTER);
            #endregion

            #region 掲示対象用のコンボボックスを初期化
            // Bit i of the mask adds target i. With m_PosStatus = 1 only the first axis is listed;
            // with 3 both are; with 0 the list stays empty and the axis group box is disabled
            // below.
            List<ItemSet> UnitArray = new List<ItemSet>();
            for (int i = 0; i < this.AxisTargetNameID.Length; i++)
            {
                if ((m_PosStatus & (1 << i)) != 0)
                {
                    UnitArray.Add(new ItemSet(this.AxisTargetNameID[i].ItemValue,LoadString(this.AxisTargetNameID[i].ID) ));
                }

            }
            // Assigning DataSource can select the first item and raise SelectedIndexChanged. That
            // event is ignored here because m_InitFlag is still false.
            m_comboAxisTarget.DataSource = UnitArray;
            m_comboAxisTarget.DisplayMember = "ItemDisp";
            m_comboAxisTarget.ValueMember = "ItemValue";
            // DropDownList keeps typed text out, so SelectedValue is always one of the ItemValue
            // numbers while the list has items.
            m_comboAxisTarget.DropDownStyle = ComboBoxStyle.DropDownList;


            // Counter channels are listed by the same bit rule, using m_CounterStatus.
            List<ItemSet> Unit = new List<ItemSet>();
            for (int i = 0; i < this.HSCounterTargetNameID.Length; i++)
            {
                if ((m_CounterStatus & (1 << i)) != 0)
                {
                    Unit.Add(new ItemSet(this.HSCounterTargetNameID[i].ItemValue, LoadString(HSCounterTargetNameID[i].ID)));
                }

            }
            m_comboCounterTarget.DataSource = Unit;
            m_comboCounterTarget.DisplayMember = "ItemDisp";
            m_comboCounterTarget.ValueMember = "ItemValue";
            m_comboCounterTarget.DropDownStyle = ComboBoxStyle.DropDownList;

            #endregion

            #region 監視グリッドを初期化
            // InitGridCounter reads m_gridAxis's column count and fixed-row count for its
            // disabled-column loop, so InitGridAxis must run before it.
            InitGridInMonitor();
            InitGridOutMonitor();
            InitGridAxis(m_PosStatus);
            InitGridCounter(m_CounterStatus);
            #endregion 
            // Both reset buttons start disabled. The monitor update enables them through
            // SetPosErrorResetButtonEnable and SetCounterErrorResetButtonEnable once the selected
            // target reports an error or warning.
            m_buttonAxisErrWanReset.Enabled = false;
            m_buttonAxisOriginOffRequest.Enabled = true;
            m_buttonCounterErrWanReset.Enabled = false;
            m_buttonCounterPresetReflected.Enabled = true;

            // 選択不可
            if (m_PosStatus == 0)
            {
                // With no axis selected, the whole group, including its grid, combo and buttons,
                // is disabled. UpdateMonitorPositioningList also skips the axis read while the
                // state is 0.
                m_groupBoxAxis.Enabled = false;
            }

            if (m_CounterStatus == 0)
            {
                // The counter group is disabled the same way when no channel is selected.
                m_groupBoxCounter.Enabled = false;
            }

            // カウンタ値プリセット
            m_textCounterValuePreset.MaxLength = DZ_MONITOR_HS_PRESET_LENGTH_MAX;

            /* 監視スレッド起動 */
            m_MonitorThread = new Thread(MonitorDataThread);
            // SetApartmentState must be called before Start. The thread itself only sleeps and
            // marshals work to the UI thread.
            m_MonitorThread.SetApartmentState(ApartmentState.STA);
            // Set before Start so the very first pass already queues an update.
            m_MonitorThreadEnabled = true;
            // The thread runs MonitorDataThread until m_MonitorThreadClosing is set.
            m_MonitorThread.Start();
            // Set last. From here on, combo changes update the reset button state.
            m_InitFlag = true;
        }

        /// <summary>
        /// OnFormClosingイベント処理
        /// </summary>
        void BuiltInMonitorDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DispErrorMessage sets this flag for as long as its box is open. A close attempt
            // during that time is refused, and the thread flags are left untouched.
            if (true == m_IsDispErrorMessage) // エラーメッセージ表示中
            {
                e.Cancel = true;
                return;
            }

            /* 監視スレッド停止 */
            m_MonitorThreadEnabled = false;
            // The thread's outer loop and its wait for a pending update both test this flag, so it
            // ends the thread even while an update is still queued.
            m_MonitorThreadClosing = true;
            // Join is skipped when the monitor update itself started the close. Otherwise
            // FormClosing waits up to MonitorThreadJoinTime for the loop to see the closing flag.
            // The reference is cleared only once the thread has ended, so a thread still alive is
            // left for Dispose to abort.
            if ((m_MonitorThread != null) && (false == m_MonitorThreadAborting))
            {
                if (true == m_MonitorThread.Join(MonitorThreadJoinTime))
                {
                    m_MonitorThread = null;
                }
            }
        }



	    /// <summary>
	    /// データ監視処理
	    /// </summary>
        private void MonitorDataThread()
        {
            // Runs until FormClosing sets the closing flag. A paused dialog keeps looping and
            // sleeping.
            while (false == m_MonitorThreadClosing)
            {
                // Sleeps before each pass, so the first update comes about 50 ms after Start.
                Thread.Sleep(MonitorIntervalTime);

                // While a handler has paused monitoring, no update is queued.
                if (true == m_MonitorThreadEnabled)
                {
                    // The update runs on the UI thread. The flags are checked again there, because
                    // a handler may have paused updates or the form may be closing by then.
                    IAsyncResult ar = BeginInvoke((MethodInvoker)delegate
                    {
                        if ((true == m_MonitorThreadEnabled) && (false == m_MonitorThreadClosing))
                        {
                            OnTimerForMonitorData(null, null);
                        }
                    });
                    // Waits in 50 ms slices until the queued update has run, so at most one update
                    // is pending at a time. The closing check lets the thread end even when the UI
                    // thread is blocked in Join and cannot run the delegate, which lets that Join
                    // return.
                    while ((false == ar.IsCompleted) && (false == m_MonitorThreadClosing))
                    {
                        ar.AsyncWaitHandle.WaitOne(MonitorIntervalTime);
                    }
                }
            }

        }

	    /// <summary>
	    /// 監視データ読み込みタイマ処理
	    /// </summary>
        private void OnTimerForMonitorData(Object sender, EventArgs e)
        {
            // 監視データ読み込み
            if (false == m_DataCtrl.GetSystemMonitorDeviceValue())
            {
                // With ERROR this disables the form and blocks in a modal box. The monitor thread
                // meanwhile keeps waiting for this update to finish.
                DispErrorMessage(BuiltInMonitorCabIF.ERROR_RESULT.ERROR);
                // Set before Close so that FormClosing skips the Join. The monitor thread waits for
                // this update and then ends on the closing flag.
                m_MonitorThreadAborting = true; // 強制終了中にする

                // By now DispErrorMessage has reset its flag, so FormClosing does not cancel. It
                // runs synchronously inside this call, sets the closing flag and skips the Join.
                Close();
                return;
            }

            // 入出力監視
            if (false == UpdateMonitorIOList())
            {
                return;
            }

            // 操作軸監視
            if (false == UpdateMonitorPositioningList())
            {
                return;
            }

            // 操作カウンタ比較一致監視
            if (false == UpdateMonitorHSCounterList())
            {
                // UpdateMonitorHSCounterList returns false only after it has closed the form on a
                // failed counter read.
                return;
            }
        }

        #region 各コントーロールイベント
        /// <summary>
        /// 監視項目/操作軸DoubleClickイベント
        /// </summary>
        private void m_gridAxis_DoubleClick(object sender, EventArgs e)
        {
            // The sender is the axis grid, the only grid wired to this handler.
            C1FlexGrid.C1FlexGrid ii = sender as C1FlexGrid.C1FlexGrid;

            // Clicks on the row-title column or the header row are ignored. Col and Row are the
            // current cell that the click selected.
            if (ii.Cols.Fixed > ii.Col)
            {
                return;
            }

            if (ii.Rows.Fixed > ii.Row)
            {
                return;
            }

            bool FlagType;
            // Data row 4 is the error row and data row 5 the warning row as written by
            // SetMonitorPositionList. Col minus the fixed columns gives axis index 0 or 1.
            if ((4 + ii.Rows.Fixed) == ii.Row)
            {
                // The detail dialog opens only when IsPosError reports an error for that axis. In
                // that case SetMonitorPositionList has written the cell as {0:X4} hex rather than
                // the normal-state text.
                if (!m_DataCtrl.IsPosError(ii.Col - ii.Cols.Fixed))
                {
                    return;
                }
                FlagType = true;
            }
            else if ((5 + ii.Rows.Fixed) == ii.Row)
            {
                if (!m_DataCtrl.IsPosWarning(ii.Col - ii.Cols.Fixed))
                {
                    return;
                }

                FlagType = false;
            }
            else
            {
                return;
            }

            // Pauses monitoring so the grid is not rewritten while the modal detail dialog is
            // open.
            m_MonitorThreadEnabled = false;

            // The cell text is parsed as base 16 to get the code back. For example, "00A3" gives
            // 163.
            int ErrCode = System.Convert.ToInt32((string)ii[ii.Row, ii.Col], 16);

            DisplayUnitErrDetailDlg(FlagType, ErrCode);
            // Monitoring resumes once the detail dialog has closed.
            m_MonitorThreadEnabled = true;
        }

	    /// <summary>
	    /// 監視項目/操作カウンタDoubleClickイベント
	    /// </summary>
        private void m_gridCounter_DoubleClick(object sender, EventArgs e)
        {
            // The sender is the counter grid, the only grid wired to this handler.
            C1FlexGrid.C1FlexGrid ii = sender as C1FlexGrid.C1FlexGrid;

            if (ii.Cols.Fixed > ii.Col)
            {
                return;
            }

            if (ii.Rows.Fixed > ii.Row)
            {
                return;
            }

            bool FlagType;
            // Data rows 15 and 16 are the error and warning rows, the last two that
            // SetMonitorHSCounterList writes. Col minus the fixed columns gives channel 0 or 1.
            if ((15 + ii.Rows.Fixed) == ii.Row)
            {
                if (!m_DataCtrl.IsCounterError(ii.Col - ii.Cols.Fixed))
                {
                    return;
                }

                FlagType = true;
            }
            else if ((16 + ii.Rows.Fixed) == ii.Row)
            {
                if (!m_DataCtrl.IsCounterWarning(ii.Col - ii.Cols.Fixed))
                {
                    return;
                }

                FlagType = false;
            }
            else
            {
                return;
            }

            m_MonitorThreadEnabled = false;

            // The cell holds {0:X4} text when the channel reports an error or warning, so base 16
            // turns "0101" back into 257.
            int ErrCode = System.Convert.ToInt32((string)ii[ii.Row, ii.Col], 16);
            DisplayUnitErrDetailDlg(FlagType, ErrCode);
            m_MonitorThreadEnabled = true;
        }

	    /// <summary>
	    /// 軸対象選択変更
	    /// </summary>
        private void m_comboAxisTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The button stays disabled unless the selected axis reports an error or warning.
            bool Status = false;

            /* コントロール初期化中 */
            if (!m_InitFlag)
            {
                return;
            }

            // SelectedValue is the bound ItemValue, 0 or 1. Any other value leaves Status false.
            switch ((int)m_comboAxisTarget.SelectedValue)
            {
                case 0:
                    if (m_DataCtrl.IsPosErrWarning((int)0))
                    {
                        Status = true;
                    }
                    break;

                case 1:
                    if (m_DataCtrl.IsPosErrWarning((int)1))
                    {
                        Status = true;
                    }
                    break;

                default:
                    break;
            }

            // Same rule as SetPosErrorResetButtonEnable, applied at once when the selection
            // changes instead of waiting for the next pass.
            m_buttonAxisErrWanReset.Enabled = Status;
        }

	    /// <summary>
	    /// 軸用リセット完了通知処理
	    /// </summary>
        private void m_buttonAxisErrWanReset_Click(object sender, EventArgs e)
        {
            // The target axis is read once here for the request. The message texts read it again,
            // and the combo cannot change while the modal boxes are open.
            int Axis = (int)m_comboAxisTarget.SelectedValue;

            // Paused before the confirmation, so no update runs while the boxes are open or the
            // request is in progress.
            m_MonitorThreadEnabled = false;
            // Button2 makes No the default answer. The axis number shown is the value plus one, so
            // value 0 appears as 1.
            DialogResult Result = MessageBox.Show(
                string.Format(LoadString(GXW3StringID.IDS_TH_AXISERR_WAR_MESSAGE),((int)m_comboAxisTarget.SelectedValue + 1)), m_msgTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (DialogResult.No == Result)
            {
                m_MonitorThreadEnabled = true;
                return;
            }

            // Only SUCCESS continues to the confirmation box. TIME_OUT and other results stop
            // here.
            BuiltInMonitorCabIF.ERROR_RESULT Retval = m_DataCtrl.RequestPositionDataErrorReset(Axis);
            if (BuiltInMonitorCabIF.ERROR_RESULT.SUCCESS != Retval)
            {
                DispErrorMessage(Retval);

                // On ERROR, DispErrorMessage has already disabled the form and the dialog closes
                // with monitoring still paused. FormClosing then sets the closing flag and joins
                // the thread.
                if (BuiltInMonitorCabIF.ERROR_RESULT.ERROR == Retval) // I/Fデータ読込書込みエラー
                {
                    Close();
                    return;
                }

                // On a non-fatal failure such as TIME_OUT, monitoring resumes and the button is
                // enabled again so the request can be retried.
                m_MonitorThreadEnabled = true;
                m_buttonAxisErrWanReset.Enabled = true;
                return;
            }

            MessageBox.Show(
                string.Format(LoadString(GXW3StringID.IDS_TH_COMP_RESET_NOTICE_AXIS),((int)m_comboAxisTarget.SelectedValue + 1)), m_msgTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // 操作軸監視
            if (false == UpdateMonitorPositioningList())
            {
                return;
            }

            // The refresh above has just recomputed the button state. If the reset cleared the
            // condition, the button is now disabled, so focus is moved to the combo instead of
            // staying on a disabled control.
            if (!m_buttonAxisErrWanReset.Enabled)
            {
                m_comboAxisTarget.Focus();
            }

            // Resumes the periodic update only after the immediate refresh.
            m_MonitorThreadEnabled = true;
        }

	    /// <summary>
	    /// 原点復帰完了要求ボタン押したときの処理
	    /// </summary>
        private void m_buttonAxisOriginOffRequest_Click(object sender, EventArgs e)
        {
            // Same flow as the error-reset handler: pause, confirm with No as default, request,
            // report, refresh, resume.
            int Axis = (int)m_comboAxisTarget.SelectedValue;

            m_MonitorThreadEnabled = false;
            DialogResult Result = MessageBox.Show(
                string.Format(LoadString(GXW3StringID.IDS_TH_AXIS_OFF_MESSAGE),((int)m_comboAxisTarget.SelectedValue + 1)), m_msgTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (DialogResult.No == Result)
            {
                m_MonitorThreadEnabled = true;
                return;
            }

            // The origin-off request goes for the axis captured above.
            BuiltInMonitorCabIF.ERROR_RESULT Retval = m_DataCtrl.RequestPositionDataReturnOrigin(Axis);
            if (BuiltInMonitorCabIF.ERROR_RESULT.SUCCESS != Retval)
            {
                DispErrorMessage(Retval);

                if (BuiltInMonitorCabIF.ERROR_RESULT.ERROR == Retval) // I/Fデータ読込書込みエラー
                {
                    Close();
                    return;
                }

                // On a non-fatal failure monitoring resumes. This button's enabled state is not
                // touched here, unlike the error-reset button.
                m_MonitorThreadEnabled = true;
                return;
            }

            MessageBox.Show(
                string.Format(LoadString(GXW3StringID.IDS_TH_COMP_OFF_REQ_NOTICE_AXIS),((int)m_comboAxisTarget.SelectedValue + 1)), m_msgTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // 操作軸監視
            if (false == UpdateMonitorPositioningList())
            {
                return;
            }

            // Resumes monitoring after the refresh has shown the axis state following the request.
            m_MonitorThreadEnabled = true;
        }

	    /// <summary>
	    /// カウンタ対象選択変更
	    /// </summary>
        private void m_comboCounterTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool Status = false;

            /* コントロール初期化中 */
            if (!m_InitFlag)
            {
                return;
            }

            // Same rule as SetCounterErrorResetButtonEnable, applied at once for the channel just
            // picked.
            switch ((int)m_comboCounterTarget.SelectedValue)
            {
                case 0:
                    if (m_DataCtrl.IsCounterErrWarning((int)0))
                    {
                        Status = true;
                    }
                    break;

                case 1:
                    if (m_DataCtrl.IsCounterErrWarning((int)1))
                    {
                        Status = true;
                    }
                    break;

                default:
                    break;
            }

            m_buttonCounterErrWanReset.Enabled = Status;
        }

	    /// <summary>
	    /// 高速カウンタ用リセット完了通知処理
	    /// </summary>
        private void m_buttonCounterErrWanReset_Click(Object sender, EventArgs e)
        {
            // The channel is read from the combo each time it is needed, and the combo cannot
            // change while the modal boxes are open.
            m_MonitorThreadEnabled = false;
            DialogResult Result = MessageBox.Show(
                string.Format(LoadString(GXW3StringID.IDS_TH_COUNT_ERR_WAR_MESSAGE),((int)m_comboCounterTarget.SelectedValue + 1)), m_msgTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (DialogResult.No == Result)
            {
                m_MonitorThreadEnabled = true;
                return;
            }

            // SelectedValue is the bound channel index, 0 or 1, unboxed to int.
            BuiltInMonitorCabIF.ERROR_RESULT Retval = m_DataCtrl.RequestHSCounterErrorReset((int)(m_comboCounterTarget.SelectedValue));
            if (BuiltInMonitorCabIF.ERROR_RESULT.SUCCESS != Retval)
            {
                DispErrorMessage(Retval);

                if (BuiltInMonitorCabIF.ERROR_RESULT.ERROR == Retval) // I/Fデータ読込書込みエラー
                {
                    // On ERROR the form is already disabled by DispErrorMessage, and closing ends
                    // the monitor thread.
                    Close();
                    return;
                }

                // On TIME_OUT or another non-fatal result the dialog stays open and monitoring
                // resumes.
                m_MonitorThreadEnabled = true;

                return;
            }

            MessageBox.Show(
                string.Format(LoadString(GXW3StringID.IDS_TH_COMP_RESET_NOTICE_COUNTER),((int)m_comboCounterTarget.SelectedValue + 1)), m_msgTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            //操作カウンタ比較一致監視
            if (false == UpdateMonitorHSCounterList())
            {
                return;
            }

            // Resumes monitoring once the counter grid has been refreshed after the reset.
            m_MonitorThreadEnabled = true;
        }

	    /// <summary>
	    /// カウンタ値プリセット
	    /// </summary>
        private void m_buttonCounterPresetReflected_Click(object sender, EventArgs e)
        {
            // Receives the parsed preset when PresetValueCheck succeeds and stays 0 otherwise.
            int ivalue = 0;
            m_MonitorThreadEnabled = false;
            // The text is validated before the confirmation box. An empty, unparsable or
            // out-of-range text shows its own message, and monitoring resumes without any request.
            if (!PresetValueCheck(this.m_textCounterValuePreset.Text, ref ivalue))
            {
                m_MonitorThreadEnabled = true;  
                return;
            }

            DialogResult Result = MessageBox.Show(
                string.Format(LoadString(GXW3StringID.IDS_TH_PRESET_VAL_REF_MESSAGE),((int)m_comboCounterTarget.SelectedValue + 1)), 
                m_msgTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (DialogResult.No == Result)
            {
                m_MonitorThreadEnabled = true;
                return;
            }

            // Sends the parsed 32-bit value for the selected channel.
            BuiltInMonitorCabIF.ERROR_RESULT Retval = m_DataCtrl.RequestHSCounterPreset((int)(m_comboCounterTarget.SelectedValue), ivalue);
            if (BuiltInMonitorCabIF.ERROR_RESULT.SUCCESS != Retval)
            {
                DispErrorMessage(Retval);

                if (BuiltInMonitorCabIF.ERROR_RESULT.ERROR == Retval) // I/Fデータ読込書込みエラー
                {
                    Close();
                    return;
                }

                m_MonitorThreadEnabled = true;

                return;
            }

            MessageBox.Show(
                string.Format(LoadString(GXW3StringID.IDS_TH_COMP_PRESET_VAL_REF),((int)m_comboCounterTarget.SelectedValue + 1)), m_msgTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            //カウンタ比較監視
            if (false == UpdateMonitorHSCounterList())
            {
                // A false result means the counter read failed and the form is already closing, so
                // monitoring is left paused.
                return;
            }

            m_MonitorThreadEnabled = true;
        }

	    /// <summary>
	    /// セルに入った時のツールチップ表示
	    /// </summary>
        private void grid_MouseEnterCell(object sender, C1FlexGrid.RowColEventArgs e)
        {
            // Shared by all four grids through the designer wiring. Cells trim long text with an
            // ellipsis, and this tooltip shows the full cell text.
            C1FlexGrid.C1FlexGrid ii = sender as C1FlexGrid.C1FlexGrid;
            string TipString = "";

            // An empty cell gives an empty tooltip instead of a null dereference.
            if (ii[e.Row, e.Col] != null)
            {
                TipString = ii[e.Row, e.Col].ToString();
            }

            m_toolTip.SetToolTip(ii, TipString);
        }

	    /// <summary>
	    /// セルから出た時のツールチップ消去
	    /// </summary>
        private void grid_MouseLeaveCell(object sender, C1FlexGrid.RowColEventArgs e)
        {
            C1FlexGrid.C1FlexGrid ii = sender as C1FlexGrid.C1FlexGrid;

            // Clears the grid's tooltip when the pointer leaves a cell, so it does not linger over
            // the next cell.
            m_toolTip.SetToolTip(ii, "");
        }

	    /// <summary>
	    /// 閉じるボタン
	    /// </summary>
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, which stops the monitor thread. The designer also makes
            // this the form's CancelButton, so Esc triggers it too.
            Close();
        }

        /// <summary>
        /// カウンタ値プリセット対象入力
        /// </summary>
        private void m_textCounterValuePreset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 一文字のみの処理
            // マイナス値は入る
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == '-' || e.KeyChar == (char)Keys.Back)
            {
                // Digits, minus and backspace reach the text box. The filter checks one key at a
                // time, so text such as "1-2" can still be typed; PresetValueCheck rejects it
                // because it does not parse.
                e.Handled = false;
            }
            else
            {
                // Marking the key handled discards it, so letters and spaces never reach the text.
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// 軸リセット完了通知ボタンの活性、不活性の制御
        /// </summary>
        private void SetPosErrorResetButtonEnable(int axis)
        {
            // Disabled when the axis has neither error nor warning, enabled otherwise. This runs
            // on every positioning refresh for the axis in the combo.
            if (!m_DataCtrl.IsPosErrWarning(axis))
            {
                m_buttonAxisErrWanReset.Enabled = false;
            }
            else
            {
                m_buttonAxisErrWanReset.Enabled = true;
            }
        }

	    /// <summary>
	    /// 高速カウンタエラーリセット完了通知ボタンの活性、不活性の制御
	    /// </summary>
        /// <param name="ch"></param>
        private void SetCounterErrorResetButtonEnable(int ch)
        {
            // Channel counterpart: the reset button follows IsCounterErrWarning for the channel in
            // the combo.
            if (!m_DataCtrl.IsCounterErrWarning(ch))
            {
                m_buttonCounterErrWanReset.Enabled = false;
            }
            else
            {
                m_buttonCounterErrWanReset.Enabled = true;
            }
        }

        #region グリッド初期化
	    /// <summary>
	    /// 入力監視グリッドの初期化
	    /// </summary>
        private void InitGridInMonitor()
        {
            #region 色定義
            // Styles are registered by name because WriteGridDataBackColor and
            // WriteValueDataBackColor look them up by these exact names. The public Dispose
            // removes them again.
            CellStyle ColTitleCellStyle = this.m_gridInputMonitor.Styles.Add("ColTitleStyle");
            ColTitleCellStyle.TextAlign = TextAlignEnum.CenterCenter;
            ColTitleCellStyle.BackColor = CELL_DEFAULT_FIXD_BACKCOLOR;
            ColTitleCellStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            ColTitleCellStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle RowTitleCellStyle = this.m_gridInputMonitor.Styles.Add("RowTitleStyle");
            RowTitleCellStyle.TextAlign = TextAlignEnum.LeftCenter;
            RowTitleCellStyle.BackColor = CELL_DEFAULT_FIXD_BACKCOLOR;
            RowTitleCellStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            RowTitleCellStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle DataItemNormalLineStyle = this.m_gridInputMonitor.Styles.Add("DataItemNormalLineStyle");
            DataItemNormalLineStyle.TextAlign = TextAlignEnum.CenterCenter;
            DataItemNormalLineStyle.BackColor = CELL_NORMAL_BACKCOLOR;
            DataItemNormalLineStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            DataItemNormalLineStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle DataItemAlternateLineStyle = this.m_gridInputMonitor.Styles.Add("DataItemAlternateLineStyle");
            DataItemAlternateLineStyle.TextAlign = TextAlignEnum.CenterCenter;
            DataItemAlternateLineStyle.BackColor = CELL_ALTERNATE_BACKCOLOR;
            DataItemAlternateLineStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            DataItemAlternateLineStyle.Trimming = StringTrimming.EllipsisCharacter;
            #endregion


            #region 入力機能選択テーブルの取得
            // 入力テーブルの取得
            int[] lInFuncSelect = m_DataCtrl.GetIOMonitorInItemNameList();
            // Each input row gets its name from its own row table and its function-select value,
            // so the row count equals the length of this list.
            GXW3StringID[] InputItemNameID = SetIOMonitorInItemNameList(lInFuncSelect);
            #endregion

            // グリッドの列数を指定
            m_gridInputMonitor.Cols.Count = InputMonitorRowTitleID.Length;  // モニタ項目、実行値モニタ監視、 詳細設定
            // One fixed column holds the row titles. Column 1 is the live value and column 2 the
            // detail setting.
            m_gridInputMonitor.Cols.Fixed = 1;
            // One header row plus one row per input. For example, 16 inputs give 17 rows.
            m_gridInputMonitor.Rows.Count = InputItemNameID.Length + 1; // タイトルと項目名
            m_gridInputMonitor.Rows.Fixed = 1;

            #region ヘッダ色の作成
            CellRange Range;
            // Header row, all columns.
            Range = m_gridInputMonitor.GetCellRange(0, 0, 0, m_gridInputMonitor.Cols.Count - 1);
            Range.Style = m_gridInputMonitor.Styles["ColTitleStyle"];

            // Row-title column, data rows only.
            Range = m_gridInputMonitor.GetCellRange(m_gridInputMonitor.Rows.Fixed, 0, m_gridInputMonitor.Rows.Count - 1, 0);
            Range.Style = m_gridInputMonitor.Styles["RowTitleStyle"];
            #endregion

            #region 幅をリサイズする
            // Stripes the data cells before any cell-specific style is set.
            WriteGridDataBackColor(m_gridInputMonitor);

            for (int i = 0; i < m_gridInputMonitor.Cols.Count; i++)
            {
                // GRID_WIDE_IO_INPUT must have an entry for every column set above.
                m_gridInputMonitor.Cols[i].Width = GRID_WIDE_IO_INPUT[i];
            }

            for (int k = 0; k < m_gridInputMonitor.Rows.Count; k++)
            {
                m_gridInputMonitor.Rows[k].Height = DZ_MONITOR_IO_HEIGHT;
            }
            #endregion

            #region 入力監視タイトル名称(１行目)
            for (int i = 0; i < InputMonitorRowTitleID.Length; i++)
            {
                string ItemNameTitle = LoadString(InputMonitorRowTitleID[i]);
                m_gridInputMonitor[0, i] = ItemNameTitle;
            }
            #endregion

            #region １列目：行名称
            for (int i = 0; i < (m_gridInputMonitor.Rows.Count - m_gridInputMonitor.Rows.Fixed); i++)
            {
                // Connector names are consecutive hex numbers from StartIO. For example, StartIO
                // 0x20 gives "20" for the first row and "21" for the second.
                string lConnectorName = GetIOString(m_DataCtrl.StartIO + i);
                string ItemNameString = LoadString(InputItemNameID[i]);
                
                // The row title combines the connector name and the item name through a localized
                // format. The tooltip handler shows it in full when the cell trims it.
                String ToolTip = String.Format(LoadString( GXW3StringID.IDS_TH_CONNECTOR_NAMETOOLTIP ), lConnectorName, ItemNameString);
                
                m_gridInputMonitor[(i + m_gridInputMonitor.Rows.Fixed), 0] = ToolTip;
            }
            #endregion

            #region ３列目：詳細設定
            // The detail-setting list must have at least one entry per data row, since column 2 is
            // filled row by row from it.
            int[] lInSetData = m_DataCtrl.GetIOMonitorInDetailSettingList();
            GXW3StringID[] InSetData = SetIOMonitorInDetailSettingList(lInSetData);
            for (int i = 0; i < (m_gridInputMonitor.Rows.Count - m_gridInputMonitor.Rows.Fixed); i++)
            {
                string ItemNameString = LoadString(InSetData[i]);

                m_gridInputMonitor[(i + m_gridInputMonitor.Rows.Fixed), 2] = ItemNameString;
            }
            #endregion

            for (int i = 0; i < m_gridInputMonitor.Rows.Count; i++)
            {
                // The grids are display-only, so no row accepts edits.
                m_gridInputMonitor.Rows[i].AllowEditing = false;
            }

            // その他
            m_gridInputMonitor.ExtendLastCol = true;
            // Whole-row selection with highlighting off keeps the cell colors visible, and sorting
            // is turned off so data rows stay aligned with the row indexes the update code writes.
            m_gridInputMonitor.SelectionMode = SelectionModeEnum.Row;
            m_gridInputMonitor.ShowSortPosition = ShowSortPositionEnum.None;
            m_gridInputMonitor.HighLight = HighLightEnum.Never;
            m_gridInputMonitor.AllowSorting = AllowSortingEnum.None;
        }
	    /// <summary>
	    /// 出力監視グリッドの初期化
	    /// </summary>
        private void InitGridOutMonitor()
        {
            #region 色定義
            CellStyle ColTitleCellStyle = this.m_gridOutputMonitor.Styles.Add("ColTitleStyle");
            ColTitleCellStyle.TextAlign = TextAlignEnum.CenterCenter;
            ColTitleCellStyle.BackColor = CELL_DEFAULT_FIXD_BACKCOLOR;
            ColTitleCellStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            ColTitleCellStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle RowTitleCellStyle = this.m_gridOutputMonitor.Styles.Add("RowTitleStyle");
            RowTitleCellStyle.TextAlign = TextAlignEnum.LeftCenter;
            RowTitleCellStyle.BackColor = CELL_DEFAULT_FIXD_BACKCOLOR;
            RowTitleCellStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            RowTitleCellStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle DataItemNormalLineStyle = this.m_gridOutputMonitor.Styles.Add("DataItemNormalLineStyle");
            DataItemNormalLineStyle.TextAlign = TextAlignEnum.CenterCenter;
            DataItemNormalLineStyle.BackColor = CELL_NORMAL_BACKCOLOR;
            DataItemNormalLineStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            DataItemNormalLineStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle DataItemAlternateLineStyle = this.m_gridOutputMonitor.Styles.Add("DataItemAlternateLineStyle");
            DataItemAlternateLineStyle.TextAlign = TextAlignEnum.CenterCenter;
            DataItemAlternateLineStyle.BackColor = CELL_ALTERNATE_BACKCOLOR;
            DataItemAlternateLineStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            DataItemAlternateLineStyle.Trimming = StringTrimming.EllipsisCharacter;

            // Grey style for output rows whose function select is not 0. Those rows show no ON/OFF
            // value.
            CellStyle NonDataItemStyle = this.m_gridOutputMonitor.Styles.Add("NonDataItemStyle");
            NonDataItemStyle.TextAlign = TextAlignEnum.CenterCenter;
            NonDataItemStyle.BackColor = CELL_NODATA_BACKCOLOR;
            NonDataItemStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            NonDataItemStyle.Trimming = StringTrimming.EllipsisCharacter;
            #endregion

            #region 出力機能選択テーブルの取得
            // 出力テーブルの取得
            int[] lOutFuncSelect = m_DataCtrl.GetIOMonitorOutItemNameList();
            // Output rows are named from m_IOMonitorOutSignalFunction[row][value].
            GXW3StringID[] OutputItemNameID = SetIOMonitorOutItemNameList(lOutFuncSelect);
            #endregion

            // グリッドの列数を指定
            m_gridOutputMonitor.Cols.Count = OutputMonitorRowTitleID.Length;
            m_gridOutputMonitor.Cols.Fixed = 1;
            // One header row plus one row per output.
            m_gridOutputMonitor.Rows.Count = OutputItemNameID.Length + 1;
            m_gridOutputMonitor.Rows.Fixed = 1;

            #region ヘッダ色の作成
            CellRange Range;
            Range = m_gridOutputMonitor.GetCellRange(0, 0, 0, m_gridOutputMonitor.Cols.Count - 1);
            Range.Style = m_gridOutputMonitor.Styles["ColTitleStyle"];

            Range = m_gridOutputMonitor.GetCellRange(m_gridOutputMonitor.Rows.Fixed, 0, m_gridOutputMonitor.Rows.Count - 1, 0);
            Range.Style = m_gridOutputMonitor.Styles["RowTitleStyle"];
            #endregion

            #region 幅をリサイズする
            WriteGridDataBackColor(m_gridOutputMonitor);

            for (int i = 0; i < m_gridOutputMonitor.Cols.Count; i++)
            {
                m_gridOutputMonitor.Cols[i].Width = GRID_WIDE_IO_OUTPUT[i];
            }

            for (int k = 0; k < m_gridOutputMonitor.Rows.Count; k++)
            {
                m_gridOutputMonitor.Rows[k].Height = DZ_MONITOR_IO_HEIGHT;
            }
            #endregion

            #region 出力監視タイトル名称(１行目)
            for (int i = 0; i < OutputMonitorRowTitleID.Length; i++)
            {
                string ItemNameTitle = LoadString(OutputMonitorRowTitleID[i]);
                m_gridOutputMonitor[0, i] = ItemNameTitle;
            }
            #endregion

            #region １列目：行名称
            for (int i = 0; i < (m_gridOutputMonitor.Rows.Count - m_gridOutputMonitor.Rows.Fixed); i++)
            {
                string lConnectorName = GetIOString(m_DataCtrl.StartIO + i);
                string ItemNameString = LoadString(OutputItemNameID[i]);

                String ToolTip = String.Format(LoadString( GXW3StringID.IDS_TH_OUT_CONNECTOR_NAMETOOLTIP ), lConnectorName, ItemNameString);
                
                m_gridOutputMonitor[(i + m_gridOutputMonitor.Rows.Fixed), 0] = ToolTip;
            }
            #endregion

            #region False部分は背景色をグレーにする
            // Column 1 is greyed for rows whose function select is non-zero. UpdateMonitorIOList
            // writes the IDS_TH_NORMAL text in those cells instead of ON/OFF.
            int[] dwOutSelect = m_DataCtrl.GetIOMonitorOutItemNameList();
            for (int i = 0; i < (m_gridOutputMonitor.Rows.Count - m_gridOutputMonitor.Rows.Fixed); i++)
            {
                if (dwOutSelect[i] != 0)
                {
                    Range = m_gridOutputMonitor.GetCellRange((i + m_gridOutputMonitor.Rows.Fixed), 1);
                    Range.Style = m_gridOutputMonitor.Styles["NonDataItemStyle"];
                }
            }
            #endregion

            #region 出力監視タイトル名称(再設定)
            for (int i = 0; i < OutputMonitorRowTitleID.Length; i++)
            {
                string ItemNameTitle = LoadString(OutputMonitorRowTitleID[i]);
                m_gridOutputMonitor[0, i] = ItemNameTitle;
            }
            #endregion

            #region ３列目：エラー発生時出力状態
            // Column 2 shows each output's error-time mode: 0 cleared, 1 held, anything else out
            // of range.
            int[] iOutErrorOutputMode = m_DataCtrl.GetIOMonitorOutErrorModeList();
            GXW3StringID[] OutErrorOutputMode = SetIOMonitorOutErrorModeList(iOutErrorOutputMode);
            for (int i = 0; i < (m_gridOutputMonitor.Rows.Count - m_gridOutputMonitor.Rows.Fixed); i++)
            {
                string ItemNameString = LoadString(OutErrorOutputMode[i]);

                m_gridOutputMonitor[(i + m_gridOutputMonitor.Rows.Fixed), 2] = ItemNameString;
            }
            #endregion

            for (int i = 0; i < m_gridOutputMonitor.Rows.Count; i++)
            {
                // Display-only, like the input grid.
                m_gridOutputMonitor.Rows[i].AllowEditing = false;
            }

            // その他
            m_gridOutputMonitor.ExtendLastCol = true;
            m_gridOutputMonitor.SelectionMode = SelectionModeEnum.Row;
            m_gridOutputMonitor.ShowSortPosition = ShowSortPositionEnum.None;
            m_gridOutputMonitor.HighLight = HighLightEnum.Never;
            m_gridOutputMonitor.AllowSorting = AllowSortingEnum.None;
        }

	    /// <summary>
	    /// 操作軸監視グリッドを初期化する
	    /// </summary>
	    /// <param name="status"></param>
        private void InitGridAxis(int status)
        {
            #region 色定義
            CellStyle ColTitleCellStyle = this.m_gridAxis.Styles.Add("ColTitleStyle");
            ColTitleCellStyle.TextAlign = TextAlignEnum.CenterCenter;
            ColTitleCellStyle.BackColor = CELL_DEFAULT_FIXD_BACKCOLOR;
            ColTitleCellStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            ColTitleCellStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle RowTitleCellStyle = this.m_gridAxis.Styles.Add("RowTitleStyle");
            RowTitleCellStyle.TextAlign = TextAlignEnum.LeftCenter;
            RowTitleCellStyle.BackColor = CELL_DEFAULT_FIXD_BACKCOLOR;
            RowTitleCellStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            RowTitleCellStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle DataItemNormalLineStyle = this.m_gridAxis.Styles.Add("DataItemNormalLineStyle");
            DataItemNormalLineStyle.TextAlign = TextAlignEnum.CenterCenter;
            DataItemNormalLineStyle.BackColor = CELL_NORMAL_BACKCOLOR;
            DataItemNormalLineStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            DataItemNormalLineStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle DataItemAlternateLineStyle = this.m_gridAxis.Styles.Add("DataItemAlternateLineStyle");
            DataItemAlternateLineStyle.TextAlign = TextAlignEnum.CenterCenter;
            DataItemAlternateLineStyle.BackColor = CELL_ALTERNATE_BACKCOLOR;
            DataItemAlternateLineStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            DataItemAlternateLineStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle NonDataItemStyle = this.m_gridAxis.Styles.Add("NonDataItemStyle");
            NonDataItemStyle.TextAlign = TextAlignEnum.CenterCenter;
            NonDataItemStyle.BackColor = CELL_NODATA_BACKCOLOR;
            NonDataItemStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            NonDataItemStyle.Trimming = StringTrimming.EllipsisCharacter;

            // Same colors as NonDataItemStyle. It is applied to whole columns of axes that are not
            // selected.
            CellStyle DisableDataItemStyle = this.m_gridAxis.Styles.Add("DisableDataItemStyle");
            DisableDataItemStyle.TextAlign = TextAlignEnum.CenterCenter;
            DisableDataItemStyle.BackColor = CELL_NODATA_BACKCOLOR;
            DisableDataItemStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            DisableDataItemStyle.Trimming = StringTrimming.EllipsisCharacter;

            // Yellow style that SetMonitorPositionList puts on a non-zero warning cell.
            CellStyle BackColorWarning = this.m_gridAxis.Styles.Add("BackColorWarning");
            BackColorWarning.TextAlign = TextAlignEnum.CenterCenter;
            BackColorWarning.BackColor = CELL_WARNING_BACKCOLOR;                               //!< 警報色状態パターン
            BackColorWarning.ForeColor = CELL_DEFAULT_FORECOLOR;
            BackColorWarning.Trimming = StringTrimming.EllipsisCharacter;

            // Red style that SetMonitorPositionList puts on a non-zero error cell.
            CellStyle BackColorError = this.m_gridAxis.Styles.Add("BackColorError");
            BackColorError.TextAlign = TextAlignEnum.CenterCenter;
            BackColorError.BackColor = CELL_ERROR_BACKCOLOR;                                   //!< 故障色状態パターン
            BackColorError.ForeColor = CELL_DEFAULT_FORECOLOR;
            BackColorError.Trimming = StringTrimming.EllipsisCharacter;
            #endregion

            // グリッドの列数を指定
            m_gridAxis.Cols.Count = this.AxisTargetNameID.Length + 1; // モニタ項目、軸１、軸２
            // Column 0 is the title column; columns 1 and 2 are the axes in AxisTargetNameID
            // order.
            m_gridAxis.Cols.Fixed = 1;
            // Six item rows plus the header give 7 rows.
            m_gridAxis.Rows.Count = AxisItemNameID.Length + 1; // タイトルと項目名
            m_gridAxis.Rows.Fixed = 1;

            #region ヘッダ色の作成
            CellRange Range;
            Range = m_gridAxis.GetCellRange(0, 0, 0, m_gridAxis.Cols.Count - 1);
            Range.Style = m_gridAxis.Styles["ColTitleStyle"];

            Range = m_gridAxis.GetCellRange(m_gridAxis.Rows.Fixed, 0, m_gridAxis.Rows.Count - 1, 0);
            Range.Style = m_gridAxis.Styles["RowTitleStyle"];
            #endregion

            #region ステータスによっては色を変更
            // The stripes are applied first, and the disabled style below overrides them for
            // unselected axis columns.
            WriteGridDataBackColor(m_gridAxis);
            // ステータスが選択されていない軸は選択不可
            for (int i = 0; i < (m_gridAxis.Cols.Count - m_gridAxis.Rows.Fixed); i++)
            {
                // Runs for i = 0 and 1 (three columns minus one). For example, with status 1, i =
                // 1 tests 1 & 2 = 0, so column 2 is greyed from the first data row to the last.
                if ((status & (1 << i)) == 0)
                {
                    Range = m_gridAxis.GetCellRange(m_gridAxis.Rows.Fixed, (i + m_gridAxis.Cols.Fixed), m_gridAxis.Rows.Count - 1, (i + m_gridAxis.Cols.Fixed));
                    Range.Style = m_gridAxis.Styles["DisableDataItemStyle"];
                }
            }
            #endregion

            #region 幅をリサイズする
            for (int i = 0; i < m_gridAxis.Cols.Count; i++)
            {
                // GRID_WIDE_AXIS needs an entry for each of the three columns.
                m_gridAxis.Cols[i].Width = GRID_WIDE_AXIS[i];
            }

            for (int k = 0; k < m_gridAxis.Rows.Count; k++)
            {
                m_gridAxis.Rows[k].Height = DZ_MONITOR_IO_HEIGHT;
            }
            #endregion

            #region　タイトル名称設定
            for (int i = 0; i < m_gridAxis.Cols.Count; i++)
            {
                // AxisTitleNameID needs an entry for every column.
                m_gridAxis[0, i] = LoadString(AxisTitleNameID[i]);
            }
            #endregion

            #region　行名称設定
            // Rows.Count - 1 equals the number of item names because there is exactly one fixed
            // row.
            for (int i = 0; i < m_gridAxis.Rows.Count - 1; i++)
            {
                m_gridAxis[i + m_gridAxis.Rows.Fixed, 0] = LoadString(AxisItemNameID[i]);
            }
            #endregion

            #region　書式設定
            for (int i = 0; i < m_gridAxis.Rows.Count; i++)
            {
                m_gridAxis.Rows[i].AllowEditing = false;
            }
            m_gridAxis.ExtendLastCol = true;
            m_gridAxis.SelectionMode = SelectionModeEnum.Row;
            m_gridAxis.ShowSortPosition = ShowSortPositionEnum.None;
            m_gridAxis.HighLight = HighLightEnum.Never;
            m_gridAxis.AllowSorting = AllowSortingEnum.None;
            #endregion
        }

	    /// <summary>
	    /// 操作カウンタ比較一致監視
	    /// </summary>
	    /// <param name="status"></param>
        private void InitGridCounter(int status)
        {
            #region 色定義
            CellStyle ColTitleCellStyle = this.m_gridCounter.Styles.Add("ColTitleStyle");
            ColTitleCellStyle.TextAlign = TextAlignEnum.CenterCenter;
            ColTitleCellStyle.BackColor = CELL_DEFAULT_FIXD_BACKCOLOR;
            ColTitleCellStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            ColTitleCellStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle RowTitleCellStyle = this.m_gridCounter.Styles.Add("RowTitleStyle");
            RowTitleCellStyle.TextAlign = TextAlignEnum.LeftCenter;
            RowTitleCellStyle.BackColor = CELL_DEFAULT_FIXD_BACKCOLOR;
            RowTitleCellStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            RowTitleCellStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle DataItemNormalLineStyle = this.m_gridCounter.Styles.Add("DataItemNormalLineStyle");
            DataItemNormalLineStyle.TextAlign = TextAlignEnum.CenterCenter;
            DataItemNormalLineStyle.BackColor = CELL_NORMAL_BACKCOLOR;
            DataItemNormalLineStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            DataItemNormalLineStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle DataItemAlternateLineStyle = this.m_gridCounter.Styles.Add("DataItemAlternateLineStyle");
            DataItemAlternateLineStyle.TextAlign = TextAlignEnum.CenterCenter;
            DataItemAlternateLineStyle.BackColor = CELL_ALTERNATE_BACKCOLOR;
            DataItemAlternateLineStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            DataItemAlternateLineStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle NonDataItemStyle = this.m_gridCounter.Styles.Add("NonDataItemStyle");
            NonDataItemStyle.TextAlign = TextAlignEnum.CenterCenter;
            NonDataItemStyle.BackColor = CELL_NODATA_BACKCOLOR;
            NonDataItemStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            NonDataItemStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle DisableDataItemStyle = this.m_gridCounter.Styles.Add("DisableDataItemStyle");
            DisableDataItemStyle.TextAlign = TextAlignEnum.CenterCenter;
            DisableDataItemStyle.BackColor = CELL_NODATA_BACKCOLOR;
            DisableDataItemStyle.ForeColor = CELL_DEFAULT_FORECOLOR;
            DisableDataItemStyle.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle BackColorWarning = this.m_gridCounter.Styles.Add("BackColorWarning");
            BackColorWarning.TextAlign = TextAlignEnum.CenterCenter;
            BackColorWarning.BackColor = CELL_WARNING_BACKCOLOR;                               //!< 警報色状態パターン
            BackColorWarning.ForeColor = CELL_DEFAULT_FORECOLOR;
            BackColorWarning.Trimming = StringTrimming.EllipsisCharacter;

            CellStyle BackColorError = this.m_gridCounter.Styles.Add("BackColorError");
            BackColorError.TextAlign = TextAlignEnum.CenterCenter;
            BackColorError.BackColor = CELL_ERROR_BACKCOLOR;                                   //!< 故障色状態パターン
            BackColorError.ForeColor = CELL_DEFAULT_FORECOLOR;
            BackColorError.Trimming = StringTrimming.EllipsisCharacter;
            #endregion

            // グリッドの列数を指定
            m_gridCounter.Cols.Count = this.HSCounterTargetNameID.Length + 1; // モニタ項目、CH１、CH２
            m_gridCounter.Cols.Fixed = 1;
            // Seventeen item rows plus the header give 18 rows. SetMonitorHSCounterList writes
            // data rows 0 to 16.
            m_gridCounter.Rows.Count = HSCounterItemNameID.Length + 1; // タイトルと項目名
            m_gridCounter.Rows.Fixed = 1;

            #region ヘッダ色の作成
            CellRange Range;
            Range = m_gridCounter.GetCellRange(0, 0, 0, m_gridCounter.Cols.Count - 1);
            Range.Style = m_gridCounter.Styles["ColTitleStyle"];

            Range = m_gridCounter.GetCellRange(m_gridCounter.Rows.Fixed, 0, m_gridCounter.Rows.Count - 1, 0);
            Range.Style = m_gridCounter.Styles["RowTitleStyle"];
            #endregion

            #region ステータスによっては色を変更
            // The disabled-column loop below takes its bound from m_gridAxis, which InitGridAxis
            // has already set to 3 columns and 1 fixed row, so it runs for channels 0 and 1.
            WriteGridDataBackColor(m_gridCounter);
            // ステータスが選択されていないチャンネルは選択不可
            for (int i = 0; i < (m_gridAxis.Cols.Count - m_gridAxis.Rows.Fixed); i++)
            {
                // Same bit test as for axes. With status 2, channel 0's column (grid column 1)
                // gets the disabled style.
                if ((status & (1 << i)) == 0)
                {
                    Range = m_gridCounter.GetCellRange(m_gridCounter.Rows.Fixed, (i + m_gridCounter.Cols.Fixed), m_gridCounter.Rows.Count - 1, (i + m_gridCounter.Cols.Fixed));
                    Range.Style = m_gridCounter.Styles["DisableDataItemStyle"];
                }
            }
            #endregion

            #region 幅のリサイズ
            for (int i = 0; i < m_gridCounter.Cols.Count; i++)
            {
                // GRID_WIDE_COUNTER needs an entry for each of the three columns.
                m_gridCounter.Cols[i].Width = GRID_WIDE_COUNTER[i];
            }

            for (int k = 0; k < m_gridCounter.Rows.Count; k++)
            {
                m_gridCounter.Rows[k].Height = DZ_MONITOR_IO_HEIGHT;
            }
            #endregion

            #region　タイトル名称設定
            for (int i = 0; i < m_gridCounter.Cols.Count; i++)
            {
                m_gridCounter[0, i] = LoadString(HSCounterTitleNameID[i]);
            }
            #endregion

            #region　行名称設定
            for (int i = 0; i < m_gridCounter.Rows.Count - 1; i++)
            {
                // HSCounterItemNameID supplies the 17 row titles.
                m_gridCounter[i + m_gridCounter.Rows.Fixed, 0] = LoadString(HSCounterItemNameID[i]);
            }
            #endregion

            #region　書式設定
            for (int i = 0; i < m_gridCounter.Rows.Count; i++)
            {
                m_gridCounter.Rows[i].AllowEditing = false;
            }
            m_gridCounter.ExtendLastCol = true;
            m_gridCounter.SelectionMode = SelectionModeEnum.Row;
            m_gridCounter.ShowSortPosition = ShowSortPositionEnum.None;
            m_gridCounter.HighLight = HighLightEnum.Never;
            m_gridCounter.AllowSorting = AllowSortingEnum.None;
            #endregion
        }
        #endregion

        #region 監視データセット
	    /// <summary>
	    /// 各軸の操作状態を取得し、該当するセル情報を更新する
	    /// </summary>
	    /// <param name="axis"></param>
	    /// <param name="lstValue"></param>
        private void SetMonitorPositionList(int axis, int[] lstValue)
        {
            // An unselected axis is skipped entirely, so its column keeps the disabled style from
            // InitGridAxis and stays blank.
            if (!CheckPosStatus(GetPosStatusNo(axis)))
            {
                return;
            }

            string sDispValue;
            // Row counts data rows 0 to 5. The grid cell is [Row + fixed rows, axis + fixed
            // columns], and lstValue needs at least six entries.
            int Row = 0;

            #region 内部位置監視
                // Data row 0 is the raw value followed by the pulse unit text, for example "1200 "
                // plus that unit.
                sDispValue = string.Format("{0} {1}", lstValue[Row], LoadString(GXW3StringID.IDS_TH_UNIT_PULSE));
                m_gridAxis[Row + m_gridAxis.Rows.Fixed, axis + m_gridAxis.Cols.Fixed] = sDispValue;
            ++Row;
            #endregion

            #region ハードウェア位置監視
                // Data row 1 is the value with the pulse-speed unit.
                sDispValue = string.Format("{0} {1}", lstValue[Row], LoadString(GXW3StringID.IDS_TH_UNIT_PULSE_SPEED));
                m_gridAxis[Row + m_gridAxis.Rows.Fixed, axis + m_gridAxis.Cols.Fixed] = sDispValue;
            ++Row;
            #endregion

            #region 軸動作状態
                // The +1 shift maps state n to table entry n + 1. -1 and 0xFFFF both become 0, the
                // in-error entry, through the short cast.
                short index = (short)(lstValue[Row] + 1);
                sDispValue = "";
                // An index at or past the 13 table entries leaves the cell empty.
                if (m_stAxisStatTable.Length > index)
                {
                    sDispValue = LoadString(m_stAxisStatTable[index].uiID);
                }
                m_gridAxis[Row + m_gridAxis.Rows.Fixed, axis + m_gridAxis.Cols.Fixed] = sDispValue;
            ++Row;
            #endregion

            #region 軸内部状態のビット値
                // Data row 3 is shown as a plain decimal number.
                sDispValue = lstValue[Row].ToString();
                m_gridAxis[Row + m_gridAxis.Rows.Fixed, axis + m_gridAxis.Cols.Fixed] = sDispValue;
            ++Row;
            #endregion

            #region 軸異常状態発生中情報
                // Data row 4, the error row that double-click reads. A non-zero code is shown as
                // four hex digits on red, for example 418 as "01A2"; zero shows IDS_TH_NORMAL and
                // puts the cell back to its stripe color.
                int lErrStatus = lstValue[Row];
                if (0 != lErrStatus)
                {
                    sDispValue = string.Format("{0:X4}", lErrStatus);
                    WriteValueDataBackColor(m_gridAxis, Row + m_gridAxis.Rows.Fixed, axis + m_gridAxis.Cols.Fixed, false, "BackColorError");
                }
                else
                {
                    sDispValue = LoadString(GXW3StringID.IDS_TH_NORMAL);
                    WriteValueDataBackColor(m_gridAxis, Row + m_gridAxis.Rows.Fixed, axis + m_gridAxis.Cols.Fixed, true);
                }
                m_gridAxis[Row + m_gridAxis.Rows.Fixed, axis + m_gridAxis.Cols.Fixed] = sDispValue;
            ++Row;
            #endregion

            #region 軸警報状態発生中情報
                // Data row 5, the warning row, uses the same rule with the yellow style.
                int lWarStatus = lstValue[Row];
                if (0 != lWarStatus)
                {
                    sDispValue = string.Format("{0:X4}", lWarStatus);
                    WriteValueDataBackColor(m_gridAxis, Row + m_gridAxis.Rows.Fixed, axis + m_gridAxis.Cols.Fixed, false, "BackColorWarning");
                }
                else
                {
                    sDispValue = LoadString(GXW3StringID.IDS_TH_NORMAL);
                    WriteValueDataBackColor(m_gridAxis, Row + m_gridAxis.Rows.Fixed, axis + m_gridAxis.Cols.Fixed, true);
                }
                m_gridAxis[Row + m_gridAxis.Rows.Fixed, axis + m_gridAxis.Cols.Fixed] = sDispValue;
            #endregion
        }
	    /// <summary>
	    /// 高速カウンタのチャンネル毎の監視情報でセル情報を更新する
	    /// </summary>
	    /// <param name="ch"></param>
	    /// <param name="lstValFlag"></param>
	    /// <param name="lstValue"></param>
        private void SetMonitorHSCounterList(int ch, bool[] lstValFlag, int[] lstValue)
        {
            // Placeholder text for any row that is not shown, and for the error and warning rows
            // when they are zero.
            string strNull = LoadString(GXW3StringID.IDS_TH_NORMAL);
            // Style for cells that have no value to show.
            string enStyle = "NonDataItemStyle";

            // An unselected channel is skipped, so its column keeps the disabled style.
            if (!CheckCounterStatus(GetCounterStatusNo(ch)))
            {
                return;
            }

            int Row = 0;
            bool Flag = false;
            string sDispValue;
            // 動作モードを実行値モニタへ表示する
            short index = (short)lstValue[Row];
            Flag = false;
            sDispValue = strNull;
            // Modes 0 to 5 show their table text on the stripe color. Any other mode shows the
            // placeholder on grey. For example, mode 2 shows IDS_TH_FREQ.
            if (m_stRunStatTable.Length > index)
            {
                Flag = true;
                sDispValue = LoadString(m_stRunStatTable[index].uiID);
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            ++Row;

            #region 第Ⅰ計数値
            Flag = false;
            sDispValue = strNull;
            // A value row is shown only if the mode is not UNUSED and its flag is set. With mode
            // 0, every value row shows the placeholder on grey whatever the flags say. Each row
            // uses the flag at its own Row index.
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                sDispValue = lstValue[Row].ToString();
            }

            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;

            #region 第Ⅱ計数値
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                sDispValue = lstValue[Row].ToString();
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;

            #region 第Ⅲ計数値
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                sDispValue = lstValue[Row].ToString();
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;

            #region 第Ⅳ計数値
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                sDispValue = lstValue[Row].ToString();
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;

            #region 擬似ストローブ時に取得したI,II計数値
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                sDispValue = lstValue[Row].ToString();
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;

            #region 擬似ストローブ時に取得したIIA,IIB計数値
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                sDispValue = lstValue[Row].ToString();
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;

            #region 比較1一致カウンタ設定
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                sDispValue = lstValue[Row].ToString();
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;

            #region 比較2一致カウンタ設定
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                sDispValue = lstValue[Row].ToString();
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;

            #region 比較3一致カウンタ設定
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                sDispValue = lstValue[Row].ToString();
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;
            
            #region カウンタ周波数取得
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                // Data row 10 adds the kHz unit text to the value.
                sDispValue = string.Format("{0} {1}", lstValue[Row], LoadString(GXW3StringID.IDS_TH_KHZ));
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;

            #region カウンタ周期取得
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                // Data row 11 adds the time-unit text to the value.
                sDispValue = string.Format("{0} {1}", lstValue[Row], LoadString(GXW3StringID.IDS_TH_ALU_TIME_UNIT));
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;
            #region カウンタ値プリセット済表示
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                // Data rows 12 to 14 add the IDS_TH_CASE_PRESET text to the value. lstValFlag is
                // read up to index 14, so it needs at least 15 entries.
                sDispValue = string.Format("{0} {1}", lstValue[Row], LoadString(GXW3StringID.IDS_TH_CASE_PRESET));
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;
            #region モジュール設定値（モジュール第Ⅰ設定）
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                sDispValue = string.Format("{0} {1}", lstValue[Row], LoadString(GXW3StringID.IDS_TH_CASE_PRESET));
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;
            #region モジュール設定値（モジュール第Ⅱ設定）
            Flag = false;
            sDispValue = strNull;
            if (IsDispMonitorListData(index, lstValFlag[Row]))
            {
                Flag = true;
                sDispValue = string.Format("{0} {1}", lstValue[Row], LoadString(GXW3StringID.IDS_TH_CASE_PRESET));
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, Flag, enStyle);
            #endregion
            ++Row;

            #region 異常状態
            // Data row 15 is the error row that double-click reads. A non-zero code shows as four
            // hex digits on red; zero shows the placeholder on the stripe color.
            int lErrStatus = lstValue[Row];
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;

            if (lErrStatus != 0)
            {
                sDispValue = string.Format("{0:X4}", lErrStatus);
                WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, false, "BackColorError");
            }
            else
            {
                sDispValue = strNull;
                WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, true);
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            #endregion
            ++Row;

            #region 警告状態
            // Data row 16 is the warning row, read at lstValue index 16, so lstValue needs at
            // least 17 entries. A non-zero code shows on yellow.
            int lWarStatus = lstValue[Row];
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;

            if (lWarStatus != 0)
            {
                sDispValue = string.Format("{0:X4}", lWarStatus);
                WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, false, "BackColorWarning");
            }
            else
            {
                sDispValue = strNull;
                WriteValueDataBackColor(m_gridCounter, Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed, true);
            }
            m_gridCounter[Row + m_gridCounter.Rows.Fixed, ch + m_gridCounter.Cols.Fixed] = sDispValue;
            #endregion
        }
        #endregion

        #region グリッド更新背景色
	    /// <summary>
	    /// データ部の背景色を行ごとに交互に設定する
	    /// </summary>
	    /// <param name="grid"></param>
        private void WriteGridDataBackColor(C1FlexGrid.C1FlexGrid grid)
        {
            #region 背景色を変更
            // Data rows take alternate styles by their offset from the first data row. With one
            // fixed row, grid row 1 is white (the Alternate style), row 2 light cyan (Normal), row
            // 3 white again.
            for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
            {
                // Only the data columns are styled, so the row-title column keeps RowTitleStyle.
                CellRange Range = grid.GetCellRange(i, grid.Cols.Fixed, i, grid.Cols.Count - 1);

                if (((i - grid.Rows.Fixed) % 2) == 0)
                {
                    Range.Style = grid.Styles["DataItemAlternateLineStyle"];
                }
                else
                {
                    Range.Style = grid.Styles["DataItemNormalLineStyle"];
                }
            }
            #endregion
        }

        /// <summary>
        /// 指定セルの背景色を設定する
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="enable"></param>
        /// <param name="style"></param>
        private void WriteValueDataBackColor(C1FlexGrid.C1FlexGrid grid, int row, int col, bool enable, string style = null)
        {
            // Sets the style of one cell.
            CellRange ValueRange = grid.GetCellRange(row, col);
            if (true == enable)
            {
                // The same parity rule as WriteGridDataBackColor, so a cell that was red or grey
                // returns to exactly its row's stripe color. With enable false, the named style is
                // used; every call in this class that passes false also names a style.
                if (((row - grid.Rows.Fixed) % 2) == 0)
                {
                    ValueRange.Style = grid.Styles["DataItemAlternateLineStyle"];
                }
                else
                {
                    ValueRange.Style = grid.Styles["DataItemNormalLineStyle"];
                }
            }
            else
            {
                ValueRange.Style = grid.Styles[style];
            }
        }
        #endregion

        #region 監視項目更新
	    /// <summary>
	    /// 入出力監視データ更新
	    /// </summary>
        /// <returns></returns>
        private bool UpdateMonitorIOList()
        {
            // One byte per input row, used as an index into m_IOMonitorMonitorValue: 0 shows ON
            // and 1 shows OFF.
            byte[] lValuesIn = m_DataCtrl.GetIOMonitorInDataList();
            for (int i = m_gridInputMonitor.Rows.Fixed; i < m_gridInputMonitor.Rows.Count; i++)
            {
                int idx = Convert.ToInt32(lValuesIn[i - m_gridInputMonitor.Rows.Fixed]);
                m_gridInputMonitor[i, 1] = LoadString(m_IOMonitorMonitorValue[idx]);
            }


            byte[] lValuesOut = m_DataCtrl.GetIOMonitorOutDataList();
            // The output function-select list is read again on every pass to decide which rows
            // show a live value.
            int[] lOutFuncSelect = m_DataCtrl.GetIOMonitorOutItemNameList();
            for (int i = m_gridOutputMonitor.Rows.Fixed; i < m_gridOutputMonitor.Rows.Count; i++)
            {
                // Only rows with function select 0 show ON/OFF. The others show IDS_TH_NORMAL in
                // the cell that InitGridOutMonitor greyed.
                if (lOutFuncSelect[i - m_gridOutputMonitor.Rows.Fixed] == 0)
                {
                    int idx = Convert.ToInt32((lValuesOut[i - m_gridOutputMonitor.Rows.Fixed]));
                    m_gridOutputMonitor[i, 1] = LoadString(m_IOMonitorMonitorValue[idx]);
                }
                else
                {
                    m_gridOutputMonitor[i, 1] = LoadString(GXW3StringID.IDS_TH_NORMAL);
                }
            }

            // Every path of this method returns true.
            return true;
        }

	    /// <summary>
	    /// 軸状態監視情報取得
	    /// </summary>
        /// <returns></returns>
        private bool UpdateMonitorPositioningList()
        {
            // The selection state is asked again on every pass. Both axes are handed over, and
            // SetMonitorPositionList drops the one whose bit is clear in m_PosStatus.
            if (0 != m_DataCtrl.IsFunctionSelectionState(MonitoringDataCtrl.FunctionSelectionStateMonitorType.POS)) // 操作軸監視
            {
                int[][] MonitorPosDatasList = m_DataCtrl.GetSystemMonitorPosData();

                SetMonitorPositionList(0, MonitorPosDatasList[0]);
                SetMonitorPositionList(1, MonitorPosDatasList[1]);
                // The reset button state follows the axis currently picked in the combo.
                SetPosErrorResetButtonEnable((int)m_comboAxisTarget.SelectedValue);
            }

            return true;
        }

	    /// <summary>
	    /// カウンタ状態監視情報取得
	    /// </summary>
        /// <returns></returns>
        private bool UpdateMonitorHSCounterList()
        {
            if (0 != m_DataCtrl.IsFunctionSelectionState(MonitoringDataCtrl.FunctionSelectionStateMonitorType.HS_COUNTER)) // 操作カウンタ比較一致監視
            {
                // A second device read used only for the counters. On failure it follows the same
                // abort path as OnTimerForMonitorData: message, abort flag, Close.
                if (false == m_DataCtrl.GetSystemMonitorHSCounterValue())
                {
                    DispErrorMessage(BuiltInMonitorCabIF.ERROR_RESULT.ERROR);
                    m_MonitorThreadAborting = true; // 強制終了中にする

                    Close();
                    // Returns false so the caller stops and, for the button handlers, leaves
                    // monitoring paused while the form closes.
                    return false;
                }

                bool[][] MonitorHSCounterBoolList = m_DataCtrl.GetSystemMonitorHSCounterDataFlag();
                int[][] MonitorHSCounterIntList = m_DataCtrl.GetSystemMonitorHSCounterData();
                // Index 0 and 1 are the two channels. The flag and value arrays of each channel
                // must match the row layout that SetMonitorHSCounterList writes.
                SetMonitorHSCounterList(0, MonitorHSCounterBoolList[0], MonitorHSCounterIntList[0]);
                SetMonitorHSCounterList(1, MonitorHSCounterBoolList[1], MonitorHSCounterIntList[1]);
                SetCounterErrorResetButtonEnable((int)m_comboCounterTarget.SelectedValue);
            }

            return true;
        }
	    /// <summary>
	    /// 各軸の状態を取得する
	    /// </summary>
	    /// <param name="axis"></param>
	    /// <returns></returns>
        private ENUM_POS_STATUS GetPosStatusNo(int axis)
        {
            // Index 1 maps to AXIS2; 0 and every other value map to AXIS1.
            ENUM_POS_STATUS posStatus = ENUM_POS_STATUS.AXIS1;

            switch (axis)
            {
                case 0:
                    posStatus = ENUM_POS_STATUS.AXIS1;
                    break;

                case 1:
                    posStatus = ENUM_POS_STATUS.AXIS2;
                    break;
            }

            return posStatus;
        }

	    /// <summary>
	    /// 高速カウンタ用ｃｈ毎の状態を取得する
	    /// </summary>
	    /// <param name="ch"></param>
	    /// <returns></returns>
        private ENUM_COUNTER_STATUS GetCounterStatusNo(int ch)
        {
            // Index 1 maps to CH2; 0 and every other value map to CH1.
            ENUM_COUNTER_STATUS counterStatus = ENUM_COUNTER_STATUS.CH1;

            switch (ch)
            {
                case 0:
                    counterStatus = ENUM_COUNTER_STATUS.CH1;
                    break;

                case 1:
                    counterStatus = ENUM_COUNTER_STATUS.CH2;
                    break;
            }

            return counterStatus;
        }
       
	    /// <summary>
	    /// 軸システム選択状態確認
	    /// </summary>
	    /// <param name="posStatus"></param>
	    /// <returns></returns>
        private bool CheckPosStatus(ENUM_POS_STATUS posStatus)
        {
            // Tests one axis bit against the mask read in Load. For example, with m_PosStatus = 2,
            // AXIS1 (1) gives 2 & 1 = 0, so false.
            if ((m_PosStatus & (int)posStatus) != 0)
            {
                return true;
            }

            return false;
        }

	    /// <summary>
	    /// 高速カウンタシステム選択状態確認
	    /// </summary>
	    /// <param name="counterStatus"></param>
	    /// <returns></returns>
        private bool CheckCounterStatus(ENUM_COUNTER_STATUS counterStatus)
        {
            // Same bit test for counter channels against m_CounterStatus.
            if ((m_CounterStatus & (int)counterStatus) != 0)
            {
                return true;
            }

            return false;
        }

	    /// <summary>
	    /// カウンタ監視表示判定
	    /// </summary>
	    /// <param name="iRunMode"></param>
	    /// <param name="bDispFlag"></param>
	    /// <returns></returns>
        private bool IsDispMonitorListData(int iRunMode, bool bDispFlag)
        {
            // A row is shown only when the channel mode is not UNUSED and the row's flag is true;
            // every other combination returns false.
            if ((int)DZ_MONITOR_HS_STAT.UNUSED != iRunMode)
            {
                if (true == bDispFlag)
                {
                    return true;
                }
            }

            return false;
        }

	    /// <summary>
	    /// カウンタ値プリセット値チェック
	    /// </summary>
	    /// <param name="sValue"></param>
	    /// <param name="iRetvalue"></param>
	    /// <returns></returns>
        private bool PresetValueCheck(String sValue, ref int  iRetvalue )
        {
            // The checks run in order: empty, not a number, out of range. Each failure shows its
            // own message and returns false, and iRetvalue is written only on success.
            long Value = 0;

            // カウンタ値プリセットに値無し
            if (String.IsNullOrEmpty(sValue))
            {
                MessageBox.Show( LoadString(GXW3StringID.IDS_TH_PRESET_VALUE_NULL),m_msgTitle 
                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // long.TryParse uses the default integer style, so an optional sign with surrounding
            // spaces is accepted but "1-2" or "12a" is not.
            if (!long.TryParse(sValue, out Value))
            {
                MessageBox.Show(LoadString(GXW3StringID.IDS_TH_PRESET_VALUE_CHECK),m_msgTitle
                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // For example, "-2147483649" parses as a long but is below the minimum and is
            // rejected.
            if(DZ_MONITOR_HS_PRESET_MIN > Value || Value > DZ_MONITOR_HS_PRESET_MAX)
            {
                MessageBox.Show(LoadString(GXW3StringID.IDS_TH_PRESET_VALUE_CHECK), m_msgTitle
                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }
            
            // The range check above guarantees the cast keeps the value.
            iRetvalue = (int)Value;

            return true;
        }

        #endregion

        #region 詳細設定等テーブルセットアップ
        /// <summary>
        /// 入力信号機能選択から項目名称を取得する
        /// </summary>
        /// <param name="lInFuncSelect"></param>
        /// <returns></returns>
        public GXW3StringID[] SetIOMonitorInItemNameList(int[] lInFuncSelect)
        {
            // The output has one name ID per entry of the input list.
            int g_MonitorInNameMax = lInFuncSelect.Length;
            GXW3StringID[] ItemNameID = new GXW3StringID[g_MonitorInNameMax];
            for (int i = 0; i < g_MonitorInNameMax; i++)
            {
                // Values 0 to 4 index the row's own table. For example, row 0 with value 1 gives
                // IDS_TH_FORWARD_POSITION_DIR, and -1 or 5 gives IDS_TH_NOT_USED.
                if ((lInFuncSelect[i] >= 0) && (lInFuncSelect[i] < DZ_MONITOR_IO_INSELFUNC_MAX))
                {
                    ItemNameID[i] = m_IOMonitorInSignalFunction[i][lInFuncSelect[i]];
                }
                else
                {
                    ItemNameID[i] = GXW3StringID.IDS_TH_NOT_USED;
                }
            }
            return ItemNameID;
        }

        /// <summary>
        /// 入力信号詳細設定から表示名称を取得する
        /// </summary>
        /// <param name="dwInSetData"></param>
        /// <returns></returns>
        public GXW3StringID[] SetIOMonitorInDetailSettingList(int[] dwInSetData)
        {
            // For example, value 3 gives IDS_TH_SETTING_04, while 14 or -1 gives IDS_TH_NORMAL.
            GXW3StringID[] retID = new GXW3StringID[dwInSetData.Length];
            for (int i = 0; i < dwInSetData.Length; i++)
            {
                if ((dwInSetData[i] >= 0) && (dwInSetData[i] < DZ_MONITOR_IO_IN_SETDATA_MAX))
                {
                    retID[i] = m_IOMonitorDetailSetting[dwInSetData[i]];
                }
                else
                {
                    retID[i] = GXW3StringID.IDS_TH_NORMAL;
                }
            }
            return retID; 
        }

        /// <summary>
        /// 出力信号機能選択から項目名称を取得する
        /// </summary>
        /// <param name="lOutFuncSelect"></param>
        /// <returns></returns>
        public GXW3StringID[] SetIOMonitorOutItemNameList(int[] lOutFuncSelect)
        {
            int g_MonitorOutNameMax = lOutFuncSelect.Length;
            GXW3StringID[] ItemNameID = new GXW3StringID[g_MonitorOutNameMax];
            for (int i = 0; i < g_MonitorOutNameMax; i++)
            {

                // For example, row 3 with value 4 gives IDS_TH_POSITIVE_WAVE; values outside 0 to
                // 4 give IDS_TH_NOT_USED.
                if ((lOutFuncSelect[i] >= 0) && (lOutFuncSelect[i] < DZ_MONITOR_IO_OUTSELFUNC_MAX))
                {
                    ItemNameID[i] = m_IOMonitorOutSignalFunction[i][lOutFuncSelect[i]];
                }
                else
                {
                    ItemNameID[i] = GXW3StringID.IDS_TH_NOT_USED;
                }
            }

            return ItemNameID;
        }

        /// <summary>
        /// 異常出力状態選択から表示名称を取得する
        /// </summary>
        /// <param name="lErrorOutputMode"></param>
        /// <returns></returns>
        public GXW3StringID[] SetIOMonitorOutErrorModeList(int[] lErrorOutputMode)
        {
            GXW3StringID[] retID = new GXW3StringID[lErrorOutputMode.Length];

            for (int i = 0; i < lErrorOutputMode.Length; i++)
            {
                // 0 gives the cleared text and 1 the held text; any other value gives
                // IDS_TH_OUTSIDE_OF_RANGE.
                if ((lErrorOutputMode[i] >= 0) && (lErrorOutputMode[i] < DZ_MONITOR_IO_OUT_SETDATA_MAX))
                {
                    retID[i] = m_IOMonitorOutErrorMode[lErrorOutputMode[i]]; //!< 異常出力状態選択ビット(2)
                }
                else
                {
                    retID[i] = GXW3StringID.IDS_TH_OUTSIDE_OF_RANGE;
                }

            }
            return retID;
        }
        #endregion

        /// <summary>
        /// コネクタ名称取得
        /// </summary>
        /// <param name="lIO"></param>
        /// <returns></returns>
        private string GetIOString(int lIO)
        {
            // Uppercase hex with no padding. For example, 0x1F0 gives "1F0".
            string iString = String.Format("{0:X}", lIO);

            // A leading letter gets a "0" prefix, so 0xA0 becomes "0A0" while 0x20 stays "20".
            if (('A' <= (iString[0]) && (iString[0] <= 'F')))
            {
                iString = iString.Insert(0, "0");
            }

            return iString;
        }

        #region エラー詳細表示
        /// <summary>
        /// エラー詳細(警報詳細)モーダルダイアログ表示
        /// </summary>
        /// <param name="errorType">true:エラー false:警報</param>
        /// <param name="errorCode">詳細を知りたいエラーコード</param>
        private void DisplayUnitErrDetailDlg(bool errorType, int errorCode)
        {
            // The using block disposes the detail dialog after ShowDialog returns.
            using (OffsetGainUnitErrDetailDlg dlg = new OffsetGainUnitErrDetailDlg())
            {
                ST_ERROR_INFO eo = new ST_ERROR_INFO();
                ST_ALARM_INFO al = new ST_ALARM_INFO();

                // An error code is looked up in the profile's error list. A found entry supplies
                // the code, cause and solution.
                if ((true == errorType) && (GetErrorInfo(errorCode, ref eo)))
                {
                    dlg.SetShowErrorDetail(eo.iErrorCode, eo.szCause, eo.szSolution);
                }
                else if ((false == errorType) && (GetAlarmInfo(errorCode, ref al)))
                {
                    // A warning code is looked up in the alarm list instead.
                    dlg.SetShowErrorDetail(al.iAlarmCode, al.szCause, al.szSolution);
                }
                else
                {
                    // When no profile entry matches, the raw code is shown with the generic cause
                    // and handling texts.
                    dlg.SetShowErrorDetail(errorCode, m_stringTable.GetString(GXW3StringID.IDS_TH_ERR_NG_CASE_ERR), m_stringTable.GetString(GXW3StringID.IDS_TH_ERR_NG_HANDLE_ERR));
                }

                // Modal with this form as owner. Both callers pause monitoring before calling.
                dlg.ShowDialog(this);
            }
        }
        #endregion

        #region エラーメッセージ
        /// <summary>
        /// エラーメッセージ表示処理
        /// </summary>
        private void DispErrorMessage(BuiltInMonitorCabIF.ERROR_RESULT errResult)
        {
            // Only one error box is shown at a time. A second call while one is open returns
            // without showing anything.
            if (true == m_IsDispErrorMessage)
            {
                return;
            }

            string sMessage = "";
            // ERROR shows the controller's own message and disables the whole form. Each event
            // handler that passes ERROR closes the form afterwards.
            if (BuiltInMonitorCabIF.ERROR_RESULT.ERROR == errResult) // I/Fデータ読込書込みエラー
            {
                sMessage = m_DataCtrl.GetErrorMessage();
                this.Enabled = false;
            }
            else if (BuiltInMonitorCabIF.ERROR_RESULT.TIME_OUT == errResult) // タイムアウト
            {
                // TIME_OUT uses the common timeout text. Any other result shows an empty message.
                sMessage = LoadString(GXW3StringID.IDS_COMMON_COMM_TIMEOUT_ERROR_MESSAGE);
            }

            // While this flag is set, FormClosing cancels any close, so the form stays open until
            // the box is dismissed.
            m_IsDispErrorMessage = true;

            MessageBox.Show(this,sMessage,m_msgTitle,
                MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

            // Reset after the box closes, so a Close that follows is allowed.
            m_IsDispErrorMessage = false;
        }
        #endregion

        /// <summary>
        /// 文字列テーブルから文字列を取得する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string LoadString(GXW3StringID id)
        {
            // Requires m_stringTable, which the public Dispose sets to null.
            return m_stringTable.GetString(id);
        }

        #region プロファイル情報
        /// <summary>
        /// Error-detail table filled by ReadProfileData and searched by GetErrorInfo.
        /// </summary>
        private List<ST_ERROR_INFO> m_errorInfo = null; //!< エラー情報
        /// <summary>
        /// Warning-detail table filled by ReadProfileData and searched by GetAlarmInfo.
        /// </summary>
        private List<ST_ALARM_INFO> m_alarmInfo = null; //!< 警報情報
        /// <summary>
        /// プロファイルのデータの読み込みを行う
        /// </summary>
        /// <returns>読込処理の成功/失敗</returns>
        private bool ReadProfileData()
        {
            // The lists are created before any read, so a failed read leaves empty lists rather
            // than null and the lookups simply find nothing.
            m_errorInfo = new List<ST_ERROR_INFO>();
            m_alarmInfo = new List<ST_ALARM_INFO>();

            try
            {
                // The accessor is disposed when the block ends, on early returns too.
                using (IProfileAccessor dao = new ProfileAccessor())
                {
                    // The profile is opened by the unit name held by the data controller after the
                    // unit selection in Initialize.
                    string name = m_DataCtrl.UnitName;

                    // 初期化
                    if (false == dao.Initialize(name))
                    {
                        return false;
                    }

                    // エラー情報を取得する
                    if (false == dao.GetErrorInfo(ref m_errorInfo))
                    {
                        return false;
                    }

                    // 警報情報を取得する
                    if (false == dao.GetAlarmInfo(ref m_alarmInfo))
                    {
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception during the profile read is turned into a false result. The lists
                // keep whatever was already added.
                return false;
            }

            return true;
        }
        /// <summary>
        /// アプリケーションから使用するエラー発生時の情報を返す
        /// </summary>
        /// <returns>エラー発生時の情報</returns>
        public bool GetErrorInfo(int errorCode, ref ST_ERROR_INFO errorInfo)
        {
            // A linear search that stops at the first entry with the same code. errorInfo is left
            // unchanged when no entry matches.
            bool result = false;

            foreach (ST_ERROR_INFO info in m_errorInfo)
            {
                if (errorCode == info.iErrorCode)
                {
                    errorInfo = info;
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// アプリケーションから使用する警報発生時の情報を返す
        /// </summary>
        /// <returns>警報発生時の情報</returns>
        public bool GetAlarmInfo(int alarmCode, ref ST_ALARM_INFO alarmInfo)
        {
            // Same search over the alarm list. alarmInfo is left unchanged when no entry matches.
            bool result = false;

            foreach (ST_ALARM_INFO info in m_alarmInfo)
            {
                if (alarmCode == info.iAlarmCode)
                {
                    alarmInfo = info;
                    result = true;
                    break;
                }
            }
            return result;
        }

        #endregion

        #region 色定義
        //! セルの背景色1： 薄シアン（水色）LigtCyan
        public static readonly Color CELL_NORMAL_BACKCOLOR = Color.LightCyan;
        //! セルの背景色2： 白 White
        public static readonly Color CELL_ALTERNATE_BACKCOLOR = Color.White;
        //! 警報色状態パターン 警報
        public static readonly Color CELL_WARNING_BACKCOLOR = Color.Yellow;
        //! 故障色状態パターン 故障
        public static readonly Color CELL_ERROR_BACKCOLOR = Color.Red;
        //! 認識中色状態パターン 認識中
        public static readonly Color CELL_NODATA_BACKCOLOR = Color.LightGray;
        //! 固定色状態パターン
        public static readonly Color CELL_DEFAULT_FIXD_BACKCOLOR = Color.FromArgb(240, 240, 240);
        //! 文字色： 黒 Black
        public static readonly Color CELL_DEFAULT_FORECOLOR = Color.Black;
        #endregion
    }
}
