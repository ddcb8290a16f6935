/*
 * Runs a positioning monitor dialog for a unit the user picks. Unit information appears in a right
 * grid, and monitoring data for the chosen mode appears in a left grid, refreshed on a 100 ms
 * timer. Initialize must run before the form loads: it shows the unit select dialog and builds the
 * PMMonitoringData object that every later handler uses. Load fills the mode combo box, starts the
 * right-pane monitor, creates the timer and selects index 0, which raises the selection handler
 * that sets up the left pane and starts refreshing. Start, Stop, mode changes and closing all
 * change the shared button state, m_monitoringStatus and the timer.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// clsPositioningMonitorDlg_TypeR類別
    /// </summary>
    public class PositioningMonitorDlg : PositioningMonitorTestDlg
    {
        /// <summary>
        /// Timer interval in milliseconds. Each tick stops the timer, and MonitorStart restarts it
        /// after a successful read, so the 100 ms counts from the end of one refresh to the next
        /// tick.
        /// </summary>
        private const int IntervalTime = 100;

        private Mileria.GXW3.Resource.StringTable.Managed.StringTable		m_stringTable;
        private System.Windows.Forms.Timer      m_timer;
        /// <summary>
        /// True while refreshing should go on. MonitorStart reads data only when this is true, and
        /// Stop, mode changes and a failed read set it false.
        /// </summary>
        private bool                            m_monitoringStatus;
        /// <summary>
        /// Created in Initialize and set to null in Dispose. Load and the handlers use it without a
        /// null check, so Initialize has to succeed before the form is shown.
        /// </summary>
        private PMMonitoringData                m_monitoringData;
        /// <summary>
        /// Set only for the length of a timer tick. While it is set, the combo box selection
        /// handler returns at once, so a selection change raised during a refresh does not rebuild
        /// the view or restart monitoring.
        /// </summary>
        private bool                            m_MessageDispFlag;

        //**********************
        //コンストラクタ
        //**********************
        public PositioningMonitorDlg()
		{
            //----- StringTable初期化 -----
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable( this );

			//----- フォント設定変更処理 start -----
			//-- StringTableファイルからフォント名を取得し、当フォームのフォント変更 --
			Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName( this, m_stringTable.GetFontName() );
			
			// Korean and Traditional Chinese cultures get an 8-point font. It is set before
			// InitializeComponent, so controls created there pick up the form's font.
			if ( "ko-KR" == m_stringTable.GetCulture() ||
				 "zh-TW" == m_stringTable.GetCulture() )				//For将来
			{
				int fontSetting = 8;
				this.Font = new System.Drawing.Font(this.Font.Name, fontSetting, this.Font.Style,
										System.Drawing.GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
			}
			//-------フォント設定変更処理 end ------
            
            InitializeComponent();

			// 翻訳対象文字列を文字列置換
			IntelliTextRenderCtrl.ChgTextRender( this.Controls );
        }

        //**********************
        //実装メソッド【overrideがある場合】
        //**********************
        public override bool Initialize()
        {
            bool retStatus = base.Initialize();
            
            //Unit Select 
            if (false == ShowUnitSelectDlg(m_stringTable.GetString(GXW3StringID.ID_PSMON_BT_4)))
            {
                // When the unit select dialog is not confirmed, no monitoring data is created and
                // the caller receives false.
                return false;
            }
                        
            // The axis count and the unit's start I/O and code are stored here, before Load builds
            // the unit info area from them.
            m_monitoringData = new PMMonitoringData(m_UnitName);
            ushort nAxisCnt = GetUnitAxisCount();
            m_monitoringData.SetAxisCount(nAxisCnt);
            m_monitoringData.SetUnitInfo(m_StartIO, m_ProperCode);
            
            return true;
        }
        
        /// <summary>
        /// Releases the monitoring client first and clears the reference, so a later FormClosing
        /// skips StopMonitor. base.Dispose() then reaches the Dispose(bool) override below.
        /// </summary>
        public void Dispose()
        {
            if (m_monitoringData != null)
            {
                m_monitoringData.DisposeDzClient();
                m_monitoringData = null;
            }

            base.Dispose();
        }
        
        //**********************
        //非公開メソッド
        //**********************
        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PositioningMonitorDlg_Load(object sender, EventArgs e)
        {
            // The form stays hidden with a wait cursor until the selection handler, raised by
            // setting SelectedIndex at the end of Load, makes it visible.
            Cursor.Current = Cursors.WaitCursor;
            this.Visible = false;

            //---- UI文字列を設定 ----
            SetFormTitle((int)MonitoringMode.Operation);   
            StartBTN.Text = m_stringTable.GetString(GXW3StringID.ID_PSMON_BT_1);
            StopBTN.Text = m_stringTable.GetString(GXW3StringID.ID_PSMON_BT_2);

            //---- ボタンの初期状態設定 ----
            StartBTN.Enabled = true;
            StopBTN.Enabled = false;
            // Set true here, but the selection handler clears it and sets it again only after its
            // checks pass.
            m_monitoringStatus = true;

            //---- 監視モード表示コンボボックス ----
            MonitoringModeCmbBox.Items.Add(m_stringTable.GetString(GXW3StringID.ID_PSMON_CB_1));
            // The order of the nine items must match the index-to-mode switch in the selection
            // handler.
            MonitoringModeCmbBox.Items.Add(m_stringTable.GetString(GXW3StringID.ID_PSMON_CB_2));
            MonitoringModeCmbBox.Items.Add(m_stringTable.GetString(GXW3StringID.ID_PSMON_CB_3));
            MonitoringModeCmbBox.Items.Add(m_stringTable.GetString(GXW3StringID.ID_PSMON_CB_4));
            MonitoringModeCmbBox.Items.Add(m_stringTable.GetString(GXW3StringID.ID_PSMON_CB_5));
            MonitoringModeCmbBox.Items.Add(m_stringTable.GetString(GXW3StringID.ID_PSMON_CB_6));
            MonitoringModeCmbBox.Items.Add(m_stringTable.GetString(GXW3StringID.ID_PSMON_CB_7));
            MonitoringModeCmbBox.Items.Add(m_stringTable.GetString(GXW3StringID.ID_PSMON_CB_8));
            MonitoringModeCmbBox.Items.Add(m_stringTable.GetString(GXW3StringID.ID_PSMON_CB_9));

            //---- Unit情報表示エリア初期化 ----
            m_monitoringData.CreateUnitInfoArea(ref unitInfoFlexGrid);
            // The right pane starts monitoring here, once. The left pane is started separately by
            // SetViewMode on each mode change.
            m_monitoringData.StartMonitor(PANE_TYPE.UPDATE_DATA_TYPE_RIGHT_PANE);

            //---- 動作状態表示エリア初期化 ----
            driveMonitorFlexGrid.Visible = false;

            //---- Timer初期化 ----
            m_timer = new System.Windows.Forms.Timer();
            m_timer.Interval = IntervalTime;
            // The timer is enabled before the Tick handler is attached. This is harmless, because
            // a Windows Forms timer ticks only through the message loop, after Load returns.
            m_timer.Enabled = true;
            m_timer.Tick += new System.EventHandler(timer_Tick);

            //---- 監視モード表示エリア初期化 ----
            MonitoringModeCmbBox.SelectedIndex = 0;
        }

        /// <summary>
        /// FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PositioningMonitorDlg_FormClosing( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // The timer is stopped first so that no tick runs against monitoring data that is
            // being stopped or has been disposed.
            m_timer.Enabled = false;	//Timerを止める

            if (m_monitoringData == null)
            {
                return;
            }

            //---- 【監視終了】処理 ----
            m_monitoringData.StopMonitor();
        }
        /// <summary>
        /// timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            //メッセージ表示をさせない
            m_MessageDispFlag = true;
            // The timer is stopped before the read and restarted only by MonitorStart on success,
            // so ticks never pile up and a failed read ends the loop.
            m_timer.Stop();
            MonitorStart();
            m_MessageDispFlag = false;

        }
        /// <summary>
        /// スタートボタンがクリックされたら呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartButtonClick(object sender, System.EventArgs e)
        {
            // The system monitor data is checked before the view is rebuilt. On failure, nothing
            // changes and monitoring stays stopped.
            if (! m_monitoringData.CheckSysMonData(m_StartIO, m_ProperCode))	
            {
	            return ;
            }

            // Calls the selection handler with null arguments to rebuild the view for the current
            // mode and restart monitoring. The handler ignores its arguments.
            MonitoringModeCmbBox_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// ストップボタンがクリックされたら呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StopButtonClick(object sender, System.EventArgs e)
        {
            //---- ボタンの状態設定 ----
            StartBTN.Enabled = true;
            StopBTN.Enabled = false;
            m_monitoringStatus = false;

            // Stopping the timer together with clearing m_monitoringStatus means no further tick
            // reads data until Start or a mode change.
            m_timer.Stop();
        }
        /// <summary>
        /// 監視モード表示コンボボックスの選択が切り替わったら呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonitoringModeCmbBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Returns when called from inside a timer tick.
            if ( m_MessageDispFlag )
			{
				return;
			}

            // m_timer is null before Load creates it, and again after SetViewMode fails to start
            // the left pane. Button state and the timer are touched only when it exists.
            if (m_timer != null)
            {
                //---- ボタンの状態設定 ----
                StartBTN.Enabled = true;
                m_monitoringStatus = false;

                m_timer.Stop();
            }
            

            if (! m_monitoringData.CheckSysMonData(m_StartIO, m_ProperCode))	
            {
                // During Load the form is still hidden. A failed check at that point disposes the
                // dialog and restores the cursor instead of showing it.
                if (this.Visible == false)
                {
                    Cursor.Current = Cursors.Default;
                    Dispose();
                }
                
                StopBTN.Enabled = false;
	            return ;
            }

            MonitoringMode mode = MonitoringMode.Operation;
            // The index follows the order of the combo box items: 0 is Operation and 8 is
            // WarningHistory. Any other index, such as -1, keeps the Operation default.
            switch (MonitoringModeCmbBox.SelectedIndex)
            {
                case 0: mode = MonitoringMode.Operation; break;
                case 1: mode = MonitoringMode.OperationAxisControl; break;
                case 2: mode = MonitoringMode.OperationSpeedPositionControl; break;
                case 3: mode = MonitoringMode.OperationPositionSpeedControl; break;
                case 4: mode = MonitoringMode.OperationHoming; break;
                case 5: mode = MonitoringMode.OperationJOG; break;
                case 6: mode = MonitoringMode.StartUpHistory; break;
                case 7: mode = MonitoringMode.ErrorHistory; break;
                case 8: mode = MonitoringMode.WarningHistory; break;
            }

            SetFormTitle((int)mode);
            // SetViewMode can close the form and set m_timer to null, which skips the restart
            // block below.
            SetViewMode(mode);

            //---- ボタンの状態設定 ----
            if (m_timer != null)
            {
                StartBTN.Enabled = false;
                StopBTN.Enabled = true;
                m_monitoringStatus = true;

                // Performs the first read at once, without waiting for a tick. MonitorStart
                // restarts the timer if the read succeeds.
                MonitorStart();
            }

            // Even when monitoring was not restarted, the form is shown and the cursor reset here.
            this.Visible = true;
            Cursor.Current = Cursors.Default;

            driveMonitorFlexGrid.Visible = true;
        }

        /// <summary>
        /// グリッド項目ダブルクリック（エラー・ラーニングの詳細表示処理）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void driveMonitorFlexGrid_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Bound to MouseDoubleClick in InitializeComponent. The hit test turns the mouse
            // position into grid row and column indices.
            C1.Win.C1FlexGrid.HitTestInfo Hitinfo = driveMonitorFlexGrid.HitTest(e.X, e.Y); 
            int iCell_Row = Hitinfo.Row;
            int iCell_Col = Hitinfo.Column;
				
            // Row 0 and column 0, and any negative index, are ignored.
            if ((1 > iCell_Row) || (1 > iCell_Col))
            {
                return;
            }

            //-セル座標チェック-----------------------
            if (! m_monitoringData.CheckErrWrnCell(iCell_Row, iCell_Col))
            {
                return;
            }
            
            // エラー・ワーニングコードが存在しない場合は処理を抜ける
            if (driveMonitorFlexGrid[iCell_Row,iCell_Col] == null)
            {
                return;
            }
            
            // In the three history modes, the clicked cell itself holds the code. In the other
            // modes, codes come from fixed error and warning rows in the clicked column.
            MonitoringMode mode = m_monitoringData.GetMonitorMode();
            if ((MonitoringMode.StartUpHistory == mode) || 
                (MonitoringMode.ErrorHistory == mode) ||
                (MonitoringMode.WarningHistory == mode))
            {
                //--- 詳細ダイアログ呼び出し ---
                string	strErrCode = driveMonitorFlexGrid[iCell_Row,iCell_Col].ToString();
                // An empty cell or "0" means no code, so no dialog opens.
                if ((0 == strErrCode.Length)||("0" == strErrCode))
                {
                    return;
                }
                //--- 詳細：エラー情報取得 ---
                PMUnitErrDetailDlg ErrorDetailDialog = new PMUnitErrDetailDlg();
                string strDescription = m_monitoringData.GetErrWrnString(strErrCode, ERROR_INFO_ID.ID_DESCRIPTION);
                string strSolution = m_monitoringData.GetErrWrnString(strErrCode, ERROR_INFO_ID.ID_SOLUTION);
                ErrorDetailDialog.SetShowErrorDetail(strErrCode, strDescription, strSolution);

                // Opened modally, so the refresh timer's ticks wait until the dialog is closed.
                ErrorDetailDialog.ShowDialog();

                return;
            }
            else
            {
                // The rows that hold the error code and warning code are looked up from the
                // monitoring data, because the layout depends on the grid view set for the current
                // mode.
                int iClassTypeRow = m_monitoringData.GetClassTypePosition(CLASS_TYPE.ERRCODE);
                string strErrCode = driveMonitorFlexGrid[iClassTypeRow,iCell_Col].ToString();
                int iWrClassTypeRow = m_monitoringData.GetClassTypePosition(CLASS_TYPE.WARNINGCODE);
                string strWrnCode = driveMonitorFlexGrid[iWrClassTypeRow,iCell_Col].ToString();
                
                // The dialog opens if either code is present. Example: an error code of "0" with a
                // non-empty warning code still opens it, showing the empty error part next to the
                // warning.
                if ((0 == strErrCode.Length)||("0" == strErrCode))
                {
                    if ((0 == strWrnCode.Length)||("0" == strWrnCode))
                    {
                        return;
                    }
                }

                //--- エラー・ワーニング情報取得 ---
                PMUnitErrWrnDetailDlg ErrorDetailDialog = new PMUnitErrWrnDetailDlg();
                
                string strDescription = m_monitoringData.GetErrWrnString(strErrCode, ERROR_INFO_ID.ID_DESCRIPTION);
                string strSolution = m_monitoringData.GetErrWrnString(strErrCode, ERROR_INFO_ID.ID_SOLUTION);
                // The clicked column index is passed as text. For example, column 3 passes "3".
                ErrorDetailDialog.SetShowErrorDetail(strErrCode, strDescription, strSolution, iCell_Col.ToString());

                string strWrnDescription = m_monitoringData.GetErrWrnString(strWrnCode, ERROR_INFO_ID.ID_DESCRIPTION);
                string strWrnSolution = m_monitoringData.GetErrWrnString(strWrnCode, ERROR_INFO_ID.ID_SOLUTION);
                ErrorDetailDialog.SetShowWarningDetail(strWrnCode, strWrnDescription, strWrnSolution, iCell_Col.ToString());

                ErrorDetailDialog.ShowDialog();
            }
        }
        
		/// <summary>
		/// キー押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PositioningMonitorDlg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // KeyPreview is set in InitializeComponent, so Escape closes the dialog even when a
            // child control has focus. Closing raises FormClosing, which stops the timer and the
            // monitor.
            if ( e.KeyCode == Keys.Escape )
            {
                this.Close();
            }
		}

        //**********************
        //参照コール専用メソッド
        //**********************
        /// <summary>
        /// モード切替時のビュー更新処理
        /// </summary>
        /// <param name="mode"></param>
        private void SetViewMode(MonitoringMode mode)
        {
            //---- 表示更新タイマーを停止 ----
            if (m_timer != null)
            {
                // The timer is stopped while the mode, grid layout and first left-pane read
                // change, so no tick reads with a half-built view.
                m_timer.Stop();
            }

            //---- 更新データ種別設定 ----
            m_monitoringData.SetMonitoringMode(mode);

            //---- グリッドの表示情報設定 ----
            m_monitoringData.ChangeGridView(ref driveMonitorFlexGrid);

            //---- 監視データ表示（初回） ----
            bool retVal = m_monitoringData.StartMonitor(PANE_TYPE.UPDATE_DATA_TYPE_LEFT_PANE);
            if (retVal == false)
            {
                // When the left pane fails to start, the form is closed. m_timer is set to null,
                // which makes MonitorStart and the selection handler skip any further timer use.
                this.Close();
                m_timer = null;
                return;
            }
        }

        /// <summary>
        /// 監視実行処理
        /// </summary>
        private void MonitorStart()
        {
            // A non-zero return from GetMonitoringData counts as failure.
            ulong ulRet = 0;
            if (m_timer == null)
            {
                return;
            }
            
            if (m_monitoringStatus == true)
            {
                ulRet = m_monitoringData.GetMonitoringData(ref driveMonitorFlexGrid);
                
                // A failed read leaves the timer stopped and resets the buttons to their stopped
                // state. The user must press Start or change mode to try again.
                if (ulRet != 0)
                {
                    StartBTN.Enabled = true;
                    StopBTN.Enabled = false;
                    m_monitoringStatus = false;
                    return;
                }
                
                m_monitoringData.GetUnitInfoData(ref unitInfoFlexGrid);
                // The timer is restarted only after both grids have been updated.
                m_timer.Start();
            }
        }


        /// <summary>
        /// The mode argument is not read. The title is built from the start I/O string, the unit
        /// name and the selected combo text. The null-conditional operator gives an empty tail when
        /// nothing is selected, as during Load, so the title then ends in " - ".
        /// </summary>
        private void SetFormTitle(int mode)
        {
            this.Text = m_StartIOString + ":" + m_UnitName + " - " 
                + MonitoringModeCmbBox.SelectedItem?.ToString();
        }

        /// <summary>
        /// Disposes the designer component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the mode combo box and Start/Stop buttons on the top row, the drive
        /// monitor grid filling the left panel, and the unit info grid filling the right panel. The
        /// event handlers are also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Left_Pane = new System.Windows.Forms.Panel();
            this.Right_Pane = new System.Windows.Forms.Panel();
            this.unitInfoFlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.driveMonitorFlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.StartBTN = new System.Windows.Forms.Button();
            this.StopBTN = new System.Windows.Forms.Button();
            this.MonitoringModeCmbBox = new System.Windows.Forms.ComboBox();
            this.MonitoringModeCmbBox.DropDownStyle = ComboBoxStyle.DropDownList;

            this.SuspendLayout();
            // 
            // panel1
            // 
            this.Left_Pane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Left_Pane.AutoScroll = true;
            this.Left_Pane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Left_Pane.Location = new System.Drawing.Point(6, 32);
            this.Left_Pane.Name = "panel1";
            this.Left_Pane.Size = new System.Drawing.Size(796, 315);
            this.Left_Pane.TabIndex = 0;
            this.Left_Pane.Controls.Add(this.driveMonitorFlexGrid);

            // 
            // panel2
            // 
            this.Right_Pane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Right_Pane.AutoScroll = true;
            this.Right_Pane.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Right_Pane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Right_Pane.Location = new System.Drawing.Point(804, 32);
            this.Right_Pane.Name = "panel2";
            this.Right_Pane.Size = new System.Drawing.Size(276, 315);
            this.Right_Pane.TabIndex = 1;
            this.Right_Pane.Controls.Add(this.unitInfoFlexGrid);
            // 
            // StartBTN
            // 
            this.StartBTN.Location = new System.Drawing.Point(308, 5);
            this.StartBTN.Size = new System.Drawing.Size(60, 24);
            this.StartBTN.TabIndex = 3;
            this.StartBTN.UseVisualStyleBackColor = true;
            this.StartBTN.Click += new System.EventHandler(this.StartButtonClick);
            // 
            // StopBTN
            // 
            this.StopBTN.Location = new System.Drawing.Point(373, 5);
            this.StopBTN.Size = new System.Drawing.Size(60, 24);
            this.StopBTN.TabIndex = 3;
            this.StopBTN.UseVisualStyleBackColor = true;
            this.StopBTN.Click += new System.EventHandler(this.StopButtonClick);
            // 
            // MonitoringModeComboBox
            // 
            this.MonitoringModeCmbBox.FormattingEnabled = true;
            this.MonitoringModeCmbBox.Location = new System.Drawing.Point(6, 6);
            this.MonitoringModeCmbBox.Size = new System.Drawing.Size(296, 20);
            this.MonitoringModeCmbBox.TabIndex = 3;
            this.MonitoringModeCmbBox.SelectedIndexChanged += new System.EventHandler(this.MonitoringModeCmbBox_SelectedIndexChanged);

            // 
            // unitInfoFlexGrid
            // 
            this.unitInfoFlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.unitInfoFlexGrid.AutoGenerateColumns = false;
            this.unitInfoFlexGrid.ColumnInfo = "2,1,0,0,0,90,Columns:";
            this.unitInfoFlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitInfoFlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.unitInfoFlexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck | C1.Win.C1FlexGrid.EditFlags.UseMnemonic | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.EditOnRequest;
            this.unitInfoFlexGrid.ExtendLastCol = false;
            this.unitInfoFlexGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;

            this.unitInfoFlexGrid.Location = new System.Drawing.Point(0, 0);
            this.unitInfoFlexGrid.Cols.Count = 8;
            this.unitInfoFlexGrid.Cols.DefaultSize = 25;
            this.unitInfoFlexGrid.Cols.Fixed = 0;
            this.unitInfoFlexGrid.Name = "unitInfoFlexGrid";
            this.unitInfoFlexGrid.Rows.Count = 65;
            this.unitInfoFlexGrid.Rows.Fixed = 0;
            this.unitInfoFlexGrid.Rows.DefaultSize = 18;
            this.unitInfoFlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.unitInfoFlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.unitInfoFlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.unitInfoFlexGrid.Size = new System.Drawing.Size(200, 100);
            this.unitInfoFlexGrid.TabIndex = 0;
            this.unitInfoFlexGrid.Tree.Column = 0;
            this.unitInfoFlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.unitInfoFlexGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.unitInfoFlexGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            // 
            // driveMonitorFlexGrid
            // 
            this.driveMonitorFlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.driveMonitorFlexGrid.AutoGenerateColumns = false;
            this.driveMonitorFlexGrid.Cols.Count = 6;
            this.driveMonitorFlexGrid.Cols.Fixed = 2;
            this.driveMonitorFlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.driveMonitorFlexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck | C1.Win.C1FlexGrid.EditFlags.UseMnemonic | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.EditOnRequest;
            this.driveMonitorFlexGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            
            this.driveMonitorFlexGrid.Location = new System.Drawing.Point(0, 0);
            this.driveMonitorFlexGrid.Name = "driveMonitorFlexGrid";
            this.driveMonitorFlexGrid.Rows.Count = 15;
            this.driveMonitorFlexGrid.Rows.DefaultSize = 16;
            this.driveMonitorFlexGrid.Rows.Fixed = 1;
            this.driveMonitorFlexGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.driveMonitorFlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.driveMonitorFlexGrid.Size = new System.Drawing.Size(300, 200);
            this.driveMonitorFlexGrid.TabIndex = 0;
            this.driveMonitorFlexGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.driveMonitorFlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.driveMonitorFlexGrid_Click);
            this.driveMonitorFlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.driveMonitorFlexGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.driveMonitorFlexGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            // 
            // PositioningMonitorDlg_TypeR
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size( 1087, 348 );
            this.Controls.Add(this.StartBTN);
            this.Controls.Add(this.StopBTN);
            this.Controls.Add(this.MonitoringModeCmbBox);
            this.Controls.Add(this.Right_Pane);
            this.Controls.Add(this.Left_Pane);
            this.Name = "PositioningMonitorDlg";

            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.PositioningMonitorDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PositioningMonitorDlg_FormClosing);
            
			this.KeyPreview = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PositioningMonitorDlg_KeyDown);
            
            this.Right_Pane.ResumeLayout(false);
            this.Right_Pane.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-owned container, disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel Left_Pane;
        private System.Windows.Forms.Panel Right_Pane;
        private C1.Win.C1FlexGrid.C1FlexGrid unitInfoFlexGrid;
        /// <summary>
        /// Filled by PMMonitoringData through ref calls. It has one fixed header row and two fixed
        /// columns, and is hidden until a mode is set up.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid driveMonitorFlexGrid;
        private System.Windows.Forms.Button StartBTN;
        private System.Windows.Forms.Button StopBTN;
        /// <summary>
        /// A drop-down list, so only the nine items added in Load can be selected.
        /// </summary>
        private System.Windows.Forms.ComboBox MonitoringModeCmbBox;
    }
}
