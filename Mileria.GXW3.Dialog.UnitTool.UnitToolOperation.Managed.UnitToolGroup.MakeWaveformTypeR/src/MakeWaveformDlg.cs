/*
 * Shows a dialog for building waveform parameters. All data and rules live in a
 * MakeWaveformDlgCtrl controller. Initialize must run before the form is shown: it creates the
 * controller, builds and styles two grids, loads localized text and the unit-type list, and only
 * then wires the event handlers. The pattern grid has one column per waveform point, and the
 * channel-setting grid has one column per output channel. Edits, key presses and the open, save,
 * card and device buttons each call the controller, then redraw the affected grid cells and run
 * UpdateColorAndValueAndMask. That method recomputes cell colors, the data and free counts, the
 * error cells and which write buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// 波形パラメータ作成/修正ダイアログクラス
    /// </summary>
    public partial class MakeWaveformDlg : Form
    {
        /// <summary>
        /// Created in Initialize and used by every handler afterwards, so no handler may run before
        /// Initialize has returned true.
        /// </summary>
        private MakeWaveformDlgCtrl m_dialogControl;                            // 波形ダイアログコントローラ
        /// <summary>
        /// Refilled on every call to UpdateColorAndValueAndMask. chDataGrid_AfterEdit reads it
        /// right after that call to decide whether to show a range error.
        /// </summary>
        private List<MakeWaveformDlgCtrl.CellListItem> m_errorCellList;         // エラーセルリスト

        // 波形種別取得用情報
        private string OVER_ICON_RESOURCE_NAME = "Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup._Image.WfOverSize.ico";

        // 定数
        private readonly int WAVE_PT_MAX = MakeWaveformCommon.WF_PTNO_MAX;      // 生成可能波形点数
        /// <summary>
        /// Number of data columns in gridChSetting; the grid gets CHANNEL_MAX + 1 columns because
        /// column 0 is the fixed label column.
        /// </summary>
        private readonly int CHANNEL_MAX = MakeWaveformCommon.CHANNEL_MAX;      // グリッドセル列数（チャンネル情報用）
        /// <summary>
        /// Data rows 1 to 7 of gridChSetting, each labelled in SetResourceString; the grid gets 8
        /// rows because row 0 is the fixed channel-header row.
        /// </summary>
        private readonly int CH_SETTING_MAX_LINE = 7;                           // グリッドセル行数（チャンネル情報用）

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MakeWaveformDlg()
        {
        }
        /// <summary>
        /// 波形ダイアログ初期化
        /// </summary>
        /// <returns>初期化結果</returns>
        public bool Initialize()
        {
            // 波形ダイアログのコントローラを生成
            m_dialogControl = new MakeWaveformDlgCtrl();
            // On failure this returns before InitializeComponent, so no controls or handlers exist
            // and the caller must not show the form.
            if (!m_dialogControl.Initialize())
            {
                // No error list, fonts or controls are set up on this path.
                return (false);
            }

            // エラーセルリストを生成
            m_errorCellList = new List<MakeWaveformDlgCtrl.CellListItem>();

            // 文字列管理機能を生成する
            StringTable strTable = StringTable.CreateStringTable(this);

            // 画面のすべての font をシステムフォントに変更する
            FontSizeAdjustment.ChangeFontName(this, strTable.GetFontName());

            // 韓国語・中国語(繁体字)選択時はFontサイズを半角8に変更する
            if (strTable.GetCulture() == "ko-KR" || strTable.GetCulture() == "zh-TW")
            {
                // フォント変更
                const int HALF_SPACE_FONT_SIZE = 8;

                // Keeps the current font name, style and character set and changes only the size
                // to 8 points. It runs before InitializeComponent, so the controls created there
                // are built under the smaller size.
                Font = new Font(Font.Name, HALF_SPACE_FONT_SIZE, Font.Style, GraphicsUnit.Point, Font.GdiCharSet, Font.GdiVerticalFont);
            }

            // 画面を初期化する
            InitializeComponent();

            // テキスト描画処理の描画処理を切替える
            IntelliTextRenderCtrl.ChgTextRender(Controls);

            // グリッドスタイル設定とデータ表示
            SetGridStyleAndData();

            // リソース文字列をセットする
            SetResourceString();

            // 波形種別コンボボックスのイベント処理を登録する
            comboUnitType.SelectedIndex = 0;
            // The handler is attached only after SelectedIndex is set to 0, so the first selection
            // does not run comboBox1_SelectedIndexChanged. SetResourceString has already replaced
            // the combo items with the controller's list, which must hold at least one entry for
            // index 0 to be valid.
            comboUnitType.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            // Because the handler did not fire for the first selection, the controller is told the
            // initial unit type here, before either grid is filled from it.
            m_dialogControl.SetUnitType(comboUnitType.Text);

            // 波形点グリッドに表示する
            DispDataPatternGrid();

            // 「波形出力設定」グリッドへ表示
            DispDataInfoGrid();

            // 波形点グリッドのイベント処理を登録する
            gridWavePattern.KeyDown += new KeyEventHandler(gridWavePattern_KeyDown);
            // 波形点グリッドイメージのダブルクリック
            gridWavePattern.DoubleClick += new EventHandler(patternGrid_DoubleClick);
            // 波形点表示領域（5行目）にマウスポインタが入った時とポインタが出る時
            gridWavePattern.MouseEnterCell += new RowColEventHandler(gridWavePattern_MouseEnterCell);
            // The enter and leave handlers together make the tooltip follow row 5 only; leaving
            // any cell clears it.
            gridWavePattern.MouseLeaveCell += new RowColEventHandler(gridWavePattern_MouseLeaveCell);
            // 波形出力設定グリッドのイベント処理を登録する
            gridChSetting.BeforeEdit += new RowColEventHandler(chDataGrid_BeforeEdit);
            // SetupEditor limits the text length by row, and KeyPressEdit then filters each typed
            // character, so both checks apply to the same editor.
            gridChSetting.SetupEditor += new RowColEventHandler(gridChSetting_SetupEditor);
            gridChSetting.AfterEdit += new RowColEventHandler(chDataGrid_AfterEdit);
            gridChSetting.AfterRowColChange += new RangeEventHandler(chDataGrid_AfterRowColChange);
            gridChSetting.KeyDown += new KeyEventHandler(gridChSetting_KeyDown);
            // BeforeEdit blocks non-editable cells before the editor opens, and KeyDown applies
            // the same check for Delete, so cells that cannot be edited cannot be cleared.
            gridChSetting.KeyPressEdit += new KeyPressEditEventHandler(gridChSetting_KeyPressEdit);

            // ファイル操作ボタンのイベント処理を登録する
            buttonFileSave.Click += new EventHandler(buttonFileSave_Click);
            // Save only exports. Open re-imports and redraws the whole dialog, including the combo
            // box text.
            buttonFileOpen.Click += new EventHandler(buttonFileOpen_Click);

            // カード操作ボタンのイベント処理を登録する
            buttonReadCard.Click += new EventHandler(buttonReadCard_Click);
            // The card buttons use the controller's CSV import and export.
            buttonWriteCard.Click += new EventHandler(buttonWriteCard_Click);

            // デバイス操作ボタンのイベント処理を登録する
            buttonDeviceRead.Click += new EventHandler(buttonReadDevice_Click);
            // The device buttons use the controller's device-memory import and export.
            // UpdateColorAndValueAndMask may disable them.
            buttonWriteDevice.Click += new EventHandler(buttonWriteDevice_Click);

            // ウィンドウ破棄のイベント処理を登録する
            this.FormClosing += new FormClosingEventHandler(MakeWaveformDlg_FormClosing);
            // FormClosing can veto the close through the controller's CanClose. FormClosed then
            // releases the controller's resources and disposes the form.
            this.FormClosed += new FormClosedEventHandler(MakeWaveformDlg_FormClosed);

            // グリッド表示色、色々な値とマスク表示色を更新する
            UpdateColorAndValueAndMask();

            // カーソル位置をアクティブコントロールにする
            this.ActiveControl = gridWavePattern;
            // Puts the cursor on column 1, the first waveform point, because column 0 is the fixed
            // label column. Row 0 is the point-number row.
            gridWavePattern.Row = 0;
            gridWavePattern.Col = 1;

            // [閉じる]ボタンにフォーカスを移動
            buttonClose.DialogResult = DialogResult.Cancel;
            // Escape triggers buttonClose, whose Cancel result closes the dialog. The FormClosing
            // handler can still cancel that close.
            this.CancelButton = buttonClose;

            // True means the controls, handlers and first display are all in place.
            return (true);
        }

        /// <summary>
        /// 波形点グリッドでキーダウンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridWavePattern_KeyDown(object sender, KeyEventArgs e)
        {

            // Any other key is left to the grid's default handling.
            if (Keys.Delete != e.KeyCode && Keys.Return != e.KeyCode)
            {
                return;
            }

            // Delete clears the point in the cursor column, and Return opens the point editor for
            // it. Both redraw only when the controller reports a change.
            if (Keys.Delete == e.KeyCode)
            {
                // 削除キーが押された
                if (m_dialogControl.DeleteWfPt(gridWavePattern.Col))
                {
                    // 波形点を削除できた
                    DispDataPatternGridCol(gridWavePattern.Col, true);
                    // Only the changed column of the pattern grid is redrawn. The channel grid is
                    // refilled in full because a point change can alter its values.
                    DispDataInfoGrid();
                    // Recolors cells and recomputes counts, errors and button states after the
                    // point change.
                    UpdateColorAndValueAndMask();
                }
            }
            else
            {
                // エンターキーが押された
                if (m_dialogControl.ShowPtDialog(gridWavePattern.Col))
                {
                    // 波形点を設定できた
                    DispDataPatternGridCol(gridWavePattern.Col, true);
                    // Same refresh sequence as for Delete, here after the point dialog was
                    // accepted.
                    DispDataInfoGrid();
                    UpdateColorAndValueAndMask();
                }
            }
        }

        /// <summary>
        /// 波形出力設定グリッドでキーダウンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridChSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // 編集可能なセルかチェックする
            if (!(m_dialogControl.IsEditableChSetting(gridChSetting.Row, gridChSetting.Col)))
            {
                // Delete on a cell the controller reports as non-editable is ignored.
                return;
            }

            // Only Delete is handled here; other keys reach the grid's normal editing.
            if (Keys.Delete == e.KeyCode)
            {
                // 削除キーが押された
                m_dialogControl.DeleteInChSetting(gridChSetting.Row, gridChSetting.Col);
                // The whole channel grid is redrawn because clearing one cell can change values
                // the controller shows elsewhere.
                DispDataInfoGrid();
                // Recomputes colors, counts, error cells and button states after the clear.
                UpdateColorAndValueAndMask();
            }
        }

        /// <summary>
        /// 波形出力設定グリッドKeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridChSetting_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Only text-box editors are filtered. The text read is the editor content before the
            // key is applied, and setting Handled to true drops the character.
            if (gridChSetting.Editor is TextBox)
            {
                // エディットキーボードインプット前の文字列を取得する
                string textValue = ((TextBox)gridChSetting.Editor).Text;

                // 入力された文字はグリッドのセル入力文字列としてふさわしくないかチェック
                e.Handled = m_dialogControl.IsIllegalInput(e.Row, e.KeyChar, textValue);
            }
        }

        /// <summary>
        /// 色と値とマスクの表示内容を更新処理
        /// </summary>
        private void UpdateColorAndValueAndMask()
        {
            // グリッドテキスト表示色、背景色を取得して設定
            Color fc = new Color();
            // Filled by reference for each cell by GetChSettingCellColor.
            Color bc = new Color();

            // Loops start at 1 to skip the fixed header row and label column. Each data cell gets
            // the base colors the controller chooses for it.
            for (int row = 1; row < gridChSetting.Rows.Count; row++)
            {
                // Covers all channel columns, Cols.Count − 1 of them.
                for (int col = 1; col < gridChSetting.Cols.Count; col++)
                {
                    // セルのテキスト表示色、背景色を取得
                    m_dialogControl.GetChSettingCellColor(row, col, ref fc, ref bc);
                    // StyleNew gives the cell its own style, so changing it does not affect other
                    // cells.
                    CellRange range = gridChSetting.GetCellRange(row, col);
                    // Error cells are painted over again further down, so the error colors
                    // override these base colors.
                    range.StyleNew.ForeColor = fc;      // テキスト表示色
                    // Background color chosen by the controller for this cell.
                    range.StyleNew.BackColor = bc;      // 背景色
                }
            }

            // Filled by CheckAndCountData and shown in labelDataCount.
            int dataCnt = 0;                // 有効データ数
            // Filled by CheckAndCountData and shown in labelFreeCount.
            int freeCnt = 0;                // 空きデータ数

            // クリアに使用するのでにここで初期化する
            this.m_errorCellList.Clear();

            // データ数と空きデータ数を取得する
            if (m_dialogControl.CheckAndCountData(ref dataCnt, ref freeCnt, ref m_errorCellList))
            {
                // 総容量オーバーがある。
                // オーバーサイズマークを表示する
                this.labelOverIcon.Visible = true;
                // A true result from CheckAndCountData shows the icon and text together.
                this.labelOverText.Visible = true;
            }
            else
            {
                // 総容量オーバーがない。
                // オーバーサイズマークを消す
                this.labelOverIcon.Visible = false;
                // Both are hidden together whenever the check reports no overflow.
                this.labelOverText.Visible = false;
            }

            // 取得したエラーのあるセルを表示する
            for (int i = 0; i < m_errorCellList.Count; i++)
            {
                // セルの表示色を変更
                CellRange range = gridChSetting.GetCellRange(m_errorCellList[i].rowNo, m_errorCellList[i].colNo);
                // Runs after the base coloring loop, so these colors win for every cell the check
                // listed.
                range.StyleNew.ForeColor = MakeWaveformCommon.CELL_ERROR_FORECOLOR;
                range.StyleNew.BackColor = MakeWaveformCommon.CELL_ERROR_BACKCOLOR;
            }

            // 総点数と空き点数
            labelDataCount.Text = dataCnt.ToString();
            // These counts replace the placeholder resource strings that SetResourceString wrote
            // into the two labels.
            labelFreeCount.Text = freeCnt.ToString();

            // デバイスの有無の取得
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider currentServiceProl = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwinfoProvider;
            // The returned provider is used right away without a null check.
            currentServiceProl.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwinfoProvider);
            ulong domain = 1;
            ulong Item = 11500;
            int result = 0;
            // Asks the service for support info with domain 1 and item 11500. The integer result
            // alone decides the device buttons below.
            result = hwinfoProvider.GetSupportInfo(domain, Item);

            // A result of 2 disables both device buttons; any other value enables them.
            switch (result)
            {
                case 2:
                    this.buttonWriteDevice.Enabled = false;
                    this.buttonDeviceRead.Enabled = false;
                    break;
                default:
                    this.buttonWriteDevice.Enabled = true;
                    this.buttonDeviceRead.Enabled = true;
                    break;
            }

            // ボタンを使用不可にする
            if (m_dialogControl.IsNonSettingWFNo() || m_errorCellList.Count > 0)
            {
                this.buttonWriteCard.Enabled = false;
                // This can turn off a write-device button that the hardware check just enabled.
                // The order matters: the check above must run first.
                this.buttonWriteDevice.Enabled = false;
            }
            else
            {
                // Only the card button is enabled here; the device write button keeps the state
                // the hardware check gave it.
                this.buttonWriteCard.Enabled = true;
            }
        }

        /// <summary>
        /// 波形種別コンボボックス変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 波形種別を内部に変更して波形種別名を取得する
            string unitType = m_dialogControl.SetUnitType(this.comboUnitType.Text);

            // 波形種別名称に変更して書く
            this.comboUnitType.Text = unitType;

            // パターン用のグリッドを表示する
            this.DispDataPatternGrid();

            // 設定用のグリッドを表示する
            this.DispDataInfoGrid();

            // 波形出力設定のカーソル位置の取得
            int rowNo = gridChSetting.CursorCell.r1;

            // ガイダンス文字列の取得と設定
            if (0 < rowNo)
            {
                // Refreshes the guidance text only when the cursor is on a data row (row > 0),
                // because row 0 is the channel header.
                this.labelGuidance.Text = m_dialogControl.GetGuidanceString(rowNo);
            }

            // グリッド表示色、色々な値とマスク表示色を更新する
            UpdateColorAndValueAndMask();
        }

        /// <summary>
        /// カードから読み込むボタンが押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReadCard_Click(object sender, EventArgs e)
        {
            // CSVファイルの取り込み
            if (DialogResult.OK != m_dialogControl.ImportCsv())
            {
                // キャンセルされた
                return;
            }

            // パターン用のグリッドを表示する
            DispDataPatternGrid();

            // 設定用のグリッドを表示する
            DispDataInfoGrid();

            // グリッド表示色、色々な値とマスク表示色を更新する
            UpdateColorAndValueAndMask();
        }

        /// <summary>
        /// カードへ書き込むボタンが押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonWriteCard_Click(object sender, EventArgs e)
        {
            // CSVファイルの書き出し
            m_dialogControl.ExportCsv();
        }

        /// <summary>
        /// 読み込むボタンが押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReadDevice_Click(object sender, EventArgs e)
        {
            // DEVICEのパラメータ取り込み
            if (DialogResult.OK != m_dialogControl.ImportDevMem())
            {
                // キャンセルされた
                return;
            }

            // パターン用のグリッドを表示する
            DispDataPatternGrid();

            // 設定用のグリッドを表示する
            DispDataInfoGrid();

            // グリッド表示色、色々な値とマスク表示色を更新する
            UpdateColorAndValueAndMask();
        }

        /// <summary>
        /// 書き込むボタンが押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonWriteDevice_Click(object sender, EventArgs e)
        {
            // DEVICEのパラメータ書き出し
            m_dialogControl.ExportDevMem();
        }

        /// <summary>
        /// 開くボタンが押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFileOpen_Click(object sender, EventArgs e)
        {
            // Filled by ImportWFData with the unit-type name stored in the opened data.
            string newUnitToolName = "";
            // 波形プロパティファイルを取り込む
            if (DialogResult.OK != m_dialogControl.ImportWFData(ref newUnitToolName))
            {
                //キャンセルされた。
                return;
            }

            // 読み込んだ単体動作種別名にコンボボックスを切り替える。
            comboUnitType.Text = newUnitToolName;

            // パターン用のグリッドを表示する
            DispDataPatternGrid();

            // 設定用のグリッドを表示する
            DispDataInfoGrid();

            // グリッド表示色、色々な値とマスク表示色を更新する
            UpdateColorAndValueAndMask();
        }

        /// <summary>
        /// 保存ボタンが押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFileSave_Click(object sender, EventArgs e)
        {
            // Nothing in the dialog changes, so no redraw follows.
            m_dialogControl.ExportWFData();
        }

        /// <summary>
        /// ダイアログ破棄のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MakeWaveformDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 閉じることができない場合はキャンセルする
            if( false == this.m_dialogControl.CanClose() )
            {
                // Keeps the form open when the controller reports it cannot close, so FormClosed
                // does not run.
                e.Cancel = true;
                return;
            }

            // Closing continues, and FormClosed then releases resources.
            return;
        }

        /// <summary>
        /// ダイアログ破棄のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MakeWaveformDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 波形ダイアログで使用したリソース
            m_dialogControl.ReleaseResource();

            // 波形ダイアログで使用したメモリを破棄する
            this.Dispose();
        }

        /// <summary>
        /// パターン用グリッドに表示する
        /// </summary>
        private void DispDataPatternGrid()
        {
            // 波形点グリッドに表示する
            for (int colNo = 1; colNo <= WAVE_PT_MAX; colNo++)
            {
                // 描画は最後にする
                DispDataPatternGridCol(colNo, false);
            }
            // Each column is drawn without refreshing, and the grid is repainted once here for all
            // WAVE_PT_MAX columns.
            gridWavePattern.Refresh();
        }

        /// <summary>
        /// パターン用グリッドの指定列を表示する
        /// </summary>
        /// <param name="colNo"> 列指定</param>
        /// <param name="refreshGrid"> グリッドを再描画するか</param>
        private void DispDataPatternGridCol(int colNo, bool refreshGrid)
        {
            // グラフイメージを書く
            UpdateGraphImage(colNo);

            // グラフイメージ以外を表示する
            for (int rowNo = 2; rowNo <= 5; rowNo++)
            {
                // 編集ダイアログに渡す波形点のポイント以外を表示する
                gridWavePattern[rowNo, colNo] = m_dialogControl.GetPatternStr(rowNo, colNo);
            }

            // Single-column updates from key or double-click handlers pass true. The full redraw
            // passes false and refreshes once at the end.
            if (refreshGrid)
            {
                // Repaints so the redrawn row-1 image and the row 2–5 text appear at once.
                gridWavePattern.Refresh();
            }
        }

        /// <summary>
        /// 「波形出力設定」グリッドへ表示
        /// </summary>
        private void DispDataInfoGrid()
        {
            // Fills every data cell: channels 1 to CHANNEL_MAX across, rows 1 to
            // CH_SETTING_MAX_LINE down. The header row and label column are left alone.
            for (int colNo = 1; colNo <= CHANNEL_MAX; colNo++)
            {
                // The row number is passed to GetInfoStr as is, so controller rows match grid rows
                // one to one.
                for (int rowNo = 1; rowNo <= CH_SETTING_MAX_LINE; rowNo++)
                {
                    // Only values are written; colors are set separately by
                    // UpdateColorAndValueAndMask.
                    gridChSetting[rowNo, colNo] = m_dialogControl.GetInfoStr(rowNo, colNo);
                }
            }
        }

        /// <summary>
        /// グラフイメージを書き換える
        /// </summary>
        /// <param name="colNo">グラフを表示する列</param>
        private void UpdateGraphImage(int colNo)
        {
            // Filled from the controller for this column. Its graphPoint table decides whether
            // there is a curve to draw.
            MakeWaveformCommon.WaveInfEx waveInfoEx = new MakeWaveformCommon.WaveInfEx();
            // 現在の波形情報を取得する
            m_dialogControl.GetWaveInfoData(colNo, ref waveInfoEx);

            // New helper objects are made for each call; the point dialog instance is used only
            // for its compression method.
            MakeWaveformCanvas makeWaveformCanvas = new MakeWaveformCanvas();
            List<Point> conpressedGraphPoint = new List<Point>();
            // Never shown; only GetCompressedGraphPointData is called on it.
            MakeWaveformPtDlg makeWaveformPtDlg = new MakeWaveformPtDlg();

            // 描画する情報（イメージ、グラフィック情報、描画領域）を取得する
            Bitmap canvasBitmap = m_dialogControl.GetGraphBitmap(colNo);
            // The controller supplies the bitmap and Graphics for the column. The bitmap is the
            // same one set as the row-1 cell image in SetGridStyleAndData.
            Graphics canvasGraphic = m_dialogControl.GetGraphics(colNo);
            // The drawing area is the full bitmap, starting at 0,0, so the points are scaled to
            // that cell image.
            Rectangle canvasArea = new Rectangle(0,0, canvasBitmap.Width, canvasBitmap.Height);

            // 現在グラフポイントテーブルが存在する場合
            if(waveInfoEx.graphPoint.wavePointAry != null)
            {
                // グラフポイントのテーブルを圧縮グラフポイントに移し変える
                makeWaveformPtDlg.GetCompressedGraphPointData(waveInfoEx, canvasArea, ref conpressedGraphPoint);
            }
            // グラフポイントを作成する
            makeWaveformCanvas.CreateWaveGraphData(conpressedGraphPoint, canvasArea, canvasGraphic);

            // The image is drawn but not repainted here; the caller refreshes the grid.
            return;
        }

        /// <summary>
        /// 波形点グリッドイメージのダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void patternGrid_DoubleClick(object sender, EventArgs e)
        {
            // MouseCol below Cols.Fixed, which is 1, means the label column or no column, so the
            // double-click is ignored there.
            if (gridWavePattern.Cols.Fixed > gridWavePattern.MouseCol)
            {
                // No dialog opens for label-column clicks.
                return;
            }
            // Uses the cursor column, and redraws only when the controller reports that the point
            // dialog changed data.
            if (m_dialogControl.ShowPtDialog(gridWavePattern.Col))
            {
                // 波形点を設定できた
                DispDataPatternGridCol(gridWavePattern.Col, true);
                DispDataInfoGrid();
                // Same refresh sequence as the Return key in gridWavePattern_KeyDown.
                UpdateColorAndValueAndMask();
            }
        }

        /// <summary>
        /// 波形点表示領域（5行目）にマウスポインタが入った時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridWavePattern_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // Row 5 holds the pattern-data text written by DispDataPatternGridCol. Showing it as a
            // tooltip lets long values be read in full.
            if (5 == e.Row)
            {
                // An empty string is shown for an empty cell.
                string s = "";
                if (null != gridWavePattern[5, e.Col])
                {
                    // Converts whatever object the cell holds to its text.
                    s = gridWavePattern[5, e.Col].ToString();
                }
                // One tooltip serves the whole grid, so its text is replaced on each cell enter.
                toolTip.SetToolTip(gridWavePattern, s);
            }
            else
            {
                // Other rows clear the tooltip so no row-5 text stays visible.
                toolTip.SetToolTip(gridWavePattern, "");
            }
        }

        /// <summary>
        /// 波形点表示領域（5行目）にマウスポインタが出た時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridWavePattern_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            // Clears on every leave; the next enter sets the text again if it is row 5.
            toolTip.SetToolTip(gridWavePattern, "");
        }

        /// <summary>
        /// 表示文字列を指定するリソースから得て、コントロールに設定する
        /// </summary>
        private void SetResourceString()
        {
            // 文字列管理機能を生成する
            StringTable strTable = StringTable.CreateStringTable(this);

            // 波形ダイアログ
            this.Text = strTable.GetString(GXW3StringID.DlgWaveformTitle);
            // 波形種別
            this.labelUnitType.Text = strTable.GetString(GXW3StringID.WaveUnitType);
            // 波形出力パターン
            this.labelWavePattern.Text = strTable.GetString(GXW3StringID.WavePatternTitle);
            // 波形出力パターン（ガイド）
            this.labelWavePatternGuide.Text = strTable.GetString(GXW3StringID.WavePatternGuide);
            // 波形出力設定
            this.labelWaveOutputTitle.Text = strTable.GetString(GXW3StringID.WaveCOnfigTitle);
            // 波形出力設定（ガイド）
            this.labelWaveOutputGuide.Text = strTable.GetString(GXW3StringID.WaveCOnfigGuide);
            // 選択行のガイド文字列
            this.labelGuidance.Text = strTable.GetString(GXW3StringID.WaveExplanation);
            // 開く/保存
            this.labelOpenSave.Text = strTable.GetString(GXW3StringID.FileOpenSave);
            // 開く/保存（ガイド）
            this.labelOpenSaveGuide.Text = strTable.GetString(GXW3StringID.FileOpenSaveGuide);
            // 保存
            this.labelSaveGuide.Text = strTable.GetString(GXW3StringID.FilePSaveGuide);
            // 開く
            this.labelOpenGuide.Text = strTable.GetString(GXW3StringID.FilePOpenGuide);
            // データサイズオーバー
            this.labelOverIcon.Image = GetOverIcon();
            // データサイズオーバーの説明
            this.labelOverText.Text = strTable.GetString(GXW3StringID.WaveInfoSizeOverText);
            // カード容量のタイトル
            this.labelDataCountTitle.Text = strTable.GetString(GXW3StringID.WaveInfoDataCount);
            // カード容量の空き容量
            this.labelFreeCountTitle.Text = strTable.GetString(GXW3StringID.WaveInfoFreeCount);
            // Placeholder text only; UpdateColorAndValueAndMask later overwrites it with the free
            // count.
            this.labelFreeCount.Text = strTable.GetString(GXW3StringID.WaveInfoFree);
            // Placeholder text only; later overwritten with the data count.
            this.labelDataCount.Text = strTable.GetString(GXW3StringID.WaveInfoData);
            // 開く
            this.buttonFileOpen.Text = strTable.GetString(GXW3StringID.FileOpen);
            // 保存
            this.buttonFileSave.Text = strTable.GetString(GXW3StringID.FileSave);
            // 書き込む（カード）
            this.buttonWriteCard.Text = strTable.GetString(GXW3StringID.CardRecWite);
            // 書き込む（デバイス）
            this.buttonWriteDevice.Text = strTable.GetString(GXW3StringID.WriteDevice);
            // 読み込む（カード）
            this.buttonReadCard.Text = strTable.GetString(GXW3StringID.CardRead);
            // 読み込む（デバイス）
            this.buttonDeviceRead.Text = strTable.GetString(GXW3StringID.ReadDevice);
            // 閉じる
            this.buttonClose.Text = strTable.GetString(GXW3StringID.Close);
            // 保存グループ
            this.groupSave.Text = strTable.GetString(GXW3StringID.GroupWrite);
            // 読み込みグループ
            this.groupOpen.Text = strTable.GetString(GXW3StringID.GroupRead);

            // 波形種別コンボボックス
            this.comboUnitType.Items.Clear();
            // The placeholder items from InitializeComponent were just removed. The list now comes
            // only from the controller, and its order sets index 0 used by Initialize.
            List<string> unitNameList = new List<string>();
            // Filled by the controller; an empty list would leave the combo without items.
            this.m_dialogControl.GetUnitList(ref unitNameList);
            for (int i = 0; i < unitNameList.Count; i++)
            {
                // アイテムを追加する
                this.comboUnitType.Items.Add(unitNameList[i]);
            }

            // 波形出力設定グリッドの繰り返し回数計算方法
            this.gridChSetting.Rows[2].ComboList = m_dialogControl.GetOutputComboList();

            // 波形出力パターングリッドの表示を更新する。
            this.gridWavePattern[0, 0] = strTable.GetString(GXW3StringID.WaveMPatternNo);          // 波形ﾊﾟﾀｰﾝNo
            // Column 0 of the pattern grid holds these row labels. Row 0 is the point-number row
            // and row 1 the graph-image row.
            this.gridWavePattern[1, 0] = strTable.GetString(GXW3StringID.WaveMPattern);            // 波形ﾊﾟﾀｰﾝ
            this.gridWavePattern[2, 0] = strTable.GetString(GXW3StringID.WaveMOutputTime);         // 出力時間(データ設定：0.1us～6550.0us)
            this.gridWavePattern[3, 0] = strTable.GetString(GXW3StringID.WaveMAmplitude);          // 振幅(-100.00%～100.00%)
            this.gridWavePattern[4, 0] = strTable.GetString(GXW3StringID.WaveMOutputMethod);       // 出力方法
            // Row 5 is the row whose content gridWavePattern_MouseEnterCell shows as a tooltip.
            this.gridWavePattern[5, 0] = strTable.GetString(GXW3StringID.PPatternData);            // パターンデータ ※ツールヒント有り

            // 波形出力設定グリッドの表示を更新する
            this.gridChSetting[1, 0] = strTable.GetString(GXW3StringID.WaveMCalcMethod);           // 繰り返し回数計算方法
            // Labels for channel-grid rows 1 to 7 in fixed column 0, matching CH_SETTING_MAX_LINE.
            this.gridChSetting[2, 0] = strTable.GetString(GXW3StringID.WaveChOutputMethod);        // 出力方法
            this.gridChSetting[3, 0] = strTable.GetString(GXW3StringID.WaveMNum);                  // 出力順
            this.gridChSetting[4, 0] = strTable.GetString(GXW3StringID.WaveMDivCnt);               // 分周回数
            this.gridChSetting[5, 0] = strTable.GetString(GXW3StringID.WaveChPatternNo);           // 波形ﾊﾟﾀｰﾝNo
            this.gridChSetting[6, 0] = strTable.GetString(GXW3StringID.WaveChPattern);             // 波形ﾊﾟﾀｰﾝ
            // Row 7 is the last data row; grid row count is 8.
            this.gridChSetting[7, 0] = strTable.GetString(GXW3StringID.WaveMRepCount);             // 繰り返し回数

            // Common prefix for channel headers.
            string strWvName = strTable.GetString(GXW3StringID.WaveInfoWaveform);
            for (int colNo = 1; colNo <= CHANNEL_MAX; colNo++)
            {
                // The header appends the 1-based column number; for example, column 3 gets the
                // prefix followed by "3".
                gridChSetting[0, colNo] = strWvName + colNo.ToString();
            }

        }

        /// <summary>
        /// 波形出力設定グリッドセルに入力を開始するときに呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chDataGrid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // グリッドのセル編集入力が可能かをチェック関数
            if (!(m_dialogControl.IsEditableChSetting(e.Row, e.Col)))
            {
                // 編集はしない
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 波形出力設定グリッド編集SetupEditor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridChSetting_SetupEditor(object sender, RowColEventArgs e)
        {
            if (gridChSetting.Editor is TextBox)
            {
                // 最大文字数
                ((TextBox)gridChSetting.Editor).MaxLength = m_dialogControl.GetChSettingMaxLength(e.Row);
            }
        }

        /// <summary>
        /// 現在のセル位置が移動した後に呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chDataGrid_AfterRowColChange(object sender, RangeEventArgs e)
        {
            // 選択行のガイド文字列
            labelGuidance.Text = m_dialogControl.GetGuidanceString(e.NewRange.r1);
        }

        /// <summary>
        /// グリッドのセル編集入力後に呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chDataGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // セルに入力した値の前後の空白を取り除く
            string chData = (string)gridChSetting[e.Row, e.Col];
            // Leading and trailing spaces are removed before the value goes to SetChannelData.
            chData = chData.Trim();

            // チャンネル設定の点数変更
            this.m_dialogControl.SetChannelData(e.Row, e.Col, chData);

            // 波形出力設定グリッドに表示する
            DispDataInfoGrid();

            // グリッド表示色、色々な値とマスク表示色を更新する
            UpdateColorAndValueAndMask();

            //波形出力点数(波形ﾊﾟﾀｰﾝNo)の変更を検知した時
            if (1 == e.Row || 4 == e.Row)
            {
                //エラーセルが登録されているかを確認する
                for (int index = 0; index < m_errorCellList.Count; index++)
                {
                    // The error list was refilled by the UpdateColorAndValueAndMask call just
                    // above. Only the column is compared, and break keeps it to at most one
                    // message per edit even when several cells in that column have errors.
                    if (m_errorCellList[index].colNo == e.Col)
                    {
                        //エラー入力値が存在しているとき
                        this.m_dialogControl.ShowMessage(GXW3StringID.ErrorInputRang, MakeWaveformCommon.WF_PTSIZE_MAX.ToString());
                        //ループから抜ける
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// グリッドスタイル設定
        /// </summary>
        private void SetGridStyleAndData()
        {
            //
            // 波形点グリッドのスタイルを設定する
            //

            // 通常色と代替色
            gridWavePattern.Styles.Normal.ForeColor = MakeWaveformCommon.CELL_NORMAL_FORECOLOR;
            // The pattern grid is read-only; changes go only through the point dialog or Delete.
            gridWavePattern.Styles.Normal.BackColor = MakeWaveformCommon.CELL_NORMAL_BACKCOLOR;
            gridWavePattern.Styles.Alternate.ForeColor = MakeWaveformCommon.CELL_ALTERNATE_FORECOLOR;
            // Alternate colors apply to alternating rows.
            gridWavePattern.Styles.Alternate.BackColor = MakeWaveformCommon.CELL_ALTERNATE_BACKCOLOR;

            // データ編集を不可に設定
            gridWavePattern.AllowEditing = false;

            // セル選択を単一セルにする
            gridWavePattern.SelectionMode = SelectionModeEnum.Cell;

            // スクロールを水平のみに設定
            gridWavePattern.ScrollBars = ScrollBars.Horizontal;

            // マルチカラムソートを指定時マークしない（0）
            gridWavePattern.ShowSortPosition = ShowSortPositionEnum.None;
            // ソート機能は使用しない
            gridWavePattern.AllowSorting = AllowSortingEnum.None;

            // 列設定を行う
            gridWavePattern.Cols.Count     = WAVE_PT_MAX + 1;
            // One fixed label column plus WAVE_PT_MAX point columns; for example, a maximum of 10
            // points gives 11 columns.
            gridWavePattern.Cols.Fixed     = 1;
            gridWavePattern.Cols.DefaultSize = 170;
            gridWavePattern.Cols[0].Width    = 125;
            // 行を設定する
            gridWavePattern.Rows.Count     = 6;
            gridWavePattern.Rows.Fixed     = 0;
            gridWavePattern.Rows.DefaultSize = 16;
            // Row 1 is taller because it holds the waveform image drawn by UpdateGraphImage; the
            // other rows use the 16-pixel default.
            gridWavePattern.Rows[1].Height   = 70;

            // カラムヘッダ列を左寄せで表示
            gridWavePattern.Cols[0].TextAlign = TextAlignEnum.LeftCenter;

            // 波形点グリッドに表示する
            for (int col = 1; col < WAVE_PT_MAX + 1; col++)
            {
                // 波形点
                gridWavePattern[0, col] = col.ToString();
                // Row 0 gets the 1-based point number; for example, column 4 shows "4".
                gridWavePattern.Cols[col].TextAlign = TextAlignEnum.CenterCenter;

                // グラフイメージを設定する
                gridWavePattern.Cols[col].ImageAlign = ImageAlignEnum.CenterCenter;
                // Attaches the controller's bitmap for this column to row 1. UpdateGraphImage
                // later draws the curve for that same column.
                gridWavePattern.SetCellImage(1, col, m_dialogControl.GetGraphBitmap(col));
            }

            //
            // 波形出力設定グリッドのスタイルを設定する
            //

            // エンターキー押下時の移動方向の挙動
            gridChSetting.KeyActionEnter = KeyActionEnum.None;
            // エディットは可能だが、タブキー押下の移動方向の挙動
            gridChSetting.EditOptions = gridChSetting.EditOptions & ~EditFlags.SelAllOnTab;

            // 通常色と代替色
            gridChSetting.Styles.Normal.ForeColor = MakeWaveformCommon.CELL_NORMAL_FORECOLOR;
            // The channel grid uses the same base colors, which UpdateColorAndValueAndMask then
            // replaces cell by cell.
            gridChSetting.Styles.Normal.BackColor = MakeWaveformCommon.CELL_NORMAL_BACKCOLOR;
            gridChSetting.Styles.Alternate.ForeColor = MakeWaveformCommon.CELL_ALTERNATE_FORECOLOR;
            gridChSetting.Styles.Alternate.BackColor = MakeWaveformCommon.CELL_ALTERNATE_BACKCOLOR;

            // スクロールを水平のみに設定
            gridChSetting.ScrollBars = ScrollBars.Horizontal;

            // マルチカラムソートを指定時マークしない（0）
            gridChSetting.ShowSortPosition = ShowSortPositionEnum.None;
            // ソート機能は使用しない
            gridChSetting.AllowSorting = AllowSortingEnum.None;

            // 列設定を行う
            gridChSetting.Cols.Count     = CHANNEL_MAX + 1;
            // Column 0 holds the row labels and stays fixed while scrolling through channels.
            gridChSetting.Cols.Fixed     = 1;
            gridChSetting.Cols.DefaultSize = 165;
            gridChSetting.Cols[0].Width    = 170;
            // 行を設定する
            gridChSetting.Rows.Count     = CH_SETTING_MAX_LINE + 1;
            // Row 0 is the fixed channel-header row, and rows 1 to 7 hold data.
            gridChSetting.Rows.Fixed     = 1;
            gridChSetting.Rows.DefaultSize = 16;

            // Centers both the data cells and the fixed header text of every channel column.
            for (int colNo = 1; colNo <= CHANNEL_MAX; colNo++)
            {
                // セル表示位置を変更
                gridChSetting.Cols[colNo].TextAlign = TextAlignEnum.CenterCenter;
                // Applies to the header cells in row 0.
                gridChSetting.Cols[colNo].TextAlignFixed = TextAlignEnum.CenterCenter;
            }
        }

        /// <summary>
        /// データサイズオーバーアイコンを取得する。
        /// </summary>
        /// <returns></returns>
        private Bitmap GetOverIcon()
        {
            // ファイル配下の画像の名称取得
            // ファイルストリームオープン
            Icon icon = new Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(this.OVER_ICON_RESOURCE_NAME));

            // ファイルから取得した画像より、Bitmapを作成
            Bitmap images = new Bitmap(icon.Width, icon.Height);
            // The bitmap is first filled with the form's background color, so the icon's
            // transparent parts match the dialog.
            Graphics images1 = Graphics.FromImage(images);
            images1.FillRectangle(new SolidBrush(this.BackColor), 0, 0, images.Width, images.Height);
            images1.DrawIcon(icon, 0, 0);

            // The icon is drawn at 0,0 at its own size, and the bitmap is used as labelOverIcon's
            // image.
            return (images);
        }


    }
}
