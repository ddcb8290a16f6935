/*
 * Drives a modal waveform-editing form. The constructor builds a MakeWaveformPtDlgCtrl from the
 * given WaveInfEx, hands it the graph picture box, scroll bars and scale panels, then fills a
 * five-row pattern grid and a 200-row detail grid from it. Nearly every user action is forwarded
 * to that controller, and the form then pulls fresh values back through DispPatternGrid,
 * DispDetailGrid and ReloadGraphInfoArea. m_gridEnable, set through SetGraphDetailListEnable,
 * decides whether cells are editable or drawn in the disabled style, so it must be set before
 * either grid is redrawn. Closing is refused unless the controller's CanClose or CanCancel agrees,
 * and ReleaseResource frees the tooltips and the controller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using C1.Win.C1FlexGrid;

using Mileria.GXW3.WorkWindow.Parameter.MakeWaveformTypeFXV;
using System.Drawing.Imaging;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public partial class MakeWaveformPtDlg : Form
    {
        /// <summary>各グリッド表示ON/OFF</summary>
        public bool m_gridEnable = true;
        /// <summary>
        /// Holds the detail grid's own HighLight setting, captured at the end of
        /// SetGridStyleAndData, so that SetGraphDetailListEnable(true) can restore it after
        /// disabling switched the grid to HighLightEnum.Never; WithFocus is only the value before
        /// that capture.
        /// </summary>
        private HighLightEnum m_highLightDefault = HighLightEnum.WithFocus;

        /// <summary>ダイアログ制御クラス</summary>
        private MakeWaveformPtDlgCtrl m_dialogControl = null;

        /// <summary>文字列取得用ヘルパークラス</summary> 
        private StringResource m_stringTable = null;

        /// <summary>グリッド"ENTER"キー押下情報</summary> 
        private Keys        m_keyCodeWhileEdit = Keys.None;
        /// <summary>
        /// Together with the field above, records the last key and modifiers typed inside a
        /// detail-grid cell editor (gridWaveDetail_KeyDownEdit); gridWaveDetail_BeforeEdit resets
        /// both to None, and gridWaveDetail_AfterEdit reads the key to detect an edit confirmed
        /// with Return.
        /// </summary>
        private Keys        m_modCodeWhileEdit = Keys.None;
        /// <summary>
        /// Armed by gridWaveDetail_AfterEdit only when a combo cell in column 4, 5 or 7 really
        /// changed value; the next Return in gridWaveDetail_KeyDown consumes it, and any cell move
        /// or loss of focus clears it.
        /// </summary>
        private bool        m_moveCellWhenEnter = false;
        /// <summary>
        /// One-shot flag: when true, the next gridWaveDetail_BeforeEdit cancels that edit and
        /// resets it, so the Return that moved the cursor off a changed combo cell does not open
        /// another editor; LostFocus also clears it.
        /// </summary>
        private bool        m_cancelEdit = false;

        // ツールチップ
        private ToolTip m_toolTipWdnOpen= null;
        /// <summary>
        /// The four tooltip fields are created in the constructor for the wdn and CSV open/save
        /// buttons and are disposed and nulled by ReleaseResource, separately from the designer's
        /// toolTip used for pattern-grid cells.
        /// </summary>
        private ToolTip m_toolTipWdnSave= null;
        private ToolTip m_toolTipCsvOpen = null;
        private ToolTip m_toolTipCsvSave = null;

        /// <summary>コンストラクタ</summary>
        public MakeWaveformPtDlg()
        {
        }
        /// <summary>コンストラクタ</summary>
        /// **********************************************************
        /// @param[in] WaveInfEx
        /// **********************************************************
        public MakeWaveformPtDlg(MakeWaveformCommon.WaveInfEx waveInfEx)
        {
            // The string table must be obtained before SetResourceString and the tooltip setup
            // below use it; ChangeFontInControl is called on the form before InitializeComponent
            // creates its child controls.
            m_stringTable = StringResource.GetInstance();
            StringResource.Instance.ChangeFontInControl(this);

            InitializeComponent();
            // ChgTextRender receives the top-level control collection only after
            // InitializeComponent has filled it.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // ダイアログ制御クラス生成
            m_dialogControl = new MakeWaveformPtDlgCtrl(waveInfEx, menuClickOnTerm, menuClickNoTerm, menuClickOnGrid, this);

            // ストローク形式or座標形式生成の判定
            bool isStrokeType = true;
            // With no waveform data (wfDataSize 0) the dialog starts as stroke data, which
            // SetGraphDetailListEnable below treats as editable; only existing data is asked
            // through IsStrokeData.
            if (waveInfEx.wavePtnInfo.wfDataSize != 0)
            {
                isStrokeType = m_dialogControl.IsStrokeData();
            }

            // ダイアログ制御クラス初期化
            m_dialogControl.Initialize(this.pictureWaveGraph, this.horizScrollBar, this.vertScrollBar, this.panelHscale, panelVscale, isStrokeType);

            // グリッドスタイルと表示データ設定
            SetGridStyleAndData();

            // リソース文字列を表示
            SetResourceString();

            // 倍率コンボボックス　表示
            this.comboHoriz.SelectedIndex = 0;
            // SetResourceString above is what fills both combo boxes, since the designer leaves
            // them empty; setting SelectedIndex before that would throw
            // ArgumentOutOfRangeException. The SelectedIndexChanged handlers are attached only
            // further down, so these assignments do not call SetMagnify.
            this.comboVert.SelectedIndex = 0;

            //グラフ詳細一覧の初期化ボタン、OPEN/SAVEボタン押下制御
            SetGraphDetailListEnable(isStrokeType);

            // パターン情報一覧のデータ挿入
            DispPatternGrid();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グリッドにイベント登録
            this.gridWavePatternInfo.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(gridWavePatternInfo_SetupEditor);
            // Handlers are attached only after the controller is initialized and both grids are
            // filled. SetGraphDetailListEnable ran before DispPatternGrid and DispDetailGrid
            // because both read m_gridEnable.
            this.gridWavePatternInfo.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(gridWavePatternInfo_BeforeEdit);
            this.gridWavePatternInfo.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(gridWavePatternInfo_AfterEdit);
            this.gridWavePatternInfo.KeyPressEdit += new KeyPressEditEventHandler(gridWavePatternInfo_KeyPressEdit);
            this.gridWavePatternInfo.KeyDown += new KeyEventHandler(gridWavePatternInfo_KeyDown);

            // The hover handlers drive the designer's toolTip so long text in pattern rows 1 and 4
            // can be read in full.
            this.gridWavePatternInfo.MouseEnterCell += new RowColEventHandler(gridWavePatternInfo_MouseEnterCell);
            this.gridWavePatternInfo.MouseLeaveCell += new RowColEventHandler(gridWavePatternInfo_MouseLeaveCell);

            // A right-click on the detail grid lets the controller show one of the three context
            // menus it received in its constructor.
            this.gridWaveDetail.MouseDown += new MouseEventHandler(gridWaveDetail_MouseDown);
            this.gridWaveDetail.BeforeEdit += new RowColEventHandler(gridWaveDetail_BeforeEdit);
            this.gridWaveDetail.AfterEdit += new RowColEventHandler(gridWaveDetail_AfterEdit);
            // AfterRowColChange both disarms the Enter-move flag and moves the graph highlight to
            // a newly selected row.
            this.gridWaveDetail.AfterRowColChange += new RangeEventHandler(gridWaveDetail_AfterRowColChange);
            this.gridWaveDetail.KeyDown += new KeyEventHandler(gridWaveDetail_KeyDown);
            // KeyDownEdit is raised for keys typed while a cell editor is open; it feeds
            // m_keyCodeWhileEdit, which AfterEdit checks for Return.
            this.gridWaveDetail.KeyDownEdit += new KeyEditEventHandler(gridWaveDetail_KeyDownEdit);
            this.gridWaveDetail.LostFocus += new EventHandler(gridWaveDetail_LostFocus);

            // コンテキストメニューイベント登録
            this.delTermToolStripMenuItem.Click += new EventHandler(delTermToolStripMenuItem_Click);
            // Each shape item on the term menu ends in UpdateGraphPointDataByMenu with its own
            // fixed index; the order of items in the designer's menu does not affect those
            // indices.
            this.defaultToolStripMenuItem.Click += new EventHandler(defaultToolStripMenuItem_Click);
            this.arcToolStripMenuItem.Click += new EventHandler(arcToolStripMenuItem_Click);
            this.lineToolStripMenuItem.Click += new EventHandler(lineToolStripMenuItem_Click);
            this.expToolStripMenuItem.Click += new EventHandler(expToolStripMenuItem_Click);
            this.logToolStripMenuItem.Click += new EventHandler(logToolStripMenuItem_Click);
            this.sinToolStripMenuItem.Click += new EventHandler(sinToolStripMenuItem_Click);
            this.cosToolStripMenuItem.Click += new EventHandler(cosToolStripMenuItem_Click);
            this.sshToolStripMenuItem.Click += new EventHandler(sshToolStripMenuItem_Click);
            this.addTermToolStripMenuItem.Click += new EventHandler(addTermToolStripMenuItem_Click);
            this.insLineStripMenuItem.Click += new EventHandler(insLineStripMenuItem_Click);
            this.delLineStripMenuItem.Click += new EventHandler(delLineStripMenuItem_Click);

            // ボタンにイベント登録
            this.buttonDigitalValue.Click += new EventHandler(buttonDigitalValue_Click);
            this.buttonInitGraph.Click += new EventHandler(buttonInitGraph_Click);
            this.button100Percent.Click += new EventHandler(button100Percent_Click);
            this.buttonWriteCard.Click += new EventHandler(buttonWriteCard_Click);
            this.buttonReadCard.Click += new EventHandler(buttonReadCard_Click);
            this.buttonWriteCsvFile.Click += new EventHandler(buttonWriteCsvFile_Click);
            this.buttonReadCsvFile.Click += new EventHandler(buttonReadCsvFile_Click);

            // コンボボックスにイベント登録
            this.comboHoriz.SelectedIndexChanged += new EventHandler(comboHorizVert_SelectedIndexChanged);
            // Both combos share one handler that always sends the pair of current factors, so a
            // change on one axis re-sends the other unchanged.
            this.comboVert.SelectedIndexChanged += new EventHandler(comboHorizVert_SelectedIndexChanged);

            // ダイアログボタン設定
            this.buttonOk.DialogResult = DialogResult.OK;
            // DialogResult on the buttons closes the modal form with that result, and CancelButton
            // maps Esc to Cancel; in every case MakeWaveformPtDlg_FormClosing can still veto the
            // close.
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.buttonCancel;
            this.FormClosing += new FormClosingEventHandler(this.MakeWaveformPtDlg_FormClosing);

            // グリッドにフォーカスセット
            this.m_moveCellWhenEnter = false;
            // Both edit flags start cleared so that the first Return or BeforeEdit in the detail
            // grid takes the normal path.
            this.m_cancelEdit = false;
            // The cursor starts at row 1, column 2, skipping column 1 of row 1, which
            // SetGridStyleAndData and DispDetailGrid keep in the grey CenterCenter style.
            this.gridWaveDetail.Row = 1;
            this.gridWaveDetail.Col = 2;

            // ツールチップ初期化
            m_toolTipWdnOpen = new ToolTip(components);
            // Each tooltip is registered with the designer's components container, so
            // Dispose(bool) would also release it; ReleaseResource disposes them explicitly as
            // well.
            m_toolTipWdnOpen.SetToolTip(this.buttonReadCard, m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_TOOLTIP_OPEN));
            m_toolTipWdnSave = new ToolTip(components);
            m_toolTipWdnSave.SetToolTip(this.buttonWriteCard, m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_TOOLTIP_SAVE));
            m_toolTipCsvOpen = new ToolTip(components);
            m_toolTipCsvOpen.SetToolTip(this.buttonReadCsvFile, m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_TOOLTIP_CSVOPEN));
            m_toolTipCsvSave = new ToolTip(components);
            m_toolTipCsvSave.SetToolTip(this.buttonWriteCsvFile, m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_TOOLTIP_CSVSAVE));
        }

        /// <summary>リソース破棄</summary>
        public void ReleaseResource()
        {
            // Each field is checked for null and then set to null, so a second call does nothing.
            // Afterwards m_dialogControl is null, so no handler or public method that forwards to
            // it may run again.
            if (m_toolTipCsvSave != null)
            {
                m_toolTipCsvSave.Dispose();
            }
            m_toolTipCsvSave = null;
            if (m_toolTipCsvOpen != null)
            {
                m_toolTipCsvOpen.Dispose();
            }
            m_toolTipCsvOpen = null;
            if (m_toolTipWdnSave != null)
            {
                m_toolTipWdnSave.Dispose();
            }
            m_toolTipWdnSave = null;
            if (m_toolTipWdnOpen != null)
            {
                m_toolTipWdnOpen.Dispose();
            }
            m_toolTipWdnOpen = null;

            // The controller gets its own ReleaseResource call before the reference is dropped.
            if (m_dialogControl != null)
            {
                m_dialogControl.ReleaseResource();
                m_dialogControl = null;
            }
        }
        /// <summary>
        /// グラフ詳細一覧表示
        /// </summary>
        public void DispDetailGrid()
        {
            // Receives the style name chosen by WaveDetailGetCellColor for each cell; it is reused
            // across cells and passed by ref, so it always holds the last name the controller set.
            string colorKind = "";  // セル色区別

            // Row 0 is the fixed header, so data rows run from 1 to Rows.Count - 1, which is 200
            // with the 201 rows set in SetGridStyleAndData. After the loop AllowEditing follows
            // m_gridEnable, so a disabled grid is both grey and read-only.
            for (int rowIdx = 1; rowIdx < this.gridWaveDetail.Rows.Count; rowIdx++)
            {
                // Columns 1 to 7 are the data columns; column 0 holds the row numbers written once
                // in SetGridStyleAndData and is not refreshed here.
                for (int colIdx = 1; colIdx < 8; colIdx++)  // 0以外
                {
                    this.gridWaveDetail[rowIdx, colIdx] = m_dialogControl.WaveDetailGetValue(rowIdx, colIdx);
                    m_dialogControl.WaveDetailGetCellColor(rowIdx, colIdx, ref colorKind);

                    CellRange cellRng = this.gridWaveDetail.GetCellRange(rowIdx, colIdx);

                    // Row 1, column 1 keeps the grey CenterCenter style even when the grid is
                    // enabled, matching the cell SetGridStyleAndData marked the same way; every
                    // other cell takes the controller's style or, when disabled,
                    // CELL_DISABLE_COLOR.
                    if (rowIdx == 1 && colIdx == 1)
                    {
                        // 移動量「終点」文字列　セルの場合は色の変更なし
                        cellRng.Style = this.gridWaveDetail.Styles["CenterCenter"];
                    }
                    else if (m_gridEnable)
                    {
                        // 表示制御ONの場合は、セル設定色を反映した背景色に設定
                        cellRng.Style = this.gridWaveDetail.Styles[colorKind];
                    }
                    else
                    {
                        // 表示制御OFFの場合は、非活性セル色（グレー）に設定
                        cellRng.Style = this.gridWaveDetail.Styles["CELL_DISABLE_COLOR"];
                    }
                }
            }
            // 編集を制御する
            this.gridWaveDetail.AllowEditing = m_gridEnable;
        }

        /// <summary>
        /// 座標毎の圧縮グラフ表示データ設定
        /// </summary>
        ///**************************************************************
        /// @param[in]  waveInfEx          波形生成情報バッファのアドレス
        /// @param[in]  graphArea          グラフ表示範囲
        /// @param[out] compressGraphAry   圧縮グラフ表示データ格納先
        ///**************************************************************
        public void GetCompressedGraphPointData(MakeWaveformCommon.WaveInfEx waveInfEx, System.Drawing.Rectangle graphArea, ref List<System.Drawing.Point> compressedGraphPointAry)
        {
            // Maps each stored graph point to pixel coordinates inside graphArea, scaling the span
            // from ptOrigin to ptMaxXY of wfGraphPointRange onto the area's width and height and
            // flipping Y so larger values sit higher on screen.
            MakeWaveformCommon.WavePoint wavePt = new MakeWaveformCommon.WavePoint();
            // The output list is cleared first, so it ends with exactly one point per entry of
            // wavePointAry, in the same order; an empty array gives an empty list.
            compressedGraphPointAry.Clear();

            System.Drawing.Point ptSrc = new System.Drawing.Point();

            // 圧縮グラフ座標群作成
            for (int dataIdx = 0; dataIdx < waveInfEx.graphPoint.wavePointAry.Count; dataIdx++)
            {
                wavePt = waveInfEx.graphPoint.wavePointAry[dataIdx];

                // Points are shifted so the range origin becomes 0 before scaling.
                wavePt.xPos = wavePt.xPos - waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos;
                wavePt.yPos = wavePt.yPos - waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos;

                // Width and height of the value range; a zero span on an axis puts every point at
                // 0 on that axis instead of dividing by zero.
                int graf_width = waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos - waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos;
                int graf_height = waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos - waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos;

                //X座標
                if (graf_width != 0)
                {
                    // Integer arithmetic multiplies before dividing and truncates toward zero.
                    // Example: origin (0,0), ptMaxXY (1000,200), area 860x250, point (250,50): X =
                    // 250*860/1000 = 215, Y = 50*250/200 = 62 (62.5 truncated), then flipped to
                    // 250 - 62 = 188.
                    ptSrc.X = wavePt.xPos * graphArea.Width / graf_width;
                }
                else
                {
                    ptSrc.X = 0;
                }

                // Y座標
                if (graf_height != 0)
                {
                    ptSrc.Y = wavePt.yPos * graphArea.Height / graf_height;
                }
                else
                {
                    ptSrc.Y = 0;
                }
                // The flip places a point at ptMaxXY.yPos on 0, the top edge, and a zero-height
                // range or a point at the origin on graphArea.Height, the bottom edge.
                ptSrc.Y = graphArea.Height - ptSrc.Y;

                // System.Drawing.Point is a struct, so Add stores a copy and reusing ptSrc on the
                // next pass leaves earlier entries unchanged.
                compressedGraphPointAry.Add(ptSrc);
            }
        }

        /// <summary>
        /// 波形生成情報バッファ取得
        /// </summary>
        ///**************************************************************
        /// @return         wavinf　　波形生成情報
        ///**************************************************************
        public Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.MakeWaveformCommon.WaveInfEx GetWaveData()
        {
            // Exposes the controller's wave data; it needs m_dialogControl, so it must be called
            // before ReleaseResource.
            return m_dialogControl.GetWaveData();
        }
        
        /// <summary>
        /// グラフエリアの座標値を更新
        /// </summary>
        ///**************************************************************
        /// @param[in]      xyValue　更新文字列
        ///**************************************************************
        public void UpdateXyValue(string xyValue)
        {
            this.labelCoordinates.Text = xyValue;
            // Refresh repaints the label immediately instead of only invalidating it.
            this.labelCoordinates.Refresh();
        }

        /// <summary>
        /// グラフ詳細一覧の行・列を指定
        /// </summary>
        ///**************************************************************
        /// @param[in] rowNo      設定する行
        /// @param[in] colNo      設定する列
        ///**************************************************************
        public void WaveDetailSetCurrentCell(int rowNo, int colNo)
        {
            // Lets the controller move the detail grid's cursor; this goes through the grid's
            // normal row and column change handling, so AfterRowColChange can run just as for a
            // user move.
            gridWaveDetail.Row = rowNo;
            gridWaveDetail.Col = colNo;
        }

        /// <summary>
        /// グラフ詳細一覧のスクロールバー位置を指定
        /// </summary>
        ///**************************************************************
        /// @param[in] rowNo      設定する行
        ///**************************************************************
        public void WaveDetailSetTopRow(int rowNo)
        {
            // Only scrolls the grid so that rowNo is the top visible row; the current cell stays
            // where it is.
            gridWaveDetail.TopRow = rowNo;
        }
        
        #region **** 画面内でのイベント処理 ****

        /// <summary>
        /// ウィンドウ終了前イベント
        /// </summary>
        private void MakeWaveformPtDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The active control is saved before focus moves to the Cancel button, so that an open
            // grid cell editor is left before CanClose or CanCancel looks at the data.
            Control ctrl = this.ActiveControl;
            this.buttonCancel.Focus();
            // When the saved control is a grid's cell editor, its parent is the C1FlexGrid, and
            // focus goes back to the grid rather than to the editor; any other control gets focus
            // back directly.
            if (ctrl.Parent is C1.Win.C1FlexGrid.C1FlexGrid)
            {
                this.ActiveControl = ctrl.Parent;
            }
            else
            {
                this.ActiveControl = ctrl;
            }

            // isClose stays false for any result other than OK or Cancel, so such a close is
            // refused. On a modal form, the title bar's close box arrives here as Cancel.
            bool isClose = false;
            if (DialogResult.OK == this.DialogResult)
            {
                // ダイアログ制御クラスの終了判定を呼出(OKボタン)
                isClose = m_dialogControl.CanClose(m_gridEnable);
            }
            else if (DialogResult.Cancel == this.DialogResult)
            {
                // ダイアログ制御クラスの終了判定を呼出(CANCELボタン)
                isClose = m_dialogControl.CanCancel();
            }

            // Vetoing also resets DialogResult to None so the form holds no pending result while
            // it stays open.
            if (!isClose)
            {
                this.DialogResult = DialogResult.None;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 拡大率コンボボックス選択変更処理
        /// </summary>
        private void comboHorizVert_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo indices 0 to 9 become factors 1 to 10, matching the ten entries loaded in
            // SetResourceString; for example, index 2 in the horizontal box sends 3.
            m_dialogControl.SetMagnify(comboHoriz.SelectedIndex + 1, comboVert.SelectedIndex + 1);
        }

        /// <summary>
        /// 波形パターン情報一覧　キー押下一時イベント処理
        /// </summary>
        private void gridWavePatternInfo_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Editor が Textbox 以外の場合は制御しない
            if (!(this.gridWavePatternInfo.Editor is TextBox))
            {
                // Only text editors are filtered; rows edited another way, such as the combo list
                // of row 2, pass keys through unchecked. For text, the controller decides per row
                // whether the character is refused, and Handled = true drops it before it reaches
                // the editor.
                return;
            }

            //制御文字列混入チェック
            e.Handled = m_dialogControl.WavePatternCheckInvalidChar(e.Row, e.KeyChar);
        }

        /// <summary>
        /// 波形パターン情報一覧　マウスがセルに重なった時の処理
        /// </summary>
        private void gridWavePatternInfo_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // Only column 1 of rows 1 and 4 gets a tooltip showing the cell's full text; every
            // other cell clears it so a tooltip from an earlier cell does not linger.
            if ((1 == e.Row && 1 == e.Col)
                 || (4 == e.Row && 1 == e.Col))
            {
                string toolTipStr = "";

                // セル取得値がnullでなければツールチップへの表示文字列とする
                // ※ToolTipControlが勝手に改行して表示するので考慮しない。
                if (null != gridWavePatternInfo[e.Row, e.Col])
                {
                    // A null cell leaves the tooltip text empty, so nothing is shown.
                    toolTipStr = gridWavePatternInfo[e.Row, e.Col].ToString();
                }
                this.toolTip.SetToolTip(this.gridWavePatternInfo, toolTipStr);
            }
            else
            {
                this.toolTip.SetToolTip(this.gridWavePatternInfo, "");
            }
        }

        /// <summary>
        /// 波形パターン情報一覧　マウスがセルから離れた時の処理
        /// </summary>
        private void gridWavePatternInfo_MouseLeaveCell(object sender, RowColEventArgs e)
        {
                // Leaving any cell clears the tooltip; entering a qualifying cell sets it again.
                this.toolTip.SetToolTip(this.gridWavePatternInfo, "");
        }

        /// <summary>
        /// グラフ詳細一覧　マウスクリックでのイベント処理
        /// </summary>
        private void gridWaveDetail_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                // e.X and e.Y are relative to the grid, which is passed as the control the menu is
                // shown on.
                m_dialogControl.ShowContextMenuOnGrid((Control)sender, e.X, e.Y);
            }
        }

        /// <summary>
        /// 「開く[wdn]」ボタン押下時の処理
        /// </summary>
        private void buttonReadCard_Click(object sender, EventArgs e)
        {
            // When OpenWavePattern returns false, the form is left as it was and nothing is
            // redrawn.
            if (m_dialogControl.OpenWavePattern())
            {
                // Loaded data may or may not be stroke data, so the mode is read again and
                // SetGraphDetailListEnable sets m_gridEnable before either grid is redrawn.
                bool isStrokeType = m_dialogControl.IsStrokeData();

                // グリッドの割り当た波形形状値に合わせて詳細一覧の挿入・変更・削除ボタン描画を制御
                SetGraphDetailListEnable(isStrokeType);

                // パターン情報一覧のデータ挿入
                DispPatternGrid();

                // 波形生成ダイアログのワーク情報のデータ再設定
                m_dialogControl.ReloadGraphInfoArea();

                // グラフ詳細一覧のデータ挿入
                DispDetailGrid();
            }
        }

        /// <summary>
        /// 「保存[wdn]」ボタン押下時の処理
        /// </summary>
        private void buttonWriteCard_Click(object sender, EventArgs e)
        {
            // No grid or graph is redrawn after the save.
            m_dialogControl.SaveWavePattern();
        }

        /// <summary>
        /// 「開く[.csv]」ボタン押下時の処理
        /// </summary>
        private void buttonReadCsvFile_Click(object sender, EventArgs e)
        {
            // Same refresh sequence as the wdn open path, triggered by a successful CSV load.
            if (m_dialogControl.OpenCsvFile())
            {
                bool isStrokeType = m_dialogControl.IsStrokeData();

                // グリッドの割り当た波形形状値に合わせて詳細一覧の挿入・変更・削除ボタン描画を制御
                SetGraphDetailListEnable(isStrokeType);

                // パターン情報一覧のデータ挿入
                DispPatternGrid();

                // 波形生成ダイアログのワーク情報のデータ再設定
                m_dialogControl.ReloadGraphInfoArea();

                // グラフ詳細一覧のデータ挿入
                DispDetailGrid();
            }
        }

        /// <summary>
        /// 「保存[.csv]」ボタン押下時の処理
        /// </summary>
        private void buttonWriteCsvFile_Click(object sender, EventArgs e)
        {
            m_dialogControl.SaveCsvFile();
        }

        /// <summary>
        /// 「等倍に戻す」ボタン押下時の処理
        /// </summary>
        private void button100Percent_Click(object sender, EventArgs e)
        {
            // Each assignment raises SelectedIndexChanged only if the index really changes, so
            // SetMagnify runs zero, one or two times; the first call may still carry the old
            // vertical factor, and the last one sends (1,1).
            comboHoriz.SelectedIndex = 0;
            comboVert.SelectedIndex = 0;
        }

        /// <summary>
        /// 「グラフ初期化」ボタン押下時の処理
        /// </summary>
        private void buttonInitGraph_Click(object sender, EventArgs e)
        {
            // A successful InitGraph always switches the detail grid to editable, whatever mode
            // the data had before, then resets magnification and redraws; the combo resets can
            // call SetMagnify before ReloadGraphInfoArea runs.
            if (m_dialogControl.InitGraph())
            {
                // 編集可能設定
                SetGraphDetailListEnable(true);

                // 等倍に戻す
                this.comboHoriz.SelectedIndex = 0;
                this.comboVert.SelectedIndex = 0;

                // グラフエリア情報初期化
                m_dialogControl.ReloadGraphInfoArea();

                // パターン情報一覧のデータ挿入
                DispPatternGrid();

                // グラフ詳細一覧のデータ挿入
                DispDetailGrid();
            }
        }

        /// <summary>
        /// グラフ詳細一覧　AfterRowColChangeイベント処理
        /// </summary>
        private void gridWaveDetail_AfterRowColChange(object sender, RangeEventArgs e)
        {
            // Any cell move, even within the same row, disarms the Enter-move, so a Return pressed
            // after moving elsewhere is not taken as confirming the earlier combo edit.
            this.m_moveCellWhenEnter = false;

            // 行の変更が無ければ、処理しない
            if (e.OldRange.r1 == e.NewRange.r1)
            {
                // Column-only moves stop here; only a new top row r1 is passed to SetHighlight.
                return;
            }

            m_dialogControl.SetHighlight(e.NewRange.r1);
        }

        /// <summary>
        /// 波形パターン情報一覧　キー押下中のイベント処理
        /// </summary>
        private void gridWavePatternInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Delete and Tab are handled; every other key keeps the grid's default behaviour.
            if (Keys.Delete != e.KeyCode && Keys.Tab != e.KeyCode)
            {
                return;
            }

            //-------　キー押下時のイベントを処理
            //タブキーでのカレントセル移動
            if (Keys.Tab == e.KeyCode)
            {
                // Handled suppresses the grid's own Tab handling, and the form's ProcessTabKey
                // moves focus to the next control in tab order, or the previous one with Shift,
                // instead of to the next cell.
                e.Handled = true;

                // The bit test checks only the Shift flag within Modifiers, so a combination such
                // as Ctrl+Shift+Tab also counts as backward.
                if ((int)Keys.Shift == ((int)e.Modifiers & (int)Keys.Shift))
                {
                    this.ProcessTabKey(false);
                }
                else
                {
                    this.ProcessTabKey(true);
                }
            }

            //デリートキー押下
            if (Keys.Delete == e.KeyCode)
            {
                CellRange cr = gridWavePatternInfo.Selection;

                // DeleteKeyOnPattern receives the selected row span r1 to r2; only when it returns
                // true are the pattern grid, the graph area and the detail grid refreshed, in that
                // order.
                if (m_dialogControl.DeleteKeyOnPattern(cr.r1,cr.r2))
                {
                    // パターン情報一覧のデータ挿入
                    DispPatternGrid();

                    // 波形生成ダイアログのワーク情報のデータ再設定
                    m_dialogControl.ReloadGraphInfoArea();

                    // グラフ詳細一覧のデータ挿入
                    DispDetailGrid();
                }
            }
        }

        /// <summary>
        /// グラフ詳細一覧　キー押下中のイベント処理
        /// </summary>
        private void gridWaveDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Unlike the pattern grid, the detail grid also handles Return.
            if (Keys.Delete != e.KeyCode && Keys.Tab != e.KeyCode && Keys.Return != e.KeyCode)
            {
                return;
            }

            //---　エンターキー押下でのカーソル移動処理 初期設定
            if (Keys.Return == e.KeyCode && m_moveCellWhenEnter)
            {
                //---　セル値変更時の処理
                // 開始/終了方法値がセルで有り、エンターキーで変更確定した場合 → 再度AfterEditまで
                // を処理させる為に、カーソルを移動させる。
                if (4 == gridWaveDetail.Col || 5 == gridWaveDetail.Col
                     || 7 == gridWaveDetail.Col)
                {
                    // Return after a changed combo cell in column 4, 5 or 7: m_cancelEdit makes
                    // the next BeforeEdit cancel, the armed flag is consumed, and the cursor jumps
                    // to the next editable cell so the same Return does not open the combo again.
                    // For columns 2, 3 and 6 the move is made from AfterEdit instead.
                    this.m_cancelEdit = true;
                    this.m_moveCellWhenEnter = false;
                    e.Handled = true;
                    MoveNextEditableCell();
                }
            }

            //-------　キー押下時のイベントを処理
            //タブキーでのカレントセル移動
            if (Keys.Tab == e.KeyCode)
            {
                // Tab handling matches the pattern grid: focus leaves the grid for the next or
                // previous control.
                e.Handled = true;

                if ((int)Keys.Shift == ((int)e.Modifiers & (int)Keys.Shift)) 
                {
                     this.ProcessTabKey(false);
                }
                else
                {
                    this.ProcessTabKey(true);
                }
            }

            //デリートキー押下
            if (Keys.Delete == e.KeyCode)
            {
                // DeleteKey gets the whole rectangular selection; refreshes follow only when it
                // returns true, and the pattern grid is not redrawn on this path.
                CellRange cr = gridWaveDetail.Selection;

                if (m_dialogControl.DeleteKey(cr.r1, cr.c1, cr.r2, cr.c2))
                {
                    // 波形生成ダイアログのワーク情報のデータ再設定
                    m_dialogControl.ReloadGraphInfoArea();

                    // グラフ詳細一覧のデータ挿入
                    DispDetailGrid();
                }
            }
        }

        /// <summary>
        /// 条件なしメニュー　（タームを削除）選択時のイベント処理
        /// </summary>
        private void delTermToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The result of term deletion is not checked; the graph area and detail grid are
            // refreshed afterwards in every case.
            m_dialogControl.DeleteTermNoParam();

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();
        }

        /// <summary>
        /// 条件なしメニュー　（デフォルト値に戻す）選択時のイベント処理
        /// </summary>
        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The term-menu handlers differ only in the index passed here: 0 default, 1 arc, 2
            // line, 3 exp, 4 log, 5 sin item, 6 cos item, 7 ssh item. Each then reloads the graph
            // area and redraws the detail grid, but not the pattern grid.
            m_dialogControl.UpdateGraphPointDataByMenu(0);

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();
        }

        /// <summary>
        /// 条件なしメニュー　（アーク）選択時のイベント処理
        /// </summary>
        private void arcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(1);

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();
        }

        /// <summary>
        /// 条件なしメニュー　（滑らかライン）選択時のイベント処理
        /// </summary>
        private void lineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(2);

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();
        }

        /// <summary>
        /// 条件なしメニュー　（指数増減）選択時のイベント処理
        /// </summary>
        private void expToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(3);

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();
        }

        /// <summary>
        /// 条件なしメニュー　（対数増減）選択時のイベント処理
        /// </summary>
        private void logToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(4);

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();
        }

        /// <summary>
        /// 条件なしメニュー　（累乗増減）選択時のイベント処理
        /// </summary>
        private void sinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(5);

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();
        }

        /// <summary>
        /// 条件なしメニュー　（コシヌソイド増減）選択時のイベント処理
        /// </summary>
        private void cosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(6);

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();
        }
        /// <summary>
        /// 条件なしメニュー　（サイン波）選択時のイベント処理
        /// </summary>
        private void sshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(7);

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();
        }

        /// <summary>
        /// メニュー（行を挿入）選択時のイベント処理
        /// </summary>
        private void insLineStripMenuItem_Click(object sender, EventArgs e)
        {
            // Insertion uses the current row gridWaveDetail.Row, not the selection span that line
            // deletion uses.
            m_dialogControl.InsertLine(gridWaveDetail.Row);

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();
        }

        /// <summary>
        /// メニュー（行を削除）選択時のイベント処理
        /// </summary>
        private void delLineStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the selected row span r1 to r2 to the controller; as with insertion, the
            // graph area and detail grid are refreshed without checking a result.
            CellRange cr = gridWaveDetail.Selection;

            m_dialogControl.DeleteLine(cr.r1, cr.r2);

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();
        }

        /// <summary>
        /// 条件なしメニュー　（タームを挿入）選択時のイベント処理
        /// </summary>
        private void addTermToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.AddTermNoParam();

            // 波形生成ダイアログのワーク情報のデータ再設定
            m_dialogControl.ReloadGraphInfoArea();

            // グラフ詳細一覧のデータ挿入
            DispDetailGrid();
        }

        /// <summary>
        /// 波形パターン情報　編集完了後のイベント処理
        /// </summary>
        private void gridWavePatternInfo_AfterEdit(object sender, RowColEventArgs e)
        {
            // The cell value is cast to string and trimmed before the controller sees it, so
            // leading and trailing spaces are not passed on.
            string setValue = (string)this.gridWavePatternInfo[e.Row, e.Col];
            setValue = setValue.Trim();

            // 波形生成ダイアログのワーク情報のデータ設定
            m_dialogControl.WavePatternSetValue(e.Row, setValue);

            // パターン情報一覧のデータ挿入
            DispPatternGrid();

            // Every pattern edit redraws the pattern grid, but only rows 2 and 3 (the value range
            // and effective value headers) also redraw the detail grid and reload the graph area.
            if (2 == e.Row || 3 == e.Row)
            {
                // グラフ詳細一覧のデータ挿入
                DispDetailGrid();

                // 波形生成ダイアログのワーク情報のデータ再設定
                m_dialogControl.ReloadGraphInfoArea();
            }
        }

        /// <summary>
        /// 波形パターン情報　変更確定処理
        /// </summary>
        private void gridWaveDetail_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Records the key pressed inside the editor; Return here later tells AfterEdit that
            // the edit was confirmed with Enter.
            this.m_keyCodeWhileEdit = e.KeyCode;
            this.m_modCodeWhileEdit = e.Modifiers;
        }

        /// <summary>
        /// グラフ詳細一覧　ロスト時の処理
        /// </summary>
        private void gridWaveDetail_LostFocus(object sender, EventArgs e)
        {
            // Leaving the grid drops both flags, so a Return or edit after coming back starts from
            // a clean state.
            m_moveCellWhenEnter = false;
            m_cancelEdit = false;
        }

        /// <summary>
        /// グラフ詳細一覧　編集完了後のイベント処理
        /// </summary>
        private void gridWaveDetail_AfterEdit(object sender, RowColEventArgs e)
        {
            // 波形生成ダイアログのワーク情報にデータが存在しない場合
            if (!m_dialogControl.WaveDetailDataExist(e.Row))
            {
                // 編集を許可しない
                e.Cancel = true;
                // For a row without underlying data the edit is cancelled and the method returns
                // before anything is written; BeforeEdit already cancels edits on such rows.
                return;
            }

            string setValue = (string)this.gridWaveDetail[e.Row, e.Col];

            // The controller's value before the write is kept to compare with the value after it,
            // for the combo columns below.
            string orgValue = m_dialogControl.WaveDetailGetValue(e.Row, e.Col);

            // 波形生成ダイアログのワーク情報にデータを設定
            setValue = setValue.Trim();
            // WaveDetailSetValue returns fgUPlist, which alone decides whether the graph area
            // reloads and whether the cursor logic below runs; the grid redraw that follows
            // happens in every case.
            bool fgUPlist = m_dialogControl.WaveDetailSetValue(e.Row, e.Col, setValue);
            
            // グラフ詳細一覧再描画
            // ガード条件が変更したときのため、行を限定しない。
            DispDetailGrid();

            //　グラフ
            if (fgUPlist)
            {
                //　グラフエリア詳細一覧のデータ挿入
                m_dialogControl.ReloadGraphInfoArea();

                // Text columns 2, 3 and 6 move on straight away when the edit was confirmed with
                // Return, after the controller has stored the value and the grid was redrawn.
                if (2 == e.Col || 3 == e.Col || 6 == e.Col)
                {
                    //　エンターキーで値変更確定した場合は、次のセルに移動させる
                    if (Keys.Return == m_keyCodeWhileEdit)
                    {
                        MoveNextEditableCell();
                    }
                }
                // Combo columns 4, 5 and 7 do not move here; if the value really changed,
                // m_moveCellWhenEnter is armed so the following Return in gridWaveDetail_KeyDown
                // moves on. Choosing the same value leaves it unarmed.
                if (4 == e.Col || 5 == e.Col
                     || 7 == e.Col)
                {
                    // 変更前と変更後の値を確認
                    string chgValue = m_dialogControl.WaveDetailGetValue(e.Row, e.Col);

                    if (orgValue != chgValue)
                    {
                        // 値が変更された場合は、変更を確定した時点でセルを編集不可に戻す。
                        // ※再度のボタン押下を抑止し、誤編集を防ぐため。
                        this.m_moveCellWhenEnter = true;
                        this.m_cancelEdit = false;
                    }

                }
            }
        }

        /// <summary>
        /// 次の編集可能なセルに移動する
        /// </summary>
        private void MoveNextEditableCell()
        {
            // Searches first to the right of the current cell in the same row, then row by row
            // from column 1, taking the first cell WaveDetailCanEdit allows. Example: at row 3,
            // column 6, column 7 is tried, then row 4 from column 1 on. If nothing is found down
            // to the last row, the cursor stays where it is.
            for (int col = this.gridWaveDetail.Col + 1; col < this.gridWaveDetail.Cols.Count; col++)
            {
                if (m_dialogControl.WaveDetailCanEdit(this.gridWaveDetail.Row, col))
                {
                    this.gridWaveDetail.Col = col;
                    return;
                }
            }
            
            for (int row = this.gridWaveDetail.Row + 1; row < this.gridWaveDetail.Rows.Count; row++)
            {
                for (int col =1; col < this.gridWaveDetail.Cols.Count; col++)
                {
                    if (m_dialogControl.WaveDetailCanEdit(row, col))
                    {
                        this.gridWaveDetail.Row = row;
                        this.gridWaveDetail.Col = col;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 波形パターン情報　編集前イベント処理
        /// </summary>
        private void gridWavePatternInfo_BeforeEdit(object sender, RowColEventArgs e)
        {
            // 編集可能かを確認
            if (!m_dialogControl.WavePatternCanEdit(e.Row))
            {
                // 編集を許可しない
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 波形グラフ詳細　編集前イベント処理
        /// </summary>
        private void gridWaveDetail_BeforeEdit(object sender, RowColEventArgs e)
        {
            // 編集をエスケープしようとした場合は編集を中止する
            if (this.m_cancelEdit)
            {
                // m_cancelEdit is one-shot: it cancels this single edit, armed by a Return on a
                // changed combo cell, and is cleared at once.
                e.Cancel = true;
                this.m_cancelEdit = false;
            }
            // 編集可能かを確認
            if (!m_dialogControl.WaveDetailCanEdit(e.Row, e.Col))
            {
                // 編集を許可しない
                e.Cancel = true;
            }
            // 波形生成ダイアログのワーク情報にデータが存在しない場合
            if (!m_dialogControl.WaveDetailDataExist(e.Row))
            {
                // 編集を許可しない
                e.Cancel = true;
            }

            // 入力エリアで使用したキーの初期化
            this.m_keyCodeWhileEdit = Keys.None;
            // The three checks are independent, so any one of them can cancel; the editor keys are
            // reset in every case so a Return from an earlier edit is not read by the next
            // AfterEdit.
            this.m_modCodeWhileEdit = Keys.None;
        }

        /// <summary>
        /// 波形パターン情報　セットアップエディタイベント処理
        /// </summary>
        private void gridWavePatternInfo_SetupEditor(object sender, RowColEventArgs e)
        {
            // Editor が Textbox 以外の場合は制御しない
            if (!(this.gridWavePatternInfo.Editor is TextBox))
            {
                // Non-text editors keep their own limits; a text editor gets the per-row maximum
                // length from the controller each time it is set up.
                return;
            }

            // 最大文字数をセット
            ((TextBox)this.gridWavePatternInfo.Editor).MaxLength
                = m_dialogControl.WavePatternGetMaxLength(e.Row);
        }
        #endregion

        #region **** 内部関数 ****

        /// <summary>
        /// パターン情報と倍率の表示
        /// </summary>
        private void DispPatternGrid()
        {
            // ------- パターン情報表示
            for (int rowIdx = 0; rowIdx < this.gridWavePatternInfo.Rows.Count; rowIdx++)
            {
                // Rows 0 to 4 are all data rows here since Rows.Fixed is 0; only column 1 holds
                // values, and column 0 holds the headers set in SetResourceString.
                this.gridWavePatternInfo[rowIdx, 1] = m_dialogControl.WavePatternGetValue(rowIdx);

                CellRange cellRng = this.gridWavePatternInfo.GetCellRange(rowIdx, 1);

                // A row stays editable when the grid is enabled or when ChInfoItemEnableTable
                // marks that row, so marked rows stay usable in disabled mode; the other rows
                // become read-only and grey.
                if (m_gridEnable || MakeWaveformCommon.ChInfoItemEnableTable[rowIdx])
                {
                    this.gridWavePatternInfo.Rows[rowIdx].AllowEditing = true;

                    if (cellRng.Style != null)
                    {
                        // Clearing the cell style returns the cell to the grid's Normal or
                        // Alternate look set in SetGridStyleAndData.
                        cellRng.Style = null;
                    }
                }
                else
                {
                    this.gridWavePatternInfo.Rows[rowIdx].AllowEditing = false;
                    cellRng.Style = this.gridWavePatternInfo.Styles["CELL_DISABLE_COLOR"];
                }
            }

            String vMin = "";
            String vMid = "";
            String vMax = "";
            // Scale label texts come from the controller on every call, replacing the placeholder
            // texts SetResourceString wrote into these labels.
            m_dialogControl.GetValueScaleV(ref vMin, ref vMid, ref vMax);
            this.labelVscaleMin.Text = vMin;
            this.labelVscaleMid.Text = vMid;
            this.labelVscaleMax.Text = vMax;

            string hMin= "";
            string h1q= "";
            string hMid = "";
            string h3q = "";
            string hMax = "";
            m_dialogControl.GetValueScaleH(ref hMin, ref h1q, ref hMid, ref h3q, ref hMax);
            this.labelHscaleMin.Text = hMin;
            this.labelHscale1q.Text = h1q;
            this.labelHscaleMid.Text = hMid;
            this.labelHscale3q.Text = h3q;
            this.labelHscaleMax.Text = hMax;

        }

        /// <summary>
        /// リソース文字列をコントロールに反映する
        /// </summary>
        private void SetResourceString()
        {
            // ダイアログタイトル
            this.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_TITLE);

            // ダイアログ情報（入出力制限）・ヌル波形に関する警告
            this.labelDialogInfo.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_DLGINFO);

            // 波形パターン情報
            this.groupWavePatternInfo.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GROUP_WAVEPATTERN);
            // Every visible text, including grid headers, combo entries and menu items, is taken
            // from the string table, since the designer leaves all Text properties empty.
            this.labelWavePatternInfo.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_WAVEPATTERN);

            // 表示倍率
            this.groupMagnify.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GROUP_MAGNIFY);
            this.button100Percent.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_100PERCENT);
            this.labelPercentV.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_PERCENT);
            this.labelVertMagnify.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_MAGNIFY_V);
            this.labelPercentH.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_PERCENT);
            this.labelHorizMagnify.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_MAGNIFY_H);

            // デジタル値
            this.groupDigitalValue.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GROUP_DIGITALVALUE);
            this.buttonDigitalValue.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_DIGITALVALUE);

            // グラフ
            this.groupWaveGraph.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GROUP_GRAPH);
            this.buttonInitGraph.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_INITGRAPH);
            this.labelDigitalValue.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_DIGITALVALUE);
            this.labelGraphGuide.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_GRAPH_GUIDE);
            this.labelDataCount.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_DATACOUNT);
            this.groupWaveDetail.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GROUP_WAVEDETAIL);
            this.labelWaveDetailInfo.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_WAVEDETAIL);

            // ダイアログボタン
            this.buttonOk.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_OK);
            this.buttonCancel.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_CANCEL);
            this.buttonWriteCard.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_SAVE);
            this.buttonReadCard.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_OPEN);
            this.buttonWriteCsvFile.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_CSVSAVE);
            this.buttonReadCsvFile.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_BUTTON_CSVOPEN);

            // カーソル座標
            this.labelCoordinates.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_COORDINATES);
            // These scale placeholders are replaced by DispPatternGrid, which the constructor
            // calls after this method.
            this.labelVscaleMin.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_VSCALE_MIN);
            this.labelVscaleMid.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_VSCALE_MID);
            this.labelVscaleMax.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_VSCALE_MAX);
            this.labelHscaleMin.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_HSCALE_MIN);
            this.labelHscale1q.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_HSCALE_1Q);
            this.labelHscaleMid.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_HSCALE_MID);
            this.labelHscale3q.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_HSCALE_3Q);
            this.labelHscaleMax.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_LABEL_HSCALE_MAX);

            // 波形パターングリッドヘッダ部の名称
            this.gridWavePatternInfo[0, 0] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_INFO_HDR_CH);
            // Column 0 of rows 0 to 4 labels the pattern grid; rows 1 and 4 are the ones with
            // hover tooltips, and rows 2 and 3 the ones whose edits also redraw the detail grid.
            this.gridWavePatternInfo[1, 0] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_INFO_HDR_CHNAME);
            this.gridWavePatternInfo[2, 0] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_INFO_HDR_VALUERANGE);
            this.gridWavePatternInfo[3, 0] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_INFO_HDR_EFFECTVALUE);
            this.gridWavePatternInfo[4, 0] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_INFO_HDR_EFFECTMODE);

            // グラフ詳細一覧のヘッダ部の名称
            this.gridWaveDetail[0, 0] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GPINFO_HDR_NUM);
            // Row 0 names detail columns 0 to 7; the column numbers tested in the edit and key
            // handlers refer to these headers, such as 4, 5 and 7 for the start style, end style
            // and phase combos.
            this.gridWaveDetail[0, 1] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GPINFO_HDR_XPOINT);
            this.gridWaveDetail[0, 2] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GPINFO_HDR_YPOINT);
            this.gridWaveDetail[0, 3] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GPINFO_HDR_PTFORM);
            this.gridWaveDetail[0, 4] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GPINFO_HDR_STSTYLE);
            this.gridWaveDetail[0, 5] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GPINFO_HDR_ENSTYLE);
            this.gridWaveDetail[0, 6] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GPINFO_HDR_COMPSTYLE);
            this.gridWaveDetail[0, 7] = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_GPINFO_HDR_PHASE);


            // 倍率コンボボックス文字列取得
            List<string> strLiset = new List<string>();
            // Ten entries are loaded in order, so list index i matches the factor i + 1 sent by
            // comboHorizVert_SelectedIndexChanged.
            strLiset.Add(m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_COMBO_MAGNIFY_100));
            strLiset.Add(m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_COMBO_MAGNIFY_200));
            strLiset.Add(m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_COMBO_MAGNIFY_300));
            strLiset.Add(m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_COMBO_MAGNIFY_400));
            strLiset.Add(m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_COMBO_MAGNIFY_500));
            strLiset.Add(m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_COMBO_MAGNIFY_600));
            strLiset.Add(m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_COMBO_MAGNIFY_700));
            strLiset.Add(m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_COMBO_MAGNIFY_800));
            strLiset.Add(m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_COMBO_MAGNIFY_900));
            strLiset.Add(m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_COMBO_MAGNIFY_1000));
            // Both combos are cleared before refilling, so calling this again does not duplicate
            // entries.
            this.comboHoriz.Items.Clear();
            this.comboVert.Items.Clear();

            for (int rowIdx = 0; rowIdx < strLiset.Count; rowIdx++)
            {
                this.comboHoriz.Items.Add(strLiset[rowIdx]);
                this.comboVert.Items.Add(strLiset[rowIdx]);
            }

            // グラフ詳細一覧のメニュー項目
            this.delTermToolStripMenuItem.Text  = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_MENU_DEL_TERM);
            // Only the item texts are set here; the Click handlers and their
            // UpdateGraphPointDataByMenu indices are bound in the constructor.
            this.defaultToolStripMenuItem.Text  = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_MENU_RETURN_DEFAULT);
            this.arcToolStripMenuItem.Text      = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_MENU_ARC);
            this.lineToolStripMenuItem.Text     = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_MENU_LINE);
            this.expToolStripMenuItem.Text      = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_MENU_EXP);
            this.logToolStripMenuItem.Text      = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_MENU_LOG);
            this.sinToolStripMenuItem.Text      = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_MENU_SIN);
            this.cosToolStripMenuItem.Text      = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_MENU_COS);
            this.sshToolStripMenuItem.Text      = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_MENU_STRHALFSIN);
            this.addTermToolStripMenuItem.Text  = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_MENU_ADD_TERM);
            this.insLineStripMenuItem.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_MENU_INS_LINE);
            this.delLineStripMenuItem.Text = m_stringTable.GetString(GXW3StringID.STRID_GXW3_SYSTEMMAIN_MAKEWAVEFORM_MENU_DEL_LINE);
        }

        /// <summary>
        /// グラフ詳細一覧の設定
        /// </summary>
        private void SetGridStyleAndData()
        {
            // ------- 波形パターンの画面設定
            //グリッドのスクロールバー削除
            this.gridWavePatternInfo.ScrollBars = ScrollBars.None;

            // 列幅を親ウィンドウ幅と揃えて拡張する
            this.gridWavePatternInfo.ExtendLastCol = true;

            // ソートの矢印表示領域
            this.gridWavePatternInfo.ShowSortPosition = ShowSortPositionEnum.None;

            // 列単位でのソート禁止
            this.gridWavePatternInfo.AllowSorting = AllowSortingEnum.None;

            // 編集入力中にEnterキー押下で、編集入力モード継続させる
            this.gridWavePatternInfo.KeyActionEnter = KeyActionEnum.None;

            // 編集入力中にTabキー押下でセル移動
            this.gridWavePatternInfo.KeyActionTab = KeyActionEnum.MoveAcross;

            // ドロップダウンキー無効
            this.gridWavePatternInfo.EditOptions &= ~EditFlags.KeyDown;

            //---- 列情報
            this.gridWavePatternInfo.Cols.Count = 2;
            //ヘッダ以外の表部分のデータ表示エリアに使用する先頭列数。
            this.gridWavePatternInfo.Cols.Fixed = 1;
            //ヘッダ部分の列幅
            this.gridWavePatternInfo.Cols[0].Width = 110;
            //ヘッダ部分の文字列位置を左寄せ
            this.gridWavePatternInfo.Cols[0].TextAlign = TextAlignEnum.LeftCenter;
            //表部の文字列位置を左寄せ
            this.gridWavePatternInfo.Cols[1].TextAlign = TextAlignEnum.LeftCenter;
            //---- 行情報
            this.gridWavePatternInfo.Rows.Count = 5;
            //ヘッダ以外の表部分のデータ表示エリアに使用する先頭行数。
            this.gridWavePatternInfo.Rows.Fixed = 0;
            //行の高さの初期値(単位：ピクセル)
            this.gridWavePatternInfo.Rows.DefaultSize = 16;

            // 有効値範囲　コンボボックス文字列設定
            this.gridWavePatternInfo.Rows[2].ComboList = m_dialogControl.GetDigitalValueRangeComboStr();

            //グリッド色設定
            this.gridWavePatternInfo.Styles.Normal.ForeColor
                = MakeWaveformCommon.CELL_NORMAL_FORECOLOR;
            // Grid setup runs once in the constructor after m_dialogControl.Initialize, because
            // the combo lists for pattern row 2 and detail columns 4, 5 and 7 are fetched from the
            // controller. Normal and Alternate colours come from MakeWaveformCommon.
            this.gridWavePatternInfo.Styles.Normal.BackColor
                = MakeWaveformCommon.CELL_NORMAL_BACKCOLOR;
            this.gridWavePatternInfo.Styles.Alternate.ForeColor
                = MakeWaveformCommon.CELL_ALTERNATE_FORECOLOR;
            this.gridWavePatternInfo.Styles.Alternate.BackColor
                = MakeWaveformCommon.CELL_ALTERNATE_BACKCOLOR;
            // DispPatternGrid and DispDetailGrid look up the named styles added here by name, so
            // renaming one here breaks those lookups.
            this.gridWavePatternInfo.Styles.Add("CELL_NORMAL_COLOR");
            this.gridWavePatternInfo.Styles["CELL_NORMAL_COLOR"].ForeColor
                = MakeWaveformCommon.CELL_NORMAL_FORECOLOR;
            this.gridWavePatternInfo.Styles["CELL_NORMAL_COLOR"].BackColor
                = MakeWaveformCommon.CELL_NORMAL_BACKCOLOR;
            this.gridWavePatternInfo.Styles.Add("CELL_ALTERNATE_COLOR");
            this.gridWavePatternInfo.Styles["CELL_ALTERNATE_COLOR"].ForeColor
                = MakeWaveformCommon.CELL_ALTERNATE_FORECOLOR;
            this.gridWavePatternInfo.Styles["CELL_ALTERNATE_COLOR"].BackColor
                = MakeWaveformCommon.CELL_ALTERNATE_BACKCOLOR;
            // CELL_DISABLE_COLOR uses the mask colours, the look DispPatternGrid gives rows that
            // are not editable.
            this.gridWavePatternInfo.Styles.Add("CELL_DISABLE_COLOR");
            this.gridWavePatternInfo.Styles["CELL_DISABLE_COLOR"].ForeColor
                = MakeWaveformCommon.CELL_MASK_FORECOLOR;
            this.gridWavePatternInfo.Styles["CELL_DISABLE_COLOR"].BackColor
                = MakeWaveformCommon.CELL_MASK_BACKCOLOR;

            // ------- グラフ詳細一覧の画面設定
            // グリッドのスクロールバー設定
            this.gridWaveDetail.ScrollBars = ScrollBars.Both;

            // ソートの矢印表示領域
            this.gridWaveDetail.ShowSortPosition = ShowSortPositionEnum.None;

            // 列単位でのソート禁止
            this.gridWaveDetail.AllowSorting = AllowSortingEnum.None;

            // 編集入力中にEnterキー押下で、編集入力モード継続させる
            this.gridWaveDetail.KeyActionEnter = KeyActionEnum.None;

            // 編集入力中にTabキー押下でセル移動
            this.gridWaveDetail.KeyActionTab = KeyActionEnum.MoveAcross;

            // ドロップダウンキー無効
            this.gridWaveDetail.EditOptions = this.gridWavePatternInfo.EditOptions & ~EditFlags.KeyDown;

            // 列情報
            gridWaveDetail.Cols[4].ComboList = m_dialogControl.GetWavePatternComboStr();
            // Columns 4, 5 and 7 get drop-down lists from the controller; these are the columns
            // handled by the Enter-move logic.
            gridWaveDetail.Cols[5].ComboList = m_dialogControl.GetUpDownComboStr();
            gridWaveDetail.Cols[7].ComboList = m_dialogControl.GetPhaseComboStr();

            // Eight columns: the row-number column 0 plus the seven data columns DispDetailGrid
            // fills.
            this.gridWaveDetail.Cols.Count = 8;
            this.gridWaveDetail.Cols[0].Width = 65;
            this.gridWaveDetail.Cols[1].Width = 100;
            this.gridWaveDetail.Cols[2].Width = 100;
            this.gridWaveDetail.Cols[3].Width = 110;
            this.gridWaveDetail.Cols[4].Width = 110;
            this.gridWaveDetail.Cols[5].Width = 70;
            this.gridWaveDetail.Cols[6].Width = 70;
            this.gridWaveDetail.Cols[7].Width = 70;

            //ヘッダ部分の文字列位置を設定
            this.gridWaveDetail.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;

            //表部の文字列位置を設定
            this.gridWaveDetail.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[1].TextAlign = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[2].TextAlign = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[3].TextAlign = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[4].TextAlign = TextAlignEnum.LeftCenter;
            this.gridWaveDetail.Cols[5].TextAlign = TextAlignEnum.LeftCenter;
            this.gridWaveDetail.Cols[6].TextAlign = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[7].TextAlign = TextAlignEnum.RightCenter;


            // The detail grid shows 200 data rows whatever number of points exist; DispDetailGrid
            // and WaveDetailDataExist decide what each row shows and whether it can be edited.
            this.gridWaveDetail.Rows.Count = 201; // 座標数(200) + ヘッダ行(1)
            this.gridWaveDetail.Rows.Fixed = 1;
            this.gridWaveDetail.Rows.DefaultSize = 16;
            //移動量「終点」セルを灰色設定
            CellStyle cell = this.gridWaveDetail.Styles.Add("CenterCenter");
            cell.TextAlign = TextAlignEnum.CenterCenter;
            cell.ForeColor = MakeWaveformCommon.CELL_MASK_FORECOLOR;
            cell.BackColor = MakeWaveformCommon.CELL_MASK_BACKCOLOR;
            // Cell (1,1) gets the grey CenterCenter style here, and DispDetailGrid reapplies it on
            // every redraw.
            this.gridWaveDetail.SetCellStyle(1, 1, "CenterCenter");
            // ヘッダ部分の文字列を設定
            for (int rowIdx = 1; rowIdx < this.gridWaveDetail.Rows.Count; rowIdx++)
            {
                // Row numbers 1 to 200 are written into column 0 once here and never refreshed.
                this.gridWaveDetail[rowIdx, 0] = rowIdx.ToString();
            }

            //グリッド色設定
            this.gridWaveDetail.Styles.Add("CELL_NORMAL_COLOR");
            this.gridWaveDetail.Styles["CELL_NORMAL_COLOR"].ForeColor
                = MakeWaveformCommon.CELL_NORMAL_FORECOLOR;
            this.gridWaveDetail.Styles["CELL_NORMAL_COLOR"].BackColor
                = MakeWaveformCommon.CELL_NORMAL_BACKCOLOR;
            this.gridWaveDetail.Styles.Add("CELL_ALTERNATE_COLOR");
            this.gridWaveDetail.Styles["CELL_ALTERNATE_COLOR"].ForeColor
                = MakeWaveformCommon.CELL_ALTERNATE_FORECOLOR;
            this.gridWaveDetail.Styles["CELL_ALTERNATE_COLOR"].BackColor
                = MakeWaveformCommon.CELL_ALTERNATE_BACKCOLOR;
            // CELL_MASK_COLOR and CELL_DISABLE_COLOR share the same colours under separate names;
            // DispDetailGrid uses CELL_DISABLE_COLOR for every cell but (1,1) when the grid is
            // disabled.
            this.gridWaveDetail.Styles.Add("CELL_MASK_COLOR");
            this.gridWaveDetail.Styles["CELL_MASK_COLOR"].ForeColor
                = MakeWaveformCommon.CELL_MASK_FORECOLOR;
            this.gridWaveDetail.Styles["CELL_MASK_COLOR"].BackColor
                = MakeWaveformCommon.CELL_MASK_BACKCOLOR;
            this.gridWaveDetail.Styles.Add("CELL_DISABLE_COLOR");
            this.gridWaveDetail.Styles["CELL_DISABLE_COLOR"].ForeColor
                = MakeWaveformCommon.CELL_MASK_FORECOLOR;
            this.gridWaveDetail.Styles["CELL_DISABLE_COLOR"].BackColor
                = MakeWaveformCommon.CELL_MASK_BACKCOLOR;

            // フォーカスハイライトの既定値を保存
            m_highLightDefault = this.gridWaveDetail.HighLight;
        }

        // デジタル値を表示
        private void buttonDigitalValue_Click(object sender, EventArgs e)
        {
            // Handled by the controller alone; the form redraws nothing afterwards.
            m_dialogControl.ShowDigitalValue();
        }

        /// <summary>
        /// グラフ詳細一覧リスト　有効制御メソッド
        /// </summary>
        ///**************************************************************
        /// @param[in]     enable：有効値・無効値
        ///**************************************************************
        private void SetGraphDetailListEnable(bool enable)
        {
            // 有効/無効設定
            this.m_gridEnable = enable;

            // 無効値の場合
            if (!enable)
            {
                // 波形詳細の列値選択の強調表示を抑止
                this.gridWaveDetail.HighLight = HighLightEnum.Never;
                // 表示領域位置を左上に戻す
                this.gridWaveDetail.ScrollPosition = new System.Drawing.Point(0, 0);
            }
            else
            {
                // Re-enabling restores the HighLight captured in SetGridStyleAndData; disabling
                // sets Never and scrolls back to the top-left. m_gridEnable is set first so the
                // next DispPatternGrid and DispDetailGrid pick up the new mode.
                this.gridWaveDetail.HighLight = m_highLightDefault;
            }

            //横・縦のスクロールバー有効/無効設定
            this.gridWaveDetail.Enabled = enable;

            // The controller is told the same mode after the grid itself has been enabled or
            // disabled.
            m_dialogControl.SetGraphEnable(enable);
        }
        #endregion
    }
}
