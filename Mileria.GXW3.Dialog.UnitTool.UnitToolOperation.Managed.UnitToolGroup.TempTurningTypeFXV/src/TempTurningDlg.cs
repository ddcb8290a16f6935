/*
 * Builds and sets up a Windows Forms dialog that monitors a temperature control unit. The
 * constructor loads localized texts and fonts from a string table and resets the collection state.
 * Initialize must be called next. It creates the handler, lets the user pick a unit and loads that
 * unit's database and profile. It then sets up the two charts through InitChart, reads the control
 * modes and builds both grids. InitChart fixes the chart's time axis and, for the buffer-memory
 * chart, takes the Y range, unit and decimals from CH1's profile range text. The small helpers
 * turn a GRID_DATA row into a channel index, a channel label or a plot flag.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Collections.Generic;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV;
using System.Linq;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// 温度調節器ダイアログFXVクラス
    /// </summary>
    public partial class TempTurningDlg : Form
    {
        #region Constant definition
		// Data Constant
        protected const uint TEMPTURNING_UNITCODE_R60TCTRT2TT2 = 0x60A0;
        protected const uint TEMPTURNING_UNITCODE_R60TCTRT2TT2BW = 0x60A1;
        protected const uint TEMPTURNING_UNITCODE_R60TCRT4 = 0x60A2;
        protected const uint TEMPTURNING_UNITCODE_R60TCRT4BW = 0x60A3;
        protected const uint TEMPTURNING_UNITCODE_R60TCTRT2TT2_QMODE = 0x60A4;
        protected const uint TEMPTURNING_UNITCODE_R60TCTRT2TT2BW_QMODE = 0x60A5;
        protected const uint TEMPTURNING_UNITCODE_R60TCRT4_QMODE = 0x60A6;
        protected const uint TEMPTURNING_UNITCODE_R60TCRT4BW_QMODE = 0x60A7;
        protected const uint UNITCODE_FX5_4LC = 0x61C0;
        /// <summary>
        /// Initialize compares the selected unit's code with this value, shows an information
        /// message and returns false before any database is created.
        /// </summary>
        protected const uint UNITCODE_FX5_4LC_FX3 = 0x61C2;

        /// <summary>
        /// Copied into m_dProtInterval by the constructor as the starting collection interval.
        /// </summary>
        protected const int TEMPTURNING_PROTTIMER_VAL = 5000;               // 収集周期(1秒～30秒)(fixed)	
        protected const int TEMPTURNING_MONITORTIMER_VAL = 500;				// モニタレジスタ監視タイマ周期(0.5s)		
        /// <summary>
        /// The doubled braces escape a placeholder, so a first string.Format keeps a literal {1}
        /// for a later Format call; for example, formatting with "A", "x", "B" gives "AU{1}B".
        /// </summary>
        protected const string IO_UNIT_FORMAT = "{0}U{{1}}{2}";
        /// <summary>
        /// Formats a number as at least four upper-case hexadecimal digits, so 0x60A0 becomes
        /// "60A0".
        /// </summary>
        private const string CODE_FORMAT = "{0:X4}";

        /// <summary>
        /// These are fractions of one day, the unit of OLE Automation dates such as the ToOADate
        /// values that InitChart puts on the chart X axis.
        /// </summary>
        private const double TEMPTURNING_DATETIME_CONV_VALUE_SECOND = 0.0000115741;		//(1秒/(3600*24))		// 秒
        private const double TEMPTURNING_DATETIME_CONV_VALUE_MINUTES = 0.0006944445;		//(1/(60*24)))			// 分
        private const double TEMPTURNING_DATETIME_CONV_VALUE_HOUR = 0.0416666667;			//(1/24)				// 時

		// 履歴最大回数(3時間分)
        private const int MAX_HISTORY = 10800;	
        private const int MARKER_SIZE = 3;
		// Strings 
        protected const string DEFAULT_PATH_STRING = "C:\\";
        protected const string DEFAULT_FILE_STRING = "Output.csv";
        protected const string FILTER_FILE_STRING = "CSV ファイル|*.csv;|すべてのファイル (*.*)|*.*";
        protected const string CSV_FILE_TITLE = "LogFile Ver1.0.0.0";
        
        //言語環境文字列
        protected const string	PROFILE_CULTURE_JA = "ja-JP";										// プロファイルリソース用 CultureName(日本語)
        protected const string	PROFILE_CULTURE_EN = "en-US";										// プロファイルリソース用 CultureName(英語)
        protected const string	PROFILE_CULTURE_KO = "ko-KR";										// プロファイルリソース用 CultureName(韓国語)
        protected const string	PROFILE_CULTURE_ZH_CN = "zh-CN";									// プロファイルリソース用 CultureName(中国語(簡体字))
        protected const string	PROFILE_CULTURE_ZH_HANT = "zh-TW";									// プロファイルリソース用 CultureName(中国語(繁体字))

        //Lrange～Hrange解析文字列
        protected const string PROFILE_ANALYSIS_JA = "～";
        /// <summary>
        /// Four characters long, which is why InitChart sets nStart to 4 for English.
        /// </summary>
        protected const string PROFILE_ANALYSIS_EN = " to ";
        protected const string PROFILE_ANALYSIS_KO = "~";
        protected const string PROFILE_ANALYSIS_ZH_CN = "～";
        protected const string PROFILE_ANALYSIS_ZH_HANT = "～";

        // 収集最大設定数
        protected const int MAX_PROT_COUNT = 9216;
        #endregion
       
		#region C# Automatic additional processing
        /// <summary>
        /// In a .NET custom format the "/" and ":" characters stand for the current culture's date
        /// and time separators.
        /// </summary>
        private const string	DATE_TIME_FORMAT = "yyyy/MM/dd HH:mm:ss";
        #endregion

        #region string format for culture Deutsch / Italian
        protected const string PROFILE_CULTURE_DE = "de-DE";
        protected const string PROFILE_CULTURE_IT = "it-IT";
        /// <summary>
        /// InitChart skips past these separators by their Length: 5 for " bis " and 3 for " a ".
        /// </summary>
        protected const string PROFILE_ANALYSIS_DE = " bis ";
        protected const string PROFILE_ANALYSIS_IT = " a ";
        #endregion

        #region Member variables
        /// <summary>
        /// Created only in Initialize and null until then, so no method that calls the handler may
        /// run before Initialize.
        /// </summary>
        private TempTurningHandller m_handller;
        protected StringTable m_stringTable;
        /// <summary>
        /// Unit code of the selected unit, from GetProperCode, and passed to CreateDB.
        /// </summary>
        protected uint m_unitCode;
        protected bool m_commErr;
        /// <summary>
        /// Part of the unit name label after its last ':', used as the profile lookup key in
        /// ReadProfileData.
        /// </summary>
        private string m_szUnitName;
        /// <summary>
        /// Set true by the constructor. While it is true, InitChart resets the X axis window to
        /// start at m_ProtStart_DateTime.
        /// </summary>
        private bool m_bIs_First_Prot;
        /// <summary>
        /// Collection start time. It is the X axis origin and the X value of the empty placeholder
        /// points.
        /// </summary>
        private DateTime m_ProtStart_DateTime;
        /// <summary>
        /// Channel count filled by ReadProfileData. It bounds InitChart's loop over sRange and the
        /// per-channel arrays.
        /// </summary>
        public int m_iCH;
        /// <summary>
        /// Both control-mode values are filled by m_handller.GetControlMode in Initialize, and a
        /// failure there ends Initialize with false.
        /// </summary>
        public short m_controlMode_GR1;
        public short m_controlMode_GR2;
        private List<GRID_DATA> m_stMonParamGridDataList;
        private List<GRID_DATA> m_stCtrlOrderGridDataList;
        private List<GRID_DATA> m_stAppendInfoDataList;
        private bool m_bErrorFlg;
        /// <summary>
        /// Unit and decimal setting for each chart side. InitChart sets the Right pair from CH1's
        /// profile range.
        /// </summary>
        public ENG_UNIT m_engUnit_Left;
        public MIN_INC m_minInc_Left;
        public ENG_UNIT m_engUnit_Right;
        public MIN_INC m_minInc_Right;
        /// <summary>
        /// Indexed by zero-based channel number, four entries each, and filled per channel by
        /// InitChart from the matching profile range text.
        /// </summary>
        public ENG_UNIT[] m_engUnit_CHList;
        public MIN_INC[] m_minInc_CHList;
        /// <summary>
        /// Collection interval, starting at TEMPTURNING_PROTTIMER_VAL.
        /// </summary>
        private double m_dProtInterval;
        private bool m_bMonChangeFlg;
        private ST_BASIC_INFO m_BasicInfo;
        private bool m_FormCloseFg;
        private System.ComponentModel.IContainer components;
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
        public C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_MonStatus;
        public C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_ControlOrder;
        private System.Windows.Forms.Label m_label_Guidance;
        /// <summary>
        /// Filled by ReadProfileData. InitChart reads element 0, key 0, whose inner dictionary maps
        /// an input-range code to its display text such as "(250.0～1000.0℃)".
        /// </summary>
        private List<Dictionary<int, Dictionary<int, string>>> m_InputRangeInfo = new List<Dictionary<int, Dictionary<int, string>>>();
        #endregion

        /// <summary>
        /// 温度調節器ダイアログクラス
        /// </summary>
        public TempTurningDlg()
        {
            // 文字列テーブルを取得する
            this.m_stringTable = StringTable.CreateStringTable<TempTurningDlg>(this);
            // The string table comes first because the font name, the culture check and every text
            // below are read from it.
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());

            #region Font size adjustment
            // fontSize starts at 0, so the check always runs. Only the Korean and Traditional
            // Chinese cultures get 8 points, and every other culture keeps the current form font.
            float fontSize = 0;
            if (0 == fontSize)
            {
                if (PROFILE_CULTURE_KO == m_stringTable.GetCulture() || PROFILE_CULTURE_ZH_HANT == m_stringTable.GetCulture())
                {
                    fontSize = 8;
                }
            }
            if(0 != fontSize)
            {
                // A Font cannot be resized in place, so a new one is built with the same name,
                // style, GDI charset and vertical flag and only the size changed.
                this.Font = new System.Drawing.Font(Font.Name, fontSize, this.Font.Style, System.Drawing.GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }
            #endregion

            // The control texts below are set after this call, so the controls must exist by then.
            InitializeComponent();

            //半角→全角文字列置き換え
            IntelliTextRenderCtrl.ChgTextRender(Controls);

            #region 
            // StringTable から文字列を読み込んでメッセージ等を設定する
            m_label_TargetUnit.Text = m_stringTable.GetString((GXW3StringID)2000001);
            m_groupBox_MonStatus.Text = m_stringTable.GetString((GXW3StringID)2000002);
            m_label_ErrorCode_Summary.Text = m_stringTable.GetString((GXW3StringID)2000007);
            m_label_AlarmCode_Summary.Text = m_stringTable.GetString((GXW3StringID)2000010);
            // The error code and alarm code labels both start with the same string until real
            // codes are shown.
            m_label_ErrorCode.Text = m_stringTable.GetString((GXW3StringID)2000033);
            m_label_AlarmCode.Text = m_stringTable.GetString((GXW3StringID)2000033);
            m_button_ErrDetailDisp.Text = m_stringTable.GetString((GXW3StringID)2000008);
            m_button_ErrorClear.Text = m_stringTable.GetString((GXW3StringID)2000009);
            m_label_DateTime.Text = m_stringTable.GetString((GXW3StringID)2000011);
            m_button_TraceClear.Text = m_stringTable.GetString((GXW3StringID)2000037);

            // メニュー
            this.MenuItem_File.Text = m_stringTable.GetString((GXW3StringID)2000019);
            this.MenuItem_Open.Text = m_stringTable.GetString((GXW3StringID)2000020);
            this.MenuItem_Save.Text = m_stringTable.GetString((GXW3StringID)2000021);
            this.MenuItem_Close.Text = m_stringTable.GetString((GXW3StringID)2000022);
            this.MenuItem_Setting.Text = m_stringTable.GetString((GXW3StringID)2000023);
            this.MenuItem_MonDlgSetting.Text = m_stringTable.GetString((GXW3StringID)2000024);
            this.MenuItem_MonRegist.Text = m_stringTable.GetString((GXW3StringID)2000025);
            this.MenuItem_Operation.Text = m_stringTable.GetString((GXW3StringID)2000026);
            this.MenuItem_ProtStart.Text = m_stringTable.GetString((GXW3StringID)2000005);
            this.MenuItem_ProtStop.Text = m_stringTable.GetString((GXW3StringID)2000006);
            this.MenuItem_Option.Text = m_stringTable.GetString((GXW3StringID)2000029);
            this.MenuItem_Sensor.Text = m_stringTable.GetString((GXW3StringID)2000030);

            // GridViewコメント
            this.m_ContextMenuItem_MonRegist.Text = m_stringTable.GetString((GXW3StringID)2000046);
            this.m_ContextMenuItem_Delete.Text = m_stringTable.GetString((GXW3StringID)2000047);
            this.m_ContextMenuItem_ColorChange.Text = m_stringTable.GetString((GXW3StringID)2000048);
            this.m_ContextMenuItem_ViewControl.Text = m_stringTable.GetString((GXW3StringID)2000049);
            this.m_ContextMenuItem_OnView.Text = m_stringTable.GetString((GXW3StringID)2000050);
            this.m_ContextMenuItem_OffView.Text = m_stringTable.GetString((GXW3StringID)2000051);

            // ガイダンスコメント
            this.m_label_Guidance.Text = m_stringTable.GetString((GXW3StringID)2000044);
            this.m_c1FlexGrid_MonStatus.Cols[0].Caption = m_stringTable.GetString((GXW3StringID)2001034);
            this.m_c1FlexGrid_MonStatus.Cols[1].Caption = m_stringTable.GetString((GXW3StringID)2000016);
            this.m_c1FlexGrid_MonStatus.Cols[2].Caption = m_stringTable.GetString((GXW3StringID)2001035);
            this.m_c1FlexGrid_ControlOrder.Cols[0].Caption = m_stringTable.GetString((GXW3StringID)2001034);
            // Columns 1 to 4 share one caption and are told apart by the suffixes "1" to "4".
            this.m_c1FlexGrid_ControlOrder.Cols[1].Caption = m_stringTable.GetString((GXW3StringID)2000018) + "1";
            this.m_c1FlexGrid_ControlOrder.Cols[2].Caption = m_stringTable.GetString((GXW3StringID)2000018) + "2";
            this.m_c1FlexGrid_ControlOrder.Cols[3].Caption = m_stringTable.GetString((GXW3StringID)2000018) + "3";
            this.m_c1FlexGrid_ControlOrder.Cols[4].Caption = m_stringTable.GetString((GXW3StringID)2000018) + "4";

            // ウインドウ見出し
            this.Text = m_stringTable.GetString((GXW3StringID)2000000) + "(" + m_stringTable.GetString((GXW3StringID)2000003) + ")";

            // モニタ表示部
            m_label_ProtStatus.Text = m_stringTable.GetString((GXW3StringID)2000028);
            m_button_ProtStatus.Text = m_stringTable.GetString((GXW3StringID)2000005);
            // Shows the time the dialog was built until monitoring updates the label.
            m_label_DateTimeDisp.Text = DateTime.Now.ToString(DATE_TIME_FORMAT);
            #endregion
            
			#region 
            // データの初期化
            m_ProtStart_DateTime = DateTime.Now;			// 収集開始時刻
            // Makes the first InitChart call set the X axis window.
            m_bIs_First_Prot = true;
            m_stMonParamGridDataList = new List<GRID_DATA>();
            m_stCtrlOrderGridDataList = new List<GRID_DATA>();
            m_stAppendInfoDataList = new List<GRID_DATA>();

            // Defaults for the left side: percent with no decimals.
            m_engUnit_Left = ENG_UNIT.PERCENT;
            m_minInc_Left = MIN_INC.ZERO;
            m_dProtInterval = TEMPTURNING_PROTTIMER_VAL;

            // Four entries for channels CH1 to CH4, written by index in InitChart.
            m_engUnit_CHList = new ENG_UNIT[4];
            m_minInc_CHList = new MIN_INC[4];

            // 付加情報
            this.m_c1FlexGrid_MonStatus.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(FlexGrid_SetupEditor);
            #endregion

            return;
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public bool Initialize()
        {
            // The handler is created here rather than in the constructor, so every handler call
            // depends on Initialize having run. A false return at any step below tells the caller
            // to abandon the dialog.
            m_handller = new TempTurningHandller();

            // ダイアログを表示するユニットの選択
            ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] SupportUnits = UnitDB.GetSupportCpus();
            // If the unit selection dialog returns false, Initialize ends with false before any
            // unit code or data is read.
            if (m_handller.ShowUnitSelectDlg(SupportUnits) == false)
                return false;
            m_unitCode = m_handller.GetProperCode();
            if (UNITCODE_FX5_4LC_FX3 == m_unitCode)
            {
                ShowInfoMessage((GXW3StringID)3000019);	// 温度調節器は非対応となる
                return false;
            }

            // 各種情報読み込み処理
            m_handller.CreateDB(m_unitCode);

            // ユニット名称をセット
            m_label_UnitName.Text = m_handller.GetUnitName();
            // Only the text after the last ':' is kept. For example, "Unit: ABC" splits into
            // "Unit" and " ABC", and the leading space is kept. A name without ':' is used whole.
            string[] title = m_label_UnitName.Text.Split(':');
            m_szUnitName = title[title.Length - 1];

            // プロファイル情報を取得
            m_handller.ReadProfileData(m_szUnitName, ref m_iCH, ref m_InputRangeInfo);

            // バッファメモリ監視用チャートの初期化
            InitChart(m_chart_BufferMemory, 
                            ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR,
                            false);

            // 動作指令／I/O信号チャートの初期化
            InitChart(m_chart_IOSignal, 
                            ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER,
                            false);

            //　制御モードの設定
            if (!m_handller.GetControlMode(ref m_controlMode_GR1, ref m_controlMode_GR2))
            {
                // By this point both charts are initialized, but the grids are not built when the
                // control modes cannot be read.
                return false;
            }
            //　バッファ―メモリ監視タイトルリストの初期化
            InitMonParamGrid();

            //　動作指令リストの初期化
            InitControlOrderGrid();

            // ウィンドウサイズ
            this.Size = new System.Drawing.Size( 1024, 728 );

            // Returns true only after every step above has succeeded and the window has been
            // resized to 1024 × 728.
            return true;
        }

		/// <summary>
        /// チャートを初期化
        /// </summary>
        private bool InitChart(
                                        System.Windows.Forms.DataVisualization.Charting.Chart chart,         // 対象チャート
                                        ENUM_TARGET_GRID_KIND targetChart,										// 対象チャートGridの種類
                                        bool bTraceClearReqest
                                        )
        {
            // 初期化
            short[] sRange = new short[4];
            // Both stay 0 when no profile entry matches CH1's range code, and the Y2 axis and its
            // intervals are then set from zeros.
            double dLrange = 0;     // 目盛下限値
            double dHrange = 0;     // 目盛上限値
            string strUnit = "";
            bool bMinInc = false;

            // この処理は、AxisY2 の Minimum が設定されてしまうと再度 AxisX が変更できなくなってしまう挙動となってしまい、
            // AxisY2 のLrangeを取得する前にAxisX の設定を行う

            // AxisX 基準設定
            chart.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.None;
            // 0.125 day × 24 hours = 3 hours, so the window spans three hours from the start time,
            // plus a very small margin. The window is set only on the first collection, so later
            // calls keep the axis.
            if (m_bIs_First_Prot)
            {
                // ToOADate gives days as a double, the same unit as the DATETIME_CONV constants.
                double dProtStartDate = m_ProtStart_DateTime.ToOADate();
                chart.ChartAreas[0].AxisX.Minimum = dProtStartDate;
                chart.ChartAreas[0].AxisX.Maximum = dProtStartDate + 0.125d + 0.000000001d;     // 3時間チャート幅表示用
                chart.ChartAreas[0].AxisX.ScaleView.Position = dProtStartDate;                  // viewの位置(プロットの時間軸を0にする為、スタート時間を指定)  
            }

            // グラフY軸最大最小値取得
            if ((chart == m_chart_BufferMemory) && (false == bTraceClearReqest))
            {
                // グラフY軸初期化(CH1のみ表示)
                if (false == m_handller.GetCHInputRange(ref sRange))
                {
                    // If the channel input ranges cannot be read, InitChart returns false before
                    // it touches the Y axis or adds the placeholder series.
                    return false;
                }
                Dictionary<int, string> dicChannelRangeInfo = new Dictionary<int, string>();
                // TryGetValue sets the out value to null when key 0 is absent, replacing the empty
                // dictionary made above.
                m_InputRangeInfo[0].TryGetValue(0, out dicChannelRangeInfo);
             
                // For each channel, finds the profile entry whose key equals that channel's range
                // code sRange[i]. It records that channel's unit and decimal setting. Only CH1 (i
                // == 0) sets the axis unit, the label decimals and the numeric range.
                for (int i = 0; i < m_iCH; i++)
                {
                    foreach (KeyValuePair<int, string> kvp in dicChannelRangeInfo)
                    {
                        // プロファイルより値取得
                        if (sRange[i] == kvp.Key)
                        {
                            // "(250.0~1000.0℃)"のような文字列より、大小値を分離する
                            string szTest = "";
                            // Number of characters to skip past the separator to reach the upper
                            // value. It is 1 for the one-character tilde separators.
                            int nStart = 1; // Lrange 解析開始文字列サイズ
                            if (this.m_stringTable.GetCulture() == PROFILE_CULTURE_JA)
                            {
                                szTest = PROFILE_ANALYSIS_JA;
                            }
                            else if (this.m_stringTable.GetCulture() == PROFILE_CULTURE_EN)
                            {
                                szTest = PROFILE_ANALYSIS_EN;
                                nStart = 4;
                            }
                            else if (this.m_stringTable.GetCulture() == PROFILE_CULTURE_KO)
                            {
                                szTest = PROFILE_ANALYSIS_KO;
                            }
                            else if (this.m_stringTable.GetCulture() == PROFILE_CULTURE_ZH_CN)
                            {
                                szTest = PROFILE_ANALYSIS_ZH_CN;
                            }
                            else if (this.m_stringTable.GetCulture() == PROFILE_CULTURE_ZH_HANT)
                            {
                                szTest = PROFILE_ANALYSIS_ZH_HANT;
                            }
                            else if (this.m_stringTable.GetCulture() == PROFILE_CULTURE_DE)
                            {
                                szTest = PROFILE_ANALYSIS_DE;
                                nStart = PROFILE_ANALYSIS_DE.Length;
                            }
                            else if (this.m_stringTable.GetCulture() == PROFILE_CULTURE_IT)
                            {
                                szTest = PROFILE_ANALYSIS_IT;
                                nStart = PROFILE_ANALYSIS_IT.Length;
                            }

                            string szDest = kvp.Value;
                            // The lower value starts one character after this index.
                            int nLrangeStart = szDest.IndexOf("(");

                            if (this.m_stringTable.GetCulture() == PROFILE_CULTURE_IT)
                            {
                                // Italian texts may begin with "(da ". The start index is moved to
                                // that prefix's last character, so the +1 below lands on the
                                // value: in "(da 0.0 a 400.0…", 0 + 3 = 3, and the value starts at
                                // index 4.
                                int nItDaStart = szDest.IndexOf("(da ");
                                if (-1 != nItDaStart)
                                {
                                    nLrangeStart = nItDaStart;
                                    nLrangeStart += "(da ".Length - 1;
                                }
                            }

                            int nLrangeEnd = szDest.IndexOf(")");
                            int nHrangeStart = szDest.IndexOf(szTest);
                            // For "(250.0～1000.0℃)" in Japanese: '(' is at 0, '～' at 6 and ')' at
                            // 14. So szLrange = Substring(1, 5) = "250.0" and szHrange =
                            // Substring(7, 7) = "1000.0℃". The unit is removed further down.
                            string szLrange = szDest.Substring((nLrangeStart + 1), ((nHrangeStart - (nLrangeStart + 1))));
                            string szHrange = szDest.Substring((nHrangeStart + nStart), ((nLrangeEnd - (nHrangeStart + nStart))));


                            // Panel等で表示しているCtrl文字列取得
                            string szCtrl = this.m_stringTable.GetString((GXW3StringID)2000045);
                            // Y軸目盛最小値に指定するため、プロファイルの温度単位より換算ファクタを特定する
                            if (szHrange.Contains(m_stringTable.GetString((GXW3StringID)2000039)))
                            {
                                m_engUnit_CHList[i] = ENG_UNIT.TEMP_C;
                                // Cuts one trailing character, so "1000.0℃" becomes "1000.0".
                                szHrange = szHrange.Substring(0, szHrange.Length - 1);  // 単位部分を削除
                                if (0 == i)       // CH1のときはチャートY軸の表示単位も変換ファクタも無視して補正
                                {
                                    m_engUnit_Right = ENG_UNIT.TEMP_C;
                                    strUnit = m_stringTable.GetString((GXW3StringID)2000039);
                                }
                            }
                            else if (szHrange.Contains(m_stringTable.GetString((GXW3StringID)2000040)))
                            {
                                m_engUnit_CHList[i] = ENG_UNIT.TEMP_F;
                                // This branch and the control branch below each cut two trailing
                                // characters.
                                szHrange = szHrange.Substring(0, szHrange.Length - 2);  // 単位部分を削除
                                if (0 == i)       // CH1のときはチャートY軸の表示単位も変換ファクタも無視して補正
                                {
                                    m_engUnit_Right = ENG_UNIT.TEMP_F;
                                    strUnit = m_stringTable.GetString((GXW3StringID)2000040);
                                }
                            }
                            else if (szHrange.Contains(szCtrl))
                            {
                                m_engUnit_CHList[i] = ENG_UNIT.NONE;
                                szHrange = szHrange.Substring(0, szHrange.Length - 2);  // 単位部分を削除
                                if (0 == i)       // CH1のときはチャートY軸の表示単位も変換ファクタも無視して補正
                                {
                                    m_engUnit_Right = ENG_UNIT.NONE;
                                    strUnit = "";
                                }
                            }

                            // 小数点以下があるときはY軸ラベルの小数部表記を 0.0 にする
                            if (szLrange.Contains("."))
                            {
                                m_minInc_CHList[i] = MIN_INC.FIRST_PLACE;
                                if (0 == i)         // CH1のときはチャートY軸の表示単位も変換ファクタも無視して補正
                                {
                                    m_minInc_Right = MIN_INC.FIRST_PLACE;
                                    bMinInc = true;
                                }
                            }

                            // 最大値最小値はCH1の値を採用する
                            if (0 != i)
                            {
                                break;
                            }

                            // 最小値 最大値取得
                            dLrange = double.Parse(szLrange, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
                            dHrange = double.Parse(szHrange, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
                            break;
                        }
                    }
                }

                chart.ChartAreas[0].AxisY2.Minimum = dLrange;		// 目盛下限値
                chart.ChartAreas[0].AxisY2.Maximum = dHrange;		// 目盛上限値

                // 軸ラベルの幅設定(上下限値の1/10)
                if (0 > dLrange)
                {
                    // 下限値がマイナス値の場合は分母にプラス化したものを使用
                    chart.ChartAreas[0].AxisY2.LabelStyle.Interval = (Math.Abs(dLrange) + dHrange) / 10;
                    // With a negative lower value the span is |L| + H. For L = -200 and H = 400
                    // the span is 600, so labels and major ticks fall every 60, grid lines every
                    // 30 and minor ticks every 6.
                    chart.ChartAreas[0].AxisY2.MajorTickMark.Interval = (Math.Abs(dLrange) + dHrange) / 10;
                    chart.ChartAreas[0].AxisY2.MajorGrid.Interval = (Math.Abs(dLrange) + dHrange) / 20;
                    chart.ChartAreas[0].AxisY2.MinorTickMark.Interval = (Math.Abs(dLrange) + dHrange) / 100;
                }
                else
                {
                    // 下限値が0値以上はそのまま使用
                    chart.ChartAreas[0].AxisY2.LabelStyle.Interval = dHrange / 10;
                    // With L ≥ 0 only H is divided. For 250 to 1000, labels fall every 100, grid
                    // lines every 50 and minor ticks every 10.
                    chart.ChartAreas[0].AxisY2.MajorTickMark.Interval = dHrange / 10;
                    chart.ChartAreas[0].AxisY2.MajorGrid.Interval = dHrange / 20;
                    chart.ChartAreas[0].AxisY2.MinorTickMark.Interval = dHrange / 100;
                }

                // Y軸単位
                string szLabel = "0";		// 整数部は固定で Y軸ラベルに出す
                // The label format is "0", or "0.0" when CH1 has decimals, and the unit text is
                // appended. In a numeric format the unit characters print as literals, so 250 is
                // shown as "250.0" followed by the unit.
                if (bMinInc)                 // 小数点ありの場合最小値表示を補正
                {
                    szLabel += ".0";  // 整数以下の表示を0.0にする
                }
                if ("" != strUnit)
                {
                    szLabel = szLabel + strUnit;        // 単位を格納する
                }
                chart.ChartAreas[0].AxisY2.LabelStyle.Format = szLabel;     // Y軸表示設定
            }

            // チャートEmptyデータ設定
            // 期間外の履歴削除用空データ作成
            System.Windows.Forms.DataVisualization.Charting.Series SeriesDummy = new System.Windows.Forms.DataVisualization.Charting.Series();
            // The placeholder series and its two empty points pin a DateTime X series to the chart
            // from the start time. Points marked IsEmpty are not drawn. The monitor chart's
            // placeholder uses the secondary Y axis as a line, and the other chart uses the
            // primary axis as a step line.
            SeriesDummy.IsVisibleInLegend = false;												// 凡例不要
            SeriesDummy.Name = "DummySeries";													// Series名
            SeriesDummy.XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;	// 第一軸
            SeriesDummy.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            if (targetChart == ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR)
            {
                SeriesDummy.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;	// 第二軸
                SeriesDummy.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line; 	// ライン
            }
            else
            {
                SeriesDummy.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;   // 第一軸
                SeriesDummy.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine; // ステップライン
            }
            chart.Series.Add(SeriesDummy);
            // Emptyデータ設定
            System.Windows.Forms.DataVisualization.Charting.DataPoint DataDummyFirst = new System.Windows.Forms.DataVisualization.Charting.DataPoint();
            System.Windows.Forms.DataVisualization.Charting.DataPoint DataDummyEnd = new System.Windows.Forms.DataVisualization.Charting.DataPoint();
            // The second empty point sits one second after the start, so the placeholder spans a
            // nonzero time interval.
            TimeSpan Span1S = new TimeSpan(0, 0, 1);						//　1s
            DataDummyFirst.SetValueXY(this.m_ProtStart_DateTime, 0); 
            DataDummyFirst.IsEmpty = true;
            // Points go to Series[0], which is the placeholder only when the chart held no series
            // before the Add above.
            chart.Series[0].Points.Add(DataDummyFirst);
            DataDummyEnd.SetValueXY(this.m_ProtStart_DateTime + Span1S, 1);
            DataDummyEnd.IsEmpty = true;
            chart.Series[0].Points.Add(DataDummyEnd);

            #region 
            // The monitor chart also gets a placeholder on the primary Y axis, so both of its Y
            // axes carry a series.
            if (targetChart == ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR)
            {
                System.Windows.Forms.DataVisualization.Charting.Series SeriesDummy2 = new System.Windows.Forms.DataVisualization.Charting.Series();
                SeriesDummy2.IsVisibleInLegend = false;												// 凡例不要
                SeriesDummy2.Name = "DummySeries2";													// Series名
                SeriesDummy2.XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;	// 第一軸
                SeriesDummy2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
                
                SeriesDummy2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;	// 第一軸
                SeriesDummy2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;	// ライン
                
                chart.Series.Add(SeriesDummy2);
                // Emptyデータ設定
                System.Windows.Forms.DataVisualization.Charting.DataPoint DataDummy2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint();
                System.Windows.Forms.DataVisualization.Charting.DataPoint DataDummyEnd2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint();

                DataDummy2.SetValueXY(this.m_ProtStart_DateTime, 0); 
                DataDummy2.IsEmpty = true;
                // Series[1] is this second placeholder when the chart held no series before
                // InitChart.
                chart.Series[1].Points.Add(DataDummy2);

                DataDummyEnd2.SetValueXY(this.m_ProtStart_DateTime + Span1S, 1);
                DataDummyEnd2.IsEmpty = true;
                chart.Series[1].Points.Add(DataDummyEnd2);
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Turns the 1-based channel number into a 0-based index: iCH 3 gives 2. A value of 0 or
        /// less, as after a failed profile parse, gives 0, so the row is handled as CH1.
        /// </summary>
        private int GetCH(GRID_DATA GridData)
        {
            int nTmpCHNum = GridData.iCH - 1;
            if (0 > nTmpCHNum)
            {
				// プロファイル解析に失敗したとき用　CH1として扱う。
                nTmpCHNum = 0;
            }
            return nTmpCHNum;
        }

        /// <summary>
        /// Builds the channel label from the 1-based number: iCH 2 gives "CH2", and rows with
        /// additional information get "*CH2".
        /// </summary>
        private string GetCHStr(GRID_DATA GridData, bool bAppendInfoFlg)
        {
            string szCH = "CH" + GridData.iCH.ToString();
            if (true == bAppendInfoFlg)             // 付加情報の場合に “∗”を先頭行に付加する
            {
                szCH = "*" + szCH;
            }

            return szCH;
        }

        /// <summary>
        /// A row is plotted only when its Dispgraph flag is set, the item is supported by the unit
        /// and it is not an additional-information row. Any one of these failing gives false.
        /// </summary>
        private bool IsProtEnable(GRID_DATA GridData, bool bAppendChar)
        {
            bool bStatus=  GridData.ParamData.Dispgraph;
            if (false == GridData.ParamData.IsSupportItem())
            {
                bStatus = false;        // 機能の設定が無い場合は対象外
            }
            // 付加情報は無効
            if (true == bAppendChar)
            {
                bStatus = false;
            }
            return bStatus;
        }

        /// <summary>
        /// True only for the four BAND_ kinds (zone sensitivity, zone set value, zone monitor value
        /// and percent set value), and false for every other PROTKIND.
        /// </summary>
        private bool IsZoneAddFlg(PROTKIND protkind)
        {
            bool bStatus = false;

            if ((PROTKIND.BAND_AdjustSens == protkind )                         // ゾーン調整感度
                || (PROTKIND.BAND_SetVal == protkind)                           // ゾーン設定値
                  || (PROTKIND.BAND_Mon == protkind)                            // ゾーン指示値
                    || (PROTKIND.BAND_SetValPercent == protkind)                // Manipulated variable(-5.0000%～105.0%)
                )
            {
                bStatus = true;
            }

            return bStatus;
        }

    }
}
