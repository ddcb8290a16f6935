/*
 * Hosts a Windows Forms dialog that lets the user pick a unit and then shows its data in two
 * charts with a DateTime X axis and two grids. The constructor fetches every caption through
 * m_stringTable and sets the start time and first-plot flag. Initialize must then run: it creates
 * the TempTurningHandller, lets the user select the unit, loads the profile, and initializes the
 * charts, control mode and grids in that order, returning false at the first step that fails.
 * InitChart scales the buffer-memory chart's right Y axis from the first channel's range text and
 * adds hidden dummy series. Dispose releases the handler along with the designer components.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    public partial class TempTurningDlg : Form
    {
        #region 定数

        protected const UInt32 TEMPTURNING_UNITCODE_R60TCTRT2TT2        = 0x60A0;       // 対象ユニット→R60TCT-RT2TT2(0x60A0)
        protected const UInt32 TEMPTURNING_UNITCODE_R60TCTRT2TT2BW      = 0x60A1;       // 対象ユニット→R60TCT-RT2TT2BW(0x60A1)
        protected const UInt32 TEMPTURNING_UNITCODE_R60TCRT4            = 0x60A2;       // 対象ユニット→R60TCT-RT4(0x60A2)
        protected const UInt32 TEMPTURNING_UNITCODE_R60TCRT4BW          = 0x60A3;       // 対象ユニット→R60TCT-RT4BW(0x60A3)
        /// <summary>
        /// Each _QMODE code is its non-QMODE counterpart plus 4, so 0x60A0 to 0x60A3 pair with
        /// 0x60A4 to 0x60A7 in the same order.
        /// </summary>
        protected const UInt32 TEMPTURNING_UNITCODE_R60TCTRT2TT2_QMODE  = 0x60A4;       // 対象ユニット→R60TCT-RT2TT2(0x60A4)
        protected const UInt32 TEMPTURNING_UNITCODE_R60TCTRT2TT2BW_QMODE= 0x60A5;       // 対象ユニット→R60TCT-RT2TT2BW(0x60A5)
        protected const UInt32 TEMPTURNING_UNITCODE_R60TCRT4_QMODE      = 0x60A6;       // 対象ユニット→R60TCT-RT4(0x60A6)
        protected const UInt32 TEMPTURNING_UNITCODE_R60TCRT4BW_QMODE    = 0x60A7;       // 対象ユニット→R60TCT-RT4BW(0x60A7)
        protected const Int32  TEMPTURNING_PROTTIMER_VAL                = 5000;         // 取込周期のデフォルト値(5秒)
        protected const Int32  TEMPTURNING_MONITORTIMER_VAL             = 500;          // グリッドデータの更新周期(500ms)
        /// <summary>
        /// Start I/O is written as four upper-case hex digits, then a colon and the unit name, so
        /// 0x0010 with a unit name N gives "0010:N".
        /// </summary>
        protected const string IO_UNIT_FORMAT = "{0:X4}:{1}";               // IO配置のフォーマット

        /// <summary>
        /// コード表示時のフォーマット文字列
        /// </summary>
        private const string CODE_FORMAT = "{0:X4}";

        /// <summary>
        /// 日時表示変換用定数(秒)
        /// </summary>
        private const Double TEMPTURNING_DATETIME_CONV_VALUE_SECOND     = 1.15741e-05;
        /// <summary>
        /// 日時表示変換用定数(分)
        /// </summary>
        private const Double TEMPTURNING_DATETIME_CONV_VALUE_MINUTES    = 0.0006944445;
        /// <summary>
        /// 日時表示変換用定数(時間)
        /// </summary>
        private const Double TEMPTURNING_DATETIME_CONV_VALUE_HOUR       = 0.0416666667;

        /// <summary>
        /// Tシュートのチャネル数最大値
        /// </summary>
        protected const UInt16 TEMPTURNING_CH_MAX = 4;

        /// <summary>
        /// Tシュートの最大取込件数
        /// </summary>
        private const int MAX_HISTORY = 10800;

        /// <summary>
        /// グラフのマーカ最大サイズ
        /// </summary>
        private const int MARKER_SIZE = 3;

        //CSV出力関連
        protected const string DEFAULT_FILE_STRING = "Output.csv";
        /// <summary>
        /// In the OpenFileDialog/SaveFileDialog filter syntax, text before each '|' is the label
        /// and text after it is the pattern, so this defines two entries: CSV files and all files.
        /// </summary>
        protected const string FILTER_FILE_STRING = "CSV ファイル|*.csv;|すべてのファイル (*.*)|*.*";
        protected const string CSV_FILE_TITLE = "LogFile Ver1.0.0.0";
        protected const string CSV_DATETIME = "日時";
       
        //カルチャプロファイル取得用
        protected const string PROFILE_CULTURE_JA = "ja-JP";
        /// <summary>
        /// These culture names are compared with m_stringTable.GetCulture(). The constructor uses
        /// the ko-KR and zh-TW values to shrink the font. InitChart uses all of them to choose the
        /// range separator.
        /// </summary>
        protected const string PROFILE_CULTURE_EN = "en-US";
        protected const string PROFILE_CULTURE_KO = "ko-KR";
        protected const string PROFILE_CULTURE_ZH_CN  = "zh-CN";
        protected const string PROFILE_CULTURE_ZH_HANT = "zh-TW";
        protected const string PROFILE_CULTURE_DE = "de-DE";
        protected const string PROFILE_CULTURE_IT = "it-IT";

        //入力レンジ解析用
        protected const string PROFILE_ANALYSIS_JA     = "～";
        /// <summary>
        /// Each separator's length must equal the ReplacestrLen that InitChart pairs with it. " to
        /// " is 4 characters, and each of the other separators is a single character, which matches
        /// the 1 used for those cultures.
        /// </summary>
        protected const string PROFILE_ANALYSIS_EN     = " to ";
        protected const string PROFILE_ANALYSIS_KO     = "~";
        protected const string PROFILE_ANALYSIS_ZH_CN  = "～";
        protected const string PROFILE_ANALYSIS_ZH_HANT= "～";

        protected const int MAX_PROT_COUNT = 9216;//(3600*4)*2

        #endregion

        #region メンバ変数

        /// <summary>
        /// DateTime型フォーマット文字列
        /// </summary>
        private const string DATE_TIME_FORMAT = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// T.シュート表示用ハンドラ
        /// </summary>
        private TempTurningHandller m_handller;

        /// <summary>
        /// 文字列テーブルへの参照
        /// </summary>
        protected StringTable m_stringTable;

        /// <summary>
        /// ユニットコード
        /// </summary>
        protected UInt32 m_unitCode;

        /// <summary>
        /// 通信異常フラグ
        /// </summary>
        protected Boolean m_commErr;

        /// <summary>
        /// ユニット名称
        /// </summary>
        private String m_szUnitName;

        /// <summary>
        /// 最初のプロット処理か？
        /// </summary>
        private bool m_bIs_First_Prot;

        /// <summary>
        /// ユニット起動時間バッファ
        /// </summary>
        private DateTime m_ProtStart_DateTime;

        /// <summary>
        /// 表示チャネル
        /// 1-2：RT2
        /// 1-4：RT4
        /// </summary>
        public int m_iCH;

        /// <summary>
        /// 制御モード
        /// 0:専用モード
        /// 1:標準モード
        /// 2:QMODE(Qシリーズ拡張）
        /// </summary>
        public short m_controlMode;

        /// <summary>
        /// モニタ状態のグリッド参照用
        /// </summary>
        private List<GRID_DATA> m_stMonParamGridDataList;
        /// <summary>
        /// 制御命令のグリッド参照用
        /// </summary>
        private List<GRID_DATA> m_stCtrlOrderGridDataList;

        /// <summary>
        /// モニタ状態の追加情報保持用
        /// </summary>
        private List<GRID_DATA> m_stAppendInfoDataList;

        /// <summary>
        /// 移動平均取つつ中のフラグ
        /// </summary>
        private Boolean m_bErrorFlg;

        /// <summary>
        /// The left-axis unit and increment are fixed in the constructor to percent and zero
        /// decimals. The right-axis pair is set only by InitChart, from channel 1's range.
        /// </summary>
        public ENUM_ENG_UNIT m_engUnit_Left;
        public ENUM_MIN_INC  m_minInc_Left;

        public ENUM_ENG_UNIT m_engUnit_Right;
        public ENUM_MIN_INC  m_minInc_Right;

        /// <summary>
        /// These per-channel arrays have TEMPTURNING_CH_MAX (4) entries. InitChart writes entry
        /// chList for each channel up to m_iCH whose input-range code matches a profile entry.
        /// m_iCH therefore must not exceed 4.
        /// </summary>
        public ENUM_ENG_UNIT[] m_engUnit_CHList;
        public ENUM_MIN_INC[]  m_minInc_CHList;

        /// <summary>
        /// 取込周期(秒)
        /// 設定範囲：1秒～300秒
        /// </summary>
        private double m_dProtInterval;

        /// <summary>
        /// モニタ状態のセル変更フラグ
        /// </summary>
        private bool m_bMonChangeFlg;

        /// <summary>
        /// 基本情報設定
        /// </summary>
        private ST_BASIC_INFO m_BasicInfo;

        /// <summary>
        /// リサイズ前のモニタ状態
        /// </summary>
        private ST_GRIDSIZE_INFO m_MonStatusBeforeSize;

        /// <summary>
        /// リサイズ前の制御方式
        /// </summary>
        private ST_GRIDSIZE_INFO m_ControlOrderBeforeSize;

        /// <summary>
        /// クローズ中フラグ
        /// </summary>
        private bool m_FormCloseFg;

        /// <summary>
        /// ユニットの取込が正常に実施出来ているかを判別するフラグ
        /// </summary>
        private bool m_bMonitorOffLineFg;

        /// <summary>
        /// グラフの入力レンジのつなぎ合わせ
        /// </summary>
        private List<Dictionary<int, Dictionary<int, string>>> m_InputRangeInfo = new List<Dictionary<int, Dictionary<int, string>>>();
        #endregion

        #region コントロール

        /// <summary>
        /// These are the controls that InitializeComponent creates and that the constructor
        /// captions and InitChart draws into.
        /// </summary>
        private System.Windows.Forms.MenuStrip m_menuStrip_MainMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_File;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Open;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Save;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Close;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Setting;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Operation;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ProtStart;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ProtStop;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Option;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Sensor;
        private System.Windows.Forms.Timer m_timer_Monitor;
        private System.Windows.Forms.DataVisualization.Charting.Chart m_chart_BufferMemory;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStrip_ForC1FlexGrid;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_MonRegist;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_Delete;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_ColorChange;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_MonDlgSetting;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_MonRegist;
        private System.Windows.Forms.DataVisualization.Charting.Chart m_chart_IOSignal;
        private System.Windows.Forms.HScrollBar m_hScrollBar_ForChart;
        private System.Windows.Forms.GroupBox m_groupBox_MonStatus;
        private System.Windows.Forms.Button m_button_ProtStatus;
        private System.Windows.Forms.Label m_label_ProtStatus;
        private System.Windows.Forms.Label m_label_TargetUnit;
        private System.Windows.Forms.Label m_label_UnitName;
        private System.Windows.Forms.Button m_button_ErrorClear;
        private System.Windows.Forms.Button m_button_ErrDetailDisp;
        private System.Windows.Forms.Label m_label_ErrorCode;
        private System.Windows.Forms.SplitContainer m_splitContainer_Left;
        private System.Windows.Forms.SplitContainer m_splitContainer_Right;
        private System.Windows.Forms.Label m_label_DateTimeDisp;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_ViewControl;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_OnView;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_OffView;
        private System.Windows.Forms.Label m_label_AlarmCode;
        private System.Windows.Forms.Label m_label_AlarmCode_Summary;
        private System.Windows.Forms.Label m_label_ErrorCode_Summary;
        private System.Windows.Forms.Label m_label_DateTime;
        private System.Windows.Forms.Timer m_timer_Prot;
        private System.Windows.Forms.Button m_button_TraceClear;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Both grids are public. Their column captions are set in the constructor, and they are
        /// captured with their panels in the ST_GRIDSIZE_INFO fields before any resize.
        /// </summary>
        public C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_MonStatus;
        public C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_ControlOrder;
        private System.Windows.Forms.Label m_label_Guidance;

        #endregion

        #region 初期化処理

        /// <summary>
        /// Constractor
        /// コンストラクタ
        /// </summary>
        public TempTurningDlg()
        {
            // 文字列テーブルの生成
            this.m_stringTable = StringTable.CreateStringTable(this);

            //Font変換
            FontSizeAdjustment.ChangeFontName(this,m_stringTable.GetFontName());

            //韓国語、台湾語の場合にフォントサイズを変換
            if (PROFILE_CULTURE_KO == m_stringTable.GetCulture() || PROFILE_CULTURE_ZH_HANT == m_stringTable.GetCulture())
            {
                // For Korean and Traditional Chinese cultures, the form font is rebuilt at 8
                // points. It keeps the current name, style, GDI charset and vertical flag, so only
                // the size changes.
                int iPointSize = 8;
                this.Font = new Font(Font.Name, iPointSize, Font.Style, GraphicsUnit.Point, Font.GdiCharSet, Font.GdiVerticalFont);
            }
            // コンポーネント初期化
            this.InitializeComponent();

            //すべてのコントロールの文字がTextRenderer.DrawTextで描画されるようにする
            IntelliTextRenderCtrl.ChgTextRender( this.Controls );

            //IO№グループタイトル
            this.m_label_TargetUnit.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_IO_NOTITLE);
            // Every caption below comes from m_stringTable by ID, so the dialog's text follows the
            // culture the string table was created for.
            this.m_groupBox_MonStatus.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_LBL_TITLE_MONSTATUS);

            //
            this.m_label_ErrorCode_Summary.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_LBL_IO_NO);
            // The error and warning summary labels get separate strings, while both code labels
            // below share the same GXW3_DIALOG_LBL_MSG_Code text.
            this.m_label_AlarmCode_Summary.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_LBL_IO_NO_WARN);

            //
            this.m_label_ErrorCode.Text = m_stringTable.GetString(GXW3StringID.GXW3_DIALOG_LBL_MSG_Code);
            this.m_label_AlarmCode.Text = m_stringTable.GetString(GXW3StringID.GXW3_DIALOG_LBL_MSG_Code);

            //エラー詳細
            this.m_button_ErrDetailDisp.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_BTN_EXEC_CNT);

            //エラークリア
            this.m_button_ErrorClear.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_BTN_ERR_CLR);

            //
            this.m_label_DateTime.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_IO_START_TITLE);

            //TraceClear
            this.m_button_TraceClear.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_BTN_TraceClear);

            //基本設定
            this.MenuItem_File.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_ELEMENT_FILE);
            // The menu items are captioned after InitializeComponent, because they exist only once
            // it has run.
            this.MenuItem_Open.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_ELEMENT_OPEN);
            this.MenuItem_Save.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_ELEMENT_SAVE);
            this.MenuItem_Close.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_ELEMENT_CLOSE);
            //詳細設定
            this.MenuItem_Setting.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_DETAIL);
            this.MenuItem_MonDlgSetting.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_ELEMENT_SET_DETAIL);
            this.MenuItem_MonRegist.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_ELEMENT_REGIST);
            //運転操作
            this.MenuItem_Operation.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_RUN);
            // The start-plot menu item and m_button_ProtStatus share
            // TT_MSG_TAB_MNU_ELEMENT_LOGSTART, so both read the same until something changes the
            // button.
            this.MenuItem_ProtStart.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_ELEMENT_LOGSTART);
            this.MenuItem_ProtStop.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_BTN_PROTSTOP);
            this.MenuItem_Option.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_BTN_OTHER);
            this.MenuItem_Sensor.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_ELEMENT_PROP_DEVICE);

            //コンテキストメニュー
            this.m_ContextMenuItem_MonRegist.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_CMNU_ELEMENT_REGIST);
            // The On/Off sub-items under the column-view item take their text from the general
            // dialog ON/OFF strings rather than from TT_ strings.
            this.m_ContextMenuItem_Delete.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_ELEMENT_DEL);
            this.m_ContextMenuItem_ColorChange.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_ELEMENT_CELLCOLOR_CHANGE);
            this.m_ContextMenuItem_ViewControl.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_ELEMENT_COLUMN_VIEW);
            this.m_ContextMenuItem_OnView.Text = m_stringTable.GetString(GXW3StringID.GXW3_DIALOG_LBL_MSG_ON);
            this.m_ContextMenuItem_OffView.Text = m_stringTable.GetString(GXW3StringID.GXW3_DIALOG_BTN_MSG_OFF);

            //write a small guidance about usage
            this.m_label_Guidance.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_LBL_GUID);

            //モニタ状態Grid列ヘッダ
            this.m_c1FlexGrid_MonStatus.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.TT_MSG_COMMON_LBL_MON);
            // The monitor-status grid has three caption columns: monitor, device and data.
            this.m_c1FlexGrid_MonStatus.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.CMN_DLG_COL_TITLE_DEVICE);
            this.m_c1FlexGrid_MonStatus.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.TT_MSG_COMMON_LBL_DATA);

            // モニタ状態Grid列ヘッダ
            this.m_c1FlexGrid_ControlOrder.Cols[0].Caption = m_stringTable.GetString(GXW3StringID.TT_MSG_COMMON_LBL_MON);
            // The control-order grid's columns 1 to 4 are captioned with the channel label
            // followed by the number 1 to 4, one per channel up to TEMPTURNING_CH_MAX.
            this.m_c1FlexGrid_ControlOrder.Cols[1].Caption = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_REG_TITLE_MON_CH) + "1";
            this.m_c1FlexGrid_ControlOrder.Cols[2].Caption = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_REG_TITLE_MON_CH) + "2";
            this.m_c1FlexGrid_ControlOrder.Cols[3].Caption = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_REG_TITLE_MON_CH) + "3";
            this.m_c1FlexGrid_ControlOrder.Cols[4].Caption = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_REG_TITLE_MON_CH) + "4";

            //タイトルバーにIO№表記を付加
            this.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_COMMON_APPFORM_TITLE) + "(" + m_stringTable.GetString(GXW3StringID.TT_MSG_COMMON_LBL_IONO) + ")";

            //プロットステータス(開始/終了)
            this.m_label_ProtStatus.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_LBL_PROTSTATUS);
            this.m_button_ProtStatus.Text = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_MNU_ELEMENT_LOGSTART);

            //データ取込時間(フォーマットyyyy/MM/dd　HH:mm:ss)
            this.m_label_DateTimeDisp.Text = DateTime.Now.ToString(DATE_TIME_FORMAT);
            // ユニット起動時間初期値
            this.m_ProtStart_DateTime = DateTime.Now;
            this.m_bIs_First_Prot = true;

            // モニタ状態の文字列リスト
            this.m_stMonParamGridDataList = new List<GRID_DATA>();
            // 制御命令の文字列リスト
            this.m_stCtrlOrderGridDataList = new List<GRID_DATA>();
            // モニタ状態の追加情報データリスト
            this.m_stAppendInfoDataList = new List<GRID_DATA>();

            //リサイズ前のサイズ情報保持
            this.m_MonStatusBeforeSize = new ST_GRIDSIZE_INFO( this.m_splitContainer_Right.Panel1, this.m_c1FlexGrid_MonStatus );
            // The panel and grid pairs are captured now, after InitializeComponent, so they record
            // the designer sizes before any resize.
            this.m_ControlOrderBeforeSize = new ST_GRIDSIZE_INFO( this.m_splitContainer_Right.Panel2, this.m_c1FlexGrid_ControlOrder );

            // 表示用データ
            m_engUnit_Left   = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
            m_minInc_Left    = ENUM_MIN_INC.MIN_INC_ZERO;
            // The prot interval starts at TEMPTURNING_PROTTIMER_VAL, which is 5000.
            m_dProtInterval = TEMPTURNING_PROTTIMER_VAL;

            // グラフの工学単位と最小単位
            m_engUnit_CHList = new ENUM_ENG_UNIT[TEMPTURNING_CH_MAX];
            // Both arrays start with each entry at its enum's default value until InitChart fills
            // matched channels.
            m_minInc_CHList  = new ENUM_MIN_INC [TEMPTURNING_CH_MAX];

            // イベント
            this.m_c1FlexGrid_MonStatus.SetupEditor += new RowColEventHandler(this.FlexGrid_SetupEditor);

            // WinForms scroll bars let the user reach at most Maximum - LargeChange + 1. The limit
            // is first set to MAX_HISTORY minus 24 minor-grid intervals of the buffer-memory
            // chart, then LargeChange - 1 is added, so that computed limit is exactly the highest
            // value the user can scroll to. For example, with a minor interval of 1 and
            // LargeChange 10, the limit is 10776 and Maximum becomes 10785.
            m_hScrollBar_ForChart.Maximum = 
                MAX_HISTORY - 24 * (int)m_chart_BufferMemory.ChartAreas[0].AxisX.MinorGrid.Interval;
            m_hScrollBar_ForChart.Maximum += m_hScrollBar_ForChart.LargeChange - 1;

        }

        /// <summary>
        /// 初期化処理。
        /// </summary>
        /// <returns>処理の実否</returns>
        public bool Initialize()
        {
            // T.シュート表示用ハンドラの生成
            this.m_handller = new TempTurningHandller();

            // CPU一覧の取得
            UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] astCPUList = UnitDB.GetSupportCpus();

            // ユニット選択
            if (!this.m_handller.ShowUnitSelectDlg(astCPUList))
            {
                // ShowUnitSelectDlg returning false ends initialization before a unit code exists,
                // so nothing after this point runs.
                return false;
            }

            // ユニットコードを取得
            this.m_unitCode = this.m_handller.GetProperCode();

            // DBを作成する　((入力形式はENUM_DB_INPUT_KIND)
            this.m_handller.CreateDB(m_unitCode);

            // ○ IO配置を表示する
            // IO配置を取得する。
            ushort usStartIO = this.m_handller.GetStartIO();
            // ユニット名称を取得する。
            this.m_szUnitName = this.m_handller.GetUnitName();
            // IO配置、ユニット名をラベルに表示する
            this.m_label_UnitName.Text = string.Format(IO_UNIT_FORMAT, usStartIO, m_szUnitName);
 
            // Profileからカルチャーごとのプロフィールを参照する
            m_handller.ReadProfileData(m_szUnitName, ref m_iCH, ref m_InputRangeInfo);
           
            // バッファメモリエリアモニタのChart初期化
            if (!this.InitChart(m_chart_BufferMemory, ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, false))
            {
                // The buffer-memory chart is initialized with bTraceClearReqest false, so it reads
                // each channel's input range from the handler and scales its right Y axis.
                return false;
            }

            // IOsignalエリアモニタのChart初期化
            if (!this.InitChart(m_chart_IOSignal, ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, false))
            {
                // The I/O-signal chart only gets its X range and a StepLine dummy series, because
                // the Y-axis scaling in InitChart applies only to m_chart_BufferMemory.
                return false;
            }

            // The control mode is read into m_controlMode after the charts and before the grids,
            // and a failed read aborts initialization.
            if (!m_handller.GetControlMode(ref m_controlMode))
            {
                return false;
            }


            // モニタ状態グリッドの初期化
            if (!this.InitMonParamGrid())
            {
                return false;
            }

            // 制御命令グリッドの初期化
            if (!this.InitControlOrderGrid())
            {
                return false;
            }

            // The form is resized to 1024 by 728 only after every step has succeeded.
            this.Size = new Size(1024, 728);

            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on the explicit disposing path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The handler exists only after Initialize has run, so the null check covers a dialog
            // that was constructed but never initialized. When it does exist, it is disposed
            // whatever the disposing flag.
            if (this.m_handller != null)
            {
                this.m_handller.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Method

        #region Chartの初期化
        /// <summary>
        /// Chartの初期化を行います
        /// </summary>
        /// <param name="chart">T.turning Temp Chart</param>
        /// <param name="Targetchart">Protate Chart kind</param>
        /// <returns></returns>
        private bool InitChart(Chart chart, ENUM_TARGET_GRID_KIND Targetchart, bool bTraceClearReqest)
        {

            //TraceClearが実施されてない場合のみ、入力レンジを取得する。
            short[] sCHInputRange = new short[TEMPTURNING_CH_MAX];

            // If no profile entry matches channel 1's range code, these stay 0 and the Y axis is
            // set to 0 to 0.
            Double dMinValue = 0;
            Double dMaxValue = 0;

            // This stays empty unless channel 1's unit text holds the Celsius or Fahrenheit label.
            // When empty, no unit is appended to the Y-axis label format.
            string szDispYUnit = "";

            bool bIsDisplayOneDigit = false;

            chart.AntiAliasing = AntiAliasingStyles.None;

            //最初のプロットかどうか
            if (m_bIs_First_Prot)
            {
                //取込の開始時間を設定X軸表示範囲の値を設定する
                double backsecond = m_ProtStart_DateTime.ToOADate();
                // ToOADate counts in days, so adding 0.1250000001 makes the first view span just
                // over an eighth of a day (three hours) from the start time. The view is scrolled
                // to begin at the start.
                chart.ChartAreas[0].AxisX.Minimum = backsecond;
                chart.ChartAreas[0].AxisX.Maximum = backsecond + 0.1250000001;
                chart.ChartAreas[0].AxisX.ScaleView.Position = backsecond;
            }


            // バッファメモリエリアモニタの場合のみ
            if ((m_chart_BufferMemory == chart) && (bTraceClearReqest == false))
            {
                // 入力レンジの取得
                if (!m_handller.GetCHInputRange(ref sCHInputRange))
                {
                    return false;
                }

                // listDisp is replaced by TryGetValue with the map under key 0 of the first
                // m_InputRangeInfo entry. That map holds range codes with their display texts.
                Dictionary<int, string> listDisp = new Dictionary<int, string>();
                m_InputRangeInfo[0].TryGetValue(0, out listDisp);

                //Y軸のダミー系列用の値を設定(All)
                for (int chList = 0; chList < m_iCH; chList++)
                {
                    // Each channel's range code from the unit is looked up in the profile map. The
                    // inner loop breaks at the first text whose key matches, so later duplicates
                    // are ignored.
                    foreach (KeyValuePair<int, string> listField in listDisp)
                    {
                        if (sCHInputRange[chList] == listField.Key)
                        {
                            string Replacestr     = "";
                            int    ReplacestrLen  = 1;
                            
                            // The culture chooses the separator between the minimum and the
                            // maximum in the range text and its length. German, Italian and
                            // unlisted cultures use the English " to " with length 4.
                            switch (m_stringTable.GetCulture())
                            {
                                case PROFILE_CULTURE_JA:
                                    Replacestr    = PROFILE_ANALYSIS_JA;
                                    ReplacestrLen = 1;
                                    break;
                                case PROFILE_CULTURE_EN:
                                    Replacestr    = PROFILE_ANALYSIS_EN;
                                    ReplacestrLen = 4;
                                    break;
                                case PROFILE_CULTURE_KO:
                                    Replacestr    = PROFILE_ANALYSIS_KO;
                                    ReplacestrLen = 1;
                                    break;
                                case PROFILE_CULTURE_ZH_CN:
                                    Replacestr    = PROFILE_ANALYSIS_ZH_CN;
                                    ReplacestrLen = 1;
                                    break;
                                case PROFILE_CULTURE_ZH_HANT:
                                    Replacestr    = PROFILE_ANALYSIS_ZH_HANT;
                                    ReplacestrLen = 1;
                                    break;
                                case PROFILE_CULTURE_DE:
                                    Replacestr    = PROFILE_ANALYSIS_EN;
                                    ReplacestrLen = 4;
                                    break;
                                case PROFILE_CULTURE_IT:
                                    Replacestr    = PROFILE_ANALYSIS_EN;
                                    ReplacestrLen = 4;
                                    break;
                                default:
                                    Replacestr    = PROFILE_ANALYSIS_EN;
                                    ReplacestrLen = 4;
                                    break;
                            }

                            string targetStr = listField.Value;

                            // The text is expected as "(min<separator>max<unit>)". For "(0 to
                            // 100X)" in English, startIndex points at "(", rangeIndex at " to ",
                            // and endIndex at ")".
                            int    startIndex = targetStr.IndexOf("(");
                            int    endIndex   = targetStr.IndexOf(")");
                            int    rangeIndex = targetStr.IndexOf(Replacestr);

                            //表示範囲を切り出し
                            string disp_Min_Max = targetStr.Substring(startIndex + 1, rangeIndex - (startIndex + 1));

                            //工学単位を切り出し
                            string eng_Unit = targetStr.Substring(rangeIndex + ReplacestrLen, endIndex - (rangeIndex + ReplacestrLen));

                            //注意：摂氏の''と華氏の''には工学単位が変更される
                            if (eng_Unit.Contains(m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_GRAPH_UNIT_C)))
                            {
                                m_engUnit_CHList[ chList ] = ENUM_ENG_UNIT.ENG_UNIT_TEMP_C;
                                // With the Celsius label present, one trailing character is
                                // removed, leaving the maximum's digits. Only channel 1 also sets
                                // the right-axis unit and the label suffix.
                                eng_Unit = eng_Unit.Substring(0, eng_Unit.Length - 1);

                                if (chList == 0)
                                {
                                    m_engUnit_Right = ENUM_ENG_UNIT.ENG_UNIT_TEMP_C;
                                    szDispYUnit = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_GRAPH_UNIT_C);
                                }
                            }
                            else if (eng_Unit.Contains(m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_GRAPH_UNIT_F)))
                            {
                                m_engUnit_CHList[chList] = ENUM_ENG_UNIT.ENG_UNIT_TEMP_F;
                                // With the Fahrenheit label present, two trailing characters are
                                // removed instead of one. Channel 1 again decides the right-axis
                                // unit.
                                eng_Unit = eng_Unit.Substring(0, eng_Unit.Length - 2);

                                if (chList == 0)
                                {
                                    m_engUnit_Right = ENUM_ENG_UNIT.ENG_UNIT_TEMP_F;
                                    szDispYUnit = m_stringTable.GetString(GXW3StringID.TT_MSG_TAB_GRAPH_UNIT_F);
                                }
                            }  

                            // A decimal point in the minimum marks one-decimal resolution for the
                            // channel. For channel 1 it also adds ".0" to the Y-axis label format.
                            if (disp_Min_Max.Contains("."))
                            {
                                m_minInc_CHList[chList] = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;

                                if (chList == 0)
                                {
                                    m_minInc_Right = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
                                    bIsDisplayOneDigit = true;
                                }
                            }

                            if (chList == 0)
                            {
                                // Only channel 1's minimum and maximum scale the shared right Y
                                // axis. Both are parsed with the application's default number
                                // format, so the trimmed text must be a plain number.
                                dMinValue = double.Parse(disp_Min_Max, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
                                dMaxValue = double.Parse(eng_Unit, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
                            }
                            break;
                        }
                    }
                }

               
                //Y軸の表示範囲の最大値/最小値を設定する
                chart.ChartAreas[0].AxisY2.Minimum = dMinValue;
                chart.ChartAreas[0].AxisY2.Maximum = dMaxValue;

                // With a negative minimum, the span is |min| + max. For -200 to 850 that is 1050,
                // giving labels and major ticks every 105, major grid every 52.5 and minor ticks
                // every 10.5.
                if (dMinValue < 0)
                {
                    chart.ChartAreas[0].AxisY2.LabelStyle.Interval =
                        (Math.Abs(dMinValue) + dMaxValue) / 10.0;

                    chart.ChartAreas[0].AxisY2.MajorTickMark.Interval =
                        (Math.Abs(dMinValue) + dMaxValue) / 10.0;

                    chart.ChartAreas[0].AxisY2.MajorGrid.Interval =
                        (Math.Abs(dMinValue) + dMaxValue) / 20.0;

                    chart.ChartAreas[0].AxisY2.MinorTickMark.Interval =
                        (Math.Abs(dMinValue) + dMaxValue) / 100.0;
                }
                else
                {
                    // With a non-negative minimum, the intervals use the maximum alone. For 0 to
                    // 100, labels and major ticks fall every 10, the major grid every 5 and minor
                    // ticks every 1.
                    chart.ChartAreas[0].AxisY2.LabelStyle.Interval =
                        dMaxValue / 10.0;

                    chart.ChartAreas[0].AxisY2.MajorTickMark.Interval =
                        dMaxValue / 10.0;

                    chart.ChartAreas[0].AxisY2.MajorGrid.Interval =
                        dMaxValue / 20.0;

                    chart.ChartAreas[0].AxisY2.MinorTickMark.Interval =
                        dMaxValue / 100.0;
                }

                //表示桁数設定
                string szFmt = "0";

                if (bIsDisplayOneDigit)
                {
                    szFmt += ".0";
                }

                if ("" != szDispYUnit)
                {
                    szFmt += szDispYUnit;
                }

                // The format is "0" or "0.0", followed by the unit label when one was found, which
                // .NET numeric formatting copies as literal text after the number.
                chart.ChartAreas[0].AxisY2.LabelStyle.Format = szFmt;

            }

            // ダミー系列の作成
            Series series1 = new Series();

            // A dummy series gives the chart a DateTime X axis and a Y axis to scale against
            // before any real data exists, without appearing in the legend.
            series1.IsVisibleInLegend = false; // レジェンドに表示しない
            series1.Name = "DummySeries";
            series1.XAxisType = AxisType.Primary;
            series1.XValueType = ChartValueType.DateTime;

            // The monitor chart's dummy uses the secondary (right) Y axis scaled above, drawn as a
            // line. The control-order chart uses the primary axis with step lines.
            if (Targetchart == ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR)
            {
                series1.YAxisType = AxisType.Secondary;
                series1.ChartType = SeriesChartType.Line;
            }
            else
            {
                series1.YAxisType = AxisType.Primary;
                series1.ChartType = SeriesChartType.StepLine;
            }

            chart.Series.Add(series1);

            // データポイントの作成
            DataPoint dataPoint1 = new DataPoint();
            DataPoint dataPoint2 = new DataPoint();
            // The two dummy points are one second apart, at the start time with Y 0 and one second
            // later with Y 1. Both are marked empty so nothing is drawn.
            TimeSpan span = new System.TimeSpan(0, 0, 1);

            // Dtaポイントの値の設定
            dataPoint1.SetValueXY(m_ProtStart_DateTime, 0);
            dataPoint1.IsEmpty = true;// 表示しない
            // Series[0] is the series just added only if the chart held no series before this
            // call.
            chart.Series[0].Points.Add(dataPoint1);

            dataPoint2.SetValueXY(m_ProtStart_DateTime + span, 1);
            dataPoint2.IsEmpty = true;// 表示しない
            chart.Series[0].Points.Add(dataPoint2);


            // Only the monitor chart gets a second dummy series. After this block the second dummy
            // series is on the primary (left) Y axis.
            if (Targetchart == ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR)
            {
                // ダミー系列の作成
                Series series2 = new Series();

                // The second dummy on the monitor chart mirrors the first: hidden from the legend,
                // DateTime X values and the same two empty points.
                series2.IsVisibleInLegend = false; // レジェンドに表示しない
                series2.Name = "DummySeries2";
                series2.XAxisType = AxisType.Primary;
                series2.XValueType = ChartValueType.DateTime;

                // 左軸表示
                series2.YAxisType = AxisType.Primary;
                series2.ChartType = SeriesChartType.Line;

                chart.Series.Add(series2);

                // データポイントの作成
                DataPoint dataPoint3 = new DataPoint();
                DataPoint dataPoint4 = new DataPoint();

                // Dtaポイントの値の設定
                dataPoint3.SetValueXY(m_ProtStart_DateTime, 0);
                dataPoint3.IsEmpty = true;// 表示しない
                // Series[1] refers to DummySeries2 only when DummySeries was the sole earlier
                // series.
                chart.Series[1].Points.Add(dataPoint3);

                dataPoint4.SetValueXY(m_ProtStart_DateTime + span, 1);
                dataPoint4.IsEmpty = true;// 表示しない
                chart.Series[1].Points.Add(dataPoint4);
            }

            // Reaching here means the axis and dummy setup is complete. The only earlier false
            // return comes from a failed input-range read.
            return true;
        }

        #endregion
        #endregion
    }
}
