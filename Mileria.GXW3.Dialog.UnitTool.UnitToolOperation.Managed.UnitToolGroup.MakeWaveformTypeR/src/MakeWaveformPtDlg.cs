/*
 * Runs a modal editor for one waveform that shows a five-row pattern grid, a detail grid of 360
 * step rows, and a graph with scale labels, scroll bars and zoom combo boxes. The form holds
 * almost no data itself: each value is read from and written to the MakeWaveformPtDlgCtrl instance
 * in m_dialogControl. Most edit, menu and button handlers follow the same sequence: pass the
 * change to the controller, then redraw the pattern grid, the graph area and the detail grid from
 * the controller's state. The constructor has to create the controller before the grids are set
 * up, because the combo lists come from it. Enter-key movement in the detail grid depends on flags
 * and the last edit key, which are shared by the KeyDownEdit, AfterEdit, KeyDown, BeforeEdit,
 * AfterRowColChange and LostFocus handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using System.Drawing;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// MAKE WAVEFORMタイプの波型作成ダイアログクラスです。
    /// </summary>
    public partial class MakeWaveformPtDlg : Form
    {
        /// <summary>
        /// MAKE WAVEFORM ダイアログ コンストラクタ
        /// </summary>
        public MakeWaveformPtDlg()
        {
        }

        /// <summary>
        /// MAKE WAVEFORM ダイアログ コンストラクタ
        /// </summary>
        /// <param name="waveInfEx">波型座標情報</param>
        /// <param name="unitCord">ユニットコード</param>
        /// <param name="unitExCord">ユニット拡張コード</param>
        /// <param name="graphBitmap">グラフ描画用ビットマップ</param>
        /// <param name="graphWhenDragStart">ドラッグ開始時のグラフビットマップ</param>
        /// <param name="graphPictBox">グラフ表示用ビットマップ</param>
        public MakeWaveformPtDlg(MakeWaveformCommon.WaveInfEx waveInfEx, int unitCord, int unitExCord, Bitmap graphBitmap, Bitmap graphWhenDragStart, Bitmap graphPictBox)
        {
            // The font name and culture are applied to the form before InitializeComponent builds
            // the child controls. The designer sets no fonts on those controls, so they pick up
            // the form's font.
            StringTable stringTable = StringTable.CreateStringTable(this);
            FontSizeAdjustment.ChangeFontName(this, stringTable.GetFontName());
            // For the Korean and Traditional Chinese cultures, the point size is forced to 8. The
            // name, style, character set and vertical flag of the current font are kept.
            if ("ko-KR" == stringTable.GetCulture() || "zh-TW" == stringTable.GetCulture())
            {
                // The culture is checked with an exact string match, so other cultures keep the
                // size set by ChangeFontName.
                int size = 8;       // フォントサイズ=8
                this.Font = new Font(this.Font.Name, size, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            // Creates the controls with the designer's placeholder texts. SetResourceString
            // replaces those texts further down.
            InitializeComponent();
            IntelliTextRenderCtrl.ChgTextRender(this.Controls); // スプレッドテキストカラー変更

            // ダイアログ コントロール クラス部
            m_dialogControl = new MakeWaveformPtDlgCtrl(waveInfEx, menuClickOnTerm, menuClickNoTerm, menuClickOnGrid, this, unitCord, unitExCord);
            // The controller receives the graph picture box, both scroll bars, both scale panels
            // and the three bitmaps. It was already given the three context menus and this form.
            // Every later call into m_dialogControl relies on this setup.
            m_dialogControl.Initialize(this.pictureWaveGraph, this.horizScrollBar, this.vertScrollBar, this.panelHscale, this.panelVscale, graphBitmap, graphWhenDragStart, graphPictBox);

            // FlexGrid画面設定
            SetGridStyleAndData();

            // 表示文字列設定
            SetResourceString();
            // Both combo boxes start at the first entry, which stands for magnification 1.
            // SetResourceString must run first because it fills the items; SelectedIndex 0 on an
            // empty combo box would throw. The SelectedIndexChanged handlers are not attached yet,
            // so SetMagnify is not called here.
            comboHoriz.SelectedIndex    = 0;
            comboVert.SelectedIndex     = 0;

            // 画面情報設定
            DispPatternGrid();
            // The detail grid is filled before the graph is drawn, so both views show the same
            // controller state when the dialog opens.
            DispDetailGrid();

            // 波型グラフの表示
            m_dialogControl.ReloadGraphInfoArea();

            // 各種ハンドラ登録
            this.gridWavePatternInfo.SetupEditor        += new RowColEventHandler(gridWavePatternInfo_SetupEditor);
            // Grid, menu and button events are attached only after the initial fill and combo
            // selection, so those startup steps do not reach the handlers.
            this.gridWavePatternInfo.BeforeEdit         += new RowColEventHandler(gridWavePatternInfo_BeforeEdit);
            this.gridWavePatternInfo.AfterEdit          += new RowColEventHandler(gridWavePatternInfo_AfterEdit);
            this.gridWavePatternInfo.KeyPressEdit       += new KeyPressEditEventHandler(gridWavePatternInfo_KeyPressEdit);
            this.gridWavePatternInfo.KeyDown            += new KeyEventHandler(gridWavePatternInfo_KeyDown);
            this.gridWavePatternInfo.MouseEnterCell     += new RowColEventHandler(gridWavePatternInfo_MouseEnterCell);
            this.gridWavePatternInfo.MouseLeaveCell     += new RowColEventHandler(gridWavePatternInfo_MouseLeaveCell);
            this.gridWaveDetail.MouseDown               += new MouseEventHandler(gridWaveDetail_MouseDown);
            this.gridWaveDetail.BeforeEdit              += new RowColEventHandler(gridWaveDetail_BeforeEdit);
            this.gridWaveDetail.AfterEdit               += new RowColEventHandler(gridWaveDetail_AfterEdit);
            this.gridWaveDetail.AfterRowColChange       += new RangeEventHandler(gridWaveDetail_AfterRowColChange);
            this.gridWaveDetail.KeyDown                 += new KeyEventHandler(gridWaveDetail_KeyDown);
            this.gridWaveDetail.KeyDownEdit             += new KeyEditEventHandler(gridWaveDetail_KeyDownEdit);
            this.gridWaveDetail.LostFocus               += new EventHandler(gridWaveDetail_LostFocus);
            this.delTermToolStripMenuItem.Click         += new EventHandler(delTermToolStripMenuItem_Click);
            this.defaultToolStripMenuItem.Click         += new EventHandler(defaultToolStripMenuItem_Click);
            this.arcToolStripMenuItem.Click             += new EventHandler(arcToolStripMenuItem_Click);
            this.lineToolStripMenuItem.Click            += new EventHandler(lineToolStripMenuItem_Click);
            this.expToolStripMenuItem.Click             += new EventHandler(expToolStripMenuItem_Click);
            this.logToolStripMenuItem.Click             += new EventHandler(logToolStripMenuItem_Click);
            this.sinToolStripMenuItem.Click             += new EventHandler(sinToolStripMenuItem_Click);
            this.cosToolStripMenuItem.Click             += new EventHandler(cosToolStripMenuItem_Click);
            this.addTermToolStripMenuItem.Click         += new EventHandler(addTermToolStripMenuItem_Click);
            this.insLineStripMenuItem.Click             += new EventHandler(insLineStripMenuItem_Click);
            this.delLineStripMenuItem.Click             += new EventHandler(delLineStripMenuItem_Click);
            this.buttonDigitalValue.Click               += new EventHandler(buttonDigitalValue_Click);
            this.buttonInitGraph.Click                  += new EventHandler(buttonInitGraph_Click);
            this.button100Percent.Click                 += new EventHandler(button100Percent_Click);
            this.buttonWriteCard.Click                  += new EventHandler(buttonWriteCard_Click);
            this.buttonReadCard.Click                   += new EventHandler(buttonReadCard_Click);
            // Both combo boxes share one handler, which always sends the current horizontal and
            // vertical selections together.
            this.comboHoriz.SelectedIndexChanged        += new EventHandler(comboHorizVert_SelectedIndexChanged);
            this.comboVert.SelectedIndexChanged         += new EventHandler(comboHorizVert_SelectedIndexChanged);
            // Giving the buttons a DialogResult makes a click close the dialog with that result.
            // MakeWaveformPtDlg_FormClosing then uses the result to decide whether validation
            // runs.
            this.buttonOk.DialogResult                  = DialogResult.OK;
            this.buttonCancel.DialogResult              = DialogResult.Cancel;
            this.CancelButton                           = this.buttonCancel;                                    // ESCキーで取消
            this.FormClosing                            += new FormClosingEventHandler(MakeWaveformPtDlg_FormClosing);

            // The Enter-key flags start cleared, so the first Enter in the detail grid behaves
            // normally.
            m_moveCellWhenEnter     = false;
            m_cancelEdit            = false;
            // The current cell is placed on the first data row, column 2. AfterRowColChange is
            // already attached, so the highlight moves if the row actually changes.
            this.gridWaveDetail.Row = 1;
            this.gridWaveDetail.Col = 2;
        }

        /// <summary>
        /// 波型詳細情報の内容をグリッド表示します。
        /// </summary>
        public void DispDetailGrid()
        {
            // The controller fills these two colours by reference for each cell before they are
            // applied.
            Color   fcolor = new Color();
            Color   bcolor = new Color();
            // Row 0 is the fixed header and column 0 holds the row numbers written once by
            // SetGridStyleAndData. Only columns 1 to 7 of the data rows are rewritten here. With
            // 361 rows this loop updates 360 × 7 cells.
            for (int r = 1; r < this.gridWaveDetail.Rows.Count; r++)
            {
                for (int c = 1; c < 8; c++)
                {
                    // Each cell's text and colours come from the controller. StyleNew gives every
                    // cell its own style, so colour changes affect one cell only.
                    this.gridWaveDetail[r, c] = m_dialogControl.WaveDetailGetValue(r, c);
                    m_dialogControl.WaveDetailGetCellColor(r, c, ref fcolor, ref bcolor);
                    CellRange   cr      = this.gridWaveDetail.GetCellRange(r, c);
                    cr.StyleNew.ForeColor = fcolor;
                    cr.StyleNew.BackColor = bcolor;
                }
            }
        }

        /// <summary>
        /// 圧縮グラフの座標点情報を取得します。
        /// </summary>
        /// <param name="waveInfEx">波型座標情報</param>
        /// <param name="graphArea">グラフ描画領域</param>
        /// <param name="compressedGraphPointAry">圧縮グラフ座標ポインタ</param>
        public void GetCompressedGraphPointData(MakeWaveformCommon.WaveInfEx waveInfEx, Rectangle graphArea, ref List<Point> compressedGraphPointAry)
        {
            // Converts each wave point into pixel coordinates inside graphArea, scaled between the
            // origin and the maximum point of the pattern's range. Worked example: origin (0,0),
            // maximum (5000,2000), area 860×250 and point (1250,500) give X = 1250×860/5000 = 215
            // and Y = 500×250/2000 = 62, because integer division truncates. After flipping, Y
            // becomes 188.
            MakeWaveformCommon.WavePoint   tmpPoint          = new MakeWaveformCommon.WavePoint();

            // The list is cleared first, so it ends with exactly one entry per element of
            // wavePointAry, in the same order.
            compressedGraphPointAry.Clear();
            // Point is a value type, so each Add stores the current coordinates and reusing
            // graphPoint does not change earlier entries.
            Point   graphPoint  = new Point();

            // The point is shifted so that the range origin maps to pixel 0.
            for (int i = 0; i < waveInfEx.graphPoint.wavePointAry.Count; i++)
            {
                tmpPoint         = waveInfEx.graphPoint.wavePointAry[i];
                tmpPoint.xPos   -= waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos;
                tmpPoint.yPos   -= waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos;

                // The spans of the range do not change between iterations. A zero span puts every
                // point on pixel 0 of that axis and avoids a division by zero.
                int     maxX     = waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos - waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos;
                int     maxY     = waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos - waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos;
                if (0 != maxX)
                { graphPoint.X  = (tmpPoint.xPos * graphArea.Width)  / maxX; }
                else
                { graphPoint.X  = 0; }

                if (0 != maxY)
                { graphPoint.Y  = (tmpPoint.yPos * graphArea.Height) / maxY; }
                else
                { graphPoint.Y  = 0; }

                // Flips Y into screen coordinates, where Y grows downward. A value at the origin
                // lands on the bottom pixel row (Height), and a value at the maximum lands on row
                // 0.
                graphPoint.Y    = graphArea.Height - graphPoint.Y;                                                   // グラフ起点は左下
                compressedGraphPointAry.Add(graphPoint);
            }
        }

        /// <summary>
        /// 作成成果物を取得します。
        /// </summary>
        /// <returns>作成結果</returns>
        public MakeWaveformCommon.WaveInfEx GetWaveData()
        {
            // Returns the controller's current wave data. A caller normally reads it after the
            // dialog has closed with OK.
            return m_dialogControl.GetWaveData();
        }

        /// <summary>
        /// グラフ座標情報を表示します。
        /// </summary>
        /// <param name="xyValue">座標値</param>
        public void UpdateXyValue(String xyValue)
        {
            // Called with text prepared elsewhere.
            this.labelCoordinates.Text = xyValue;
            // Refresh repaints the label immediately, so the coordinates keep up with the pointer
            // even when no paint message is processed in between.
            this.labelCoordinates.Refresh();
        }

        /// <summary>
        /// カレントセルを設定します。
        /// </summary>
        /// <param name="rowNo">行番号</param>
        /// <param name="colNo">列番号</param>
        public void WaveDetailSetCurrentCell(int rowNo, int colNo)
        {
            // Row is set before Col. Setting Row can raise AfterRowColChange, which moves the
            // graph highlight to the new row.
            this.gridWaveDetail.Row     = rowNo;
            this.gridWaveDetail.Col     = colNo;
        }

        /// <summary>
        /// 表示の先頭行を設定します。
        /// </summary>
        /// <param name="rowNo">行番号</param>
        public void WaveDetailSetTopRow(int rowNo)
        {
            // Scrolls the detail grid so that the given row is the first one visible.
            this.gridWaveDetail.TopRow  = rowNo;
        }

        /// <summary>
        /// Closing with OK skips validation. Any other close, such as Cancel, Esc or the title-bar
        /// button, asks the controller through CanClose, and a false answer keeps the dialog open.
        /// </summary>
        private void MakeWaveformPtDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // [OK]押下時
            if (System.Windows.Forms.DialogResult.OK == DialogResult)
            {
                return;
            }

            // 各項目チェック
            if (false == m_dialogControl.CanClose())
            {
                e.Cancel = true;
            }
        }

        private void comboHorizVert_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo indices start at 0 but the controller expects 1-based factors, so index 0 is
            // sent as 1. With the ten entries filled in SetResourceString, the values range from 1
            // to 10.
            m_dialogControl.SetMagnify(this.comboHoriz.SelectedIndex +1, this.comboVert.SelectedIndex +1);
        }

        private void gridWavePatternInfo_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Only a TextBox editor is filtered. Rows edited through a combo list, such as row 2,
            // pass through unchanged.
            if(false == (this.gridWavePatternInfo.Editor is TextBox))
            {
                return;
            }

            // The controller decides per row which characters are not allowed. Setting Handled on
            // a true result drops the keystroke before it reaches the editor.
            bool    ret     = m_dialogControl.WavePatternCheckInvalidChar(e.Row, e.KeyChar);
            if (true == ret)
            {
                e.Handled   = true;
            }
        }

        private void gridWavePatternInfo_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // Only rows 1 and 4 of the value column get a tooltip, which shows the full cell text.
            // A null cell gives an empty tooltip, and every other cell clears it.
            if ((1 == e.Row && 1 == e.Col) || (4 == e.Row && 1 == e.Col))
            {
                String  toolTipStr = "";
                if (null != this.gridWavePatternInfo[e.Row, e.Col])
                 { toolTipStr = this.gridWavePatternInfo[e.Row, e.Col].ToString(); }
                this.toolTip.SetToolTip(this.gridWavePatternInfo, toolTipStr);
            }
            else
            {
                this.toolTip.SetToolTip(this.gridWavePatternInfo, "");
            }
        }

        private void gridWavePatternInfo_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            // Clearing the tooltip when the pointer leaves a cell stops an old text from appearing
            // over the next cell.
            this.toolTip.SetToolTip(this.gridWavePatternInfo, "");
        }

        private void gridWaveDetail_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button is handled. The coordinates are relative to the grid that
            // raised the event, and the controller was given all three context menus in the
            // constructor.
            if (System.Windows.Forms.MouseButtons.Right == e.Button)
            {
                // コンテキストメニュー表示
                m_dialogControl.ShowContextMenuOnGrid(sender as System.Windows.Forms.Control, e.X, e.Y);
            }
        }

        private void buttonReadCard_Click(object sender, EventArgs e)
        {
            // A false result, for example when nothing is loaded, leaves every view as it was. On
            // success the pattern grid is redrawn first, because the scale labels and ranges it
            // shows come from the loaded data.
            bool    ret     = m_dialogControl.OpenWavePattern();
            if (true == ret)
            {
                DispPatternGrid();
				m_dialogControl.ReloadGraphInfoArea();
                DispDetailGrid();
            }
        }

        private void buttonWriteCard_Click(object sender, EventArgs e)
        {
            // Saving does not change the data shown, so no redraw follows.
            m_dialogControl.SaveWavePattern();
        }

        private void button100Percent_Click(object sender, EventArgs e)
        {
            // Resetting the indices fires comboHorizVert_SelectedIndexChanged, which calls
            // SetMagnify(1, 1) only if a combo box was not already on index 0.
            this.comboHoriz.SelectedIndex = 0;
            this.comboVert.SelectedIndex  = 0;
        }

        private void buttonInitGraph_Click(object sender, EventArgs e)
        {
            // When the graph is reset, the zoom is also returned to the first entry, and then the
            // graph and the detail grid are redrawn from the reset data.
            bool    ret     = m_dialogControl.InitGraph();
            if(true == ret)
            {
                this.comboHoriz.SelectedIndex = 0;
                this.comboVert.SelectedIndex  = 0;
                m_dialogControl.ReloadGraphInfoArea();
                DispDetailGrid();
            }
        }

        private void gridWaveDetail_AfterRowColChange(object sender, RangeEventArgs e)
        {
            // Any move of the current cell clears the pending Enter move, so a later Return in
            // another cell is handled normally.
            m_moveCellWhenEnter = false;
            // 行移動がない場合は何もしない
            if (e.OldRange.r1 == e.NewRange.r1)
            {
                // A move within the same row, such as Tab across columns, leaves the highlight
                // where it is.
                return;
            }

            // ハイライト表示位置調整
            m_dialogControl.SetHighlight(e.NewRange.r1);
        }

        private void gridWavePatternInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Delete and Tab are handled here; every other key keeps the grid's default
            // behaviour.
            if (Keys.Delete != e.KeyCode && Keys.Tab != e.KeyCode)
            {
                return;
            }

            if (Keys.Tab == e.KeyCode)
            {
                // Handled stops the grid's own Tab handling, and ProcessTabKey moves focus to the
                // next form control. When the Shift bit is set in Modifiers, focus moves to the
                // previous control instead.
                e.Handled = true;
                if (0 == ((int)Keys.Shift & (int)e.Modifiers))
                {
                    ProcessTabKey(true);
                }
                else
                {
                    ProcessTabKey(false);
                }
            }

            if (Keys.Delete == e.KeyCode)
            {
                // Only the selected row span is passed, because this grid has a single value
                // column. A true result means data changed and all three views are redrawn.
                CellRange   selArea = this.gridWavePatternInfo.Selection;
                bool    ret = m_dialogControl.DeleteKeyOnPattern(selArea.r1, selArea.r2);
                if(true == ret)
                {
                    DispPatternGrid();
                    m_dialogControl.ReloadGraphInfoArea();
                    DispDetailGrid();
                }
            }
        }

        private void gridWaveDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is also handled here, for the move that follows a value changed in a combo
            // column.
            if (Keys.Delete != e.KeyCode && Keys.Tab != e.KeyCode && Keys.Return != e.KeyCode)
            {
                return;
            }

            // The flag is set only by gridWaveDetail_AfterEdit after a value in column 4, 5 or 7
            // really changed. m_cancelEdit makes the next BeforeEdit cancel once, so arriving in
            // the next cell does not open its editor. For example, after choosing a new entry in
            // column 4, the next Return jumps to the next editable cell.
            if (Keys.Return == e.KeyCode && true == m_moveCellWhenEnter)
            {
                if ((4 == this.gridWaveDetail.Col)
                 || (5 == this.gridWaveDetail.Col)
                 || (7 == this.gridWaveDetail.Col))
                {
                    m_cancelEdit        = true;
                    m_moveCellWhenEnter = false;            // 再帰「ENTER-＞KeyUP」を防止
                    e.Handled           = true;
                    MoveNextEditableCell();
                }
            }

            if (Keys.Tab == e.KeyCode)
            {
                e.Handled = true;
                // Same Tab handling as the pattern grid: focus leaves the grid, going backward
                // when Shift is held.
                if (0 == ((int)Keys.Shift & (int)e.Modifiers))
                {
                    ProcessTabKey(true);
                }
                else
                {
                    ProcessTabKey(false);
                }
            }

            if (Keys.Delete == e.KeyCode)
            {
                CellRange   selArea = this.gridWaveDetail.Selection;
                // The whole selected rectangle, rows r1 to r2 and columns c1 to c2, is passed. The
                // pattern grid is not redrawn, because only detail data is cleared here.
                bool    ret = m_dialogControl.DeleteKey(selArea.r1, selArea.c1, selArea.r2, selArea.c2);
                if (true == ret)
                {
                    m_dialogControl.ReloadGraphInfoArea();
                    DispDetailGrid();
                }
            }
        }

        private void delTermToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The call returns nothing, so the graph and the detail grid are redrawn after every
            // click.
            m_dialogControl.DeleteTermNoParam();
			m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Numbers 0 to 6 follow the order of the items after the separator in menuClickOnTerm.
            // Every such handler then redraws the graph and the detail grid.
            m_dialogControl.UpdateGraphPointDataByMenu(0);
			m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void arcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(1);
			m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void lineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(2);
			m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void expToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(3);
			m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void logToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(4);
			m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void sinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(5);
			m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void cosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(6);
			m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void insLineStripMenuItem_Click(object sender, EventArgs e)
        {
            // The insert position is the detail grid's current row.
            m_dialogControl.InsertLine(this.gridWaveDetail.Row);
			m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void delLineStripMenuItem_Click(object sender, EventArgs e)
        {
            CellRange   selArea = this.gridWaveDetail.Selection;
            // Every row in the selection, from r1 to r2, is passed. A single row is passed when r1
            // equals r2.
            m_dialogControl.DeleteLine(selArea.r1, selArea.r2);
			m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void addTermToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // As with deletion, the graph and the detail grid are redrawn with no result checked.
            m_dialogControl.AddTermNoParam();
			m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void gridWavePatternInfo_AfterEdit(object sender, RowColEventArgs e)
        {
            // The edited text is trimmed before it goes to the controller. DispPatternGrid then
            // shows the value the controller kept, which may differ from what was typed.
            string  newStr  = (string)this.gridWavePatternInfo[e.Row, e.Col];
            newStr = newStr.Trim();
            m_dialogControl.WavePatternSetValue(e.Row, newStr);
            DispPatternGrid();

            // 歪み量、駆動間隔の場合は、波型詳細情報、波型グラフを書き換え
            if (2 == e.Row || 3 == e.Row)
            {
                DispDetailGrid();
                m_dialogControl.ReloadGraphInfoArea();
            }
        }

        private void gridWaveDetail_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Records the last key pressed in the editor so that gridWaveDetail_AfterEdit can tell
            // whether Return committed the edit.
            m_keyCodeWhileEdit  = e.KeyCode;
            m_modCodeWhileEdit  = e.Modifiers;
        }

        private void gridWaveDetail_LostFocus(object sender, EventArgs e)
        {
            // Losing focus drops any pending Enter move and one-shot edit cancel, so neither
            // survives until the user comes back to the grid.
            m_moveCellWhenEnter = false;
            m_cancelEdit        = false;
        }

        private void gridWaveDetail_AfterEdit(object sender, RowColEventArgs e)
        {
            // Rows with no defined data are not edited, and e.Cancel stops the change.
            if (false == m_dialogControl.WaveDetailDataExist(e.Row))
            {
                e.Cancel    = true;
                return;
            }

            string  newStr  = (string)this.gridWaveDetail[e.Row, e.Col];
            // The old value is read before the set call, so combo columns can find out whether the
            // stored value really changed.
            string  oldStr  = m_dialogControl.WaveDetailGetValue(e.Row, e.Col);
            newStr = newStr.Trim();
            bool    ret     = m_dialogControl.WaveDetailSetValue(e.Row, e.Col, newStr);

			// The grid is redrawn even when the set fails, so text that was rejected is replaced
			// with the controller's value.
			DispDetailGrid();
            if (true == ret)
            {
                m_dialogControl.ReloadGraphInfoArea();

                // 対象列が編集され、かつ Enter キーで確定した場合は、次に編集可能となるセルまで移動する
                if (2 == e.Col ||
                    3 == e.Col ||
                    6 == e.Col )
                {
                    // In the text columns 2, 3 and 6, committing with Return moves straight on.
                    // The combo columns 4, 5 and 7 instead wait for a later Return in
                    // gridWaveDetail_KeyDown.
                    if (Keys.Return == m_keyCodeWhileEdit)
                    {
                        MoveNextEditableCell();
                    }
                }
                
                // 設定値が変わった場合は、[Enter]押下で次のセルへ移動させる
                if (4 == e.Col ||
                    5 == e.Col ||
                    7 == e.Col )
                {
                    // The value is read back from the controller and compared with oldStr. If the
                    // user picked the entry that was already set, nothing changes and no move is
                    // armed.
                    String  tmpStr  = m_dialogControl.WaveDetailGetValue(e.Row, e.Col);
                    if(oldStr != tmpStr)
                    {
                        m_moveCellWhenEnter = true;
                        m_cancelEdit        = false;
                    }
                }

            }
        }

        /// <summary>
        /// Searches for the next editable cell: first to the right in the current row, then in each
        /// later row from column 1. It never wraps to the top, so on the last editable cell nothing
        /// changes. For example, from (3,6) with column 7 not editable, it checks row 4 from column
        /// 1.
        /// </summary>
        private void MoveNextEditableCell()
        {
            // 行内の編集可能セルを探す
            for (int c = this.gridWaveDetail.Col + 1; c < this.gridWaveDetail.Cols.Count; c++)
            {
                if (true == m_dialogControl.WaveDetailCanEdit(this.gridWaveDetail.Row, c))
                {
                    this.gridWaveDetail.Col = c;
                    return;
                }
            }

            // 次の行の編集可能セルを探す
            for (int r = this.gridWaveDetail.Row + 1; r < this.gridWaveDetail.Rows.Count; r++)
            {
                for (int c = 1; c < this.gridWaveDetail.Cols.Count; c++)
                {
                    if (true == m_dialogControl.WaveDetailCanEdit(r, c))
                    {
                        this.gridWaveDetail.Row = r;
                        this.gridWaveDetail.Col = c;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Pattern rows that the controller reports as not editable are blocked before an editor
        /// opens.
        /// </summary>
        private void gridWavePatternInfo_BeforeEdit(object sender, RowColEventArgs e)
        {
            // 変更不可な状態
            if(false == m_dialogControl.WavePatternCanEdit(e.Row))
            {
                e.Cancel    = true;
            }
        }

        private void gridWaveDetail_BeforeEdit(object sender, RowColEventArgs e)
        {
            // [Enter]押下による「セル移動＋編集」の場合は編集しない
            if (true == m_cancelEdit)
            {
                // The cancel works only once and is cleared here, so only the edit right after the
                // Enter move is suppressed.
                e.Cancel = true;
                m_cancelEdit = false;
            }

            // 編集不可のセルは編集しない
            if (false == m_dialogControl.WaveDetailCanEdit(e.Row, e.Col))
            {
                // The three checks are independent, and any one of them can cancel the edit.
                e.Cancel = true;
            }

            // 定義がない場合は編集不可
            if (false == m_dialogControl.WaveDetailDataExist(e.Row))
            {
                e.Cancel = true;
            }

            // 直前のキー入力情報を初期化
            m_keyCodeWhileEdit = Keys.None;
            m_modCodeWhileEdit = Keys.None;
        }

        private void gridWavePatternInfo_SetupEditor(object sender, RowColEventArgs e)
        {
            if (false == (this.gridWavePatternInfo.Editor is TextBox))
            {
                return;
            }

            // Each row has its own maximum input length, set from the controller whenever a text
            // editor opens.
            TextBox tb = this.gridWavePatternInfo.Editor as TextBox;

            tb.MaxLength = m_dialogControl.WavePatternGetMaxLength(e.Row); 
        }

        private void DispPatternGrid()
        {
            // The normal and alternate styles are set again on every redraw.
            this.gridWavePatternInfo.Styles.Normal.ForeColor  = MakeWaveformCommon.CELL_NORMAL_FORECOLOR;
            this.gridWavePatternInfo.Styles.Normal.BackColor  = MakeWaveformCommon.CELL_NORMAL_BACKCOLOR;
            this.gridWavePatternInfo.Styles.Alternate.ForeColor   = MakeWaveformCommon.CELL_ALTERNATE_FORECOLOR;
            this.gridWavePatternInfo.Styles.Alternate.BackColor   = MakeWaveformCommon.CELL_ALTERNATE_BACKCOLOR;

            // 波型パターン情報
            for (int r = 0; r < this.gridWavePatternInfo.Rows.Count; r++)
            {
                // All five rows of column 1 come from the controller. Column 0 keeps the labels
                // written by SetResourceString.
                this.gridWavePatternInfo[r, 1] = m_dialogControl.WavePatternGetValue(r);
            }

            // V軸スケール表示
            string      valVscaleMin;
            string      valVscaleMid;
            string      valVscaleMax;
            // The ref arguments must be assigned before the call, so empty strings are used until
            // the controller fills them.
            valVscaleMin    = ""; valVscaleMid = ""; valVscaleMax = "";
            m_dialogControl.GetValueScaleV(ref valVscaleMin, ref valVscaleMid, ref valVscaleMax);
            this.labelVscaleMin.Text    = valVscaleMin;
            this.labelVscaleMid.Text    = valVscaleMid;
            this.labelVscaleMax.Text    = valVscaleMax;

            // H軸スケール表示
            string      valHscaleMin;
            string      valHscale1q;
            string      valHscaleMid;
            string      valHscale3q;
            string      valHscaleMax;
            valHscaleMin    = ""; valHscale1q = "";  valHscaleMid = "";  valHscale3q = ""; valHscaleMax = "";
            // The horizontal axis has five labels: minimum, first quarter, middle, third quarter
            // and maximum.
            m_dialogControl.GetValueScaleH(ref valHscaleMin, ref valHscale1q, ref valHscaleMid, ref valHscale3q, ref valHscaleMax);
            this.labelHscaleMin.Text    = valHscaleMin;
            this.labelHscale1q.Text     = valHscale1q;
            this.labelHscaleMid.Text    = valHscaleMid;
            this.labelHscale3q.Text     = valHscale3q;
            this.labelHscaleMax.Text    = valHscaleMax;
        }

        private void SetResourceString()
        {
            // Replaces every placeholder text from the designer with a string from the table,
            // looked up by its ID.
            StringTable stringTable = StringTable.CreateStringTable(this);

            this.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0001);
            this.labelDialogInfo.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0301);
            this.groupWavePatternInfo.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0201);
            this.labelWavePatternInfo.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0302);
            this.groupMagnify.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0202);
            this.button100Percent.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0101);
            this.labelPercentV.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0306);
            this.labelVertMagnify.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0304);
            this.labelPercentH.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0306);
            this.labelHorizMagnify.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0303);
            this.groupDigitalValue.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0203);
            this.buttonDigitalValue.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0102);
            this.groupWaveGraph.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0204);
            this.buttonInitGraph.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0103);
            this.labelDigitalValue.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0308);
            this.labelGraphGuide.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0307);
            this.labelDataCount.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0309);
            this.groupWaveDetail.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0205);
            this.labelWaveDetailInfo.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0310);
            this.buttonOk.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0106);
            this.buttonCancel.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0107);
            this.buttonWriteCard.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0105);
            this.buttonReadCard.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0104);
            this.labelCoordinates.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0311);
            this.labelVscaleMin.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0312);
            this.labelVscaleMid.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0313);
            this.labelVscaleMax.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0314);
            this.labelHscaleMin.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0315);
            this.labelHscale1q.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0316);
            this.labelHscaleMid.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0317);
            this.labelHscale3q.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0318);
            this.labelHscaleMax.Text = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0319);
			

            // 波型パターン情報
            this.gridWavePatternInfo[0, 0] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0601);
            // Fills the row headers in fixed column 0 of the pattern grid, rows 0 to 4.
            this.gridWavePatternInfo[1, 0] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0602);
            this.gridWavePatternInfo[2, 0] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0603);
            this.gridWavePatternInfo[3, 0] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0604);
            this.gridWavePatternInfo[4, 0] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0605);

            // 波型詳細情報
            this.gridWaveDetail[0, 0] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0701);
            // Fills the fixed header row of the detail grid, columns 0 to 7.
            this.gridWaveDetail[0, 1] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0702);
            this.gridWaveDetail[0, 2] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0703);
            this.gridWaveDetail[0, 3] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0704);
            this.gridWaveDetail[0, 4] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0705);
            this.gridWaveDetail[0, 5] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0706);
            this.gridWaveDetail[0, 6] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0707);
            this.gridWaveDetail[0, 7] = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0708);


            // Ten entries shared by both zoom combo boxes. Entry i is later sent to SetMagnify as
            // factor i+1.
            List<String>    listHvStr   = new List<String>();
            listHvStr.Add(stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1301));
            listHvStr.Add(stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1302));
            listHvStr.Add(stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1303));
            listHvStr.Add(stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1304));
            listHvStr.Add(stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1305));
            listHvStr.Add(stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1306));
            listHvStr.Add(stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1307));
            listHvStr.Add(stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1308));
            listHvStr.Add(stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1309));
            listHvStr.Add(stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1310));

            // Comboboxの初期化
            this.comboHoriz.Items.Clear();
            this.comboVert.Items.Clear();
            for (int i = 0; i < listHvStr.Count; i++)
            {
                this.comboHoriz.Items.Add(listHvStr[i]);
                this.comboVert.Items.Add(listHvStr[i]);
            }

            // コンテキストメニュー;
            this.delTermToolStripMenuItem.Text      = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1401) ;
            this.defaultToolStripMenuItem.Text      = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1402) ;
            this.arcToolStripMenuItem.Text          = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1403) ;
            this.lineToolStripMenuItem.Text         = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1404) ;
            this.expToolStripMenuItem.Text          = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1405) ;
            this.logToolStripMenuItem.Text          = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1406) ;
            this.sinToolStripMenuItem.Text          = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1407) ;
            this.cosToolStripMenuItem.Text          = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1408) ;
                                                                                                  
            this.addTermToolStripMenuItem.Text      = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1409) ;
            this.insLineStripMenuItem.Text          = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1410) ;
            this.delLineStripMenuItem.Text          = stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_1411) ;
        }

        /// <summary>
        /// The pattern grid gets two columns, with fixed label column 0, and five non-fixed rows.
        /// Enter is left to the handlers instead of the grid, Tab moves across cells, and removing
        /// DelayedCommit makes edits commit right away.
        /// </summary>
        private void SetGridStyleAndData()
        {
            // （波型パターン情報）
            this.gridWavePatternInfo.ScrollBars                                     = System.Windows.Forms.ScrollBars.None;
            this.gridWavePatternInfo.ExtendLastCol                                  = true;
            this.gridWavePatternInfo.ShowSortPosition                               = ShowSortPositionEnum.None;
            this.gridWavePatternInfo.AllowSorting                                   = AllowSortingEnum.None;
            this.gridWavePatternInfo.KeyActionEnter                                 = KeyActionEnum.None;
            this.gridWavePatternInfo.KeyActionTab                                   = KeyActionEnum.MoveAcross;
            this.gridWavePatternInfo.EditOptions                                    = gridWavePatternInfo.EditOptions & ~EditFlags.DelayedCommit;
            this.gridWavePatternInfo.Cols.Count                                     = 2;
            this.gridWavePatternInfo.Cols.Fixed                                     = 1;
            this.gridWavePatternInfo.Cols[0].Width    = 110;                                   // FIXED列幅
            this.gridWavePatternInfo.Cols[0].TextAlign = TextAlignEnum.LeftCenter;
            this.gridWavePatternInfo.Cols[1].TextAlign = TextAlignEnum.LeftCenter;
            this.gridWavePatternInfo.Rows.Count                                     = 5;
            this.gridWavePatternInfo.Rows.Fixed                                     = 0;
            this.gridWavePatternInfo.Rows.DefaultSize                               = 16;
            // Row 2 is edited through a drop-down list built by the controller, so
            // gridWavePatternInfo_KeyPressEdit and gridWavePatternInfo_SetupEditor skip it.
            this.gridWavePatternInfo.Rows[2].ComboList   = m_dialogControl.GetDigitalValueRangeComboStr();

            // （波型詳細情報）
            this.gridWaveDetail.ScrollBars                          = System.Windows.Forms.ScrollBars.Both;
            this.gridWaveDetail.ShowSortPosition                    = ShowSortPositionEnum.None;
            this.gridWaveDetail.AllowSorting                        = AllowSortingEnum.None;
            this.gridWaveDetail.KeyActionEnter                      = KeyActionEnum.None;
            this.gridWaveDetail.KeyActionTab                        = KeyActionEnum.MoveAcross;
            this.gridWaveDetail.EditOptions                         = gridWavePatternInfo.EditOptions & ~EditFlags.DelayedCommit;
            // Columns 4, 5 and 7 use drop-down lists from the controller. These are the columns
            // where the Enter move waits until a value actually changes.
            this.gridWaveDetail.Cols[4].ComboList = m_dialogControl.GetWavePatternComboStr();
            this.gridWaveDetail.Cols[5].ComboList = m_dialogControl.GetUpDownComboStr();
            this.gridWaveDetail.Cols[7].ComboList = m_dialogControl.GetPhaseComboStr();

            // Eight columns: column 0 holds the row number and columns 1 to 7 match the range used
            // by DispDetailGrid.
            this.gridWaveDetail.Cols.Count                          = 8;
            this.gridWaveDetail.Cols[0].Width     = 65;
            this.gridWaveDetail.Cols[1].Width     = 100;
            this.gridWaveDetail.Cols[2].Width     = 100;
            this.gridWaveDetail.Cols[3].Width     = 110;
            this.gridWaveDetail.Cols[4].Width     = 110;
            this.gridWaveDetail.Cols[5].Width     = 70;
            this.gridWaveDetail.Cols[6].Width     = 70;
            this.gridWaveDetail.Cols[7].Width     = 70;

            this.gridWaveDetail.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;

            this.gridWaveDetail.Cols[0].TextAlign      = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[1].TextAlign      = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[2].TextAlign      = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[3].TextAlign      = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[4].TextAlign      = TextAlignEnum.LeftCenter;
            this.gridWaveDetail.Cols[5].TextAlign      = TextAlignEnum.LeftCenter;
            this.gridWaveDetail.Cols[6].TextAlign      = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[7].TextAlign      = TextAlignEnum.RightCenter;

            // One fixed header row plus 360 data rows, numbered 1 to 360.
            this.gridWaveDetail.Rows.Count                          = 361;
            this.gridWaveDetail.Rows.Fixed                          = 1;
            this.gridWaveDetail.Rows.DefaultSize                    = 16;

            // カスタムスタイル追加
            this.gridWaveDetail.Styles.Add("CenterCenter").TextAlign = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.SetCellStyle(1, 1, "CenterCenter");
            
            // The row numbers are written once; DispDetailGrid never touches column 0.
            for (int r = 1; r < this.gridWaveDetail.Rows.Count; r++)
            {
                this.gridWaveDetail[r, 0] = r.ToString();          // No列
            }
        }

        private void buttonDigitalValue_Click(object sender, EventArgs e)
        {
            // This button only delegates to the controller. No grid or graph is redrawn afterward.
            m_dialogControl.ShowDigitalValue();
        }
    }
}
