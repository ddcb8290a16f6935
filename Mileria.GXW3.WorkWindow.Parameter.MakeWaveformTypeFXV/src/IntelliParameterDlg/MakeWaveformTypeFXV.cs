/*
 * Edits waveform point patterns and per-channel output settings in two grids for a unit described
 * by string-keyed input parameters, and on OK turns the result into an output dictionary of the
 * same shape. The caller passes its input through Initialize(Dictionary), which stores it and runs
 * the parameterless Initialize to read the IN keys, create a MakeWaveformDlgCtrl, build and fill
 * both grids and restore earlier data. Every edit handler hands the change to that controller and
 * then redraws from it. UpdateColorAndValueAndMask rebuilds m_errorCellList, which later edits and
 * the closing check read. FormClosing decides whether the dialog may close and builds the output;
 * FormClosed releases the controller and disposes the form.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.MakeWaveformTypeFXV;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    using Exception = System.Exception;

    /// <summary>
    /// RC5Uを使用したVXV,SYSのFXV特殊パラメータ編集、FXVのWF出力
    /// </summary>
    public class MakeWaveformTypeFXV : Form , ISpecialToolDialog
    {
        /// <summary>
        /// パラメータ番号
        /// </summary>
        private enum PARAM_NUM
        {
            /// <summary>
            /// QR左上X座標・Y座標
            /// </summary>
            PARAM_START_XY_NUM = 1,
            /// <summary>
            /// ユニットタイプ
            /// </summary>
            PARAM_UNITTYPE_NUM,
            /// <summary>
            /// ユニキーコード
            /// </summary>
            PARAM_UNIQUE_CODE_NUM,
            /// <summary>
            /// 拡張ユニキーコード
            /// </summary>
            PARAM_EXTENDED_UNIQUE_CODE_NUM,
            /// <summary>
            /// チャンネル数
            /// </summary>
            PARAM_CH_NUM_NUM = 100,
            /// <summary>
            /// WFNo（VXV下位ユニットのデータ構造、処理方法の対応検討のため表示のために使用）
            /// </summary>
            PARAM_WAVE_NUM_NUM,
            /// <summary>
            /// WFのバイナリデータ
            /// </summary>
            PARAM_WAVE_DATA_NUM,
            /// <summary>
            /// WFの詳細情報
            /// </summary>
            PARAM_WAVE_DETAIL_DATA_NUM,
        }
        /// <summary>
        /// 入力パラメータ
        /// </summary>
        private Dictionary<string, List<string>> m_InputPramData;
        /// <summary>
        /// パラメータ名の接頭辞
        /// </summary>
        private const string PARAM_PREFIX = "IN";
        /// <summary>
        /// 波形パラメータの開始番号
        /// </summary>
        private const int PARAM_START_NUM = 11;
        /// <summary>
        /// チャンネルごとのパラメータ番号の加算値
        /// </summary>
        private const int PARAM_CH_ADD_NUM = 10;
        /// <summary>
        /// データ濃淡表示用
        /// </summary>
        private Dictionary<string, List<string>> m_OutputParamData = new Dictionary<string, List<string>>();
        /// <summary>
        /// 乗り越えアイコン用のリソース名
        /// </summary>
        private string OVER_ICON_RESOURCE_NAME = "WfOverSize";
        /// <summary>
        /// 波形データ数
        /// </summary>
        private readonly int WAVE_PT_MAX = MakeWaveformCommon.WF_PTNO_MAX;
        /// <summary>
        /// 波形チャネル数（入力されたチャンネル数で変更可能）
        /// </summary>
        private int CHANNEL_MAX = MakeWaveformCommon.CHANNEL_MAX;
        /// <summary>
        /// 波形出力設定の行数
        /// </summary>
        private readonly int CH_SETTING_MAX_LINE = 7;
        /// <summary>
        /// ダイアログ処理制御
        /// </summary>
        private MakeWaveformDlgCtrl m_dialogControl;
        /// <summary>
        /// エラー表示したセル一覧
        /// </summary>
        private List<MakeWaveformDlgCtrl.CellListItem> m_errorCellList;
        /// <summary>
        /// MakeWaveformCommon定数RC5U利用時の対応テーブル
        /// </summary>
        private readonly MakeWaveformCommon.ENUM_WF_ITEM_NUM[] m_MakeWaveformCommonTable = new MakeWaveformCommon.ENUM_WF_ITEM_NUM[] {
                MakeWaveformCommon.ENUM_WF_ITEM_NUM.ITEM_NUM_1,
                MakeWaveformCommon.ENUM_WF_ITEM_NUM.ITEM_NUM_2,
                MakeWaveformCommon.ENUM_WF_ITEM_NUM.ITEM_NUM_3,
                MakeWaveformCommon.ENUM_WF_ITEM_NUM.ITEM_NUM_4,
                MakeWaveformCommon.ENUM_WF_ITEM_NUM.ITEM_NUM_5,
                MakeWaveformCommon.ENUM_WF_ITEM_NUM.ITEM_NUM_6,
                MakeWaveformCommon.ENUM_WF_ITEM_NUM.ITEM_NUM_7 };

        /// <summary>
        /// Owns the tool tip, so Dispose(bool) frees it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelWavePattern;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelWavePatternGuide;
        /// <summary>
        /// One column per waveform point after the label column: row 0 holds the point number, row
        /// 1 the graph image, and rows 2 to 5 text from the controller.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridWavePattern;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labelWaveOutputTitle;
        private System.Windows.Forms.Label labelWaveOutputGuide;
        /// <summary>
        /// One column per channel after the label column; fixed row 0 holds the channel headings
        /// and rows 1 to 7 the editable settings.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridChSetting;
        private System.Windows.Forms.Label labelGuidance;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelDataCountTitle;
        private System.Windows.Forms.Label labelFreeCountTitle;
        private System.Windows.Forms.Label labelFreeCount;
        private System.Windows.Forms.Label labelDataCount;
        /// <summary>
        /// Shown together with labelOverText only while CheckAndCountData reports an over-limit
        /// state.
        /// </summary>
        private System.Windows.Forms.Label labelOverIcon;
        private System.Windows.Forms.Label labelOverText;
        /// <summary>
        /// Used only on gridWavePattern, to show the text of row 5 under the mouse.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonOK;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MakeWaveformTypeFXV()
        {
        }

        /// <summary>
        /// ダイアログのロード時の0初期化
        /// </summary>
        /// <returns>戻り値</returns>
        public bool Initialize()
        {
            // Any failure, including the explicit throw when restoration fails, goes to the catch,
            // which releases the controller, disposes this form and rethrows, so the caller never
            // gets a half-built dialog; true is the only value ever returned.
            try
            {
                // 各パラメーター情報
                string topXY;           // QR左上X座標・Y座標
                string unitType;        // ユニットタイプ
                int chNum;              // チャンネル数
                string waveData;        // WFデータ(変更時の復元用。形式はMakeWaveformCommon.WAVE_DATA_BUFF_172_LENGTH文字の0と1。WFNo1の頭から詰めたうえで残りのビットに0を詰める)
                string waveDetailData;  // WF詳細情報(変更時の復元用。形式はWAVE_INFEX_XMLのXML)

                // Must run first: it sets CHANNEL_MAX, which SetGridStyleAndData and the display
                // loops use for column counts, and it supplies chNum for the controller. A missing
                // IN1, IN2, IN3, IN4, IN100, IN102 or IN103 key makes the dictionary indexer
                // throw, and that exception lands in the catch below.
                GetInputData(out topXY, out unitType, out chNum, out waveData, out waveDetailData);

                // The controller is created before the grids are set up because
                // SetGridStyleAndData asks it for the graph bitmaps and SetResourceString asks it
                // for the combo list.
                m_dialogControl = new MakeWaveformDlgCtrl();
                // ダイアログ制御の初期化
                m_dialogControl.Initialize(chNum);

                // 乗り越え情報のクリア
                m_errorCellList = new List<MakeWaveformDlgCtrl.CellListItem>();

                // StringResourceクラスのインスタンスを作成する。(フォント初期化)
                StringResource.GetInstance();
                // Fonts are applied to the form before InitializeComponent creates the child
                // controls.
                StringResource.Instance.ChangeFontInControl(this);
                InitializeComponent();
                // Runs on the controls collection only after InitializeComponent has filled it.
                Mileria.GXW3.WorkWindow.Parameter.MakeWaveformTypeFXV.IntelliTextRenderCtrl.ChgTextRender(this.Controls);

                // デザイナで作りきれなかった部分の初期化
                // グリッドスタイル設定と、データを固定で入れたいセルにデータを入れる
                SetGridStyleAndData();
                // 多言語リソース文字列と、乗り越えアイコンをセットする
                SetResourceString(topXY, unitType);
                // グリッドの表示を更新する
                DispDataPatternGrid();
                // Both grids are first drawn from the freshly initialised controller; they are
                // drawn again after restoration succeeds.
                DispDataInfoGrid();
                // すべてのグリッドカラムにイベント登録
                gridWavePattern.KeyDown += new KeyEventHandler(gridWavePattern_KeyDown);
                gridWavePattern.DoubleClick += new EventHandler(patternGrid_DoubleClick);
                gridWavePattern.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(gridWavePattern_MouseEnterCell);
                gridWavePattern.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(gridWavePattern_MouseLeaveCell);

                // During an edit, BeforeEdit refuses non-editable cells, SetupEditor caps the text
                // length, KeyPressEdit filters characters and AfterEdit commits the trimmed value
                // to the controller.
                gridChSetting.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(chDataGrid_BeforeEdit);
                gridChSetting.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(gridChSetting_SetupEditor);
                gridChSetting.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(chDataGrid_AfterEdit);
                gridChSetting.AfterRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(chDataGrid_AfterRowColChange);
                gridChSetting.KeyDown += new KeyEventHandler(gridChSetting_KeyDown);
                gridChSetting.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(gridChSetting_KeyPressEdit);

                // ダイアログのイベントを登録する
                this.FormClosing += new FormClosingEventHandler(this.MakeWaveformDlg_FormClosing);
                // FormClosing decides whether the dialog may close and builds the output;
                // FormClosed then frees the controller and the form.
                this.FormClosed += new FormClosedEventHandler(this.MakeWaveformDlg_FormClosed);

                // 背景色を色付け
                UpdateColorAndValueAndMask();

                // 初期選択位置としてピーク間パルス数欄のWFNo１を選択する
                this.ActiveControl = gridWavePattern;
                // Row 0 holds the point numbers; moving there first and then to column 1 changes
                // the visible selection highlight.
                this.gridWavePattern.Row = 0; // 見た目での背景色反転を変更するため、一端非選択行に移動
                this.gridWavePattern.Col = 1;
                                
                // OKボタン・閉じる(Close)ボタンのDialogResultへの登録
                buttonOK.DialogResult = DialogResult.OK;
                // The DialogResult set on each button is what FormClosing inspects to choose
                // between CanClose and CanCancel.
                buttonClose.DialogResult = DialogResult.Cancel;
                // Makes Esc act like the close button, so it follows the same Cancel path.
                CancelButton = buttonClose;

                // WaveInfExクラスが詳細情報でデータが入っていた場合はデータを復元を行う
                uint returnValue = m_dialogControl.WaveformDataRestoration(waveData, waveDetailData);
                                
                // 復元を行った場合はデータ更新を行う
                if (MakeWaveformCommon.SUCCESS == returnValue)
                {
                    // Data restored from IN102 and IN103 replaces what was drawn above, so both
                    // grids and the colours are refreshed.
                    DispDataPatternGrid();
                    DispDataInfoGrid();
                    UpdateColorAndValueAndMask();
                }
                else
                {
                    // A non-SUCCESS restoration result is turned into an exception so that the
                    // catch below performs the cleanup.
                    throw new Exception();
                }
            }
            catch
            {
                // ダイアログコントロールの解放
                if (null != m_dialogControl)
                {
                    // The controller is still null here if GetInputData threw before it was
                    // created.
                    m_dialogControl.ReleaseResource();
                }
                // After this the form cannot be shown, since a failed initialisation has already
                // disposed it.
                this.Dispose();
                throw;
            }

            return (true);
        }
      
        /// <summary>
        /// キーダウン時に波形JOG編集を行う
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void gridWavePattern_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Delete and Return are handled; e.Handled is never set, so every other key keeps
            // the grid's default behaviour.
            if ((Keys.Delete != e.KeyCode) && (Keys.Return != e.KeyCode))
            {
                return;
            }

            // Both actions work on the selected column, gridWavePattern.Col, whose number matches
            // the point number because column 1 is point 1.
            if (Keys.Delete == e.KeyCode)
            {
                // 刈り込みの実行
                if (m_dialogControl.DeleteWfPt(gridWavePattern.Col))
                {
                    // Only the changed column is redrawn, but the channel grid and colours are
                    // rebuilt in full because UpdateColorAndValueAndMask recomputes the counts and
                    // the error list from the controller.
                    DispDataPatternGridCol(gridWavePattern.Col, true);
                    DispDataInfoGrid();
                    UpdateColorAndValueAndMask();
                }
            }
            else
            {
                // 波形ダイアログの表示
                if (m_dialogControl.ShowPtDialog(gridWavePattern.Col))
                {
                    // Redrawing happens only when the point dialog returns true; otherwise the
                    // grid is left as it was.
                    DispDataPatternGridCol(gridWavePattern.Col, true);
                    DispDataInfoGrid();
                    UpdateColorAndValueAndMask();
                }
            }
        }
        
        #region ISpecialToolDialogメンバ

        /// <summary>
        /// ダイアログのロード時の0初期化。
        /// </summary>
        /// <param name="szInputDic">入力値</param>
        /// <returns>戻り値</returns>
        public bool Initialize(Dictionary<string, List<string>> szInputDic)
        {
            // 入力値の設定
            m_InputPramData = szInputDic;

            // The caller's dictionary is kept by reference, not copied, and GetInputData empties
            // its IN3 and IN4 lists. Exceptions from Initialize() pass straight through, so true
            // is the only value returned.
            Initialize();

            return true;
        }
        /// <summary>
        ///  OK押下時に返す出力値。
        /// </summary>
        /// <returns>戻り値</returns>
        public Dictionary<string, List<string>> GetOutputData()
        {
            // Returns the same dictionary instance every time; it stays empty until SetOutputData
            // succeeds during an OK close, and it is emptied again if that call fails.
            return m_OutputParamData;
        }

        /// <summary>
        /// ダイアログ終了時の終了処理
        /// </summary>
        public void Terminate()
        {
        }
        #endregion
        
        /// <summary>
        /// 波形出力設定でのDelete押下時の処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void gridChSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // 編集可能行でなければ無視
            if (!m_dialogControl.IsEditableChSetting(gridChSetting.Row, gridChSetting.Col))
            {
                // The editable check applies to every key, so nothing happens on cells the
                // controller reports as not editable.
                return;
            }

            if (Keys.Delete == e.KeyCode)
            {
                // Clears the value in the controller; the grid shows the change only after
                // DispDataInfoGrid redraws every channel.
                m_dialogControl.DeleteInChSetting(gridChSetting.Row, gridChSetting.Col);
                DispDataInfoGrid();
                UpdateColorAndValueAndMask();
            }
        }

        /// <summary>
        /// 波形出力設定の入力文字を制限する
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyPressEditEventArgs</param>
        private void gridChSetting_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Only text editors are filtered; row 2 has a ComboList, so its combo editor is not a
            // TextBox and passes through unchecked.
            if (!(gridChSetting.Editor is TextBox))
            {
                return;
            }

            string text = ((TextBox)(gridChSetting.Editor)).Text;
            // Setting Handled to true drops the typed character; the controller judges it from the
            // row, the key and the editor's current text.
            e.Handled = m_dialogControl.IsIllegalInput(e.Row, e.KeyChar, text);
        }

        /// <summary>
        /// 波形出力設定欄の色付け、乗り越え表示、パルス数の更新
        /// </summary>
        private void UpdateColorAndValueAndMask()
        {
            // Both colours are filled by GetChSettingCellColor for each cell in the loop below.
            System.Drawing.Color foreColor = new System.Drawing.Color();
            System.Drawing.Color backColor = new System.Drawing.Color();
            int dataCount;
            int freeCount;

            // セルごとの文字色・背景色
            for (int row = 1; row < gridChSetting.Rows.Count; row++)
            {
                // Starts at 1 to skip the fixed heading row and the label column.
                for (int col = 1; col < gridChSetting.Cols.Count; col++)
                {
                    m_dialogControl.GetChSettingCellColor(row, col, ref foreColor, ref backColor);
                    CellRange range = gridChSetting.GetCellRange(row, col);
                    // StyleNew gives each cell its own style, so a colour set here does not spread
                    // to other cells.
                    range.StyleNew.ForeColor = foreColor;
                    range.StyleNew.BackColor = backColor;
                }
            }

            // 乗り越えチェック
            m_errorCellList.Clear();
            // The list is cleared before the check so that cells corrected since the last call are
            // not painted as errors again.
            dataCount = 0;
            freeCount = 0;
            // A true result means some value is over the limit; the call also fills both counts
            // and the list of cells at fault.
            if (m_dialogControl.CheckAndCountData(ref dataCount, ref freeCount, ref m_errorCellList))
            {
                labelOverIcon.Visible = true;
                labelOverText.Visible = true;
            }
            else
            {
                labelOverIcon.Visible = false;
                labelOverText.Visible = false;
            }

            // エラーセルの色付け
            for (int i = 0; i < m_errorCellList.Count; i++)
            {
                // Error colours are applied after the per-cell colours above, so they take
                // precedence for those cells.
                CellRange range = gridChSetting.GetCellRange(m_errorCellList[i].rowNo, m_errorCellList[i].colNo);
                range.StyleNew.ForeColor = MakeWaveformCommon.CELL_ERROR_FORECOLOR;
                range.StyleNew.BackColor = MakeWaveformCommon.CELL_ERROR_BACKCOLOR;
            }

            // ピーク間パルス数・フリー
            labelDataCount.Text = dataCount.ToString();
            // These numbers replace the placeholder strings that SetResourceString put in the
            // labels.
            labelFreeCount.Text = freeCount.ToString();
        }

        #region 共通関数

        /// <summary>
        /// コントロール系にデータを入れる
        /// </summary>
        /// <param name="topXY">architectureより取得したQR左上XY座標文字列</param>
        /// <param name="unitType">architectureより取得したユニットタイプ</param>
        private void SetResourceString(string topXY, string unitType)
        {
            // 多言語ストリング取得用
            StringTable stringTable = StringTable.CreateStringTable(this);

            // 表示文言タイトルにサブタイトルを表示させる
            this.Text = stringTable.GetString(GXW3StringID.ID_2000001) + " " + topXY + ":" + unitType;
            // 波形パターン編集
            this.labelWavePattern.Text = stringTable.GetString(GXW3StringID.ID_2000302);
            // 波形パターンガイダンス
            this.labelWavePatternGuide.Text = stringTable.GetString(GXW3StringID.ID_2000303);
            // 波形出力設定
            this.labelWaveOutputTitle.Text = stringTable.GetString(GXW3StringID.ID_2000304);
            // 波形出力設定ガイダンス
            this.labelWaveOutputGuide.Text = stringTable.GetString(GXW3StringID.ID_2000305);
            // 設定値の説明欄
            this.labelGuidance.Text = stringTable.GetString(GXW3StringID.ID_2000701);
            // 乗り越えアイコン
            this.labelOverIcon.Image = GetOverIcon();
            // 乗り越え文言
            // 波形が規定値を超えています。
            this.labelOverText.Text = stringTable.GetString(GXW3StringID.ID_2000312);
            // ピーク間パルス数・フリー(大文字)
            this.labelDataCountTitle.Text = stringTable.GetString(GXW3StringID.ID_2000310);
            this.labelFreeCountTitle.Text = stringTable.GetString(GXW3StringID.ID_2000311);
            // labelFreeCount and labelDataCount get placeholder text here;
            // UpdateColorAndValueAndMask later overwrites it with the counts.
            this.labelFreeCount.Text = stringTable.GetString(GXW3StringID.ID_2000313);
            this.labelDataCount.Text = stringTable.GetString(GXW3StringID.ID_2000314);

            // ボタンの多言語化
            this.buttonOK.Text = stringTable.GetString(GXW3StringID.ID_2000101);         // OK
            this.buttonClose.Text = stringTable.GetString(GXW3StringID.ID_2000102);      // 閉じる(Close)

            // 出力設定のコンボボックスが持つ内容を変更する
            gridChSetting.Rows[2].ComboList = m_dialogControl.GetOutputComboList();

            // ピーク間パルス数欄
            // ラベル
            gridWavePattern[0, 0] = stringTable.GetString(GXW3StringID.ID_2000401);
            // Only column 0 of each of the six rows gets a label; the other columns of row 0 keep
            // the point numbers set in SetGridStyleAndData.
            gridWavePattern[1, 0] = stringTable.GetString(GXW3StringID.ID_2000402);
            gridWavePattern[2, 0] = stringTable.GetString(GXW3StringID.ID_2000403);
            gridWavePattern[3, 0] = stringTable.GetString(GXW3StringID.ID_2000404);
            gridWavePattern[4, 0] = stringTable.GetString(GXW3StringID.ID_2000405);
            gridWavePattern[5, 0] = stringTable.GetString(GXW3StringID.ID_2000406);
            

            // 波形出力設定欄
            // ラベル
            gridChSetting[1, 0] = stringTable.GetString(GXW3StringID.ID_2000501);
            // Labels for the seven setting rows, matching CH_SETTING_MAX_LINE and the rows
            // DispDataInfoGrid fills.
            gridChSetting[2, 0] = stringTable.GetString(GXW3StringID.ID_2000502);
            gridChSetting[3, 0] = stringTable.GetString(GXW3StringID.ID_2000503);
            gridChSetting[4, 0] = stringTable.GetString(GXW3StringID.ID_2000504);
            gridChSetting[5, 0] = stringTable.GetString(GXW3StringID.ID_2000505);
            gridChSetting[6, 0] = stringTable.GetString(GXW3StringID.ID_2000506);
            gridChSetting[7, 0] = stringTable.GetString(GXW3StringID.ID_2000507);
            
            // チャンネル見出し
            string chStr = stringTable.GetString(GXW3StringID.ID_2000508);
            // Headings run from 1 to CHANNEL_MAX; with a CHANNEL_MAX of 3, the columns read chStr
            // followed by 1, 2 and 3.
            for(int i = 1; i <= CHANNEL_MAX; ++i)
            {
                gridChSetting[0, i] = chStr + i.ToString();
            }
        }

        /// <summary>
        /// 波形出力設定のセル編集開始時の処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RowColEventArgs</param>
        private void chDataGrid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // 編集欄以外はキャンセル
            if (!m_dialogControl.IsEditableChSetting(e.Row, e.Col))
            {
                // Cancelling here stops the editor from opening on cells the controller reports as
                // not editable.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力最大文字数を設定する
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RowColEventArgs</param>
        private void gridChSetting_SetupEditor(object sender, RowColEventArgs e)
        {
            // Only text editors get a length limit, and the limit depends on the row alone, so
            // every channel shares it.
            if (!(gridChSetting.Editor is TextBox))
            {
                return;
            }

            ((TextBox)(gridChSetting.Editor)).MaxLength = m_dialogControl.GetChSettingMaxLength(e.Row);
        }

        /// <summary>
        /// 波形出力設定のイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RangeEventArgs</param>
        private void chDataGrid_AfterRowColChange(object sender, RangeEventArgs e)
        {
            // ガイダンス文字列部分の更新
            labelGuidance.Text = m_dialogControl.GetGuidanceString(e.NewRange.r1);
        }

        /// <summary>
        /// 波形出力設定のセル編集終了後の処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RowColEventArgs</param>
        private void chDataGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // A null cell value reaches the controller as null; any other value is trimmed first.
            string value = (string)gridChSetting[e.Row, e.Col];
            if (null != value)
            {
                value = value.Trim();
            }

            // 入力値の反映
            m_dialogControl.SetChannelData(e.Row, e.Col, value);
            // Redisplaying replaces the typed text with the controller's own text and rebuilds
            // m_errorCellList, which the check below relies on.
            DispDataInfoGrid();
            UpdateColorAndValueAndMask();

            // ベースパルス幅,給電波出時間の編集の場合
            // 入力した行のチャネル番号を取得し、乗り越えチャネル番号リストにあったら、最大可能な値を表示
            if (1 == e.Row
                || 4 == e.Row)
                for (int i = 0; i < m_errorCellList.Count; i++)
                    if (m_errorCellList[i].colNo == e.Col)
                    {
                        // 最大
                        m_dialogControl.ShowMessage(
                            GXW3StringID.ID_2001002
                            , MakeWaveformCommon.WF_PTSIZE_MAX.ToString());
                        // The message appears only for edits on rows 1 and 4, and only when the
                        // edited column is in the freshly rebuilt error list; break keeps it to
                        // one message per edit.
                        break;
                    }
        }
        /// <summary>
        /// FormClosing
        /// </summary>
        private void MakeWaveformDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // フォーカスが残って編集中の値があったりするのを防ぐ
            //奥のほうにあるコンボボックスの値明示しないと取れないかもしれない
            Control targetControl = ActiveControl;

            // Moving focus to the close button ends any open grid edit, so its value is taken in
            // before the checks below; focus is then put back.
            buttonClose.Focus();
            // When the focused control is an editor inside a grid, focus returns to the grid
            // rather than to the editor.
            if (targetControl.Parent is C1FlexGrid)
            {
                ActiveControl = targetControl.Parent;
            }
            else
            {
                ActiveControl = targetControl;
            }

            // 確定か閉じるか
            bool canClose = false;
            // canClose starts false, so a close with any result other than OK or Cancel is
            // refused.
            if (DialogResult.OK == this.DialogResult)
            {
                // CCに対して確定できるかどうかを聞く
                canClose = m_dialogControl.CanClose((int)m_errorCellList.Count);
            }
            else if (DialogResult.Cancel == this.DialogResult)
            {
                // CCに対して閉じられるかどうかを聞く
                canClose = m_dialogControl.CanCancel();
            }

            // Setting DialogResult back to None along with e.Cancel keeps the dialog open so that
            // the input can be corrected.
            if (canClose == false)
            {
                DialogResult = DialogResult.None;
                e.Cancel = true;
                return;
            }

            // 出力先にデータを設定
            if (DialogResult.OK == this.DialogResult)
            {
                // データ領域へ格納
                uint returnValue = SetOutputData();
                // If the output cannot be built, the close is refused the same way; SetOutputData
                // has already emptied m_OutputParamData.
                if (MakeWaveformCommon.SUCCESS != returnValue)
                {
                    DialogResult = DialogResult.None;
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// FormClosed
        /// </summary>
        private void MakeWaveformDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // ダイアログコントロールの解放
            m_dialogControl.ReleaseResource();
            // ダイアログ解放
            this.Dispose();
        }

        /// <summary>
        /// ピーク間パルス数欄：データの反映(一括更新)
        /// </summary>
        private void DispDataPatternGrid()
        {
            // Each column is drawn without its own refresh, and the grid is refreshed once at the
            // end.
            for(int i = 1; i <= WAVE_PT_MAX; ++i)
            {
                DispDataPatternGridCol(i, false);
            }
            gridWavePattern.Refresh();
        }
        /// <summary>
        /// ピーク間パルス数欄：データの反映(列指定)
        /// </summary>
        /// <param name="colNo">番号</param>
        /// <param name="refreshGrid">表示更新の有無</param>
        private void DispDataPatternGridCol(int colNo, bool refreshGrid)
        {
            // グラフ描画
            UpdateGraphImage(colNo);
            
            // 2～5行
            for (int r = 2; r <= 5; ++r )
            {
                // Rows 2 to 5 hold text; row 0 keeps the point number and row 1 the graph image
                // handled by UpdateGraphImage.
                gridWavePattern[r, colNo] = m_dialogControl.GetPatternStr(r, colNo);
            }

            // Callers pass false when redrawing many columns, so that only one refresh happens at
            // the end.
            if (refreshGrid)
            {
                gridWavePattern.Refresh();
            }
        }
        /// <summary>
        /// 波形出力設定欄
        /// </summary>
        private void DispDataInfoGrid()
        {
            // Rewrites every setting cell of every channel; the false flag asks for the display
            // form of each value, while SetOutputData asks with true.
            for (int chNo = 1; chNo <= this.CHANNEL_MAX; chNo++)
            {
                for (int i = 1; i <= CH_SETTING_MAX_LINE; i++)
                {
                    gridChSetting[i, chNo] = m_dialogControl.GetInfoStr(i, chNo, false);
                }
            }
        }


        /// <summary>
        /// グラフ表示を更新する
        /// </summary>
        /// <param name="colNo">指定列</param>
        private void UpdateGraphImage(int colNo)
        {
            // QRと伝送データの読み込み
            MakeWaveformCommon.WaveInfEx waveInf = new MakeWaveformCommon.WaveInfEx();
            // The controller fills waveInf for the point shown in column colNo.
            m_dialogControl.GetWaveInfoData(colNo, ref waveInf);

            // グラフ用
            MakeWaveformCanvas graphDialog = new MakeWaveformCanvas();
            // 点リストと画像情報の作成
            MakeWaveformPtDlg ptDialog = new MakeWaveformPtDlg();
            // Stays empty when waveInf has no point array, so the graph is then drawn from no
            // points at all.
            List<System.Drawing.Point> compressPtList = new List<System.Drawing.Point>();
            System.Drawing.Bitmap graphBitmap = m_dialogControl.GetGraphBitmap(colNo);
            System.Drawing.Graphics graphics = m_dialogControl.GetGraphics(colNo);
            // Points are compressed to fit a rectangle the size of the controller's bitmap for
            // this column, starting at 0,0, and drawn with the Graphics the controller supplies.
            System.Drawing.Rectangle graphRect = new System.Drawing.Rectangle(0, 0, graphBitmap.Width, graphBitmap.Height);
            if (waveInf.graphPoint.wavePointAry != null)
            {
                ptDialog.GetCompressedGraphPointData(waveInf, graphRect, ref compressPtList);
            }
            graphDialog.CreateWaveGraphData(compressPtList, graphRect, graphics);
            // Both helper objects serve only this one drawing and are released here.
            graphDialog.ReleaseResource();
            ptDialog.ReleaseResource();
            ptDialog.Dispose();
            ptDialog = null;
        }

        /// <summary>
        /// ダブルクリック処理(C1FlexGridOnDblClickの代わりに利用)
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void patternGrid_DoubleClick(object sender, EventArgs e)
        {
            //ヘッダー部は除く
            if (gridWavePattern.Cols.Fixed > gridWavePattern.MouseCol)
                return;

            // 波形ダイアログの表示
            if (m_dialogControl.ShowPtDialog(gridWavePattern.Col))
            {
                // Cols.Fixed is 1, so clicks on the label column return above. The dialog opens
                // for the selected column, gridWavePattern.Col, not for MouseCol.
                DispDataPatternGridCol(gridWavePattern.Col, true);
                DispDataInfoGrid();
                UpdateColorAndValueAndMask();
            }
        }

        /// <summary>
        /// マウスポインタのある規定の行に停泊させた場合
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RowColEventArgs</param>
        private void gridWavePattern_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // Only row 5 shows a tool tip, holding that cell's text; entering any other row clears
            // it, as does leaving a cell.
            if (5 == e.Row)
            {
                string tooltip = "";
                // A null cell leaves the tool tip text empty.
                if (null != gridWavePattern[5, e.Col])
                {
                    tooltip = gridWavePattern[5, e.Col].ToString();
                }

                toolTip.SetToolTip(gridWavePattern, tooltip);
            }
            else
            {
                toolTip.SetToolTip(gridWavePattern, "");
            }
        }

        /// <summary>
        /// マウスポインタのある設定の行から帰属した場合
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RowColEventArgs</param>
        private void gridWavePattern_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            toolTip.SetToolTip(gridWavePattern, "");
        }
        
        /// <summary>
        /// グリッドの初期化
        /// </summary>
        private void SetGridStyleAndData()
        {
            // ピーク間パルス数欄
            // セルのスタイル設定
            this.gridWavePattern.Styles.Normal.ForeColor = MakeWaveformCommon.CELL_NORMAL_FORECOLOR;
            // Normal and alternate row colours come from MakeWaveformCommon, the same as in the
            // channel grid below.
            this.gridWavePattern.Styles.Normal.BackColor = MakeWaveformCommon.CELL_NORMAL_BACKCOLOR;
            this.gridWavePattern.Styles.Alternate.ForeColor = MakeWaveformCommon.CELL_ALTERNATE_FORECOLOR;
            this.gridWavePattern.Styles.Alternate.BackColor = MakeWaveformCommon.CELL_ALTERNATE_BACKCOLOR;

            //行数を変更された場合は列の幅と行の高さ、元画像のリサイズ法が必要
            // グリッドの編集、スクロール設定
            this.gridWavePattern.AllowEditing = false;
            // The wave grid is read-only; changes come only through the point dialog or the Delete
            // key.
            this.gridWavePattern.SelectionMode = SelectionModeEnum.Cell;
            this.gridWavePattern.ScrollBars = ScrollBars.Horizontal;
            // グリッドソートを禁止し、列の並び替えアイコンを非表示化する
            this.gridWavePattern.ShowSortPosition = ShowSortPositionEnum.None;
            this.gridWavePattern.AllowSorting = AllowSortingEnum.None;

            // ピーク間パルス数欄

            // 全体の大きさを単位として表示する
            this.gridWavePattern.Cols.Count = WAVE_PT_MAX + 1;
            // One label column plus one column per waveform point, numbered 1 to WAVE_PT_MAX.
            this.gridWavePattern.Cols.Fixed = 1;
            this.gridWavePattern.Cols.DefaultSize = 170;
            this.gridWavePattern.Cols[0].Width = 125;

            // 行数と行の高さ(二行目はグラフ表示用)
            this.gridWavePattern.Rows.Count = 6;
            // With no fixed rows, row 0 with the point numbers can be selected, which Initialize
            // uses for its initial selection.
            this.gridWavePattern.Rows.Fixed = 0;
            this.gridWavePattern.Rows.DefaultSize = 16;
            // Row 1 is taller so that it can hold the graph image.
            this.gridWavePattern.Rows[1].Height = 70;

            // ヘッダ部分
            this.gridWavePattern.Cols[0].TextAlign = TextAlignEnum.LeftCenter;
            for (int i = 1; i < WAVE_PT_MAX + 1; ++i)
            {
                this.gridWavePattern[0, i] = i.ToString();
                this.gridWavePattern.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
                this.gridWavePattern.Cols[i].ImageAlign = ImageAlignEnum.CenterCenter;
                // Row 1 of each point column shows the controller's graph bitmap for that point.
                this.gridWavePattern.SetCellImage(1, i, m_dialogControl.GetGraphBitmap(i));   // グラフ表示
            }


            // 波形出力設定欄
            // グリッドスタイル設定
            this.gridChSetting.KeyActionEnter = KeyActionEnum.None;
            // Enter does not move the cursor, and opening an editor does not raise a click.
            this.gridChSetting.EditOptions &= (~EditFlags.RaiseClickOnOpen);
            this.gridChSetting.Styles.Normal.ForeColor = MakeWaveformCommon.CELL_NORMAL_FORECOLOR;
            this.gridChSetting.Styles.Normal.BackColor = MakeWaveformCommon.CELL_NORMAL_BACKCOLOR;
            this.gridChSetting.Styles.Alternate.ForeColor = MakeWaveformCommon.CELL_ALTERNATE_FORECOLOR;
            this.gridChSetting.Styles.Alternate.BackColor = MakeWaveformCommon.CELL_ALTERNATE_BACKCOLOR;
            this.gridChSetting.ScrollBars = ScrollBars.Horizontal;
            // グリッドソートを禁止し、列の並び替えアイコンを非表示化する
            this.gridChSetting.ShowSortPosition = ShowSortPositionEnum.None;
            this.gridChSetting.AllowSorting = AllowSortingEnum.None;

            //全体の大きさを単位として表示する
            this.gridChSetting.Cols.Count = CHANNEL_MAX + 1;
            this.gridChSetting.Cols.Fixed = 1;
            this.gridChSetting.Cols.DefaultSize = 165;
            this.gridChSetting.Cols[0].Width = 170;
            // Seven setting rows plus one fixed heading row gives 8 rows, so row numbers 1 to 7
            // match the controller's row numbers.
            this.gridChSetting.Rows.Count = CH_SETTING_MAX_LINE + 1;
            this.gridChSetting.Rows.Fixed = 1;
            this.gridChSetting.Rows.DefaultSize = 16;

            // ヘッダ部分
            for (int i = 1; i <= CHANNEL_MAX; i++)
            {
                this.gridChSetting.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
                this.gridChSetting.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
            }

            // グリッドスクロール設定
            this.gridChSetting.ScrollOptions = ScrollFlags.DelayedScroll;
            this.gridChSetting.ScrollBars = ScrollBars.Horizontal;
        }

        /// <summary>
        /// 乗り越えアイコンの画像を作成する
        /// </summary>
        private System.Drawing.Bitmap GetOverIcon()
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            // Reads the icon from this form's own resources by OVER_ICON_RESOURCE_NAME.
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MakeWaveformTypeFXV));
            System.Drawing.Icon icon;

            // リソースからの読み込み
            icon = (System.Drawing.Icon)resources.GetObject(OVER_ICON_RESOURCE_NAME);
            // A new 24-bit bitmap has no alpha channel, so it is first filled with the form's back
            // colour, which then shows where the icon is transparent.
            System.Drawing.Bitmap img = new System.Drawing.Bitmap(
                icon.Width,
                icon.Height,
                System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            System.Drawing.Graphics gra = System.Drawing.Graphics.FromImage(img);

            // 背景部分をダイアログのバックカラーにする
            gra.FillRectangle(new System.Drawing.SolidBrush(this.BackColor), 0, 0, img.Width, img.Height);
            
            // Iconを描画
            gra.DrawIcon(icon, 0, 0);

            // SetResourceString hands this bitmap to labelOverIcon.Image.
            return img;
        }

        /// <summary>
        /// 出力用のデータを作成する
        /// </summary>
        /// <returns>正常値SUCCESS異常値ERRORPARAM</returns>
        private uint SetOutputData()
        {
            // 出力先をクリアしておく
            m_OutputParamData.Clear();
            // 波形パラメータ用値を出力先に設定する
            for (int i = 1; i <= this.CHANNEL_MAX; ++i)
            {
                // Seven items per channel, taken from m_MakeWaveformCommonTable, each under its
                // own key. The dictionary was cleared above, so a repeated OK after a refused
                // close does not hit duplicate keys in Add.
                for (int j = 0; j < m_MakeWaveformCommonTable.Length; ++j)
                {
                    List<string> paramList = new List<String>();
                    // true asks the controller for the output form of the value, unlike the
                    // display form used by DispDataInfoGrid.
                    string str = m_dialogControl.GetInfoStr((int)this.m_MakeWaveformCommonTable[j], i, true);
                    // The key number is 11, plus the item index, plus 10 per channel after the
                    // first: channel 2 with item index 3 gives 11 + 3 + 10 = 24, so the key is
                    // IN24.
                    paramList.Add(str);
                    // 「IN11」、「IN12」、「IN13」、「IN14」、「IN15」、「IN16」、「IN17」、「IN21」、「IN22」、「IN23」～「IN27」…
                    string paramNo = String.Format("{0}{1:d}", PARAM_PREFIX, PARAM_START_NUM + j + (PARAM_CH_ADD_NUM * (i - 1)));
                    // 出力先に追加
                    m_OutputParamData.Add(paramNo, paramList);
                }
            }

            // 「IN100」にチャンネル数を設定する
            string channelNoStr = String.Format("{0}{1:d}", PARAM_PREFIX, (int)PARAM_NUM.PARAM_CH_NUM_NUM);
            // IN100 carries the channel count in use: the value parsed from IN100 on input, or the
            // default when parsing failed.
            int channelNoInt = this.CHANNEL_MAX;
            List<string> channelNoList = new List<String>();
            channelNoList.Add(channelNoInt.ToString());
            m_OutputParamData.Add(channelNoStr, channelNoList);

            // 「IN101」に書き込まれたデバッグメモリ領域のアドレスを設定し、さらに
            // デバッグメモリ領域のアドレスを「IN100, IN101」で囲んだ文字列を「IN102」に設定する
            List<String> deviceMemoryAddressList = new List<String>();
            // デバイスアドレスは内部で入力
            string outputMemoryResult = "";
            // WriteDeviceMemory returns an integer, which goes to IN101, and fills
            // outputMemoryResult, which goes to IN102.
            int deviceMemoryAddressValue = m_dialogControl.WriteDeviceMemory(ref outputMemoryResult);
            deviceMemoryAddressList.Add(outputMemoryResult);
            // 出力IN101にデバイスメモリのアドレスを出力する
            string deviceMemoryAddressStr = String.Format("{0}{1:d}", PARAM_PREFIX, (int)PARAM_NUM.PARAM_WAVE_NUM_NUM);
            List<String> deviceMemoryAddressRetList = new List<String>();
            deviceMemoryAddressRetList.Add(deviceMemoryAddressValue.ToString());
            m_OutputParamData.Add(deviceMemoryAddressStr, deviceMemoryAddressRetList);
            // 出力IN102にデバイスメモリ書き込みデータを出力する
            string memoryResult = String.Format("{0}{1:d}", PARAM_PREFIX, (int)PARAM_NUM.PARAM_WAVE_DATA_NUM);
            m_OutputParamData.Add(memoryResult, deviceMemoryAddressList);

            // ユーザが入力した内容を設定する
            // 全描点数は波形出力しない場合でも出力する
            string outputMemoryDetailResult = "";
            // ExportWFData fills the detail string for IN103 and returns a status code.
            uint returnValue = m_dialogControl.ExportWFData(ref outputMemoryDetailResult);
            // 出力IN103に書き込まれたWF詳細情報を一時ファイルに出力した
            // パスを設定する
            string memoryDetailResult = String.Format("{0}{1:d}", PARAM_PREFIX, (int)PARAM_NUM.PARAM_WAVE_DETAIL_DATA_NUM);

            // 一時ファイルを作成するのに失敗した
            if (MakeWaveformCommon.SUCCESS != returnValue)
            {
                // On failure the whole dictionary is emptied so that no partial output is
                // returned.
                m_OutputParamData.Clear();
                return returnValue;
            }

            List<String> memoryDetailResultList = new List<String>();
            memoryDetailResultList.Add(outputMemoryDetailResult);
            m_OutputParamData.Add(memoryDetailResult, memoryDetailResultList);
            return MakeWaveformCommon.SUCCESS;
        }

        /// <summary>
        /// architectureから取得した各パラメータをローカル変数に格納する
        /// </summary>
        /// <param name="topXY">QR左上X座標・Y座標</param>
        /// <param name="unitType">ユニットタイプ</param>
        /// <param name="chNum">チャンネル数</param>
        /// <param name="waveData">WFデータ(変更時の復元用。形式はMakeWaveformCommon.WAVE_DATA_BUFF_172_LENGTH文字の0と1。WFNo1の頭から詰めたうえで残りのビットに0を詰める)</param>
        /// <param name="waveDetailData">WF詳細情報(変更時の復元用。形式はWAVE_INFEX_XMLのXML)</param>
        private void GetInputData(out string topXY, out string unitType, out int chNum, out string waveData, out string waveDetailData)
        {
            // 「IN1」からQR左上X座標&YY座標のデータを取得
            List<string> startXYPositionDataList = (List<string>)m_InputPramData[PARAM_PREFIX + ((int)PARAM_NUM.PARAM_START_XY_NUM).ToString()];
            // topXY stays empty when IN1 has no entries; only the first entry is used.
            topXY = "";
            if ((null != startXYPositionDataList) && (0 < startXYPositionDataList.Count))
            {
                topXY = startXYPositionDataList[0];
            }

            // 「IN2」からユニットタイプのデータを取得
            List<string> unitTypeDataList = (List<string>)m_InputPramData[PARAM_PREFIX + ((int)PARAM_NUM.PARAM_UNITTYPE_NUM).ToString()];
            unitType = "";
            if ((null != unitTypeDataList) && (0 < unitTypeDataList.Count))
            {
                unitType = unitTypeDataList[0];
            }

            // 「IN100」からチャンネル数のデータを取得
            List<string> chNumDataList = (List<string>)m_InputPramData[PARAM_PREFIX + ((int)PARAM_NUM.PARAM_CH_NUM_NUM).ToString()];
            // 出力定数に再設定
            chNum = 0;
            // chNum stays 0 when the list is missing or empty or when TryParse fails, and
            // CHANNEL_MAX is replaced only on success; the grids then keep the default channel
            // count while the controller receives 0.
            if ((null != chNumDataList) && (0 < chNumDataList.Count) && Int32.TryParse(chNumDataList[0], out chNum))
            {
                CHANNEL_MAX = chNum;
            }

            // 「IN3」から共通コードデータを取得
            List<string> UniqueCodeDataList = (List<string>)m_InputPramData[PARAM_PREFIX + ((int)PARAM_NUM.PARAM_UNIQUE_CODE_NUM).ToString()];
            // The code stays 0 when the list is missing or empty, and TryParse also sets it to 0
            // when the text does not parse.
            UInt16 UniqueCode = 0;
            if (null != UniqueCodeDataList)
            {
                if ((0 != UniqueCodeDataList.Count) && ("" != UniqueCodeDataList[0]))
                {
                    UInt16.TryParse(UniqueCodeDataList[0], out UniqueCode);
                }

                // This empties the list inside the caller's dictionary, so a later read of IN3
                // finds no entries.
                UniqueCodeDataList.Clear();
            }
            UniqueCodeDataList = null;
            // The value is stored in a static on MakeWaveformCommon, so every reader of that
            // static sees it, not only this dialog.
            MakeWaveformCommon.UnitCode = UniqueCode;

            //「IN4」から拡張共通コードデータを取得
            List<string> ExtendedUniqueCodeDataList = (List<string>)m_InputPramData[PARAM_PREFIX + ((int)PARAM_NUM.PARAM_EXTENDED_UNIQUE_CODE_NUM).ToString()];
            UInt16 ExtendedUniqueCode = 0;
            if (null != ExtendedUniqueCodeDataList)
            {
                if ((0 != ExtendedUniqueCodeDataList.Count) && ("" != ExtendedUniqueCodeDataList[0]))
                {
                    UInt16.TryParse(ExtendedUniqueCodeDataList[0], out ExtendedUniqueCode);
                }

                ExtendedUniqueCodeDataList.Clear();
            }
            ExtendedUniqueCodeDataList = null;
            // Handled the same way as IN3, but the value goes to MakeWaveformCommon.UnitCoreCode.
            MakeWaveformCommon.UnitCoreCode = ExtendedUniqueCode;

            // 「IN102」からWFデータのデータを取得
            List<string> waveDataList = (List<string>)m_InputPramData[PARAM_PREFIX + ((int)PARAM_NUM.PARAM_WAVE_DATA_NUM).ToString()];
            // null rather than an empty string marks that IN102 gives nothing to restore; IN103
            // below follows the same rule.
            waveData = null;
            if ((null != waveDataList) && (0 != waveDataList.Count) && ("" != waveDataList[0]))
            {
                waveData = waveDataList[0];
            }
            // 「IN103」からWF詳細情報のデータを取得
            List<string> waveDetailDataList = (List<string>)m_InputPramData[PARAM_PREFIX + ((int)PARAM_NUM.PARAM_WAVE_DETAIL_DATA_NUM).ToString()];
            waveDetailData = null;
            if ((null != waveDetailDataList) && (0 != waveDetailDataList.Count) && ("" != waveDetailDataList[0]))
            {
                waveDetailData = waveDetailDataList[0];
            }
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Frees components, and with it the tool tip, before the base form releases its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MakeWaveformTypeFXV));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelWavePattern = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelWavePatternGuide = new System.Windows.Forms.Label();
            this.gridWavePattern = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelWaveOutputTitle = new System.Windows.Forms.Label();
            this.labelWaveOutputGuide = new System.Windows.Forms.Label();
            this.gridChSetting = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.labelGuidance = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelDataCountTitle = new System.Windows.Forms.Label();
            this.labelFreeCountTitle = new System.Windows.Forms.Label();
            this.labelFreeCount = new System.Windows.Forms.Label();
            this.labelDataCount = new System.Windows.Forms.Label();
            this.labelOverIcon = new System.Windows.Forms.Label();
            this.labelOverText = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridWavePattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWavePattern
            // 
            this.labelWavePattern.AutoSize = true;
            this.labelWavePattern.Location = new System.Drawing.Point(14, 12);
            this.labelWavePattern.Name = "labelWavePattern";
            this.labelWavePattern.Size = new System.Drawing.Size(0, 13);
            this.labelWavePattern.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(111, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(756, 5);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // labelWavePatternGuide
            // 
            this.labelWavePatternGuide.AutoSize = true;
            this.labelWavePatternGuide.Location = new System.Drawing.Point(29, 30);
            this.labelWavePatternGuide.Name = "labelWavePatternGuide";
            this.labelWavePatternGuide.Size = new System.Drawing.Size(0, 13);
            this.labelWavePatternGuide.TabIndex = 5;
            // 
            // gridWavePattern
            // 
            this.gridWavePattern.ColumnInfo = "10,1,0,0,0,95,Columns:";
            this.gridWavePattern.Location = new System.Drawing.Point(27, 46);
            this.gridWavePattern.Name = "gridWavePattern";
            this.gridWavePattern.Rows.DefaultSize = 19;
            this.gridWavePattern.Rows.MinSize = 18;
            this.gridWavePattern.Size = new System.Drawing.Size(809, 181);
            this.gridWavePattern.StyleInfo = resources.GetString("gridWavePattern.StyleInfo");
            this.gridWavePattern.TabIndex = 101;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(128, 238);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(739, 5);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            // 
            // labelWaveOutputTitle
            // 
            this.labelWaveOutputTitle.AutoSize = true;
            this.labelWaveOutputTitle.Location = new System.Drawing.Point(14, 235);
            this.labelWaveOutputTitle.Name = "labelWaveOutputTitle";
            this.labelWaveOutputTitle.Size = new System.Drawing.Size(0, 13);
            this.labelWaveOutputTitle.TabIndex = 7;
            // 
            // labelWaveOutputGuide
            // 
            this.labelWaveOutputGuide.AutoSize = true;
            this.labelWaveOutputGuide.Location = new System.Drawing.Point(29, 253);
            this.labelWaveOutputGuide.Name = "labelWaveOutputGuide";
            this.labelWaveOutputGuide.Size = new System.Drawing.Size(0, 13);
            this.labelWaveOutputGuide.TabIndex = 9;
            // 
            // gridChSetting
            // 
            this.gridChSetting.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridChSetting.ColumnInfo = "10,1,0,0,0,95,Columns:";
            this.gridChSetting.Location = new System.Drawing.Point(27, 268);
            this.gridChSetting.Name = "gridChSetting";
            this.gridChSetting.Rows.DefaultSize = 19;
            this.gridChSetting.Rows.MinSize = 18;
            this.gridChSetting.Size = new System.Drawing.Size(835, 166);
            this.gridChSetting.StyleInfo = resources.GetString("gridChSetting.StyleInfo");
            this.gridChSetting.TabIndex = 102;
            // 
            // labelGuidance
            // 
            this.labelGuidance.Location = new System.Drawing.Point(29, 436);
            this.labelGuidance.Name = "labelGuidance";
            this.labelGuidance.Size = new System.Drawing.Size(460, 55);
            this.labelGuidance.TabIndex = 11;
            // 
            // groupBox7
            // 
            this.groupBox7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox7.Location = new System.Drawing.Point(14, 492);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(852, 5);
            this.groupBox7.TabIndex = 19;
            this.groupBox7.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(685, 503);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 24);
            this.buttonOK.TabIndex = 111;
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(776, 503);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(85, 24);
            this.buttonClose.TabIndex = 112;
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // labelDataCountTitle
            // 
            this.labelDataCountTitle.AutoSize = true;
            this.labelDataCountTitle.Location = new System.Drawing.Point(651, 443);
            this.labelDataCountTitle.Name = "labelDataCountTitle";
            this.labelDataCountTitle.Size = new System.Drawing.Size(0, 13);
            this.labelDataCountTitle.TabIndex = 26;
            // 
            // labelFreeCountTitle
            // 
            this.labelFreeCountTitle.AutoSize = true;
            this.labelFreeCountTitle.Location = new System.Drawing.Point(651, 462);
            this.labelFreeCountTitle.Name = "labelFreeCountTitle";
            this.labelFreeCountTitle.Size = new System.Drawing.Size(0, 13);
            this.labelFreeCountTitle.TabIndex = 27;
            // 
            // labelFreeCount
            // 
            this.labelFreeCount.Location = new System.Drawing.Point(759, 462);
            this.labelFreeCount.Name = "labelFreeCount";
            this.labelFreeCount.Size = new System.Drawing.Size(63, 13);
            this.labelFreeCount.TabIndex = 29;
            this.labelFreeCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDataCount
            // 
            this.labelDataCount.Location = new System.Drawing.Point(759, 443);
            this.labelDataCount.Name = "labelDataCount";
            this.labelDataCount.Size = new System.Drawing.Size(63, 13);
            this.labelDataCount.TabIndex = 28;
            this.labelDataCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelOverIcon
            // 
            this.labelOverIcon.BackColor = System.Drawing.Color.White;
            this.labelOverIcon.Location = new System.Drawing.Point(526, 443);
            this.labelOverIcon.Name = "labelOverIcon";
            this.labelOverIcon.Size = new System.Drawing.Size(32, 32);
            this.labelOverIcon.TabIndex = 26;
            // 
            // labelOverText
            // 
            this.labelOverText.AutoSize = true;
            this.labelOverText.Location = new System.Drawing.Point(558, 447);
            this.labelOverText.Name = "labelOverText";
            this.labelOverText.Size = new System.Drawing.Size(0, 13);
            this.labelOverText.TabIndex = 26;
            // 
            // MakeWaveformTypeFXV
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(885, 542);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelFreeCount);
            this.Controls.Add(this.labelDataCount);
            this.Controls.Add(this.labelFreeCountTitle);
            this.Controls.Add(this.labelDataCountTitle);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.labelGuidance);
            this.Controls.Add(this.gridChSetting);
            this.Controls.Add(this.labelWaveOutputGuide);
            this.Controls.Add(this.labelWaveOutputTitle);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gridWavePattern);
            this.Controls.Add(this.labelWavePatternGuide);
            this.Controls.Add(this.labelWavePattern);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelOverIcon);
            this.Controls.Add(this.labelOverText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MakeWaveformTypeFXV";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.gridWavePattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChSetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
