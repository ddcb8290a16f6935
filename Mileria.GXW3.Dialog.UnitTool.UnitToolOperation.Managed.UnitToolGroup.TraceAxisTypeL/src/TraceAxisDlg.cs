/*
 * Runs one axis-trace session: the user picks a unit, sets trace conditions in a child dialog,
 * starts and stops a trace, and then reads the result as a graph plus a tabbed grid of cursor
 * values and minimum/maximum values. The dialog can also load and save trace files. Controller
 * notifications arrive as window messages that WndProc sends to the OnCon* handlers; at 100 %
 * progress the data is fetched, drawn by DispTraceData and written into the grid by UpdateGrid.
 * The handlers share m_bGetData, m_bSaved, m_bSetCond, m_iTracing, the per-line visibility flags
 * in m_lChecked and the applied scales m_dHScale/m_dVScale. Wave data (four lines) and locus data
 * (two channel pairs) choose different grid layouts and row numbering. Each grid refill needs its
 * Change*Grid layout built first.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
	using System;
    using System.Globalization;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
    using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
    using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Dialog.UnitTool.Common.Managed;
	using Mileria.GXW3.Standard.Managed;
    using C1.Win.C1FlexGrid;
    using Mileria.GXW3.Standard.Managed.Globalization;

	/// <summary>
	/// トレースダイアログのクラスです。
	/// </summary>
	public partial class TraceAxisDlg : TraceDlg
	{
		// User defined messages.
		const uint WM_APP = 0x8000;
			// User-defined Message for HScale Setfocus.
		const uint WM_HSCALE_SETFOCUS = WM_APP + 1;
			// User-defined Message for VScale Setfocus.
		const uint WM_VSCALE_SETFOCUS = WM_APP + 2;
		// Generic user messages.
		const uint WM_USER = (0x0400);
		// Message from controller
		const uint WM_GD2INTELLITRACE_CONERROR		= (WM_USER + 9);
		/// <summary>
		/// Controller notification IDs are offsets from WM_USER and are not in flow order (START is
		/// +14, FINISH +11), so always match them by name. WndProc also handles WM_USER + 16, which
		/// has no named constant here.
		/// </summary>
		const uint WM_GD2INTELLITRACE_INICOND_PROGRESS = (WM_USER + 10);
		const uint WM_GD2INTELLITRACE_START		= (WM_USER + 14);
		const uint WM_GD2INTELLITRACE_FINISH		= (WM_USER + 11);
		const uint WM_GD2INTELLITRACE_GETDATA_PROGRESS	= (WM_USER + 12);
		const uint WM_GD2INTELLITRACE_CANCEL		= (WM_USER + 13);
		const uint WM_GD2INTELLITRACE_TIMELIMIT_OVER		= (WM_USER + 15);
		/// <summary>
		/// Standard Win32 values used only by the PeekMessage call that ends a file load: it
		/// removes a queued left-button-up for this window.
		/// </summary>
		const uint WM_LBUTTONUP = 0x0202;
		const uint PM_REMOVE = 0x0001;

        /// <summary>
        /// Both values are the scale last applied, in percent, where 100 means no magnification.
        /// ChangeGraphScale divides by 100. EditChangeScaleChk compares the combo text with these
        /// values to find an edit that has not been applied yet.
        /// </summary>
        private double m_dHScale = 100.0;
        private double m_dVScale = 100.0;
        //複数カーソルの表示色指定用
        private System.Drawing.Brush m_mfcBrRed = null; 

        // 表示しているデータ数
        private int m_lFixsdCols = 0;

        // 条件設定までされたかフラグ
        private bool m_bSetCond = false;

		// 複数カーソルの縦軸の表示スケールの状態[ true:全て、false:個々 ]
        private bool m_ChkInputData = false;
        /// <summary>
        /// m_ChkInputData stays true while EditChangeScaleChk runs, so a nested call returns true
        /// at once. m_bChkFlg records the scale radio button last accepted (true for the "all"
        /// button). The radio handlers use it to restore the check when a pending scale edit is
        /// rejected.
        /// </summary>
        private bool m_bChkFlg = true;

        //ダイアログクローズかフラグ
        private bool m_bClosingDialog = false;

        // Status blinking timer.
        private System.Windows.Forms.Timer m_blkTimer = null;
        // Update grid timer.
        private System.Windows.Forms.Timer m_grdUpdateTimer = null;

        // 順送り時下矢印
        private System.Drawing.Image m_bmpDownArrow = null;

        /// <summary>ダイアログ初期化完了前のサイズ変更処理を無効にするために使用します。</summary>
        /// <remarks>InitDialogの後に設定します。</remarks>
        private bool m_InitFlag = false;
        /// <summary>
        /// Cleared whenever ReConstruct succeeds in ChangeGraphScale or OnSize, and set at the end
        /// of ScaleInit. ScaleInit shows its message only while this flag is false, so a repeat
        /// request shows nothing until the graph has been rebuilt again.
        /// </summary>
        private bool m_GraphDisplayExceptionFlag = false;
	
		#region コンストラクタ

        /// <summary>
        /// The order of steps matters here. The arrow bitmap and the string table must exist before
        /// InitializeComponent, and the form font is set first so that the controls added to the
        /// form use it.
        /// </summary>
        public TraceAxisDlg(TraceMng mng)
            : base(mng)
        {
            // メンバ変数の初期化
            m_dHScale = 100.0;
            m_dVScale = 100.0;
            m_bSetCond = false;
            m_lFixsdCols = 0;
            // Every one of the four lines starts out checked (1). Grid and graph code treat only
            // the exact value 1 as visible.
            for (int i = 0; i < m_lChecked.Length; ++i)
			{
				m_lChecked[i] = 1;
			}
            m_ChkInputData = false;
            m_bChkFlg = true;

            // This must run before InitializeComponent, which assigns m_bmpDownArrow to all four
            // arrow PictureBoxes. If it moved later, those boxes would get a null image.
            m_bmpDownArrow = Resources.INTELLITRACE_DOWN_ARROW.ToBitmap();

            // The font and culture checks below use the table right away, as do the row-title
            // builders later through GetString.
            m_stringTable = StringTable.CreateStringTable<TraceAxisDlg>(this);

            // Font変更
            FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());
            // Only these two cultures get an 8-point font. The new font keeps the family, style,
            // charset and vertical flag of the current one; every other culture keeps the default
            // size.
            if ("ko-KR" == this.m_stringTable.GetCulture() || "zh-TW" == this.m_stringTable.GetCulture())
            {
                int fontSize = 8;

                this.Font = new Font(this.Font.Name, fontSize, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            // Runs last, so the controls created here inherit the font chosen above as their
            // ambient font.
            InitializeComponent();
        }

		#endregion

		#region PUBLIC 関数


        /// <summary>
        /// Passes the trace type straight through to the base class and returns its status
        /// unchanged.
        /// </summary>
        public override uint Initialize(ushort wTraceType)
        {
            return base.Initialize(wTraceType);
        }

   		/// <summary>ダイアログ初期化処理</summary>
		public override bool OnInitDialog()
		{
            // 親ダイアログの基本処理呼び出し
            base.OnInitDialog();    

			// タイトルのセット
            this.m_mfcStaOperationFlow.Text                 = this.LoadString(GXW3StringID.ID_UnitTool_TRACE_013);
            this.m_mfcTraceStatus.Text                      = this.LoadString(GXW3StringID.ID_UnitTool_TRACE_046);
            this.m_mfcStaticCondition.Text                 = this.LoadString(GXW3StringID.ID_UnitTool_TRACE_036);
			// The value labels get the same placeholder string that Clear writes later, so a fresh
			// dialog looks the same as a cleared one.
			this.m_mfcSettingEnd.Text						= this.LoadString(GXW3StringID.ID_UnitTool_TOOL_079);
            this.m_mfcStaSettingEndT.Text                   = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_043);
            this.m_mfcSettingStart.Text                    = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_079);
            this.m_mfcStaSettingStartT.Text                 = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_042);
            this.m_mfcSettingInterval.Text                  = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_079);
            this.m_mfcSettingIntervalTitle.Text             = this.LoadString(GXW3StringID.ID_UnitTool_TRACE_037);
            this.m_mfcSettingPointTitle.Text				= this.LoadString(GXW3StringID.ID_UnitTool_TOOL_044);
            this.m_mfcSettingPoint.Text						= this.LoadString(GXW3StringID.ID_UnitTool_TOOL_079);
			this.m_mfcStartTrace.Text						= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_045);
            this.m_mfcBtnSetCondition.Text                  = this.LoadString(GXW3StringID.ID_UnitTool_TRACE_035);
			this.m_mfcDispNow.Text							= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_047);
			this.m_mfcBtnSelectUnit.Text					= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_034);
            this.m_mfcUnitName.Text                        = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_083);
            this.m_mfcStaUnitnameT.Text                    = this.LoadString(GXW3StringID.ID_UnitTool_TRACE_032);
            this.m_mfcGroupDispState.Text                   = this.LoadString(GXW3StringID.ID_UnitTool_TRACE_048);
			this.m_mfcTraceDateTime.Text					= this.LoadString(GXW3StringID.ID_UnitTool_TOOL_031);
			this.m_mfcStaTraceDatetimeT.Text				= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_053);
			this.m_mfcTraceTime.Text						= this.LoadString(GXW3StringID.ID_UnitTool_TOOL_030);
			this.m_mfcStaTraceTimeT.Text					= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_051);
			this.m_mfcUnitName2.Text						= this.LoadString(GXW3StringID.ID_UnitTool_TOOL_083);
			this.m_mfcStaUnitname2T.Text					= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_049);
			this.m_mfcStaticScale.Text						= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_055);
			this.m_mfcRdoAll.Text						= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_056);
			this.m_mfcRdoEach.Text					= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_057);
			this.m_mfcStaticExrate.Text				= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_058);
			this.m_mfcStaVScalePercent.Text				= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_061);
            this.m_mfcStaHScalePercent.Text = this.LoadString(GXW3StringID.ID_UnitTool_TRACE_061);
			this.m_mfcStaVScaleT.Text					= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_060);
            this.m_mfcStaHScaleT.Text = this.LoadString(GXW3StringID.ID_UnitTool_TRACE_062);
			this.m_mfcBtnScaleInit.Text					= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_059);
			this.m_mfcStaTraceResult.Text					= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_064);
            // The two axis-unit labels start empty and are handed to the graph below; true
            // registers the vertical label and false the horizontal one.
            this.m_mfcStaTraceVUnit.Text                    = ""; 
            this.m_mfcStaTraceHUnit.Text                    = ""; 
			this.m_mfcATimeT.Text							= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_066);
			this.m_mfcATime.Text							= this.LoadString(GXW3StringID.ID_UnitTool_TOOL_030);
			this.m_mfcBTimeT.Text					= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_068);
			this.m_mfcBTime.Text					= this.LoadString(GXW3StringID.ID_UnitTool_TOOL_030);
			this.m_mfcABTimeT.Text				= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_073);
			this.m_mfcABTime.Text				= this.LoadString(GXW3StringID.ID_UnitTool_TOOL_030);
			this.m_mfcBtnOpenData.Text					= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_070);
			this.m_mfcTraceData.Text				= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_071);
			this.m_mfcBtnClose.Text						= this.LoadString(GXW3StringID.ID_UnitTool_TRACE_072);
            this.m_mfcDispType.Text                         = ""; 
			this.Text									= "";

            // グラフ状態表示テキスト
            m_gd2IntelliTraceGraph.SetAxisLabelControl( this.m_mfcStaTraceVUnit , true );
            m_gd2IntelliTraceGraph.SetAxisLabelControl( this.m_mfcStaTraceHUnit , false );

            // グラフウィンドウの初期化
            // 現在のグラフ＆ウィンドウサイズを保存
            this.m_iCurrentWindowSizeX = this.m_gd2IntelliTraceGraph.Size.Width;
            // Stores the graph's starting size as the current window size. OnSize replaces these
            // values after each successful resize.
            this.m_iCurrentWindowSizeY = this.m_gd2IntelliTraceGraph.Size.Height;

            // 複数カーソル色（赤）
            ExtensionMethods.CreateSolidBrush( m_mfcBrRed , TraceDef.INTELLITRACE_COLOR_RED ); 

            // control is set to this just below, so the null check always passes and InitGraph
            // always runs.
            Control control = null;

            // トレースデータ分類のグラフ初期化
            control = this; 
            if( null != control )
            {
                this.InitGraph();
            }

            // 最小サイズの設定
            this.MinimumSize = new Size( this.Size.Width , this.Size.Height );

			// 各コントロールの初期化
			this.InitDlgItem();

			// サイズ変化時のグリッドの変化設定
			this.InitSettings();

            // ユニットリストの作成
			#region ユニットリスト作成
            UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] stProperCodeAry_C_WAVE = { 
                new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x9045 , wCorrProperCode = 0x0000 , wCPUSeries = 2  } , 
                new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x9047 , wCorrProperCode = 0x0000 , wCPUSeries = 2  } , 
                new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x9041 , wCorrProperCode = 0x0000 , wCPUSeries = 2  } , 
                new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x9043 , wCorrProperCode = 0x0000 , wCPUSeries = 2  }  
            };

            // Each entry is built with wCorrProperCode 0 and wCPUSeries 2. The hex codes are
            // passed through as they are to the unit selection dialog.
            UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] stProperCodeAry_C_LOCUS = { 
                new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x9044 , wCorrProperCode = 0x0000 , wCPUSeries = 2  } , 
                new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){ wProperCode = 0x9040 , wCorrProperCode = 0x0000 , wCPUSeries = 2  }  
            };
			#endregion

			// The first list is always offered. m_stUnitCodeAry later goes to ShowUnitSelectDlg to
			// limit which units can be chosen.
			for (int i = 0; i < stProperCodeAry_C_WAVE.Length; ++i)
			{
				m_stUnitCodeAry.Add(stProperCodeAry_C_WAVE[i]);
			}

            // データ登録 データタイプによって登録情報を変化させる
			UInt16 DataTyp = m_gd2IntelliTraceData.GetDataType();
			// The second list is appended only when the data type is wave. For locus data only the
			// four codes of the first list are offered.
			if( TraceDef.INTELLITRACE_DATATYPE_S_WAVE == DataTyp )
			{
				for( int i = 0 ; i < stProperCodeAry_C_LOCUS.Length ; ++i )
					m_stUnitCodeAry.Add( stProperCodeAry_C_LOCUS[ i ] );
			}

			//点滅用タイマー作成
			m_blkTimer = new System.Windows.Forms.Timer();
			// The blink timer ticks every 500 ms and toggles the visibility of m_uiBlinkWndID.
			// DispStartTrace starts it; OnConTraceFinish and DispStopTrace stop it.
			m_blkTimer.Enabled = false;
			m_blkTimer.Interval = 500;
			m_blkTimer.Tick += new EventHandler(this.OnTimer_Blink);
			//GRID更新用タイマー作成
			m_grdUpdateTimer = new System.Windows.Forms.Timer();
			// The 1 ms grid timer works as a one-shot: OnSize restarts it on each resize and
			// OnTimer_GridUpdate stops it before calling UpdateGrid. A burst of resizes therefore
			// produces one grid refresh once the message loop is free.
			m_grdUpdateTimer.Enabled = false;
			m_grdUpdateTimer.Interval = 1;
			m_grdUpdateTimer.Tick += new EventHandler(this.OnTimer_GridUpdate);
			// From here on OnSize does real work. Resize events raised earlier, for example during
			// InitializeComponent, return at its first check.
			m_InitFlag = true; // 初期化フラグON
            IntelliTextRenderCtrl.ChgTextRender( this.Controls );

			// Always reports success; none of the steps above returns a failure code.
			return true;
		}

        /// <summary>
        /// Runs from the Disposed event. Each timer is stopped before it is disposed so no further
        /// Tick can reach a half-torn-down form. Each field is nulled so a second call skips it.
        /// </summary>
        private void TraceAxisDlg_Dispose(object sender, EventArgs e)
        {
            if (m_mfcBrRed != null)
            {
                m_mfcBrRed.Dispose();
                m_mfcBrRed = null;
            }
            if (m_blkTimer != null)
            {
                m_blkTimer.Stop();
                m_blkTimer.Dispose();
                m_blkTimer = null;
            }
            if (m_grdUpdateTimer != null)
            {
                m_grdUpdateTimer.Stop();
                m_grdUpdateTimer.Dispose();
                m_grdUpdateTimer = null;
            }
            // The bitmap is only released from the reference here, not disposed.
            this.m_bmpDownArrow = null;

            // The base-class cleanup runs after this class's own resources are released.
            TraceDlg_Dispose();
        }

        /// <summary>
        /// OnInitDialog runs from Load rather than from the constructor. By then the trace data
        /// type set through Initialize is available, and the window handle exists for the
        /// message-based helpers.
        /// </summary>
        private void TraceAxisDlg_Load(object sender, EventArgs e)
        {
            OnInitDialog();
        }

        /// <summary>GRAPH初期化</summary>
		private void InitGraph()
		{
            // Stays 0 when the data type is neither wave (1) nor locus (2); that value is passed
            // as-is to the graph's Initialize.
            int TraceType = 0;     // トレースタイプ
            UInt16 TraceDataType = m_gd2IntelliTraceData.GetDataType();

			// ターゲットのグラフ矩形を取得
			System.Drawing.Rectangle rcGraph = new System.Drawing.Rectangle(0, 0, 0, 0);
			// The window rectangle supplies the graph size: for example Left 0, Right 567 gives a
			// width of 567.
			ExtensionMethods.GetWindowRect(m_gd2IntelliTraceGraph, ref rcGraph);

			// グラフの高さと幅
			Int64 iTargetY = rcGraph.Bottom - rcGraph.Top;	// = GraphHeight
			// The sizes are computed as Int64 and narrowed to int when passed to Initialize.
			Int64 iTargetX = rcGraph.Right - rcGraph.Left;	// = GraphWidth

			// グラフの軸を作る
			if (TraceDataType == TraceDef.INTELLITRACE_DATATYPE_S_WAVE)
				TraceType = 1;	// 波形
			else if (TraceDataType == TraceDef.INTELLITRACE_DATATYPE_S_LOCUS)
				TraceType = 2;	// 軌跡

            // 枠サイズの指定
            this.m_gd2IntelliTraceGraph.SetFrameSize(30, 30); // 枠サイズの設定

            // 初期化を行ってから、表示の収まり具合のチェック（描画はReDrawInsideで行う）
            this.m_gd2IntelliTraceGraph.Initialize((int)iTargetX, (int)iTargetY, 1.0, 1.0, TraceType);

            // スクロールバーの表示
            this.m_gd2IntelliTraceGraph.EnableScrollBar(true, true);  // Horz
            // The first argument picks the scroll bar (true for horizontal, false for vertical)
            // and the second enables it.
            this.m_gd2IntelliTraceGraph.EnableScrollBar(false, true);  // Vert

            // 目盛りラベルのクリア
            this.m_gd2IntelliTraceGraph.ClearAxisLabel();

            // AxisLabelに設定する、文字列バッファ
			TraceDlg._T("");
			// Axis captions are set here only for wave data. Locus captions depend on the channel
			// pairs and are built per pair in SetRowTitleLocus.
			string szAliasBuffer = TraceDlg._T("");

			// 波形
			if( TraceDataType == TraceDef.INTELLITRACE_DATATYPE_S_WAVE ){
                // Both wave axis captions come from fixed resource strings; the boolean picks
                // which axis each caption goes to.
                szAliasBuffer = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_126).GetBuffer();
                this.m_gd2IntelliTraceGraph.SetAxisLabel(true, szAliasBuffer);
                szAliasBuffer = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_127).GetBuffer();
                this.m_gd2IntelliTraceGraph.SetAxisLabel(false, szAliasBuffer);
			}
            // 目盛りラベル設定欄のサイズ調整（描画はReDrawInsideで行う）
			m_gd2IntelliTraceGraph.FitAxisLabel();
		}

        /// <summary>ダイアログのタイトル設定</summary>
        private void InitDlgItem()
        {
            // The window title depends on the data type. A data type that is neither wave nor
            // locus leaves the title unchanged.
            UInt16 TraceDataType = this.m_gd2IntelliTraceData.GetDataType();
            string strbuf = TraceDlg._T("");
            if (TraceDataType == TraceDef.INTELLITRACE_DATATYPE_S_WAVE)
            {
                strbuf = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_021);
                this.SetWindowText(strbuf);
            }
            else if (TraceDataType == TraceDef.INTELLITRACE_DATATYPE_S_LOCUS)
            {
                // Locus mode does not use the interval setting or the A/B cursor times, so those
                // labels are hidden. UpdateGrid writes the A/B times only in wave mode.
                strbuf = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_022);
                this.SetWindowText(strbuf);

                // 軌跡のタイトル
                strbuf = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_068);

                // 順送りを利用しないため、順送り用のカーソル表示をしないように修正
                this.m_mfcSettingIntervalTitle.ShowWindow(false);
                this.m_mfcSettingInterval.ShowWindow(false);
                this.m_mfcATime.ShowWindow(false);
                this.m_mfcATimeT.ShowWindow(false);
                this.m_mfcBTime.ShowWindow(false);
                this.m_mfcBTimeT.ShowWindow(false);
                this.m_mfcABTime.ShowWindow(false);
                this.m_mfcABTimeT.ShowWindow(false);
            }

            // トレース管理ダイアログ全体の初期化 （ボタンコントロール）
            this.m_mfcBtnSetCondition.EnableWindow(false);		// 設定ボタン
            // Every step button starts disabled. The bold unit-select button marks the first step;
            // later handlers move the bold font along the flow: select unit, set conditions, start
            // trace.
            this.m_mfcStartTrace.EnableWindow(false);			// 順送り開始ボタン
            this.m_mfcDispNow.EnableWindow(false);              // 順送り中止ボタン
            this.m_mfcTraceData.EnableWindow(false);			// データ保存ボタン
            this.m_mfcTraceData.EnableWindow(false);			// データ保存ボタン
            this.m_mfcBtnSelectUnit.Font = this.m_cFontBold;	// ユニット選択ボタン

            // 表示倍率変更ダイアログ表示項目の初期状態設定
            this.m_mfcRdoAll.SetCheck(1);
            // Drawing is off while the combos are filled and set to their first item, so no redraw
            // caused by these selections reaches the graph until the flag is turned back on below.
            this.m_gd2IntelliTraceGraph.SetDrawFlag(false);
			
			// HScaleコンボボックスの初期化
			this.m_mfcCmbHScale.AddString(			TraceDlg._T("100"));
			// Both combos list 100 to 1000 in steps of 100. Index 0 is "100", which matches the
			// initial m_dHScale and m_dVScale.
			this.m_mfcCmbHScale.AddString(			TraceDlg._T("200"));
			this.m_mfcCmbHScale.AddString(			TraceDlg._T("300"));
			this.m_mfcCmbHScale.AddString(			TraceDlg._T("400"));
			this.m_mfcCmbHScale.AddString(			TraceDlg._T("500"));
			this.m_mfcCmbHScale.AddString(			TraceDlg._T("600"));
			this.m_mfcCmbHScale.AddString(			TraceDlg._T("700"));
			this.m_mfcCmbHScale.AddString(			TraceDlg._T("800"));
			this.m_mfcCmbHScale.AddString(			TraceDlg._T("900"));
			this.m_mfcCmbHScale.AddString(			TraceDlg._T("1000"));
			this.m_mfcCmbHScale.SetCurSel(0);
			// Caps typed input at four characters, which is the length of "1000", the largest
			// accepted scale.
			this.m_mfcCmbHScale.LimitText(4);

			// VScaleコンボボックスの初期化
			this.m_mfcCmbVScale.AddString(			TraceDlg._T("100"));
			this.m_mfcCmbVScale.AddString(			TraceDlg._T("200"));
			this.m_mfcCmbVScale.AddString(			TraceDlg._T("300"));
			this.m_mfcCmbVScale.AddString(			TraceDlg._T("400"));
			this.m_mfcCmbVScale.AddString(			TraceDlg._T("500"));
			this.m_mfcCmbVScale.AddString(			TraceDlg._T("600"));
			this.m_mfcCmbVScale.AddString(			TraceDlg._T("700"));
			this.m_mfcCmbVScale.AddString(			TraceDlg._T("800"));
			this.m_mfcCmbVScale.AddString(			TraceDlg._T("900"));
			this.m_mfcCmbVScale.AddString(			TraceDlg._T("1000"));
			this.m_mfcCmbVScale.SetCurSel(0);
			this.m_mfcCmbVScale.LimitText(4);

			// 表示倍率変更ダイアログ表示項目の初期状態設定
			this.m_gd2IntelliTraceGraph.SetDrawFlag(true);
		}

        // Grid表示初期化
		private void InitSettings()
		{
			// トレースタイプごとにタイトル表示替え
			UInt16 TraceDatatype = m_gd2IntelliTraceData.GetDataType();

			// 固定列が残っている場合に順送りチェックボックスが見れなくなるので削除（セット時、切り替え時のみ削除）			
			m_vsflexgridAna.Cols.Fixed = 0;
			//フォーカス枠を消す
			m_vsflexgridAna.FocusRect = FocusRectEnum.None;

            // 順送り用チェックボックスの登録
            if (TraceDef.INTELLITRACE_DATATYPE_S_WAVE == TraceDatatype)
            {
                // トレースタイプ（波形）のGRID用タイトル作成
                SetGridTitleWave();
                // The wave grid scrolls horizontally; the locus grid has no scroll bars.
                m_vsflexgridAna.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            }
            else if (TraceDef.INTELLITRACE_DATATYPE_S_LOCUS == TraceDatatype)
            {
                // トレースタイプ（軌跡）のGRID用タイトル作成
                SetGridTitleLocus();
                m_vsflexgridAna.ScrollBars = System.Windows.Forms.ScrollBars.None;
            }

			// サイズが変更された時に表変更されるように設定。
			m_vsflexgridAna.ExtendLastCol = true;
		}

        // トレースタイプ（波形）のGRID用タイトル作成
		private void SetGridTitleWave()
		{
			string strbuf = TraceDlg._T("");

            //カーソル表示
            strbuf = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_136);
            // Tab 0 shows the cursor values and tab 1 the minimum/maximum values.
            m_mfcTabPageCurPos.Text = strbuf;
			//データ最大値・最小値
            strbuf = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_135);
            n_mfxtabPageDataMaxMin.Text = strbuf;

            // Wave data has no third tab, so the page is removed, disposed and set to null. From
            // then on only locus code paths may touch n_mfxtabPageDataAllMaxMin; ChangeMinMaxGrid
            // reaches it only for locus tab 2.
            m_mfcTabLocusGrid.Controls.Remove(n_mfxtabPageDataAllMaxMin);
            n_mfxtabPageDataAllMaxMin.Dispose();
            n_mfxtabPageDataAllMaxMin = null;

            //検索したGridがタブによって違うため、使用するGridを毎回切り替える
            ChangeCursorWaveGrid();
            
        }
		
        // トレースタイプ（軌跡）のGRID用タイトル作成
		private void SetGridTitleLocus()
		{
			// Locus keeps all three tabs: cursor values, the limited (trace-range)
			// minimum/maximum, and the minimum/maximum over all data.
			string strbuf = TraceDlg._T("");

            // カーソル表示
            strbuf = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_071);
            m_mfcTabPageCurPos.Text = strbuf;
			// 軌跡データ最大値・最小値
            strbuf = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_072);
            n_mfxtabPageDataMaxMin.Text = strbuf;
			// 全データ最大値・最小値
            strbuf = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_135);
            n_mfxtabPageDataAllMaxMin.Text = strbuf;

            // 検索したGridがタブによって違うため、使用するGridを毎回切り替える
            ChangeCursorGrid();
		}

        /// <summary>トレースデータ表示とグラフ表示初期化</summary>
		private void OnBnClickedOpenTraceData(Object sender, EventArgs e)
		{
			// Each action handler first applies any scale value typed but not yet confirmed. If
			// that value is rejected, the action is abandoned.
			if (this.EditChangeScaleChk(false) == false) return;

            string strbuf = TraceDlg._T("");

            this.m_mfcBtnOpenData.SetFocus();   // フォーカス前の状態へ戻す

			// 未保存データの確認
            if (this.m_bSaved == false)
            {
                // If the user cancels the save prompt, or the chosen save fails, the file is not
                // opened and the unsaved data stays in place.
                if (this.ConfirmNoSaveData() == false)
                {
                    this.m_mfcBtnOpenData.SetFocus();   // フォーカス前の状態へ戻す
                    return;
                }
            }

			// トレースデータの読み込み
			TraceFileIO WavePropetyClass = new TraceFileIO(m_gd2IntelliTraceData);
			// LoadTraceFile fills the shared m_gd2IntelliTraceData passed to the TraceFileIO
			// constructor. Any nonzero result is a failure and returns quietly with focus
			// restored.
			UInt32 result = WavePropetyClass.LoadTraceFile();	// データが正しいかどうか?
			this.m_mfcBtnOpenData.SetFocus();	// フォーカス前の状態へ戻す
			if (result != 0)
			{
				this.m_mfcBtnOpenData.SetFocus();
				return;
			}
			else
            {
                // Data read from a file counts as already saved, so closing or starting something
                // new does not prompt to save it.
                m_bGetData = true;
                //ファイルからだから保存済み

                m_bSaved = true;

                // Msg only receives the message removed by the PeekMessage call at the end. That
                // call discards a queued left-button-up for this window so a mouse release left
                // over from the file dialog is not delivered afterwards.
                ExtensionMethods.MSG Msg;

                // All four lines are made visible before drawing, so every line in the loaded file
                // appears no matter what the user unchecked earlier.
                for (int i = 0; i < 4; i++)
                {
                    m_lChecked[i] = 1;
                }
                // トレース条件の表示
                this.DispSetCondition();
                // Marks conditions as shown, so later tab switches rebuild the row titles for the
                // loaded data.
                m_bSetCond = true;

                // トレースカーブ＋軸線表示
                result = this.DispTraceData();
                // A drawing failure shows a message and returns, leaving the step buttons as they
                // were.
                if (result != 0)
                {
                    ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.ID_UnitTool_TOOL_132), m_MessageTitle, 33u);
                    this.m_mfcBtnOpenData.SetFocus();	// フォーカス前の状態へ戻す
                    return;
                }

                // ユニット名
				
                strbuf = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_083);

                // The upper unit label goes back to its placeholder; DispTraceData already put the
                // file's unit name into m_mfcUnitName2.
                this.m_mfcUnitName.SetWindowText(strbuf);
                strbuf = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_125);
                this.m_mfcDispType.SetWindowText(strbuf);
				// After a file load, setting conditions, starting and saving are disabled, and the
				// bold font returns to unit selection: a new trace needs a fresh unit choice.
				this.m_mfcBtnSetCondition.EnableWindow(false);		// 設定ボタン
                this.m_mfcStartTrace.EnableWindow(false);			// 順送り開始ボタン
                this.m_mfcStartTrace.Font = this.m_cFontDefault;
                this.m_mfcTraceData.EnableWindow(false);			// データ保存ボタン
                this.m_mfcBtnSelectUnit.Font = this.m_cFontBold;	// ユニット選択ボタン
                this.m_mfcBtnOpenData.SetFocus();	// フォーカス前の状態へ戻す

				// スケール変更に伴うPUSHメッセージドレイン
                ExtensionMethods.PeekMessage(this, out Msg, this.Handle, WM_LBUTTONUP, WM_LBUTTONUP, PM_REMOVE);
                
            }
		}

        /// <summary>未保存データ確認</summary>
		public override bool ConfirmNoSaveData()
		{
			// Returns false only when the user cancels or the chosen save fails. Answering "no"
			// returns true and leaves m_bSaved false, so the caller continues and the unsaved data
			// is discarded.
			bool result = true;
			TraceFileIO WavePropetyClass = new TraceFileIO(m_gd2IntelliTraceData);

			// 未保存のデータがあります。保存しますか？
            Int32 MsgRet = ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.ID_UnitTool_TOOL_003), m_MessageTitle, 788u);
            // 6 and 2 are the standard Windows message-box results for Yes and Cancel.
            if (MsgRet == 6)	// はい
            {
                UInt32 iSaveResult = WavePropetyClass.SaveTraceData();
                if (iSaveResult != 0)
                    result = false;
                else
                    this.m_bSaved = true;
            }
            else if ( MsgRet == 2)	// キャンセル
            {
                result = false;
            }
			return result;
		}

        /// <summary>データ保存</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBnClickedSaveTraceData(object sender , EventArgs e)
        {
            if (EditChangeScaleChk(false) == false) return;

            TraceFileIO WavePropetyClass = new TraceFileIO( m_gd2IntelliTraceData );

            this.m_mfcTraceData.SetFocus();	// フォーカスのセット

            // 保存ファイルが決定したらデータ保存
            UInt32 iSaveResult = WavePropetyClass.SaveTraceData();

            // ファイルの保存
            if (iSaveResult == 0)
            {
                // 保存しました
                ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.ID_UnitTool_TOOL_009), m_MessageTitle, 33u);
                // Only a successful save marks the data as saved; a failed save shows nothing here
                // and leaves m_bSaved unchanged.
                this.m_bSaved = true;
            }

            this.m_mfcTraceData.SetFocus();	// フォーカス前の状態へ戻す
        }

        // 【波形】開始ボタンが押された
        private void OnBnClickedStartTrace(object sender , EventArgs e)
        {
            // A scale value that has not been applied yet must pass validation before the trace
            // can start.
            if (EditChangeScaleChk(false) == false) return;

			UInt32 result = 0;

            this.m_mfcStartTrace.SetFocus();

            // The button is disabled before StartTrace runs so a second click cannot start another
            // trace. It is re-enabled only if StartTrace returns nonzero.
            this.m_mfcStartTrace.EnableWindow(false);			// 順送り開始ボタン
			result = this.StartTrace();	// トレースの開始
            if (result != 0)
			{
				this.m_mfcStartTrace.EnableWindow(true);
				this.m_mfcStartTrace.SetFocus();
				return;
			}
            else
            {
                // On success focus moves to m_mfcDispNow, the button the user presses to stop the
                // trace and fetch the data.
                this.m_mfcDispNow.SetFocus();// 表示最終データボタンにフォーカスを設定
            }
        }

        /// <summary>トレースエラー表示</summary>
        private int OnConError(uint wParam)
        {
            // The base class reports the error. Clearing m_bGetData afterwards makes UpdateGrid
            // and the row updaters do nothing until new data arrives.
            this.ConError(wParam);

            // トレースデータ取得OFF
            this.m_bGetData = false;
            // Always returns 0; the status is not read by WndProc.
            return 0;
        }

        /// <summary>トレース開始OK、ステータス文字列表示変更</summary>
        private void OnConInitCondProgress()
        {
            string str = TraceDlg._T("");

            //トレース開始の結果待ち中
            str = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_005);

            this.m_mfcTraceStatus.SetWindowText(str);
        }

        /// <summary>トレース開始通知</summary>
        private void OnConTraceStart()
        {
            //タイミング設定
            this.m_gd2IntelliTraceData.SetTraceTimer(true);
        }

        /// <summary>トレース終了</summary>
        private void OnConTraceFinish()
        {
            string szAliasBuffer = TraceDlg._T("");
            // Stops the data object's trace timer that OnConTraceStart turned on.
            this.m_gd2IntelliTraceData.SetTraceTimer(false);
            // トレース終了
            szAliasBuffer = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_065);
            this.m_mfcTraceStatus.SetWindowText(szAliasBuffer);
            this.m_mfcTraceStatus.Font = this.m_cFontBold;

            // ステータス表示点滅停止
            this.m_blkTimer.Stop();
            // The blink target is cleared before it is shown again, so a Tick already queued finds
            // no target and cannot hide the label after the trace has finished.
            if (this.m_uiBlinkWndID != null)
            {
                Control hwnd = this.m_uiBlinkWndID;
                this.m_uiBlinkWndID = null;
                if (hwnd != null)
                {
                    hwnd.Visible = true;
                    hwnd.Invalidate();
                }
            }

            // 表示中のデータを取得するボタンにフォーカスがある場合
            if (this.m_mfcDispNow == ExtensionMethods.GetFocus(this))
            {
                // Focus is about to leave m_mfcDispNow, which is disabled below, so it moves to
                // whichever scale radio button is checked instead of staying on a disabled
                // control.
                if (ExtensionMethods.IsDlgButtonChecked(this, this.m_mfcRdoAll) == 0)
                {
                    // 個別にフォーカスをセットする。
                    this.GotoDlgCtrl(this.m_mfcRdoEach);
                }
                else
                {
                    // すべてにフォーカスをセットする。
                    this.GotoDlgCtrl(this.m_mfcRdoAll);
                }
            }

            this.m_mfcDispNow.EnableWindow(false);

            // トレース状態の更新
            this.m_iTracing = 2;

            // The progress range 0–100 matches the percentage sent with each
            // WM_GD2INTELLITRACE_GETDATA_PROGRESS message. State 2 set just above makes
            // CloseTraceAxisDlg refuse to close until that progress reaches 100 or OnConCancel
            // runs.
            this.m_mfcProgress.Minimum = 0;
            this.m_mfcProgress.Maximum = 100;
        }

        /// <summary>データ取得進捗</summary>
        private void OnConGetDataProgress(UInt32 wParam)
        {
            // wParam is a percentage. The ASSERT documents that; a value above 100 would make the
            // ProgressBar.Value assignment below throw ArgumentOutOfRangeException.
            TraceDlg.ASSERT(0 <= wParam && wParam <= 100);
            string szbuf = TraceDlg._T("");

            this.m_mfcProgress.Value = (int)wParam;
            // Only exactly 100 finishes the fetch; lower values just move the bar.
            if (wParam == 100)
            {
                // The finished data is copied into m_gd2IntelliTraceData before the worker thread
                // is stopped. The steps below then mark the data as present but unsaved, set state
                // 1 and stamp it with the current time and zero elapsed time.
                this.m_lpgd2IntelliTraceCabMng.GetTraceData(ref m_gd2IntelliTraceData);
                this.m_lpgd2IntelliTraceCabMng.StopThread(m_gd2IntelliTraceData, this );

                // トレースデータ取得ON
                this.m_bGetData = true;

                // トレース状態の更新
                this.m_iTracing = 1;

                // PCトレースだからOFF
                this.m_bSaved = false;

                // 現在時刻を取得
                DateTime dat = System.DateTime.Now;

                // トレースボード→表示時間設定
                this.m_gd2IntelliTraceData.SetTraceDataTime(dat);

                // トレースボード→経過時間設定
                this.m_gd2IntelliTraceData.SetTraceTime(0.0);

        		
                // トレースカーブ＋軸線表示
                UInt32 result;
                // A drawing failure shows a message but does not return, so DispStopTrace still
                // runs and the step buttons are re-enabled.
                result = this.DispTraceData();
                if (result != 0)
                {
                    ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.ID_UnitTool_TOOL_132), m_MessageTitle, 33u);
                }
			
                // トレースステータスコントロール処理
                this.DispStopTrace();

                // 表示しているデータの種別
                szbuf = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_124);
                // The label names the kind of data on screen; a file load writes a different
                // string to it.
                this.m_mfcDispType.SetWindowText(szbuf);

                // 表示中のデータを取得するボタンにフォーカスがある場合
                if (this.m_mfcDispNow == ExtensionMethods.GetFocus(this))
                {
                    if (ExtensionMethods.IsDlgButtonChecked(this, this.m_mfcRdoAll) == 0)
                    {
                        // 個別にフォーカスをセットする。
                        this.GotoDlgCtrl(this.m_mfcRdoEach);
                    }
                    else
                    {
                        // すべてにフォーカスをセットする。
                        this.GotoDlgCtrl(this.m_mfcRdoAll);
                    }
                }
            }
        }

        /// <summary>グリッド更新</summary>
        public void UpdateGrid()
        {
            // Nothing is written until data exists. ClearScrollableText keeps the first
            // m_lFixsdCols columns (checkbox, color, title) and blanks the value columns before
            // they are refilled.
            if (this.m_bGetData)
            {
                // 表示済みデータのクリア
                this.m_vsflexgridAna.ClearScrollableText(this.m_lFixsdCols);

                // データをグリッドに表示
                UInt16 DataType = this.m_gd2IntelliTraceData.GetDataType();

                // The selected tab decides which updater fills the rows, since each tab has its
                // own layout built by a Change*Grid method.
                int CurSel = 0;
                //TAB選択結果取得
                CurSel = this.m_mfcTabLocusGrid.GetCurSel();

                // Wave mode refreshes four lines. Its default branch only asserts, because the
                // third tab was removed for wave data.
                if (TraceDef.INTELLITRACE_DATATYPE_S_WAVE == DataType)
                {
                    // 波形の場合
                    for (int pos_rew = 0; pos_rew < 4; pos_rew++)
                    {
                        switch (CurSel)
                        {
                            case 0:
                                UpdateWaveCursorGrid(pos_rew);
                                break;
                            case 1:
                                UpdateWaveMinMaxGrid(pos_rew);
                                break;
                            default:
                                TraceDlg.ASSERT(false);
                                break;
                        }
                    }

                    //位置表示と、A-B計算
                    int db = 0;
                    // Counts the lines whose flag is exactly 1; only the count matters, not which
                    // lines they are.
                    for (int pos = 0; pos < 4; pos++)
                    {
                        if (1 == m_lChecked[pos])
                        {
                            db++;
                        }
                    }

                    // With no visible line, the A, B and A−B time labels show the placeholder
                    // string.
                    if (db == 0)
                    {
                        // 表示中のデータが無い場合
                        string str = TraceDlg._T("");
                        str = this.LoadString( GXW3StringID.ID_UnitTool_TOOL_030 );
                        this.m_mfcATime.SetWindowText(str);
                        this.m_mfcBTime.SetWindowText(str);
                        this.m_mfcABTime.SetWindowText(str);
                    }
                    else
                    {
                        // Both positions are read for line index 0 whatever lines are visible. The
                        // first output is shown as the A time and the second as the B time.
                        Int64 laGuidPosCD = 0;
                        Int64 laGuidPosAB = 0;
                        //A-Bの計算まで行う
                        string strA = TraceDlg._T("");
                        string strB = TraceDlg._T("");
                        string strAB = TraceDlg._T("");
                        this.m_gd2IntelliTraceGraph.GetGuidPosAB(0, ref laGuidPosCD, ref laGuidPosAB);
                        // The time base is added to both positions, but not to the difference. For
                        // example positions 120 and 45 with base 1000 show A "1120ms", B "1045ms"
                        // and A−B "75ms".
                        UInt32 ui   = this.m_gd2IntelliTraceData.GetTraceTimeCalcBase();
                        strA = string.Format(NumberFormat.DefaultInfo, TraceDlg._T("{0}ms"), (int)(laGuidPosCD + ui));
                        this.m_mfcATime.SetWindowText(strA);
                        strB = string.Format(NumberFormat.DefaultInfo, TraceDlg._T("{0}ms"), laGuidPosAB + ui);
                        this.m_mfcBTime.SetWindowText(strB);
                        // The difference is always shown as a positive value, whichever cursor
                        // lies further along.
                        if (laGuidPosCD >= laGuidPosAB)
                        {
                            strAB = string.Format(NumberFormat.DefaultInfo, TraceDlg._T("{0}ms"), laGuidPosCD - laGuidPosAB);
                        }
                        else
                        {
                            strAB = string.Format(NumberFormat.DefaultInfo, TraceDlg._T("{0}ms"), laGuidPosAB - laGuidPosCD);
                        }

                        this.m_mfcABTime.SetWindowText(strAB);
                    }
                }
                else
                {
                    // 軌跡の場合
                    for (int pos_rew = 0; pos_rew < 2; ++pos_rew)
                    {
                        // Locus data has two pairs. pos_rew * 2 gives 0 and 2, the first channel
                        // of each pair, which the locus updaters expect.
                        switch (CurSel)
                        {
                            // カーソル表示
                            case 0:
                                UpdateLocusCursorGrid(pos_rew * 2);
                                break;

                            // 軌跡データ最大値、最小値
                            case 1:
                                UpdateLocusMinMaxGrid(pos_rew * 2, true);
                                break;

                            // 全データ最大値、最小値
                            case 2:
                                UpdateLocusMinMaxGrid(pos_rew * 2, false);
                                break;

                            default:
                                TraceDlg.ASSERT(false);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>波形カーソルグリッド更新</summary>
        private void UpdateWaveCursorGrid(int iDataCount)
        {
            string stringbuf = TraceDlg._T("");
            string szAliasBuffer = TraceDlg._T("");

            Int64 posA = 0, posB = 0;

            int iRow = iDataCount + 2;    // グリッド行
            int iCol = 3;                 // グリッド列
            int iCol2 = 6;                // グリッド列（2つ目の値）

            // A line with no data or with its flag not exactly 1 keeps its blanked row.
            if (this.m_bGetData == false) { return; }  // データ取得完了かどうか
            if (this.m_lChecked[iDataCount] != 1) { return; }    // グラフの表示がオンかどうか？

            // Gets this line's two cursor positions from the graph; each is then converted to
            // display strings for the value columns.
            this.m_gd2IntelliTraceGraph.GetVertex(iDataCount, ref posA, ref posB);

            // カーソル位置での縦軸データ
            this.m_gd2IntelliTraceData.GetVertexUnit(iDataCount, posA, ref stringbuf, ref szAliasBuffer);
            // The first string fills the vertical-data column and the second the matching
            // displacement column; both column indexes advance together.
            this.m_vsflexgridAna.SetText(iRow, iCol++, stringbuf);
            this.m_vsflexgridAna.SetText(iRow, iCol2++, szAliasBuffer);

            this.m_gd2IntelliTraceData.GetVertexUnit(iDataCount, posB, ref stringbuf, ref szAliasBuffer);
            this.m_vsflexgridAna.SetText(iRow, iCol++, stringbuf);
            this.m_vsflexgridAna.SetText(iRow, iCol2++, szAliasBuffer);

            Int64 iUnitGridA = 0;

            // The cursor distance is the absolute difference, converted with the same unit
            // routine: for example posA 30 and posB 80 give 50.
            if (posA > posB) iUnitGridA = posA - posB;
            else iUnitGridA = posB - posA;

            this.m_gd2IntelliTraceData.GetVertexUnit(iDataCount, iUnitGridA, ref stringbuf, ref szAliasBuffer);
            this.m_vsflexgridAna.SetText(iRow, iCol++, stringbuf);
            this.m_vsflexgridAna.SetText(iRow, iCol2++, szAliasBuffer);
        }

        /// <summary>波形最大値並びに最小値表示グリッド更新</summary>
        private void UpdateWaveMinMaxGrid(int iDataCount)
        {
            string stringbuf = TraceDlg._T("");

            Int64 lMaxTimeBlock = 0, lMinTimeBlock = 0, lMaxValue = 0, lMinValue = 0;

            int iCol = 3;                         // グリッド列
            int iRow = 1 + iDataCount;    // グリッド行

            // データ取得完了かどうか
            if (this.m_bGetData == false) { return; }
            // グラフの表示がオンかどうか？
            if (this.m_lChecked[iDataCount] != 1) { return; }

            // Takes the extremes over all data for this line. The time-block outputs are not shown
            // in this grid.
            this.m_gd2IntelliTraceGraph.GetLineRangeOfAll(iDataCount, ref lMaxTimeBlock, ref lMinTimeBlock, ref lMaxValue, ref lMinValue);

            // lMinValue goes to column 3 and then lMaxValue to column 4, in that order.
            this.m_gd2IntelliTraceData.AddCurselUnit(iDataCount, lMinValue, ref stringbuf);
            this.m_vsflexgridAna.SetText(iRow, iCol++, stringbuf);
            this.m_gd2IntelliTraceData.AddCurselUnit(iDataCount, lMaxValue, ref stringbuf);
            this.m_vsflexgridAna.SetText(iRow, iCol, stringbuf);
        }

        /// <summary>軌跡カーソルグリッド更新</summary>
        private void UpdateLocusCursorGrid(int iDataCount)
        {
            string stringbuf = TraceDlg._T("");

            Int64 laPosA = 0, laPosB = 0;
            Int64 laPosC = 0, laPosD = 0;

            // データ取得完了かどうか
            if (this.m_bGetData == false) { return; }

            // グラフの表示がオンかどうか？
            if (this.m_lChecked[iDataCount / 2] != 1) { return; }

            // iDataCount is 0 or 2. Dividing by 2 gives the pair (0 or 1), used for the visibility
            // flag and for both cursor pairs, A/B and C/D.
            this.m_gd2IntelliTraceGraph.GetGuidPosAB(iDataCount / 2, ref laPosA, ref laPosB);
            this.m_gd2IntelliTraceGraph.GetGuidPosCD(iDataCount / 2, ref laPosC, ref laPosD);

            int iOutputCol = 2;                 // グリッド列
            // The locus cursor grid has one header row, so pair 0 is row 1 and pair 1 is row 2.
            int iOutputRow = 1;                 // グリッド行

            if (iDataCount != 0)
                iOutputRow = 2;

            // カーソル位置の軌跡データ
            this.m_gd2IntelliTraceData.AddCurselUnit(iDataCount, laPosA, ref stringbuf);
            // Columns 2–4 hold A, B and |A−B| in the pair's first channel's units. After
            // iDataCount++, columns 5–7 hold C, D and |C−D| in the second channel's units. Pair 1,
            // for instance, writes channel 2 then channel 3 on row 2.
            this.m_vsflexgridAna.SetText(iOutputRow, iOutputCol++, stringbuf);
            this.m_gd2IntelliTraceData.AddCurselUnit(iDataCount, laPosB, ref stringbuf);
            this.m_vsflexgridAna.SetText(iOutputRow, iOutputCol++, stringbuf);

            Int64 iUnitGridA = 0;

            // Absolute difference: A 10 and B 25 give 15.
            if (laPosA >= laPosB)
                iUnitGridA = laPosA - laPosB;
            else
                iUnitGridA = laPosB - laPosA;

            this.m_gd2IntelliTraceData.AddCurselUnit(iDataCount, iUnitGridA, ref stringbuf);
            this.m_vsflexgridAna.SetText(iOutputRow, iOutputCol++, stringbuf);

            // もう1セットのカーソル表示データ
            iDataCount++;

            this.m_gd2IntelliTraceData.AddCurselUnit(iDataCount, laPosC, ref stringbuf);
            this.m_vsflexgridAna.SetText(iOutputRow, iOutputCol++, stringbuf);
            this.m_gd2IntelliTraceData.AddCurselUnit(iDataCount, laPosD, ref stringbuf);
            this.m_vsflexgridAna.SetText(iOutputRow, iOutputCol++, stringbuf);

            Int64 iUnitGridC = 0;

            if (laPosC >= laPosD)
                iUnitGridC = laPosC - laPosD;
            else
                iUnitGridC = laPosD - laPosC;

            this.m_gd2IntelliTraceData.AddCurselUnit(iDataCount, iUnitGridC, ref stringbuf);
            this.m_vsflexgridAna.SetText(iOutputRow, iOutputCol++, stringbuf);
        }

        /// <summary>軌跡最大値並びに最小値表示グリッド更新</summary>
        private void UpdateLocusMinMaxGrid(int iDataCount, bool bLimited)
        {
            string stringbuf = TraceDlg._T("");

            Int64 lMaxTimeBlock = 0, lMinTimeBlock = 0, lMaxValue = 0, lMinValue = 0;

            // The locus minimum/maximum grids have two header rows, so pair 0 is row 2 and pair 1
            // is row 3.
            int iCol = 2;                 // グリッド列
            int iRow = 2;                 // グリッド行

            if (iDataCount != 0)
                ++iRow;


            // データ取得完了かどうか?
            if (this.m_bGetData == false) { return; }

            // グラフの表示がオンかどうか？
            if (this.m_lChecked[iDataCount / 2] != 1) { return; }

            // true (tab 1) reads the extremes within the limited trace range; false (tab 2) reads
            // them over all data.
            if (bLimited)
                this.m_gd2IntelliTraceGraph.GetLineRangeOfLimited(iDataCount, ref lMaxTimeBlock, ref lMinTimeBlock, ref lMaxValue, ref lMinValue);
            else
                this.m_gd2IntelliTraceGraph.GetLineRangeOfAll(iDataCount, ref lMaxTimeBlock, ref lMinTimeBlock, ref lMaxValue, ref lMinValue);

            // The time-block extremes are formatted with the pair's first channel into columns
            // 2–3. After the increment, the value extremes are formatted with the second channel
            // into columns 4–5.
            this.m_gd2IntelliTraceData.AddCurselUnit(iDataCount, lMinTimeBlock, ref stringbuf);
            this.m_vsflexgridAna.SetText(iRow, iCol++, stringbuf);

            this.m_gd2IntelliTraceData.AddCurselUnit(iDataCount, lMaxTimeBlock, ref stringbuf);
            this.m_vsflexgridAna.SetText(iRow, iCol++, stringbuf);

            // もう1データ目
            iDataCount++;

            this.m_gd2IntelliTraceData.AddCurselUnit(iDataCount, lMinValue, ref stringbuf);
            this.m_vsflexgridAna.SetText(iRow, iCol++, stringbuf);
            this.m_gd2IntelliTraceData.AddCurselUnit(iDataCount, lMaxValue, ref stringbuf);
            this.m_vsflexgridAna.SetText(iRow, iCol++, stringbuf);
        }

        /// <summary>トレース終了</summary>
		private void OnBnClickedCloseTrace(object sender, EventArgs e)
		{
            // Set before Close, so EditChangeScale, posted when a scale combo loses focus during
            // closing, does not apply a scale edit.
            this.m_bClosingDialog = true;

			// Close raises FormClosing, which runs CloseTraceAxisDlg and may cancel the close.
			Close();
		}

		private bool CloseTraceAxisDlg()
		{
			// Returns true to let the dialog close.
			bool result = true;

			// In state 0 the close is refused with a message, and focus moves to m_mfcDispNow.
			if( this.m_iTracing == 0)
			{
				// トレース未実行
				ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.ID_UnitTool_TOOL_069), m_MessageTitle, 33u);
				result = false;
			
				Control ctrl = null;

				ctrl = this.m_mfcDispNow;

				if( null != ctrl )
				{
					this.GotoDlgCtrl(ctrl);
				}
			}
			// トレース中のチェック
			else if (this.m_iTracing == 2)
			{
				// State 2 (acquisition finished but the data not yet fetched) always refuses to
				// close.
				ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.ID_UnitTool_TOOL_070), m_MessageTitle, 33u);
				result = false;
			}
			else
			{
				// 未保存データの確認
				if (this.m_bSaved == false)
				{
					// Only state 1 can close, and then only after the unsaved-data prompt returns
					// true.
					result = this.ConfirmNoSaveData();
				}
			}

			return result;
		}

        /// <summary>トレース条件設定</summary>
		private void OnBnClickedSetTraceCondition(object sender, EventArgs e)
		{
			if( this.EditChangeScaleChk( false ) == false )
				return;

			// Conditions are edited on a temporary TraceData. m_gd2IntelliTraceData changes only
			// after the user presses OK and passes the unsaved-data check.
			TraceSetConditionDlg dlg = new TraceSetConditionDlg( this );
			uint dwResult = 0;
			TraceData gd2IntelliTraceDataTemporary = new TraceData();

			//ユニット選択よってAxisHeadのSetting変数を変化する
			Int32 iPlcseries = 0;
			// The PLC series is derived from the current unit name and used to reshape the axis
			// head data. A failure shows a message and leaves everything unchanged.
			this.m_gd2IntelliTraceData.GetUnitName2PlcSeries(m_gd2IntelliTraceData.GetUnitName(), ref iPlcseries);
			dwResult = this.m_gd2IntelliTraceData.ChangeAxisHeadDataType(iPlcseries);
			if (dwResult != 0) 
			{
				ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.ID_UnitTool_TOOL_015), m_MessageTitle, 33u);
				return;
			}

			// Both objects get the same series before the temporary one is initialized, so it is
			// built for the same series as the live data.
			this.m_gd2IntelliTraceData.SetPlcSeries(iPlcseries);
			gd2IntelliTraceDataTemporary.SetPlcSeries(iPlcseries);

			dwResult = gd2IntelliTraceDataTemporary.Initialize(this.m_gd2IntelliTraceData.GetDataType());
			if (dwResult != 0)
			{
				ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.ID_UnitTool_TOOL_015), m_MessageTitle, 33u);
				return;
			}

			// The temporary copy starts from the current axis settings, so the condition dialog
			// opens showing them.
			gd2IntelliTraceDataTemporary.CopyAxisData(this.m_gd2IntelliTraceData);

			this.m_mfcBtnSetCondition.SetFocus();
			dlg.SetTraceData(ref gd2IntelliTraceDataTemporary);
			DialogResult modal_result = DialogResult.Cancel;

			modal_result = dlg.ShowDialog();
			// Cancel leaves the live data, the grid and the buttons untouched.
			if (DialogResult.Cancel == modal_result) return;

			// This check comes after OK. Cancelling the save prompt here throws away the edits
			// just made.
			if (this.m_bSaved == false)
			{
				if (this.ConfirmNoSaveData() == false)
					return;
			}

			// Commits the edited conditions. Any data already fetched is cleared next, because it
			// no longer matches them.
			this.m_gd2IntelliTraceData.CopyAxisData(gd2IntelliTraceDataTemporary);

			// 取得済みデータがあればクリア
            if (m_bGetData)
                this.Clear();

			// Must follow Clear, which resets the condition labels and m_bSetCond;
			// DispSetCondition fills the labels again and rebuilds the row titles.
			this.DispSetCondition();

			// Starting becomes the next step, shown by the bold font.
			this.m_mfcStartTrace.EnableWindow(true);
			this.m_mfcStartTrace.Font = this.m_cFontBold;

			Control ctrl = null;

			ctrl = this.m_mfcStartTrace;

			if( null != ctrl )
			{
				this.GotoDlgCtrl(ctrl);
			}

			this.m_mfcBtnSetCondition.Font = this.m_cFontDefault;
		}

        private void SetRowTitleWave()
        {
            // The first data row depends on the tab: 2 in the cursor grid (two header rows), 1 in
            // the minimum/maximum grid.
            int iRow = 0;
            int iCol = 0;
			string strTitlebuf = TraceDlg._T("");

			int CurSel = 0;

            CurSel = this.m_mfcTabLocusGrid.GetCurSel();

            if (0 == CurSel)
            {
                iRow = 2;
            }
            else if (1 == CurSel)
            {
                iRow = 1;
            }
            else
            {
                TraceDlg.ASSERT(false);
            }

            // Colors are given in line order, so line i's color swatch uses clrVal[i].
            Color[] clrVal = { TraceDef.INTELLITRACE_COLOR_RED, 
                               TraceDef.INTELLITRACE_COLOR_BLUE, 
                               TraceDef.INTELLITRACE_COLOR_GREEN, 
                               TraceDef.INTELLITRACE_COLOR_YELLOW };

            for (int i = 0; i < 4; ++i)
            {
                int iCol2 = iCol;
				//ユニットの軸条件を得る
                UInt16 iAxis = m_gd2IntelliTraceData.GetCondAxis((UInt16)i);

				// Axis 0 means no axis is assigned. The line is unchecked, loses its checkbox,
				// gets an empty title and a gray swatch, and the update methods skip it.
				if (iAxis == 0)
                {
                    // 軸条件が未設定
                    strTitlebuf = TraceDlg._T("");
                    m_lChecked[i] = 0;

                    CellRange _cr = m_vsflexgridAna.GetCellRange(iRow, iCol2);
                    _cr.Style = m_vsflexgridAna.Styles["NoCheckBox"];

					m_vsflexgridAna.SetText(iRow, iCol2, strTitlebuf);
                    iCol2++;
                    m_vsflexgridAna.SetBkColor(iRow, iCol2++, TraceDef.INTELLITRACE_COLOR_GRAY);
                    m_vsflexgridAna.SetText(iRow, iCol2, strTitlebuf);
                }
                else
                {
                    CellRange _cr = m_vsflexgridAna.GetCellRange(iRow, iCol2);
                    _cr.Style = m_vsflexgridAna.Styles["CheckBox"];
                    // 軸条件が設定されているとき
                    // 描画チェックがされていない場合ONにする。
                    if (m_lChecked[i] == 0)
                    {
                        // A line with an assigned axis is always switched back on, even if the
                        // user had unchecked it before.
                        m_lChecked[i] = 1;
                    }
					// Column 0 gets the checkbox, column 1 the color swatch and column 2 the title
					// formatted with the axis number.
					m_vsflexgridAna.SetCheckBox(iRow, iCol2++, m_lChecked[i]);
                    m_vsflexgridAna.SetBkColor(iRow, iCol2++, clrVal[i]);
                    // GRIDタイトル
                    strTitlebuf = string.Format(NumberFormat.DefaultInfo, m_stringTable.GetString(GXW3StringID.ID_UnitTool_TOOL_038), iAxis);
                    m_vsflexgridAna.SetText(iRow, iCol2, strTitlebuf);
                }

                // 次のグラフのブロックへ
                iRow += 1;
            }

            // The grid stays enabled for checkbox edits, and conditions are marked as shown for
            // later tab switches.
            m_vsflexgridAna.Enabled = true;

            // 条件を設定済にする
            m_bSetCond = true;
        }

		private void SetRowTitleLocus()
		{
			// The first data row depends on the tab: 1 in the cursor grid, 2 in either
			// minimum/maximum grid.
			int iRow = 0;
            int iCol = 0;

			string strTitlebuf = TraceDlg._T("");

			int CurSel = 0;

			CurSel = m_mfcTabLocusGrid.GetCurSel();

			if( 0 == CurSel )
			{
				iRow = 1;
			}
			else if( 1 == CurSel || 2 == CurSel)
			{
				iRow = 2;
			}
			else
			{
				TraceDlg.ASSERT( false );
			}

            Color[] clrVal = { TraceDef.INTELLITRACE_COLOR_RED, 
                               TraceDef.INTELLITRACE_COLOR_GREEN };

            // 軸ラベルの再作成
			this.m_gd2IntelliTraceGraph.ClearAxisLabel();	
			// Pair i uses channels 2i and 2i+1. It counts as set only when both axis numbers are
			// between 1 and 4; any other value, including 0, removes its checkbox and unchecks it.
			for (int i = 0; i < 2; i++)
			{
				int iCol2 = iCol;
                UInt16 AxisMax = m_gd2IntelliTraceData.GetCondAxis((UInt16)(i * 2));
                UInt16 AxisMin = m_gd2IntelliTraceData.GetCondAxis((UInt16)(i * 2 + 1));

                // 軸が1～4の範囲で設定されている場合
                if (AxisMax >= 1 && AxisMax <= 4 &&
                    AxisMin >= 1 && AxisMin <= 4)
                {
                    CellRange _cr = m_vsflexgridAna.GetCellRange(iRow, iCol2);
                    _cr.Style = m_vsflexgridAna.Styles["CheckBox"];

                    //チェックがOFFならONにする
                    if (m_lChecked[i] == 0)
                    {
                        m_lChecked[i] = 1;
                    }
					// The locus grid has only two fixed columns, so after the checkbox in column 0
					// the color and the title share column 1.
					m_vsflexgridAna.SetCheckBox(iRow, iCol2++, m_lChecked[i]);
                    m_vsflexgridAna.SetBkColor(iRow, iCol2, clrVal[i]);		

                    // The title shows both axis numbers of the pair.
                    strTitlebuf = string.Format(NumberFormat.DefaultInfo, m_stringTable.GetString(GXW3StringID.ID_UnitTool_TOOL_039), AxisMax, AxisMin);
					m_vsflexgridAna.SetText(iRow, iCol2, strTitlebuf);

					// 軸ラベル
					strTitlebuf = string.Format(NumberFormat.DefaultInfo, LoadString(GXW3StringID.ID_UnitTool_TOOL_134), AxisMax).GetBuffer();
					m_gd2IntelliTraceGraph.SetAxisLabel(false, strTitlebuf, clrVal[i]);

					strTitlebuf = string.Format(NumberFormat.DefaultInfo, LoadString(GXW3StringID.ID_UnitTool_TOOL_134), AxisMin).GetBuffer();
					m_gd2IntelliTraceGraph.SetAxisLabel(true, strTitlebuf, clrVal[i]);
				}
				else
				{
					CellRange _cr = m_vsflexgridAna.GetCellRange(iRow, iCol2);
					_cr.Style = m_vsflexgridAna.Styles["NoCheckBox"];
					//軸条件が未設定
					strTitlebuf = TraceDlg._T("");
					m_lChecked[i] = 0;
					m_vsflexgridAna.SetText(iRow, iCol2, strTitlebuf);
                    iCol2++;
                    m_vsflexgridAna.SetBkColor(iRow, iCol2, TraceDef.INTELLITRACE_COLOR_GRAY);
					m_vsflexgridAna.SetText(iRow, iCol2, strTitlebuf);
				}

                // 次のグラフのブロックへ
                iRow += 1;
            }

			// 軸線ラベルサイズの変更（描画はReDrawInsideで行う）
			m_gd2IntelliTraceGraph.FitAxisLabel();

			// Conditions are marked as shown, as in SetRowTitleWave.
			m_vsflexgridAna.Enabled = true;

			// 条件を設定済にする
			m_bSetCond = true;
		}

		// トレース開始時の表示
		public override void DispStartTrace()
		{
			string str = "";

			// トレース中
            str = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_118);
            this.m_mfcTraceStatus.SetWindowText(str);
            this.m_mfcTraceStatus.Font = this.m_cFontBold;

            // ステータスの点滅オン
			this.m_uiBlinkWndID = this.m_mfcTraceStatus;
            // Starting with false makes the first tick hide the status label; after that it
            // alternates every 500 ms.
            this.m_blkStatus = false;
            this.m_blkTimer.Start();

            // ボタンの状態設定
            this.m_mfcDispNow.EnableWindow(true);			// 					
            this.m_mfcDispNow.Font = this.m_cFontBold;		// 順送り中止ボタン	
            this.m_mfcStartTrace.Font = m_cFontDefault;		//  
            this.m_mfcBtnSelectUnit.EnableWindow(false);	// ユニット選択ボタン	
            this.m_mfcBtnSetCondition.EnableWindow(false);	// 設定ボタン				
            this.m_mfcStartTrace.EnableWindow(false);		// 順送り開始ボタン		
            this.m_mfcBtnOpenData.EnableWindow(false);		// 取得データ表示ボタン	
            this.m_mfcTraceData.EnableWindow(false);		// データ保存ボタン		

            // 次のトレース表示時にデータのクリア状態を正しくさせる
            if (m_bGetData)
            {
                // Data left from an earlier run is cleared. DispSetCondition must follow, because
                // Clear also blanks the condition labels and resets m_bSetCond.
                this.Clear();
                this.DispSetCondition();
            }
		}

        /// <summary>トレース終了</summary>
		public override void DispStopTrace()
		{
            string strbuf = TraceDlg._T("");

            //順送り中断
            strbuf = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_006);
            this.m_mfcTraceStatus.SetWindowText(strbuf);
            this.m_mfcTraceStatus.Font = this.m_cFontDefault;

            // Leaves the status label visible when the blinking stops, using the same steps as
            // OnConTraceFinish.
            this.m_blkTimer.Stop();
            if (this.m_uiBlinkWndID != null)
            {
                Control hwnd = this.m_uiBlinkWndID;
                this.m_uiBlinkWndID = null;
                if (hwnd != null)
                {
                    hwnd.Visible = true;
                    hwnd.Invalidate();
                }
            }

            // Unit selection, conditions, start and file loading become available again.
            this.m_mfcDispNow.EnableWindow(false);				// 順送り中止ボタン
            this.m_mfcBtnSelectUnit.EnableWindow(true);			// ユニット選択ボタン
            this.m_mfcBtnSetCondition.EnableWindow(true);			// 設定ボタン
            this.m_mfcStartTrace.EnableWindow(true);			// 順送り開始ボタン	
            this.m_mfcBtnOpenData.EnableWindow(true);			// 取得データ表示ボタン	

            // データ未保存	
            if (this.m_bSaved == false)
            {
                // Saving is offered only when the data has not been saved, so data loaded from a
                // file never enables it.
                this.m_mfcTraceData.EnableWindow(true);	// データ保存ボタン
            }

            this.m_mfcStartTrace.Font = this.m_cFontBold;		// 順送り開始ボタン	

            this.m_mfcProgress.Value = 0;
		}

        /// <summary>トレースデータの表示／グリッド更新</summary>
		private uint DispTraceData()
		{
			// Returns 0 on success, and 0x1000 when the data type is neither wave nor locus or
			// when the redraw fails.
			UInt16 iStartIO = 0;
			UInt32 result = 0; 

			string szTraceTimeCnt = TraceDlg._T("");
			string szTraceTimeDy = TraceDlg._T("");

			UInt16 DataType = 0;

			//ユニット名表示
            szTraceTimeDy = this.m_gd2IntelliTraceData.GetUnitNameStr();

            // 未取得の場合に"未設定"を表示
            if( string.IsNullOrEmpty(szTraceTimeDy) )
            {
                // An empty unit name shows the placeholder string instead. The shown text is also
                // stored in m_szUnitName.
                szTraceTimeDy = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_083);
            }

            this.m_mfcUnitName2.SetWindowText(szTraceTimeDy);
            this.m_szUnitName = szTraceTimeDy;

            //経過時間表示
            szTraceTimeCnt = this.m_gd2IntelliTraceData.GetTraceTime();

            // szTraceTimeDy is reused: it now holds the date-time text, which is also handed to
            // the clipboard data below.
            this.m_mfcTraceTime.SetWindowText(szTraceTimeCnt);
            //日時表示
            szTraceTimeDy = this.m_gd2IntelliTraceData.GetTraceDataTime();
            this.m_mfcTraceDateTime.SetWindowText(szTraceTimeDy);

            // Old lines are removed before the new ones are added, so lines do not pile up across
            // redraws.
            this.m_gd2IntelliTraceGraph.Clear();

            DataType = this.m_gd2IntelliTraceData.GetDataType();

			UInt16 iUnitAxis = 0;
			m_gd2IntelliTraceData.GetStartIO( ref iStartIO, ref iUnitAxis);
            this.m_gd2IntelliTraceGraph.SetClipboardText(iStartIO, this.m_gd2IntelliTraceData.GetUnitName(), szTraceTimeDy);	// クリップボード用データの準備

            if (TraceDef.INTELLITRACE_DATATYPE_S_WAVE == DataType)
            {
                List<Int64> pArray = new List<Int64>();
                // The factor passed to AddLine depends on the PLC series: series 1 gets 0.88 and
                // any other series 1.77. DispSetCondition uses the same series test to pick the
                // interval unit.
                double ResultPlcseries = 0;
                //波形

                if (1 == m_gd2IntelliTraceData.GetPlcSeries())
                {
                    ResultPlcseries = 0.88;

                }
                else
                {
                    ResultPlcseries = 1.77;
                }

                // A line is added only when it has an axis assigned and GetTraceData succeeds.
                for (int i = 0; i < 4; i++)
                {
                    // 軸条件が指定されている場合 
                    if (m_gd2IntelliTraceData.GetCondAxis((UInt16)i) != 0)
                    {
                        // 時間ブロック配列、縦軸配列取得
                        if (m_gd2IntelliTraceData.GetTraceData(i, ref pArray))
                        {
                            m_gd2IntelliTraceGraph.AddLine(i, pArray, m_gd2IntelliTraceData.GetAxisInterval(), ResultPlcseries);

                            // Unchecked lines are still added but hidden, so checking one later
                            // needs only VisibleLine, not a reload.
                            if (1 != m_lChecked[i])
                            {
                                this.m_gd2IntelliTraceGraph.VisibleLine(i, false);
                            }
                        }
                    }
                }
            }
            else if (TraceDef.INTELLITRACE_DATATYPE_S_LOCUS == DataType)
            {
                List<Int64> pArraybuf1 = new List<Int64>();
                List<Int64> pArraybuf2 = new List<Int64>();

                //軌跡
                for (int j = 0; j < 2; j++)
                {
                    // 軸条件が指定されている場合 
                    if ((m_gd2IntelliTraceData.GetCondAxis((UInt16)(j * 2)) != 0) &&
                        (m_gd2IntelliTraceData.GetCondAxis((UInt16)(j * 2 + 1)) != 0))
                    {
                        // バッチデータブロック取得
                        if (m_gd2IntelliTraceData.GetAccumTraceData(j*2, ref pArraybuf1)
                            && m_gd2IntelliTraceData.GetAccumTraceData(j*2+1, ref pArraybuf2))
                        {
                            m_gd2IntelliTraceGraph.AddLine(2*j, pArraybuf1, pArraybuf2);

                            if (1 != m_lChecked[j])
                            {
                                this.m_gd2IntelliTraceGraph.VisibleLine(2 * j, false);
                            }
                        }
                    }
                }
            }
            else
            {
                TraceDlg.ASSERT(false);
                return 0x1000;
            }


            // 描画データの処理
            result = this.m_gd2IntelliTraceGraph.ReDrawInside();
            // Drawing failures are reported as 0x1000. On success the grid is refilled so it
            // matches the new cursors and data.
            if (result != 0)
            {
                TraceDlg.ASSERT(false);
                return 0x1000;
            }

            //データの位置とか表示

            this.UpdateGrid();

            return result;
		}

        private void OnBnClickedDispNow(object sender, EventArgs e)
		{
			if( this.EditChangeScaleChk( false ) == false )
				return;
            // Focus moves off the button before it is disabled, to whichever scale radio is
            // checked.
            if (this.m_mfcDispNow == this.ActiveControl)
            {
                if (ExtensionMethods.IsDlgButtonChecked(this, this.m_mfcRdoAll) == 0)
                {
                    this.m_mfcRdoEach.Focus();
                }
                else
                {
                    this.m_mfcRdoAll.Focus();
                }
            }

			// Disabled at once so a second click cannot repeat the stop. The later FINISH and
			// progress messages complete the sequence.
			this.m_mfcDispNow.EnableWindow(false);	// 順送り中止ボタン

            // トレース停止
			this.m_lpgd2IntelliTraceCabMng.StopTrace(this.m_gd2IntelliTraceData, this , 1);
		}

        /// <summary>グラフ初期化処理時の共通処理</summary>
        private void OnBnClickedScaleInit(object sender, EventArgs e)
        {

			if( this.EditChangeScaleChk( false ) == false )
				return;

            this.m_mfcBtnScaleInit.Focus();

            // Drawing is off while both combos return to index 0 ("100"), then the graph is
            // rebuilt once at 100/100.
            this.m_gd2IntelliTraceGraph.SetDrawFlag(false);
            this.m_mfcCmbHScale.SetCurSel(0);
            this.m_mfcCmbVScale.SetCurSel(0);
            this.m_gd2IntelliTraceGraph.SetDrawFlag(true);

            // A failure only asserts. The stored scales are set to 100 below whatever the result.
            uint iResult = this.ChangeGraphScale(100, 100);
            if (iResult != 0)
            {
                TraceDlg.ASSERT(false);
            }
            m_dHScale = 100;
            m_dVScale = 100;
        }

        private void OnBnClickedBtnRdoAll(object sender, EventArgs e)
        {
			if( this.EditChangeScaleChk( false ) == false )
			{
				// If a pending scale edit is rejected, the radio button matching m_bChkFlg is
				// checked again, undoing the click.
				if (this.m_bChkFlg) 
				{
					this.m_mfcRdoAll.SetCheck( (1));
				}
				else
				{
					this.m_mfcRdoEach.SetCheck(( 1));
				}
				return;
			}

            // "All" draws the lines on a shared vertical axis (ChangeSameAxis(true)); "each" turns
            // that off.
            this.m_bChkFlg = true;
            this.m_gd2IntelliTraceGraph.ChangeSameAxis(true);
        }

        private void OnBnClickedBtnRdoEach(object sender, EventArgs e)
        {
			if( this.EditChangeScaleChk( false ) == false )
			{
				if (this.m_bChkFlg) 
				{
					this.m_mfcRdoAll.SetCheck( ( 1));
				}
				else
				{
					this.m_mfcRdoEach.SetCheck( ( 1));
				}
				return;
			}

			this.m_bChkFlg = false;
            this.m_gd2IntelliTraceGraph.ChangeSameAxis(false);
        }
        private void OnBnClickedSelectUnit(object sender, EventArgs e)
        {
			if( this.EditChangeScaleChk( false ) == false )
				return;

			string str = TraceDlg._T("");

            this.m_mfcBtnSelectUnit.SetFocus();

			// ユニット選択ダイアログを表示
			UInt16 DataType = this.m_gd2IntelliTraceData.GetDataType();
			// The selection dialog's title depends on the data type.
			if(TraceDef.INTELLITRACE_DATATYPE_S_WAVE == DataType)
			{
                str = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_021);
            }
			else
			{
                str = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_022);
            }

			// Returns when the selection dialog reports no selection. m_stUnitCodeAry limits the
			// units that can be picked.
			if(! this.m_lpgd2IntelliTraceCabMng.ShowUnitSelectDlg(str, this.m_stUnitCodeAry.ToArray() ) )
				return;

			// 未保存データの確認
			if (this.m_bSaved == false)
			{
				// The save prompt comes after a unit has been chosen. Cancelling it keeps the old
				// data and leaves the new choice unused.
				if (this.ConfirmNoSaveData() == false)
					return;
			}

			// トレースデータの初期化
			this.m_gd2IntelliTraceData.Initialize(m_gd2IntelliTraceData.GetDataType());
			
            // ターゲットの名前	
            string szUnitName = TraceDlg._T("");
            // The name, codes and start I/O of the chosen unit are read back from the manager and
            // stored in the trace data.
            szUnitName = this.m_lpgd2IntelliTraceCabMng.GetUnitName();
            this.m_gd2IntelliTraceData.SetUnitName(szUnitName);

            // ターゲットのプロパティコード
            UInt16 wStartProperCode = (UInt16)this.m_lpgd2IntelliTraceCabMng.GetProperCode();
            UInt16 wStartCorrProperCode = (UInt16)this.m_lpgd2IntelliTraceCabMng.GetCorrProperCode();

            //互換性対応
            this.m_gd2IntelliTraceData.SetProperCode(wStartProperCode, wStartCorrProperCode);

            UInt16 iStartIO = (UInt16)this.m_lpgd2IntelliTraceCabMng.GetStartIO();
            // The start I/O is stored together with the fixed second value 0xFFFF.
            this.m_gd2IntelliTraceData.SetStartIO(iStartIO, 0xFFFF);

            //選択したユニットの名前表示
            this.m_szUnitName = string.Format(NumberFormat.DefaultInfo, TraceDlg._T("{0:X4}:{1}"), iStartIO, szUnitName);

            // The label shows the start I/O as four hex digits and then the name: start I/O 0x20
            // and name "U1" give "0020:U1".
            this.m_mfcUnitName.SetWindowText(this.m_szUnitName);

            // 条件設定ボタンにフォーカスを移動			
            this.m_mfcBtnSetCondition.EnableWindow(true);
            // Setting conditions becomes the next step. Starting stays disabled until conditions
            // are set again for this unit.
            this.m_mfcBtnSetCondition.Font = m_cFontBold;	// 条件設定ボタン
            this.m_mfcBtnSetCondition.Focus();
            this.m_mfcBtnSelectUnit.Font = m_cFontDefault;	// ユニット選択ボタン	
            this.m_mfcStartTrace.EnableWindow(false);
            this.m_mfcStartTrace.Font = m_cFontDefault;		// 順送り開始ボタン	

            // 新規データ取得なので、以前のデータを破棄
            this.Clear();
        }

        /// <summary>
        /// The other combo's text is parsed too, so both factors are applied together. If that text
        /// does not parse, the method returns false without a message or any change.
        /// </summary>
        private bool EditchangeHScale(double dHScale, bool bMsgOnOffFlg)
        {
            double dScale = 0;
			string str = TraceDlg._T("");
			bool bRt = false;
				
			// 未確定のVScale値を取得する
			this.m_mfcCmbVScale.GetWindowText(ref str);

			// Parses with the number style and format shared by every scale parse in this dialog.
			bRt = double.TryParse(str, NumberStyles.Float, NumberFormat.DefaultInfo, out dScale);

			if( false == bRt )
				return bRt;

            // ％で１００～１０００の範囲外の場合
            if ((100 > dHScale) || (1000 < dHScale))
            {
                // 入力範囲は、 100～1000の範囲でセットしてください	
				this.m_mfcCmbHScale.Focus();
				
				// Out-of-range values (below 100 or above 1000, both limits allowed) put focus
				// back in the combo. The message is shown only when bMsgOnOffFlg is false.
				if( false == bMsgOnOffFlg )
                	ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.ID_UnitTool_TOOL_063), m_MessageTitle, 33u);

                bRt = false;
            }
            else
            {
                // 100～1000の数値であれば、比率値の取得
                this.m_dHScale = dHScale;
                
                // 表示倍率変更
                this.ChangeGraphScale( dHScale , dScale );

                // ChangeGraphScale's result is not checked. For example H 250 with V text "300"
                // rebuilds the graph at 2.5 × 3.0 and stores only m_dHScale.
                bRt = true;

            }

			return bRt;
        }

        /// <summary>
        /// Mirror of EditchangeHScale: the horizontal combo's text supplies the other factor, and
        /// only m_dVScale is stored.
        /// </summary>
        private bool EditchangeVScale(double dVScale, bool bMsgOnOffFlg)
        {
            double dScale = 0;
           	string str = TraceDlg._T("");
			bool bRt = false;
				
			// 未確定のHScale値を取得する
			 this.m_mfcCmbHScale.GetWindowText(ref str);

			bRt = double.TryParse(str, NumberStyles.Float, NumberFormat.DefaultInfo, out dScale);

			if( false == bRt )
				return bRt;

            // ％で１００～１０００の範囲外の場合
            if ((100 > dVScale) || (1000 < dVScale))
            {
                // 入力範囲は、 100～1000の範囲でセットしてください	
                this.m_mfcCmbVScale.Focus();

				if( false == bMsgOnOffFlg )
                	ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.ID_UnitTool_TOOL_063), m_MessageTitle, 33u);

                bRt = false;
            }
            else
            {
                // 100～1000の数値であれば、比率値の取得
                this.m_dVScale = dVScale;
                
                // 表示倍率変更
                this.ChangeGraphScale( dScale , dVScale );

				bRt = true;
            }

            return bRt;
        }

        private void OnCbnSelchangeHScale(object sender, EventArgs e)
        {
			string  szBuf2 = TraceDlg._T("");
			double dVal = 0;

            // Reads the chosen list item, "100" to "1000", rather than the edit text.
            int index = this.m_mfcCmbHScale.SelectedIndex;
            szBuf2 = this.m_mfcCmbHScale.Items[index].ToString();

			// List items always parse. The range check then passes, and a message can appear only
			// from EditchangeHScale's own checks.
			double.TryParse(szBuf2 , NumberStyles.Float, NumberFormat.DefaultInfo , out dVal);
            this.EditchangeHScale(dVal, false);
        }

        private void OnCbnSelchangeVScale(object sender, EventArgs e)
        {
			string  szBuf2 = TraceDlg._T("");
			double dVal = 0;

            int index = this.m_mfcCmbVScale.SelectedIndex;
            szBuf2 = this.m_mfcCmbVScale.Items[index].ToString();

			double.TryParse(szBuf2 , NumberStyles.Float, NumberFormat.DefaultInfo , out dVal);
            this.EditchangeVScale(dVal, false);
        }

        /// <summary>表示倍率の変更処理</summary>
        private UInt32 ChangeGraphScale(double dHScale, double dVScale)
        {
            UInt32 iResult = 0;

            // Percentages become factors for the rebuild at the graph's current client size: 200
            // becomes 2.0.
            iResult = m_gd2IntelliTraceGraph.ReConstruct(
                this.m_gd2IntelliTraceGraph.ClientSize.Width,
                this.m_gd2IntelliTraceGraph.ClientSize.Height,
                dHScale / 100,
                dVScale / 100);
            // A successful rebuild clears the flag, so the next ScaleInit shows its message again.
            if (iResult == 0)
            {
                m_GraphDisplayExceptionFlag = false;
            }

            Control tempHscale = null;
            Control tempVscale = null;

            tempHscale = this.m_mfcCmbHScale;
            tempVscale = this.m_mfcCmbVScale;

            // Both references were just assigned, so the combos are always repainted.
            if(null != tempHscale && null != tempVscale)
            {
                tempHscale.Invalidate();
                tempVscale.Invalidate();
            }

            return iResult;
        }

        private void OnTcnSelchangeTabLocusGrid(object sender , EventArgs e)
        {
            int iCurrentTab;
            UInt16 DataType;

            // The grid layout is rebuilt for the new tab, its values refilled, and then the row
            // titles added if conditions are shown. Change*Grid clears the grid, so it must come
            // first.
            iCurrentTab = this.m_mfcTabLocusGrid.GetCurSel();
            DataType = this.m_gd2IntelliTraceData.GetDataType();

            // WAVEのとき
            if (TraceDef.INTELLITRACE_DATATYPE_S_WAVE == DataType)
            {
                // カーソル表示
                if (0 == iCurrentTab)
                {
                    // Wave tab 0 gets the cursor layout; any other wave tab gets the
                    // minimum/maximum layout.
                    this.ChangeCursorWaveGrid();

                    for (int i = 0; i < 4; ++i)
                    {
                        this.UpdateWaveCursorGrid(i);
                    }
                }
                // データ最大値・最小値
                else
                {
                    this.ChangeMinMaxWaveGrid();
                    for (int i = 0; i < 4; ++i)
                    {
                        UpdateWaveMinMaxGrid(i);
                    }
                }

                // Row titles come last and only when conditions exist; without them the checkbox
                // and color columns stay gray and empty.
                if (this.m_bSetCond)
                {
                    this.SetRowTitleWave();
                }
            }
            // LOCUSのとき
            else
            {
                // カーソル表示
                if (0 == iCurrentTab)
                {
                    // Locus updaters take the first channel of each pair, 0 and 2.
                    this.ChangeCursorGrid();

                    this.UpdateLocusCursorGrid(0);
                    this.UpdateLocusCursorGrid(2);
                }
                // 軌跡データ最大値、最小値
                // 全データ最大値、最小値
                else if (1 == iCurrentTab || 2 == iCurrentTab)
                {
                    // The tab index selects which page the grid moves to and whether the limited
                    // or the full range is shown.
                    this.ChangeMinMaxGrid(iCurrentTab);
                    if (1 == iCurrentTab)
                    {
                        this.UpdateLocusMinMaxGrid(0, true);
                        this.UpdateLocusMinMaxGrid(2, true);
                    }
                    else
                    {
                        this.UpdateLocusMinMaxGrid(0, false);
                        this.UpdateLocusMinMaxGrid(2, false);
                    }
                }

                if (this.m_bSetCond)
                {
                    this.SetRowTitleLocus();
                }
            }
        }

        /// <summary>カーソル表示グリッド(WAVE)に切り替える</summary>
        /// <remarks>GRIDの内容も切り替わるので、呼び出し側でグリッド更新を呼び出してください</remarks>
        private void ChangeCursorWaveGrid()
        {
            // 横幅計算用に一時領域を確保
            TraceDlg._T("");
            string szTemp;

            // 表示GridをCursor表示用のTabに入れる
            m_vsflexgridAna.Parent = m_mfcTabPageCurPos;

            // 表示位置、最大化
            m_vsflexgridAna.Location = new System.Drawing.Point(0, 0);
            // The grid moves to the cursor tab page and fills it.
            m_vsflexgridAna.Size = m_vsflexgridAna.Parent.Size;

			int iGridWidth = m_vsflexgridAna.Size.Width;

            ////GRID設定初期化
            m_vsflexgridAna.ClearEverywhere();

            // Two header rows, four line rows and nine columns: three fixed (checkbox, color,
            // title), three vertical-data columns and three displacement columns. m_lFixsdCols
            // tells clearing code how many leading columns to keep.
            m_vsflexgridAna.Rows.Fixed = 2;
            m_lFixsdCols = 3;
            m_vsflexgridAna.Rows.Count = 2 + 4;
            m_vsflexgridAna.Cols.Count = 3 + 3 + 3;
            m_vsflexgridAna.ColAlignment();
            
            int iwidth = 0;
            // スクロールバー固定用
            iwidth = 450;

            // Columns 0 and 1 are 450 / 16 = 28 pixels wide.
            for (int i = 0; i < 3; i++)
            {
                // 切換のチェックボックスの横幅
                if (2 == i)
                {
                    // Column 2's width comes from a resource string converted with
                    // Convert.ToInt32, which throws if the string is not numeric. "1600", for
                    // instance, gives 100 pixels.
                    iwidth = Convert.ToInt32(LoadString(GXW3StringID.ID_UnitTool_TOOL_191));
                }

                m_vsflexgridAna.Cols[i].Width = iwidth / 16;
                iGridWidth -= m_vsflexgridAna.Cols[i].Width;
            }

            // The rest is split six ways, dropping any remainder: width 936 − (28 + 28 + 100) =
            // 780 gives 130 per column.
            iwidth = (iGridWidth / 6);	//カーソル表示を残り６分割

            for (int i = 3; i < 3 + 6; i++)
            {
                m_vsflexgridAna.Cols[i].Width = iwidth;
            }

            szTemp = TraceDlg._T("");
            int iRow = 0;

            // Row 0 holds the group captions: a blank caption over the fixed columns, then one
            // caption each over columns 3–5 and 6–8.
            for (int iCol = 0; iCol < 3 + 3 + 3; ++iCol)
            {
                switch (iCol)
                {
                    case 0:
                    case 1:
                    case 2:
                        szTemp = TraceDlg._T(" ");
                        break;
                    case 3:
                    case 4:
                    case 5:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_018);//"縦軸データ");
                        break;
                    case 6:
                    case 7:
                    case 8:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_025);//"変移データ");
                        break;
                    default:
                        TraceDlg.ASSERT(false);
                        break;
                }
                m_vsflexgridAna.SetText(iRow, iCol, szTemp);
            }

            iRow += 1;

            // Row 1 holds the column captions; the two value groups repeat the same three
            // captions.
            for (int iCol = 0; iCol < 3 + 3 + 3; iCol++)
            {
                switch (iCol)
                {
                    case 0:
                    case 1:
                    case 2:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_026);//"チェック");
                        break;
                    case 3:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_027);//"上カーソル");
                        break;
                    case 4:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_028);//"下カーソル");
                        break;
                    case 5:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_029);//"カーソル距離");
                        break;
                    case 6:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_027);//"上カーソル");
                        break;
                    case 7:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_028);//"下カーソル");
                        break;
                    case 8:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_029);//"カーソル距離");
                        break;
                    default:
                        TraceDlg.ASSERT(false);
                        break;
                }
                m_vsflexgridAna.SetText(iRow, iCol, szTemp);
            }
            // The merges join the fixed-column captions in both header rows and each group caption
            // across its three columns.
            m_vsflexgridAna.AllowMerging = AllowMergingEnum.Custom;
            CellRange rg = m_vsflexgridAna.GetCellRange(0, 0, 0, 2);
            m_vsflexgridAna.MergedRanges.Add(rg);
            rg = m_vsflexgridAna.GetCellRange(1, 0, 1, 2);
            m_vsflexgridAna.MergedRanges.Add(rg);

            rg = m_vsflexgridAna.GetCellRange(0, 3, 0, 5);
            m_vsflexgridAna.MergedRanges.Add(rg);
            rg = m_vsflexgridAna.GetCellRange(0, 6, 0, 8);
            m_vsflexgridAna.MergedRanges.Add(rg);

            // Every data cell starts gray. SetRowTitleWave later recolors column 1 for lines with
            // an axis assigned.
            for (int i = 2; i < 4 + 2; i++)
            {
                for (int j = 0; j < 3 + 3 + 3; j++)
                {
                    m_vsflexgridAna.SetBkColor(i, j, TraceDef.INTELLITRACE_COLOR_GRAY);
                }
            }

            // Resizing keeps the columns uniform; cell selection with no focus frame and no
            // sorting keeps the rows in line order.
            m_vsflexgridAna.AllowResizing = AllowResizingEnum.ColumnsUniform;

            // 選択モード
            m_vsflexgridAna.SelectionMode = SelectionModeEnum.Cell;

            // フォーカス枠を消去
            m_vsflexgridAna.FocusRect = FocusRectEnum.None;

            // ソート順序の表示規定
            m_vsflexgridAna.ShowSortPosition = ShowSortPositionEnum.None;

            // ソートの禁止
            m_vsflexgridAna.AllowSorting = AllowSortingEnum.None;
        }

        /// <summary>最大最小表示切替グリッド(WAVE)を配置する</summary>
        /// <remarks>GRIDの内容も切り替わるので、呼び出し側でグリッド更新を呼び出してください</remarks>
        private void ChangeMinMaxWaveGrid()
        {
            // 横幅計算用に一時領域を確保
            TraceDlg._T("");
            string szTemp;

            // 表示GridをMinMax表示用のTabに入れる
            m_vsflexgridAna.Parent = n_mfxtabPageDataMaxMin;

            // 表示位置、最大化
            m_vsflexgridAna.Location = new System.Drawing.Point(0, 0);
            m_vsflexgridAna.Size = m_vsflexgridAna.Parent.Size;

			// Size was just set to the parent's size, so the subtracted difference is 0 and
			// iGridWidth equals the grid width.
			int iGridWidth = m_vsflexgridAna.Size.Width - (m_vsflexgridAna.Parent.Size.Width - m_vsflexgridAna.Size.Width);

            ////GRID設定初期化
            m_vsflexgridAna.ClearEverywhere();

            // One header row, four line rows and five columns: three fixed, then one column each
            // for the two extremes.
            m_vsflexgridAna.Rows.Fixed = 1;
            m_lFixsdCols = 3;
            m_vsflexgridAna.Rows.Count = 1 + 4;
            m_vsflexgridAna.Cols.Count = 3 + 2;
            m_vsflexgridAna.ColAlignment();

            int iwidth = 0;
            // スクロールバー固定用
            iwidth = 450;

            for (int i = 0; i < 3; i++)
            {
                // 切換のチェックボックスの横幅
                if (2 == i)
                {
                    iwidth = Convert.ToInt32(LoadString(GXW3StringID.ID_UnitTool_TOOL_191));
                }
                m_vsflexgridAna.Cols[i].Width = iwidth / 16;
                iGridWidth -= m_vsflexgridAna.Cols[i].Width;
            }

            // The rest is halved, less 2 pixels each: 936 − 156 = 780 gives 388 per column.
            iwidth = (iGridWidth / 2) - 2;	//縦軸2つ

            for (int i = 3; i < 3 + 2; i++)
            {
                m_vsflexgridAna.Cols[i].Width = iwidth;
            }

            //最大値
            szTemp = LoadString(GXW3StringID.ID_UnitTool_TOOL_078);//"最大値");
            // Columns 3 and 4 get their captions; UpdateWaveMinMaxGrid writes lMinValue into
            // column 3 and lMaxValue into column 4.
            m_vsflexgridAna.SetText(0, 3, szTemp);
            //最小値
            szTemp = LoadString(GXW3StringID.ID_UnitTool_TOOL_082);//"最小値");
            m_vsflexgridAna.SetText(0, 4, szTemp);

            //チェックリスト
            szTemp = LoadString(GXW3StringID.ID_UnitTool_TOOL_026);
            // The three fixed columns share one caption, merged below.
            m_vsflexgridAna.SetText(0, 0, szTemp);
            m_vsflexgridAna.SetText(0, 1, szTemp);
            m_vsflexgridAna.SetText(0, 2, szTemp);

            m_vsflexgridAna.AllowMerging = AllowMergingEnum.Custom;
            CellRange rg = m_vsflexgridAna.GetCellRange(0, 0, 0, 2);
            m_vsflexgridAna.MergedRanges.Add(rg);

            // Rows 1–4 start gray across all five columns.
            for (int i = 1; i < 0 + 4 + 1; i++)
            {
                for (int j = 0; j < 3 + 2; j++)
                {
                    m_vsflexgridAna.SetBkColor(i, j, TraceDef.INTELLITRACE_COLOR_GRAY);
                }
            }

            // 選択モード
            m_vsflexgridAna.SelectionMode = SelectionModeEnum.Cell;

            // フォーカス枠を消去
            m_vsflexgridAna.FocusRect = FocusRectEnum.None;

            // ソート順序の表示規定
            m_vsflexgridAna.ShowSortPosition = ShowSortPositionEnum.None;

            // ソートの禁止
            m_vsflexgridAna.AllowSorting = AllowSortingEnum.None;
        }

        /// <summary>カーソル表示グリッド(Locus)に切り替える</summary>
        /// <remarks>GRIDの内容も切り替わるので、呼び出し側でグリッド更新を呼び出してください</remarks>
        private void ChangeCursorGrid()
        {
            // 横幅計算用に一時領域を確保
            string szTemp = TraceDlg._T("");

            // 表示GridをCursor表示用のTabに入れる
            m_vsflexgridAna.Parent = m_mfcTabPageCurPos;

            // 表示位置、最大化
            m_vsflexgridAna.Location = new System.Drawing.Point(0, 0);
            m_vsflexgridAna.Size = m_vsflexgridAna.Parent.Size;

			int iGridWidth = m_vsflexgridAna.Size.Width;

			////GRID設定初期化
            m_vsflexgridAna.ClearEverywhere();
            // One header row, two pair rows and eight columns: two fixed (checkbox, title), three
            // for the first channel and three for the second.
            m_vsflexgridAna.Rows.Count = 1 + 2;
            m_vsflexgridAna.Cols.Count = 2 + 3 + 3;

            m_vsflexgridAna.Rows.Fixed = 1;
            m_lFixsdCols = 2;
            m_vsflexgridAna.ColAlignment();

            int iwidth = 0;

            // スクロールバー固定用
            iwidth = 450;
            // Column 0 is 28 pixels wide. Column 1 comes from a numeric resource string divided by
            // 16, and throws if that string is not numeric.
            m_vsflexgridAna.Cols[0].Width = iwidth / 16;
            iGridWidth -= m_vsflexgridAna.Cols[0].Width;

            szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_192);
            m_vsflexgridAna.Cols[1].Width = Convert.ToInt32(szTemp) / 16;
            iGridWidth -= m_vsflexgridAna.Cols[1].Width;

            // The remaining width is split six ways, as in the wave cursor grid.
            iwidth = (iGridWidth / 6);	//カーソル表示を残り6分割

            for (int i = 2; i < 2 + 3 + 3; ++i)
            {
                m_vsflexgridAna.Cols[i].Width = iwidth;
            }

            szTemp = TraceDlg._T("");
            int iRow = 0;

            // Only one header row: the two fixed columns share a caption, followed by three cursor
            // captions for each channel.
            for (int iCol = 0; iCol < 2 + 3 + 3; iCol++)
            {
                switch (iCol)
                {
                    case 0:
                    case 1:
                        szTemp = (this.LoadString(GXW3StringID.ID_UnitTool_TOOL_064));
                        break;
                    case 2:
                        szTemp = (this.LoadString(GXW3StringID.ID_UnitTool_TOOL_027));//"上カーソル");
                        break;
                    case 3:
                        szTemp = (this.LoadString(GXW3StringID.ID_UnitTool_TOOL_028));//"下カーソル");
                        break;
                    case 4:
                        szTemp = (this.LoadString(GXW3StringID.ID_UnitTool_TOOL_029));//"カーソル距離");
                        break;
                    case 5:
                        szTemp = (this.LoadString(GXW3StringID.ID_UnitTool_TOOL_073));
                        break;
                    case 6:
                        szTemp = (this.LoadString(GXW3StringID.ID_UnitTool_TOOL_074));
                        break;
                    case 7:
                        szTemp = (this.LoadString(GXW3StringID.ID_UnitTool_TOOL_075));
                        break;
                    default:
                        TraceDlg.ASSERT(false);
                        break;
                }

                m_vsflexgridAna.SetText(iRow, iCol, szTemp);
            }
            m_vsflexgridAna.AllowMerging = AllowMergingEnum.Custom;
            CellRange rg = m_vsflexgridAna.GetCellRange(0, 0, 0, 1);
            m_vsflexgridAna.MergedRanges.Add(rg);

            // Both pair rows start gray across all eight columns.
            for (int i = 1; i < 3; i++)
            {
                for (int j = 0; j < 2 + 3 + 3; j++)			//LINE2から
                {
                    m_vsflexgridAna.SetBkColor(i, j, TraceDef.INTELLITRACE_COLOR_GRAY);
                }
            }

            // 選択モード
            m_vsflexgridAna.SelectionMode = SelectionModeEnum.Cell;

            // フォーカス枠を消去
            m_vsflexgridAna.FocusRect = FocusRectEnum.None;

            // ソート順序の表示規定
            m_vsflexgridAna.ShowSortPosition = ShowSortPositionEnum.None;

            // ソートの禁止
            m_vsflexgridAna.AllowSorting = AllowSortingEnum.None;
        }

        private void ChangeMinMaxGrid(int tabIndex)
        {
            // 横幅計算用に一時領域を確保
            string szTemp = TraceDlg._T("");

			// Tab 1 uses the limited-range page and any other tab the all-data page, which exists
			// only for locus data.
			if(1 == tabIndex)
			{
				// 表示Gridを軌跡データ最大値・最小値表示用のTabに入れる
				m_vsflexgridAna.Parent = n_mfxtabPageDataMaxMin;
			}
			else
			{
				// 表示Gridを全データ最大値・最小値表示用のTabに入れる
				m_vsflexgridAna.Parent = n_mfxtabPageDataAllMaxMin;
			}

            m_vsflexgridAna.Location = new System.Drawing.Point(0, 0);
            m_vsflexgridAna.Size = m_vsflexgridAna.Parent.Size;

			int iGridWidth = m_vsflexgridAna.Size.Width;

			////GRID設定初期化
            m_vsflexgridAna.ClearEverywhere();
            // Two header rows, two pair rows and six columns: two fixed, then a maximum/minimum
            // pair for each channel.
            m_vsflexgridAna.Rows.Fixed = 2;
            m_lFixsdCols = 2;
            m_vsflexgridAna.Rows.Count = 2 + 2;
            m_vsflexgridAna.Cols.Count = 2 + 2 + 2;
            m_vsflexgridAna.ColAlignment();

            int iwidth = 0;
            // スクロールバー固定用
            iwidth = 450;
            m_vsflexgridAna.Cols[0].Width = iwidth / 16;
            iGridWidth -= m_vsflexgridAna.Cols[0].Width;

            szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_192);
            m_vsflexgridAna.Cols[1].Width = Convert.ToInt32(szTemp) / 16;
            iGridWidth -= m_vsflexgridAna.Cols[1].Width;

            // The remaining width is split four ways.
            iwidth = iGridWidth / (2 + 2);

            for (int i = 2; i < 2 + 2 + 2; i++)
            {
                m_vsflexgridAna.Cols[i].Width = iwidth;
            }

            szTemp = TraceDlg._T("");
            int iRow = 0;

            // Row 0 groups the columns by channel and row 1 names maximum and minimum. Row 1
            // places maximum before minimum within each group.
            for (int iCol = 0; iCol < 2 + 2 + 2; iCol++)
            {
                switch (iCol)
                {
                    case 0:
                    case 1:
                        szTemp = TraceDlg._T(" ");
                        break;
                    case 2:
                    case 3:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_076);
                        break;
                    case 4:
                    case 5:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_077);
                        break;
                    default:
                        TraceDlg.ASSERT(false);
                        break;
                }
                m_vsflexgridAna.SetText(iRow, iCol, szTemp);
            }

            ++iRow;

            for (int iCol = 0; iCol < 2 + 2 + 2; iCol++)
            {
                switch (iCol)
                {
                    case 0:
                    case 1:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_064);
                        break;
                    case 2:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_078);//"最大値");
                        break;
                    case 3:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_082);//"最小値");
                        break;
                    case 4:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_078);//"最大値");
                        break;
                    case 5:
                        szTemp = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_082);//"最小値");
                        break;
                    default:
                        TraceDlg.ASSERT(false);
                        break;
                }
                m_vsflexgridAna.SetText(iRow, iCol, szTemp);
            }

            // The fixed-column captions are merged in both header rows, and each channel caption
            // across its two columns.
            CellRange rg = m_vsflexgridAna.GetCellRange(0, 0, 0, 1);
            m_vsflexgridAna.MergedRanges.Add(rg);
            rg = m_vsflexgridAna.GetCellRange(1, 0, 1, 1);
            m_vsflexgridAna.MergedRanges.Add(rg);

            rg = m_vsflexgridAna.GetCellRange(0, 2, 0, 3);
            m_vsflexgridAna.MergedRanges.Add(rg);
            rg = m_vsflexgridAna.GetCellRange(0, 4, 0, 5);
            m_vsflexgridAna.MergedRanges.Add(rg);

            for (int i = 2; i < 2 + 2; i++)
            {
                for (int j = 0; j < 2 + 2 + 2; j++)
                {
                    m_vsflexgridAna.SetBkColor(i, j, TraceDef.INTELLITRACE_COLOR_GRAY);
                }
            }

            // 選択モード
            m_vsflexgridAna.SelectionMode = SelectionModeEnum.Cell;

            // フォーカス枠を消去
            m_vsflexgridAna.FocusRect = FocusRectEnum.None;

            // ソート順序の表示規定
            m_vsflexgridAna.ShowSortPosition = ShowSortPositionEnum.None;

            // ソートの禁止
            m_vsflexgridAna.AllowSorting = AllowSortingEnum.None;
        }

        /// <summary>現在の設定内容を表示</summary>
		private void DispSetCondition()
		{
			// The interval label is filled only for wave data; locus data hides it in InitDlgItem.
			UInt16 DataTyp = m_gd2IntelliTraceData.GetDataType();

            //サンプリング周期
			if( TraceDef.INTELLITRACE_DATATYPE_S_WAVE == DataTyp ){
				string str = TraceDlg._T("");
				str = string.Format(NumberFormat.DefaultInfo, TraceDlg._T("{0}"), m_gd2IntelliTraceData.GetAxisInterval() );
            	string strb = TraceDlg._T("");

                // The unit suffix follows the PLC series by the same test DispTraceData uses for
                // its drawing factor.
                if (1 == m_gd2IntelliTraceData.GetPlcSeries())
                {
                    strb = LoadString(GXW3StringID.ID_UnitTool_TOOL_110);
                }
                else
                {
                    strb = LoadString(GXW3StringID.ID_UnitTool_TOOL_109);
                }
            	this.m_mfcSettingInterval.SetWindowText(str + strb);
			}

            //条件
			string strbuf = TraceDlg._T("");
			
			//開始
			strbuf = m_gd2IntelliTraceData.GetAxisStartCondActive();
            // The start and stop texts come preformatted from the trace data.
            this.m_mfcSettingStart.SetWindowText(strbuf);
			//終了
			strbuf = m_gd2IntelliTraceData.GetAxisStopCondActive();
			this.m_mfcSettingEnd.SetWindowText(strbuf);
			//サンプリング位置
            if (m_gd2IntelliTraceData.IsTracePoint())
            {
                // The sampling-point row appears only when the conditions use a trace point;
                // otherwise both of its labels stay hidden.
                strbuf = string.Format(NumberFormat.DefaultInfo, TraceDlg._T("{0}"), m_gd2IntelliTraceData.GetAxisTracePoint());
                m_mfcSettingPoint.SetWindowText(strbuf);
                m_mfcSettingPoint.ShowWindow(true);
                m_mfcSettingPointTitle.ShowWindow(true);
            }
            else
            {
                m_mfcSettingPointTitle.ShowWindow(false);
                m_mfcSettingPoint.ShowWindow(false);
            }

            //各トレースタイプのGRIDに条件を表示
            if (TraceDef.INTELLITRACE_DATATYPE_S_WAVE == DataTyp)
            {
                // The row titles also set m_bSetCond, so tab switches rebuild them from now on.
                this.SetRowTitleWave();
            }

            else
            {
                this.SetRowTitleLocus();
            }
		}

        private void OnSize(object sender, EventArgs e)
        {
            UInt32 iResult = 0;

            // Resizes before OnInitDialog finishes are ignored; the graph is not set up yet.
            if (false == m_InitFlag) return; // 初期化前なので抜ける

            // グラフウィンドウのサイズ取得
            int iWidth = this.m_gd2IntelliTraceGraph.Size.Width;
            int iHeight = this.m_gd2IntelliTraceGraph.Size.Height;

            // A zero width or height skips the rebuild, the grid refresh and the stored size.
            if (iWidth == 0 || iHeight == 0) return;

            iResult = this.m_gd2IntelliTraceGraph.ReConstruct(this.m_gd2IntelliTraceGraph.Size.Width,
                this.m_gd2IntelliTraceGraph.Size.Height);

            // Success clears the flag that limits ScaleInit's messages, the same as in
            // ChangeGraphScale.
            if (iResult == 0)
            {
                m_GraphDisplayExceptionFlag = false;
            }
            // グリッド更新。
            this.m_grdUpdateTimer.Stop();
            // Restarting the one-shot timer puts off the grid refresh until resizing pauses.
            this.m_grdUpdateTimer.Start();

            // Stored even when the rebuild fails.
            this.m_iCurrentWindowSizeX = iWidth;
            this.m_iCurrentWindowSizeY = iHeight;
        }

        private void BeforeEditVsflexgridn(object sender, RowColEventArgs e)
        {
            // The pending scale check runs with messages suppressed (true); a rejected value
            // cancels the cell edit.
            if (this.EditChangeScaleChk(true) == false)
            {
                e.Cancel = true;
                return;
            }

            int check = 0;
            m_vsflexgridAna.GetCheckBox(e.Row, e.Col, ref check);
            // GetCheckBox reports 0 for cells without a checkbox, so only checkbox cells can be
            // edited.
            if (0 == check)
            {
                e.Cancel = true;
            }
        }

        // ステータスが指定周期で点滅する
        private void OnTimer_Blink(object sender, EventArgs e)
        {
            Control hwnd = null;

            // Visibility follows m_blkStatus and then the flag flips, so the label alternates on
            // every tick.
            if (m_uiBlinkWndID != null)
            {
                hwnd = m_uiBlinkWndID;
                hwnd.Visible = this.m_blkStatus;
                if (hwnd != null)
                {
                    hwnd.Invalidate();
                }

                // 表示状態の切り替え
                if (this.m_blkStatus == false) this.m_blkStatus = true;
                else this.m_blkStatus = false;
            }
        }

        // Grid更新タイマー
        private void OnTimer_GridUpdate(object sender, EventArgs e)
        {
            // Stopping first turns the repeating timer into a one-shot refresh.
            m_grdUpdateTimer.Stop();
            this.UpdateGrid();
        }
		
		// Grid上のCheckBox値が変化した場合
        protected void AfterEditVsflexgridn(object sender, RowColEventArgs e)
        {
            int check = 0;
            bool point = false;
            int dbGridnum = 0;

            // グリッド上のチェックボックスのクリックで、チェック値の変化の取得
            m_vsflexgridAna.GetCheckBox(e.Row, e.Col, ref check);

            // 0 means the cell has no checkbox. 1 means checked and shows the line; any other
            // value hides it.
            if (0 == check)
            {
                return;
            }
            else if (1 == check)
            {
                point = true;
            }
            else
            {
                point = false;
            }

			// The raw check value is stored, so an unchecked line holds a value other than 1 and
			// every later "== 1" test skips it.
			UInt16 DataTyp = m_gd2IntelliTraceData.GetDataType();

			int CurSel = 0;
			CurSel = this.m_mfcTabLocusGrid.GetCurSel();

			//波形
            if (TraceDef.INTELLITRACE_DATATYPE_S_WAVE == DataTyp)
            {
                // Rows become line indexes by subtracting the number of header rows: 2 for the
                // wave cursor grid and 1 for wave minimum/maximum; 1 for the locus cursor grid and
                // 2 for the locus minimum/maximum grids.
                if (0 == CurSel)
                {
                    dbGridnum = e.Row - 2;
                    m_lChecked[dbGridnum] = check;
                }
                else
                {
                    dbGridnum = e.Row - 1;
                    m_lChecked[dbGridnum] = check;
                }
            }
			//軌跡
			else
			{
				if( 0 == CurSel )
				{
					dbGridnum = e.Row - 1;
					m_lChecked[dbGridnum] = check;
				}
				else
				{
					dbGridnum = e.Row - 2;
					m_lChecked[dbGridnum] = check;
				}

                // LOCUSデータ表示位置を変更する
                dbGridnum *= 2;
			}
			// 選択項目の表示切替
			this.VisibleData(dbGridnum, e.Row, point);
		}

        /// <summary>表示／非表示切り換え</summary>
        protected void VisibleData(int iDataCount, int iLine, bool bCheck)
        {
            // Without fetched data only the flag changes; nothing is drawn or written.
            if (this.m_bGetData)
            {
                // 1.ラインの表示／非表示切替
                this.m_gd2IntelliTraceGraph.VisibleLine(iDataCount, bCheck);

                // 取得データ表示
                if (!bCheck)
                {
                    //チェックONからOFFのとき値を消す
                    TraceDlg._T("");
                    // Unchecking blanks the row's value columns and keeps the m_lFixsdCols fixed
                    // columns (checkbox, color, title).
                    this.m_vsflexgridAna.ClearOneRow(iLine, this.m_lFixsdCols, false);
                }
                else
                {
                    // 2.カーソル位置表示
                    UInt16 DataType = this.m_gd2IntelliTraceData.GetDataType();
                    // Checking refills just this row for the current tab. UpdateGrid then
                    // refreshes every row and the A/B times anyway.
                    if (TraceDef.INTELLITRACE_DATATYPE_S_WAVE == DataType)
                    {
                        int CurSel = 0;
                        //TAB選択結果取得
                        CurSel = this.m_mfcTabLocusGrid.GetCurSel();

                        switch (CurSel)
                        {
                            case 0:
                                this.UpdateWaveCursorGrid(iDataCount);
                                break;
                            case 1:
                                this.UpdateWaveMinMaxGrid(iDataCount);
                                break;
                            default:
                                TraceDlg.ASSERT(false);
                                break;
                        }
                    }
                    else if (TraceDef.INTELLITRACE_DATATYPE_S_LOCUS == DataType)
                    {
                        switch (this.m_mfcTabLocusGrid.GetCurSel())
                        {
                            case 0:
                                this.UpdateLocusCursorGrid(iDataCount);
                                break;
                            case 1:
                                this.UpdateLocusMinMaxGrid(iDataCount, true);
                                break;
                            case 2:
                                this.UpdateLocusMinMaxGrid(iDataCount, false);
                                break;
                            default:
                                TraceDlg.ASSERT(false);
                                break;
                        }
                    }
                }
                // グリッドの更新
                this.UpdateGrid();
            }
        }

        protected void OnConCancel()
        {
            // A cancel stops the worker thread and returns the buttons to their stopped state.
            // State 1 then allows the dialog to close after the save check.
            this.m_lpgd2IntelliTraceCabMng.StopThread(this.m_gd2IntelliTraceData, this);
            this.DispStopTrace();
            this.m_iTracing = 1;
        }

		/// <summary>
		/// Briefly moves focus to the form and back to the control that was active, so focus does
		/// not jump to the first checkbox.
		/// </summary>
		protected void OnOK()
		{
			Control nextDlgCtrl = null;
			nextDlgCtrl = this.ActiveControl;
			
			// チェックの先頭にフォーカスが行くを防ぐため、
			// 親WNDも一度フォーカスをあててから、フォーカスをもとに戻す
			this.Focus();
			if (null != nextDlgCtrl)
			{
				nextDlgCtrl.Focus();
			}
		}

        private void OnCbnKillfocusHScale(object sender, EventArgs e)   // フォーカスアウト時用ハンドラ
        {
            // The check is posted rather than run here, so it runs after focus has moved and
            // ActiveControl already names the new target.
            ExtensionMethods.PostMessage(this, WM_HSCALE_SETFOCUS, 0);	// ポストメッセージを流す
        }

        private void OnCbnKillfocusVScale(object sender, EventArgs e)   // フォーカスアウト時用ハンドラ
        {
            ExtensionMethods.PostMessage(this, WM_VSCALE_SETFOCUS, 0);	// ポストメッセージを流す
        }

        /// <summary>表示倍率変更フォーカスアウト時の処理</summary>
		private UInt32 EditChangeScale()
		{
			// Always returns 0. Its only effect is the scale check, which is skipped when focus is
			// moving to the Close button or closing has begun.
			Control hActiveWnd = null;			// ActiveWindow
			string hActiveWndstr = "";			// ActiveWindow用String
			//アクティブなコントロールを取得
			hActiveWnd = this.ActiveControl;

			if (hActiveWnd != null)
			{
				//アクティブなコントロールの名前を取得
				hActiveWndstr = hActiveWnd.Name;
				// 閉じるボタンに対象が移っている場合
				if (hActiveWndstr == "m_mfcBtnClose")
				{
					// The test uses the control's Name, so renaming m_mfcBtnClose would stop this
					// skip from working.
					return 0;
				}
			}

			// クローズ処理開始済の場合、スケール変更をしない。
			if( m_bClosingDialog )
				return 0;

			// Runs with messages shown (false); the result is not used.
			EditChangeScaleChk(false);
			return 0;
		}

		/// <summary>表示倍率変更エディットチェック</summary>
		private bool EditChangeScaleChk( bool bMsgOnOffFlg )
		{
			// A nested call, for example from a focus message handled while a message box is open,
			// returns true at once instead of checking again.
			if( true == m_ChkInputData )
				return true;
				
			m_ChkInputData = true;

			string str = TraceDlg._T("");
			bool bResult = true;

			// HSCALEエディットボックスの値
			// 未確定のHScale値を取得する
			this.m_mfcCmbHScale.GetWindowText(ref str);

			double dblHScale;
			
			// Text that is not made only of digits is treated as 0, which then fails the 100–1000
			// range check. "150.5", "" and "12a" all count as 0.
			double.TryParse(str , NumberStyles.Float, NumberFormat.DefaultInfo, out dblHScale);

			if( !IsValidNumericString(str))
			{
				dblHScale = 0;
			}

			// VSCALEエディットボックスの値
			// 未確定のVScale値を取得する
			this.m_mfcCmbVScale.GetWindowText(ref str);

			double dblVScale;

			double.TryParse(str, NumberStyles.Float, NumberFormat.DefaultInfo, out dblVScale);

			if( !IsValidNumericString(str))
			{
				dblVScale = 0;
			}

			// HORIZ　初期設定値から変更されているかどうか
			if (dblHScale != this.m_dHScale)
			{
				// Horizontal changes are checked first, and only one axis is applied per call.
				// With H "300", V "200" and both stored scales at 100, this call rebuilds at 3.0 ×
				// 2.0 but stores only H. The next check sees V 200 ≠ 100 and applies it again.
				bResult = EditchangeHScale(dblHScale, bMsgOnOffFlg);
			}
			// VERTI　初期設定値から変更されているかどうか
			else if (dblVScale != this.m_dVScale)
			{
				bResult = EditchangeVScale(dblVScale, bMsgOnOffFlg);
			}
			// Releases the guard; no return between here and where it was set can leave it stuck.
			m_ChkInputData = false;

			// True when nothing has changed or the change was applied; false only when the edited
			// value was rejected.
			return bResult;
		}

        protected void AfterSelChangeVsflexgridn(object sender, RangeEventArgs e)
        {
            // Turns off highlighting after each selection change.
            this.m_vsflexgridAna.SetHighLight(0);
        }

        /// <summary>トレースデータのクリア</summary>
		protected void Clear()
		{
			string str;

            // Both the graph and the grid are emptied, then the grid layout for the current tab is
            // rebuilt. That leaves the checkbox and color columns gray until DispSetCondition adds
            // row titles.
            this.m_gd2IntelliTraceGraph.Clear();
            this.m_vsflexgridAna.ClearEverywhere();

			//タブの選択状態を確認
			int CurSel = this.m_mfcTabLocusGrid.GetCurSel();
						
			// 選択中のタブに合わせてグリッドを再作成する
            if (TraceDef.INTELLITRACE_DATATYPE_S_WAVE == this.m_gd2IntelliTraceData.GetDataType())
            {
                if( 0 == CurSel )
                {
                    this.ChangeCursorWaveGrid();
                }
                else if( 1 == CurSel)
                {
                    this.ChangeMinMaxWaveGrid();
                }
            }
            else
            {
                if ( 0 == CurSel )
                {
                    this.ChangeCursorGrid();
                }
                else if ( 1 == CurSel || 2 == CurSel )
                {
                    this.ChangeMinMaxGrid(CurSel);
                }
            }

            // Labels go back to the same placeholders OnInitDialog sets, so a cleared dialog looks
            // like a new one.
            str = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_079);
            this.m_mfcSettingInterval.SetWindowText(str);
            this.m_mfcSettingStart.SetWindowText(str);
            this.m_mfcSettingEnd.SetWindowText(str);
            // 入力されていなければ非表示にする
            this.m_mfcSettingPointTitle.ShowWindow(false);
            this.m_mfcSettingPoint.ShowWindow(false);

            str = this.LoadString( GXW3StringID.ID_UnitTool_TOOL_083 );
            this.m_mfcUnitName2.SetWindowText(str);

            str = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_030);
            this.m_mfcTraceTime.SetWindowText(str);
            str = this.LoadString(GXW3StringID.ID_UnitTool_TOOL_031);
            this.m_mfcTraceDateTime.SetWindowText(str);

            str = string.Format(NumberFormat.DefaultInfo, TraceDlg._T(""));
            this.m_mfcDispType.SetWindowText(str);

			// トレースタイプごとの表示初期化
			UInt16 TraceType = this.m_gd2IntelliTraceData.GetDataType();
			// Wave data resets the A/B time labels; locus data rebuilds its default axis captions
			// instead.
			if( TraceDef.INTELLITRACE_DATATYPE_S_WAVE == TraceType )
			{
				str = LoadString( GXW3StringID.ID_UnitTool_TOOL_030 );
				this.m_mfcATime.SetWindowText(str);
				this.m_mfcBTime.SetWindowText(str);
				this.m_mfcABTime.SetWindowText(str);
			}
			else
			{
                // 軸ラベルのグラフ部分の初期化
                this.m_gd2IntelliTraceGraph.ClearAxisLabel();
                this.m_gd2IntelliTraceGraph.MakeAxisLabel();	// トレースデータ分類のグラフ初期化
            }

            // サンプリングデータGET状態をデフォルト状態にする
            this.m_mfcTraceData.EnableWindow(false);
            // No data, nothing to save and no conditions shown. Saving stays disabled and tab
            // switches skip row titles until conditions are displayed again.
            m_bGetData = false;
            m_bSaved = true;
            m_bSetCond = false;

			// The front and end points of all four channels go to 0.
			for (int i = 0; i < 4; ++i)
			{
				this.m_gd2IntelliTraceData.SetFrontPoint(i, 0);
				this.m_gd2IntelliTraceData.SetEndPoint(i, 0);
			}
			// All four lines become visible again, ready for the next data set.
			for (int i = 0; i < 4; ++i)
			{
				m_lChecked[i] = 1;
			}
		}

        /// <summary>トレース時間制限オーバー通知</summary>
        private void OnConTimeLimitOver()
        {	// トレース時間制限オーバー
            // 経過時間に上限値を設定する
            m_gd2IntelliTraceData.SetTraceTime(9999999.0d);
        }

        /// <summary>文字列が数字のみで構成されているかチェックします</summary>
        /// <param name="szInput">検査するString</param>
        /// <returns>1文字以上の数字のみの文字列の時true</returns>
        private bool IsValidNumericString(string szInput)
        {
            // True only for a non-empty string made entirely of digits: "250" passes, while "" and
            // "2.5" fail. The loop checks every character, from the end, without stopping early.
            bool Result = true;
            if (szInput.Length > 0)
            {
                for (int i = szInput.Length - 1; i >= 0; --i)
                {
                    if (Char.IsDigit(szInput[i]) == false)
                    {
                        Result = false;
                    }
                }
            }
            else
            {
                Result = false;
            }
            return Result;
        }

        private void TraceAxisDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close when CloseTraceAxisDlg refuses, for example during a trace or
            // after the user cancels the save prompt.
            if (!this.CloseTraceAxisDlg())
            {
                e.Cancel = true;
            }
        }

        private void TraceAxisDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The base cancel processing runs once the form has actually closed.
            base.OnCancel();
        }
		
		// ダイアログ画面のメッセージハンドラ
        protected override void WndProc(ref Message m)
        {
            // Custom messages go to their handlers, and then base.WndProc runs for every message,
            // including the custom ones.
            switch (m.Msg)
            {
                case (int)WM_GD2INTELLITRACE_CONERROR:
                    this.OnConError((uint)((int)m.WParam));
                    break;
                case (int)WM_GD2INTELLITRACE_INICOND_PROGRESS:
                    this.OnConInitCondProgress();
                    break;
                case (int)WM_GD2INTELLITRACE_START:
                    this.OnConTraceStart();
                    break;
                case (int)WM_GD2INTELLITRACE_FINISH:
                    this.OnConTraceFinish();
                    break;
                case (int)WM_GD2INTELLITRACE_GETDATA_PROGRESS:
                    // wParam carries the progress percentage; it is cast to int, then to uint.
                    this.OnConGetDataProgress((uint)((int)m.WParam));
                    break;
                case (int)WM_GD2INTELLITRACE_CANCEL:
                    this.OnConCancel();
                    break;
                case (int)WM_GD2INTELLITRACE_TIMELIMIT_OVER:
                    this.OnConTimeLimitOver();
                    break;
                case ((int)WM_HSCALE_SETFOCUS):
                    this.EditChangeScale();
                    break;
                case ((int)WM_VSCALE_SETFOCUS):
                    this.EditChangeScale();
                    break;
                // This ID resets the scale through ScaleInit.
                case ((int)WM_USER + 16):
                    this.ScaleInit();
                    break;
                default:
                    break;
            }

            base.WndProc(ref m);
        }

        //---------------------------------------------

        // スケールのコンボボックス内でキーダウンのイベントを取る
        private void OnCbnKeyDownVScale(object sender, KeyEventArgs e)
        {
            // Only Enter confirms, and it posts the same message as losing focus, so both paths
            // share the check in EditChangeScale.
            if (this.CheckCbnConfirmButton(e) == false)
                return;

            ExtensionMethods.PostMessage(this, WM_VSCALE_SETFOCUS, 0);
        }

        //	水平比率コンボボックスのOnKeyDownハンドラ
        private void OnCbnKeyDownHScale(object sender, KeyEventArgs e)
        {
            if (this.CheckCbnConfirmButton(e) == false)
                return;

            ExtensionMethods.PostMessage(this, WM_HSCALE_SETFOCUS, 0);
        }

        //決定キー押下の検出
        private bool CheckCbnConfirmButton(KeyEventArgs e)
        {
            // 押下されたキーがEnterか否か
            if (Keys.Return != e.KeyCode)
            {
                return false;
            }
            // Altのみ押下されている場合は対象外
            if (e.Alt && !e.Shift && !e.Control)
            {
                // Alt+Enter alone is ignored, while Alt+Shift+Enter or Alt+Ctrl+Enter still counts
                // as confirming.
                return false;
            }

            return true;
        }

        /// <summary>スケール初期化 イベントハンドラ</summary>
        private void ScaleInit()
        {
            // 表示倍率が初期状態でない場合
            if (100 != m_dHScale || 100 != m_dVScale)
            {
                // When either scale is not 100, both are reset and the graph rebuilt. A failed
                // rebuild returns at once and leaves the flag unchanged.
                m_dHScale = 100;
                m_dVScale = 100;

                // 表示倍率変更項目の初期状態設定
                this.m_gd2IntelliTraceGraph.SetDrawFlag(false);
                this.m_mfcCmbHScale.SetCurSel(0);
                this.m_mfcCmbVScale.SetCurSel(0);
                this.m_gd2IntelliTraceGraph.SetDrawFlag(true);

                uint res = ChangeGraphScale(m_dHScale, m_dVScale);
                if (res != 0)
                    return;

                // A successful rebuild has just cleared the flag, so this message always appears
                // on that path.
                if (false == m_GraphDisplayExceptionFlag)
                {
                    ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.ID_UnitTool_MSG_001), m_MessageTitle, 33u);
                }
            }
            else if (false == m_GraphDisplayExceptionFlag)
            {
                // Scales already at 100 show this message only the first time, since the flag is
                // set below.
                ExtensionMethods.AfxMessageBox(this.LoadString(GXW3StringID.ID_UnitTool_MSG_002), m_MessageTitle, 33u);
            }

            // Later calls stay silent until a successful ChangeGraphScale or OnSize rebuild clears
            // the flag.
            m_GraphDisplayExceptionFlag = true;
        }

        // メッセージPOST
        public void WritePostMessage(uint msgId, uint dwParam, uint lParam)
        {
            // Only msgId and dwParam are passed on; lParam is ignored.
            ExtensionMethods.CurrentPostMessage(this, msgId, dwParam);
        }

        /// <summary>
        /// 使用されているリソースに、後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed if present. base.Dispose then raises Disposed,
            // which runs TraceAxisDlg_Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#endregion

    }// ダイアログクラス
}
