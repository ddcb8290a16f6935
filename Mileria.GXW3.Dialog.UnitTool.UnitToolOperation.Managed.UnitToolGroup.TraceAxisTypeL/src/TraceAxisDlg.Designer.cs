namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    partial class TraceAxisDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		#region プロパティ

		private int[] m_lChecked = new int[4];
        // ステータスの点滅フラグ
		private bool m_blkStatus = true;
		#endregion

		#region 子ダイアログ
        System.Windows.Forms.GroupBox m_mfcStaOperationFlow;
		System.Windows.Forms.Button m_mfcBtnSelectUnit;
		System.Windows.Forms.Label m_mfcUnitName;
        System.Windows.Forms.Label m_mfcStaUnitnameT;
        System.Windows.Forms.ProgressBar m_mfcProgress;
        System.Windows.Forms.GroupBox m_mfcStaticCondition;
		System.Windows.Forms.Label m_mfcSettingEnd;
		System.Windows.Forms.Label m_mfcStaSettingEndT;
		System.Windows.Forms.Label m_mfcSettingStart;
		System.Windows.Forms.Label m_mfcStaSettingStartT;
		System.Windows.Forms.Label m_mfcSettingInterval;
		System.Windows.Forms.Label m_mfcSettingIntervalTitle;
		System.Windows.Forms.Button m_mfcStartTrace;
		System.Windows.Forms.PictureBox m_mfcIntellitraceArrow1;
		System.Windows.Forms.PictureBox m_mfcIntellitraceArrow2;
		System.Windows.Forms.PictureBox m_mfcIntellitraceArrow3;
		System.Windows.Forms.PictureBox m_mfcIntellitraceArrow4;
        System.Windows.Forms.Button m_mfcBtnSetCondition;
        System.Windows.Forms.Button m_mfcDispNow;
        System.Windows.Forms.GroupBox m_mfcGroupDispState;
        System.Windows.Forms.Label m_mfcTraceDateTime;
		System.Windows.Forms.Label m_mfcStaTraceDatetimeT;
		System.Windows.Forms.Label m_mfcTraceTime;
		System.Windows.Forms.Label m_mfcStaTraceTimeT;
		System.Windows.Forms.Label m_mfcUnitName2;
		System.Windows.Forms.Label m_mfcStaUnitname2T;
        System.Windows.Forms.GroupBox m_mfcStaticScale;
		System.Windows.Forms.RadioButton m_mfcRdoEach;
		System.Windows.Forms.RadioButton m_mfcRdoAll;
        System.Windows.Forms.GroupBox m_mfcStaticExrate;
		System.Windows.Forms.Label m_mfcStaVScalePercent;
        System.Windows.Forms.Label m_mfcStaHScalePercent;
		System.Windows.Forms.ComboBox m_mfcCmbVScale;
		System.Windows.Forms.Label m_mfcStaVScaleT;
		System.Windows.Forms.ComboBox m_mfcCmbHScale;
        System.Windows.Forms.Label m_mfcStaHScaleT;
        System.Windows.Forms.Button m_mfcBtnScaleInit;
        System.Windows.Forms.Label m_mfcStaTraceResult;
		//グラフ
        TraceGraphStatic m_gd2IntelliTraceGraph;
		System.Windows.Forms.Label m_mfcStaTraceVUnit;
        System.Windows.Forms.Label m_mfcStaTraceHUnit;
		//タブグリッド
		System.Windows.Forms.TabControl m_mfcTabLocusGrid;
		System.Windows.Forms.TabPage m_mfcTabPageCurPos;
		System.Windows.Forms.TabPage n_mfxtabPageDataMaxMin;
		System.Windows.Forms.TabPage n_mfxtabPageDataAllMaxMin;
		TraceBaseGridn m_vsflexgridAna;
		System.Windows.Forms.Label m_mfcATimeT;
        System.Windows.Forms.Label m_mfcATime;
		System.Windows.Forms.Label m_mfcBTimeT;
		System.Windows.Forms.Label m_mfcBTime;
		System.Windows.Forms.Label m_mfcABTimeT;
		System.Windows.Forms.Label m_mfcABTime;
        System.Windows.Forms.Button m_mfcBtnOpenData;
		System.Windows.Forms.Button m_mfcTraceData;
        System.Windows.Forms.Button m_mfcBtnClose;
        System.Windows.Forms.Label m_mfcTraceStatus;
        System.Windows.Forms.Label m_mfcSettingPoint;
        System.Windows.Forms.Label m_mfcSettingPointTitle;
        System.Windows.Forms.Label m_mfcDispType;
		#endregion
        // ユーザー定義関数
        #region 開発者用(デザイナ不使用コード) 
		/// <summary>
		///  必要なサポート処理である
		///  変更しない修正しない
		/// </summary>
		private void InitializeComponent()
		{
            this.m_mfcStaOperationFlow = new System.Windows.Forms.GroupBox();
            this.m_mfcTraceStatus = new System.Windows.Forms.Label();
			this.m_mfcProgress = new System.Windows.Forms.ProgressBar();

            this.m_mfcIntellitraceArrow4 = new System.Windows.Forms.PictureBox();
            this.m_mfcStaticCondition = new System.Windows.Forms.GroupBox();
            this.m_mfcSettingPoint = new System.Windows.Forms.Label();
            this.m_mfcSettingPointTitle = new System.Windows.Forms.Label();
			this.m_mfcSettingEnd = new System.Windows.Forms.Label();
			this.m_mfcStaSettingEndT = new System.Windows.Forms.Label();
			this.m_mfcSettingStart = new System.Windows.Forms.Label();
			this.m_mfcStaSettingStartT = new System.Windows.Forms.Label();
			this.m_mfcSettingInterval = new System.Windows.Forms.Label();
			this.m_mfcSettingIntervalTitle = new System.Windows.Forms.Label();
			this.m_mfcStartTrace = new System.Windows.Forms.Button();
            this.m_mfcIntellitraceArrow2 = new System.Windows.Forms.PictureBox();
            this.m_mfcIntellitraceArrow3 = new System.Windows.Forms.PictureBox();
            this.m_mfcBtnSetCondition = new System.Windows.Forms.Button();
            this.m_mfcDispNow = new System.Windows.Forms.Button();
            this.m_mfcIntellitraceArrow1 = new System.Windows.Forms.PictureBox();
            this.m_mfcBtnSelectUnit = new System.Windows.Forms.Button();
			this.m_mfcUnitName = new System.Windows.Forms.Label();
			this.m_mfcStaUnitnameT = new System.Windows.Forms.Label();
            this.m_mfcGroupDispState = new System.Windows.Forms.GroupBox();
            this.m_mfcTraceDateTime = new System.Windows.Forms.Label();
			this.m_mfcStaTraceDatetimeT = new System.Windows.Forms.Label();
			this.m_mfcTraceTime = new System.Windows.Forms.Label();
			this.m_mfcStaTraceTimeT = new System.Windows.Forms.Label();
			this.m_mfcUnitName2 = new System.Windows.Forms.Label();
			this.m_mfcStaUnitname2T = new System.Windows.Forms.Label();
			this.m_mfcStaticScale = new System.Windows.Forms.GroupBox();
            this.m_mfcRdoEach = new System.Windows.Forms.RadioButton();
            this.m_mfcRdoAll = new System.Windows.Forms.RadioButton();
			this.m_mfcStaticExrate = new System.Windows.Forms.GroupBox();
			this.m_mfcStaVScalePercent = new System.Windows.Forms.Label();
			this.m_mfcStaHScalePercent = new System.Windows.Forms.Label();
            this.m_mfcCmbVScale = new System.Windows.Forms.ComboBox();
			this.m_mfcStaVScaleT = new System.Windows.Forms.Label();
            this.m_mfcCmbHScale = new System.Windows.Forms.ComboBox();
			this.m_mfcStaHScaleT = new System.Windows.Forms.Label();
            this.m_mfcBtnScaleInit = new System.Windows.Forms.Button();
			this.m_mfcStaTraceResult = new System.Windows.Forms.Label();
            this.m_gd2IntelliTraceGraph = new TraceGraphStatic(this);
            this.m_mfcStaTraceVUnit = new System.Windows.Forms.Label();
            this.m_mfcStaTraceHUnit = new System.Windows.Forms.Label();
			this.m_mfcTabLocusGrid = new System.Windows.Forms.TabControl();
			this.m_mfcTabPageCurPos = new System.Windows.Forms.TabPage();
            this.m_vsflexgridAna = new TraceBaseGridn();
			this.n_mfxtabPageDataMaxMin = new System.Windows.Forms.TabPage();
            this.n_mfxtabPageDataAllMaxMin = new System.Windows.Forms.TabPage();
            this.m_mfcDispType = new System.Windows.Forms.Label();
            this.m_mfcATimeT = new System.Windows.Forms.Label();
            this.m_mfcATime = new System.Windows.Forms.Label();
            this.m_mfcBTimeT = new System.Windows.Forms.Label();
            this.m_mfcBTime = new System.Windows.Forms.Label();
            this.m_mfcABTimeT = new System.Windows.Forms.Label();
            this.m_mfcABTime = new System.Windows.Forms.Label();
            this.m_mfcBtnOpenData = new System.Windows.Forms.Button();
            this.m_mfcTraceData = new System.Windows.Forms.Button();
            this.m_mfcBtnClose = new System.Windows.Forms.Button();
            this.m_mfcStaOperationFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_mfcIntellitraceArrow4)).BeginInit();
            this.m_mfcStaticCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_mfcIntellitraceArrow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_mfcIntellitraceArrow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_mfcIntellitraceArrow1)).BeginInit();
            this.m_mfcGroupDispState.SuspendLayout();
            this.m_mfcStaticScale.SuspendLayout();
            this.m_mfcStaticExrate.SuspendLayout();
            this.m_mfcTabLocusGrid.SuspendLayout();
            this.m_mfcTabPageCurPos.SuspendLayout();
            this.n_mfxtabPageDataMaxMin.SuspendLayout();
            this.n_mfxtabPageDataAllMaxMin.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_mfcStaOperationFlow
            // 
            this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcTraceStatus);
			this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcProgress);
			this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcIntellitraceArrow4);
			this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcStaticCondition);

			this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcStartTrace);
			this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcIntellitraceArrow2);
			this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcIntellitraceArrow3);
			this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcBtnSetCondition);

            this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcDispNow);
			this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcIntellitraceArrow1);
            this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcBtnSelectUnit);
			this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcUnitName);
			this.m_mfcStaOperationFlow.Controls.Add(this.m_mfcStaUnitnameT);
			this.m_mfcStaOperationFlow.Location = new System.Drawing.Point(18, 6);
			this.m_mfcStaOperationFlow.Name = "m_mfcStaOperationFlow";
			this.m_mfcStaOperationFlow.Size = new System.Drawing.Size(252, 419);
			this.m_mfcStaOperationFlow.TabIndex = 0;
			this.m_mfcStaOperationFlow.TabStop = false;
            this.AutoSize = true;

			this.m_mfcTraceStatus.Location = new System.Drawing.Point(63, 349);
			this.m_mfcTraceStatus.Name = "m_mfcTraceStatus";
			this.m_mfcTraceStatus.Size = new System.Drawing.Size(126, 19);
			this.m_mfcTraceStatus.TabIndex = 18;
			this.m_mfcTraceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			// m_mfcProgress
			this.m_mfcProgress.Location = new System.Drawing.Point(21, 393);
			this.m_mfcProgress.Name = "m_mfcProgress";
			this.m_mfcProgress.Size = new System.Drawing.Size(210, 21);
			this.m_mfcProgress.TabIndex = 10;
			// m_mfcStaticCondition
            this.m_mfcStaticCondition.Controls.Add(this.m_mfcSettingPoint);
            this.m_mfcStaticCondition.Controls.Add(this.m_mfcSettingEnd);
            this.m_mfcStaticCondition.Controls.Add(this.m_mfcSettingPointTitle);
            this.m_mfcStaticCondition.Controls.Add(this.m_mfcStaSettingEndT);
			this.m_mfcStaticCondition.Controls.Add(this.m_mfcSettingStart);
            this.m_mfcStaticCondition.Controls.Add(this.m_mfcStaSettingStartT);
			this.m_mfcStaticCondition.Controls.Add(this.m_mfcSettingInterval);
			this.m_mfcStaticCondition.Controls.Add(this.m_mfcSettingIntervalTitle);
			this.m_mfcStaticCondition.Location = new System.Drawing.Point(20, 160);

			this.m_mfcStaticCondition.Name = "m_mfcStaticCondition";
			this.m_mfcStaticCondition.Size = new System.Drawing.Size(210, 95);
			this.m_mfcStaticCondition.TabIndex = 6;
			this.m_mfcStaticCondition.TabStop = false;
            // m_mfcSettingIntervalTitle
            this.m_mfcSettingIntervalTitle.AutoSize = true;
            this.m_mfcSettingIntervalTitle.Location = new System.Drawing.Point(21, 16);
            this.m_mfcSettingIntervalTitle.Name = "m_mfcSettingIntervalTitle";
            this.m_mfcSettingIntervalTitle.Size = new System.Drawing.Size(65, 12);
            this.m_mfcSettingIntervalTitle.TabIndex = 0;
			// m_mfcSettingInterval
            this.m_mfcSettingInterval.AutoSize = true;
            this.m_mfcSettingInterval.Location = new System.Drawing.Point(105, 16);
            this.m_mfcSettingInterval.Name = "m_mfcSettingInterval";
            this.m_mfcSettingInterval.Size = new System.Drawing.Size(41, 12);
            this.m_mfcSettingInterval.TabIndex = 3;
            // m_mfcStaSettingStartT
            this.m_mfcStaSettingStartT.AutoSize = true;
            this.m_mfcStaSettingStartT.Location = new System.Drawing.Point(21, 35);
            this.m_mfcStaSettingStartT.Name = "m_mfcStaSettingStartT";
            this.m_mfcStaSettingStartT.Size = new System.Drawing.Size(53, 12);
            this.m_mfcStaSettingStartT.TabIndex = 1;
			// m_mfcSettingStart
            this.m_mfcSettingStart.AutoSize = true;
            this.m_mfcSettingStart.Location = new System.Drawing.Point(105, 35);
            this.m_mfcSettingStart.Name = "m_mfcSettingStart";
            this.m_mfcSettingStart.Size = new System.Drawing.Size(41, 12);
            this.m_mfcSettingStart.TabIndex = 4;
            // m_mfcStaSettingEndT
            this.m_mfcStaSettingEndT.AutoSize = true;
            this.m_mfcStaSettingEndT.Location = new System.Drawing.Point(21, 54);
            this.m_mfcStaSettingEndT.Name = "m_mfcStaSettingEndT";
            this.m_mfcStaSettingEndT.Size = new System.Drawing.Size(53, 12);
            this.m_mfcStaSettingEndT.TabIndex = 2;
			// m_mfcSettingEnd
            this.m_mfcSettingEnd.AutoSize = true;
            this.m_mfcSettingEnd.Location = new System.Drawing.Point(105, 54);
            this.m_mfcSettingEnd.Name = "m_mfcSettingEnd";
            this.m_mfcSettingEnd.Size = new System.Drawing.Size(41, 12);
            this.m_mfcSettingEnd.TabIndex = 5;
            // 条件4行目
            this.m_mfcSettingPointTitle.AutoSize = true;
            this.m_mfcSettingPointTitle.Location = new System.Drawing.Point(21, 73);
            this.m_mfcSettingPointTitle.Name = "m_mfcSettingPointTitle";
            this.m_mfcSettingPointTitle.Size = new System.Drawing.Size(53, 12);
            this.m_mfcSettingPointTitle.TabIndex = 18;
			this.m_mfcSettingPointTitle.Visible = false;
			// 値
            this.m_mfcSettingPoint.AutoSize = true;
            this.m_mfcSettingPoint.Location = new System.Drawing.Point(105, 73);
            this.m_mfcSettingPoint.Name = "m_mfcSettingPoint";
            this.m_mfcSettingPoint.Size = new System.Drawing.Size(41, 12);
            this.m_mfcSettingPoint.TabIndex = 19;
			this.m_mfcSettingPoint.Visible = false;
			this.m_mfcStartTrace.Location = new System.Drawing.Point(74, 292);
			this.m_mfcStartTrace.Name = "m_mfcStartTrace";
			this.m_mfcStartTrace.Size = new System.Drawing.Size(103, 21);
			this.m_mfcStartTrace.TabIndex = 8;
			this.m_mfcStartTrace.UseVisualStyleBackColor = true;
            this.m_mfcStartTrace.Click += new System.EventHandler(this.OnBnClickedStartTrace);
            // m_mfcIntellitraceArrow1
            this.m_mfcIntellitraceArrow1.Image = this.m_bmpDownArrow;
			this.m_mfcIntellitraceArrow1.Location = new System.Drawing.Point(109, 66);
            this.m_mfcIntellitraceArrow1.Name = "m_mfcIntellitraceArrow1";
			this.m_mfcIntellitraceArrow1.Size = new System.Drawing.Size(32, 32);
            this.m_mfcIntellitraceArrow1.TabIndex = 3;
            this.m_mfcIntellitraceArrow1.TabStop = false;
            // m_mfcIntellitraceArrow2
            this.m_mfcIntellitraceArrow2.Image = this.m_bmpDownArrow;
            this.m_mfcIntellitraceArrow2.Location = new System.Drawing.Point(109, 128);
            this.m_mfcIntellitraceArrow2.Name = "m_mfcIntellitraceArrow2";
            this.m_mfcIntellitraceArrow2.Size = new System.Drawing.Size(32, 32);
            this.m_mfcIntellitraceArrow2.TabIndex = 5;
            this.m_mfcIntellitraceArrow2.TabStop = false;
            // m_mfcIntellitraceArrow3
            this.m_mfcIntellitraceArrow3.Image = this.m_bmpDownArrow;
            this.m_mfcIntellitraceArrow3.Location = new System.Drawing.Point(109, 257);
            this.m_mfcIntellitraceArrow3.Name = "m_mfcIntellitraceArrow3";
            this.m_mfcIntellitraceArrow3.Size = new System.Drawing.Size(32, 32);
            this.m_mfcIntellitraceArrow3.TabIndex = 7;
            this.m_mfcIntellitraceArrow3.TabStop = false;
            // m_mfcIntellitraceArrow4
            this.m_mfcIntellitraceArrow4.Image = this.m_bmpDownArrow;
            this.m_mfcIntellitraceArrow4.Location = new System.Drawing.Point(109, 315);
            this.m_mfcIntellitraceArrow4.Name = "m_mfcIntellitraceArrow4";
            this.m_mfcIntellitraceArrow4.Size = new System.Drawing.Size(32, 32);
            this.m_mfcIntellitraceArrow4.TabIndex = 9;
            this.m_mfcIntellitraceArrow4.TabStop = false;
            // m_mfcBtnSetCondition
            this.m_mfcBtnSetCondition.Location = new System.Drawing.Point(72, 102);
            this.m_mfcBtnSetCondition.Name = "m_mfcBtnSetCondition";
            this.m_mfcBtnSetCondition.Size = new System.Drawing.Size(105, 23);
            this.m_mfcBtnSetCondition.TabIndex = 4;
            this.m_mfcBtnSetCondition.UseVisualStyleBackColor = true;
            this.m_mfcBtnSetCondition.Click += new System.EventHandler(this.OnBnClickedSetTraceCondition);
            // m_mfcDispNow
            this.m_mfcDispNow.Location = new System.Drawing.Point(21, 368);
            this.m_mfcDispNow.Name = "m_mfcDispNow";
            this.m_mfcDispNow.Size = new System.Drawing.Size(210, 21);
            this.m_mfcDispNow.TabIndex = 6;
            this.m_mfcDispNow.UseVisualStyleBackColor = true;
            this.m_mfcDispNow.Click += new System.EventHandler(this.OnBnClickedDispNow);
            // m_mfcBtnSelectUnit
            this.m_mfcBtnSelectUnit.Location = new System.Drawing.Point(74, 41);
            this.m_mfcBtnSelectUnit.Name = "m_mfcBtnSelectUnit";
            this.m_mfcBtnSelectUnit.Size = new System.Drawing.Size(105, 23);
            this.m_mfcBtnSelectUnit.TabIndex = 2;
            this.m_mfcBtnSelectUnit.UseVisualStyleBackColor = true;
            this.m_mfcBtnSelectUnit.Click += new System.EventHandler(this.OnBnClickedSelectUnit);
            // m_mfcUnitName
            this.m_mfcUnitName.AutoSize = true;
            this.m_mfcUnitName.Location = new System.Drawing.Point(120, 20);
            this.m_mfcUnitName.Name = "m_mfcUnitName";
            this.m_mfcUnitName.Size = new System.Drawing.Size(51, 12);
            this.m_mfcUnitName.TabIndex = 1;
            // m_mfcStaUnitnameT
            this.m_mfcStaUnitnameT.AutoSize = true;
            this.m_mfcStaUnitnameT.Location = new System.Drawing.Point(21, 20);
            this.m_mfcStaUnitnameT.Name = "m_mfcStaUnitnameT";
            this.m_mfcStaUnitnameT.Size = new System.Drawing.Size(87, 12);
            this.m_mfcStaUnitnameT.TabIndex = 0;
            // m_mfcGroupDispState
            this.m_mfcGroupDispState.Controls.Add(this.m_mfcTraceDateTime);
            this.m_mfcGroupDispState.Controls.Add(this.m_mfcStaTraceDatetimeT);
            this.m_mfcGroupDispState.Controls.Add(this.m_mfcTraceTime);
            this.m_mfcGroupDispState.Controls.Add(this.m_mfcStaTraceTimeT);
            this.m_mfcGroupDispState.Controls.Add(this.m_mfcUnitName2);
            this.m_mfcGroupDispState.Controls.Add(this.m_mfcStaUnitname2T);
			this.m_mfcGroupDispState.Controls.Add(this.m_mfcDispType);
            this.m_mfcGroupDispState.Location = new System.Drawing.Point(18, 426);
            this.m_mfcGroupDispState.Name = "m_mfcGroupDispState";
            this.m_mfcGroupDispState.Size = new System.Drawing.Size(252, 95);
            this.m_mfcGroupDispState.TabIndex = 1;
            this.m_mfcGroupDispState.TabStop = false;
            // m_mfcStaUnitname2T
            this.m_mfcStaUnitname2T.AutoSize = true;
            this.m_mfcStaUnitname2T.Location = new System.Drawing.Point(21, 17);
            this.m_mfcStaUnitname2T.Name = "m_mfcStaUnitname2T";
            this.m_mfcStaUnitname2T.Size = new System.Drawing.Size(63, 12);
            this.m_mfcStaUnitname2T.TabIndex = 6;
            // m_mfcUnitName2
            this.m_mfcUnitName2.AutoSize = true;
            this.m_mfcUnitName2.Location = new System.Drawing.Point(116, 17);
            this.m_mfcUnitName2.Name = "m_mfcUnitName2";
            this.m_mfcUnitName2.Size = new System.Drawing.Size(23, 12);
			this.m_mfcUnitName2.TabIndex = 9;
			// m_mfcStaTraceTimeT
            this.m_mfcStaTraceTimeT.AutoSize = true;
            this.m_mfcStaTraceTimeT.Location = new System.Drawing.Point(21, 36);
            this.m_mfcStaTraceTimeT.Name = "m_mfcStaTraceTimeT";
            this.m_mfcStaTraceTimeT.Size = new System.Drawing.Size(53, 12);
            this.m_mfcStaTraceTimeT.TabIndex = 7;
			// m_mfcTraceTime
            this.m_mfcTraceTime.AutoSize = true;
            this.m_mfcTraceTime.Location = new System.Drawing.Point(116, 36);
            this.m_mfcTraceTime.Name = "m_mfcTraceTime";
            this.m_mfcTraceTime.Size = new System.Drawing.Size(30, 12);
            this.m_mfcTraceTime.TabIndex = 10;
			// m_mfcStaTraceDatetimeT
            this.m_mfcStaTraceDatetimeT.AutoSize = true;
            this.m_mfcStaTraceDatetimeT.Location = new System.Drawing.Point(21, 55);
            this.m_mfcStaTraceDatetimeT.Name = "m_mfcStaTraceDatetimeT";
            this.m_mfcStaTraceDatetimeT.Size = new System.Drawing.Size(53, 12);
            this.m_mfcStaTraceDatetimeT.TabIndex = 8;
			// m_mfcTraceDateTime
            this.m_mfcTraceDateTime.AutoSize = true;
            this.m_mfcTraceDateTime.Location = new System.Drawing.Point(116, 55);
            this.m_mfcTraceDateTime.Name = "m_mfcTraceDateTime";
            this.m_mfcTraceDateTime.Size = new System.Drawing.Size(109, 12);
            this.m_mfcTraceDateTime.TabIndex = 11;
			// m_mfcDispType
            this.m_mfcDispType.AutoSize = true;
            this.m_mfcDispType.Location = new System.Drawing.Point(21, 74);
            this.m_mfcDispType.Name = "m_mfcDispType";
            this.m_mfcDispType.Size = new System.Drawing.Size(210, 12);
            this.m_mfcDispType.TabIndex = 1;
			// m_mfcStaticScale
            this.m_mfcStaticScale.Controls.Add(this.m_mfcRdoEach);
            this.m_mfcStaticScale.Controls.Add(this.m_mfcRdoAll);
            this.m_mfcStaticScale.Location = new System.Drawing.Point(282, 6);
            this.m_mfcStaticScale.Name = "m_mfcStaticScale";
            this.m_mfcStaticScale.Size = new System.Drawing.Size(236, 63);
            this.m_mfcStaticScale.TabIndex = 2;
            this.m_mfcStaticScale.TabStop = false;
			//　すべて
            this.m_mfcRdoAll.AutoSize = true;
            this.m_mfcRdoAll.Location = new System.Drawing.Point(19, 17);
            this.m_mfcRdoAll.Name = "m_mfcRdoAll";
            this.m_mfcRdoAll.TabIndex = 0;
            this.m_mfcRdoAll.TabStop = true;
            this.m_mfcRdoAll.UseVisualStyleBackColor = true;
            this.m_mfcRdoAll.Click += new System.EventHandler(this.OnBnClickedBtnRdoAll);
			// 個別
            this.m_mfcRdoEach.AutoSize = true;
            this.m_mfcRdoEach.Location = new System.Drawing.Point(19, 38);
            this.m_mfcRdoEach.Name = "m_mfcRdoEach";
            this.m_mfcRdoEach.TabIndex = 4;
            this.m_mfcRdoEach.TabStop = true;
            this.m_mfcRdoEach.UseVisualStyleBackColor = true;
            this.m_mfcRdoEach.Click += new System.EventHandler(this.OnBnClickedBtnRdoEach);
			// m_mfcStaticExrate
            this.m_mfcStaticExrate.Controls.Add(this.m_mfcStaVScalePercent);
            this.m_mfcStaticExrate.Controls.Add(this.m_mfcStaHScalePercent);
            this.m_mfcStaticExrate.Controls.Add(this.m_mfcCmbVScale);
            this.m_mfcStaticExrate.Controls.Add(this.m_mfcStaVScaleT);
            this.m_mfcStaticExrate.Controls.Add(this.m_mfcCmbHScale);
			this.m_mfcStaticExrate.Controls.Add(this.m_mfcStaHScaleT);
            this.m_mfcStaticExrate.Controls.Add(this.m_mfcBtnScaleInit);
			this.m_mfcStaticExrate.Location = new System.Drawing.Point(521, 6);
			this.m_mfcStaticExrate.Name = "m_mfcStaticExrate";
			this.m_mfcStaticExrate.Size = new System.Drawing.Size(414, 63);
			this.m_mfcStaticExrate.TabIndex = 3;
			this.m_mfcStaticExrate.TabStop = false;
			// m_mfcBtnScaleInit
            this.m_mfcBtnScaleInit.Location = new System.Drawing.Point(4, 23);
            this.m_mfcBtnScaleInit.Name = "m_mfcBtnScaleInit";
            this.m_mfcBtnScaleInit.Size = new System.Drawing.Size(138, 24);
            this.m_mfcBtnScaleInit.TabIndex = 0;
            this.m_mfcBtnScaleInit.UseVisualStyleBackColor = true;
            this.m_mfcBtnScaleInit.Click += new System.EventHandler(this.OnBnClickedScaleInit);
			// m_mfcStaHScaleT
            this.m_mfcStaHScaleT.AutoSize = false;
            this.m_mfcStaHScaleT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_mfcStaHScaleT.Location = new System.Drawing.Point(144, 24);
            this.m_mfcStaHScaleT.Name = "m_mfcStaHScaleT";
            this.m_mfcStaHScaleT.Size = new System.Drawing.Size(47, 23);
            this.m_mfcStaHScaleT.TabIndex = 1;
            // m_mfcCmbHScale
            this.m_mfcCmbHScale.FormattingEnabled = true;
            this.m_mfcCmbHScale.Location = new System.Drawing.Point(193, 24);
            this.m_mfcCmbHScale.Name = "m_mfcCmbHScale";
            this.m_mfcCmbHScale.Size = new System.Drawing.Size(63, 24);
            this.m_mfcCmbHScale.TabIndex = 2;
            this.m_mfcCmbHScale.SelectedIndexChanged += new System.EventHandler(this.OnCbnSelchangeHScale);
            this.m_mfcCmbHScale.Leave += new System.EventHandler(this.OnCbnKillfocusHScale);
            this.m_mfcCmbHScale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnCbnKeyDownHScale);
			// m_mfcStaHScalePercent
            this.m_mfcStaHScalePercent.AutoSize = false;
            this.m_mfcStaHScalePercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_mfcStaHScalePercent.Location = new System.Drawing.Point(258, 24);
            this.m_mfcStaHScalePercent.Name = "m_mfcStaHScalePercent";
            this.m_mfcStaHScalePercent.Size = new System.Drawing.Size(19, 23);
            this.m_mfcStaHScalePercent.TabIndex = 4;
			// m_mfcStaVScaleT
            this.m_mfcStaVScaleT.AutoSize = false;
            this.m_mfcStaVScaleT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_mfcStaVScaleT.Location = new System.Drawing.Point(272, 24);
            this.m_mfcStaVScaleT.Name = "m_mfcStaVScaleT";
            this.m_mfcStaVScaleT.Size = new System.Drawing.Size(47, 23);
            this.m_mfcStaVScaleT.TabIndex = 5;
            // m_mfcCmbVScale
            this.m_mfcCmbVScale.FormattingEnabled = true;
            this.m_mfcCmbVScale.MaxDropDownItems = 5;
            this.m_mfcCmbVScale.MaxLength = 7;
            this.m_mfcCmbVScale.Location = new System.Drawing.Point(319, 24);
            this.m_mfcCmbVScale.Name = "m_mfcCmbVScale";
            this.m_mfcCmbVScale.Size = new System.Drawing.Size(63, 24);
            this.m_mfcCmbVScale.TabIndex = 6;
            this.m_mfcCmbVScale.SelectedIndexChanged += new System.EventHandler(this.OnCbnSelchangeVScale);
            this.m_mfcCmbVScale.Leave += new System.EventHandler(this.OnCbnKillfocusVScale);
            this.m_mfcCmbVScale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnCbnKeyDownVScale);
			// m_mfcStaVScalePercent
            this.m_mfcStaVScalePercent.AutoSize = false;
            this.m_mfcStaVScalePercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_mfcStaVScalePercent.Location = new System.Drawing.Point(385, 24);
            this.m_mfcStaVScalePercent.Name = "m_mfcStaVScalePercent";
            this.m_mfcStaVScalePercent.Size = new System.Drawing.Size(19, 23);
            this.m_mfcStaVScalePercent.TabIndex = 7;
            // m_mfcStaTraceResult
            this.m_mfcStaTraceResult.AutoSize = true;
			this.m_mfcStaTraceResult.Location = new System.Drawing.Point(346, 74);
            this.m_mfcStaTraceResult.Name = "m_mfcStaTraceResult";
            this.m_mfcStaTraceResult.Size = new System.Drawing.Size(151, 14);
            this.m_mfcStaTraceResult.TabIndex = 4;
			// m_gd2IntelliTraceGraph
            this.m_gd2IntelliTraceGraph.Location = new System.Drawing.Point(338, 89);
            this.m_gd2IntelliTraceGraph.Name = "m_gd2IntelliTraceGraph";
            this.m_gd2IntelliTraceGraph.Size = new System.Drawing.Size(567, 399);
            this.m_gd2IntelliTraceGraph.TabIndex = 5;
			this.m_gd2IntelliTraceGraph.TabStop = false;
			this.m_gd2IntelliTraceGraph.AutoScroll = false;
			this.m_gd2IntelliTraceGraph.VerticalScroll.Visible = false;
			this.m_gd2IntelliTraceGraph.HorizontalScroll.Visible = false;
			this.m_gd2IntelliTraceGraph.AutoSize = false;
			// m_mfcStaTraceVUnit
            this.m_mfcStaTraceVUnit.Location = new System.Drawing.Point(326, 120);
            this.m_mfcStaTraceVUnit.Name = "m_mfcStaTraceVUnit";
            this.m_mfcStaTraceVUnit.Size = new System.Drawing.Size(15, 399);
            this.m_mfcStaTraceVUnit.TabIndex = 6;
			// m_mfcStaTraceHUnit
            this.m_mfcStaTraceHUnit.Location = new System.Drawing.Point(343, 537);
            this.m_mfcStaTraceHUnit.Name = "m_mfcStaTraceHUnit";
            this.m_mfcStaTraceHUnit.Size = new System.Drawing.Size(567, 15);
            this.m_mfcStaTraceHUnit.TabIndex = 7;
			// グリッド部分
			this.m_mfcTabLocusGrid.Controls.Add(this.m_mfcTabPageCurPos);
			this.m_mfcTabLocusGrid.Controls.Add(this.n_mfxtabPageDataMaxMin);
			this.m_mfcTabLocusGrid.Controls.Add(this.n_mfxtabPageDataAllMaxMin);
			this.m_mfcTabLocusGrid.Location = new System.Drawing.Point(19, 523);
			this.m_mfcTabLocusGrid.Name = "m_mfcTabLocusGrid";
			this.m_mfcTabLocusGrid.SelectedIndex = 0;
			this.m_mfcTabLocusGrid.Size = new System.Drawing.Size(936, 156);
			this.m_mfcTabLocusGrid.TabIndex = 8;
			this.m_mfcTabLocusGrid.SelectedIndexChanged += new System.EventHandler(this.OnTcnSelchangeTabLocusGrid);
			// m_mfcTabPageCurPos
			this.m_mfcTabPageCurPos.Location = new System.Drawing.Point(4, 22);
			this.m_mfcTabPageCurPos.Name = "m_mfcTabPageCurPos";
			this.m_mfcTabPageCurPos.Padding = new System.Windows.Forms.Padding(3);
			this.m_mfcTabPageCurPos.Size = new System.Drawing.Size(936, 74);
			this.m_mfcTabPageCurPos.TabIndex = 0;
			this.m_mfcTabPageCurPos.UseVisualStyleBackColor = true;
			// m_vsflexgridAna
			this.m_vsflexgridAna.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_vsflexgridAna.ColumnInfo = "10,1,0,0,0,90,Columns:";
			this.m_vsflexgridAna.Location = new System.Drawing.Point(0, 0);
			this.m_vsflexgridAna.Name = "c1FlexGrid1";
			this.m_vsflexgridAna.Rows.DefaultSize = 18;
			this.m_vsflexgridAna.Size = this.m_mfcTabPageCurPos.Size;
			this.m_vsflexgridAna.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_vsflexgridAna.TabStop = false;
			this.m_vsflexgridAna.TabIndex = 0;
			this.m_vsflexgridAna.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.AfterEditVsflexgridn);
			this.m_vsflexgridAna.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.BeforeEditVsflexgridn);
			this.m_vsflexgridAna.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.AfterSelChangeVsflexgridn);
			// n_mfxtabPageDataMaxMin
			this.n_mfxtabPageDataMaxMin.Location = new System.Drawing.Point(4, 22);
			this.n_mfxtabPageDataMaxMin.Name = "n_mfxtabPageDataMaxMin";
			this.n_mfxtabPageDataMaxMin.Padding = new System.Windows.Forms.Padding(3);
			this.n_mfxtabPageDataMaxMin.Size = new System.Drawing.Size(936, 74);
			this.n_mfxtabPageDataMaxMin.TabIndex = 1;
			this.n_mfxtabPageDataMaxMin.UseVisualStyleBackColor = true;
			// n_mfxtabPageDataAllMaxMin
			this.n_mfxtabPageDataAllMaxMin.Location = new System.Drawing.Point(4, 22);
			this.n_mfxtabPageDataAllMaxMin.Name = "n_mfxtabPageDataAllMaxMin";
			this.n_mfxtabPageDataAllMaxMin.Padding = new System.Windows.Forms.Padding(3);
			this.n_mfxtabPageDataAllMaxMin.Size = new System.Drawing.Size(936, 74);
			this.n_mfxtabPageDataAllMaxMin.TabIndex = 1;
			this.n_mfxtabPageDataAllMaxMin.UseVisualStyleBackColor = true;
			// m_mfcATimeT
            this.m_mfcATimeT.AutoSize = true;
            this.m_mfcATimeT.Location = new System.Drawing.Point(24, 683);
			this.m_mfcATimeT.Name = "m_mfcATimeT";
            this.m_mfcATimeT.Size = new System.Drawing.Size(91, 12);
            this.m_mfcATimeT.TabIndex = 9;
			// m_mfcATime
			this.m_mfcATime.AutoSize = true;
			this.m_mfcATime.Location = new System.Drawing.Point(156, 683);
			this.m_mfcATime.Name = "m_mfcATime";
			this.m_mfcATime.Size = new System.Drawing.Size(32, 12);
			this.m_mfcATime.TabIndex = 10;
			// m_mfcBTimeT
			this.m_mfcBTimeT.AutoSize = true;
			this.m_mfcBTimeT.Location = new System.Drawing.Point(313, 683);
			this.m_mfcBTimeT.Name = "m_mfcBTimeT";
			this.m_mfcBTimeT.Size = new System.Drawing.Size(91, 12);
			this.m_mfcBTimeT.TabIndex = 11;
			// m_mfcBTime
			this.m_mfcBTime.AutoSize = true;
			this.m_mfcBTime.Location = new System.Drawing.Point(426, 683);
			this.m_mfcBTime.Name = "m_mfcBTime";
			this.m_mfcBTime.Size = new System.Drawing.Size(32, 12);
			this.m_mfcBTime.TabIndex = 12;
			// m_mfcABTimeT
			this.m_mfcABTimeT.AutoSize = true;
			this.m_mfcABTimeT.Location = new System.Drawing.Point(698, 683);
			this.m_mfcABTimeT.Name = "m_mfcABTimeT";
			this.m_mfcABTimeT.Size = new System.Drawing.Size(109, 12);
			this.m_mfcABTimeT.TabIndex = 13;
			// m_mfcABTime
			this.m_mfcABTime.AutoSize = true;
			this.m_mfcABTime.Location = new System.Drawing.Point(850, 683);
			this.m_mfcABTime.Name = "m_mfcABTime";
			this.m_mfcABTime.Size = new System.Drawing.Size(32, 12);
			this.m_mfcABTime.TabIndex = 14;
			//取得ボタン
			this.m_mfcBtnOpenData.Location = new System.Drawing.Point(19, 702);
			this.m_mfcBtnOpenData.Name = "m_mfcBtnOpenData";
			this.m_mfcBtnOpenData.Size = new System.Drawing.Size(178, 23);
			this.m_mfcBtnOpenData.TabIndex = 15;
			this.m_mfcBtnOpenData.UseVisualStyleBackColor = true;
			this.m_mfcBtnOpenData.Click += new System.EventHandler(this.OnBnClickedOpenTraceData);
			//保存
			this.m_mfcTraceData.Location = new System.Drawing.Point(700, 702);
            this.m_mfcTraceData.Name = "m_mfcTraceData";
            this.m_mfcTraceData.Size = new System.Drawing.Size(151, 23);
            this.m_mfcTraceData.TabIndex = 16;
            this.m_mfcTraceData.UseVisualStyleBackColor = true;
            this.m_mfcTraceData.Click += new System.EventHandler(this.OnBnClickedSaveTraceData);
			// Closeボタン
            this.m_mfcBtnClose.Location = new System.Drawing.Point(882, 702);
            this.m_mfcBtnClose.Name = "m_mfcBtnClose";
            this.m_mfcBtnClose.Size = new System.Drawing.Size(85, 23);
            this.m_mfcBtnClose.TabIndex = 17;
            this.m_mfcBtnClose.UseVisualStyleBackColor = true;
			this.m_mfcBtnClose.Click += new System.EventHandler(this.OnBnClickedCloseTrace);
			// ダイアログ画面の設定
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.MaximizeBox = false;  // 最大化ボタン無効
			this.MinimizeBox = false;  // 最小化ボタン無効
			this.AutoSize = false;

            // 親ダイアログの初期値
			this.ClientSize = new System.Drawing.Size(985 , 733);
			this.CancelButton = this.m_mfcBtnClose;
			this.Controls.Add(this.m_mfcBtnClose);
			this.Controls.Add(this.m_mfcTraceData);
			this.Controls.Add(this.m_mfcBtnOpenData);
			this.Controls.Add(this.m_mfcABTime);
			this.Controls.Add(this.m_mfcABTimeT);
			this.Controls.Add(this.m_mfcBTime);
			this.Controls.Add(this.m_mfcBTimeT);
			this.Controls.Add(this.m_mfcATime);
			this.Controls.Add(this.m_mfcATimeT);

			//　グリッドのタブ
			this.Controls.Add(this.m_mfcTabLocusGrid);
	
			// グラフ描画設定
			this.Controls.Add(this.m_mfcStaTraceHUnit);
			this.Controls.Add(this.m_mfcStaTraceVUnit);
			this.Controls.Add(this.m_gd2IntelliTraceGraph);
			this.Controls.Add(this.m_mfcStaTraceResult);

			this.Controls.Add(this.m_mfcStaticExrate);
			this.Controls.Add(this.m_mfcStaticScale);
			this.Controls.Add(this.m_mfcGroupDispState);
			this.Controls.Add(this.m_mfcStaOperationFlow);
			this.Name = "TraceDlg";

			// Eventハンドラ登録								
			this.Load += new System.EventHandler(this.TraceAxisDlg_Load);
			this.Resize += new System.EventHandler(this.OnSize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TraceAxisDlg_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TraceAxisDlg_FormClosed);
            this.Disposed += new System.EventHandler(this.TraceAxisDlg_Dispose);

			this.m_mfcStaOperationFlow.ResumeLayout(false);
			this.m_mfcStaOperationFlow.PerformLayout();
			this.m_mfcStaticCondition.ResumeLayout(false);
			this.m_mfcStaticCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_mfcIntellitraceArrow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_mfcIntellitraceArrow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_mfcIntellitraceArrow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_mfcIntellitraceArrow4)).EndInit();
			this.m_mfcGroupDispState.ResumeLayout(false);
			this.m_mfcGroupDispState.PerformLayout();
			this.m_mfcStaticScale.ResumeLayout(false);
			this.m_mfcStaticScale.PerformLayout();
			this.m_mfcStaticExrate.ResumeLayout(false);
			this.m_mfcStaticExrate.PerformLayout();
			this.m_mfcTabLocusGrid.ResumeLayout(false);
			this.m_mfcTabPageCurPos.ResumeLayout(false);
			this.n_mfxtabPageDataMaxMin.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

			// ダイアログの表示位置を親の中央にする
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;	

            // グラフアンカーレイアウト設定
            this.m_gd2IntelliTraceGraph.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                    | System.Windows.Forms.AnchorStyles.Left)
                                    | System.Windows.Forms.AnchorStyles.Right);
            this.m_mfcStaTraceVUnit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                    | System.Windows.Forms.AnchorStyles.Left);
            this.m_mfcStaTraceVUnit.BackColor = System.Drawing.Color.White;
            this.m_mfcStaTraceHUnit.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom)
                                    | System.Windows.Forms.AnchorStyles.Left)
                                    | System.Windows.Forms.AnchorStyles.Right);
            this.m_mfcStaTraceHUnit.BackColor = System.Drawing.Color.White;

			this.m_mfcTabLocusGrid.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left);
			this.m_mfcATimeT.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left);
			this.m_mfcATime.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left);
			this.m_mfcBTimeT.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left);
			this.m_mfcBTime.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left);
			this.m_mfcABTimeT.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left);
			this.m_mfcABTime.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left);
			this.m_mfcBtnOpenData.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left);
			this.m_mfcTraceData.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right));

			this.m_mfcBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right);
		}
		#endregion

		#region PUBLIC ﾒﾝﾊﾞ変数
		#endregion

		#region PRIVATE ﾒﾝﾊﾞ変数 

		#endregion

    }
}
