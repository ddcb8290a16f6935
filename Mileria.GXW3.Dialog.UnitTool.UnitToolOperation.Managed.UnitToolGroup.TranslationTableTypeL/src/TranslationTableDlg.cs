/*
 * Runs a modal dialog that shows every waveform pattern of a numbered conversion table in a grid
 * and lets the user edit, load and save those patterns. Nothing is set up until Initialize is
 * called. It creates the controller, adjusts fonts, builds the designer controls, styles and fills
 * the grid, and only then attaches event handlers. All pattern data lives in m_dialogControl. Each
 * read path (file, card or device) redraws the whole grid and then re-evaluates which buttons are
 * enabled, while each write path only passes the selected table number to the controller. Closing
 * asks the controller for permission first; after the form closes, the controller's resources are
 * released and the form disposes itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
	/// <summary>
	/// 短縮シート変換テーブル設定ダイアログです．
	/// </summary>
	public class TranslationTableDlg : Form
	{
        /// <summary>
        /// Used as the grid's column count minus one: pattern columns are 1 through WAVE_PT_MAX,
        /// and column 0 holds the row labels.
        /// </summary>
        private readonly int WAVE_PT_MAX = TranslationTableCommon.WF_PTNO_MAX;

        #region >>> メンバ変数

        // ダイアログの処理をまとめたクラス
        private TranslationTableDlgCtrl m_dialogControl;

        #endregion メンバ変数

        #region >>> コントロール

        /// <summary>
        /// Owns the tooltip created in InitializeComponent, and is disposed with it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelWavePattern;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelWavePatternGuide;
        /// <summary>
        /// Six rows: row 0 holds the pattern numbers, row 1 the graph image, and rows 2 to 5 the
        /// text returned by the controller.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridWavePattern;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelOpenSave;
        private System.Windows.Forms.Label labelOpenSaveGuide;
        private System.Windows.Forms.Button buttonFileOpen;
        private System.Windows.Forms.Button buttonFileSave;
        private System.Windows.Forms.GroupBox groupSave;
        private System.Windows.Forms.GroupBox groupOpen;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label labelTranslationTableNo;
        /// <summary>
        /// Item index 0 to 9 maps to table number 1 to 10 through GetTranslationTableNo.
        /// </summary>
        private System.Windows.Forms.ComboBox comboTranslationTableNo;
        private System.Windows.Forms.Button buttonWriteCard;
        private System.Windows.Forms.Button buttonWriteDevice;
        private System.Windows.Forms.Label labelSaveGuide;
        private System.Windows.Forms.Button buttonReadCard;
        private System.Windows.Forms.Button buttonDeviceRead;
        private System.Windows.Forms.Label labelOpenGuide;
        private System.Windows.Forms.Button buttonClose;
        /// <summary>
        /// A single tooltip covers the whole grid; its text is swapped as the mouse enters and
        /// leaves cells.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;

        #endregion コントロール

        #region >>> コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public TranslationTableDlg()
        {
        }
        #endregion コンストラクタ・デストラクタ

        #region >>> Dispose

        /// <summary>
        /// Designer components are released only when disposing is true, but the controller is
        /// disposed on both paths.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            // The controller is null if Initialize was never called, so the guard keeps Dispose
            // from throwing in that case.
            if ( m_dialogControl != null )
            {
                m_dialogControl.Dispose(); 
            }

            base.Dispose( disposing );
        }

        #endregion

        #region >>> IInitialize メンバ

        /// <summary>
        /// 初期化を行ないます。
        /// </summary>
        /// <returns>True：正常終了、False：異常終了</returns>
        public bool Initialize()
        {
            // コントロールクラス初期化
            m_dialogControl = new TranslationTableDlgCtrl();
            // If the controller fails to initialize, the method returns before
            // InitializeComponent, so the form is left without any of its controls.
            if ( !m_dialogControl.Initialize() )
            {
                return false;
            }

            // WinFormマネージドリソースの設定
            using ( Mileria.GXW3.Resource.StringTable.Managed.StringTable stringTable =
                Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable( this ) )
            {
                // フォントの設定
                FontSizeAdjustment.ChangeFontName( this, stringTable.GetFontName() );

                // 韓国語・台湾語設定時のみ、フォントサイズ変更
                if ("ko-KR" == stringTable.GetCulture() || "zh-TW" == stringTable.GetCulture())
                {
                    // The font is set before InitializeComponent so that child controls created
                    // afterwards pick up the 8-point size. Name, style and charset are copied from
                    // the current font.
                    Int32 nFontSize = 8;
                    this.Font = new System.Drawing.Font(this.Font.Name, nFontSize,
                        this.Font.Style, System.Drawing.GraphicsUnit.Point,
                        this.Font.GdiCharSet, this.Font.GdiVerticalFont);
                }
            }

			// コンポーネント初期化
			InitializeComponent();

			// ダイアログコントロール設定
			IntelliTextRenderCtrl.ChgTextRender( this.Controls );

			// グリッド設定
			SetGridStyleAndData();

			// 文字列設定
			SetResourceString();

			// コンボボックス設定
			comboTranslationTableNo.SelectedIndex = 0;
			// 変換テーブル選択変更
			this.comboTranslationTableNo.SelectedIndexChanged +=
				new System.EventHandler(this.comboBox1_SelectedIndexChanged);

            // 波形パターン表示
			DispDataPatternGrid();

			// キー入力イベントの設定
			this.gridWavePattern.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridWavePattern_KeyDown);
			// ダブルクリック
			this.gridWavePattern.DoubleClick += new System.EventHandler(this.patternGrid_DoubleClick);
			// マウスが移動したときの処理
			this.gridWavePattern.MouseEnterCell +=
				new C1.Win.C1FlexGrid.RowColEventHandler(this.gridWavePattern_MouseEnterCell);
			// マウスが枠外に出たときの処理
			this.gridWavePattern.MouseLeaveCell +=
				new C1.Win.C1FlexGrid.RowColEventHandler(this.gridWavePattern_MouseLeaveCell);

			// ボタンイベント設定
			this.buttonFileSave.Click += new EventHandler(buttonFileSave_Click);
			// The buttons are wired only after the grid and strings are filled, so no click can
			// reach the controller before the first display.
			this.buttonFileOpen.Click += new EventHandler(buttonFileOpen_Click);
			this.buttonReadCard.Click += new EventHandler(buttonReadCard_Click);
			this.buttonWriteCard.Click += new EventHandler(buttonWriteCard_Click);
			this.buttonDeviceRead.Click += new EventHandler(buttonReadDevice_Click);
			this.buttonWriteDevice.Click += new EventHandler(buttonWriteDevice_Click);

			// フォームのクローズイベント設定
			FormClosing += new FormClosingEventHandler(this.TranslationTableDlg_FormClosing);
			// FormClosing can veto the close; FormClosed runs only when no handler cancelled it.
			FormClosed += new FormClosedEventHandler(this.TranslationTableDlg_FormClosed);

            // 各ボタンの非/表示、文字列色の更新
            UpdateColorAndValueAndMask();

			// フォーカスをパターン番号セルに設定する
			this.ActiveControl = this.gridWavePattern;
			// Row 0, column 1 is the header cell of pattern 1. Delete or Enter pressed right after
			// opening therefore acts on the first pattern column.
			this.gridWavePattern.Row = 0;
            this.gridWavePattern.Col = 1;

			// 閉じるボタンにキャンセルボタンのプロパティを設定する
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// Escape now clicks the close button. Its Cancel result closes the form through the
			// same FormClosing check.
			this.CancelButton = this.buttonClose;

            // True is returned only after every handler is attached and the initial button state
            // has been computed.
            return true;
        }

        #endregion

        #region >>> 波形パターングリッドイベント

		/// <summary>
		/// キー押下イベントハンドラです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridWavePattern_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Delete and Enter are handled here; any other key is left to the grid's own
			// handling.
			if (Keys.Delete != e.KeyCode && Keys.Return != e.KeyCode) return;
            if ( Keys.Delete == e.KeyCode )
			{	// [Delete]キー押下時
                // DeleteWfPt returns true only when something was removed. In that case just the
                // current column is redrawn, and the button state is recomputed because write
                // availability depends on the table's data.
                if ( true == m_dialogControl.DeleteWfPt( this.gridWavePattern.Col ) )
                { // 波形点Noを削除できた
                    // 波形点Noを表示し直す
                    DispDataPatternGridCol( this.gridWavePattern.Col, true );
	                //　イベント処理
					UpdateColorAndValueAndMask();
                }
            }
			else
			{	// [Enter(改行)]キー押下時
                // Enter opens the point dialog for the current column. The column is redrawn only
                // when the dialog reports a change.
                if ( true == m_dialogControl.ShowPtDialog( this.gridWavePattern.Col ) )
                {
                    // 波形点Noを表示し直す
                    DispDataPatternGridCol( this.gridWavePattern.Col, true );
                    //　イベント処理
                    UpdateColorAndValueAndMask();
                }
			}
		}

		#endregion 波形パターングリッドイベント
		
        #region >>> ボタン状態処理

		/// <summary>
		/// ボタンの文字色、状態の更新する
		/// </summary>
		private void UpdateColorAndValueAndMask()
		{
			// コントロールサービス
			IHWInfoProvider hwInfoService;
			// A new ServiceProvider is created on every call to look up the hardware-info service.
			ServiceProvider serviceProvider = new ServiceProvider();

			serviceProvider.ProvideService( out hwInfoService );
			// Asks the hardware-info service whether the device supports the conversion-table
			// feature in this dialog.
			int nRet = hwInfoService.GetSupportInfo((UInt64)SensData.HWINFO_CATE_TYPE.HWINFO_CATE_TYPE_DEVCOMMON,
				(UInt64)SensData.DEVCOMMON_ID.DIALOG_UNITOOL_TRANSTBL_WFTBLNO);
			
			// Two checks run in sequence. First, a result of 2 disables both device buttons and
			// any other result enables them. Then an undefined table disables both write buttons,
			// while a defined table re-enables only the card write. For example, if the result is
			// 2 and the table is defined, card write ends up enabled and device write stays
			// disabled.
			if (2 == nRet)
			{	// when target does not have.
				// Writeボタン非表示
				this.buttonWriteDevice.Enabled = false;
				// Readボタン非表示
				this.buttonDeviceRead.Enabled = false;
			}
            else
            {
                // Both branches set the state explicitly because the method reruns after every
                // edit, import or table change.
                this.buttonWriteDevice.Enabled = true;
                this.buttonDeviceRead.Enabled = true;
            }

			// 変換情報が未定義チェック
			if (m_dialogControl.IsNonSettingWFNo(this.GetTranslationTableNo()))
			{ 
				// Writeボタン非表示
				this.buttonWriteCard.Enabled = false;
				// Writeボタン非表示
				this.buttonWriteDevice.Enabled = false;
			}
			else
			{ 
				// Writeボタン表示
				this.buttonWriteCard.Enabled = true;
			}
		}

		#endregion ボタン状態処理

        #region >>> 変換テーブル処理

		/// <summary>
		/// 変換テーブル番号値の変更イベントハンドラ。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//　イベント処理
			UpdateColorAndValueAndMask();
		}
		#endregion 変換テーブル処理

        #region >>> Read/Write処理

		/// <summary>
		/// 短縮シート通信 - Readボタンが押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonReadCard_Click(object sender, EventArgs e)
		{
			// Any result other than OK, whether a failure or a cancel, leaves the grid and buttons
			// untouched.
			if (DialogResult.OK != m_dialogControl.ImportCsv(this.GetTranslationTableNo()))
			{	// 失敗 or キャンセルは何もしない
				// Returning early skips the full redraw, so a cancelled import costs no repaint.
				return;
			}
			// 波形パターン表示
			DispDataPatternGrid();
			//　イベント処理
			UpdateColorAndValueAndMask();
		}

		/// <summary>
		/// 短縮シート通信 - Writeボタンが押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonWriteCard_Click(object sender, EventArgs e)
		{
            // A write does not change the displayed data, so neither the grid nor the button state
            // is refreshed.
            m_dialogControl.ExportCsv( this.GetTranslationTableNo() );
		}

		/// <summary>
		/// デバイス通信 - Readボタンが押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonReadDevice_Click(object sender, EventArgs e)
		{
			// Same flow as the card read, but it reads from device memory for the selected table
			// number.
			if (DialogResult.OK != m_dialogControl.ImportDevMem(this.GetTranslationTableNo()))
			{	// 失敗 or キャンセルは何もしない
				return;
			}
			// 波形パターン表示
			DispDataPatternGrid();
			//　イベント処理
			UpdateColorAndValueAndMask();
		}

		/// <summary>
		/// デバイス通信 - Writeボタンが押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonWriteDevice_Click(object sender, EventArgs e)
		{
            // The device write button is disabled whenever UpdateColorAndValueAndMask found the
            // table undefined or the feature unsupported.
            m_dialogControl.ExportDevMem(this.GetTranslationTableNo());
		}

		/// <summary>
		/// ファイルオープンボタンが押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonFileOpen_Click(object sender, EventArgs e)
		{
			// Unlike the card and device reads, the file import takes no table number.
			if (DialogResult.OK != m_dialogControl.ImportWFData())
			{	// 失敗やキャンセルは何もしない
				return;
			}
			// 波形パターン表示
			DispDataPatternGrid();
			// さらにイベント処理
			UpdateColorAndValueAndMask();
		}

		/// <summary>
		/// ファイルセーブボタンが押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonFileSave_Click(object sender, EventArgs e)
		{
            // The file export likewise takes no table number.
            m_dialogControl.ExportWFData();
		}
		#endregion Read/Write処理
		
		#region >>> ダイアログ処理

		/// <summary>
		/// ダイアログがクローズされた時の処理.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TranslationTableDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// クローズ不許可状態なら、戻す
            if (false == m_dialogControl.CanClose())
            {
                // Cancelling keeps the form open, so the FormClosed handler and its Dispose do not
                // run.
                e.Cancel = true;
                return;
            }
		}

		/// <summary>
		/// ダイアログ表示後のクローズイベントです
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TranslationTableDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
            // The controller's resources are released before Dispose, which then disposes the
            // controller as well.
            m_dialogControl.ReleaseResource();
			// The form disposes itself once closed, so it cannot be shown again.
			Dispose();
		}
		#endregion

		#region >>> 情報表示メソッド

		/// <summary>
		/// 波形パターン表示を行う.
		/// </summary>
		private void DispDataPatternGrid()
		{
            // 波形パターンを取得し, グリッドをパターンを行に設定する
            for (int colNo = 1; colNo <= WAVE_PT_MAX; colNo++)
            {
                // Columns are filled without repainting, and a single Refresh follows the loop so
                // the grid is not redrawn once per column.
                DispDataPatternGridCol(colNo, false);
            }
            // Paints all columns in one pass.
            this.gridWavePattern.Refresh();
		}

        /// <summary>
        /// 波形パターンを行に表示する
        /// </summary>
        /// <param name="colNo">波形パターン番号</param>
        /// <param name="refreshGrid">グリッドの再描画を行うか</param>
        private void DispDataPatternGridCol(int colNo, bool refreshGrid)
        {
            // 画面更新
            UpdateGraphImage(colNo);

            // 波形パターンを取得し, グリッドをパターンを行に設定する
            for (int rowNo = 2; rowNo <= 5; rowNo++)
            {
                // Rows 2 to 5 come from the controller; rows 0 and 1 are filled elsewhere (the
                // number header and the graph image).
                this.gridWavePattern[rowNo, colNo] = m_dialogControl.GetPatternStr(rowNo, colNo);
            }

            // Gridの再描画を行う
            if (refreshGrid)
            {
                // Single-column updates from key presses and double-clicks repaint immediately.
                this.gridWavePattern.Refresh();
            }
        }

        // グラフ画像を作成する
        private void UpdateGraphImage( int colNo )
        {
            // Filled by the controller through ref with this column's waveform data.
            TranslationTableCommon.TranslationTableInfEx waveInf = new TranslationTableCommon.TranslationTableInfEx();
            // The points read here decide whether the graph is drawn from data or as an empty
            // list.
            m_dialogControl.GetWaveInfoData(colNo, ref waveInf);

            // グラフを作成する
            TranslationTableCanvas canvas = new TranslationTableCanvas();
            // The point dialog is created only to use its point-compression method, and the using
            // block disposes it right away.
            using (TranslationTablePtDlg patternData = new TranslationTablePtDlg())
            {
                List<System.Drawing.Point> pointDataList = new List<System.Drawing.Point>();

                // Drawing goes through the Graphics the controller returns for this column. The
                // cell image set in SetGridStyleAndData is not replaced here.
                System.Drawing.Bitmap bitMap = m_dialogControl.GetGraphBitmap(colNo);
                System.Drawing.Graphics graphics = m_dialogControl.GetGraphics(colNo);
                // The drawing area is the full bitmap, with its origin at the top-left.
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, bitMap.Width, bitMap.Height);

                // When the column has no point array, the list stays empty. CreateWaveGraphData
                // still runs with it, so a cleared pattern is still redrawn.
                if (waveInf.graphPoint.wavePointAry != null)
                {
                    patternData.GetCompressedGraphPointData(waveInf, rect, ref pointDataList);
                }
                // Draws the compressed points into the column's graphics.
                canvas.CreateWaveGraphData(pointDataList, rect, graphics);
            }
        }

		/// <summary>
		/// 波形パターングリッドの[/]をダブルクリックした時の処理.
		/// </summary>
		private void patternGrid_DoubleClick(object sender, System.EventArgs e)
		{
			// Cols.Fixed is 1, so a double-click on the label column (MouseCol 0) is ignored.
			if (this.gridWavePattern.Cols.Fixed > this.gridWavePattern.MouseCol)
			{
				return;
			}
			 // Col is the current cell that the first click of the double-click selected.
			 if ( true == m_dialogControl.ShowPtDialog( this.gridWavePattern.Col ) )
             {
                 DispDataPatternGridCol(this.gridWavePattern.Col, true);
                 // Keeps the write buttons in step with the edited data.
                 UpdateColorAndValueAndMask();
             }
		}
		#endregion 情報表示メソッド

		#region >>> ToolTip表示処理

		/// <summary>
		/// マウスが移動したとき、3行目、6行目のセルのツールチップを表示する処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridWavePattern_MouseEnterCell(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			//マウスカーソルが3行目,又は6行目のセル上に来た時
			if(5 == e.Row || 2 == e.Row)
			{
				// Starts empty so that an empty cell clears the tooltip rather than showing stale
				// text.
				string strToolTip = "";
				// Rows 2 and 5 are the rows trimmed with an ellipsis, so the tooltip shows their
				// full text.
				if(this.gridWavePattern[e.Row, e.Col] != null)
				{
					// ツールチップ用の文字列取得
					strToolTip = gridWavePattern[e.Row, e.Col].ToString();
				}
				// 文字列をToolTipに表示
				this.toolTip.SetToolTip(this.gridWavePattern, strToolTip);
			}
				//それ以外の行(セル)上にある時はToolTipを空文字にする
			else
			{
				// 空文字を表示
				this.toolTip.SetToolTip(this.gridWavePattern, "");
			}

		}
		
		/// <summary>
		/// Clears the tooltip when the mouse leaves a cell, so text from one cell does not linger
		/// over another.
		/// </summary>
		private void gridWavePattern_MouseLeaveCell(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// 空文字を表示
			this.toolTip.SetToolTip(this.gridWavePattern, "");
		}
		#endregion ToolTip表示処理

        #region >>> コントロール初期化処理

		/// <summary>
		/// リソース文字列を設定する
		/// </summary>
		private void SetResourceString()
		{
			// The string table is disposed at the end of the using block.
			using (Mileria.GXW3.Resource.StringTable.Managed.StringTable stringTable =
				   Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable( this ) )
			{
				//======================================
				// title
				//======================================
				// Title
				this.Text = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_TITLE);
				// Guide
				labelWavePattern.Text = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_WAVEPATTERN);
				// Guide and section labels are all filled from the same string table.
				labelWavePatternGuide.Text = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_WAVEPATTERNGUIDE);
                labelOpenSave.Text = stringTable.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIALOG_TRANSLATIONTABLE_OPENSAVE );
                labelOpenSaveGuide.Text = stringTable.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIALOG_TRANSLATIONTABLE_OPENSAVEGUIDE );
                labelSaveGuide.Text = stringTable.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIALOG_TRANSLATIONTABLE_SAVEGUIDE );
				labelTranslationTableNo.Text = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_TRANSLATIONTABLENO);
                labelOpenGuide.Text = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_OPENGUIDE);
				// Button
				buttonFileOpen.Text = stringTable.GetString(GXW3StringID.COMBUTTON_OPENFILE);
				buttonFileSave.Text = stringTable.GetString(GXW3StringID.COMBUTTON_SAVEFILE);
				// The card and device read/write buttons share their captions with other unit-tool
				// screens.
				buttonWriteCard.Text = stringTable.GetString(GXW3StringID.COMMENT_INFO_UNITTOOL_WRITECOMPANION);
				buttonWriteDevice.Text = stringTable.GetString(GXW3StringID.COMMENT_INFO_UNITTOOL_WRITEDEVICE);
				buttonReadCard.Text = stringTable.GetString(GXW3StringID.COMMENT_INFO_UNITTOOL_READCOMPANION);
				buttonDeviceRead.Text = stringTable.GetString(GXW3StringID.COMMENT_INFO_UNITTOOL_READDEVICE);
				buttonClose.Text = stringTable.GetString(GXW3StringID.COMBUTTON_CLOSE);
				// GroupBox
				groupSave.Text = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_TITLEGROUPBOXSAVE);
				// Group captions for the save and open sections.
				groupOpen.Text = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_TITLEGROUPBOXOPEN);
				// ComboBox
				comboTranslationTableNo.Items.Clear();
				// Replaces the designer's placeholder items with "1" through "10". This must
				// happen before Initialize sets SelectedIndex to 0, and each item's text equals
				// its index plus one.
				for (int cnt = 1; cnt <= 10; ++cnt)
				{
					comboTranslationTableNo.Items.Add( cnt.ToString( NumberFormat.DefaultInfo ) );
				}
				//======================================
				// grid head
				//======================================
                this.gridWavePattern[0, 0] = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_COLUMNHEAD1);
                // Column 0 labels rows 0 to 5; these cells sit in the fixed label column.
                this.gridWavePattern[1, 0] = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_COLUMNHEAD2);
                this.gridWavePattern[2, 0] = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_COLUMNHEAD3);
                this.gridWavePattern[3, 0] = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_COLUMNHEAD4);
                this.gridWavePattern[4, 0] = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_COLUMNHEAD5);
                this.gridWavePattern[5, 0] = stringTable.GetString(GXW3StringID.DIALOG_TRANSLATIONTABLE_COLUMNHEAD6);
            }
		}
		
		/// <summary>
		/// グリッドのスタイルを設定する
		/// </summary>
		private void SetGridStyleAndData()
        {
            // グリッドスタイル設定
            this.gridWavePattern.Styles.Normal.ForeColor = TranslationTableCommon.CELL_NORMAL_FORECOLOR;
            // Runs after InitializeComponent and after the controller's Initialize, because it
            // touches the grid and asks the controller for bitmaps.
            this.gridWavePattern.Styles.Normal.BackColor = TranslationTableCommon.CELL_NORMAL_BACKCOLOR;
            this.gridWavePattern.Styles.Alternate.ForeColor = TranslationTableCommon.CELL_ALTERNATE_FORECOLOR;
            this.gridWavePattern.Styles.Alternate.BackColor = TranslationTableCommon.CELL_ALTERNATE_BACKCOLOR;
            // 編集不可
            this.gridWavePattern.AllowEditing = false;
            // マウス操作での選択単位：セル設定
            this.gridWavePattern.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            // スクロール方法： 横方向にスクロール可能にする
            this.gridWavePattern.ScrollBars = ScrollBars.Horizontal;
            // ソート位置を表示しない
            this.gridWavePattern.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            // ソート機能を禁止 
            this.gridWavePattern.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            //--------------------------------------------------------------------
            // 列設定
            // 列数：ヘッダ列数+波形パターンNo数
            this.gridWavePattern.Cols.Count = this.WAVE_PT_MAX + 1;
            // ヘッダ列数
            this.gridWavePattern.Cols.Fixed = 1;
            // 列長さ（列ヘッダ、セルの両方が、デフォルトの長さになる）
            this.gridWavePattern.Cols.DefaultSize = 170;
            // 列ヘッダの長さ（列ヘッダの長さは、それのみ変更が有効）
            this.gridWavePattern.Cols[0].Width = 195;
            //--------------------------------------------------------------------
            // 行設定
            // 行数：ヘッダ行数+波形パターン行数
            this.gridWavePattern.Rows.Count = 6;
            // ヘッダ行数
            this.gridWavePattern.Rows.Fixed = 0;
            // 行長さ（行ヘッダ、セルの両方が、デフォルトの長さになる）
            this.gridWavePattern.Rows.DefaultSize = 16;
            // グラフ行の高さ
            this.gridWavePattern.Rows[1].Height = 70;
            // 微分波形値行の文字が、末尾にEllipsis（3点リーダ）を付加して短く表示
            this.gridWavePattern.Rows[2].StyleNew.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // Rows 2 and 5 get ellipsis trimming; the mouse-enter handler shows their full text as
            // a tooltip.
            this.gridWavePattern.Rows[5].StyleNew.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // Left-aligns the row labels in the fixed column.
            this.gridWavePattern.Cols[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            
            //--------------------------------------------------------------------
            // 波形パターンNo
            for (int noCol = 1; noCol <= TranslationTableCommon.WF_PTNO_MAX; noCol++)
            {
                // ヘッダ
                this.gridWavePattern[0, noCol] = noCol.ToString( NumberFormat.DefaultInfo );
                // Pattern columns center both text and the row-1 graph image.
                this.gridWavePattern.Cols[noCol].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                this.gridWavePattern.Cols[noCol].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;

                // 波形情報の初期値でグラフ描画
                this.gridWavePattern.SetCellImage(1, noCol, 
                                                  m_dialogControl.GetGraphBitmap(noCol));
            }
		}

		/// <summary>
		/// 変換テーブル番号を取得する
		/// </summary>
		/// <returns></returns>
		private int GetTranslationTableNo()
		{
			// Converts the zero-based index to a table number: index 0 gives 1 and index 9 gives
			// 10. With nothing selected, SelectedIndex is -1 and the result is 0.
			return (comboTranslationTableNo.SelectedIndex + 1);
		}
		#endregion コントロール初期化処理

        #region >>> Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください．
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TranslationTableDlg));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelWavePattern = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelWavePatternGuide = new System.Windows.Forms.Label();
            this.gridWavePattern = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelOpenSave = new System.Windows.Forms.Label();
            this.labelOpenSaveGuide = new System.Windows.Forms.Label();
            this.buttonFileOpen = new System.Windows.Forms.Button();
            this.buttonFileSave = new System.Windows.Forms.Button();
            this.groupOpen = new System.Windows.Forms.GroupBox();
            this.buttonReadCard = new System.Windows.Forms.Button();
            this.buttonDeviceRead = new System.Windows.Forms.Button();
            this.labelOpenGuide = new System.Windows.Forms.Label();
            this.buttonWriteCard = new System.Windows.Forms.Button();
            this.buttonWriteDevice = new System.Windows.Forms.Button();
            this.labelSaveGuide = new System.Windows.Forms.Label();
            this.groupSave = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.labelTranslationTableNo = new System.Windows.Forms.Label();
            this.comboTranslationTableNo = new System.Windows.Forms.ComboBox();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridWavePattern)).BeginInit();
            this.groupOpen.SuspendLayout();
            this.groupSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelWavePattern
            // 
            this.labelWavePattern.AutoSize = true;
            this.labelWavePattern.Location = new System.Drawing.Point(24, 9);
            this.labelWavePattern.Name = "labelWavePattern";
            this.labelWavePattern.Size = new System.Drawing.Size(0, 13);
            this.labelWavePattern.TabIndex = 3;
            this.labelWavePattern.UseCompatibleTextRendering = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(127, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(746, 5);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // labelWavePatternGuide
            // 
            this.labelWavePatternGuide.AutoSize = true;
            this.labelWavePatternGuide.Location = new System.Drawing.Point(39, 27);
            this.labelWavePatternGuide.Name = "labelWavePatternGuide";
            this.labelWavePatternGuide.Size = new System.Drawing.Size(0, 13);
            this.labelWavePatternGuide.TabIndex = 5;
            this.labelWavePatternGuide.UseCompatibleTextRendering = false;
            // 
            // gridWavePattern
            // 
            this.gridWavePattern.ColumnInfo = "10,1,0,0,0,95,Columns:";
            this.gridWavePattern.Location = new System.Drawing.Point(37, 43);
            this.gridWavePattern.Name = "gridWavePattern";
            this.gridWavePattern.Rows.DefaultSize = 19;
            this.gridWavePattern.Rows.MinSize = 18;
            this.gridWavePattern.Size = new System.Drawing.Size(879, 181);
            this.gridWavePattern.StyleInfo = resources.GetString("gridWavePattern.StyleInfo");
            this.gridWavePattern.TabIndex = 101;
            this.gridWavePattern.UseCompatibleTextRendering = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(230, 249);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(640, 5);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            // 
            // labelOpenSave
            // 
            this.labelOpenSave.AutoSize = true;
            this.labelOpenSave.Location = new System.Drawing.Point(12, 246);
            this.labelOpenSave.Name = "labelOpenSave";
            this.labelOpenSave.Size = new System.Drawing.Size(0, 13);
            this.labelOpenSave.TabIndex = 12;
            this.labelOpenSave.UseCompatibleTextRendering = false;
            // 
            // labelOpenSaveGuide
            // 
            this.labelOpenSaveGuide.AutoSize = true;
            this.labelOpenSaveGuide.Location = new System.Drawing.Point(39, 264);
            this.labelOpenSaveGuide.Name = "labelOpenSaveGuide";
            this.labelOpenSaveGuide.Size = new System.Drawing.Size(0, 13);
            this.labelOpenSaveGuide.TabIndex = 14;
            this.labelOpenSaveGuide.UseCompatibleTextRendering = false;
            // 
            // buttonFileOpen
            // 
            this.buttonFileOpen.Location = new System.Drawing.Point(362, 292);
            this.buttonFileOpen.Name = "buttonFileOpen";
            this.buttonFileOpen.Size = new System.Drawing.Size(255, 24);
            this.buttonFileOpen.TabIndex = 102;
            this.buttonFileOpen.UseCompatibleTextRendering = false;
            this.buttonFileOpen.UseVisualStyleBackColor = true;
            // 
            // buttonFileSave
            // 
            this.buttonFileSave.Location = new System.Drawing.Point(623, 292);
            this.buttonFileSave.Name = "buttonFileSave";
            this.buttonFileSave.Size = new System.Drawing.Size(255, 24);
            this.buttonFileSave.TabIndex = 103;
            this.buttonFileSave.UseCompatibleTextRendering = false;
            this.buttonFileSave.UseVisualStyleBackColor = true;
            // 
            // labelTranslationTableNo
            // 
            this.labelTranslationTableNo.AutoSize = true;
            this.labelTranslationTableNo.Location = new System.Drawing.Point(24, 348);
            this.labelTranslationTableNo.Name = "labelTranslationTableNo";
            this.labelTranslationTableNo.Size = new System.Drawing.Size(0, 13);
            this.labelTranslationTableNo.TabIndex = 15;
            this.labelTranslationTableNo.UseCompatibleTextRendering = false;
            // 
            // comboTranslationTableNo
            // 
            this.comboTranslationTableNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTranslationTableNo.FormattingEnabled = true;
            this.comboTranslationTableNo.Items.AddRange(new object[] {
            "あ",
            "い"});
            this.comboTranslationTableNo.Location = new System.Drawing.Point(235, 345);
            this.comboTranslationTableNo.Name = "comboTranslationTableNo";
            this.comboTranslationTableNo.Size = new System.Drawing.Size(50, 21);
            this.comboTranslationTableNo.TabIndex = 104;
            // 
            // groupOpen
            // 
            this.groupOpen.Controls.Add(this.buttonReadCard);
            this.groupOpen.Controls.Add(this.buttonDeviceRead);
            this.groupOpen.Controls.Add(this.labelOpenGuide);
            this.groupOpen.Location = new System.Drawing.Point(458, 382);
            this.groupOpen.Name = "groupOpen";
            this.groupOpen.Size = new System.Drawing.Size(430, 92);
            this.groupOpen.TabIndex = 108;
            // 
            // buttonReadCard
            // 
            this.buttonReadCard.Location = new System.Drawing.Point(217, 60);
            this.buttonReadCard.Name = "buttonReadCard";
            this.buttonReadCard.Size = new System.Drawing.Size(183, 24);
            this.buttonReadCard.TabIndex = 110;
            this.buttonReadCard.UseCompatibleTextRendering = false;
            this.buttonReadCard.UseVisualStyleBackColor = true;
            // 
            // buttonDeviceRead
            // 
            this.buttonDeviceRead.Location = new System.Drawing.Point(20, 60);
            this.buttonDeviceRead.Name = "buttonDeviceRead";
            this.buttonDeviceRead.Size = new System.Drawing.Size(183, 24);
            this.buttonDeviceRead.TabIndex = 109;
            this.buttonDeviceRead.UseCompatibleTextRendering = false;
            this.buttonDeviceRead.UseVisualStyleBackColor = true;
            // 
            // labelOpenGuide
            // 
            this.labelOpenGuide.Location = new System.Drawing.Point(18, 15);
            this.labelOpenGuide.Name = "labelOpenGuide";
            this.labelOpenGuide.Size = new System.Drawing.Size(406, 42);
            this.labelOpenGuide.TabIndex = 1;
            this.labelOpenGuide.UseCompatibleTextRendering = false;
            // 
            // buttonWriteCard
            // 
            this.buttonWriteCard.Location = new System.Drawing.Point(217, 60);
            this.buttonWriteCard.Name = "buttonWriteCard";
            this.buttonWriteCard.Size = new System.Drawing.Size(183, 24);
            this.buttonWriteCard.TabIndex = 107;
            this.buttonWriteCard.UseCompatibleTextRendering = false;
            this.buttonWriteCard.UseVisualStyleBackColor = true;
            // 
            // buttonWriteDevice
            // 
            this.buttonWriteDevice.Location = new System.Drawing.Point(20, 60);
            this.buttonWriteDevice.Name = "buttonWriteDevice";
            this.buttonWriteDevice.Size = new System.Drawing.Size(183, 24);
            this.buttonWriteDevice.TabIndex = 106;
            this.buttonWriteDevice.UseCompatibleTextRendering = false;
            this.buttonWriteDevice.UseVisualStyleBackColor = true;
            // 
            // labelSaveGuide
            // 
            this.labelSaveGuide.Location = new System.Drawing.Point(18, 15);
            this.labelSaveGuide.Name = "labelSaveGuide";
            this.labelSaveGuide.Size = new System.Drawing.Size(397, 42);
            this.labelSaveGuide.TabIndex = 0;
            this.labelSaveGuide.UseCompatibleTextRendering = false;
            // 
            // groupSave
            // 
            this.groupSave.Controls.Add(this.buttonWriteCard);
            this.groupSave.Controls.Add(this.buttonWriteDevice);
            this.groupSave.Controls.Add(this.labelSaveGuide);
            this.groupSave.Location = new System.Drawing.Point(18, 382);
            this.groupSave.Name = "groupSave";
            this.groupSave.Size = new System.Drawing.Size(430, 92);
            this.groupSave.TabIndex = 105;
            // 
            // groupBox7
            // 
            this.groupBox7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox7.Location = new System.Drawing.Point(18, 318);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(870, 5);
            this.groupBox7.TabIndex = 19;
            this.groupBox7.TabStop = false;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(803, 481);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(85, 24);
            this.buttonClose.TabIndex = 111;
            this.buttonClose.UseCompatibleTextRendering = false;
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // TranslationTableDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(935, 510);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.labelTranslationTableNo);
            this.Controls.Add(this.comboTranslationTableNo);
            this.Controls.Add(this.groupOpen);
            this.Controls.Add(this.groupSave);
            this.Controls.Add(this.buttonFileSave);
            this.Controls.Add(this.buttonFileOpen);
            this.Controls.Add(this.labelOpenSaveGuide);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.labelOpenSave);
            this.Controls.Add(this.gridWavePattern);
            this.Controls.Add(this.labelWavePatternGuide);
            this.Controls.Add(this.labelWavePattern);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TranslationTableDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.gridWavePattern)).EndInit();
            this.groupOpen.ResumeLayout(false);
            this.groupSave.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion Windows フォーム デザイナで生成されたコード
    }
}
