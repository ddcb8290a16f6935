/*
 * Shows the items of a SlaveObjectDataAccessor in a C1FlexGrid, one row each: the item name, the
 * editable setting value, and the object name that the accessor derives from that value.
 * InitializeControl must run first, because it stores the accessor and string table that every
 * other method reads, then builds the grid. Edits reach the accessor through several paths:
 * AfterEdit (also invoked from LeaveEdit), Delete/Backspace, cut and paste, and the target
 * reference dialog opened by the cell button. Every path writes through SetValue, and all but
 * clearing then recolor the cell and refresh the object column through SetEditCellStyle.
 * SetDefaultData and UpdateGridData re-read the accessor to repaint the existing rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Text;
using Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog;
using System.Linq;
using Mileria.GXW3.Utility.Managed.PVD;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.Dialog.Parameter.Managed.SlaveObjectDialog
{
    public partial class GridEditControl : UserControl
    {
        ///<summary>文字列テーブルアクセッサ</summary>
		private StringTable m_stringTable;
        /// <summary>
        /// Window row number given at initialization; BuildGrid converts it to a grid row through
        /// the accessor for the first selection.
        /// </summary>
        private int m_iRowNo;
        /// <summary>
        /// Source and sink of all values; the grid row index is passed to it as the item index.
        /// </summary>
        protected SlaveObjectDataAccessor m_cDataAccessor;

        /// <summary>編集開始時の旧値</summary>
        private string m_szOldText = "";

        #region Property
        public bool ActivateAddress { get; set; }
        #endregion

        #region コンストラクタ
        public GridEditControl()
        {
            InitializeComponent();
        }

        ~GridEditControl()
        {
        }
        #endregion コンストラクタ

        /// <summary>
        /// コントロール初期化
        /// </summary>
        /// <param name="stringTable">文字列テーブル</param>
        public void InitializeControl(int iRowNo, StringTable stringTable, SlaveObjectDataAccessor cDataAccessor)
        {
            m_cDataAccessor = cDataAccessor;
            m_stringTable = stringTable;
            m_iRowNo = iRowNo;
            // The fields must be assigned before BuildGrid, which reads both the accessor and the
            // string table.
            BuildGrid();
        }

        /// <summary>
        /// 文字列を適用
        /// </summary>
        private void _setStaticText()
        {
            // Header texts go in the fixed title row; requires m_stringTable from
            // InitializeControl.
            FlexGrid[RowType.Title, ColType.Item] = m_stringTable.GetString(GXW3StringID.StrID_ParameterMessage_Common_011);    // アイテム項目名
            FlexGrid[RowType.Title, ColType.Setting] = m_stringTable.GetString(GXW3StringID.StrID_ParameterMessage_Common_012);// 設定値
            FlexGrid[RowType.Title, ColType.Object] = m_stringTable.GetString(GXW3StringID.StrID_ParameterMessage_Common_013);// 設定値対象
        }

        /// <summary>
        /// グリッド初期化
        /// </summary>
        private void BuildGrid()
        {
            Dictionary<uint, SlaveObjectDataAccessor.stItemInfo> dicItem = new Dictionary<uint, SlaveObjectDataAccessor.stItemInfo>();
            // The dictionary keys are used directly as grid row numbers below, so the accessor is
            // expected to key items 1..Count, leaving row 0 for the header.
            m_cDataAccessor.GetItemInfo(ref dicItem);

            //右クリックメニュー削除
            this.ContextMenu = new ContextMenu();
            // Assigning empty menus suppresses the default right-click menus of the control and
            // the grid.
            FlexGrid.ContextMenu = new ContextMenu();

            //行数
            FlexGrid.Rows.Count = dicItem.Count + 1;
            // Row count is items plus the header, e.g. 3 items give 4 rows with row 0 fixed.
            FlexGrid.Rows.Fixed = 1;
            //列数
            FlexGrid.Cols.Count = ColType.Max;
            // Column 0 (Item) becomes the fixed column, so IsFixedCell rejects it together with
            // row 0.
            FlexGrid.Cols.Fixed = 1;

            //1行目は文字配置を別指定にする
            FlexGrid.Rows[RowType.Title].TextAlign = TextAlignEnum.CenterTop;
            FlexGrid.Rows[RowType.Title].StyleFixedNew.TextAlign = TextAlignEnum.CenterTop;

            // ボディ部セル初期化
            for (int i = 1; i < FlexGrid.Rows.Count; i++)
            {
                // Per-cell styles are created before any data is written, so later color changes
                // have a style to modify.
                BuildFlexGridRow(i);
            }

            //静的文字列
            _setStaticText();

            //列幅設定
            FlexGrid.Cols[ColType.Item].AllowEditing = false;
            // Only the Setting column stays editable; the Object column is filled from the
            // accessor.
            FlexGrid.Cols[ColType.Object].AllowEditing = false;
            FlexGrid.Cols[ColType.Setting].Width = 200;

            int iRow = m_cDataAccessor.GetRowNoForWindowRowNo(m_iRowNo);
            // Initial selection uses the grid row mapped from the window row passed to
            // InitializeControl.
            FlexGrid.Select(iRow, ColType.Setting);

            #region ボディ部データ設定
            // Tracks the widest item name so far; the column only widens. For names measuring 80,
            // 120 and 90 px, the final width is 120.
            int iWidth = 0;
            foreach (KeyValuePair<uint, SlaveObjectDataAccessor.stItemInfo> item in dicItem)
            {
                FlexGrid[(int)item.Key, ColType.Item] = item.Value.szItemName;
                FlexGrid[(int)item.Key, ColType.Setting] = item.Value.szValue;
                if (item.Value.IsInit)
                {
                    // Values flagged IsInit are drawn in the default-value color; the others keep
                    // the normal color set in BuildFlexGridRow.
                    FlexGrid.GetCellStyle((int)item.Key, ColType.Setting).ForeColor = GridDefine.FontColor_Default;
                }

                string szValueBuf = "";
                szValueBuf = m_cDataAccessor.GetObjectName(item.Value.szValue);
                FlexGrid[(int)item.Key, ColType.Object] = szValueBuf;

                int itemWidth = this.GetStringWidth(item.Value.szItemName);
                if (iWidth < itemWidth)
                {
                    FlexGrid.Cols[ColType.Item].Width = itemWidth;
                    iWidth = itemWidth;
                }
            }
            #endregion ボディ部データ設定
        }

        /// <summary>
        /// Measures text with a temporary Label using this control's font and adds 7 px of padding,
        /// e.g. a preferred width of 113 gives 120; the label is disposed before returning.
        /// </summary>
        private int GetStringWidth(string szText)
        {
            Label alabel = new Label();
            alabel.Font = this.Font;
            alabel.Text = szText;
            int iWidth = alabel.PreferredWidth + 7;
            alabel.Dispose();
            return iWidth;
        }

        /// <summary>
        /// FlexGridの行の初期化
        /// </summary>
        private void BuildFlexGridRow(int iRow)
        {
            // Each cell gets its own named style, so a later ForeColor change through GetCellStyle
            // affects only that cell.
            long lItemID = this._getStyleID(iRow, ColType.Item);
            CellStyle columnStyle1 = FlexGrid.Styles.Add(lItemID.ToString());
            columnStyle1.DataType = typeof(string);
            columnStyle1.TextAlign = TextAlignEnum.LeftTop;
            columnStyle1.BackColor = GridDefine.BackColor_Control;
            columnStyle1.Border.Color = GridDefine.BackColor_Default;
            FlexGrid.SetCellStyle(iRow, ColType.Item, columnStyle1);

            lItemID = this._getStyleID(iRow, ColType.Setting);
            CellStyle columnStyle2 = FlexGrid.Styles.Add(lItemID.ToString());
            columnStyle2.DataType = typeof(string);
            columnStyle2.TextAlign = TextAlignEnum.LeftCenter;
            // A ComboList of "|..." makes the cell editable as text and shows an ellipsis button;
            // clicking the button raises CellButtonClick, which opens the target reference dialog.
            columnStyle2.ComboList = "|...";
            columnStyle2.ForeColor = GridDefine.FontColor_Normal;
            FlexGrid.SetCellStyle(iRow, ColType.Setting, columnStyle2);

            lItemID = this._getStyleID(iRow, ColType.Object);
            CellStyle columnStyle3 = FlexGrid.Styles.Add(lItemID.ToString());
            columnStyle3.DataType = typeof(string);
            columnStyle3.TextAlign = TextAlignEnum.LeftTop;
            columnStyle3.BackColor = GridDefine.BackColor_Control;
            columnStyle3.Border.Color = GridDefine.BackColor_Default;
            FlexGrid.SetCellStyle(iRow, ColType.Object, columnStyle3);
        }

        private long _getStyleID(int iRowNo, int iColNo)
        {
            // Shift binds tighter than OR, so the row fills the low 16 bits and the column the
            // bits above, e.g. row 3, column 2 gives 3 | 131072 = 131075; names stay distinct
            // while rows are below 65536.
            return (iRowNo | iColNo << 16);
        }

        /// <summary>
        /// Picks the text color from the accessor's init flag for the row, then recomputes the
        /// object name from the given value rather than from the cell.
        /// </summary>
        private void SetEditCellStyle(int iRow, string szValue)
        {
            if (m_cDataAccessor.IsInitValue((uint)iRow))
            {
                FlexGrid.GetCellStyle(iRow, ColType.Setting).ForeColor = GridDefine.FontColor_Default;
            }
            else
            {
                FlexGrid.GetCellStyle(iRow, ColType.Setting).ForeColor = GridDefine.FontColor_Normal;
            }

            //オブジェクト名表示
            string szValueBuf = "";
            szValueBuf = m_cDataAccessor.GetObjectName(szValue);
            FlexGrid[iRow, ColType.Object] = szValueBuf;
        }

        /// <summary>
        /// 編集開始
        /// </summary>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Fixed cells and columns other than Setting are ignored.
            if (true == IsFixedCell(e.Row, e.Col))
            {
                return;
            }
            if (e.Col != ColType.Setting)
            {
                return;
            }

            if (FlexGrid.Editor != null)
            {
                // Gives the in-cell editor an empty context menu, matching the grid's.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }

            //変更開始時旧値を保持
            m_szOldText = FlexGrid[e.Row, e.Col].ToString();
        }

        /// <summary>
        /// 編集内容変更
        /// </summary>
        private void FlexGrid_ChangeEdit(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// セル変更
        /// </summary>
        private void FlexGrid_CellChanged(object sender, RowColEventArgs e)
        {
        }

        /// <summary>
        /// エディタ設定
        /// </summary>
        private void OnSetUpEditor(object sender, RowColEventArgs e)
        {
        }

        /// <summary>
        /// 編集後
        /// </summary>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Routes editor closing through the same commit as AfterEdit, so the typed value
            // reaches the accessor.
            FlexGrid_AfterEdit(sender, e);
            m_szOldText = ""; //編集終了時は値をクリア
        }

        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
        }


        /// <summary>
        /// 編集後
        /// </summary>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (true == IsFixedCell(e.Row, e.Col))
            {
                return;
            }
            if (e.Col != ColType.Setting)
            {
                return;
            }

            if (FlexGrid.Editor != null)
            {
                // Commits the editor's text rather than the cell value; nothing is written when no
                // editor exists.
                m_cDataAccessor.SetValue(e.Row, FlexGrid.Editor.Text);
                SetEditCellStyle(e.Row, FlexGrid.Editor.Text);
            }
        }

        /// <summary>
        /// セル選択移動直前
        /// </summary>
        protected virtual void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            RowCollection rows = this.FlexGrid.Rows;
            CellRange color = e.OldRange;
            // Resets the previously selected row's fixed-cell font to regular; together with
            // AfterSelChange, this keeps only the current row's header bold italic.
            rows[color.TopRow].StyleFixedNew.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Regular);
        }

        /// <summary>
        /// セル選択移動直後
        /// </summary>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            RowCollection rows = this.FlexGrid.Rows;
            CellRange color = e.NewRange;
            // Marks the newly selected row by making its fixed-cell font bold italic.
            rows[color.TopRow].StyleFixedNew.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
        }

        protected virtual void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                case Keys.Back:

                    CellRange range = FlexGrid.Selection;

                    // Acts only when the selection spans the Setting column; e.g. columns 0–1
                    // include column 1, columns 2–2 do not.
                    if (ColType.Setting < range.LeftCol || ColType.Setting > range.RightCol)
                    {
                        return;
                    }

                    // Every selected row has its value and object name cleared.
                    for (int row = range.TopRow; row <= range.BottomRow; row++)
                    {
                        //選択値の初期化
                        SetDeleteData(row);
                    }

                    if (Keys.Back == e.KeyCode)
                    {
                        //BACKキーは前回の入力状態を保持するため編集状態にする。
                        FlexGrid.StartEditing();
                    }

                    // Marking the key handled keeps the grid from processing it further.
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// セル上でのキー入力時の処理
        /// 編集終了処理
        /// </summary>
        private void FlexGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Alt+Enter inside the editor is swallowed.
            if (Keys.Return == e.KeyCode && e.Alt)
            {
                e.Handled = true;
            }
        }

        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case (int)Keys.Delete:
                    // Delete is marked handled here; clearing happens in FlexGrid_KeyUp.
                    e.Handled = true;
                    break;
                default:
                    // Shift+Insert or Ctrl+X copies the selected Setting values and then clears
                    // those rows; when the selection misses the Setting column, the copy still
                    // happens but nothing is cleared.
                    if ((e.Shift && ((int)Keys.Insert == e.KeyValue)) || (e.Control && ((int)Keys.X == e.KeyValue)))
                    {
                        CopyToClipboard();

                        CellRange range = FlexGrid.Selection;

                        if (ColType.Setting < range.LeftCol || ColType.Setting > range.RightCol)
                        {
                            return;
                        }

                        for (int row = range.TopRow; row <= range.BottomRow; row++)
                        {
                            //選択値の初期化
                            SetDeleteData(row);
                        }
                        e.Handled = true;
                    }

                    // Ctrl+Insert or Ctrl+V pastes. Pasting starts at the selection's top-left
                    // cell and moves down one grid row per clipboard line.
                    if (e.Control && (int)Keys.Insert == e.KeyValue || e.Control && ((int)Keys.V == e.KeyValue))
                    {
                        //貼り付け
                        e.Handled = true;

                        CellRange range = FlexGrid.Selection;
                        List<List<string>> treeData = StringToRangeData(System.Windows.Forms.Clipboard.GetText());

                        //取得データが空 = Paste 終了
                        if (treeData.Count == 0)
                        {
                            return;
                        }

                        int rowCount = -1;
                        int colCount = -1;
                        rowCount = treeData.Count - 1;

                        for (int row = 0; row <= rowCount; row++)
                        {
                            colCount = treeData[row].Count - 1;

                            //行数を超える場合は処理を抜ける
                            if (range.r1 + row >= FlexGrid.Rows.Count)
                            {
                                break;
                            }

                            for (int col = 0; col <= colCount; col++)
                            {
                                // Only the clipboard field that lands on the Setting column is
                                // used. For example, a selection starting at column 0 takes the
                                // second tab field, one starting at column 1 takes the first, and
                                // one starting at column 2 writes nothing.
                                if (ColType.Setting == (range.c1 + col))
                                {
                                    FlexGrid[range.r1 + row, ColType.Setting] = treeData[row][col];
                                    // Each pasted value goes to the grid cell, then the accessor,
                                    // then the color and object refresh.
                                    m_cDataAccessor.SetValue(range.r1 + row, treeData[row][col]);
                                    SetEditCellStyle(range.r1 + row, treeData[row][col]);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// ボタンクリック
        /// </summary>
        private void FlexGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            if (true == IsFixedCell(e.Row, e.Col))
            {
                return;
            }
            if (ColType.Setting != e.Col)
            {
                return;
            }

            // Only the button in the Setting column opens the dialog.
            ShowTargetRefDialog();
        }

        private void FlexGrid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            if (FlexGrid[e.Row, e.Col] != null)
            {
                // The tooltip shows the full cell text; empty (null) cells leave the tooltip
                // unchanged.
                m_ToolTip.SetToolTip(FlexGrid, FlexGrid[e.Row, e.Col].ToString());
            }
        }

        private void FlexGrid_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            m_ToolTip.RemoveAll();
        }

        /// <summary>
        /// Splits clipboard text into rows on CRLF and into fields on tabs. When CRLF is present,
        /// the piece after the last separator is dropped, so "a\tb\r\nc\r\n" gives [[a, b], [c]],
        /// the same layout CopyToClipboard writes. Text without CRLF becomes one row.
        /// </summary>
        private List<List<string>> StringToRangeData(string strValue)
        {
            List<List<string>> treeData = new List<List<string>>();
            //改行コード精査
            string[] sep = { "\r\n" };
            string[] rowData = strValue.Split(sep, System.StringSplitOptions.None);

            if (rowData.Length != 1)
            {
                //クリップボード内_行
                for (int i = 0; i < rowData.Length - 1; i++)
                {
                    List<string> listRowData = new List<string>();
                    string[] listColumnData = rowData[i].Split('\t');
                    //クリップボード内_列
                    for (int j = 0; j < listColumnData.Length; j++)
                    {
                        listRowData.Add(listColumnData[j]);
                    }
                    treeData.Add(listRowData);
                }
            }
            else
            {
                List<string> listRowData = new List<string>();
                string[] listColumnData = rowData[0].Split('\t');
                //クリップボード内_列
                for (int j = 0; j < listColumnData.Length; j++)
                {
                    listRowData.Add(listColumnData[j]);
                }

                treeData.Add(listRowData);
            }

            return treeData;
        }

        /// <summary>
        /// ウィンドウ呼び出し
        /// </summary>
        private void ShowTargetRefDialog()
        {
            // The dialog is obtained by name from DialogProvider and disposed when the using block
            // ends.
            using (ITargetRefDialog cTargetRefDialog = new DialogProvider().ProvideDialog<ITargetRefDialog>("TargetRefDialog", "ITargetRefDialog"))
            {
                System.Collections.Generic.Dictionary<long, string> dicValue = new System.Collections.Generic.Dictionary<long, string>();
                // The row is captured so the result is written back to the row that opened the
                // dialog.
                int iRowNo = FlexGrid.Row;
                long locationX = (long)ColType.Setting << 32;
                long locationY = FlexGrid.Row;
                // The key packs the column into the high 32 bits and the row into the low bits,
                // e.g. Setting (1) and row 3 give 4294967296 + 3 = 4294967299.
                long lKeyID = locationX + locationY;
                dicValue[lKeyID] = FlexGrid[FlexGrid.Row, ColType.Setting].ToString();

                ParameterDialogBridge bridgeObject = new ParameterDialogBridge();
                cTargetRefDialog.SetDialogInfo(FlexGrid.Row, ColType.Setting, dicValue, m_cDataAccessor.m_ulElementId, ref bridgeObject);
                //ChannelInfoをセットする
                cTargetRefDialog.SetChannelInfo(m_cDataAccessor.m_uiIpAddress, m_cDataAccessor.m_uiMultiDropNo, m_cDataAccessor.m_uiAxisType);

                if (DialogResult.OK == cTargetRefDialog.DoModal())
                {
                    dicValue.Clear();

                    cTargetRefDialog.GetDialogInfo(ref dicValue);
                    // Only the first returned entry is used.
                    string szValue = dicValue.ElementAt(0).Value;
                    int idx = szValue.IndexOf("@");
                    // Text from the first '@' on is cut off when '@' is not at the start, e.g.
                    // "ABC@1" becomes "ABC" while "@x" stays as is.
                    if (0 < idx)
                    {
                        szValue = szValue.Substring(0, idx);
                    }

                    FlexGrid[iRowNo, ColType.Setting] = szValue;
                    m_cDataAccessor.SetValue(iRowNo, szValue);
                    this.SetEditCellStyle(iRowNo, szValue);
                }
            }
        }

        /// <summary>
        /// 値の初期化
        /// </summary>
        private void SetDeleteData(int iRow)
        {
            // Clears the cell and the accessor value and blanks the object column directly; the
            // text color is left unchanged.
            FlexGrid[iRow, ColType.Setting] = "";
            m_cDataAccessor.SetValue(iRow, "");

            FlexGrid[iRow, ColType.Object] = "";
        }

        /// <summary>
        /// コピー処理
        /// </summary>
        private void CopyToClipboard()
        {
            StringBuilder allSb = new StringBuilder();

            CellRange range = FlexGrid.Selection;

            // Copies only the Setting column of the selected rows, each followed by CRLF, e.g.
            // values X and Y give "X\r\nY\r\n".
            for (int iRow = range.TopRow; iRow <= range.BottomRow; iRow++)
            {
                string szSetting = FlexGrid[iRow, ColType.Setting].ToString();
                allSb.Append(szSetting);
                allSb.Append("\r\n");
            }
            System.Windows.Forms.Clipboard.SetText(allSb.ToString());
        }

        /// <summary>
        /// 指定行列が左上の固定部分に属する場合true
        /// </summary>
        private bool IsFixedCell(int iRow, int iCol)
        {
            // With one fixed row and one fixed column, this is true for row 0 or column 0.
            return (iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed);
        }

        /// <summary>
        /// Resets every accessor value to its default, then repaints each Setting cell in the
        /// default color without checking IsInit, refreshes the object names and selects row 1.
        /// </summary>
        public void SetDefaultData()
        {
            //マッパ初期化
            m_cDataAccessor.SetDefaultValueAll();

            //グリッド初期化
            Dictionary<uint, SlaveObjectDataAccessor.stItemInfo> dicItem = new Dictionary<uint, SlaveObjectDataAccessor.stItemInfo>();
            m_cDataAccessor.GetItemInfo(ref dicItem);

            foreach (KeyValuePair<uint, SlaveObjectDataAccessor.stItemInfo> item in dicItem)
            {
                FlexGrid[(int)item.Key, ColType.Setting] = item.Value.szValue;
                FlexGrid.GetCellStyle((int)item.Key, ColType.Setting).ForeColor = GridDefine.FontColor_Default;

                string szValueBuf = "";
                szValueBuf = m_cDataAccessor.GetObjectName(item.Value.szValue);
                FlexGrid[(int)item.Key, ColType.Object] = szValueBuf;
            }
            FlexGrid.Select(1, ColType.Setting);
        }

        /// <summary>
        /// Repaints the existing rows from the accessor, choosing each color by IsInit. Row count
        /// and column widths are not recomputed, and the selection returns to row 1.
        /// </summary>
        public void UpdateGridData()
        {
            Dictionary<uint, SlaveObjectDataAccessor.stItemInfo> dicItem = new Dictionary<uint, SlaveObjectDataAccessor.stItemInfo>();
            m_cDataAccessor.GetItemInfo(ref dicItem);

            foreach (KeyValuePair<uint, SlaveObjectDataAccessor.stItemInfo> item in dicItem)
            {
                FlexGrid[(int)item.Key, ColType.Setting] = item.Value.szValue;
                if (item.Value.IsInit)
                {
                    FlexGrid.GetCellStyle((int)item.Key, ColType.Setting).ForeColor = GridDefine.FontColor_Default;
                }
                else
                {
                    FlexGrid.GetCellStyle((int)item.Key, ColType.Setting).ForeColor = GridDefine.FontColor_Normal;
                }

                string szValueBuf = "";
                szValueBuf = m_cDataAccessor.GetObjectName(item.Value.szValue);
                FlexGrid[(int)item.Key, ColType.Object] = szValueBuf;
            }
            FlexGrid.Select(1, ColType.Setting);
        }

        /// <summary>
        /// Takes a grid row directly, without the window row translation that BuildGrid applies.
        /// </summary>
        public void Jump(int iRow)
        {
            FlexGrid.Select(iRow, ColType.Setting);
        }
    }
}
