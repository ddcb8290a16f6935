/*
 * Shows a fixed four-row grid in which the user edits one buffer size in MB per row, keyed IN1 to
 * IN4, and copies the values back into the caller's dictionary only when OK passes the total
 * check. Initialize must run first: it builds a DataTable-backed grid, loads the first list
 * element for each key into the value column and shows the sum. Cell edits go through
 * CellValidating, which saves the old value, and CellValidated, which turns a blank into 0,
 * rejects a nonzero value below 20 or above 800 by restoring the saved value, and refreshes the
 * total. The Check and OK buttons test that the running sum stays within 800 and colour nonzero
 * cells red on failure. OK then writes the grid back through the same list objects that
 * GetOutputData returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// スペシャルツールダイアログ
    /// </summary>
    public partial class RecordingBufferSetting : Form, ISpecialToolDialog
    {
        /********************
         * 定数
         *******************/
        #region 列挙型定義

        /// <summary>
        /// グリッドの列番号
        /// </summary>
        private enum GridColIndex
        {
            /// <summary>
            /// Indexes follow the DataTable column order set in BuildParameterSettingGrid: 0 is the
            /// hidden key (IN1 to IN4), 1 the read-only row label, 2 the editable size value; some
            /// event handlers use the literals 1 and 2 for the same columns.
            /// </summary>
            Index               = 0,
            ParameterName       = 1,
            ParameterValue      = 2,
        }


        /// <summary>
        /// エラーコード
        /// </summary>
        private enum CheckErrorCode
        {
            /// <summary>
            /// Each code maps to a message in errorCodeToMessageMap; None has a message too, which
            /// Check_Click shows when the check passes.
            /// </summary>
            None,                           // エラー無し
            EmptyParameter,                 // パラメータ異常
            IndividualSizeOver,             // 個別のサイズ 下限値20以上、上限値・・・800(wsm1slotまでの最大値)、ブランク以外の場合
            TotalSizeOver,                  // 合計サイズ オーバー(800MByte)
        }


        #endregion


        /********************
         * メンバ変数
         *******************/
        #region メンバ変数

        private int maxSettingCount = 4;            // パラメータ最大数(In1～4)
        /// <summary>
        /// Per-cell upper limit enforced in CellValidated; since a cell accepts at most three
        /// digits, values 801 to 999 can be typed and are caught there.
        /// </summary>
        private int sizeMaxMB = 800;                // サイズ最大値(MB)
        /// <summary>
        /// Limit for the running sum in CheckAllParameter; the check fails only once the sum
        /// exceeds it, so a total of exactly 800 passes.
        /// </summary>
        private int sizeMaxMBTotal = 800;           // サイズ最大値合計(MB)
        /// <summary>
        /// Value for rows 2 to 4 on Default and Delete and for a blanked cell; DrawErrorColorGrid
        /// treats cells holding this value as not part of an error.
        /// </summary>
        private int sizeDefaulMBForOther = 0;       // デフォルトサイズ値,書込みバッファ設定1以外
        /// <summary>
        /// Default for the first row only, so Default alone fills the whole total: 800 + 0 + 0 + 0
        /// = 800.
        /// </summary>
        private int sizeDefaulMBFor1 = 800;         // デフォルトサイズ値（1）
        /// <summary>
        /// Background colour applied to the column headers in BuildParameterSettingGrid.
        /// </summary>
        private Color columnColor = Color.FromArgb(240, 240, 240);

        // データ変更フラグ
        private bool editFlag = false;
        /// <summary>
        /// Set after CellValidated rejects a value; while set, CurrentCellChanged skips its label
        /// update and the next SelectionChanged moves focus back to the value cell of
        /// beforeRowIndex, then clears it.
        /// </summary>
        private bool notMoveFlag = false;

        /// <summary>
        /// Filled in InitializeDialog, so DispErrorMessage works only after Initialize has run.
        /// </summary>
        private Dictionary<CheckErrorCode, string> errorCodeToMessageMap;

        /// <summary>パラメータ情報</summary>
        /// <remarks>keyはパラメータ名、valueはパラメータ値（配列）を格納</remarks>
        private Dictionary<string, List<string>> parameterData = new Dictionary<string, List<string>>();

        /// <summary>
        /// Committed value of the cell being edited, saved by CellValidating so CellValidated can
        /// restore it when the new value is out of range.
        /// </summary>
        private String beforeValue = "";
        /// <summary>
        /// Row whose label is currently shown bold; -1 until CurrentCellChanged records a row for
        /// the first time.
        /// </summary>
        private int beforeRowIndex = -1;			// 選択された行のインデックス

        /// <summary>
        /// 文字列テーブルのアクセスクラス
        /// </summary>
		private StringTable m_stringTable;

        #endregion


        #region コンストラクタ

        /*****************************************************************************
         *  CONSTRUCTOR
         ****************************************************************************/
        public RecordingBufferSetting()
        {
            // The string table exists before the controls, but the controls get their texts only
            // when Initialize calls InitializeDialogFixString.
            this.m_stringTable = StringTable.CreateStringTable(this);
            InitializeComponent();

            // イベント登録
            this.ParameterSettingGrid.CellValidating += new DataGridViewCellValidatingEventHandler(ParameterSettingGrid_CellValidating);
        }

        #endregion

        

        #region ダイアログ操作メソッド

        /*****************************************************************************
         *  PUBLIC INTERFACE
         ****************************************************************************/
        /// <summary>
        /// 設定ダイアログの初期化
        /// </summary>
        /// <param name="inDictDataArg">編集情報</param>
        /// <returns>結果（成否）</returns>
        public bool Initialize(
            Dictionary<string, List<string>> inDictDataArg)
        {
            // The caller's dictionary is kept by reference; WrtiteParameter later writes into its
            // lists and GetOutputData hands the same object back.
            this.parameterData = inDictDataArg;

            // ダイアログ初期化
            InitializeDialog();

            // ダイアログ編集データ反映
            ReadParameter();

            // The total parses every row's value, so the dictionary is expected to supply a
            // numeric first element for each of IN1 to IN4 before this runs.
            ViewTotalBuffer();

            // Always returns true; no step above reports failure through this value.
            return true;
        }


        /// <summary>
        /// ダイアログ初期化
        /// </summary>
        /// <remarks>引数・戻り値なし。</remarks>
        private void InitializeDialog()
        {
            InitializeDialogFixString();

            // EmptyParameter and IndividualSizeOver share one message; None gets its own text
            // because Check_Click shows a message even when the check passes.
            this.errorCodeToMessageMap = new Dictionary<CheckErrorCode, string>(){
                { CheckErrorCode.None,                  this.m_stringTable.GetString(GXW3StringID.IDS_NONE) },
                { CheckErrorCode.EmptyParameter,        this.m_stringTable.GetString(GXW3StringID.IDS_CHECK_ERROR_DEFAULT) },
                { CheckErrorCode.IndividualSizeOver,    this.m_stringTable.GetString(GXW3StringID.IDS_CHECK_ERROR_DEFAULT) },
                { CheckErrorCode.TotalSizeOver,         this.m_stringTable.GetString(GXW3StringID.IDS_CHECK_ERROR_TOTAL_OVER) }
            };
            
            // Binds a fresh DataTable with four rows whose values start empty; ReadParameter fills
            // them afterwards.
            BuildParameterSettingGrid();
        }


        /// <summary>
        /// ダイアログの文字列設定
        /// </summary>
        /// <remarks>ダイアログの固定文字列をGUI上に反映する。</remarks>
        private void InitializeDialogFixString()
        {
            // Every caption comes from the string table; the designer leaves these texts empty
            // except the total label, which is overwritten here.
            this.Text                      = this.m_stringTable.GetString(GXW3StringID.IDS_DIALOG_TITLE);
            this.label_TotalBuffer.Text    = this.m_stringTable.GetString(GXW3StringID.IDS_LABEL_TOTAL_BUFFER);
            this.guidanceLabel.Text        = this.m_stringTable.GetString(GXW3StringID.IDS_STR_GUIDANCE_LABEL);
            this.checkButton.Text          = this.m_stringTable.GetString(GXW3StringID.IDS_CHECK_BUTTON);
            this.defaultButton.Text        = this.m_stringTable.GetString(GXW3StringID.IDS_DEFAULT_BUTTON);
            this.okButton.Text             = this.m_stringTable.GetString(GXW3StringID.IDS_OK_BUTTON);
            this.cancelButton.Text         = this.m_stringTable.GetString(GXW3StringID.IDS_CANCEL_BUTTON);
        }

        /// <summary>
        /// グリッド初期化
        /// </summary>
        private void BuildParameterSettingGrid()
        {
            // Clears any rows left on the grid before a new DataTable is bound as its source.
            ParameterSettingGrid.Rows.Clear();

            // グリッドヘッダ名
            string indexText = this.m_stringTable.GetString(GXW3StringID.IDS_GRID_HEADER_INDEX);
            string nameText = this.m_stringTable.GetString(GXW3StringID.IDS_GRID_HEADER_NAME);
            // グリッドの行名
            string inText = this.m_stringTable.GetString(GXW3StringID.IDS_TEXT_INDEX);

            // テーブルクラスを作る
            DataTable table = new DataTable("ParamTable");
            // The order of these three columns fixes the grid column indexes named in
            // GridColIndex: Key becomes 0, the label column 1, the value column 2.
            table.Columns.Add("Key", typeof(System.String));
            table.Columns.Add(indexText, typeof(System.String));                // "番号"
            table.Columns.Add(nameText, typeof(System.String));                 // "書き込みバッファ設定"
            // The key column is the primary key, so the row keys IN1 to IN4 must stay unique.
            table.PrimaryKey = new DataColumn[] { table.Columns[0] };           // 0=キー列
            // Binding makes the grid generate one column per table column, which is why the
            // columns can be addressed right after this line.
            ParameterSettingGrid.DataSource = table;                            // ビューとDataTable接続


            // Viewの初期化
            ParameterSettingGrid.Columns[(int)GridColIndex.Index].Visible = false;                      //列名非表示
            // The label column cannot be edited; SelectionChanged also moves any selection on it
            // over to the value column.
            ParameterSettingGrid.Columns[(int)GridColIndex.ParameterName].ReadOnly = true;              // 設定不可(リード専用)
            // With StandardTab, Tab moves focus out of the grid instead of from cell to cell.
            ParameterSettingGrid.StandardTab = true;                                                    // Tabキーでフォーカス遷移

            // 列の並べ替えを無効にする
            foreach (DataGridViewColumn col in ParameterSettingGrid.Columns)
            {
                // Header clicks cannot reorder the rows, so row index 0 stays IN1, which
                // Default_Click and the Delete key rely on for the first-row default.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }


            int column = 0;
            // 列タイトルの配置
            for (column = 0; column < ParameterSettingGrid.ColumnCount; column++)
            {
                ParameterSettingGrid.Columns[column].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // Fill shares the grid width among the visible columns.
            ParameterSettingGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // 色の設定
            ParameterSettingGrid.ColumnHeadersDefaultCellStyle.BackColor = columnColor;                 // 列名背景色

            
            // グリッド作成
            int rowIndex;
            // Creates exactly maxSettingCount rows; with 4 this gives keys IN1 to IN4 and labels
            // of inText followed by 1 to 4, leaving the value column empty.
            for (rowIndex = 0; rowIndex < maxSettingCount; rowIndex++)
            {
                int numIndex = rowIndex + 1;

                // 行を追加し、行の各列に値を設定する
                DataRow workRow = table.NewRow();
                workRow["Key"] = "IN" + numIndex.ToString();                    // "IN1"を設定
                workRow[indexText] = inText + numIndex.ToString();
                table.Rows.Add(workRow);
            }

            // デフォルト背景色確定
            ParameterSettingGrid.Columns[(int)GridColIndex.ParameterName].DefaultCellStyle.BackColor = ColorDefine.BackColor_Control;

            // The cast holds because the bound string column is generated as a text box column.
            DataGridViewTextBoxColumn column_b = (DataGridViewTextBoxColumn)ParameterSettingGrid.Columns[(int)GridColIndex.ParameterValue];
            // Three characters allow 0 to 999; CellValidated narrows this to 0 or 20 to 800.
            column_b.MaxInputLength = 3;
         
        }



        /// <summary>
        /// Dialog上に反映する
        /// </summary>
        /// <remarks>設定ダイアログの編集情報を全てGUI上に反映する。</remarks>
        private void ReadParameter()
        {
            // Rows are matched to the dictionary by the hidden key; a key absent from the
            // dictionary leaves that row's value untouched, and only element 0 of each list is
            // shown.
            foreach (DataGridViewRow row in ParameterSettingGrid.Rows)
            {
                List<string> parameterValueList;
                if (parameterData.TryGetValue((string)row.Cells[(int)GridColIndex.Index].Value,out parameterValueList))
                {
                    // Setting Parameter
                    row.Cells[(int)GridColIndex.ParameterValue].Value = parameterValueList[0];
                }
            }
        }

        /// <summary>
        /// ダイアログのGUI上の設定値を格納バッファに書き込む
        /// </summary>
        private void WrtiteParameter()
        {
            // Writes each value into element 0 of the caller's existing list, so the change shows
            // through the dictionary passed to Initialize; rows whose key is absent are skipped.
            foreach (DataGridViewRow row in ParameterSettingGrid.Rows)
            {
                List<string> parameterValueList;
                if (parameterData.TryGetValue((string)row.Cells[(int)GridColIndex.Index].Value, out parameterValueList))
                {
                    parameterValueList[0] = (string)row.Cells[(int)GridColIndex.ParameterValue].Value;
                }
            }
        }



        /// <summary>
        /// ダイアログからのデータ取得
        /// </summary>
        public Dictionary<string, System.Collections.Generic.List<string>> GetOutputData()
        {
            // Same dictionary as passed to Initialize; after OK its lists hold the grid values,
            // after Cancel nothing in this class has written to them.
            return parameterData;
        }


        /// <summary>
        /// ダイアログの終了処理
        /// </summary>
        public void Terminate()
        {
        }


		#endregion

        #region イベント処理

        /// <summary>
        /// CellValidatingイベント
        /// </summary>
        protected void ParameterSettingGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // A cell left without typing is not dirty, so no old value is saved, editFlag stays
            // false and CellValidated does nothing for it.
            if (!ParameterSettingGrid.IsCurrentCellDirty)
            {
                return;
            }

            // データ変更が発生したらフラグON
            this.editFlag = true;

            // 編集元のデータを保管
            this.beforeValue = ParameterSettingGrid[e.ColumnIndex, e.RowIndex].Value.ToString();
        }

        /// <summary>
        /// 「OK」ボタンのOnClickハンドラ
        /// </summary>
        private void OK_Click(object sender, System.EventArgs e)
        {
            // エラー発生フラグ
            CheckErrorCode errorCode = CheckErrorCode.None; 

            // Indexの確認
            errorCode = CheckAllParameter();

            // On failure the dialog stays open and nothing is written to the caller's lists.
            if (errorCode != CheckErrorCode.None)
            {
                // エラー赤色表示
                DrawErrorColorGrid();

                // エラーメッセージ
                DispErrorMessage(errorCode);
                return;
            }

            // エラー色リセット
            DrawDefaultColorGrid();

            // GUIの編集内容をダイアログに反映
            Application.DoEvents();
            // Values reach the caller's lists only here, after the total check passed.
            WrtiteParameter();

            // Lets a ShowDialog caller tell OK apart from Cancel, whose button the designer binds
            // to DialogResult.Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 「チェック」ボタンのOnClickハンドラ
        /// </summary>
        private void Check_Click(object sender, System.EventArgs e)
        {
            // エラー発生フラグ
            CheckErrorCode errorCode = CheckErrorCode.None;

            // Indexの確認
            errorCode = CheckAllParameter();
            // Unlike OK, a message is shown in both cases; when the check passes it is the text
            // mapped to None.
            if (errorCode != CheckErrorCode.None)
            {
                // エラー赤色表示
                DrawErrorColorGrid();
            }
            else
            {
                // エラー色リセット
                DrawDefaultColorGrid();
            }

            // エラーメッセージ
            DispErrorMessage(errorCode);
        }


        /// <summary>
        /// 全Indexのサイズ値の合計容量が800MBまでかの確認
        /// </summary>
        private CheckErrorCode CheckAllParameter()
        {
            // Adds the value cells row by row and stops at the first row where the sum exceeds
            // sizeMaxMBTotal: 500, 400, 0, 0 gives 500 then 900, so the second row ends the loop
            // with TotalSizeOver, while 800, 0, 0, 0 passes.
            CheckErrorCode errorCode = CheckErrorCode.None;
            int totalNum = 0;

            foreach (DataGridViewRow row1st in ParameterSettingGrid.Rows)
            {
                DataGridViewCell cell = row1st.Cells[(int)GridColIndex.ParameterValue];
                String cellval = (String)cell.Value;
                // Only the sum is checked here; the per-cell limits are enforced earlier, in
                // CellValidated.
                totalNum += int.Parse(cellval);

                // サイズ最大値合計：超えたら、エラー終了
                if (sizeMaxMBTotal < totalNum)
                {
                    errorCode = CheckErrorCode.TotalSizeOver;
                    break;
                }
            }

            return errorCode;
        }


        /// <summary>
        /// 「デフォルト」ボタンのOnClickハンドラ
        /// </summary>
        private void Default_Click(object sender, System.EventArgs e)
        {
            // 書込みバッファを初期化しますか？ 
            string msg = this.m_stringTable.GetString(GXW3StringID.IDS_MSG_DEFAULT_INITIAL);
            string title = this.m_stringTable.GetString(GXW3StringID.IDS_COMMON_APPNAME);
            // Button2 makes No the default, so pressing Enter on the prompt keeps the current
            // values.
            DialogResult result = MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            // Yesボタンが押された時
            if (result != DialogResult.Yes)
            {
                return;
            }

            // デフォルト処理
            bool first = true;
            // The first row in grid order gets sizeDefaulMBFor1 and every other row
            // sizeDefaulMBForOther, giving 800, 0, 0, 0 with the current fields.
            foreach (DataGridViewRow row1st in ParameterSettingGrid.Rows)
            {
                DataGridViewCell cell = row1st.Cells[(int)GridColIndex.ParameterValue];
                if (first)
                {
                    cell.Value = sizeDefaulMBFor1.ToString();
                    first = false;
                }
                else
                {
                    cell.Value = sizeDefaulMBForOther.ToString();
                }
            }

            // Refreshes the total text, since these assignments do not pass through CellValidated.
            ViewTotalBuffer();

            // エラー色リセット
            DrawDefaultColorGrid();
        }

        /// <summary>
        /// グリッド「編集モードが始まると」呼び出されるイベントハンドラ
        /// </summary>
        private void ParameterSettingGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing text box across cells, so the KeyPress handler is first
            // removed and then added back only for the value column; this keeps it from being
            // attached twice or filtering other columns.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;
                DataGridViewTextBoxEditingControl textBox = (DataGridViewTextBoxEditingControl)e.Control;
                // ショートカットキーをオフ
                textBox.ShortcutsEnabled = false;

                // 元に設定済みイベントハンドラを削除
                textBox.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);

                // 値列のみイベントハンドラを呼び出す
                if (dgv.CurrentCell.ColumnIndex == (int)GridColIndex.ParameterValue)
                {
                    textBox.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
                }
            }
        }

        /// <summary>
        /// テキストボックスのKeyPressイベントハンドラ
        /// </summary>
        private void dataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits 0 to 9 and Backspace get through; every other character, including a
            // minus sign, is dropped, so typed text is digits only or empty.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Backspace 以外の場合
                if (e.KeyChar != '\b')
                {
                    // 入力しない
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 表示イベントハンドラ
        /// </summary>
        private void RecordingBufferSetting_Shown(object sender, EventArgs e)
        {
            // 選択セル行の項目名を太文字にする
            this.ParameterSettingGrid[(int)GridColIndex.ParameterName, this.ParameterSettingGrid.CurrentCell.RowIndex].Style.Font
                = new Font(this.ParameterSettingGrid.DefaultCellStyle.Font, FontStyle.Bold | FontStyle.Italic);
        }


        /// <summary>
        /// グリッド「セルの編集が終わると」呼び出されるイベントハンドラ
        /// </summary>
        private void ParameterSettingGrid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // データ変更が有るかないか
            if ((this.ActiveControl != null) && (this.editFlag))
            {
                // Reached only after CellValidating flagged a real edit while the form has an
                // active control; editFlag is cleared below so the same edit is not handled twice.
                CheckErrorCode errorCode = CheckErrorCode.None;

                if (e.ColumnIndex == (int)GridColIndex.ParameterValue)
                {
                    // A blank entry is replaced by sizeDefaulMBForOther, 0, and then takes the
                    // normal path below, so the total is refreshed.
                    String str = ParameterSettingGrid[e.ColumnIndex, e.RowIndex].Value.ToString();
                    // 空白を入力の場合、デフォルト値を設定
                    if (string.IsNullOrEmpty(str))
                    {
                        ParameterSettingGrid.CurrentCell.Value = sizeDefaulMBForOther;
                    }
                    else
                    {
                        // Accepted values are 0 or 20 to 800: 0 passes, 19 fails the lower limit,
                        // 801 fails the upper one.
                        int val = int.Parse(ParameterSettingGrid[e.ColumnIndex, e.RowIndex].Value.ToString());

                        // サイズ下限値：下回ったらエラー
                        // サイズ最大値：超えたら、エラー
                        if ((val != 0 && val < 20) || (sizeMaxMB < val))
                        {
                            errorCode = CheckErrorCode.IndividualSizeOver;
                        }
                    }

                    // エラーメッセージ
                    if (errorCode != CheckErrorCode.None)
                    {
                        // The message is shown before the saved old value is put back; notMoveFlag
                        // then makes SelectionChanged return focus to the value cell of
                        // beforeRowIndex.
                        DispErrorMessage(errorCode);
                        ParameterSettingGrid.CurrentCell.Value = this.beforeValue;

                        // すぐ次のセルにフォーカスを移すとエラーになってしまうため
                        this.notMoveFlag = true;
                    }
                    else if (e.ColumnIndex == (int)GridColIndex.ParameterValue)
                    {
                        // 数値にしてalignmentをしやすくする
                        int alignNum = int.Parse(ParameterSettingGrid.CurrentCell.Value.ToString());
                        // Parsing and writing back normalizes the text, for example 050 becomes
                        // 50, before the total is recomputed.
                        ParameterSettingGrid.CurrentCell.Value = alignNum.ToString();
                        // 合計容量表示
                        ViewTotalBuffer();
                    }

                    // Both are reset whether the value was accepted or rejected.
                    this.beforeValue = "";
                    this.editFlag = false;
                }
            }
        }


        /// <summary>
        /// エディットキー入力ハンドラ
        /// </summary>
        private void ParameterSettingGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enterキー押下
            if (e.KeyCode == Keys.Return)
            {
                // キーダウンメッセージ終了
                e.Handled = true;
                // エディット開始
                ParameterSettingGrid.BeginEdit(true);
            }
            // Deleteキー押下
            else if (e.KeyCode == Keys.Delete)
            {
                // キーダウンメッセージ終了
                e.Handled = true;

                // Delete resets the current row's value instead of clearing it: row 0 gets
                // sizeDefaulMBFor1 (800), the others sizeDefaulMBForOther (0), so the cell never
                // becomes empty.
                int curRowIndex = ParameterSettingGrid.CurrentCell.RowIndex;

                // DataGridViewの指定行のみはIndexが0,1,2,3
                if (0 <= curRowIndex && curRowIndex < this.maxSettingCount)
                {
                    // 値列
                    DataGridViewCell valueCell = ParameterSettingGrid[(int)GridColIndex.ParameterValue, curRowIndex];

                    if (curRowIndex == 0)
                    {
                        valueCell.Value = sizeDefaulMBFor1.ToString();
                    }
                    else
                    {
                        valueCell.Value = sizeDefaulMBForOther.ToString();
                    }
                }

                // 合計容量表示
                ViewTotalBuffer();
            }
        }

        /// <summary>
        /// SelectionChangedイベントハンドラ
        /// </summary>
        private void ParameterSettingGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Literal 2 is the value column; after a rejected edit, focus is forced back to the
            // value cell of beforeRowIndex, which CurrentCellChanged stopped updating while
            // notMoveFlag was set.
            if (ParameterSettingGrid.CurrentCell != null)
            {
                // エラーだった時にそのまま移動しようとする
                if (notMoveFlag == true)
                {
                    this.ParameterSettingGrid.CurrentCell = ParameterSettingGrid[2, this.beforeRowIndex];
                    notMoveFlag = false;
                }

                // CurrentCell が読み取り専用の場合値列のセルにジャンプ
                if (ParameterSettingGrid.CurrentCell.ReadOnly)
                {
                    // A click on the read-only label column lands on the value cell of the same
                    // row.
                    this.ParameterSettingGrid.CurrentCell = ParameterSettingGrid[2, this.ParameterSettingGrid.CurrentCell.RowIndex];
                }
            }
        }

        /// <summary>
        /// CurrentCellChangedイベントハンドラ
        /// </summary>
        private void ParameterSettingGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Skipped while notMoveFlag is set, so beforeRowIndex keeps the row of the rejected
            // edit that SelectionChanged returns to.
            if (ParameterSettingGrid.CurrentCell != null && this.notMoveFlag == false)
            {
                if ( this.beforeRowIndex != ParameterSettingGrid.CurrentCell.RowIndex)
                {
                    // Literal 1 is the label column; on the first change beforeRowIndex is -1 and
                    // there is no previous label to reset.
                    if (this.beforeRowIndex != -1)
                    {
                        // 選択行の項目名を標準にする
                        this.ParameterSettingGrid[1, this.beforeRowIndex].Style.Font
                            = new Font(this.ParameterSettingGrid.DefaultCellStyle.Font, FontStyle.Regular);
                    }
                    this.beforeRowIndex = ParameterSettingGrid.CurrentCell.RowIndex;

                    // 選択セル行の項目名を太文字にする
                    this.ParameterSettingGrid[1, ParameterSettingGrid.CurrentCell.RowIndex].Style.Font
                        = new Font(this.ParameterSettingGrid.DefaultCellStyle.Font, FontStyle.Bold | FontStyle.Italic);
                }
            }
        }

        /// <summary>
        /// CellEnterイベントハンドラ
        /// </summary>
        private void ParameterSettingGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == (int)GridColIndex.ParameterValue)
            {
                // Turns IME input off once the value column is entered; nothing in this class
                // switches it back on.
                ParameterSettingGrid.ImeMode = ImeMode.Disable;
            }
        }

        #endregion

        #region プライベートメソッド
        /*****************************************************************************
         * PRIVATE METHODS
         ****************************************************************************/

        /// <summary>
        /// エラーの色に変換する
        /// </summary>
        private void DrawErrorColorGrid()
        {
            // Paints every value cell not holding sizeDefaulMBForOther red with white text, since
            // only nonzero rows add to the total, and paints cells at 0 white; CurrentCell is set
            // to null on each pass, leaving no cell selected.
            int rowCount;
            for (rowCount = 0; rowCount < this.ParameterSettingGrid.RowCount; rowCount++)
            {
                // 項目が選ばれていない状態にする
                ParameterSettingGrid.CurrentCell = null;

                int val = int.Parse(ParameterSettingGrid[(int)GridColIndex.ParameterValue, rowCount].Value.ToString());
                if (val != sizeDefaulMBForOther)
                { 
                    ParameterSettingGrid[(int)GridColIndex.ParameterValue, rowCount].Style.BackColor = Color.Red;
                    ParameterSettingGrid[(int)GridColIndex.ParameterValue, rowCount].Style.ForeColor = Color.White;
                }
                else
                {
                    ParameterSettingGrid[(int)GridColIndex.ParameterValue, rowCount].Style.BackColor = Color.White;
                    ParameterSettingGrid[(int)GridColIndex.ParameterValue, rowCount].Style.ForeColor = Color.Black;
                }
            }
        }


        /// <summary>
        /// デフォルトの色を再設定
        /// </summary>
        private void DrawDefaultColorGrid()
        {
            // デフォルトの色を再設定
            int rowCount;
            // Resets the value column's colours on every row after a passing check or a reset to
            // defaults.
            for (rowCount = 0; rowCount < this.ParameterSettingGrid.RowCount; rowCount++)
            {
                ParameterSettingGrid[(int)GridColIndex.ParameterValue, rowCount].Style.BackColor = Color.White;
                ParameterSettingGrid[(int)GridColIndex.ParameterValue, rowCount].Style.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <remarks>
        /// 引数に対応するエラーメッセージを表示する。
        /// </remarks>
        /// <param name="errorCode">チェックエラーコード</param>
        private void DispErrorMessage(CheckErrorCode errorCode)
        {
            // エラーメッセージ
            string title = this.m_stringTable.GetString(GXW3StringID.IDS_COMMON_APPNAME);
            // The code must be a key of errorCodeToMessageMap; all four codes are added in
            // InitializeDialog.
            MessageBox.Show(this.errorCodeToMessageMap[errorCode], title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// 全合計容量を表示する
        /// </summary>
        private void ViewTotalBuffer()
        {
            // Sums every row with no limit check: 800, 0, 0, 0 shows 800 followed by a space and
            // the unit text.
            int totalNum = 0;
            int index;
            for (index = 0; index < ParameterSettingGrid.Rows.Count; index++)
            {
                totalNum = totalNum + int.Parse(ParameterSettingGrid[(int)GridColIndex.ParameterValue, index].Value.ToString());
            }

            string unit = this.m_stringTable.GetString(GXW3StringID.IDS_UNIT_TEXT);
            this.textBoxTotalBuffer.Text = (totalNum.ToString() + " " + unit);
        }


        /// <summary>
        /// グリッドのちらつきの修正
        /// </summary>
        public static void EnableDoubleBuffering(Control control)
        {
            // Sets the non-public DoubleBuffered property through reflection, since Control does
            // not expose it publicly.
            control.GetType().InvokeMember(
                "DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null,
                control,
                new object[] { true });
        }
        #endregion

    }
}
