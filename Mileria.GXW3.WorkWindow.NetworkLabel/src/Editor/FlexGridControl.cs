/*
 * Shows the network label output settings in one grid, grouped by channel, and turns grid edits
 * into changes on the accessor's model. Initialize stores the accessor and has it fill the column
 * definitions. Build then clears the grid, adds one header column per definition, builds each
 * channel as a block of rows with merged "+"/"-" and number cells, and fills only the rows on
 * screen. Scrolling, resizing, expanding a channel and Jump call UpdateChannelCellStyle to fetch
 * cell text and styles for rows that have just come into view. Typed edits, deletes, pastes,
 * checkbox changes, auto setting and prefix changes all pass through ValidateEdit, which checks
 * the value, writes it to the accessor and repaints the cells the accessor reports as changed.
 * m_dicChannelDataNum maps each channel's first row to its row count; RefreshChannelNo fills it,
 * and style refresh, Jump and checkbox display all read it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.NetworkLabel.Common;
using System.Text;
using Mileria.GXW3.Controller.GridData.Managed.IDA;
using C1.Win.C1FlexGrid;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.NetworkLabel.Editor
{
    /// <summary>
    /// FlexGridコントロール
    /// </summary>
    public class FlexGridControl : UserControl
    {
        #region "Public conmember 定義"
        /// <summary>
        /// タイトル列の設定値
        /// </summary>
        public const int TitleCol = 0;

        /// <summary>
        /// DATA No.の列
        /// </summary>
        public const int DataNumCol = 1;

        /// <summary>
        /// ラベル出力フォーマットの列
        /// </summary>
        public const int UnitLabelCol = 4;

        /// <summary>
        /// データタイプの列
        /// </summary>
        public const int DataTypeCol = 8;

        /// <summary>
        /// ラベル名称の列
        /// </summary>
        public const int LabelNameCol = 9;

        /// <summary>
        /// コメント（始め）の列
        /// </summary>
        public const int CommentColStart = 10;

        /// <summary>
        /// コメント（終わり）の列
        /// </summary>
        public const int CommentColBottom = 25;

        /// <summary>
        /// 区分(コメント/プリフィックス)の列
        /// </summary>
        public const int PrefixCol = 26;

        /// <summary>
        /// ヘッダーの行
        /// </summary>
        public const int HeaderRow = 0;

        /// <summary>
        /// FlexGridのタイトル列の幅
        /// </summary>
        public const int FlexGridTitleColWidth = 30;

        /// <summary>
        /// FlexGridのデータ列の幅
        /// </summary>
        public const int FlexGridDataColWidth = 100;

        /// <summary>
        /// FlexGridのラベル名称の幅
        /// </summary>
        public const int FlexGridLabelNameColWidth = 240;

        /// <summary>
        /// 行折りたたみ
        /// </summary>
        public const string FlexGridTreeClose = "+";

        /// <summary>
        /// 行展開
        /// </summary>
        public const string FlexGridTreeOpen = "-";

        /// <summary>
        /// チェック状態
        /// </summary>
        /// 
        public const int CheckModeTSUnCheck = 1;
        /// <summary>
        /// UpdateHeaderCheckBox compares the mode that GetCheckBoxMode returns with these three
        /// values; any other value shows the grayed tri-state.
        /// </summary>
        public const int CheckModeTSCheck = 2;
        public const int CheckModeTSGray = 3;
        #endregion  "Public conmember 定義"
        #region "Private member 定義"
        /// <summary>
        /// セルごとのスタイル
        /// </summary>
        private Dictionary<string, string> dicCellStyles;

        /// <summary>
        /// すべてのチャネル数の格納
        /// [key] :チャネル行
        /// [value]：チャネルのデータ数
        /// </summary>
        private Dictionary<int, int> m_dicChannelDataNum;

        /// <summary>
        /// チャネル行の背景色
        /// </summary>
        private Dictionary<int, string> dicRowHeaderStyle;
        #endregion  "Private member 定義"
        #region "Protected member 定義"
        /// <summary>
        /// データアクセス層
        /// </summary>
        protected NetworkLabelAccessor m_NetworkLabelAccessor = null;

        /// <summary>
        /// データラベル出力設定情報
        /// </summary>
        public List<ST_ITEMINFO> m_stParamArray = null;

        /// <summary>
        /// グリッド表示更新中断状態
        /// </summary>
        protected int m_iSuspendCount = 0;
        #endregion  "Protected member 定義"
        #region "Public member 定義"

        /// <summary>
        /// エレメントID
        /// </summary>
        private ulong m_llElementID = 0;

        /// <summary>
        /// キー押下判定フラグ
        /// </summary>
        public bool m_bIsKeyDown = false;

        /// <summary>
        /// 編集フラグ
        /// </summary>
        public bool m_bEditFlag = false;
        #endregion  "Public member 定義"
        #region "Event Handler"

        /// <summary>
        /// コンテキストメニュー表示
        /// </summary>
        public event EventHandler<MouseEventArgs> m_ShowContextMenuEventHandler = delegate { };

        /// <summary>
        /// チェックボックスがクリックした時処理
        /// </summary>
        public event EventHandler<EventArgs> m_EnableCreateLabelEventHandler = delegate { };

        #endregion  "Event Handler"

        #region "Creator"
        /// <summary>
        /// コンストラクター
        /// </summary>
        public FlexGridControl()
        {
            // The designer setup configures FlexGridEx and hooks up every grid event handler, so
            // it must run before anything touches the grid; the dictionaries below start empty and
            // are filled during Build.
            InitializeComponent();
            //スタイル格納ディクショナリー
            dicCellStyles = new Dictionary<string, string>();
            //すべてのチャネル数
            m_dicChannelDataNum = new Dictionary<int, int>();
            // CreateRowHeaderStyle fills this once, and nothing here clears it, so the channel
            // number styles are created on the first Build only and reused after that.
            dicRowHeaderStyle = new Dictionary<int, string>();
        }
        #endregion  "Creator"
        #region "Public method"
        /// <summary>
        /// オブジェクトを初期化
        /// </summary>
        /// <param name="llElementID">エレメントID</param>
        /// <param name="dataAccessor">データアクセスレイヤー処理用のオブジェクト</param>
        /// <param name="resourceController">リソース制御用のオブジェクト</param>
        /// <returns>処理結果(true:成功 false:失敗)</returns>
        public virtual bool Initialize(ulong llElementID, NetworkLabelAccessor dataAccessor, StringTable resourceController)
        {
            // Initialize must be called before Build, because every later step reads the accessor
            // and the column definitions stored here.
            m_llElementID = llElementID;
            // The tooltip that MouseEnterCell and MouseLeaveCell use exists only after this call,
            // so the mouse handlers depend on Initialize having run.
            m_toolsTip = new ToolTip();

            // Networkラベル出力設定用アクセサのインスタンス設定
            this.m_NetworkLabelAccessor = dataAccessor;
            // The accessor fills this list with one entry per grid column; DisplayHeader takes
            // captions, column numbers and widths from it.
            m_stParamArray = new List<ST_ITEMINFO>();
            this.m_NetworkLabelAccessor.CreateItemInfo(m_stParamArray);

            // リソース文字列コントローラのインスタンスを取得
            m_resourceController = resourceController;

            // 終了
            return true;
        }

        /// <summary>
        /// 画面表示要素を構築
        /// </summary>
        /// <returns>処理結果(true:成功 false:失敗)</returns>
        public bool Build()
        {
            // Repainting is suspended while rows, columns, merges and styles are rebuilt, so the
            // grid is drawn once when EndUpdate runs below.
            this.FlexGridEx.BeginUpdate();
            // グリッドを初期化
            RemoveParameterGrid();

            // 画面表示
            DisplayHeader(true);

            // ChannelNo
            CreateRowHeaderStyle();
            // ツリー構築
            if (!BuildTree())
            {
                return true;
            }
            //データ構築
            this.BuildBlock();
            // The resize handler is attached only after the grid has rows and the channel map is
            // filled, because it calls UpdateChannelCellStyle, which walks that map.
            this.FlexGridEx.SizeChanged += new EventHandler(FlexGridEx_SizeChanged);
            this.FlexGridEx.EndUpdate();
            // 終了
            return true;
        }
        /// <summary>
        /// 再表示
        /// </summary>
        public void Rebuild()
        {
            // The resize handler is detached while the grid is rebuilt, so size changes during the
            // rebuild do not request cell refreshes against a half-built grid.
            this.FlexGridEx.SizeChanged -= new EventHandler(FlexGridEx_SizeChanged);
            // The list is cleared before the accessor fills it again, so that the column
            // definitions are not added a second time on top of the old ones.
            m_stParamArray.Clear();
            m_NetworkLabelAccessor.CreateItemInfo(m_stParamArray);

            // Build clears and recreates all rows and columns from the reloaded model, and
            // afterwards the edit flag is cleared because the display matches the model again.
            Build();
            m_bEditFlag = false;
            // The resize handler is attached again so that later size changes refresh the rows
            // that come into view.
            this.FlexGridEx.SizeChanged += new EventHandler(FlexGridEx_SizeChanged);
        }

        /// <summary>
        /// オブジェクトを終了化
        /// </summary>
        public void TerminateControl()
        {
        }

        /// <summary>
        /// フォーカスを外へ移らせる
        /// </summary>
        public void SetFocusFlexGrid()
        {
            // Moves the keyboard focus into the grid, so Copy, Cut and Paste (which check
            // FlexGridEx.Focused) will act.
            FlexGridEx.Focus();
        }
        #endregion  "Public method"
        #region "Protected method"
        /// <summary>
        /// 表示ヘッダーを設定します
        /// </summary>
        /// <param name="bFirst">初回読込かどうか</param>
        private void DisplayHeader(bool bFirst)
        {
            //列ヘッダー非表示データ情報
            Dictionary<int, bool> dicItemShowStatus = new Dictionary<int, bool>();
            //列ヘッダー表示状態取得
            this.m_NetworkLabelAccessor.GetItemShowStatus(ref dicItemShowStatus);
            // When bFirst is true a new column is appended for each entry; on later calls the
            // existing column at iColNo is reused, so the list must keep the same entries in the
            // same order between calls.
            foreach (ST_ITEMINFO itemInfo in m_stParamArray)
            {
                // PRMのChannelの列の表示
                string strTitle = itemInfo.ItemName;

                // PRMのハンの表示
                Column flexgridColum;
                if (bFirst)
                {
                    flexgridColum = FlexGridEx.Cols.Add();
                }
                else
                {
                    flexgridColum = FlexGridEx.Cols[itemInfo.iColNo];
                }

                flexgridColum.Caption = strTitle;
                flexgridColum.TextAlign = TextAlignEnum.LeftTop;
                // Columns not listed in the accessor's show status dictionary are hidden, so a
                // column appears only when the model marks it visible.
                if (dicItemShowStatus.ContainsKey(itemInfo.iColNo))
                {
                    FlexGridEx.Cols[itemInfo.iColNo].Visible = dicItemShowStatus[itemInfo.iColNo];
                }
                else
                {
                    FlexGridEx.Cols[itemInfo.iColNo].Visible = false;
                }
                // The title and number columns get 30, the data type and label name columns get
                // 240, and every other column is as wide as its caption but at least 100.
                if (0 == itemInfo.iColNo || 1 == itemInfo.iColNo)
                {
                    FlexGridEx.Cols[itemInfo.iColNo].Width = FlexGridTitleColWidth;
                }
                else if (DataTypeCol == itemInfo.iColNo || LabelNameCol == itemInfo.iColNo)
                {
                    FlexGridEx.Cols[itemInfo.iColNo].Width = FlexGridLabelNameColWidth;
                }
                else
                {
                    // Example: a caption whose label preferred width is 62 gives 69, which is
                    // raised to 100; a preferred width of 150 gives 157, which is kept.
                    int iWidth = GetStringWidth(strTitle);
                    if (FlexGridDataColWidth > iWidth)
                    {
                        iWidth = FlexGridDataColWidth;
                    }
                    FlexGridEx.Cols[itemInfo.iColNo].Width = iWidth;
                }

                // Only the fixed header cells are centered; the body cells of the column stay
                // left-top aligned as set above.
                flexgridColum.TextAlignFixed = TextAlignEnum.CenterCenter;
            }
        }
        /// <summary>
        /// 文字のサイズ取得
        /// </summary>
        /// <param name="szText">文字列</param>
        /// <returns>文字の車</returns>
        private int GetStringWidth(string szText)
        {
            // A temporary Label using this control's font measures the caption; 7 pixels of margin
            // are added to PreferredWidth, and the label is disposed straight away because it is
            // only needed for the measurement.
            Label label = new Label();
            label.Font = this.Font;
            label.Text = szText;

            // 指定した文字が標準で占める範囲を設定
            int iWidth = label.PreferredWidth + 7;
            label.Dispose();

            return iWidth;
        }

        /// <summary>
        /// ツリー構築
        /// </summary>
        /// <returns>処理結果(true:成功 false:失敗)</returns>
        protected virtual bool BuildTree()
        {
            // The accessor's total data row count sets the body size, and the fixed header row is
            // added on top: for example, 12 data rows with one fixed row give 13 grid rows.
            long lNum = this.m_NetworkLabelAccessor.GetGridDataNum();//チャネル数

            // ボディサイズにグリッドの行数を設定
            FlexGridEx.Rows.Count = (int)lNum + FlexGridEx.Rows.Fixed;

            // 描画部分のスタイル
            FlexGridEx.Tree.Style = TreeStyleFlags.None;
            // 固定列数
            FlexGridEx.Cols.Fixed = 2;
            // 最初の列の設定
            FlexGridEx.Cols[0].AllowResizing = false;
            // Columns 0 and 1 hold the tree marker and the channel number that RefreshChannelNo
            // writes, so they are read-only here.
            FlexGridEx.Cols[0].AllowEditing = false;
            FlexGridEx.Cols[0].StyleNew.ForeColor = Color.Black;
            FlexGridEx.Cols[0].TextAlign = TextAlignEnum.CenterTop;
            // ２番目の列の設定
            FlexGridEx.Cols[1].AllowEditing = false;
            FlexGridEx.Cols[1].TextAlign = TextAlignEnum.CenterTop;
            //一列目と２列目の縦線
            for (int intCol = 0; intCol < FlexGridEx.Cols.Count; intCol++)
            {
                // The border colour is applied to every column present now, so DisplayHeader must
                // already have added the columns for the colour to reach all of them.
                FlexGridEx.Cols[intCol].StyleNew.Border.Color = m_cBoaderColor;
            }

            // Merge纏めて表示。
            FlexGridEx.AllowMerging = AllowMergingEnum.Custom;

            // ChannelNoマージのセル変更
            RefreshChannelNo(true);

            // 終了
            return true;
        }

        /// <summary>
        /// ChannelNoの更新
        /// Trueの場合初期化
        /// </summary>
        public void RefreshChannelNo(bool bInit = false)
        {
            //キャッシュデータクリア
            this.FlexGridEx.MergedRanges.Clear();
            //チャネル数
            uint uiChannelNum = this.m_NetworkLabelAccessor.GetChannelNum();
            //チャネルごとの1列目
            int iRowNo = 0;

            //すべてのチャネル数Dictionary内のデータクリア
            this.m_dicChannelDataNum.Clear();
            // The view mode list has one entry per channel, indexed by channel number minus one;
            // the switch below picks the number column background from it.
            List<long> lViewModeList = new List<long>();
            this.m_NetworkLabelAccessor.GetViewModeList(ref lViewModeList);
            // Channelの個数分、以下の処理を繰り返す
            for (int intChannel = 1; intChannel <= uiChannelNum; intChannel++)
            {
                // チャネル番号
                string sChannel = intChannel.ToString();

                //データ個数
                int intGridCnt = this.m_NetworkLabelAccessor.GetDataNumByChannelNo(intChannel);

                //すべてのチャネル数Dictoinaryに格納
                this.m_dicChannelDataNum.Add((iRowNo + 1), intGridCnt);

                // Channels are stacked one after another: a channel's rows run from iRowNo+1 to
                // iRowNo+count. Example: counts 3 and 2 put channel 1 on rows 1 to 3 and channel 2
                // on rows 4 to 5, which leaves the map as {1:3, 4:2}; only the first row of each
                // block gets the "-" marker and the number.
                CellRange cr = FlexGridEx.GetCellRange(iRowNo + 1, TitleCol, iRowNo + intGridCnt, TitleCol);
                CellRange cr2 = FlexGridEx.GetCellRange(iRowNo + 1, DataNumCol, iRowNo + intGridCnt, DataNumCol);
                FlexGridEx[iRowNo + 1, TitleCol] = FlexGridTreeOpen;
                FlexGridEx[iRowNo + 1, DataNumCol] = sChannel;
                FlexGridEx.MergedRanges.Add(cr);
                FlexGridEx.MergedRanges.Add(cr2);

                // チャネルごとの背景色
                string strStyleName = "";
                // チャネルの状態判断(取得)
                long lViewMode = lViewModeList[intChannel - 1];
                // View modes 0, 1 and 2 choose the initial, hidden and new styles that
                // CreateRowHeaderStyle made; any other mode leaves the style name empty.
                switch (lViewMode)
                {
                    case 0://初期値
                        strStyleName = dicRowHeaderStyle[0];
                        break;
                    case 1://ハイド
                        strStyleName = dicRowHeaderStyle[1];
                        break;
                    case 2://新規
                        strStyleName = dicRowHeaderStyle[2];
                        break;
                }
                // The style is set on every row of the channel's number column, not only the
                // first, so the background fills the whole merged block.
                for (int intRow = iRowNo + 1; intRow <= iRowNo + intGridCnt; intRow++)
                {
                    this.FlexGridEx.SetCellStyle(intRow, DataNumCol, strStyleName);
                }
                // 一段目ChannelのInfoの表示/非表示
                CollapseChild((iRowNo + 1), intGridCnt, false);

                // チャネルのグリッドの数 + ChannelのInfoのグリッドの数
                iRowNo += intGridCnt;
            }
        }

        /// <summary>
        /// ブロック構築
        /// </summary>
        protected void BuildBlock()
        {
            // ボディ部の行数と列数が0の場合は、処理終了
            if (FlexGridEx.Rows.Fixed >= FlexGridEx.Rows.Count || FlexGridEx.Cols.Fixed >= FlexGridEx.Cols.Count)
            {
                // Nothing is filled when there is no body row or no non-fixed column, which
                // happens when the accessor reports no data.
                return;
            }
            //表示する先頭の行の位置を取得して格納
            int intStartRow = FlexGridEx.TopRow;

            //固定列数を取得
            int intStartCol = FlexGridEx.Cols.Fixed;

            //グリッド表示用行数を取得
            int iRowHeight = FlexGridEx.Rows[FlexGridEx.TopRow].HeightDisplay;
            // 値チェック
            if (iRowHeight == 0)
            {
                // A row that is not displayed reports height 0; 18 matches Rows.DefaultSize, so
                // the division below never divides by zero.
                iRowHeight = 18;
            }
            //グリッド本体の高さを取得し格納
            int iHeight = FlexGridEx.Height;
            // 取得結果が2を下回った場合は、1を設定します。
            int iRowCnt = 2 > (iHeight / iRowHeight) ? 1 : (iHeight / iRowHeight);
            // 取得結果が最大行数を超過した場合は、最大行数を設定します。
            int intEndRow = iRowCnt > FlexGridEx.Rows.Count - 1 ? FlexGridEx.Rows.Count - 1 : iRowCnt;

            //最終列を取得します。
            int intEndCol = FlexGridEx.Cols.Count - 1;
            // 表示範囲のセルスタイルを更新
            UpdateChannelCellStyle(intStartRow, intStartCol, intEndRow, intEndCol);

            // 初期セル表示ToRow
            FlexGridEx.TopRow = FlexGridEx.Rows.Fixed;
            // 初期セル表示LeftCol
            FlexGridEx.LeftCol = FlexGridEx.Cols.Fixed;
            // 初期化セル位置
            FlexGridEx.Select(1, 2);
        }
        /// <summary>
        /// 列をリサイズした後にトリガーするイベント。
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Row :行番号
        /// Col :列番号</param>

        private void FlexGridEx_AfterResizeColumn(object sender, RowColEventArgs e)
        {
        }

        /// <summary>
        /// 選択したセルが変更する前にトリガーするイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// NewRange :列の開始行/開始列/最終行/最終列を示す範囲
        /// OldRange :列の開始行/開始列/最終行/最終列を示す範囲</param>
        private void FlexGridEx_BeforeSelChange(object sender, RangeEventArgs e)
        {
            //グリッド本体内のセルの場合
            if (0 <= e.OldRange.TopRow && 0 <= e.OldRange.LeftCol && e.OldRange.TopRow + 1 <= FlexGridEx.Rows.Count && e.OldRange.LeftCol + 1 <= FlexGridEx.Cols.Count)
            {
                //遷移前のセル位置の行目がヘッダーではない場合
                if (0 < e.OldRange.TopRow)
                {
                    //遷移前の行見出しを標準文字に設定
                    FlexGridEx.Rows[e.OldRange.TopRow].StyleFixedNew.Font
                        = new Font(Control.DefaultFont,
                                   FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// 選択したセルが変更された後にトリガーするイベント。
        /// ダブルクリック押下可能状態否とする。
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// NewRange :列の開始行/開始列/最終行/最終列を示す範囲
        /// OldRange :列の開始行/開始列/最終行/最終列を示す範囲</param>
        private void FlexGridEx_AfterSelChange(object sender, RangeEventArgs e)
        {
            // When m_bEventTrigger is false the handler does nothing, so neither the header font
            // nor the selection is adjusted.
            if (!this.m_bEventTrigger)
            {
                return;
            }
            // グリッド内部のセルかどうか
            CellRange crNewRange = e.NewRange;
            // Only body cells inside the grid are handled: the row header of the newly selected
            // row is set bold italic, and BeforeSelChange resets the header of the row being left
            // to regular.
            if (1 <= crNewRange.TopRow && crNewRange.LeftCol >= FlexGridEx.Cols.Fixed
                && crNewRange.TopRow + 1 <= FlexGridEx.Rows.Count && crNewRange.LeftCol + 1 <= FlexGridEx.Cols.Count)
            {
                //遷移先のセル位置の行目がヘッダーではない場合
                if (0 < crNewRange.TopRow)
                {
                    //遷移先の行見出しを太文字に設定
                    FlexGridEx.Rows[crNewRange.TopRow].StyleFixedNew.Font
                        = new Font(Control.DefaultFont,
                                   FontStyle.Italic | FontStyle.Bold);
                }
            }
            else
            {
                // Selections in the fixed columns or outside the grid stop here, so no cell info
                // is fetched for them.
                return;
            }

            // 先頭と末尾が同じ行でない場合は終了
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                // Multi-row selections are left alone, so the cell refresh and the merge redirect
                // below apply only to single-row selections.
                return;
            }

            // The selected cell's info is fetched again and repainted, so the cell shows the
            // model's current value and style as soon as it is selected.
            CELL_FORMAT stCellFormat = new CELL_FORMAT(e.NewRange.TopRow, e.NewRange.LeftCol);
            ST_CELL_INFO stCellInfo = new ST_CELL_INFO();
            m_NetworkLabelAccessor.GetCellInfo(e.NewRange.TopRow, e.NewRange.LeftCol, ref stCellInfo, ref stCellFormat);
            UpdateCellStyle(stCellFormat, stCellInfo);

            // Go Down
            if (!m_bIsKeyDown)
            {
                // Without a held Down arrow, selecting a row inside a merged cell moves the
                // selection to the merge's root row that GetRootPosition returns.
                int intRow = e.NewRange.TopRow;
                int intCol = e.NewRange.RightCol;
                if (stCellInfo.iMerge != 0)
                {
                    int row = intRow;
                    int col = intCol;
                    int i = 0;
                    // GetRootPosition rewrites row, col and i in place; only the new row is used,
                    // and the selection moves only when it differs.
                    m_NetworkLabelAccessor.GetRootPosition(ref row, ref col, ref i);
                    if (row != intRow)
                    {
                        // Select raises this handler again for the root row, so the method returns
                        // here instead of running the rest a second time.
                        FlexGridEx.Select(row, intCol);
                        return;
                    }
                }
            }
            // Key Down
            else
            {
                // While the Down arrow is held, a cell with iMerge 2 makes the selection jump over
                // the rest of its merged block instead of stopping on each hidden part.
                int intRow = e.NewRange.TopRow;
                int intCol = e.NewRange.RightCol;
                if (stCellInfo.iMerge == 2)
                {
                    int dataNum = m_NetworkLabelAccessor.GetDataNumByPosition(intRow - 1, intCol);
                    // Example: at row 5 with a block of 3 the selection goes to row 7 when row 8
                    // exists; near the bottom of the grid it goes back to the merge's root row
                    // instead.
                    if (intRow + dataNum < FlexGridEx.Rows.Count)
                    {
                        FlexGridEx.Select(intRow + dataNum - 1, intCol);
                    }
                    else
                    {
                        int row = intRow;
                        int col = intCol;
                        int i = 0;
                        m_NetworkLabelAccessor.GetRootPosition(ref row, ref col, ref i);
                        if (row != intRow)
                        {
                            FlexGridEx.Select(row, intCol);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// スクロールした後に発生するイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// NewRange :列の開始行/開始列/最終行/最終列を示す範囲
        /// OldRange :列の開始行/開始列/最終行/最終列を示す範囲
        /// </param>
        private void FlexGridEx_AfterScroll(object sender, RangeEventArgs e)
        {
            // 左端列と最下行が変わらない場合は終了
            if (e.OldRange.LeftCol == e.NewRange.LeftCol && e.OldRange.BottomRow == e.NewRange.BottomRow)
            {
                // Nothing is refreshed when neither the left column nor the bottom row changed,
                // because no new cells came into view.
                return;
            }
            // 開始行
            int intStartRow = 0;
            // 開始列
            int intStartCol = FlexGridEx.Cols.Fixed;
            // 終了行
            int intEndRow = 0;
            // 終了列
            int intEndCol = FlexGridEx.Cols.Count - 1;

            //取得した先頭の行の位置がスクロール前より大きい場合
            if (e.OldRange.TopRow > e.NewRange.TopRow)
            {
                // Scrolling up: the rows from the new top down to one above the old top are
                // refreshed, or the whole new view if the old and new views do not overlap.
                // Example: old rows 11 to 40 and new rows 1 to 30 refresh rows 1 to 10.
                intStartRow = e.NewRange.TopRow;
                //スクロール前に表示されていたセルを下に超えていた場合
                if (e.OldRange.TopRow > e.NewRange.BottomRow)
                {
                    //表示する最下段セル行位置
                    intEndRow = e.NewRange.BottomRow;
                }
                else
                {
                    //表示する最下段セル行位置
                    intEndRow = e.OldRange.TopRow - 1;
                }
            }
            //取得した先頭の行の位置がスクロール前より小さい場合
            else
            {
                //表示する最下段セル行位置
                intEndRow = e.NewRange.BottomRow;
                //スクロール前に表示されていたセルを上に超えていた場合
                if (e.OldRange.BottomRow < e.NewRange.TopRow)
                {
                    // The old and new views do not overlap, so every row of the new view is
                    // refreshed.
                    intStartRow = e.NewRange.TopRow;
                }
                else
                {
                    // Scrolling down: only the rows below the old bottom are new. Example: old
                    // rows 1 to 30 and new rows 11 to 40 refresh rows 31 to 40.
                    intStartRow = e.OldRange.BottomRow + 1;
                }
            }
            // The current view is saved so that SizeChanged can work out, from the same numbers,
            // which rows a later resize brings into view.
            m_iOldTopRow = FlexGridEx.TopRow;
            m_iOldBottomRow = FlexGridEx.BottomRow;
            UpdateChannelCellStyle(intStartRow, intStartCol, intEndRow, intEndCol);
        }

        /// <summary>
        /// スクロールされた場合に表示するタグ情報
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="eArgs">カーソルマウスのセルの情報</param>
        private void FlexGridEx_ShowScrollTip(object sender, ToolTipEventArgs eArgs)
        {
            // The scroll tip reads "No." followed by the channel number of the row under the
            // scroll thumb.
            const string strChannelString = @"No.";
            string strChannel = string.Empty;

            // 値の取得
            if (0 > eArgs.Row)
            {
                // A negative row means no row is under the tip, so no text is set.
                return;
            }
            // Tips are shown only while the grid has focus; otherwise the tip text is left as it
            // is.
            if (!FlexGridEx.Focused)
            {
                return;
            }
            // Only a channel's first row holds its number, so for other rows the loop walks upward
            // until it finds one. Example: row 7 in a channel that starts at row 4 finds the
            // number when i is 3; the walk stops above row 0.
            if (FlexGridEx[eArgs.Row, FlexGridControl.DataNumCol] != null)
            {
                strChannel = FlexGridEx[eArgs.Row, FlexGridControl.DataNumCol].ToString();
            }
            else
            {
                for (int i = 0; i < eArgs.Row; i++)
                {
                    if (FlexGridEx[eArgs.Row - i, FlexGridControl.DataNumCol] != null)
                    {
                        strChannel = FlexGridEx[eArgs.Row - i, FlexGridControl.DataNumCol].ToString();
                        break;
                    }
                }
            }

            // The tip text is set only when a channel number was found.
            if (strChannel != string.Empty)
            {
                // TipTextに行の位置の文字列を設定
                eArgs.ToolTipText = strChannelString + strChannel.ToString();
            }
        }
        /// <summary>
        /// FlexGridExのサイズが変更された際に発生するイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e"></param>
        private void FlexGridEx_SizeChanged(object sender, EventArgs e)
        {
            // A resize gives no old and new ranges, so the same newly visible row calculation as
            // AfterScroll is done against the top and bottom rows saved at the last refresh.
            if (m_iOldTopRow != FlexGridEx.TopRow || m_iOldBottomRow != FlexGridEx.BottomRow)
            {
                int intStartRow = 0;
                int intStartCol = FlexGridEx.Cols.Fixed;
                int intEndRow = 0;
                int intEndCol = FlexGridEx.Cols.Count - 1;

                //取得した先頭の行の位置がスクロール前より大きい場合
                if (m_iOldTopRow > FlexGridEx.TopRow)
                {
                    intStartRow = FlexGridEx.TopRow;
                    //スクロール前に表示されていたセルを下に超えていた場合
                    if (m_iOldTopRow > FlexGridEx.BottomRow)
                    {
                        //表示する最下段セル行位置
                        intEndRow = FlexGridEx.BottomRow;
                    }
                    else
                    {
                        //表示する最下段セル行位置
                        intEndRow = m_iOldTopRow - 1;
                    }
                }
                //取得した先頭の行の位置がスクロール前より小さい場合
                else
                {
                    //表示する最下段セル行位置
                    intEndRow = FlexGridEx.BottomRow;
                    //スクロール前に表示されていたセルを上に超えていた場合
                    if (m_iOldBottomRow < FlexGridEx.TopRow)
                    {
                        intStartRow = FlexGridEx.TopRow;
                    }
                    else
                    {
                        intStartRow = m_iOldBottomRow + 1;
                    }
                }
                // The current view is saved so that the next resize or scroll compares against it.
                m_iOldTopRow = FlexGridEx.TopRow;
                m_iOldBottomRow = FlexGridEx.BottomRow;
                UpdateChannelCellStyle(intStartRow, intStartCol, intEndRow, intEndCol);
            }
        }

        /// <summary>
        /// セルを編集開始前にトリガーするイベント。
        /// 入力データを待保持有。
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Row :行番号
        /// Col :列番号
        /// Cancel :基のイベントをキャンセルするかどうか
        /// </param>
        private void FlexGridEx_BeforeEdit(object sender, RowColEventArgs e)
        {
            // The text before editing is kept in m_cellText; ValidateEdit puts it back into the
            // editor when a value is rejected, and AfterEdit writes m_cellText into the cell.
            object obj = FlexGridEx[e.Row, e.Col];
            if (obj == null)
            {
                m_cellText = "";
                return;
            }
            m_cellText = obj.ToString();
        }

        /// <summary>
        /// セルを編集を完了したあとにトリガーするイベント。
        /// セルに表示される文字列を、入力内容かBeforEdit内容かで設定。
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Row :行番号
        /// Col :列番号
        /// </param>
        private void FlexGridEx_AfterEdit(object sender, RowColEventArgs e)
        {
            // Non-empty cells get m_cellText, which ValidateEdit replaces with the cell's
            // refreshed text after an accepted edit, so the cell ends up with the model's display
            // form and not the raw typed input.
            if (FlexGridEx[e.Row, e.Col] != null)
            {
                FlexGridEx[e.Row, e.Col] = m_cellText;
            }
            // Setting the height to -1 returns the row to the default height after StartEdit and
            // ChangeEdit made it taller for multiline text.
            FlexGridEx.Rows[e.Row].Height = -1;
        }

        /// <summary>
        /// 編集途中のセルの中を入力されるたびごとにトリガーするイベント。
        /// 仕様上のチェックを行う。
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e"></param>
        private void FlexGridEx_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // 「ラベル出力フォーマット」、「ラベル名称」の列の場合に、入力文字を判断
            if (UnitLabelCol == this.FlexGridEx.ColSel || LabelNameCol == this.FlexGridEx.ColSel)
            {
                // 特殊キー(BEL、BS、CR)は入力チェックしない
                if ((char)7 == e.KeyChar || (char)8 == e.KeyChar ||
                    '\r' == e.KeyChar)
                {
                    // BEL, backspace and carriage return pass without checking, so deleting and
                    // committing still work in columns with restricted characters.
                    return;
                }
                // Each typed character is checked on its own for the selected row and column;
                // marking the key handled throws away a rejected character before it reaches the
                // editor.
                Mileria.GXW3.Controller.GridData.Managed.IDA.Result enResult =
                this.m_NetworkLabelAccessor.CheckInputStr(this.FlexGridEx.RowSel, this.FlexGridEx.ColSel, e.KeyChar.ToString());
                if (enResult != Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_Success)
                {
                    e.Handled = true;
                    return;
                }
            }
        }
        /// <summary>
        /// 編集を開始する前にトリガーするイベント。
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e"></param>
        private void FlexGridEx_StartEdit(object sender, RowColEventArgs e)
        {
            bool isMultiLine = false;
            // 編集できないセルの場合は終了します
            if (!IsCellEditable(e.Row, e.Col))
            {
                // Cells the model marks as not editable, or as non-root parts of a merge, never
                // open an editor.
                e.Cancel = true;
                return;
            }
            Mileria.GXW3.Controller.GridData.Managed.IDA.Result enResult = Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_Success;
            // グリッド内部のセルかどうか
            if (e.Col < this.FlexGridEx.Cols.Fixed || e.Row < this.FlexGridEx.Rows.Fixed)
            {
                // Fixed cells return here without cancelling; they have already passed
                // IsCellEditable and no cell info is read for them.
                return;
            }

            ST_CELL_INFO stCellInfo = new ST_CELL_INFO();
            CELL_FORMAT stCellFormat = new CELL_FORMAT(e.Row, e.Col);
            enResult = this.m_NetworkLabelAccessor.GetCellInfo(e.Row, e.Col, ref stCellInfo, ref stCellFormat);
            if (enResult != Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_Success)
            {
                // When the cell info cannot be read, editing goes ahead with no unit stripping and
                // no multiline resizing.
                return;
            }

            // テキスト入力セルの場合
            if (0 == stCellFormat.ItemType)
            {
                // Item type 0 is a plain text cell, and only those get the row height fitted to
                // their wrapped text when editing starts.
                isMultiLine = true;
            }
            // 単位情報のあるセルの場合は、編集開始のときに、単位情報を除去します。
            if (!string.IsNullOrEmpty(stCellInfo.szUnitName))
            {
                // 編集ボックスの右クリックメニュー取消す
                if (this.FlexGridEx.Editor != null)
                {
                    // An empty ContextMenu takes the place of the editor's default right-click
                    // menu for unit cells.
                    this.FlexGridEx.Editor.ContextMenu = new ContextMenu();
                }
                //　ターミネーツエディットを行う場合、「ターミネーツエディット」と「Enterキー」移動は選擇。
                FlexGridEx.KeyActionEnterEx = KeyActionEnum.MoveAcross;

                // 編集できないセルの場合は終了します。
                if (!stCellInfo.bEditable)
                {
                    // A unit cell that the model marks as not editable is cancelled here, even
                    // when it passed the earlier check.
                    e.Cancel = true;
                }
                else
                {
                    //編集開始のときに、入力できないように設定したセルの情報を取得して、セルの単位情報を除去する
                    string strFlexGridStr;
                    if (this.FlexGridEx[e.Row, e.Col] == null)
                    {
                        strFlexGridStr = "";
                    }
                    else
                    {
                        strFlexGridStr = this.FlexGridEx[e.Row, e.Col].ToString();
                    }

                    // UpdateCellStyle shows unit cells as unit, underscore, value, so the unit and
                    // the underscore are removed before editing. Example: unit "mm" and cell text
                    // "mm_125" (length 6) give Substring(3, 3) = "125".
                    if (this.IsEndWithUnit(strFlexGridStr, stCellInfo.szUnitName))
                    {
                        strFlexGridStr = strFlexGridStr.Substring(stCellInfo.szUnitName.Length + 1, (strFlexGridStr.Length - stCellInfo.szUnitName.Length) - 1);
                    }
                    // The stripped value is written into both the cell and the open editor, so the
                    // user edits only the number and not the unit prefix.
                    this.FlexGridEx[e.Row, e.Col] = strFlexGridStr;

                    if (this.FlexGridEx.Editor != null)
                    {
                        this.FlexGridEx.Editor.Text = strFlexGridStr;
                    }
                }
            }
            if (isMultiLine)
            {
                using (StringFormat sformat = new StringFormat())
                {
                    using (Graphics g = this.CreateGraphics())
                    {
                        // The text is measured with word wrap at the column's display width minus
                        // 2, and the row is given the measured height plus 4; an empty measurement
                        // gives -1, the default height. Example: a measured height of 24 gives a
                        // row height of 28.
                        int width = this.FlexGridEx.Cols[e.Col].WidthDisplay - 2;
                        if (this.FlexGridEx[e.Row, e.Col] != null)
                        {
                            string strText = this.FlexGridEx[e.Row, e.Col].ToString();
                            SizeF sizef = g.MeasureString(strText, this.Font, width, sformat);
                            this.FlexGridEx.Rows[e.Row].HeightDisplay = (int)(sizef.Height) == 0 ? -1 : (int)(sizef.Height) + 4;
                            // AutoSizeRow then lets the grid fit the row to its own measurement of
                            // the content.
                            this.FlexGridEx.AutoSizeRow(e.Row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// テキスト編集時トリガーするイベント
        /// 高さを設定
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e"></param>
        private void FlexGridEx_ChangeEdit(object sender, EventArgs e)
        {
            // The row is measured again on every change while typing and only grows to fit the
            // wrapped text; it never shrinks here, and AfterEdit resets the height.
            using (StringFormat sformat = new StringFormat())
            {
                using (Graphics g = this.CreateGraphics())
                {
                    int width = this.FlexGridEx.Cols[this.FlexGridEx.Col].WidthDisplay - 2;
                    string strText = this.FlexGridEx.Editor.Text;
                    SizeF sizef = g.MeasureString(strText, this.Font, width, sformat);
                    Row row = this.FlexGridEx.Rows[this.FlexGridEx.Row];
                    if (sizef.Height + 4 > row.HeightDisplay)
                    {
                        row.HeightDisplay = (int)(sizef.Height) + 4;
                    }
                }
            }
        }
        /// <summary>
        /// セルを編集を完了する前にトリガーするイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Row :行番号
        /// Col :列番号
        /// Cancel :基のイベントをキャンセルするかどうか
        /// </param>
        private void FlexGridEx_LeaveEdit(object sender, RowColEventArgs e)
        {
        }
        /// <summary>
        /// ボタンセルをマウスで押したタイトルをトリガーするイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Row :行番号
        /// Col :列番号
        /// </param>
        private void FlexGridEx_CellButtonClick(object sender, RowColEventArgs e)
        {
        }
        /// <summary>
        /// 編集モードにするとき、「設定エディタ」をトリガーするイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Row :行番号
        /// Col :列番号
        /// </param>
        private void FlexGridEx_SetupEditor(object sender, RowColEventArgs e)
        {
        }

        /// <summary>
        /// 編集を完了する前にトリガーするイベント。
        /// 編集結果を反映する。
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Row :行番号
        /// Col :列番号
        /// Cancel :基のイベントをキャンセルするかどうか
        /// </param>
        private void FlexGridEx_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // この列が非表示の場合は終了します
            if (!this.FlexGridEx.Cols[e.Col].Visible)
            {
                // Edits in hidden columns are ignored: no edit flag, no notification and no model
                // update.
                return;
            }
            // The edit flag and the label creation notification are raised for every
            // visible-column edit, before the value is checked.
            m_bEditFlag = true;
            m_EnableCreateLabelEventHandler(sender, e);
            // Non-checkbox cells send the editor text in normal mode; checkbox cells continue
            // below.
            if (CheckEnum.None == e.Checkbox)
            {
                //ValidateEditイベント、値変換を行ってモデルのデータを修正
                ValidateEdit(e.Row, e.Col, this.FlexGridEx.Editor.Text, Mileria.GXW3.Controller.GridData.Managed.IDA.EditSet_Mode.Mode_Normal);
                return;
            }

            ST_CELL_INFO stCellInfo = new ST_CELL_INFO();
            CELL_FORMAT stCellFormat = new CELL_FORMAT(e.Row, e.Col);
            m_NetworkLabelAccessor.GetCellInfo(e.Row, e.Col, ref stCellInfo, ref stCellFormat);

            bool bChecked = false;
            CheckEnum enCheck = e.Checkbox;
            // The model stores "0" for unchecked. The change is applied only when the new check
            // state differs from the model value. Example: model "0" with a new Checked state
            // applies; model "1" with Checked does nothing.
            if ("0" == stCellInfo.szDispValue)
            {
                bChecked = enCheck == CheckEnum.Checked;
            }
            else
            {
                bChecked = enCheck == CheckEnum.Unchecked;
            }

            if (bChecked)
            {
                // The new state is applied to the same column on every selected row in one
                // transaction, so a checkbox click on a multi-row selection changes all editable
                // rows.
                CellRange cellRange = FlexGridEx.Selection;
                UpdateCheckbox(e.Col, cellRange.r1, cellRange.r2, enCheck);
            }
        }
        /// <summary>
        /// セルの描画時、マージ情報に応じて枠線を描く。
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">描画セル情報</param>
        private void FlexGridEx_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // 先に通常の描画
            e.DrawCell();

            // Styles made by GetCellStyle are named with "#" and the merge code at the end, so the
            // last piece after splitting on "#" is that code; names without "#" give the whole
            // name.
            CellStyle cs = FlexGridEx.GetCellStyle(e.Row, e.Col);
            if (cs != null)
            {
                // 名称からマージ情報を取得
                string[] strStyleSplit = cs.Name.Split(new char[] { '#' });
                string mergeStr = strStyleSplit[strStyleSplit.Length - 1];
                // セルごとの枠線を描く
                DrawCellBorder(e, mergeStr);
                // コントロールで実装する描画を再描画
                e.DrawCell(DrawCellFlags.All);
                // The custom border drawing replaces the grid's own drawing for this cell, so
                // Handled stops a default draw on top of it.
                e.Handled = true;
            }
        }

        /// <summary>
        /// キーを押した時トリガーするイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Alt :Alt押下有無
        /// Control :Ctrl押下有無
        /// Shift :Shift押下有無
        /// Handled :キーイベント優先するかどうか
        /// </param>
        private void FlexGridEx_KeyUp(object sender, KeyEventArgs e)
        {
            // F2 opens the editor on the top-left cell of the selection, but only when that cell
            // passes the editability checks.
            CellRange cellRange = this.FlexGridEx.Selection;

            // F2キー
            if (e.KeyData == System.Windows.Forms.Keys.F2)
            {
                int row = cellRange.r1;
                int col = cellRange.c1;

                if (IsCellEditable(row, col))
                {
                    // 編集を強制的に開始
                    this.FlexGridEx.StartEditing(row, col);
                }
            }
            { // Del キー
                // Delete clears the selected cells through CellDelete instead of the editor, so
                // every selected cell goes through the model.
                if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                {
                    CellDelete();
                }
                // キーダウン以外フラグをリセットする。
                else if (e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    // Releasing the Down arrow clears the flag KeyDown set, so later selection
                    // changes use the mouse rule for merged cells again.
                    m_bIsKeyDown = false;
                }
            }
        }

        /// <summary>
        /// マウスのボタン押したまま、ダブルクリックをトリガーするイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Button :マウスのボタン
        /// Clicks :マウスのクリック回数
        /// Delta :回した歯車の角度
        /// X :クリックされているトラブルでのマウスのＸ座標
        /// Y :クリックされているトラブルでのマウスのＹ座標
        /// </param>
        private void FlexGridEx_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// マウスのボタン押すイベントをトリガーするイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Button :マウスのボタン
        /// Clicks :マウスのクリック回数
        /// Delta :回した歯車の角度
        /// X :クリックされているトラブルでのマウスのＸ座標
        /// Y :クリックされているトラブルでのマウスのＹ座標
        /// </param>
        private void FlexGridEx_MouseDown(object sender, MouseEventArgs e)
        {
            int row = FlexGridEx.MouseRow;

            // A mouse press in the fixed title or number columns resets the horizontal scroll to 0
            // and keeps the vertical position.
            if (FlexGridEx.MouseCol < FlexGridEx.Cols.Fixed)
            {
                // 列見出し以外をクリックしたときのチラつきを防止する
                Point point = new Point();
                point.X = 0;
                point.Y = FlexGridEx.ScrollPosition.Y;
                FlexGridEx.ScrollPosition = point;
            }
        }

        /// <summary>
        /// マウスのボタン押し放つイベントをトリガーするイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Button :マウスのボタン
        /// Clicks :マウスのクリック回数
        /// Delta :回した歯車の角度
        /// X :クリックされているトラブルでのマウスのＸ座標
        /// Y :クリックされているトラブルでのマウスのＹ座標
        /// </param>
        private void FlexGridEx_MouseUp(object sender, MouseEventArgs e)
        {
            // ヘッダー以外場合
            if (0 < FlexGridEx.MouseRow)
            {
                // 右ボタンがクリックされた場合navigationメニューが表示する
                if (MouseButtons.Right == e.Button && 0 < FlexGridEx.MouseCol)
                {
                    // スクリーンの座標に変換する
                    Point screenPoint = this.PointToScreen(new Point(e.X, e.Y));
                    // The context menu handler receives screen coordinates; the grid fills this
                    // control from its origin, so grid and control coordinates coincide before the
                    // conversion.
                    MouseEventArgs de = new MouseEventArgs(e.Button, e.Clicks, screenPoint.X, screenPoint.Y, e.Delta);
                    m_ShowContextMenuEventHandler(sender, de);
                }

                int row = FlexGridEx.MouseRow;
                int col = FlexGridEx.MouseCol;

                // 折りたたみ、展開処理
                if (col == 0)
                {
                    // ツリーのルートノードかどうか
                    if (IsTreeRootNode(row))
                    {
                        // The channel's row count is taken from the first column for which the
                        // accessor reports a non-zero count.
                        int dataNum = 0;
                        // グリッドのデータ数取得
                        for (int i = 0; dataNum == 0 && i < FlexGridEx.Cols.Count; i++)
                        {
                            dataNum = m_NetworkLabelAccessor.GetDataNumByPosition(row, i);
                        }

                        // A collapsed ("+") channel is expanded unless it has only one row,
                        // because a single-row channel has no rows below its title to show.
                        if (IsCollapseState(row))
                        {
                            //グリッドに1行以上ある場合
                            if (dataNum != 1)
                            {
                                //表示
                                CollapseChild(row, dataNum, false);
                                // ステータス変更
                                FlexGridEx[row, col] = FlexGridTreeOpen;
                            }
                        }
                        else
                        {
                            //TopRowを格納
                            int beforeTopRow = FlexGridEx.TopRow;
                            // 非表示
                            CollapseChild(row, dataNum, true);
                            // ステータス変更
                            FlexGridEx[row, col] = FlexGridTreeClose;
                            //スクロール前の上方行と処理後の上方行が違う場合
                            if (beforeTopRow != FlexGridEx.TopRow)
                            {
                                // Hiding rows can make the grid scroll up; the refresh then starts
                                // at the new top row, because those rows may not have been filled.
                                row = FlexGridEx.TopRow;
                            }
                        }
                        // Rows revealed by expanding, or pulled into view by collapsing, may not
                        // have their content yet, so everything from this row to the bottom of the
                        // view is refreshed.
                        UpdateChannelCellStyle(row, FlexGridEx.Cols.Fixed, FlexGridEx.BottomRow, FlexGridEx.Cols.Count - 1);
                    }
                }
            }
        }

        /// <summary>
        /// マウスオンセルがトリガーするイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Row :行番号
        /// Col :列番号
        /// </param>
        private void FlexGridEx_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // A tooltip with the full text is shown when the text, wrapped to the column width
            // minus 2, is taller than the display height of the grid's current row.
            using (StringFormat sformat = new StringFormat())
            {
                using (Graphics g = this.CreateGraphics())
                {
                    //行列情報ある
                    if (0 <= FlexGridEx.Row && 0 <= FlexGridEx.Col)
                    {
                        int width = this.FlexGridEx.Cols[e.Col].WidthDisplay - 2;
                        string strText = string.Empty;
                        if (this.FlexGridEx[e.Row, e.Col] == null)
                        {
                            // Empty cells get no tooltip.
                            return;
                        }
                        strText = this.FlexGridEx[e.Row, e.Col].ToString();
                        SizeF sizef = g.MeasureString(strText, this.Font, width, sformat);
                        Row row = this.FlexGridEx.Rows[this.FlexGridEx.Row];
                        if (sizef.Height + 4 > row.HeightDisplay)
                        {
                            m_toolsTip.SetToolTip(FlexGridEx, FlexGridEx[e.Row, e.Col].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// マウスオフがトリガーするイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Row :行番号
        /// Col :列番号
        /// </param>
        private void FlexGridEx_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            // Leaving a cell removes the tooltip, so text from one cell does not stay shown over
            // another.
            m_toolsTip.RemoveAll();
        }

        /// <summary>
        /// キーを押すイベントをトリガーするイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// Alt :Alt押下有無　
        /// Control :Ctrl押下有無　
        /// Shift :Shift押下有無　
        /// Handled :キーイベント優先するかどうか
        /// </param>
        private void FlexGridEx_KeyDown(object sender, KeyEventArgs e)
        {
            // Key Down
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                // Held while the Down arrow is down, so that AfterSelChange skips whole merged
                // blocks during keyboard navigation; KeyUp clears it.
                m_bIsKeyDown = true;
            }
        }
        /// <summary>
        /// 編集テキストボックス内でキーを押したトリガーするイベント
        /// </summary>
        /// <param name="sender">FlexGridEx</param>
        /// <param name="e">
        /// AltKey :Altキー状態
        /// CellContent :エディタ内のコンテンツ
        /// CellRow :行番号
        /// CellCol :列番号
        /// Handled :キーイベント優先するかどうか
        /// KeyCode :キーコード
        /// KeyData :表示するのを表すデータ
        /// KeyValue :Microsoft Windows仮想キーの値
        /// Modifiers :不変データ
        /// Shift :Shiftキー状態
        /// ControlKey :Ctrlキー状態
        /// </param>
        private void FlexGridEx_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Escape repaints the cell from the model, which puts back the unit prefix that
            // StartEdit removed for editing.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                ST_CELL_INFO stCellInfo = new ST_CELL_INFO();
                CELL_FORMAT stCellFormat = new CELL_FORMAT(this.FlexGridEx.Row, this.FlexGridEx.Col);
                this.m_NetworkLabelAccessor.GetCellInfo(this.FlexGridEx.Row, this.FlexGridEx.Col, ref stCellInfo, ref stCellFormat);
                UpdateCellStyle(stCellFormat, stCellInfo);
            }
            // Alt+Enter、Shift+Enter、Ctrl+Enter、Ctrl+Jの場合は
            // ターミネーツエディット動作を抑制する

            if ((e.Alt && e.KeyCode == System.Windows.Forms.Keys.Enter) || (e.Shift && e.KeyCode == System.Windows.Forms.Keys.Enter) ||
                (e.Control && e.KeyCode == System.Windows.Forms.Keys.Enter) ||
                (e.Control && e.KeyCode == System.Windows.Forms.Keys.J) || (e.Control && e.KeyCode == System.Windows.Forms.Keys.J && e.Shift))
            {
                // These key combinations are marked handled inside the editor, so they have no
                // effect there.
                e.Handled = true;
            }
            if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.Insert)
            {
                // Shift+Insert is also swallowed in the editor, so clipboard text enters cells
                // through Paste, which checks every cell.
                e.Handled = true;
            }
        }
        #endregion  "Protected method"

        #region "Private method"
        /// <summary>
        /// ①グリッドを初期化
        /// </summary>
        private void RemoveParameterGrid()
        {
            // Every row after the header and every column after column 0 is removed, and merges
            // are cleared, so Build always starts from an empty body.
            this.FlexGridEx.Rows.RemoveRange(1, this.FlexGridEx.Rows.Count - 1);
            this.FlexGridEx.Cols.RemoveRange(1, this.FlexGridEx.Cols.Count - 1);
            this.FlexGridEx.MergedRanges.Clear();
        }
        /// <summary>
        /// スタイルを作成
        /// </summary>
        /// <param name="cCellFormat">セルのフォーマット</param>
        private void BuildCell(CELL_FORMAT cCellFormat)
        {
            //スタイルを追加
            long iSame = this.FlexGridEx.Styles.Count;
            // The new style takes the current style count as its name, so each call makes a
            // separate style.
            CellStyle newStyle = this.FlexGridEx.Styles.Add(iSame.ToString());

            switch (cCellFormat.ItemType)
            {
                // Item type 1 is a combo cell taking its list from szListValue; type 2 gets an
                // ellipsis button, "|..." when bStateManualFlag is set and "..." otherwise; every
                // other type is a plain string cell.
                case 1://コンポボックス
                    newStyle.ComboList = cCellFormat.szListValue;
                    newStyle.DataType = typeof(String);
                    this.FlexGridEx.SetCellStyle(cCellFormat.iRowNo, (int)cCellFormat.iColNo, newStyle);
                    break;
                case 2://ボタン
                    if (cCellFormat.bStateManualFlag)
                    {
                        newStyle.ComboList = "|...";
                    }
                    else
                    {
                        newStyle.ComboList = "...";
                    }

                    newStyle.DataType = typeof(String);
                    this.FlexGridEx.SetCellStyle(cCellFormat.iRowNo, (int)cCellFormat.iColNo, newStyle);
                    break;
                default:
                    newStyle.DataType = typeof(String);
                    this.FlexGridEx.SetCellStyle(cCellFormat.iRowNo, (int)cCellFormat.iColNo, newStyle);
                    break;
            }
        }
        /// <summary>
        /// スタイルを設定
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="wCellType">セルの状態(是TitleではないTitle)</param>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // The style object returned for the cell is changed in place, so every cell that
            // shares the style changes colour with it.
            CellStyle cs = FlexGridEx.GetCellStyle(iRow, iCol);

            // Codes 0 and 4 are normal, 1 is the default-value colour, 2 is masked with its combo
            // list removed, 3 is error and 5 is a channel title row; other codes reapply the style
            // unchanged.
            switch (wCellType)
            {
                // ①変更不可-非ハイド（表示のみ）
                case 0:
                case 4:
                    cs.ForeColor = ColorDefine.ForeColor_Black;
                    cs.BackColor = ColorDefine.BackColor_Default;
                    break;
                // ②初期値-非ハイド（表示のみ）
                case 1:
                    cs.ForeColor = ColorDefine.ForeColor_Default;
                    cs.BackColor = ColorDefine.BackColor_Default;
                    break;
                // ③変更不可-ハイド（表示のみ）
                case 2:
                    cs.ComboList = string.Empty;
                    cs.ForeColor = ColorDefine.ForeColor_Black;
                    cs.BackColor = ColorDefine.BackColor_Mask;
                    break;
                // ④設定不備（表示のみ）
                case 3:
                    cs.ForeColor = ColorDefine.ForeColor_Error;
                    cs.BackColor = ColorDefine.BackColor_Error;
                    break;
                // ⑤チャネルタイトル行
                case 5:
                    cs.ForeColor = ColorDefine.ForeColor_Black;
                    cs.BackColor = ColorDefine.BackColor_Default;
                    break;
            }
            // 指定した行、列にスタイルを設定します
            FlexGridEx.SetCellStyle(iRow, iCol, cs);

        }

        /// <summary>
        /// BeginUpdateメソッドをカウント数
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // Calls can nest: only the first call suspends painting and later calls just count.
            // Example: two Begin calls give a count of 2 with one BeginUpdate.
            if (0 >= m_iSuspendCount)
            {
                this.FlexGridEx.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                m_iSuspendCount++;
            }
        }

        /// <summary>
        /// EndUpdateメソッドをカウント数
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // Painting resumes only when the count drops from 1; an End call at count 0 still
            // calls EndUpdate and leaves the count at 0.
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount--;
            }
            else
            {
                m_iSuspendCount = 0;
                this.FlexGridEx.EndUpdate();
            }
        }
        #endregion  "Private method"

        #region "パブリックメソッド"
        /// <summary>
        /// コピー
        /// </summary>
        public void Copy()
        {
            // Copy, Cut and Paste act only when the grid has focus, so menu commands do nothing
            // while another control is active.
            if (!this.FlexGridEx.Focused)
            {
                return;
            }
            this.CellCopy();
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        public void Cut()
        {
            if (!this.FlexGridEx.Focused)
            {
                return;
            }
            this.CellCut();
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        public void Paste()
        {
            if (!this.FlexGridEx.Focused)
            {
                return;
            }
            this.CellPaste();
        }

        /// <summary>
        /// セルコピーができるかどうか(常に)
        /// </summary>
        /// <returns>判定結果(常にTrue)</returns>
        public bool CanCellCopy()
        {
            // Copying is always offered; CellCopy itself ignores selections that touch the header
            // row or the title column.
            return true;
        }

        /// <summary>
        /// セルカットできるかどうか(常に)
        /// </summary>
        /// <returns>判定結果(常にTrue)</returns>
        public bool CanCellCut()
        {
            return true;
        }

        /// <summary>
        /// セル貼り付けできるかどうか
        /// </summary>
        /// <returns>判定結果(グリッドフォーカス、クリップボードの文字が(空)ではない)</returns>
        public bool CanCellPaste()
        {
            //フォーカスを持っていない場合
            if (!this.FlexGridEx.Focused)
            {
                // Pasting is offered only when the grid has focus and the clipboard holds text.
                return false;
            }
            //クリップボードのデータが空の場合
            if (System.Windows.Forms.Clipboard.GetText() == string.Empty)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 自動設定
        /// </summary>
        /// <returns>判定結果</returns>
        public bool CanAutoSetting()
        {
            CellRange cellRange = this.FlexGridEx.Selection;
            // Auto setting is offered when the selection includes the label name column, or starts
            // anywhere from the label name column to the last comment column. Example: columns 3
            // to 12 and columns 15 to 15 qualify; columns 26 to 26 do not.
            if (cellRange.c1 <= LabelNameCol && LabelNameCol <= cellRange.c2
                || cellRange.c1 >= LabelNameCol && FlexGridControl.CommentColBottom >= cellRange.c1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 自動設定
        /// </summary>
        public void OnAutoSetting()
        {
            // The selection's columns are clipped to the label name through last comment range.
            // Example: columns 3 to 30 give 9 to 25.
            CellRange cellRange = this.FlexGridEx.Selection;
            try
            { // トランザクション開始
                // When the accessor cannot start a transaction, nothing is changed.
                if (this.m_NetworkLabelAccessor.SetTransaction())
                {
                    int startCol = cellRange.c1 < LabelNameCol ? LabelNameCol : cellRange.c1;
                    int endCol = FlexGridControl.CommentColBottom < cellRange.c2 ? FlexGridControl.CommentColBottom : cellRange.c2;
                    for (int row = cellRange.r1; row <= cellRange.r2; row++)
                    {
                        for (int col = startCol; col <= endCol; col++)
                        {
                            //編集可能の場合のみ実行有
                            if (IsCellEditable(row, col))
                            {
                                // An empty value in default mode is sent for each editable cell in
                                // the range.
                                ValidateEdit(row, col, "", Mileria.GXW3.Controller.GridData.Managed.IDA.EditSet_Mode.Mode_Default);
                                m_bEditFlag = true;
                            }
                        }
                    }
                    // All cells are committed together; any exception rolls the whole batch back.
                    this.m_NetworkLabelAccessor.ExecuteCommit();
                }
            }
            catch  // catch exceptions.
            {
                this.m_NetworkLabelAccessor.Rollback();		// rollback transaction
            }
        }

        /// <summary>
        /// プレフィックス付加
        /// </summary>
        /// <returns>判定結果</returns>
        public bool CanPrefix()
        {
            CellRange cellRange = this.FlexGridEx.Selection;
            // Prefix commands are offered only when the selection includes the label name column.
            if (cellRange.c1 <= LabelNameCol && LabelNameCol <= cellRange.c2)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        ///  プレフィックス付加状態更新
        /// </summary>
        /// <param name="bAddPrefix">判定フラグ</param>
        public void UpdatePrefix(bool bAddPrefix)
        {
            // The prefix flag is stored as "1" or "0" in the prefix column for each selected row
            // whose label name cell is editable.
            string szInputData = bAddPrefix ? "1" : "0";
            CellRange cellRange = this.FlexGridEx.Selection;

            try
            { // トランザクション開始
                if (this.m_NetworkLabelAccessor.SetTransaction())
                {
                    for (int row = cellRange.r1; row <= cellRange.r2; row++)
                    {
                        //編集可能の場合のみ実行有
                        if (IsCellEditable(row, LabelNameCol))
                        {
                            ValidateEdit(row, FlexGridControl.PrefixCol, szInputData, Mileria.GXW3.Controller.GridData.Managed.IDA.EditSet_Mode.Mode_Normal);
                            ST_CELL_INFO stCellInfo = new ST_CELL_INFO();
                            CELL_FORMAT stCellFormat = new CELL_FORMAT(this.FlexGridEx.Row, this.FlexGridEx.Col);
                            // After the flag is written, the label name cell is read back from the
                            // model and repainted.
                            this.m_NetworkLabelAccessor.GetCellInfo(row, LabelNameCol, ref stCellInfo, ref stCellFormat);

                            UpdateCellStyle(stCellFormat, stCellInfo);
                            m_bEditFlag = true;
                        }
                    }
                    this.m_NetworkLabelAccessor.ExecuteCommit();
                }
            }
            catch  // catch exceptions.
            {
                this.m_NetworkLabelAccessor.Rollback();		// rollback transaction
            }
        }
        /// <summary>
        /// グリッドの列幅一覧を取得
        /// </summary>
        public List<int> GetColsWidthList()
        {
            // One width per grid column in column order, including hidden and fixed columns, so
            // index n is column n.
            List<int> lstColWidths = new List<int>();
            // 列挙子での列の数の查定
            int iColCount = this.FlexGridEx.Cols.Count;
            for (int intCount = 0; intCount < iColCount; intCount++)
            {
                // 列の幅取得
                int width = FlexGridEx.Cols[intCount].Width;
                lstColWidths.Add(width);
            }
            return lstColWidths;
        }
        /// <summary>
        /// 関係情報の更新(複数情報表示設定キャンセル時)
        /// </summary>
        public void UpdateMultiCommentSetting()
        {
            //ヘッダーのタイトル再設定
            if (m_NetworkLabelAccessor.UpdateItemShowStatus(m_stParamArray) == Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_Success)
            {
                // DisplayHeader(false) reuses the existing columns and only reapplies captions,
                // visibility and widths, so the rows and cell content stay as they are.
                DisplayHeader(false);
            }
        }
        #endregion  "パブリックメソッド"

        #region "プライベートメソッド"
        /// <summary>
        /// チャネルの枠線を描く
        /// </summary>
        /// <param name="e">描画セル情報</param>
        /// <param name="mergeStr">マージ情報</param>
        private void DrawCellBorder(OwnerDrawCellEventArgs e, string mergeStr)
        {
            // 枠線の取得に使うペンの作成
            using (Pen borderPen = new Pen(m_cBoaderColor, 1))
            {
                // 描画セルの範囲
                int width = e.Bounds.Left;
                // The top and bottom edges are moved up by one pixel before the horizontal line is
                // drawn.
                int right = e.Bounds.Right;
                int top = e.Bounds.Top - 1;
                int bottom = e.Bounds.Bottom - 1;
                // 横罫線(マージ先頭)
                if (mergeStr == "1")
                {
                    // Merge code "1" marks the first row of a merged block and gets a line on its
                    // top edge; "3" marks the last row and gets a line on its bottom edge; other
                    // codes add nothing.
                    e.Graphics.DrawLine(borderPen, width, top, right, top);
                    return;
                }
                // 横罫線(マージ末尾)
                if (mergeStr == "3")
                {
                    e.Graphics.DrawLine(borderPen, width, bottom, right, bottom);
                }
            }
        }

        /// <summary>
        /// 「親」ChannelのInfoの表示と非表示
        /// </summary>
        /// <param name="parentRow">親の行</param>
        /// <param name="childNum">チャネルの行数</param>
        /// <param name="isCollapse">折りたたむかどうか</param>
        private void CollapseChild(int parentRow, int childNum, bool isCollapse)
        {
            // Counting starts at 1, so the parent row itself stays visible; a count of 0 or 1
            // changes nothing. Example: parent row 4 with 3 rows toggles rows 5 and 6.
            for (int intCount = 1; intCount < childNum; intCount++)
            {
                this.FlexGridEx.Rows[parentRow + intCount].Visible = !isCollapse;
            }
        }

        /// <summary>
        /// ツリーのルートノードかどうか
        /// </summary>
        /// <param name="row">行</param>
        /// <returns>判定結果</returns>
        private bool IsTreeRootNode(int row)
        {
            if (FlexGridEx[row, 0] == null)
            {
                return false;
            }
            // Only a channel's first row holds "+" or "-" in column 0, so these markers identify
            // tree roots.
            return FlexGridEx[row, 0].Equals(FlexGridTreeClose) || FlexGridEx[row, 0].Equals(FlexGridTreeOpen);
        }

        /// <summary>
        /// ツリーが畳まれられるかどうか
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsCollapseState(int row)
        {
            if (FlexGridEx[row, 0] == null)
            {
                return false;
            }
            // ChannelのInfoウィンドウを畳んでいるかどうか
            if (FlexGridEx[row, 0].Equals(FlexGridTreeClose))
            {
                // "+" means the channel's rows below its title are hidden.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 編集できるかどうか
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="iOption">判定オプション</param>
        /// <returns>判定結果</returns>
        private bool IsCellEditable(int row, int col, int iOption = 0)
        {
            // The checks run in order: not editable, merge codes 2 and 3 (non-root rows of a
            // merged block), then the option bits; bit 1 excludes checkboxes (item type 3) and bit
            // 2 excludes combo cells (item type 1). Example: CellDelete passes both bits and
            // CellPaste passes bit 1 only.
            ST_CELL_INFO stCellInfo = new ST_CELL_INFO();
            CELL_FORMAT stCellFormat = new CELL_FORMAT(row, col);
            m_NetworkLabelAccessor.GetCellInfo(row, col, ref stCellInfo, ref stCellFormat);

            // EditableかどうかでIsEditableを判定する。
            if (!stCellInfo.bEditable)
            {
                return false;
            }
            // マージ場合、編集できないように
            if (stCellInfo.iMerge == 2 || stCellInfo.iMerge == 3)
            {
                return false;
            }
            // チェックボックス状態場合、編集できないように調整
            if ((1 & iOption) != 0 && 3 == stCellFormat.ItemType)
            {
                return false;
            }
            // コンボボックス状態場合、編集できないように調整
            if ((2 & iOption) != 0 && 1 == stCellFormat.ItemType)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 同じ文字があるかどうか確認
        /// </summary>
        /// <param name="str">比較データ</param>
        /// <param name="unit">単位情報</param>
        /// <returns>判定結果</returns>
        private bool IsEndWithUnit(string str, string unit)
        {
            // Despite its name, the method tests whether str starts with unit. Example: "mm_5"
            // with "mm" gives true; an empty unit or a shorter string gives false.
            int intUintCount = unit.Length;
            if (unit == string.Empty)
            {
                return false;
            }
            if (str.Length < intUintCount)
            {
                return false;
            }
            string strCheckVal = str.Substring(0, intUintCount);
            if (unit == strCheckVal)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 単位情報を除去
        /// </summary>
        /// <param name="stCellInfo">データ</param>
        /// <returns>処理分類後のセルの値</returns>
        private string RemoveUnitName(ST_CELL_INFO stCellInfo)
        {
            string strOldVal;
            // A null cell counts as an empty string, so the unit test never sees null.
            if (FlexGridEx[stCellInfo.iRowNo, stCellInfo.iColNo] == null)
            {
                strOldVal = "";
            }
            else
            {
                strOldVal = FlexGridEx[stCellInfo.iRowNo, stCellInfo.iColNo].ToString();
            }

            if (IsEndWithUnit(strOldVal, stCellInfo.szUnitName))
            {
                // The unit and the underscore after it are removed. Example: "mm_125" with unit
                // "mm" gives "125".
                strOldVal = strOldVal.Substring(stCellInfo.szUnitName.Length + 1, strOldVal.Length - stCellInfo.szUnitName.Length - 1);
            }
            return strOldVal;
        }
        /// <summary>
        /// コピー選択範囲のセルを文字に転換
        /// </summary>
        /// <param name="cellRange">選択範囲</param>
        /// <returns>選択範囲文字列</returns>
        private string RangeToString(CellRange cellRange)
        {
            // The model's display values are used, so copied text has no unit prefix. Cells are
            // tab-separated and every row ends with CRLF, the last row included; hidden cells, or
            // cells whose info cannot be read, add only a tab. Example: visible "a","b" over
            // "c","d" gives "a\tb\r\nc\td\r\n".
            StringBuilder strbCopyRange = new StringBuilder();

            for (int row = cellRange.r1; row <= cellRange.r2; row++)
            {
                for (int col = cellRange.c1; col <= cellRange.c2; col++)
                {
                    ST_CELL_INFO stCellInfo = new ST_CELL_INFO();
                    CELL_FORMAT stCellFormat = new CELL_FORMAT(row, col);
                    Mileria.GXW3.Controller.GridData.Managed.IDA.Result enResult =
                        m_NetworkLabelAccessor.GetCellInfo(row, col, ref stCellInfo, ref stCellFormat);

                    //表示列かつセル情報が取得できた場合
                    if (FlexGridEx.Cols[col].Visible && enResult == Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_Success)
                    {
                        if (col != cellRange.c2)
                        {
                            strbCopyRange.Append(stCellInfo.szDispValue + "\t");
                        }
                        else
                        {
                            strbCopyRange.Append(stCellInfo.szDispValue);
                        }
                    }
                    else
                    {
                        strbCopyRange.Append("\t");
                    }

                }
                strbCopyRange.Append("\r\n");
            }

            return strbCopyRange.ToString();
        }
        /// <summary>
        /// 出力情報をリストに格納
        /// </summary>
        /// <param name="strValue">出力情報</param>
        /// <returns>セルの内容を格納するリスト</returns>
        private List<List<string>> StringToRangeData(string strValue)
        {
            List<List<string>> lResult = new List<List<string>>();

            // Text ending in a line break leaves an empty last piece after the split, which the
            // count below drops. Example: "a\tb\r\nc\r\n" splits into three pieces and gives two
            // rows, ["a","b"] and ["c"].
            string[] saRow = strValue.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            int iRowCount = saRow.Length;

            //データの行終端がクリップボードに含まれている場合
            if (2 <= strValue.Length && System.Environment.NewLine == strValue.Substring(strValue.Length - 2, 2))
            {
                iRowCount--;
            }

            for (int intRow = 0; intRow < iRowCount; intRow++)
            {
                //行ごとにセルの情報を保持
                List<string> lstRowData = new List<string>();

                // Rows keep however many tab-separated cells they hold, so the result can be
                // ragged.
                string[] saCol = saRow[intRow].Split(new char[] { '\t' });
                for (int intCol = 0; intCol < saCol.Length; intCol++)
                {
                    //行に対して貼り付けるアイテムをひとつひとつ格納していく(Col数は行ごとにちがう可能性があるので動的)
                    lstRowData.Add(saCol[intCol]);
                }
                lResult.Add(lstRowData);
            }
            return lResult;
        }
        /// <summary>
        /// 選択範囲内容をクリア
        /// </summary>
        private void CellDelete()
        {
            CellRange cellRange = FlexGridEx.Selection;


            // Nothing is cleared when the selection includes the header row or the title column.
            if (0 < cellRange.LeftCol && 0 < cellRange.RightCol && 0 < cellRange.TopRow && 0 < cellRange.BottomRow)
            {
                try
                {
                    // トランザクション開始
                    if (m_NetworkLabelAccessor.SetTransaction())
                    {
                        for (int iRow = cellRange.r1; iRow <= cellRange.r2; iRow++)
                        {
                            for (int iCol = cellRange.c1; iCol <= cellRange.c2; iCol++)
                            {
                                //編集可能の場合のみ実行有
                                if (IsCellEditable(iRow, iCol, IsEditCheckOption_CheckBox | IsEditCheckOption_ComboBox) && FlexGridEx.Cols[iCol].Visible)
                                {
                                    //ValidateEditイベント、値変換を行ってモデルのデータを修正
                                    ValidateEdit(iRow, iCol, string.Empty
                                                                , Mileria.GXW3.Controller.GridData.Managed.IDA.EditSet_Mode.Mode_Normal);
                                    // The cell gets the text ValidateEdit saved in m_cellText, so
                                    // it shows the model's display form after clearing.
                                    if (FlexGridEx[iRow, iCol] != null)
                                    {
                                        FlexGridEx[iRow, iCol] = this.m_cellText;
                                    }
                                    m_bEditFlag = true;
                                }
                            }
                        }
                        // All cleared cells are committed in one transaction; any exception rolls
                        // them all back.
                        m_NetworkLabelAccessor.ExecuteCommit();
                    }
                }
                catch  // catch exceptions.
                {
                    m_NetworkLabelAccessor.Rollback();		// rollback transaction
                }
            }
        }

        /// <summary>
        /// クリップボードにコピー
        /// </summary>
        private void CellCopy()
        {
            CellRange cellRange = FlexGridEx.Selection;
            // 選択セルが存在
            if (0 < cellRange.LeftCol && 0 < cellRange.RightCol && 0 < cellRange.TopRow && 0 < cellRange.BottomRow)
            {
                // RangeToString always returns at least one CRLF, so the text passed to the
                // clipboard is never empty.
                Clipboard.SetText(RangeToString(cellRange));
            }
        }

        /// <summary>
        /// クリップボードから貼り付け
        /// </summary>
        private void CellPaste()
        {
            CellRange cellRange = FlexGridEx.Selection;
            //クリップボードのデータが空の場合、終了処理
            if (Clipboard.GetText() == string.Empty)
            {
                return;
            }
            // 選択セルが存在
            if (0 < cellRange.LeftCol && 0 < cellRange.RightCol && 0 < cellRange.TopRow && 0 < cellRange.BottomRow)
            {
                // クリップボードのデータを貼付ける配列に格納
                List<List<string>> lDataArrayToPaste = StringToRangeData(Clipboard.GetText());
                // Pasting starts at the top-left cell of the selection, whatever the selection's
                // size.
                if (lDataArrayToPaste.Count == 0)
                {
                    return;
                }

                bool bResult = false;
                try
                { // トランザクション開始
                    if (m_NetworkLabelAccessor.SetTransaction())
                    {
                        Mileria.GXW3.Controller.GridData.Managed.IDA.Result enResult = Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_Success;
                        // 行数格納
                        int rowCnt = -1;
                        // 列数格納
                        int colCnt = -1;
                        // Clipboard row n goes to selection row r1+n and cell m to column c1+m;
                        // pasting stops at the first row beyond the grid's last row.
                        rowCnt = lDataArrayToPaste.Count - 1;
                        for (int rowInd = 0; rowInd <= rowCnt; rowInd++)
                        {
                            colCnt = lDataArrayToPaste[rowInd].Count - 1;
                            //貼る付けるデータの行が貼り付け先を超えないように調整
                            if (cellRange.r1 + rowInd >= FlexGridEx.Rows.Count)
                            {
                                //貼付け先が超える場合終了
                                break;
                            }
                            //列情報を設定
                            for (int intCol = 0; intCol <= colCnt; intCol++)
                            {
                                //編集可能の場合のみ実行有
                                if (IsCellEditable(cellRange.r1 + rowInd, cellRange.c1 + intCol, IsEditCheckOption_CheckBox) && FlexGridEx.Cols[cellRange.c1 + intCol].Visible)
                                {
                                    //ValidateEditイベント、値変換を行ってモデルのデータを修正
                                    enResult = ValidateEdit(cellRange.r1 + rowInd, cellRange.c1 + intCol, lDataArrayToPaste[rowInd][intCol]
                                                    , Mileria.GXW3.Controller.GridData.Managed.IDA.EditSet_Mode.Mode_Paste);
                                    //入力できな情報があれば、処理スキップ(貼付け失敗メッセージ用)
                                    if (enResult != Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_Success)
                                    {
                                        // A rejected cell is skipped and only remembered; the
                                        // other cells are still committed, and one message is
                                        // shown after the commit.
                                        bResult = true;
                                    }
                                    else
                                    {
                                        m_bEditFlag = true;
                                    }
                                }
                            }
                        }
                        m_NetworkLabelAccessor.ExecuteCommit();
                        //失敗メッセージ出力
                        if (bResult)
                        {
                            // The message appears once per paste, however many cells were
                            // rejected.
                            MessageBox.Show(m_resourceController.GetString(StringID.IDS_NETWORK_LABEL_MESSAGE_ERROR_PASTE)
                                              , m_resourceController.GetString(StringID.IDS_NETWORK_LABEL_MESSAGE_TITLE)
                                              , MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch  // catch exceptions.
                {
                    m_NetworkLabelAccessor.Rollback();		// rollback transaction
                }
            }
        }
        /// <summary>
        /// クリップボードの内容はコピー後、可能的セルをクリア
        /// </summary>
        private void CellCut()
        {
            // The selection is copied before it is cleared, so the clipboard holds the values as
            // they were.
            CellCopy();
            CellDelete();
        }
        /// <summary>
        /// ValidateEditイベント、値変換を行ってモデルのデータを修正
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="szInputData">貼付け対象</param>
        /// <param name="enMode">編集モード</param>
        /// <param name="bCheck">ValidateEdit呼ばれている時に、ValidateEditCheckをかどうか</param>
        /// <returns>入力できない数値があれば、Resultは異なる数値あり。</returns>
        private Mileria.GXW3.Controller.GridData.Managed.IDA.Result ValidateEdit(int row, int col, string szInputData
                                    , Mileria.GXW3.Controller.GridData.Managed.IDA.EditSet_Mode enMode, bool bCheck = true)
        {
            // Returns success when nothing was done: for a hidden control or a fixed cell.
            Mileria.GXW3.Controller.GridData.Managed.IDA.Result enResult = Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_Success;

            // コントロールがVisibleかつグリッド内部のセルかどうか
            if (!this.Visible)
            {
                return enResult;
            }
            // Fixed rows and the title and number columns never reach the model.
            if ((col < this.FlexGridEx.Cols.Fixed || row < this.FlexGridEx.Rows.Fixed)) return enResult;

            // ラベル出力フォーマット、ラベル名称の場合
            if (UnitLabelCol == col || LabelNameCol == col)
            {
                // 文字列フォーマットチェック
                enResult = this.m_NetworkLabelAccessor.CheckInputStr(row, col, szInputData);
                // A rejected string turns off the Enter move, so the cursor stays on the cell, and
                // the editor text goes back to its value before editing.
                if (enResult != Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_Success)
                {
                    this.FlexGridEx.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                    if (this.FlexGridEx.Editor != null)
                    {
                        this.FlexGridEx.Editor.Text = this.m_cellText;
                    }
                    return enResult;
                }
            }

            // コメント（１～１６）場合
            if (CommentColStart <= col && CommentColBottom >= col)
            {
                // コメント　最大本数大きい場合、先に超え部分の文字列を取り除く
                if (MaxCommentNum < szInputData.Length)
                {
                    // Comment columns 10 to 25 keep at most 1024 characters and every other column
                    // at most 127. Example: a 200-character label name is cut to its first 127
                    // characters.
                    szInputData = szInputData.Substring(0, MaxCommentNum);
                }
            }
            else
            {
                if (MaxLabelNum < szInputData.Length)
                {
                    szInputData = szInputData.Substring(0, MaxLabelNum);
                }
            }
            // SetEditValue sets bDefault when the change may add or remove rows, for example a
            // changed display format.
            bool bDefault = false;
            // コントローラでvalidateの処理
            enResult = this.m_NetworkLabelAccessor.SetEditValue(row, col, szInputData, enMode, ref bDefault);
            // DataNotFound is treated like success here, so the display still refreshes.
            if (enResult != Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_Success && Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_DataNotFound != enResult)
            {
                this.FlexGridEx.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                if (this.FlexGridEx.Editor != null)
                {
                    this.FlexGridEx.Editor.Text = this.m_cellText;
                }
            }
            else
            {
                // 非表示列が除く
                if (this.FlexGridEx.Cols[col].Visible)
                {
                    // 「表示形式」等が変更した場合、行は変更できる可能性がある。
                    if (bDefault)
                    {
                        // The accessor reports changed row blocks as start rows paired with row
                        // count changes. Example: start 10 and change -2 remove rows 8 and 9;
                        // start 10 and change 3 insert three rows at row 10.
                        List<long> lstBeforeRow = new List<long>();
                        List<long> lstCount = new List<long>();
                        this.m_NetworkLabelAccessor.GetChgDataIndexNum(ref lstBeforeRow, ref lstCount);
                        for (int intIndex = 0; intIndex < lstBeforeRow.Count; intIndex++)
                        {
                            int iBeforeRow = (int)lstBeforeRow[intIndex];
                            int iCount = (int)lstCount[intIndex];
                            if (0 > iCount)
                            {
                                // 削除する行の開始位置と行数を算出
                                iBeforeRow = iBeforeRow + iCount;
                                iCount = iCount * -1;
                                // 行削除。
                                this.FlexGridEx.Rows.RemoveRange(iBeforeRow, iCount);
                                // After rows are removed, the edited row's tree marker becomes "+"
                                // when the row above the removed block is a channel title, and "-"
                                // otherwise; after rows are inserted it is always "-".
                                if (this.IsTreeRootNode(iBeforeRow - 1))
                                {
                                    this.FlexGridEx[row, 0] = FlexGridControl.FlexGridTreeClose;
                                }
                                else
                                {
                                    this.FlexGridEx[row, 0] = FlexGridControl.FlexGridTreeOpen;
                                }
                            }

                            else
                            {
                                // 行追加。
                                this.FlexGridEx.Rows.InsertRange(iBeforeRow, iCount);
                                // ステータス変更
                                this.FlexGridEx[row, 0] = FlexGridControl.FlexGridTreeOpen;
                            }
                        }
                    }

                    //入力結果の内容を見る
                    List<ST_CELL_INFO> lstCellInfo = new List<ST_CELL_INFO>();
                    // The accessor lists every cell the change affected; each one outside the
                    // fixed columns is repainted, and the edited cell's new text is saved to
                    // m_cellText for AfterEdit and CellDelete.
                    List<CELL_FORMAT> lstCellFormat = new List<CELL_FORMAT>();
                    this.m_NetworkLabelAccessor.GetUpdateCellInfoList(lstCellInfo, lstCellFormat);
                    for (int intIndex = 0; intIndex < lstCellInfo.Count; intIndex++)
                    {
                        //固定列を除く
                        if (this.FlexGridEx.Cols.Fixed <= lstCellInfo[intIndex].iColNo)
                        {
                            UpdateCellStyle(lstCellFormat[intIndex], lstCellInfo[intIndex]);
                            //編集対象のグリッドを判定
                            if (row == lstCellFormat[intIndex].iRowNo && col == lstCellInfo[intIndex].iColNo && this.FlexGridEx[row, col] != null)
                            {
                                m_cellText = this.FlexGridEx[row, col].ToString();
                            }
                        }
                    }
                }
            }
            return enResult;
        }

        /// <summary>
        /// セルの背景色やセルスタイルを更新
        /// </summary>
        /// <param name="cCellFormat">セルのフォーマット</param>
        /// <param name="stCellInfo">データ</param>
        /// <param name="bNeedAutoSize">自動サイズ調整するかどうか</param>
        private void UpdateCellStyle(CELL_FORMAT cCellFormat, ST_CELL_INFO stCellInfo,bool bNeedAutoSize = true)
        {
            // スタイルを更新します。
            string strStyle = GetCellStyle(cCellFormat, stCellInfo);
            // The style comes from a cache keyed by colour, type, combo list, border and merge
            // code, so cells with the same look share one grid style.
            this.FlexGridEx.SetCellStyle(stCellInfo.iRowNo, stCellInfo.iColNo, strStyle);


            string strDispValue = stCellInfo.szDispValue;

            //単位付きの場合
            if ("" != stCellInfo.szUnitName)
            {
                // Unit cells show unit, underscore, value. Example: "mm" and "125" show "mm_125";
                // an empty value shows an empty cell, not the unit alone.
                if ("" != strDispValue)
                {
                    this.FlexGridEx[stCellInfo.iRowNo, stCellInfo.iColNo] = (stCellInfo.szUnitName
                                                                         + "_" + strDispValue);
                }

                //単位だけ場合
                else
                {
                    this.FlexGridEx[stCellInfo.iRowNo, stCellInfo.iColNo] = strDispValue;
                }
            }
            else if (3 != cCellFormat.ItemType)
            {
                // チェックボックス以外
                this.FlexGridEx[stCellInfo.iRowNo, stCellInfo.iColNo] = strDispValue;
            }
            else
            {
                // Checkbox cells: on a channel's first row the text is set empty instead of a
                // check; on other rows an editable cell is unchecked for "0" and checked for any
                // other value, and a non-editable cell is always unchecked.
                if (stCellInfo.bEditable)
                {
                    // Channel列
                    if (this.m_dicChannelDataNum.ContainsKey(stCellInfo.iRowNo))
                    {
                        this.FlexGridEx[stCellInfo.iRowNo, stCellInfo.iColNo] = "";
                    }
                    else
                    {
                        if ("0" == strDispValue)
                        {
                            this.FlexGridEx.SetCellCheck(stCellInfo.iRowNo, stCellInfo.iColNo, CheckEnum.Unchecked);
                        }
                        else
                        {
                            this.FlexGridEx.SetCellCheck(stCellInfo.iRowNo, stCellInfo.iColNo, CheckEnum.Checked);
                        }
                    }
                }
                else
                {
                    // Channel列
                    if (this.m_dicChannelDataNum.ContainsKey(stCellInfo.iRowNo))
                    {
                        this.FlexGridEx[stCellInfo.iRowNo, stCellInfo.iColNo] = "";
                    }
                    else
                    {
                        this.FlexGridEx.SetCellCheck(stCellInfo.iRowNo, stCellInfo.iColNo, CheckEnum.Unchecked);
                    }
                }
            }
        }
        /// <summary>
        /// フレックスグリッドヘッダー内チャックBoxの状態更新
        /// </summary>
        private void UpdateHeaderCheckBox(int iRow, int iCol)
        {
            // The check mode read from the accessor becomes a tri-state check; any mode other than
            // 1, 2 or 3 shows grayed.
            long llData = 0;
            this.m_NetworkLabelAccessor.GetCheckBoxMode(iRow, iCol, ref llData);
            CheckEnum enState = CheckEnum.TSGrayed;
            switch (llData)
            {
                case CheckModeTSUnCheck:
                    enState = CheckEnum.TSUnchecked;
                    break;
                case CheckModeTSCheck:
                    enState = CheckEnum.TSChecked;
                    break;
                case CheckModeTSGray:
                    enState = CheckEnum.TSGrayed;
                    break;
                default:
                    enState = CheckEnum.TSGrayed;
                    break;
            }
            this.FlexGridEx.SetCellCheck(iRow, iCol, enState);
        }

        /// <summary>
        /// フレックスグリッドセル内変数からスタイルを作成し、Nameにスタイルを保存
        /// </summary>
        private string GetCellStyle(CELL_FORMAT cCellFormat, ST_CELL_INFO stCellInfo)
        {
            // The defaults give a black, default-background string cell with all borders;
            // GetStyleColor and the item type then change them.
            CellStyleKey stCellStyleKey = new CellStyleKey();
            stCellStyleKey.foreColor = ColorDefine.ForeColor_Black;
            stCellStyleKey.backColor = ColorDefine.BackColor_Default;
            stCellStyleKey.dataType = typeof(String);
            stCellStyleKey.comboList = string.Empty;
            stCellStyleKey.borderDirection = BorderDirEnum.Both;

            // セルの背景色を、判定、取ぬ
            this.GetStyleColor(stCellInfo, ref stCellStyleKey.foreColor, ref stCellStyleKey.backColor);
            switch (cCellFormat.ItemType)
            {
                case 1://コンポボックス
                    stCellStyleKey.comboList = cCellFormat.szListValue;
                    stCellStyleKey.dataType = typeof(String);
                    break;
                case 2://ボタン
                    if (cCellFormat.bStateManualFlag)
                    {
                        stCellStyleKey.comboList = "|...";
                    }
                    else
                    {
                        stCellStyleKey.comboList = "...";
                    }
                    stCellStyleKey.dataType = typeof(String);
                    break;
                case 3://チェック
                    stCellStyleKey.dataType = typeof(String);
                    break;
                default:
                    stCellStyleKey.dataType = typeof(String);
                    break;
            }
            //マスク状態ならば、コンボリストを隠す
            if (stCellStyleKey.foreColor == ColorDefine.ForeColor_Black && stCellStyleKey.backColor == ColorDefine.BackColor_Mask)
            {
                stCellStyleKey.comboList = string.Empty;
            }
            //マージよってボーダー表示を変える
            if (stCellInfo.iMerge != 0)
            {
                // Merged cells draw only vertical borders; DrawCellBorder adds the horizontal
                // lines at the top and bottom of each block.
                stCellStyleKey.borderDirection = BorderDirEnum.Vertical;
            }
            else
            {
                stCellStyleKey.borderDirection = BorderDirEnum.Both;
            }
            // Every property that sets the look is part of the key, and "#" plus the merge code is
            // added at the end; OwnerDrawCell reads that code back from the style name.
            string strCellStyleKey =
                stCellStyleKey.foreColor.ToString()
                + stCellStyleKey.backColor.ToString()
                + stCellStyleKey.dataType.ToString()
                + stCellStyleKey.comboList.ToString()
                + stCellStyleKey.borderDirection.ToString();
            strCellStyleKey = strCellStyleKey + "#" + stCellInfo.iMerge.ToString();
            //スタイルの存在判断
            if (!dicCellStyles.ContainsKey(strCellStyleKey))
            {
                //格納キーではまだスタイルが作成されていない場合、一つを新たに作成
                CellStyle cs = this.FlexGridEx.Styles.Add(strCellStyleKey);
                // The first request for a key creates a grid style named by that key; later
                // requests reuse it, so the number of styles grows only with distinct
                // combinations.
                cs.Border.Color = m_cBoaderColor;
                cs.ForeColor = stCellStyleKey.foreColor;
                cs.BackColor = stCellStyleKey.backColor;
                cs.DataType = stCellStyleKey.dataType;
                cs.ComboList = stCellStyleKey.comboList;
                cs.Border.Direction = stCellStyleKey.borderDirection;
                cs.ImageAlign = ImageAlignEnum.CenterCenter;
                //格納リストに入ってスキャンにかかりやすくする
                dicCellStyles.Add(strCellStyleKey, strCellStyleKey);
                return strCellStyleKey;
            }
            else
            {
                //格納リストから、必要スタイルの名称を返す
                return dicCellStyles[strCellStyleKey];
            }
        }

        /// <summary>
        /// フレックスグリッドナンバー列の背景にはチャネル状態にわけてスタイルを作成
        /// </summary>
        private void CreateRowHeaderStyle()
        {
            //すでに作成してある場合、処理終了
            if (dicRowHeaderStyle.Count != 0)
            {
                // Header styles are created only once, because the grid style names must stay
                // unique.
                return;
            }
            // Entries 0, 1 and 2 are the styles RefreshChannelNo picks by view mode: initial,
            // hidden and new.
            const int BaseRowHeaderStyleCount = 6; //作成するスタイル数
            //すべてのスタイルを作成するまで
            for (int iCellColour = 0; iCellColour < BaseRowHeaderStyleCount; iCellColour++)
            {
                string strKey = "";
                CellStyleKey stCellStyleKey = new CellStyleKey();
                stCellStyleKey.foreColor = ColorDefine.ForeColor_Black;
                stCellStyleKey.backColor = ColorDefine.BackColor_Default;
                stCellStyleKey.dataType = typeof(String);
                stCellStyleKey.comboList = string.Empty;
                stCellStyleKey.borderDirection = BorderDirEnum.Both;
                switch (iCellColour)
                {
                    case 0://初期値
                        stCellStyleKey.backColor = ColorDefine.BackColor_Default;
                        strKey = "EXIST_TOP";
                        break;
                    case 1://ハイド
                        stCellStyleKey.backColor = ColorDefine.BackColor_Mask;
                        strKey = "DELETE_TOP";
                        break;
                    case 2://新規
                        stCellStyleKey.backColor = ColorDefine.BackColor_New;
                        strKey = "NEW_TOP";
                        break;
                }
                //スタイルの作成
                CellStyle cs = this.FlexGridEx.Styles.Add(strKey);
                cs.Border.Color = m_cBoaderColor;
                cs.ForeColor = stCellStyleKey.foreColor;
                cs.BackColor = stCellStyleKey.backColor;
                cs.DataType = stCellStyleKey.dataType;
                cs.ComboList = stCellStyleKey.comboList;
                cs.Border.Direction = stCellStyleKey.borderDirection;
                //格納リストに入ってスキャンにかかりやすくする
                dicRowHeaderStyle.Add(iCellColour, strKey);
            }
        }
        /// <summary>
        /// セルの状態から前景・背景色を返す
        /// </summary>
        /// <param name="stCellInfo">データ</param>
        /// <param name="foreColor">フォント色</param>
        /// <param name="backColor">背景色</param>
        private void GetStyleColor(ST_CELL_INFO stCellInfo, ref System.Drawing.Color foreColor, ref System.Drawing.Color backColor)
        {
            // The order sets the precedence. A title row uses code 5 when it has text, 2 when
            // masked and 4 otherwise; other cells use 2 when not editable, then 3 for an error,
            // then 1 for a default value, and 0 otherwise. Example: an editable cell with both the
            // error and the default flag gets 3.
            ushort wCellType = 0;
            if (stCellInfo.bTitle)
            {
                //TitleではないTitle
                if ("" != stCellInfo.szDispValue)
                {
                    wCellType = 5;
                }
                else if (stCellInfo.bMask)
                {
                    wCellType = 2;
                }
                else
                {
                    wCellType = 4;
                }
            }
            else if (!stCellInfo.bEditable)
            {
                wCellType = 2;
            }
            else if (stCellInfo.bErrFlg)
            {
                wCellType = 3;
            }
            else if (stCellInfo.bDefaultFlg)
            {
                wCellType = 1;
            }
            switch (wCellType)
            {
                // ①変更不可-非ハイド（表示のみ）
                case 0:
                case 4:
                    foreColor = ColorDefine.ForeColor_Black;
                    backColor = ColorDefine.BackColor_Default;
                    break;
                // ②初期値-非ハイド（表示のみ）
                case 1:
                    //他と違う編集中の初期値色
                    foreColor = ColorDefine.ForeColor_Default;
                    backColor = ColorDefine.BackColor_Default;
                    break;
                // ③変更不可-ハイド（表示のみ）
                case 2:
                    foreColor = ColorDefine.ForeColor_Black;
                    backColor = ColorDefine.BackColor_Mask;
                    break;
                // ④設定不備（表示のみ）
                case 3:
                    foreColor = ColorDefine.ForeColor_Error;
                    backColor = ColorDefine.BackColor_Error;
                    break;
                // ⑤チャネルタイトル行
                case 5:
                    foreColor = ColorDefine.ForeColor_Black;
                    backColor = ColorDefine.BackColor_Default;
                    break;
            }
        }
        #endregion  "プライベートメソッド"

        #region クイックアクセスバー
        /// <summary>
        /// 全選択処理
        /// </summary>
        public void SelectAll()
        {
            // オーバーフローしないように制御
            if (FlexGridEx.Rows.Fixed < FlexGridEx.Rows.Count && FlexGridEx.Cols.Fixed < FlexGridEx.Cols.Count)
            {
                // Every body cell is selected, from the first non-fixed row and column to the
                // last, and the scroll position is then set from the fixed row and column counts.
                FlexGridEx.Select(FlexGridEx.Rows.Fixed, FlexGridEx.Cols.Fixed, FlexGridEx.Rows.Count - 1, FlexGridEx.Cols.Count - 1);
                Point newPoint = new Point();
                newPoint.X = FlexGridEx.Rows.Fixed;
                newPoint.Y = FlexGridEx.Cols.Fixed;
                FlexGridEx.ScrollPosition = newPoint;
            }
        }

        /// <summary>
        /// セルフォーカス移動(画面の先頭)
        /// </summary>
        public void SelectTop()
        {
            if (FlexGridEx.Rows.Fixed < FlexGridEx.Rows.Count && FlexGridEx.Cols.Fixed < FlexGridEx.Cols.Count)
            {
                // The view goes back to the top-left body area, and row 1, column 2 (the first
                // editable column) is selected, as at the end of BuildBlock.
                FlexGridEx.TopRow = FlexGridEx.Rows.Fixed;
                FlexGridEx.LeftCol = FlexGridEx.Cols.Fixed;
                FlexGridEx.Select(1, 2);
            }
        }
        #endregion クイックアクセスバー

        /// <summary>
        /// 指定範囲のチャネルのセル内容を更新する。
        /// </summary>
        private Mileria.GXW3.Controller.GridData.Managed.IDA.Result UpdateChannelCellStyle(int iStartRow, int iStartCol, int iEndRow, int iEndCol)
        {
            Mileria.GXW3.Controller.GridData.Managed.IDA.Result enResult = Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_Success;
            // The nested update counter keeps painting suspended until the outermost caller
            // finishes.
            FlexGrid_BeginUpdate();
            List<ST_CELL_INFO> lCellInfo = new List<ST_CELL_INFO>();
            List<CELL_FORMAT> lCellFormat = new List<CELL_FORMAT>();
            int iStartIndex = 0;
            int iEndIndex = 0;
            bool bFlg = false;

            // Channels are visited in the order RefreshChannelNo added them, by ascending first
            // row. A collapsed channel refreshes only its title row, an expanded one refreshes
            // rows from iStartRow to its last row or iEndRow, and iStartRow then moves to the next
            // channel. Example: channels {1:3, 4:2, 6:4} with rows 2 to 7, where channel 4 is
            // collapsed, refresh 2 to 3, then 4, then 6 to 7.
            foreach (KeyValuePair<int, int> intChannel in this.m_dicChannelDataNum)
            {
                if (iStartRow <= (intChannel.Value + intChannel.Key - 1))
                {
                    if (IsCollapseState(intChannel.Key))
                    {
                        iStartIndex = intChannel.Key;
                        iEndIndex = intChannel.Key;
                        if (iEndRow > (intChannel.Value + intChannel.Key - 1))
                        {
                            iStartRow = (intChannel.Value + intChannel.Key);
                        }
                        else
                        {
                            // The range ends inside this collapsed channel, so the walk stops
                            // after its title row.
                            bFlg = true;
                        }
                    }
                    else
                    {
                        if (iEndRow > (intChannel.Value + intChannel.Key))
                        {
                            iStartIndex = iStartRow;
                            iEndIndex = intChannel.Value + intChannel.Key - 1;
                            iStartRow = (intChannel.Value + intChannel.Key);
                        }
                        else
                        {
                            iStartIndex = iStartRow;
                            iEndIndex = iEndRow;
                            // The range ends inside this expanded channel, so only the rows up to
                            // iEndRow are fetched and the walk stops.
                            bFlg = true;
                        }
                    }

                    enResult = this.m_NetworkLabelAccessor.GetCellInfoList(
                        iStartIndex, iStartCol, iEndIndex, iEndCol, lCellInfo, lCellFormat);
                    // The walk stops at the first failure, and that result is returned with the
                    // rows fetched so far already painted.
                    if (enResult != Mileria.GXW3.Controller.GridData.Managed.IDA.Result.Result_Error_Success)
                    {
                        break;
                    }
                    for (int intIndex = 0; intIndex < lCellInfo.Count; intIndex++)
                    {
                        UpdateCellStyle(lCellFormat[intIndex], lCellInfo[intIndex]);
                    }
                    // The lists are reused for each channel, so they are cleared after each one is
                    // painted.
                    lCellInfo.Clear();
                    lCellFormat.Clear();
                    if (bFlg)
                    {
                        break;
                    }
                }
            }
            FlexGrid_EndUpdate();
            return enResult;
        }

        /// <summary>
        /// チェック状態判定
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="col">列位置</param>
        /// <returns>判定結果</returns>
        private bool EditCheckbox(int row, int col)
        {
            // Uses the same change test as the ValidateEdit handler, but reads the check state
            // from the grid; it always returns true.
            bool flag = true;

            ST_CELL_INFO stCellInfo = new ST_CELL_INFO();
            CELL_FORMAT stCellFormat = new CELL_FORMAT(row, col);
            m_NetworkLabelAccessor.GetCellInfo(row, col, ref stCellInfo, ref stCellFormat);

            if (stCellInfo.bEditable
                && 3 == stCellFormat.ItemType)
            {
                bool bChecked = false;
                CheckEnum enCheck = this.FlexGridEx.GetCellCheck(row, col);
                if ("0" == stCellInfo.szDispValue)
                {
                    bChecked = enCheck == CheckEnum.Checked;
                }
                else
                {
                    bChecked = enCheck == CheckEnum.Unchecked;
                }

                if (bChecked)
                {
                    CellRange range = FlexGridEx.Selection;
                    UpdateCheckbox(col, range.r1, range.r2, enCheck);
                }
            }
            return flag;
        }

        /// <summary>
        /// チェック状態更新
        /// </summary>
        /// <param name="iCol">列位置</param>
        /// <param name="iStartRow">選択された開始行</param>
        /// <param name="iEndRow">選択された終了行</param>
        /// <param name="enCheck">チェック状態</param>
        /// <returns>処理結果</returns>
        private bool UpdateCheckbox(int iCol, int iStartRow, int iEndRow, CheckEnum enCheck)
        {
            // Returns false only when no transaction can be started; an exception rolls back and
            // still returns true.
            bool flag = true;

            try
            { // トランザクション開始
                if (!m_NetworkLabelAccessor.SetTransaction())
                {
                    flag = false;
                }
                else
                {
                    // チェック状態から入力値を決定
                    string szInputData = "";
                    // Checked is stored as "1"; Unchecked and any other state as "0".
                    switch (enCheck)
                    {
                        case CheckEnum.Checked:
                            szInputData = "1";
                            break;
                        case CheckEnum.Unchecked:
                        default:
                            szInputData = "0";
                            break;
                    }
                    // Only editable rows of the column are written, and all of them are committed
                    // together.
                    for (int iSelectRow = iStartRow; iSelectRow <= iEndRow; iSelectRow++)
                    {
                        //編集可能の場合のみ実行する
                        if (IsCellEditable(iSelectRow, iCol))
                        {
                            ValidateEdit(iSelectRow, iCol, szInputData, Mileria.GXW3.Controller.GridData.Managed.IDA.EditSet_Mode.Mode_Normal);
                        }
                    }
                    m_NetworkLabelAccessor.ExecuteCommit();
                }
            }
            catch  // catch exceptions.
            {
                m_NetworkLabelAccessor.Rollback();		// rollback transaction
            }
            return flag;
        }
        /// <summary>
        ///  指定したセルへジャンプ
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        public void Jump(int iRow, int iCol)
        {
            // Finds the first channel whose last row is at or below iRow; a row past every channel
            // changes nothing.
            foreach (KeyValuePair<int, int> intChannel in this.m_dicChannelDataNum)
            {
                if (iRow <= (intChannel.Value + intChannel.Key - 1))
                {
                    // A collapsed, non-empty target channel is expanded first and its new rows
                    // refreshed, so the target row is visible and filled before it is selected.
                    if (IsCollapseState(intChannel.Key) && intChannel.Value != 0)  //　折りたたみ
                    {
                        // 送られた列位置が折りたたまれている場合、開く。
                        FlexGridEx.TopRow = intChannel.Key;
                        FlexGridEx.LeftCol = iCol;
                        FlexGridEx.Select(intChannel.Key, iCol);
                        //表示
                        CollapseChild(intChannel.Key, intChannel.Value, false);
                        // ステータス変更
                        FlexGridEx[intChannel.Key, 0] = FlexGridTreeOpen;
                        // タイトルChannelを開けるので、周りに表示できないの行を再調整。
                        UpdateChannelCellStyle(intChannel.Key, FlexGridEx.Cols.Fixed, FlexGridEx.BottomRow, FlexGridEx.Cols.Count - 1);
                    }
                    // The target row and column are scrolled to the top-left and selected.
                    FlexGridEx.TopRow = iRow;
                    FlexGridEx.LeftCol = iCol;
                    FlexGridEx.Select(iRow, iCol);
                    return;
                }
            }
        }
        #region アクセサメソソド
        /// <summary>
        /// 編集フラグ取得
        /// </summary>
        /// <returns>編集フラグ</returns>
        public bool GetEditFlag()
        {
            // True after any edit since the last Rebuild; only Rebuild clears it.
            return this.m_bEditFlag;
        }
        #endregion アクセサメソソド

        /// <summary>
        /// リソース文字列コントローラのインスタンスを格納
        /// </summary>
        private StringTable m_resourceController;

        /// <summary>
        /// グリッド
        /// </summary>
        protected C1FlexGridEx FlexGridEx = new C1FlexGridEx();

        /// <summary>
        /// 編集開始前に保持データ
        /// </summary>
        private string m_cellText = "";

        /// <summary>
        /// マウスオン表示用タグ
        /// </summary>
        private ToolTip m_toolsTip;


        /// <summary>
        /// スクロール前グリッドの最低行番
        /// </summary>
        private int m_iOldTopRow = 0;

        /// <summary>
        /// スクロール前グリッドの最高行番
        /// </summary>
        private int m_iOldBottomRow = 0;

        /// <summary>
        /// セルイベントを起動するかどうか
        /// </summary>
        private bool m_bEventTrigger = true;

        /// <summary>
        /// セル枠の色
        /// </summary>
        private Color m_cBoaderColor = Color.DarkGray;

        /// <summary>
        /// 入力最大値「ラベル」の列の場合の制限
        /// </summary>
        private const int MaxLabelNum = 127;

        /// <summary>
        /// 入力最大値「コメント」の列の場合の制限
        /// </summary>
        private const int MaxCommentNum = 1024;

        /// <summary>
        /// 貼付けまたは削除を行う場合、チェックボックス状態のセルを対象外とする
        /// </summary>
        private const int IsEditCheckOption_CheckBox = 1;

        /// <summary>
        /// 削除を行う場合、コンボボックス状態のセルを対象外とする
        /// </summary>
        private const int IsEditCheckOption_ComboBox = 2;

        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the tooltip created in Initialize is
            // not in the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base UserControl disposes its child controls, and FlexGridEx is one of them.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.FlexGridEx)).BeginInit();
            this.SuspendLayout();
            // 
            // FlexGridEx
            // 
            this.FlexGridEx.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGridEx.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGridEx.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.FlexGridEx.AutoGenerateColumns = false;
            this.FlexGridEx.ColumnInfo = "1,1,0,0,0,90,Columns:";
            this.FlexGridEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGridEx.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick
                        | C1.Win.C1FlexGrid.EditFlags.MultiCheck)
                        | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor)
                        | C1.Win.C1FlexGrid.EditFlags.DelayedCommit)
                        | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.FlexGridEx.ExtendLastCol = true;
            this.FlexGridEx.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.FlexGridEx.Location = new System.Drawing.Point(0, 0);
            this.FlexGridEx.Name = "FlexGridEx";
            this.FlexGridEx.Rows.Count = 1;
            this.FlexGridEx.Rows.Fixed = 1;
            this.FlexGridEx.Rows.DefaultSize = 18;
            this.FlexGridEx.Size = new System.Drawing.Size(800, 550);
            this.FlexGridEx.TabIndex = 0;
            this.FlexGridEx.Cols.MinSize = 10;
            this.FlexGridEx.Styles.Normal.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.FlexGridEx.Styles.Normal.WordWrap = true;
            this.FlexGridEx.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGridEx_AfterResizeColumn);
            this.FlexGridEx.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGridEx_BeforeSelChange);
            this.FlexGridEx.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGridEx_AfterSelChange);
            this.FlexGridEx.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGridEx_BeforeEdit);
            this.FlexGridEx.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGridEx_StartEdit);
            this.FlexGridEx.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGridEx_AfterEdit);
            this.FlexGridEx.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGridEx_LeaveEdit);
            this.FlexGridEx.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGridEx_CellButtonClick);
            this.FlexGridEx.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGridEx_SetupEditor);
            this.FlexGridEx.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGridEx_ValidateEdit);
            this.FlexGridEx.ChangeEdit += new System.EventHandler(this.FlexGridEx_ChangeEdit);
            this.FlexGridEx.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.FlexGridEx_KeyDownEdit);
            this.FlexGridEx.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGridEx_KeyPressEdit);
            this.FlexGridEx.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.FlexGridEx_OwnerDrawCell);
            this.FlexGridEx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGridEx_KeyDown);
            this.FlexGridEx.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGridEx_KeyUp);
            this.FlexGridEx.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FlexGridEx_MouseDoubleClick);
            this.FlexGridEx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FlexGridEx_MouseDown);
            this.FlexGridEx.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGridEx_MouseUp);
            this.FlexGridEx.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGridEx_MouseEnterCell);
            this.FlexGridEx.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGridEx_MouseLeaveCell);
            this.FlexGridEx.AfterScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGridEx_AfterScroll);
            this.FlexGridEx.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll
                        | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips)));
            this.FlexGridEx.ShowScrollTip += new C1.Win.C1FlexGrid.ToolTipEventHandler(this.FlexGridEx_ShowScrollTip);
            this.FlexGridEx.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            // 
            // FlexGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FlexGridEx);
            this.Name = "FlexGridControl";
            this.Size = new System.Drawing.Size(800, 550);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGridEx)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
