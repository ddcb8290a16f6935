/*
 * Provides the dialog that edits a translation table's point data in three areas: a five-row
 * pattern grid, a graph area with magnification combos and scroll bars, and a detail grid of 360
 * numbered lines. The form mostly shows state: the grid values, cell colors, scale labels and edit
 * checks come from TranslationTablePtDlgCtrl, which receives the form, its context menus, the
 * picture box, scroll bars, scale panels and bitmaps. A typical action calls one controller method
 * and then redraws from its state with ReloadGraphInfoArea, DispDetailGrid and, for pattern
 * changes, DispPatternGrid. Enter navigation in the detail grid is handled by KeyDownEdit,
 * KeyDown, BeforeEdit, AfterEdit, AfterRowColChange and LostFocus, which share three private
 * fields. The constructor's order is fixed: controls, then controller, then grid layout, texts,
 * combo selection, first display, and only then the event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// TranslationTable Point Data 登録 ダイアログ
    /// </summary>
    public class TranslationTablePtDlg : Form
    {
        /// <summary>
        /// Last key pressed inside the detail grid's editor. It is None from every BeforeEdit until
        /// a key arrives.
        /// </summary>
        private TranslationTablePtDlgCtrl m_dialogControl;
        /// <summary>
        /// Written by gridWaveDetail_KeyDownEdit on each key inside the detail editor and read by
        /// gridWaveDetail_AfterEdit, which moves to the next cell only when this holds Enter for
        /// the text columns.
        /// </summary>
        private Keys m_keyCodeWhileEdit;
        /// <summary>
        /// Set when a combo column value changed. The next Enter then moves to the next editable
        /// cell instead of reopening the editor.
        /// </summary>
        private bool m_moveCellWhenEnter;
        /// <summary>
        /// One-shot flag that makes the next BeforeEdit on the detail grid refuse to edit.
        /// </summary>
        private bool m_cancelEdit;

        /// <summary>
        /// Owns the tool tip and the three context menus created in InitializeComponent, and
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupWavePatternInfo;
        private System.Windows.Forms.Label labelWavePatternInfo;
        private C1.Win.C1FlexGrid.C1FlexGrid gridWavePatternInfo;
        private System.Windows.Forms.GroupBox groupMagnify;
        private System.Windows.Forms.ComboBox comboVert;
        private System.Windows.Forms.Label labelPercentV;
        private System.Windows.Forms.Label labelVertMagnify;
        private System.Windows.Forms.ComboBox comboHoriz;
        private System.Windows.Forms.Label labelPercentH;
        private System.Windows.Forms.Label labelHorizMagnify;
        private System.Windows.Forms.Button button100Percent;
        private System.Windows.Forms.Button buttonDigitalValue;
        private System.Windows.Forms.GroupBox groupWaveGraph;
        private System.Windows.Forms.Label labelHscale3q;
        private System.Windows.Forms.Label labelHscaleMid;
        private System.Windows.Forms.Label labelHscale1q;
        private System.Windows.Forms.Label labelHscaleMin;
        private System.Windows.Forms.Label labelHscaleMax;
        private System.Windows.Forms.Label labelDataCount;
        private System.Windows.Forms.Label labelVscaleMid;
        private System.Windows.Forms.Label labelVscaleMin;
        private System.Windows.Forms.Label labelVscaleMax;
        private System.Windows.Forms.Label labelDigitalValue;
        private System.Windows.Forms.Label labelGraphGuide;
        private System.Windows.Forms.Label labelCoordinatesTitle;
        private System.Windows.Forms.Label labelCoordinates;
        private System.Windows.Forms.GroupBox groupWaveDetail;
        private C1.Win.C1FlexGrid.C1FlexGrid gridWaveDetail;
        private System.Windows.Forms.Label labelWaveDetailInfo;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonInitGraph;
        private System.Windows.Forms.PictureBox pictureWaveGraph;
        /// <summary>
        /// The three context menus are handed to the controller, which picks one when the detail
        /// grid is right-clicked.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip menuClickOnTerm;
        private System.Windows.Forms.ToolStripMenuItem delTermToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator separateOnTermMenu1;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arcToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cosToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip menuClickNoTerm;
        private System.Windows.Forms.ToolStripMenuItem addTermToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip menuClickOnGrid;
        private System.Windows.Forms.ToolStripMenuItem insLineStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delLineStripMenuItem;
        /// <summary>
        /// Both scroll bars, together with the two scale panels below, are passed to the
        /// controller's Initialize.
        /// </summary>
        private System.Windows.Forms.HScrollBar horizScrollBar;
        private System.Windows.Forms.VScrollBar vertScrollBar;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelHscale;
        private System.Windows.Forms.Panel panelVscale;

        /// <summary>
        /// Builds neither the controls nor the controller. Only the four-argument constructor
        /// produces a usable dialog.
        /// </summary>
        public TranslationTablePtDlg()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="waveInfEx">WavePattern情報 の 拡張型</param>
        /// <param name="graphBitmap">作業用ラベル</param>
        /// <param name="graphWhenDragStart">ドラッグ開始-グラフ移動 作業域</param>
        /// <param name="graphPictBox">ドラッグ終了-グラフ 本体</param>
        public TranslationTablePtDlg(TranslationTableCommon.TranslationTableInfEx waveInfEx, System.Drawing.Bitmap graphBitmap, System.Drawing.Bitmap graphWhenDragStart, System.Drawing.Bitmap graphPictBox)
        {
            // The string table is opened here only to pick the font and is disposed before any
            // control exists.
            using (StringTable prrm = StringTable.CreateStringTable<TranslationTablePtDlg>(this))
            {
                // The font name is applied to the form before InitializeComponent, so the controls
                // created there inherit it unless they set their own.
                Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(this, prrm.GetFontName());

                // Korean and Traditional Chinese text is drawn at 8 points. The form font is
                // changed before InitializeComponent, so controls that take no font of their own
                // inherit it.
                if (prrm.GetCulture() == "ko-KR" || prrm.GetCulture() == "zh-TW")
                {
                    int fontSize = 8;
                    // Only the size changes: name, style, character set and vertical flag are
                    // copied from the current font.
                    this.Font = new Font(this.Font.Name, (float)fontSize, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
                }
            }

            // Every line after this works on controls that this call creates.
            InitializeComponent();
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // The controller must exist before SetGridStyleAndData and SetResourceString, which
            // read combo lists, titles and scale texts from it.
            m_dialogControl = (new TranslationTablePtDlgCtrl(waveInfEx, this.menuClickOnTerm, this.menuClickNoTerm, 
                this.menuClickOnGrid, this));
            // Initialize runs before any grid is filled or the graph area is reloaded, so the
            // drawing targets and bitmaps are in place for those calls.
            m_dialogControl.Initialize(this.pictureWaveGraph, this.horizScrollBar, this.vertScrollBar,
                this.panelHscale, this.panelVscale, graphBitmap, graphWhenDragStart, graphPictBox);

            // This sets the row and column counts (5 rows by 2 columns for the pattern grid, 362
            // rows by 11 columns for the detail grid). SetResourceString writes header cells up to
            // column 10, and both Disp methods loop over Rows.Count, so all of them must come
            // after it.
            SetGridStyleAndData();

            // Writes the captions, header titles and scale labels, and fills the magnification
            // combos with their ten entries.
            SetResourceString();

            // The combos get their items in SetResourceString, so index 0 can only be set after
            // that call. SelectedIndexChanged is wired further down, so these assignments do not
            // call SetMagnify.
            this.comboHoriz.SelectedIndex = 0;
            this.comboVert.SelectedIndex = 0;

            // Fills column 1 of the pattern grid and refreshes the scale labels from the
            // controller's current data.
            DispPatternGrid();
            // Starts with the cell for the row 1 value selected.
            this.gridWavePatternInfo.Select(1, 1);

            // The detail grid is filled before the graph area is reloaded, the same order as the
            // other handlers that reload the graph after changing data.
            DispDetailGrid();
            m_dialogControl.ReloadGraphInfoArea();

            // gridWavePatternInfo
            this.gridWavePatternInfo.SetupEditor += new RowColEventHandler(this.gridWavePatternInfo_SetupEditor);
            // The handlers are attached only after the first display, so the cell writes and the
            // selection above run without them.
            this.gridWavePatternInfo.BeforeEdit += new RowColEventHandler(this.gridWavePatternInfo_BeforeEdit);
            this.gridWavePatternInfo.AfterEdit += new RowColEventHandler(this.gridWavePatternInfo_AfterEdit);
            this.gridWavePatternInfo.KeyPressEdit += new KeyPressEditEventHandler(this.gridWavePatternInfo_KeyPressEdit);
            this.gridWavePatternInfo.KeyDown += new KeyEventHandler(this.gridWavePatternInfo_KeyDown);
            this.gridWavePatternInfo.MouseEnterCell += new RowColEventHandler(this.gridWavePatternInfo_MouseEnterCell);
            this.gridWavePatternInfo.MouseLeaveCell += new RowColEventHandler(this.gridWavePatternInfo_MouseLeaveCell);

            // gridWaveDetail
            this.gridWaveDetail.SetupEditor += new RowColEventHandler(this.gridWaveDetail_SetupEditor);
            // Right-clicks are caught on MouseDown so that the controller can choose a context
            // menu from the click position.
            this.gridWaveDetail.MouseDown += new MouseEventHandler(this.gridWaveDetail_MouseDown);
            this.gridWaveDetail.BeforeEdit += new RowColEventHandler(this.gridWaveDetail_BeforeEdit);
            this.gridWaveDetail.AfterEdit += new RowColEventHandler(this.gridWaveDetail_AfterEdit);
            // Each cell change clears the pending Enter move and, on a row change, moves the graph
            // highlight.
            this.gridWaveDetail.AfterRowColChange += new RangeEventHandler(this.gridWaveDetail_AfterRowColChange);
            this.gridWaveDetail.KeyDown += new KeyEventHandler(this.gridWaveDetail_KeyDown);
            this.gridWaveDetail.KeyDownEdit += new KeyEditEventHandler(this.gridWaveDetail_KeyDownEdit);
            // Losing focus drops both Enter-related flags.
            this.gridWaveDetail.LostFocus += new EventHandler(this.gridWaveDetail_LostFocus);                                  

            // CONTEXT MENU
            this.delTermToolStripMenuItem.Click += new EventHandler(this.delTermToolStripMenuItem_Click);
            this.defaultToolStripMenuItem.Click += new EventHandler(this.defaultToolStripMenuItem_Click);
            this.arcToolStripMenuItem.Click += new EventHandler(this.arcToolStripMenuItem_Click);
            this.lineToolStripMenuItem.Click += new EventHandler(this.lineToolStripMenuItem_Click);
            this.expToolStripMenuItem.Click += new EventHandler(this.expToolStripMenuItem_Click);
            this.logToolStripMenuItem.Click += new EventHandler(this.logToolStripMenuItem_Click);
            this.sinToolStripMenuItem.Click += new EventHandler(this.sinToolStripMenuItem_Click);
            this.cosToolStripMenuItem.Click += new EventHandler(this.cosToolStripMenuItem_Click);
            this.addTermToolStripMenuItem.Click += new EventHandler(this.addTermToolStripMenuItem_Click);
            this.insLineStripMenuItem.Click += new EventHandler(this.insLineStripMenuItem_Click);
            this.delLineStripMenuItem.Click += new EventHandler(this.delLineStripMenuItem_Click);

            // other controls
            this.buttonDigitalValue.Click += new EventHandler(this.buttonDigitalValue_Click);
            this.buttonInitGraph.Click += new EventHandler(this.buttonInitGraph_Click);
            this.button100Percent.Click += new EventHandler(this.button100Percent_Click);
            // Both combos share one handler, which always passes both factors.
            this.comboHoriz.SelectedIndexChanged += new EventHandler(this.comboHorizVert_SelectedIndexChanged);
            this.comboVert.SelectedIndexChanged += new EventHandler(this.comboHorizVert_SelectedIndexChanged);

            // dialog static
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Esc now acts like the Cancel button, so it also goes through the CanClose check when
            // the form closes.
            this.CancelButton = this.buttonCancel;
            this.FormClosing += new FormClosingEventHandler(this.TranslationTablePtDlg_FormClosing);

            // Both flags start cleared, so the first Enter in the detail grid does not skip an
            // edit.
            this.m_moveCellWhenEnter = false;
            this.m_cancelEdit = false;

            // ENTER KEY同時処理時にcurrent CELLを設定する必要がここがあるため                      
            this.gridWaveDetail.Row = 2;
            this.gridWaveDetail.Col = 4;
        }

        /// <summary>
        /// 波形情報表示
        /// </summary>
        public void DispDetailGrid()
        {
            // These are placeholders only; WaveDetailGetCellColor fills both by reference for each
            // cell before they are used.
            Color foreColor = new Color();
            Color backColor = new Color();
            // Covers every data row, from row 2 up to the last row, and value columns 1 to 10.
            // Column 0 keeps the line numbers set once in SetGridStyleAndData.
            for (int r = 2; r < this.gridWaveDetail.Rows.Count; r++)
            {
                // Cols.Count is 11, so c runs over every value column, 1 to 10.
                for (int c = 1; c < 11; c++)
                {
                    // A cell written here always holds the string returned by WaveDetailGetValue,
                    // which is why the cast to string further down holds.
                    this.gridWaveDetail[r, c] = m_dialogControl.WaveDetailGetValue(r, c);

                    m_dialogControl.WaveDetailGetCellColor(r, c, ref foreColor, ref backColor);
                    // StyleNew gives this one cell its own style, so the colors and alignment set
                    // here do not spread to other cells.
                    CellRange crg = this.gridWaveDetail.GetCellRange(r, c);
                    crg.StyleNew.ForeColor = foreColor;
                    crg.StyleNew.BackColor = backColor;

                    // In range columns 1 to 6, a "-" placeholder is centred and numbers are
                    // right-aligned. The cell value is read as a string here.
                    if ((c >= 1) && (c <= 6))
                    {
                        if ("-" == (string)this.gridWaveDetail[r, c])
                        {
                            crg.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                        }
                        else
                        {
                            crg.StyleNew.TextAlign = TextAlignEnum.RightCenter;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 折れ線 表示座標群に変換
        /// </summary>
        /// <param name="waveInfEx">WavePattern情報 の 拡張型</param>
        /// <param name="graphArea">グラフの可視範囲</param>
        /// <param name="compressedGraphPointAry">圧縮されたグラフポイント群</param>
        public void GetCompressedGraphPointData(TranslationTableCommon.TranslationTableInfEx waveInfEx, 
            System.Drawing.Rectangle graphArea, ref List<Point> compressedGraphPointAry)
        {
            // The loop reads each wave point into gPt and shifts it by the range origin before
            // scaling.
            TranslationTableCommon.WavePoint gPt = new TranslationTableCommon.WavePoint();

            // The caller's list is emptied first, so on return it holds exactly one point per wave
            // point, in the same order. exPoint is a Point struct, so each Add stores a copy and
            // reusing the variable is harmless.
            compressedGraphPointAry.Clear();

            Point exPoint = new Point();
            // An empty wavePointAry leaves the caller's list empty.
            for (int i = 0; i < waveInfEx.graphPoint.wavePointAry.Count; i++)
            {
                gPt = waveInfEx.graphPoint.wavePointAry[i];

                // グラフ #表示# 領域 init 座標に合わせる
                gPt.xPos -= waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;
                gPt.yPos -= waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos;

                // グラフ最大幅
                int convWidth = (waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos
                    - waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.xPos);

                // グラフ最大高
                int convHeight = (waveInfEx.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos
                    - waveInfEx.translationTableInfo.wfGraphPointRange.ptOrigin.yPos);

                // 折れ線 横方向 比例換算
                if (convWidth != 0)
                {
                    // Integer scaling, with multiplication before division. Example: origin (0,0),
                    // max (1000,200), area 860x250, point (500,100) gives X = 500*860/1000 = 430
                    // and Y = 100*250/200 = 125. The products must fit in an int.
                    exPoint.X = (gPt.xPos * graphArea.Width) / convWidth;
                }
                else
                {
                    // With a zero width range, every point is put at X 0, the left edge, and the
                    // division is skipped.
                    exPoint.X = 0;
                }

                // 折れ線 縦方向 比例換算                
                if (convHeight != 0)
                {
                    exPoint.Y = (gPt.yPos * graphArea.Height) / convHeight;
                }
                else
                {
                    exPoint.Y = 0;
                }
                // Screen Y grows downward, so the value is flipped. In the example, 250 - 125 =
                // 125. When the height range is zero, Y becomes the area height, which is the
                // bottom edge.
                exPoint.Y = graphArea.Height - exPoint.Y;

                // 折れ線 圧縮座標群への登録
                compressedGraphPointAry.Add(exPoint);
            }
        }

        /// <summary>
        /// The form keeps no data of its own; this returns whatever the controller holds at the
        /// time of the call.
        /// </summary>
        public TranslationTableCommon.TranslationTableInfEx GetWaveData()
        {
            return this.m_dialogControl.GetWaveData();
        }

        /// <summary>
        /// The text is shown as given, with no formatting by the form.
        /// </summary>
        public void UpdateXyValue(string xyValue)
        {
            this.labelCoordinates.Text = xyValue;
            // Refresh repaints the label at once instead of waiting for the next paint cycle.
            this.labelCoordinates.Refresh();
        }

        /// <summary>
        /// Row is set before Col. When the row really changes, the grid's AfterRowColChange handler
        /// runs, which clears the pending Enter move and moves the highlight.
        /// </summary>
        public void WaveDetailSetCurrentCell(int rowNo, int colNo)
        {
            this.gridWaveDetail.Row = rowNo;
            this.gridWaveDetail.Col = colNo;
        }

        /// <summary>
        /// Scrolls the detail grid so that the given grid row is the first visible data row; the
        /// current cell is not changed.
        /// </summary>
        public void WaveDetailSetTopRow(int rowNo)
        {
            this.gridWaveDetail.TopRow = rowNo;
        }

        public void InitilizeMagnifyCombobox()
        {
            // This resets the magnification through the combo event, and that happens only for a
            // combo not already at index 0.
            this.comboHoriz.SelectedIndex = 0;
            this.comboVert.SelectedIndex = 0;
        }

        #region PRIVATE

        /// <summary>
        /// Runs for every close attempt, including OK, Cancel, Esc and the title bar close box.
        /// </summary>
        private void TranslationTablePtDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Moving focus to the Cancel button ends any edit still open in a grid, so its
            // AfterEdit runs before the close is decided. The previous active control is then put
            // back: when it was a grid's cell editor, the grid itself becomes active, because the
            // editor is hosted inside it.
            Control c = this.ActiveControl;
            // Taking focus here commits an open grid editor, so its AfterEdit has stored the value
            // before the close is decided.
            this.buttonCancel.Focus();
            if (c.Parent is C1FlexGrid)
            {
                this.ActiveControl = c.Parent; // ParentがC1FlexGridの場合、ForCell
            }
            else
            {
                this.ActiveControl = c;// ParentがC1FlexGrid以外場合か、アプリ－検査の場合
            }

            // An OK result closes without asking the controller. Any other close, including the
            // Cancel button and the Esc key, is cancelled when CanClose returns false.
            if (DialogResult.OK == this.DialogResult)
            {
                // Returning without setting e.Cancel lets the OK close go through.
                return;
            }

            // When CanClose returns true, e.Cancel stays false and the form closes.
            if (false == m_dialogControl.CanClose())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The combos hold ten entries, so the factors sent range from 1 (index 0, shown as 100) to
        /// 10 (index 9, shown as 1000).
        /// </summary>
        private void comboHorizVert_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both combos share this handler, so a change to either one passes both factors. Index
            // 0 gives factor 1.
            this.m_dialogControl.SetMagnify(this.comboHoriz.SelectedIndex + 1, this.comboVert.SelectedIndex + 1);
        }

        private void gridWavePatternInfo_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // ダイアログ初期表示時は Editorにテキストボックスが生成されていない
            if (false == (this.gridWavePatternInfo.Editor is TextBox)) { return; }

            // Returning true from the controller's check sets Handled, which keeps the character
            // out of the editor.
            e.Handled = (m_dialogControl.WavePatternCheckInvalidChar(e.Row, e.KeyChar) ? true : false);
        }

        /// <summary>
        /// Rows 1 and 4 use ellipsis trimming in SetGridStyleAndData, so the tool tip shows their
        /// full text when it is cut off in the cell.
        /// </summary>
        private void gridWavePatternInfo_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // TranslationTable名Term数 場合だけ
            if ((1 == e.Row && 1 == e.Col) || (4 == e.Row && 1 == e.Col))
            {
                // An empty cell gives an empty tool tip instead of failing on ToString.
                string strToolTip = "";
                if (this.gridWavePatternInfo[e.Row, e.Col] != null)
                {
                    strToolTip = this.gridWavePatternInfo[e.Row, e.Col].ToString();
                }
                this.toolTip.SetToolTip(gridWavePatternInfo, strToolTip);
            }
            else
            {
                this.toolTip.SetToolTip(gridWavePatternInfo, "");
            }
        }

        /// <summary>
        /// Clears the tip when the pointer leaves a cell, so a tip from row 1 or 4 does not stay
        /// over other cells.
        /// </summary>
        private void gridWavePatternInfo_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            this.toolTip.SetToolTip(gridWavePatternInfo, "");
        }

        private void gridWaveDetail_MouseDown(object sender, MouseEventArgs e)
        {
            // Left and middle clicks are ignored here and keep the grid's normal behavior.
            if (MouseButtons.Right == e.Button)
            {
                // Which of the three context menus opens is left to the controller, based on where
                // the click was made.
                this.m_dialogControl.ShowContextMenuOnGrid((Control)sender, e.X, e.Y);
            }
        }

        private void button100Percent_Click(object sender, EventArgs e)
        {
            // Setting an index that is already 0 raises no SelectedIndexChanged, so SetMagnify is
            // called only when a factor actually changes.
            this.comboHoriz.SelectedIndex = 0;
            this.comboVert.SelectedIndex = 0;
        }

        private void buttonInitGraph_Click(object sender, EventArgs e)
        {
            // The combos, graph area and detail grid are reset only when the controller reports
            // that the graph was initialised.
            if (m_dialogControl.InitGraph())
            {
                this.comboHoriz.SelectedIndex = 0;
                this.comboVert.SelectedIndex = 0;
                // The graph area is reloaded after the combos go back to index 0, so it is drawn
                // with the reset magnification.
                m_dialogControl.ReloadGraphInfoArea();
                DispDetailGrid();
            }
        }

        private void gridWaveDetail_AfterRowColChange(object sender, RangeEventArgs e)
        {
            // Any move, even within the same row, drops a pending Enter move set by AfterEdit.
            this.m_moveCellWhenEnter = false;

            if (1 == e.NewRange.r1)
            {
                return;       // タイトル行
            }
            // Moving to another column of the same row keeps the current highlight.
            if (e.OldRange.r1 == e.NewRange.r1)
            {
                return;       // 行変更でない
            }
            m_dialogControl.SetHighlight(e.NewRange.r1 - 1); // ヘッダ行を無視
        }

        /// <summary>
        /// Only Delete and Tab are handled; every other key keeps the grid's own behavior.
        /// </summary>
        private void gridWavePatternInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (((Keys.Delete != e.KeyCode) && (Keys.Tab != e.KeyCode)))
            {
                return;
            }

            if ((Keys.Tab == e.KeyCode))
            {
                // Tab moves focus out of the grid to the next control instead of to another cell.
                // Bit 0x10000 of the modifiers is Keys.Shift, so Shift+Tab moves focus backward.
                e.Handled = true;

                // ポイント Shiftが押されているのは ： ModifierKeys
                // ポイント Shift+Tab の場合の処理は ： e.Modifiers == Keys.Shift

                if ((((int)e.Modifiers) & 0x10000) == 0)
                {
                    this.ProcessTabKey(true);
                }
                else
                {
                    this.ProcessTabKey(false);
                }
            }

            if ((Keys.Delete == e.KeyCode))
            {
                // Only the row span matters, because the pattern grid has a single value column.
                CellRange sel = gridWavePatternInfo.Selection;

                // The pattern grid, graph and detail grid are redrawn only when the controller
                // reports that something was deleted.
                if (true == this.m_dialogControl.DeleteKeyOnPattern(sel.r1, sel.r2))
                {
                    DispPatternGrid();
                    m_dialogControl.ReloadGraphInfoArea();
                    DispDetailGrid();
                }
            }
        }

        /// <summary>
        /// Enter, Tab and Delete are handled here. Enter is handled only in the deferred-move case,
        /// and any other Enter is left to the grid.
        /// </summary>
        private void gridWaveDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (((Keys.Delete != e.KeyCode) && (Keys.Tab != e.KeyCode) && (Keys.Return != e.KeyCode)))
            {
                return;
            }

            // Enter after a changed value in the pattern, direction or phase column (7, 8 or 10)
            // only moves to the next editable cell. m_cancelEdit makes the next BeforeEdit refuse
            // the editor that this Enter would otherwise open. KeyActionEnter is None, so the grid
            // never moves on Enter by itself.
            if (Keys.Return == e.KeyCode)
            {
                if (true == m_moveCellWhenEnter)
                {
                    if ((7 == gridWaveDetail.Col) || (8 == gridWaveDetail.Col) || (10 == gridWaveDetail.Col))
                    {
                        m_cancelEdit = true;
                        m_moveCellWhenEnter = false;
                        e.Handled = true;
                        // The current cell moves here, which also runs AfterRowColChange for the
                        // new cell.
                        MoveNextEditableCell();
                    }
                }
            }

            if ((Keys.Tab == e.KeyCode))
            {
                // As in the pattern grid, Tab leaves the detail grid for the next control, and
                // Shift+Tab moves backward.
                e.Handled = true;

                // ポイント Shiftが押されているのは ： ModifierKeys
                // ポイント Shift+Tab の場合の処理は ： e.Modifiers == Keys.Shift

                if ((((int)e.Modifiers) & 0x10000) == 0)
                {
                    this.ProcessTabKey(true);
                }
                else
                {
                    this.ProcessTabKey(false);
                }
            }

            if ((Keys.Delete == e.KeyCode))
            {
                // The selection is passed in grid row and column numbers, not in line numbers.
                CellRange sel = gridWaveDetail.Selection;

                // The whole selected block is passed on, and the views are refreshed only when the
                // controller reports a change.
                if (true == this.m_dialogControl.DeleteKey(sel.r1, sel.c1, sel.r2, sel.c2))
                {
                    m_dialogControl.ReloadGraphInfoArea();
                    DispDetailGrid();
                }
            }
        }

        /// <summary>
        /// No position is passed; the controller works out which term to delete.
        /// </summary>
        private void delTermToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.DeleteTermNoParam();
            m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The number passed is the curve type for the segment under the menu: 0 default, 1
            // arc, 2 line, 3 exp, 4 log, 5 sin, 6 cos. It must stay in step with the menu items.
            m_dialogControl.UpdateGraphPointDataByMenu(0);
            // The graph area is reloaded from the changed data before the detail grid is redrawn.
            m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        /// <summary>
        /// Same sequence as the default item, with curve type 1.
        /// </summary>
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

        /// <summary>
        /// Curve type 6 is the last of the seven entries after the separator in menuClickOnTerm.
        /// </summary>
        private void cosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_dialogControl.UpdateGraphPointDataByMenu(6);
            m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void insLineStripMenuItem_Click(object sender, EventArgs e)
        {
            // A line is inserted at the current row. Delete Line below acts on the selected rows
            // instead.
            m_dialogControl.InsertLine(this.gridWaveDetail.Row);
            m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void delLineStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rows r1 to r2 of the selection are passed; its columns are ignored.
            CellRange sel = this.gridWaveDetail.Selection;
            m_dialogControl.DeleteLine(sel.r1, sel.r2);
            m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void addTermToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like Delete Term, this passes no position and leaves it to the controller.
            m_dialogControl.AddTermNoParam();
            m_dialogControl.ReloadGraphInfoArea();
            DispDetailGrid();
        }

        private void gridWavePatternInfo_AfterEdit(object sender, RowColEventArgs e)
        {
            // The edited text is trimmed before it is stored, so leading or trailing spaces are
            // never passed to the controller.
            string strEditing = (string)this.gridWavePatternInfo[e.Row, e.Col];
            strEditing = strEditing.Trim();

            // #表示#
            this.m_dialogControl.WavePatternSetValue(e.Row, strEditing);

            // The range ID choices depend on the ID in row 2, so the row 3 combo list is rebuilt
            // whenever row 2 changes.
            if (2 == e.Row)
            {   // TranslationTableRangeId 行の Comboを再設定(どの行でもよい)
                this.gridWavePatternInfo.Rows[3].ComboList = this.m_dialogControl.GetTranslationTableRangeIdComboStr();
            }

            // Redisplays every pattern value and scale label from the controller, overwriting the
            // text just typed with the stored form.
            this.DispPatternGrid();

            // Rows 2 and 3 decide the titles of the range columns 1 to 6, so the header cells, the
            // detail rows and the graph are all rebuilt.
            if ((2 == e.Row) || (3 == e.Row))
            {
                // Row 0 takes the titles merged over the column pairs 1–2, 3–4 and 5–6. Row 1
                // takes the sub-titles, and columns 1–2 and 3–4 get the same pair of texts.
                string titleHoriz = "";
                string titleVert = "";
                string valueTermSEqEnd = "";
                string valueHorzMin = "";
                string titleVertMin = "";
                string titleTermS = "";
                string titleTermE = "";
                this.m_dialogControl.GetValueDetailGridTitle(ref titleHoriz, ref titleVert, ref valueTermSEqEnd,
                    ref valueHorzMin, ref titleVertMin, ref titleTermS, ref titleTermE);

                this.gridWaveDetail[0, 1] = titleHoriz;
                this.gridWaveDetail[1, 1] = valueHorzMin;
                this.gridWaveDetail[1, 2] = titleVertMin;
                this.gridWaveDetail[0, 3] = titleVert;
                this.gridWaveDetail[1, 3] = valueHorzMin;
                this.gridWaveDetail[1, 4] = titleVertMin;
                this.gridWaveDetail[0, 5] = valueTermSEqEnd;
                this.gridWaveDetail[1, 5] = titleTermS;
                this.gridWaveDetail[1, 6] = titleTermE;

                // Header texts are written first, then the data rows, then the graph, so all three
                // show the new range.
                DispDetailGrid();
                m_dialogControl.ReloadGraphInfoArea();
            }
        }

        /// <summary>
        /// Each key overwrites the last one, so Enter counts only when it is the last key pressed
        /// before the edit ends.
        /// </summary>
        private void gridWaveDetail_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            m_keyCodeWhileEdit = e.KeyCode;
        }

        /// <summary>
        /// Both flags are dropped when the grid loses focus, so a pending Enter move or edit
        /// refusal cannot carry over to the next time the grid is used.
        /// </summary>
        private void gridWaveDetail_LostFocus(object sender, EventArgs e)
        {
            this.m_moveCellWhenEnter = false;
            this.m_cancelEdit = false;
        }

        private void gridWaveDetail_AfterEdit(object sender, RowColEventArgs e)
        {
            // Rows that hold no segment data refuse the edit, so typed text is never written into
            // an empty line.
            if (false == m_dialogControl.WaveDetailDataExist(e.Row))
            {
                e.Cancel = true;
                return;
            }

            // The cell text is read before the controller is asked, because DispDetailGrid below
            // overwrites the cell.
            string strEditing = (string)this.gridWaveDetail[e.Row, e.Col];
            // The stored value is read before WaveDetailSetValue so that the change test for the
            // combo columns compares it against what the controller kept, not against the typed
            // text.
            string oldValue = m_dialogControl.WaveDetailGetValue( e.Row, e.Col);

            strEditing = strEditing.Trim();
            // Only a true result reloads the graph and may move the cell. The grid is redisplayed
            // either way, so a value the controller rejected is replaced by the stored one.
            bool bError = this.m_dialogControl.WaveDetailSetValue(e.Row, e.Col, strEditing);

            //現在のValueで再表示
            DispDetailGrid();

            if (true == bError)
            {
                this.m_dialogControl.ReloadGraphInfoArea();

                // For the text columns, an edit committed with Enter moves straight on to the next
                // editable cell. m_keyCodeWhileEdit was reset to None in BeforeEdit, so only a key
                // pressed inside this editor counts.
                if ((3 == e.Col) || (4 == e.Col) || (5 == e.Col) || (6 == e.Col) || (9 == e.Col))
                {
                    if ((Keys.Return == m_keyCodeWhileEdit))
                    {
                        // MoveNextEditableCell searches from the cell that was just edited.
                        MoveNextEditableCell();
                    }
                }

                // For the pattern, direction and phase columns, the move is put off until the next
                // Enter, and only when the stored value really changed. Picking the same entry
                // again leaves Enter to the grid.
                if ((7 == e.Col) || (8 == e.Col) || (10 == e.Col))
                {
                    // The value is read again after WaveDetailSetValue, so the comparison uses the
                    // form the controller stored.
                    string newValue = this.m_dialogControl.WaveDetailGetValue(e.Row, e.Col);
                    if (oldValue != newValue)
                    {
                        this.m_moveCellWhenEnter = true;
                        this.m_cancelEdit = false;
                    }
                }

            }
        }

        /// <summary>
        /// Search order: the rest of the current row first, then each following row from column 1
        /// (column 0 is the fixed line number). When no editable cell is left, the current cell
        /// stays where it is.
        /// </summary>
        private void MoveNextEditableCell()
        {
            // ENTER KEYはdefault動作が禁止になったので、GRID内のcell移動を自分で実装
            // 操作できないcellはスキップ

            // 同一行-次のcellを検索
            for (int nextCol = gridWaveDetail.Col + 1; nextCol < this.gridWaveDetail.Cols.Count; nextCol++)
            {
                // The search starts one column right of the current cell. Example: from row 5,
                // column 9, it checks column 10 of row 5, then columns 1 to 10 of row 6, and so
                // on.
                if (true == m_dialogControl.WaveDetailCanEdit(gridWaveDetail.Row, nextCol))
                {
                    this.gridWaveDetail.Col = nextCol;
                    return;
                }
            }

            // 次の行-先頭cellを検索
            for (int nextRow = gridWaveDetail.Row + 1; nextRow < this.gridWaveDetail.Rows.Count; nextRow++)
            {
                for (int nextCol = 1; nextCol < this.gridWaveDetail.Cols.Count; nextCol++)
                {
                    if (true == m_dialogControl.WaveDetailCanEdit(nextRow, nextCol))
                    {
                        // A change of row here runs AfterRowColChange, which moves the graph
                        // highlight to the new line.
                        this.gridWaveDetail.Row = nextRow;
                        this.gridWaveDetail.Col = nextCol;
                        return;
                    }
                }
            }

            // Reached only when no editable cell is found after the current one.
            return;
        }

        /// <summary>
        /// Which pattern rows can be edited is decided by the controller, row by row.
        /// </summary>
        private void gridWavePatternInfo_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (false == m_dialogControl.WavePatternCanEdit(e.Row))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The three checks are independent, and any one of them cancels. m_cancelEdit is one-shot:
        /// it is cleared as soon as it has refused one edit.
        /// </summary>
        private void gridWaveDetail_BeforeEdit(object sender, RowColEventArgs e)
        {
            // The flag is checked first, so it is cleared even when one of the later checks would
            // cancel this edit anyway.
            if (true == m_cancelEdit)
            {
                e.Cancel = true;
                m_cancelEdit = false;
            }

            if (false == m_dialogControl.WaveDetailCanEdit(e.Row, e.Col))
            {
                e.Cancel = true;
            }

            // An empty line cannot be edited even in a column that WaveDetailCanEdit allows.
            if (false == m_dialogControl.WaveDetailDataExist(e.Row))
            {
                e.Cancel = true;
            }

            // The key is reset at every edit start, so an Enter from an earlier edit can never
            // move the cell after a later edit that ended some other way.
            this.m_keyCodeWhileEdit = Keys.None;
        }

        private void gridWavePatternInfo_SetupEditor(object sender, RowColEventArgs e)
        {
            // ダイアログ初期表示時は Editorにテキストボックスが生成されていない
            if (false == (this.gridWavePatternInfo.Editor is TextBox)) { return; }

            TextBox tbox = (TextBox)this.gridWavePatternInfo.Editor;
            // The length limit depends on which pattern row is being edited.
            tbox.MaxLength = m_dialogControl.WavePatternGetMaxLength(e.Row);
        }

        private void gridWaveDetail_SetupEditor(object sender, RowColEventArgs e)
        {
            // The as cast gives null for an editor that is not a TextBox, and then nothing is
            // changed.
            TextBox tbox = this.gridWaveDetail.Editor as TextBox;

            if (null != tbox)
            {
                // A MaxLength of 0 means the detail grid's editor has no fixed length limit.
                tbox.MaxLength = 0;
            }
        }

        /// <summary>
        /// The normal and alternate colors are set again on each call, before the values are
        /// written.
        /// </summary>
        private void DispPatternGrid()
        {
            this.gridWavePatternInfo.Styles.Normal.ForeColor = TranslationTableCommon.CELL_NORMAL_FORECOLOR;
            this.gridWavePatternInfo.Styles.Normal.BackColor = TranslationTableCommon.CELL_NORMAL_BACKCOLOR;
            this.gridWavePatternInfo.Styles.Alternate.ForeColor = TranslationTableCommon.CELL_ALTERNATE_FORECOLOR;
            this.gridWavePatternInfo.Styles.Alternate.BackColor = TranslationTableCommon.CELL_ALTERNATE_BACKCOLOR;

            // The pattern grid has no fixed rows, so row 0 is also filled from the controller.
            for (int r = 0; r < this.gridWavePatternInfo.Rows.Count; r++)
            {
                // Each pattern row, 0 to 4, gets its column 1 value from the controller by row
                // number.
                this.gridWavePatternInfo[r, 1] = m_dialogControl.WavePatternGetValue(r);
            }

            // Scale titles and axis labels are read again, because pattern settings can change the
            // range they show.
            string titleDataCount = "";
            string titleDigitalValue = "";

            // These calls repeat the label updates in SetResourceString, so the labels follow
            // pattern changes made after start-up.
            m_dialogControl.GetValueScaleTitle(ref titleDataCount, ref titleDigitalValue);

            this.labelDataCount.Text = titleDataCount;
            this.labelDigitalValue.Text = titleDigitalValue;

            string valueVertMin = "";
            string valueVertMid = "";
            string valueVertMax = "";

            this.m_dialogControl.GetValueScaleV(ref valueVertMin, ref valueVertMid, ref valueVertMax);

            this.labelVscaleMin.Text = valueVertMin;
            this.labelVscaleMid.Text = valueVertMid;
            this.labelVscaleMax.Text = valueVertMax;

            string valueHorzMin = "";
            string valueHorz1Q = "";
            string valueHorzMid = "";
            string valueHorz3Q = "";
            string valueHorzMax = "";

            this.m_dialogControl.GetValueScaleH(ref valueHorzMin, ref valueHorz1Q, ref valueHorzMid,
                ref valueHorz3Q, ref valueHorzMax);

            this.labelHscaleMin.Text = valueHorzMin;
            this.labelHscale1q.Text = valueHorz1Q;
            this.labelHscaleMid.Text = valueHorzMid;
            this.labelHscale3q.Text = valueHorz3Q;
            this.labelHscaleMax.Text = valueHorzMax;
            
        }

        /// <summary>
        /// Sets every text shown by the form and also fills the magnification combos, so it must
        /// run before a combo index is selected.
        /// </summary>
        private void SetResourceString()
        {
            // 文字列テーブルから表示文字列を取得＆設定
            using (StringTable prrm = StringTable.CreateStringTable<TranslationTablePtDlg>(this))
            {
                this.Text = prrm.GetString(GXW3StringID.DTBLPTLab_dlgCaption_Dlg);
                this.groupWavePatternInfo.Text = prrm.GetString(GXW3StringID.DTBLPTLab_wavePatternInfolabel_Box);
                this.labelWavePatternInfo.Text = prrm.GetString(GXW3StringID.DTBLPTLab_waveTitleLabel_Label);
                this.groupMagnify.Text = prrm.GetString(GXW3StringID.DTBLPTLab_magnifyTitleLabel_Box);
                this.button100Percent.Text = prrm.GetString(GXW3StringID.DTBLPTLab_percent100Button_Button);
                this.labelPercentV.Text = prrm.GetString(GXW3StringID.DTBLPTLab_percentV_Label);
                this.labelVertMagnify.Text = prrm.GetString(GXW3StringID.DTBLPTLab_wavePointYTitleLabel_Label);
                this.labelPercentH.Text = prrm.GetString(GXW3StringID.DTBLPTLab_percentV_Label);
                this.labelHorizMagnify.Text = prrm.GetString(GXW3StringID.DTBLPTLab_wavePointYBaseLabel_Label);
                this.buttonDigitalValue.Text = prrm.GetString(GXW3StringID.DTBLPTLab_showDigitalValueButton_Button);
                this.groupWaveGraph.Text = prrm.GetString(GXW3StringID.DTBLPTLab_graphTitleLabel_Box);
                this.buttonInitGraph.Text = prrm.GetString(GXW3StringID.DTBLPTLab_graphInitButton_Button);
                this.labelGraphGuide.Text = prrm.GetString(GXW3StringID.DTBLPTLab_graphManipulateLabel_Label);
                this.groupWaveDetail.Text = prrm.GetString(GXW3StringID.DTBLPTLab_wavePointInfoTitleLabel_Box);
                this.labelWaveDetailInfo.Text = prrm.GetString(GXW3StringID.DTBLPTLab_wavePointInfoComment_Label);
                this.buttonOk.Text = prrm.GetString(GXW3StringID.DTBLPTLab_okButton_Button);
                this.buttonCancel.Text = prrm.GetString(GXW3StringID.DTBLPTLab_cancelButton_Button);

                this.labelCoordinatesTitle.Text = prrm.GetString(GXW3StringID.DTBLPTLab_coordinatesValueTitle_Label);
                // This is only the starting text; UpdateXyValue replaces it later.
                this.labelCoordinates.Text = prrm.GetString(GXW3StringID.DTBLPTLab_coordinatesValue_Label);

                string titleDataCount = "";
                string titleDigitalValue = "";

                // In the constructor, DispPatternGrid runs after this method and sets these scale
                // labels again from the same calls.
                m_dialogControl.GetValueScaleTitle(ref titleDataCount, ref titleDigitalValue);

                this.labelDataCount.Text = titleDataCount;
                this.labelDigitalValue.Text = titleDigitalValue;

                string valueVertMin = "";
                string valueVertMid = "";
                string valueVertMax = "";

                this.m_dialogControl.GetValueScaleV(ref valueVertMin, ref valueVertMid, ref valueVertMax);

                this.labelVscaleMin.Text = valueVertMin;
                this.labelVscaleMid.Text = valueVertMid;
                this.labelVscaleMax.Text = valueVertMax;

                string valueHorzMin = "";
                string valueHorz1Q = "";
                string valueHorzMid = "";
                string valueHorz3Q = "";
                string valueHorzMax = "";

                this.m_dialogControl.GetValueScaleH(ref valueHorzMin, ref valueHorz1Q, ref valueHorzMid,
                    ref valueHorz3Q, ref valueHorzMax);

                this.labelHscaleMin.Text = valueHorzMin;
                this.labelHscale1q.Text = valueHorz1Q;
                this.labelHscaleMid.Text = valueHorzMid;
                this.labelHscale3q.Text = valueHorz3Q;
                this.labelHscaleMax.Text = valueHorzMax;    
            
                // Column 0 holds the labels of the five pattern rows; DispPatternGrid writes only
                // column 1.
                this.gridWavePatternInfo[0, 0] = prrm.GetString(GXW3StringID.DTBLPTLab_item_c1Col_FlexGrid);
                this.gridWavePatternInfo[1, 0] = prrm.GetString(GXW3StringID.DTBLPTLab_waveTitle_r1Row_FlexGrid);
                this.gridWavePatternInfo[2, 0] = prrm.GetString(GXW3StringID.DTBLPTLab_wavePointYKind_r2Row_FlexGrid);
                this.gridWavePatternInfo[3, 0] = prrm.GetString(GXW3StringID.DTBLPTLab_wavePointYRange_r3Row_FlexGrid);
                this.gridWavePatternInfo[4, 0] = prrm.GetString(GXW3StringID.DTBLPTLab_waveTerm_r4Row_FlexGrid);

                // Cell (0,0) is merged with (1,0), so this one title covers both header rows above
                // the line numbers.
                this.gridWaveDetail[0, 0] = prrm.GetString(GXW3StringID.DTBLPTLab_pointLine_0000_FlexGrid);

                string titleHoriz = "";
                string titleVert = "";
                string valueTermSEqEnd = "";
                string valueHorzMin2 = "";
                string valueOntVertMin = "";
                string titleTermS = "";
                string titleTermE = "";
                this.m_dialogControl.GetValueDetailGridTitle(ref titleHoriz, ref titleVert, ref valueTermSEqEnd,
                    ref valueHorzMin2, ref valueOntVertMin, ref titleTermS, ref titleTermE);

                // The same texts are set again in gridWavePatternInfo_AfterEdit whenever pattern
                // rows 2 or 3 change.
                this.gridWaveDetail[0, 1] = titleHoriz;
                this.gridWaveDetail[1, 1] = valueHorzMin2;
                this.gridWaveDetail[1, 2] = valueOntVertMin;
                this.gridWaveDetail[0, 3] = titleVert;
                this.gridWaveDetail[1, 3] = valueHorzMin2;
                this.gridWaveDetail[1, 4] = valueOntVertMin;
                this.gridWaveDetail[0, 5] = valueTermSEqEnd;
                this.gridWaveDetail[1, 5] = titleTermS;
                this.gridWaveDetail[1, 6] = titleTermE;

                // Columns 7 to 10 are merged over both header rows, so each gets a single title in
                // row 0.
                this.gridWaveDetail[0, 7] = prrm.GetString(GXW3StringID.DTBLPTLab_pattern_c7Col_FlexGrid);
                this.gridWaveDetail[0, 8] = prrm.GetString(GXW3StringID.DTBLPTLab_updown_c8Col_FlexGrid);
                this.gridWaveDetail[0, 9] = prrm.GetString(GXW3StringID.DTBLPTLab_value_c9Col_FlexGrid);
                this.gridWaveDetail[0, 10] = prrm.GetString(GXW3StringID.DTBLPTLab_phase_c10Col_FlexGrid);

                List<string> patternStringList = new List<string>();
                patternStringList.Add(prrm.GetString(GXW3StringID.DTBLPTLab_noselectionWavePattern_Cell_Combo));
                patternStringList.Add(prrm.GetString(GXW3StringID.DTBLPTLab_defaultWavePattern_Cell_Combo));
                patternStringList.Add(prrm.GetString(GXW3StringID.DTBLPTLab_arcWavePattern_Cell_Combo));
                patternStringList.Add(prrm.GetString(GXW3StringID.DTBLPTLab_lineWavePattern_Cell_Combo));
                patternStringList.Add(prrm.GetString(GXW3StringID.DTBLPTLab_expWavePattern_Cell_Combo));
                patternStringList.Add(prrm.GetString(GXW3StringID.DTBLPTLab_logWavePattern_Cell_Combo));
                patternStringList.Add(prrm.GetString(GXW3StringID.DTBLPTLab_sinWavePattern_Cell_Combo));
                patternStringList.Add(prrm.GetString(GXW3StringID.DTBLPTLab_cosWavePattern_Cell_Combo));
                patternStringList.Add(prrm.GetString(GXW3StringID.DTBLPTLab_squareWavePattern_Cell_Combo));
                patternStringList.Add(prrm.GetString(GXW3StringID.DTBLPTLab_sawToothWavePattern_Cell_Combo));

                // Clearing first lets this method run again without duplicating entries. The
                // constructor relies on these items being present before it selects index 0.
                this.comboHoriz.Items.Clear();
                this.comboVert.Items.Clear();
                // The list holds ten entries, so each combo gets ten items. Example: index 2 is
                // shown as 300 and SetMagnify gets factor 3.
                for (int i = 0; i < patternStringList.Count; i++)
                {
                    // Index i gives factor i + 1, shown as a percentage (index 0 is 100).
                    this.comboHoriz.Items.Add((Object)((i + 1) * 100).ToString(NumberFormat.DefaultInfo));
                    this.comboVert.Items.Add((Object)((i + 1) * 100).ToString(NumberFormat.DefaultInfo));
                }

                // These texts replace the designer defaults for the items of all three context
                // menus.
                this.delTermToolStripMenuItem.Text = prrm.GetString(GXW3StringID.DTBLPTLab_delTerm_Menu);
                this.defaultToolStripMenuItem.Text = prrm.GetString(GXW3StringID.DTBLPTLab_defaultWavePattern_Menu);
                this.arcToolStripMenuItem.Text = prrm.GetString(GXW3StringID.DTBLPTLab_arcWavePattern_Menu);
                this.lineToolStripMenuItem.Text = prrm.GetString(GXW3StringID.DTBLPTLab_lineWavePattern_Menu);
                this.expToolStripMenuItem.Text = prrm.GetString(GXW3StringID.DTBLPTLab_expWavePattern_Menu);
                this.logToolStripMenuItem.Text = prrm.GetString(GXW3StringID.DTBLPTLab_logWavePattern_Menu);
                this.sinToolStripMenuItem.Text = prrm.GetString(GXW3StringID.DTBLPTLab_sinWavePattern_Menu);
                this.cosToolStripMenuItem.Text = prrm.GetString(GXW3StringID.DTBLPTLab_cosWavePattern_Menu);
                this.addTermToolStripMenuItem.Text = prrm.GetString(GXW3StringID.DTBLPTLab_addTerm_Menu);
                this.insLineStripMenuItem.Text = prrm.GetString(GXW3StringID.DTBLPTLab_insLine_Menu);
                this.delLineStripMenuItem.Text = prrm.GetString(GXW3StringID.DTBLPTLab_delLine_Menu);
            }
        }

        /// <summary>
        /// Only layout, styles, combo lists and line numbers are set here; values come later from
        /// DispPatternGrid and DispDetailGrid.
        /// </summary>
        private void SetGridStyleAndData()
        {
            #region PATTERN GRID

            #region PATTERN GRID STYLE
            // The five rows fit in the grid's height, so no scroll bars are shown.
            this.gridWavePatternInfo.ScrollBars = ScrollBars.None;
            this.gridWavePatternInfo.ExtendLastCol = true;
            this.gridWavePatternInfo.ShowSortPosition = ShowSortPositionEnum.None;
            this.gridWavePatternInfo.AllowSorting = AllowSortingEnum.None;
            // Enter does nothing in the pattern grid, so it neither moves the cell nor runs the
            // detail-grid Enter logic.
            this.gridWavePatternInfo.KeyActionEnter = KeyActionEnum.None;
            this.gridWavePatternInfo.KeyActionTab = KeyActionEnum.MoveAcross;
            // AutoSearch is removed from the edit options, so typing does not select a matching
            // combo entry.
            this.gridWavePatternInfo.EditOptions = this.gridWavePatternInfo.EditOptions & ~EditFlags.AutoSearch;

            // Two columns: a fixed label column and one value column. Rows.Fixed is 0, so all five
            // rows hold settings.
            this.gridWavePatternInfo.Cols.Count = 2;
            this.gridWavePatternInfo.Cols.Fixed = 1;
            this.gridWavePatternInfo.Cols[0].Width = 195;
            this.gridWavePatternInfo.Cols[0].TextAlign = TextAlignEnum.LeftCenter;
            this.gridWavePatternInfo.Cols[1].TextAlign = TextAlignEnum.LeftCenter;

            this.gridWavePatternInfo.Rows.Count = 5;
            this.gridWavePatternInfo.Rows.Fixed = 0;
            this.gridWavePatternInfo.Rows.DefaultSize = 16;
            // These two rows get the tool tips from gridWavePatternInfo_MouseEnterCell when their
            // text is cut off.
            this.gridWavePatternInfo.Rows[1].StyleNew.Trimming = StringTrimming.EllipsisCharacter;
            this.gridWavePatternInfo.Rows[4].StyleNew.Trimming = StringTrimming.EllipsisCharacter;
            // Row 2's combo list is built once; row 3's depends on row 2 and is built here and
            // again after each row 2 edit.
            this.gridWavePatternInfo.Rows[2].ComboList = m_dialogControl.GetTranslationTableIdComboStr();
            // Only this list is rebuilt later, when row 2 is edited.
            this.gridWavePatternInfo.Rows[3].ComboList = m_dialogControl.GetTranslationTableRangeIdComboStr();    // これのみ行変更時に再設定
	        #endregion

            #endregion

            #region WAVE DETAIL GRID

            #region WAVE DETAIL GRID STYLE
            this.gridWaveDetail.ScrollBars = ScrollBars.Both;
            this.gridWaveDetail.ShowSortPosition = ShowSortPositionEnum.None;
            // With dragging and sorting off, columns and rows keep their positions, so the column
            // numbers used in the handlers and the line numbers in column 0 stay valid.
            this.gridWaveDetail.AllowDragging = AllowDraggingEnum.None;
            this.gridWaveDetail.AllowSorting = AllowSortingEnum.None;
            // Enter is turned off for grid navigation. gridWaveDetail_KeyDown and
            // MoveNextEditableCell handle it instead.
            this.gridWaveDetail.KeyActionEnter = KeyActionEnum.None;
            this.gridWaveDetail.KeyActionTab = KeyActionEnum.MoveAcross;
            this.gridWaveDetail.EditOptions = this.gridWavePatternInfo.EditOptions & ~EditFlags.AutoSearch;

            // グリッド全体
            this.gridWaveDetail.Cols.Count = 11;
            this.gridWaveDetail.Cols.Fixed = 1;
            this.gridWaveDetail.Cols[0].Width = 65;
            this.gridWaveDetail.Cols[1].Width = 90;
            this.gridWaveDetail.Cols[2].Width = 90;
            this.gridWaveDetail.Cols[3].Width = 90;
            this.gridWaveDetail.Cols[4].Width = 90;
            this.gridWaveDetail.Cols[5].Width = 90;
            this.gridWaveDetail.Cols[6].Width = 90;
            this.gridWaveDetail.Cols[7].Width = 110;
            this.gridWaveDetail.Cols[8].Width = 70;
            this.gridWaveDetail.Cols[9].Width = 70;
            this.gridWaveDetail.Cols[10].Width = 70;

            // Two fixed header rows followed by 360 data rows, numbered 1 to 360 in column 0.
            this.gridWaveDetail.Rows.Count = 362;
            this.gridWaveDetail.Rows.Fixed = 2;
            this.gridWaveDetail.Rows.DefaultSize = 16;

            // タイトル部
            this.gridWaveDetail.Rows[1].Height = 32;
            // With Custom merging, only the ranges added to MergedRanges below are merged.
            this.gridWaveDetail.AllowMerging = AllowMergingEnum.Custom;
            // Column 0 and columns 7 to 10 span both header rows. Column pairs 1–2, 3–4 and 5–6
            // share one top title and keep separate sub-titles in row 1.
            this.gridWaveDetail.MergedRanges.Add(this.gridWaveDetail.GetCellRange(0, 0, 1, 0));
            this.gridWaveDetail.MergedRanges.Add(this.gridWaveDetail.GetCellRange(0, 1, 0, 2));
            this.gridWaveDetail.MergedRanges.Add(this.gridWaveDetail.GetCellRange(0, 3, 0, 4));
            this.gridWaveDetail.MergedRanges.Add(this.gridWaveDetail.GetCellRange(0, 5, 0, 6));

            this.gridWaveDetail.MergedRanges.Add(this.gridWaveDetail.GetCellRange(0, 7, 1, 7));
            this.gridWaveDetail.MergedRanges.Add(this.gridWaveDetail.GetCellRange(0, 8, 1, 8));
            this.gridWaveDetail.MergedRanges.Add(this.gridWaveDetail.GetCellRange(0, 9, 1, 9));
            this.gridWaveDetail.MergedRanges.Add(this.gridWaveDetail.GetCellRange(0, 10, 1, 10));

            // Only columns 7, 8 and 10 get drop-down lists, and these are the columns whose change
            // defers the Enter move in AfterEdit.
            this.gridWaveDetail.Cols[7].ComboList = m_dialogControl.GetWavePatternComboStr();
            this.gridWaveDetail.Cols[8].ComboList = m_dialogControl.GetUpDownComboStr();
            this.gridWaveDetail.Cols[10].ComboList = m_dialogControl.GetPhaseComboStr();

            //ヘッダー書式
            this.gridWaveDetail.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[8].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[9].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[10].TextAlignFixed = TextAlignEnum.CenterCenter;

            this.gridWaveDetail.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
            this.gridWaveDetail.Cols[1].TextAlign = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[2].TextAlign = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[3].TextAlign = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[4].TextAlign = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[5].TextAlign = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[6].TextAlign = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[7].TextAlign = TextAlignEnum.LeftCenter;
            this.gridWaveDetail.Cols[8].TextAlign = TextAlignEnum.LeftCenter;
            this.gridWaveDetail.Cols[9].TextAlign = TextAlignEnum.RightCenter;
            this.gridWaveDetail.Cols[10].TextAlign = TextAlignEnum.RightCenter;

            #endregion

            // Column 0 is filled once here and never rewritten, because DispDetailGrid starts at
            // column 1.
            for (int r = 2; r < this.gridWaveDetail.Rows.Count; r++)
            {
                // Shows r - 1, so the first data row, grid row 2, is numbered 1. This matches the
                // index given to SetHighlight.
                this.gridWaveDetail[r, 0] = (r - 1).ToString(NumberFormat.DefaultInfo);         // SetGridStyleAndData()にて無条件に初期化
            }

            #endregion
        }

        /// <summary>
        /// スケール一覧 表示
        /// </summary>
        private void buttonDigitalValue_Click(object sender, EventArgs e)
        {
            // The form only forwards the click; what is shown is up to the controller.
            m_dialogControl.ShowDigitalValue();
        }

        #endregion

		#region "Component Designer generated code"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container that holds the tool tip and the three context menus;
            // base.Dispose releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout of the form. The combos start empty and the designer texts are
        /// replaced by SetResourceString. The graph picture box is 860 by 250, the same width as
        /// the horizontal scale panel and the same height as the vertical one, and the scale labels
        /// are placed inside those two panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuClickOnGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insLineStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delLineStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClickOnTerm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delTermToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separateOnTermMenu1 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClickNoTerm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addTermToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupWavePatternInfo = new System.Windows.Forms.GroupBox();
            this.gridWavePatternInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.labelWavePatternInfo = new System.Windows.Forms.Label();
            this.groupMagnify = new System.Windows.Forms.GroupBox();
            this.button100Percent = new System.Windows.Forms.Button();
            this.comboVert = new System.Windows.Forms.ComboBox();
            this.labelPercentV = new System.Windows.Forms.Label();
            this.labelVertMagnify = new System.Windows.Forms.Label();
            this.comboHoriz = new System.Windows.Forms.ComboBox();
            this.labelPercentH = new System.Windows.Forms.Label();
            this.labelHorizMagnify = new System.Windows.Forms.Label();
            this.buttonDigitalValue = new System.Windows.Forms.Button();
            this.groupWaveGraph = new System.Windows.Forms.GroupBox();
            this.pictureWaveGraph = new System.Windows.Forms.PictureBox();
            this.horizScrollBar = new System.Windows.Forms.HScrollBar();
            this.vertScrollBar = new System.Windows.Forms.VScrollBar();
            this.buttonInitGraph = new System.Windows.Forms.Button();
            this.labelCoordinatesTitle = new System.Windows.Forms.Label();
            this.labelCoordinates = new System.Windows.Forms.Label();
            this.labelDigitalValue = new System.Windows.Forms.Label();
            this.labelGraphGuide = new System.Windows.Forms.Label();
            this.labelVscaleMid = new System.Windows.Forms.Label();
            this.labelVscaleMin = new System.Windows.Forms.Label();
            this.labelVscaleMax = new System.Windows.Forms.Label();
            this.labelHscale3q = new System.Windows.Forms.Label();
            this.labelHscaleMid = new System.Windows.Forms.Label();
            this.labelHscale1q = new System.Windows.Forms.Label();
            this.labelHscaleMin = new System.Windows.Forms.Label();
            this.labelHscaleMax = new System.Windows.Forms.Label();
            this.labelDataCount = new System.Windows.Forms.Label();
            this.groupWaveDetail = new System.Windows.Forms.GroupBox();
            this.gridWaveDetail = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.labelWaveDetailInfo = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelHscale = new System.Windows.Forms.Panel();
            this.panelVscale = new System.Windows.Forms.Panel();
            this.groupWavePatternInfo.SuspendLayout();
            this.groupMagnify.SuspendLayout();
            this.groupWaveGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWaveGraph)).BeginInit();
            this.groupWaveDetail.SuspendLayout();
            this.menuClickNoTerm.SuspendLayout();
            this.menuClickOnTerm.SuspendLayout();
            this.menuClickOnGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuClickOnGrid
            // 
            this.menuClickOnGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insLineStripMenuItem,
            this.delLineStripMenuItem});
            this.menuClickOnGrid.Name = "menuClickOnGrid";
            this.menuClickOnGrid.Size = new System.Drawing.Size(137, 200);
            // 
            // insLineStripMenuItem
            // 
            this.insLineStripMenuItem.Name = "insLineStripMenuItem";
            this.insLineStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.insLineStripMenuItem.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_insLine_Menu;
            // 
            // delLineStripMenuItem
            // 
            this.delLineStripMenuItem.Name = "delLineStripMenuItem";
            this.delLineStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.delLineStripMenuItem.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_delLine_Menu;
            // 
            // menuClickOnTerm
            // 
            this.menuClickOnTerm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delTermToolStripMenuItem,
            this.separateOnTermMenu1,
            this.defaultToolStripMenuItem,
            this.arcToolStripMenuItem,
            this.lineToolStripMenuItem,
            this.expToolStripMenuItem,
            this.logToolStripMenuItem,
            this.sinToolStripMenuItem,
            this.cosToolStripMenuItem});
            this.menuClickOnTerm.Name = "menuClickOnTerm";
            this.menuClickOnTerm.Size = new System.Drawing.Size(137, 200);
            // 
            // delTermToolStripMenuItem
            // 
            this.delTermToolStripMenuItem.Name = "delTermToolStripMenuItem";
            this.delTermToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.delTermToolStripMenuItem.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_delTerm_Menu;
            // 
            // separateOnTermMenu1
            // 
            this.separateOnTermMenu1.Name = "separateOnTermMenu1";
            this.separateOnTermMenu1.Size = new System.Drawing.Size(145, 6);
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.defaultToolStripMenuItem.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_defaultWavePattern_Menu;
            // 
            // arcToolStripMenuItem
            // 
            this.arcToolStripMenuItem.Name = "arcToolStripMenuItem";
            this.arcToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.arcToolStripMenuItem.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_arcWavePattern_Menu;
            // 
            // lineToolStripMenuItem
            // 
            this.lineToolStripMenuItem.Name = "lineToolStripMenuItem";
            this.lineToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.lineToolStripMenuItem.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_lineWavePattern_Menu;
            // 
            // expToolStripMenuItem
            // 
            this.expToolStripMenuItem.Name = "expToolStripMenuItem";
            this.expToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.expToolStripMenuItem.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_expWavePattern_Menu;
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.logToolStripMenuItem.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_logWavePattern_Menu;
            // 
            // sinToolStripMenuItem
            // 
            this.sinToolStripMenuItem.Name = "sinToolStripMenuItem";
            this.sinToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.sinToolStripMenuItem.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_sinWavePattern_Menu;
            // 
            // cosToolStripMenuItem
            // 
            this.cosToolStripMenuItem.Name = "cosToolStripMenuItem";
            this.cosToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.cosToolStripMenuItem.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_cosWavePattern_Menu;
            // 
            // menuClickNoTerm
            // 
            this.menuClickNoTerm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTermToolStripMenuItem});
            this.menuClickNoTerm.Name = "menuClickNoTerm";
            this.menuClickNoTerm.Size = new System.Drawing.Size(137, 200);
            // 
            // addTermToolStripMenuItem
            // 
            this.addTermToolStripMenuItem.Name = "addTermToolStripMenuItem";
            this.addTermToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.addTermToolStripMenuItem.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_addTerm_Menu;
            // 
            // groupWavePatternInfo
            // 
            this.groupWavePatternInfo.Controls.Add(this.gridWavePatternInfo);
            this.groupWavePatternInfo.Controls.Add(this.labelWavePatternInfo);
            this.groupWavePatternInfo.Location = new System.Drawing.Point(11, 6);
            this.groupWavePatternInfo.Name = "groupBox1";
            this.groupWavePatternInfo.Size = new System.Drawing.Size(369, 139);
            this.groupWavePatternInfo.TabIndex = 1000;
            this.groupWavePatternInfo.TabStop = true;
            this.groupWavePatternInfo.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_wavePatternInfolabel_Box;
            // 
            // gridWavePatternInfo
            // 
            this.gridWavePatternInfo.Location = new System.Drawing.Point(8, 35);
            this.gridWavePatternInfo.Name = "infoGrid";
            this.gridWavePatternInfo.Size = new System.Drawing.Size(351, 95);
            this.gridWavePatternInfo.TabIndex = 1010;
            this.gridWavePatternInfo.Rows.MinSize = 18;
            this.gridWavePatternInfo.UseCompatibleTextRendering = false;
            // 
            // labelWavePatternInfo
            // 
            this.labelWavePatternInfo.AutoSize = true;
            this.labelWavePatternInfo.Location = new System.Drawing.Point(6, 17);
            this.labelWavePatternInfo.Name = "label2";
            this.labelWavePatternInfo.Size = new System.Drawing.Size(182, 12);
            this.labelWavePatternInfo.TabIndex = 0;
            this.labelWavePatternInfo.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_waveTitleLabel_Label;
            this.labelWavePatternInfo.UseCompatibleTextRendering = false;
            // 
            // groupMagnify
            // 
            this.groupMagnify.Controls.Add(this.button100Percent);
            this.groupMagnify.Controls.Add(this.comboVert);
            this.groupMagnify.Controls.Add(this.labelPercentV);
            this.groupMagnify.Controls.Add(this.labelVertMagnify);
            this.groupMagnify.Controls.Add(this.comboHoriz);
            this.groupMagnify.Controls.Add(this.labelPercentH);
            this.groupMagnify.Controls.Add(this.labelHorizMagnify);
            this.groupMagnify.Location = new System.Drawing.Point(387, 78);
            this.groupMagnify.Name = "groupBox2";
            this.groupMagnify.Size = new System.Drawing.Size(423, 67);
            this.groupMagnify.TabIndex = 1020;
            this.groupMagnify.TabStop = true;
            this.groupMagnify.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_magnifyTitleLabel_Box;
            // 
            // button100Percent
            // 
            this.button100Percent.Location = new System.Drawing.Point(273, 23);
            this.button100Percent.Name = "button1";
            this.button100Percent.Size = new System.Drawing.Size(138, 24);
            this.button100Percent.TabIndex = 1050;
            this.button100Percent.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percent100Button_Button;
            this.button100Percent.UseCompatibleTextRendering = false;
            this.button100Percent.UseVisualStyleBackColor = true;
            // 
            // comboVert
            // 
            this.comboVert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVert.FormattingEnabled = true;
            this.comboVert.Items.AddRange(new object[] {
            });
            this.comboVert.Location = new System.Drawing.Point(191, 25);
            this.comboVert.Name = "comboVert";
            this.comboVert.Size = new System.Drawing.Size(51, 20);
            this.comboVert.TabIndex = 1040;
            // 
            // labelPercentV
            // 
            this.labelPercentV.Location = new System.Drawing.Point(244, 24);
            this.labelPercentV.Name = "label5";
            this.labelPercentV.Size = new System.Drawing.Size(17, 24);
            this.labelPercentV.TabIndex = 4;
            this.labelPercentV.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percentV_Label;
            this.labelPercentV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPercentV.UseCompatibleTextRendering = false;
            // 
            // labelVertMagnify
            // 
            this.labelVertMagnify.Location = new System.Drawing.Point(134, 24);
            this.labelVertMagnify.Name = "label6";
            this.labelVertMagnify.Size = new System.Drawing.Size(55, 24);
            this.labelVertMagnify.TabIndex = 1039;
            this.labelVertMagnify.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_wavePointYTitleLabel_Label;
            this.labelVertMagnify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelVertMagnify.UseCompatibleTextRendering = false;
            this.labelVertMagnify.UseMnemonic = true;
            // 
            // comboHoriz
            // 
            this.comboHoriz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHoriz.FormattingEnabled = true;
            this.comboHoriz.Items.AddRange(new object[] {
            });
            this.comboHoriz.Location = new System.Drawing.Point(60, 25);
            this.comboHoriz.Name = "comboHoriz";
            this.comboHoriz.Size = new System.Drawing.Size(51, 20);
            this.comboHoriz.TabIndex = 1030;
            // 
            // labelPercentH
            // 
            this.labelPercentH.Location = new System.Drawing.Point(113, 24);
            this.labelPercentH.Name = "label4";
            this.labelPercentH.Size = new System.Drawing.Size(17, 24);
            this.labelPercentH.TabIndex = 1;
            this.labelPercentH.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percentV_Label;
            this.labelPercentH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPercentH.UseCompatibleTextRendering = false;
            // 
            // labelHorizMagnify
            // 
            this.labelHorizMagnify.Location = new System.Drawing.Point(3, 24);
            this.labelHorizMagnify.Name = "label3";
            this.labelHorizMagnify.Size = new System.Drawing.Size(55, 24);
            this.labelHorizMagnify.TabIndex = 1029;
            this.labelHorizMagnify.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_wavePointYBaseLabel_Label;
            this.labelHorizMagnify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelHorizMagnify.UseCompatibleTextRendering = false;
            this.labelHorizMagnify.UseMnemonic = true;
            // 
            // buttonDigitalValue
            // 
            this.buttonDigitalValue.Location = new System.Drawing.Point(821, 88);
            this.buttonDigitalValue.Name = "button2";
            this.buttonDigitalValue.Size = new System.Drawing.Size(156, 39);
            this.buttonDigitalValue.TabIndex = 1070;
            this.buttonDigitalValue.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_showDigitalValueButton_Button;
            this.buttonDigitalValue.UseCompatibleTextRendering = false;
            this.buttonDigitalValue.UseVisualStyleBackColor = true;
            // 
            // groupWaveGraph
            // 
            this.groupWaveGraph.Controls.Add(this.pictureWaveGraph);
            this.groupWaveGraph.Controls.Add(this.buttonInitGraph);
            this.groupWaveGraph.Controls.Add(this.horizScrollBar);
            this.groupWaveGraph.Controls.Add(this.vertScrollBar);
            this.groupWaveGraph.Controls.Add(this.labelCoordinates);
            this.groupWaveGraph.Controls.Add(this.labelDigitalValue);
            this.groupWaveGraph.Controls.Add(this.labelGraphGuide);
            this.groupWaveGraph.Controls.Add(this.panelHscale);
            this.groupWaveGraph.Controls.Add(this.panelVscale);
            this.groupWaveGraph.Controls.Add(this.labelDataCount);
            this.groupWaveGraph.Location = new System.Drawing.Point(11, 151);
            this.groupWaveGraph.Name = "groupWaveGraph";
            this.groupWaveGraph.Size = new System.Drawing.Size(962, 350);
            this.groupWaveGraph.TabIndex = 1080;
            this.groupWaveGraph.TabStop = true;
            this.groupWaveGraph.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_graphTitleLabel_Box;
            // 
            // pictureWaveGraph
            // 
            this.pictureWaveGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureWaveGraph.Location = new System.Drawing.Point(53, 59);
            this.pictureWaveGraph.Name = "pictureWaveGraph";
            this.pictureWaveGraph.Size = new System.Drawing.Size(860, 250);
            this.pictureWaveGraph.TabIndex = 1100;
            this.pictureWaveGraph.TabStop = false;
            // 
            // horizScrollBar
            // 
            this.horizScrollBar.Location = new System.Drawing.Point(53, 295);
            this.horizScrollBar.Name = "horizScrollBar";
            this.horizScrollBar.Size = new System.Drawing.Size(860, 16);
            this.horizScrollBar.TabIndex = 6;
            // 
            // vertScrollBar
            // 
            this.vertScrollBar.Location = new System.Drawing.Point(897, 59);
            this.vertScrollBar.Name = "vertScrollBar";
            this.vertScrollBar.Size = new System.Drawing.Size(16, 234);
            this.vertScrollBar.TabIndex = 7;
            // 
            // buttonInitGraph
            // 
            this.buttonInitGraph.Location = new System.Drawing.Point(799, 20);
            this.buttonInitGraph.Name = "buttonInitGraph";
            this.buttonInitGraph.Size = new System.Drawing.Size(121, 24);
            this.buttonInitGraph.TabIndex = 1090;
            this.buttonInitGraph.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_graphInitButton_Button;
            this.buttonInitGraph.UseCompatibleTextRendering = false;
            this.buttonInitGraph.UseVisualStyleBackColor = true;
            // 
            // labelCoordinatesTitle
            // 
            this.labelCoordinatesTitle.Location = new System.Drawing.Point(518, 329);
            this.labelCoordinatesTitle.Name = "labelCoordinatesTitle";
            this.labelCoordinatesTitle.Size = new System.Drawing.Size(100, 17);
            this.labelCoordinatesTitle.TabIndex = 12;
            this.labelCoordinatesTitle.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_coordinatesValueTitle_Label;
            this.labelCoordinatesTitle.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.labelCoordinatesTitle.UseCompatibleTextRendering = false;
            // 
            // labelCoordinates
            // 
            this.labelCoordinates.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCoordinates.Location = new System.Drawing.Point(628, 329);
            this.labelCoordinates.Name = "labelCoordinates";
            this.labelCoordinates.Size = new System.Drawing.Size(137, 17);
            this.labelCoordinates.TabIndex = 12;
            this.labelCoordinates.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_coordinatesValue_Label;
            this.labelCoordinates.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelCoordinates.UseCompatibleTextRendering = false;
            // 
            // labelDigitalValue
            // 
            this.labelDigitalValue.AutoSize = true;
            this.labelDigitalValue.Location = new System.Drawing.Point(6, 45);
            this.labelDigitalValue.Name = "labelDigitalValue";
            this.labelDigitalValue.Size = new System.Drawing.Size(70, 12);
            this.labelDigitalValue.TabIndex = 11;
            this.labelDigitalValue.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percent_Label;
            this.labelDigitalValue.UseCompatibleTextRendering = false;
            // 
            // labelGraphGuide
            // 
            this.labelGraphGuide.AutoSize = true;
            this.labelGraphGuide.Location = new System.Drawing.Point(6, 15);
            this.labelGraphGuide.Name = "labelGraphGuide";
            this.labelGraphGuide.Size = new System.Drawing.Size(343, 24);
            this.labelGraphGuide.TabIndex = 10;
            this.labelGraphGuide.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_graphManipulateLabel_Label;
            this.labelGraphGuide.UseCompatibleTextRendering = false;
            // 
            // labelVscaleMid
            // 
            this.labelVscaleMid.Location = new System.Drawing.Point(-6, 180);
            this.labelVscaleMid.Name = "labelVscaleMid";
            this.labelVscaleMid.Size = new System.Drawing.Size(46, 16);
            this.labelVscaleMid.TabIndex = 9;
            this.labelVscaleMid.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percentV_Label;
            this.labelVscaleMid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelVscaleMid.UseCompatibleTextRendering = false;
            // 
            // labelVscaleMin
            // 
            this.labelVscaleMin.Location = new System.Drawing.Point(-6, 295);
            this.labelVscaleMin.Name = "labelVscaleMin";
            this.labelVscaleMin.Size = new System.Drawing.Size(46, 16);
            this.labelVscaleMin.TabIndex = 9;
            this.labelVscaleMin.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percentV_Label;
            this.labelVscaleMin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelVscaleMin.UseCompatibleTextRendering = false;
            // 
            // labelVscaleMax
            // 
            this.labelVscaleMax.Location = new System.Drawing.Point(-6, 0);
            this.labelVscaleMax.Name = "labelVscaleMax";
            this.labelVscaleMax.Size = new System.Drawing.Size(46, 16);
            this.labelVscaleMax.TabIndex = 9;
            this.labelVscaleMax.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percentV_Label;
            this.labelVscaleMax.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.labelVscaleMax.UseCompatibleTextRendering = false;
            // 
            // labelHscale3q
            // 
            this.labelHscale3q.Location = new System.Drawing.Point(678, 0);
            this.labelHscale3q.Name = "labelHscale3q";
            this.labelHscale3q.Size = new System.Drawing.Size(46, 16);
            this.labelHscale3q.TabIndex = 8;
            this.labelHscale3q.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percentV_Label;
            this.labelHscale3q.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelHscale3q.UseCompatibleTextRendering = false;
            // 
            // labelHscaleMid
            // 
            this.labelHscaleMid.Location = new System.Drawing.Point(463, 0);
            this.labelHscaleMid.Name = "labelHscaleMid";
            this.labelHscaleMid.Size = new System.Drawing.Size(46, 16);
            this.labelHscaleMid.TabIndex = 7;
            this.labelHscaleMid.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percentV_Label;
            this.labelHscaleMid.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelHscaleMid.UseCompatibleTextRendering = false;
            // 
            // labelHscale1q
            // 
            this.labelHscale1q.Location = new System.Drawing.Point(248, 0);
            this.labelHscale1q.Name = "labelHscale1q";
            this.labelHscale1q.Size = new System.Drawing.Size(46, 16);
            this.labelHscale1q.TabIndex = 6;
            this.labelHscale1q.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percentV_Label;
            this.labelHscale1q.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelHscale1q.UseCompatibleTextRendering = false;
            // 
            // labelHscaleMin
            // 
            this.labelHscaleMin.Location = new System.Drawing.Point(51, 0);
            this.labelHscaleMin.Name = "labelHscaleMin";
            this.labelHscaleMin.Size = new System.Drawing.Size(46, 16);
            this.labelHscaleMin.TabIndex = 5;
            this.labelHscaleMin.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percentV_Label;
            this.labelHscaleMin.UseCompatibleTextRendering = false;
            // 
            // labelHscaleMax
            // 
            this.labelHscaleMax.Location = new System.Drawing.Point(871, 0);
            this.labelHscaleMax.Name = "labelHscaleMax";
            this.labelHscaleMax.Size = new System.Drawing.Size(46, 16);
            this.labelHscaleMax.TabIndex = 4;
            this.labelHscaleMax.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percentV_Label;
            this.labelHscaleMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelHscaleMax.UseCompatibleTextRendering = false;
            // 
            // labelDataCount
            // 
            this.labelDataCount.AutoSize = false;
            this.labelDataCount.Location = new System.Drawing.Point(783, 332);
            this.labelDataCount.Name = "labelDataCount";
            this.labelDataCount.Size = new System.Drawing.Size(145, 16);
            this.labelDataCount.TabIndex = 3;
            this.labelDataCount.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_percent_Label;
            this.labelDataCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDataCount.UseCompatibleTextRendering = false;
            // 
            // groupWaveDetail
            // 
            this.groupWaveDetail.Controls.Add(this.gridWaveDetail);
            this.groupWaveDetail.Controls.Add(this.labelWaveDetailInfo);
            this.groupWaveDetail.Location = new System.Drawing.Point(11, 506);
            this.groupWaveDetail.Name = "groupWaveDetail";
            this.groupWaveDetail.Size = new System.Drawing.Size(962, 162);
            this.groupWaveDetail.TabIndex = 1110;
            this.groupWaveDetail.TabStop = false;
            this.groupWaveDetail.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_wavePointInfoTitleLabel_Box;
            // 
            // gridWaveDetail
            // 
            this.gridWaveDetail.Location = new System.Drawing.Point(8, 33);
            this.gridWaveDetail.Name = "gridWaveDetail";
            this.gridWaveDetail.Size = new System.Drawing.Size(946, 126);
            this.gridWaveDetail.TabIndex = 1120;
            this.gridWaveDetail.Rows.MinSize = 18;
            this.gridWaveDetail.UseCompatibleTextRendering = false;
            // 
            // labelWaveDetailInfo
            // 
            this.labelWaveDetailInfo.AutoSize = true;
            this.labelWaveDetailInfo.Location = new System.Drawing.Point(6, 17);
            this.labelWaveDetailInfo.Name = "labelWaveDetailInfo";
            this.labelWaveDetailInfo.Size = new System.Drawing.Size(356, 12);
            this.labelWaveDetailInfo.TabIndex = 0;
            this.labelWaveDetailInfo.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_wavePointInfoComment_Label;
            this.labelWaveDetailInfo.UseCompatibleTextRendering = false;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(808, 672);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(66, 23);
            this.buttonOk.TabIndex = 1150;
            this.buttonOk.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_okButton_Button;
            this.buttonOk.UseCompatibleTextRendering = false;
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(883, 672);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(66, 23);
            this.buttonCancel.TabIndex = 1160;
            this.buttonCancel.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_cancelButton_Button;
            this.buttonCancel.UseCompatibleTextRendering = false;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelHscale
            // 
            this.panelHscale.Controls.Add(this.labelHscaleMin);
            this.panelHscale.Controls.Add(this.labelHscale1q);
            this.panelHscale.Controls.Add(this.labelHscaleMid);
            this.panelHscale.Controls.Add(this.labelHscale3q);
            this.panelHscale.Controls.Add(this.labelHscaleMax);
            this.panelHscale.Location = new System.Drawing.Point(53, 314);
            this.panelHscale.Name = "panelHscale";
            this.panelHscale.Size = new System.Drawing.Size(860, 16);
            this.panelHscale.TabIndex = 1102;
            // 
            // panelVscale
            // 
            this.panelVscale.Controls.Add(this.labelVscaleMin);
            this.panelVscale.Controls.Add(this.labelVscaleMid);
            this.panelVscale.Controls.Add(this.labelVscaleMax);
            this.panelVscale.Location = new System.Drawing.Point(13, 59);
            this.panelVscale.Name = "panelVscale";
            this.panelVscale.Size = new System.Drawing.Size(40, 250);
            this.panelVscale.TabIndex = 1101;
            // 
            // TranslationTablePtDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(996, 699);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupWaveDetail);
            this.Controls.Add(this.groupWaveGraph);
            this.Controls.Add(this.buttonDigitalValue);
            this.Controls.Add(this.groupMagnify);
            this.Controls.Add(this.groupWavePatternInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TranslationTablePtDlg";
            this.ShowIcon = false;
            this.Text = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.StringResource.DTBLPTLab_dlgCaption_Dlg;
            this.groupWavePatternInfo.ResumeLayout(false);
            this.groupWavePatternInfo.PerformLayout();
            this.groupMagnify.ResumeLayout(false);
            this.groupMagnify.PerformLayout();
            this.groupWaveGraph.ResumeLayout(false);
            this.groupWaveGraph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWaveGraph)).EndInit();
            this.menuClickOnTerm.ResumeLayout(false);
            this.menuClickNoTerm.ResumeLayout(false);
            this.menuClickOnGrid.ResumeLayout(false);
            this.groupWaveDetail.ResumeLayout(false);
            this.groupWaveDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;   
        }
		#endregion

    }
}
