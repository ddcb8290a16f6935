/*
 * Shows unit search results in a grid and passes the chosen row back to the system monitor
 * control. Initialize must run before the form is shown: it stores the control and the list, sets
 * the captions and fills the header row. The Load handler then writes one grid row per list entry,
 * shrinks the dialog when there are fewer than ten results, and moves the current cell to the
 * first data row. Columns 4 to 8 have zero width and hold the label, base index, unit kind, slot
 * index and power number; SetSelectData parses these back into a SelectUnitData when the user
 * picks a row with the button or a double click. The file also declares CardinalNumberType, which
 * holds constants for decimal and hexadecimal bases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Standard.Managed;
using Syncfusion.Windows.Forms;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// ユニット検索結果ダイアログ クラス
    /// </summary>
    internal partial class SearchResultDlg : BaseDlg
    {
        #region プライベート変数

        /// <summary>
        /// システムモニタインスタンス
        /// </summary>
        private SystemMonitorControl                    m_systemMonitorCtl;

        /// <summary>
        /// ユニット情報リスト
        /// </summary>
        private List<SearchResultData>                  m_list;

        /// <summary>
        /// 直前に選択されていた行
        /// </summary>
        private int                                     m_iAfterCurrentRow;

        /// <summary>
        /// 直前に選択されていた行の背景色
        /// </summary>
        private Color                                   m_iAfterCurrentRowColor;

        /// <summary>
        /// 直前に選択されていた行の文字色
        /// </summary>
        private Color                                   m_iAfterCurrentStringColor;

        #endregion プライベート変数



        #region 定数定義

        /// <summary>
        /// ベース名称列
        /// </summary>
        private const int CellIndexBaseName      = 1;

        /// <summary>
        /// I/O番号列
        /// </summary>
        private const int CellIndexIONo          = 2;

        /// <summary>
        /// ユニット名称列
        /// </summary>
        private const int CellIndexName          = 3;

        /// <summary>
        /// 入力ラベル列
        /// </summary>
        private const int CellIndexLabel         = 4;

        /// <summary>
        /// ベースインデックス列
        /// </summary>
        private const int CellIndexBaseIndex     = 5;

        /// <summary>
        /// ユニット種類を表示している列
        /// </summary>
        private const int CellIndexUnitKind      = 6;

        /// <summary>
        /// スロットインデックスを表示している列
        /// </summary>
        private const int CellIndexSlotIndex     = 7;

        /// <summary>
        /// 電源番号を表示している列
        /// </summary>
        private const int CellIndexPowerNo       = 8;

        /// <summary>
        /// ダイアログの既定表示行数
        /// </summary>
        private const int iDefineRowUnitSearchResultDlg = 10;
        #endregion               
        
        #region プライベートメソッド

        #region private int ConvertUnitKindToInt(SelectUnitKind eKind)
        /// <summary>
        /// ユニット種類をintに変換（Gridで使用のため）
        /// </summary>
        /// <param name="eKind">変換前ユニット種類</param>
        /// <returns>変換後ユニット種類</returns>
        private int ConvertUnitKindToInt(SelectUnitKind eKind)
        {
            // Maps the kind to a small integer that is stored in the hidden unit kind column.
            // ConvertUnitKindToEnum is the exact inverse, so the two tables must change together:
            // for example, CPU is written as 1 and read back as CPU.
            switch (eKind)
            {
                case SelectUnitKind.POWER:
                         return 0;
                case SelectUnitKind.CPU:
                         return 1;
                case SelectUnitKind.UNIT:
                         return 2;

                //それ以外の場合はUNITを返却する。
                // ※ここには入らない
                default:
                         // Any kind outside the three cases is written as 2, the same code as
                         // UNIT, so it reads back as UNIT.
                         return 2;
            }
        }
        #endregion

        #region private SelectUnitKind ConvertUnitKindToEnum(int iKind)
        /// <summary>
        /// ユニット種類を列挙型に変換
        /// </summary>
        /// <param name="iKind">変換前ユニット種類</param>
        /// <returns>変換後ユニット種類</returns>
        private SelectUnitKind ConvertUnitKindToEnum(int iKind)
        {
            // Runs on the integer parsed from the hidden unit kind column in SetSelectData.
            switch (iKind)
            {
                case 0:
                         return SelectUnitKind.POWER;
                case 1:
                         return SelectUnitKind.CPU;
                case 2:
                         return SelectUnitKind.UNIT;

                //それ以外の場合はUNITを返却する。
                // ※ここには入らない
                default:
                    // Any code other than 0, 1 or 2 becomes UNIT.
                    return SelectUnitKind.UNIT;
            }
        }
        #endregion

        #endregion

        #region 関数定義

        #region internal SearchResultDlg()
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal SearchResultDlg()
        {
            //InitializeComponent();の呼出しを含みます
            InitializeComponent();

            // This is set through the ScrollControl type rather than through gridControl1, so it
            // is a static setting shared by every such control in the process, not only this grid.
            ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
        }
        #endregion
        #region public void Initialize(List<SearchResultData> list, SystemMonitorControl systemMonitorCtl)
        /// <summary>
        /// 各パラメータを初期化する。
        /// </summary>
        /// <param name="list">ユニット情報リスト</param>
        /// <param name="systemMonitorCtl">システムモニタ情報</param>
        /// <returns>なし</returns>
        public void Initialize(List<SearchResultData> list, SystemMonitorControl systemMonitorCtl)
        {
            #region ログ出力
            // Only these log calls check for null. Every later line here, and every event handler,
            // dereferences m_systemMonitorCtl, so a non-null control is needed in practice.
            if (systemMonitorCtl !=null)
            {
                systemMonitorCtl.WriteDebugLog(">>SearchResultDlg::Initialize()", GXW3LogCategory.GXW3LogCategoryDispatch);
                systemMonitorCtl.WriteDebugLog("<<SearchResultDlg::Initialize()", GXW3LogCategory.GXW3LogCategoryMidIn);
            }

            #endregion
            //パラメータ
            m_systemMonitorCtl = systemMonitorCtl;

            // InitializeGrid reads header strings through m_systemMonitorCtl, so the field must be
            // assigned before this call.
            InitializeGrid();

            //ダイアログタイトル
            this.Text               = m_systemMonitorCtl.GetString(GXW3StringID.SID_CAPTION_101_4);

            btnVisble.Text          = m_systemMonitorCtl.GetString(GXW3StringID.SID_BUTTON_101_1);  //表示
            btnClose.Text           = m_systemMonitorCtl.GetString(GXW3StringID.SID_COMMON040_015); //終了

			label3.Text             = m_systemMonitorCtl.GetString(GXW3StringID.SID_STATIC_TEXT_101_2);
            label2.Text             = m_systemMonitorCtl.GetString(GXW3StringID.SID_STATIC_TEXT_101_3);
            label2.Text             = m_systemMonitorCtl.GetString(GXW3StringID.SID_STATIC_TEXT_101_4);

            // The list is only stored here. Rows are built from it in SearchResultDlg_Load, so
            // Initialize must be called before the form loads or m_list is still null there.
            m_list                  = list;

            m_systemMonitorCtl.SetFont(this);
        }
        #endregion

        #region private void InitializeGrid()
        /// <summary>
        /// グリッドコントロールを初期化する。
        /// </summary>
        /// <returns>なし</returns>
        private void InitializeGrid()
        {
            //グリッド初期化

            gridControl1[0, CellIndexBaseName].CellValue        = " ";
            // Row 0 is the header row. Only the three visible columns get titles, and the base
            // name column gets a single space; the zero-width columns 4 to 8 get none.
            gridControl1[0, CellIndexIONo].CellValue            = m_systemMonitorCtl.GetString(GXW3StringID.SID_COLUMN_002_004);
            gridControl1[0, CellIndexName].CellValue            = m_systemMonitorCtl.GetString(GXW3StringID.SID_COLUMN_002_005);

        }
        #endregion

        #region private void SearchResultDlg_Load(object sender, EventArgs e)
        /// <summary>
        /// SearchResultDlg/LOADイベント
        /// </summary>
        /// <param name="sender">センダ</param>
        /// <param name="e">EventArgsクラス</param>
        private void SearchResultDlg_Load(object sender, EventArgs e)
        {
            #region ログ出力
            
            m_systemMonitorCtl.WriteDebugLog(">>SearchResultDlg.SearchResultDlg_Load()", GXW3LogCategory.GXW3LogCategoryDispatch);
            m_systemMonitorCtl.WriteDebugLog("<<SearchResultDlg.SearchResultDlg_Load()", GXW3LogCategory.GXW3LogCategoryMidIn);
            

            #endregion
            try
            {
                int iCount = m_list.Count;
                // Row 0 stays the header, so data rows run from 1 to Count. With an empty list the
                // grid has no data rows.
                gridControl1.RowCount = iCount;

                // Numbering starts at 1 because row 0 is the header; SetItem rejects any row
                // outside 1..RowCount.
                int iRowIndex = 1;
                foreach(SearchResultData srcItem in m_list)
                {
                    SetItem (iRowIndex, srcItem);
                    iRowIndex++;
                }

                // When there are fewer than ten results, each missing row takes 17 pixels off the
                // form and the grid, and both buttons move up by the same amount so they stay
                // below the grid. For example, 3 results give (10 - 3) * 17 = 119 pixels, and an
                // empty list gives 170. With ten or more results the size stays as designed and
                // the grid scrolls vertically.
                if (iDefineRowUnitSearchResultDlg > iCount)
                {
                    int iSubtractHeight = (iDefineRowUnitSearchResultDlg - iCount) * 17;

                    System.Drawing.Size frmSize = this.Size;
                    frmSize.Height -= iSubtractHeight;
                    this.Size = frmSize;

                    System.Drawing.Size gridSize = gridControl1.Size;
                    gridSize.Height -= iSubtractHeight;
                    gridControl1.Size = gridSize;

                    System.Drawing.Point locVisible = btnVisble.Location;
                    locVisible.Y -= iSubtractHeight;
                    btnVisble.Location = locVisible;

                    System.Drawing.Point locClose = btnClose.Location;
                    locClose.Y -= iSubtractHeight;
                    btnClose.Location = locClose;
                }
                // Puts the current cell on the first data row. The Show button only acts when the
                // current row index is above 0.
                gridControl1.CurrentCell.MoveTo(1, 0);
            }
            catch (System.Exception ex)
            {
                // A failure is logged and shown to the user rather than rethrown, so the dialog
                // still opens with whatever rows were filled.
                m_systemMonitorCtl.WriteExceptionLog(GXW3LogCategory.GXW3LogCategoryError, ex);
                SystemMonitorMessage.Instance.ShowMessage(ex);
            }
        }
        #endregion

        #region private void SetItem(int iAddRowNo, SearchResultData st)
        /// <summary>
        /// コントロールへ情報を設定
        /// </summary>
        /// <param name="iAddRowNo">設定情報リストの行</param>
        /// <param name="st">設定情報</param>
        /// <returns>なし</returns>
        private void SetItem(int iAddRowNo, SearchResultData st)
        {
            // Row 0 (the header) and rows beyond RowCount are ignored.
            if(0 >= iAddRowNo || iAddRowNo > gridControl1.RowCount)
            {
                return;
            }

            //2行おきに背景色を変える
            if(0 == iAddRowNo % 2)
            {
                //行末までの背景をAliceBlue
                for(int iAddColNo = 1; iAddColNo < gridControl1.ColCount; iAddColNo++)
                {
                    // Even rows (2, 4, 6, ...) get an AliceBlue background as banding.
                    // CurrentCellMoved saves this color from column 1 before highlighting a row
                    // and puts it back when the row loses selection.
                    gridControl1[iAddRowNo, iAddColNo].BackColor = System.Drawing.Color.AliceBlue;
                }
            }

            //UNIT名
            gridControl1[iAddRowNo, CellIndexBaseName].CellValue    = st.szBaseName;
            // The I/O number is shown only for UNIT rows, as at least four uppercase hex digits;
            // for example, iIONo 32 becomes "0020". POWER and CPU rows show "-".
            if (SelectUnitKind.UNIT == st.eKind)
            {
                //IO No
                gridControl1[iAddRowNo, CellIndexIONo].CellValue    = string.Format("{0,0:X4}", st.iIONo); 
            }
            else
            {
                //IO No
                gridControl1[iAddRowNo, CellIndexIONo].CellValue    = "-";
            }
            // This and the next alignment lines only center the visible text; they do not affect
            // the values read back in SetSelectData.
            gridControl1[iAddRowNo, CellIndexIONo].HorizontalAlignment  = GridHorizontalAlignment.Center;

            //ユニット名称
            gridControl1[iAddRowNo, CellIndexName].CellValue        = st.szName;
            gridControl1[iAddRowNo, CellIndexName].HorizontalAlignment  = GridHorizontalAlignment.Center;
    
            //入力ラベル
            gridControl1[iAddRowNo, CellIndexLabel].CellValue       = st.szLabel;
            // From here on the columns are zero-width. They carry the data that SetSelectData
            // turns into the selection. Base, slot and power are stored as strings; the kind is
            // stored as an int. SetSelectData reads them all with ToString, so either form parses.
            gridControl1[iAddRowNo, CellIndexLabel].HorizontalAlignment = GridHorizontalAlignment.Center;
    
            //ベースインデックス
            gridControl1[iAddRowNo, CellIndexBaseIndex].CellValue   = st.iBaseIndex.ToString();

            //スロットインデックス
            gridControl1[iAddRowNo, CellIndexSlotIndex].CellValue   = st.iSlotIndex.ToString();

            //ユニット種類
            gridControl1[iAddRowNo, CellIndexUnitKind].CellValue    = ConvertUnitKindToInt(st.eKind);

            //電源番号
            gridControl1[iAddRowNo, CellIndexPowerNo].CellValue     = st.iPowerNo.ToString();
        }
        #endregion

        #region private void SetSelectData(int iCurrentRow)
        /// <summary>
        /// システムモニタへ検索結果を送信
        /// </summary>
        /// <param name="iCurrentRow">現在の行</param>
        /// <returns>なし</returns>
        private void SetSelectData(int iCurrentRow)
        {
            // Uses the same bounds as SetItem: the header row 0 and rows past RowCount send
            // nothing.
            if(0 >= iCurrentRow || iCurrentRow > gridControl1.RowCount)
            {
                return;
            }

            // The selection is built from the grid cells of the chosen row, not from m_list, so it
            // depends on what SetItem wrote into the hidden columns.
            SelectUnitData selUnit  = new SelectUnitData();

            int iUnitKind = 0;

            // TryParse writes straight into the SelectUnitData fields. If the text does not parse,
            // the field becomes 0; for example, "3" gives 3.
            int.TryParse(gridControl1[iCurrentRow, CellIndexBaseIndex].CellValue.ToString(), out selUnit.SelectChainBaseNo);
            int.TryParse(gridControl1[iCurrentRow, CellIndexSlotIndex].CellValue.ToString(), out selUnit.SelectSlotNo);
            // If parsing fails, iUnitKind becomes 0, which ConvertUnitKindToEnum maps to POWER.
            int.TryParse(gridControl1[iCurrentRow, CellIndexUnitKind].CellValue.ToString(), out iUnitKind);
            selUnit.SelectUnitKind  = ConvertUnitKindToEnum(iUnitKind);
            int.TryParse(gridControl1[iCurrentRow, CellIndexPowerNo].CellValue.ToString(), out selUnit.SelectPowerNo);


            // Hands the selection to the system monitor. The dialog stays open, so further rows
            // can be picked.
            m_systemMonitorCtl.SelectSearchResult(selUnit);
        }
        #endregion

        #region private void btnVisble_Click(object sender, EventArgs e)
        /// <summary>
        /// 表示ボタン押下時の処理
        /// </summary>
        /// <param name="sender">センダ</param>
        /// <param name="e">EventArgsクラス</param>
        private void btnVisble_Click(object sender, EventArgs e)
        {
            #region ログ出力
            
            m_systemMonitorCtl.WriteDebugLog(">>SearchResultDlg.btnVisble_Click()", GXW3LogCategory.GXW3LogCategoryDispatch);
            m_systemMonitorCtl.WriteDebugLog("<<SearchResultDlg.btnVisble_Click()", GXW3LogCategory.GXW3LogCategoryMidOut);
            

            #endregion
            try
            {
                // Row indices of 0 or below mean that no data row is current (0 is the header
                // row), so the user is told that nothing is selected.
                int iCurrentRow = gridControl1.CurrentCell.RowIndex;
                if (0 < iCurrentRow)
                {
                    //SystemMonitorへ検索結果を送信
                    SetSelectData(iCurrentRow);
                    // Reactivates this dialog after handing over the selection, so it remains the
                    // active window for further choices.
                    this.Activate();
                }
                else
                {
                    SystemMonitorMessage.Instance.ShowMessage(GXW3StringID.SID_SYSTEM_MONITOR_UNIT_NO_SELECTED);
                }
            }
            catch (System.Exception ex)
            {
                m_systemMonitorCtl.WriteExceptionLog(GXW3LogCategory.GXW3LogCategoryError, ex);
                SystemMonitorMessage.Instance.ShowMessage(ex);
            }
        }
        #endregion

        #region private void btnClose_Click(object sender, EventArgs e)
        /// <summary>
        /// 終了ボタン押下時の処理
        /// </summary>
        /// <param name="sender">センダ</param>
        /// <param name="e">EventArgsクラス</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            #region ログ出力
            
            m_systemMonitorCtl.WriteDebugLog(">>SearchResultDlg.btnClose_Click()", GXW3LogCategory.GXW3LogCategoryDispatch);
            m_systemMonitorCtl.WriteDebugLog("<<SearchResultDlg.btnClose_Click()", GXW3LogCategory.GXW3LogCategoryMidOut);
            

            #endregion
            try
            {
                // Closing raises FormClosed, whose handler reports the close through
                // SearchResultDlgClose. This button is also the form's CancelButton, so Escape
                // ends up here through SearchResult_KeyDown.
                Close();
                //SystemMonitorへキャンセルを伝える
                DialogResult = DialogResult.Cancel;
            }
            catch (System.Exception ex)
            {
                m_systemMonitorCtl.WriteExceptionLog(GXW3LogCategory.GXW3LogCategoryError, ex);
                SystemMonitorMessage.Instance.ShowMessage(ex);
            }
        }
        #endregion



        #region private void gridControl1_CurrentCellMoved(object sender, GridCurrentCellMovedEventArgs e)
        /// <summary>
        /// gridControl1/CurrentCellMovedイベント
        /// </summary>
        /// <param name="sender">センダ</param>
        /// <param name="e">EventArgsクラス</param>
        private void gridControl1_CurrentCellMoved(object sender, GridCurrentCellMovedEventArgs e)
        {
            #region ログ出力
            
            m_systemMonitorCtl.WriteDebugLog(">>SearchResult.gridControl1_CurrentCellMoved()", GXW3LogCategory.GXW3LogCategoryDispatch);
            m_systemMonitorCtl.WriteDebugLog("<<SearchResult.gridControl1_CurrentCellMoved()", GXW3LogCategory.GXW3LogCategoryMidOut);
            

            #endregion
            try
            {
                // Row 0 is the header. Moving onto it still clears the previous highlight without
                // highlighting anything, and then records 0 as the last row.
                int iCurrentRow = gridControl1.CurrentCell.RowIndex;
                //0行目は表示行のタイトル行。
                if (0 > iCurrentRow)
                {
                    return;
                }

                //以前と行が変わっていない場合は処理しない。
                if(m_iAfterCurrentRow == iCurrentRow)
                {
                    // Moving between columns of the same row changes nothing, so the saved colors
                    // are not touched.
                    return;
                }

                // ReadOnly is lifted only while the row colors are rewritten, and set back to true
                // before the method ends.
                gridControl1.ReadOnly = false;
                //以前選択されている行を白の背景
                if(0 < m_iAfterCurrentRow)
                {
                    // Restores the previous row's saved colors across every column from 1 to
                    // ColCount. m_iAfterCurrentRow starts at 0, so the first move has nothing to
                    // restore.
                    for(int i = 1; i <= gridControl1.ColCount; i++)
                    {
                        gridControl1[m_iAfterCurrentRow, i].BackColor = m_iAfterCurrentRowColor;
                        gridControl1[m_iAfterCurrentRow, i].TextColor = m_iAfterCurrentStringColor;
                    }
                }

                //選択された行を青の背景
                if(0 < iCurrentRow)
                {
                    //以前選択されていた色を覚えていたくために、反転前に色を保存する。
                    m_iAfterCurrentRowColor    = gridControl1[iCurrentRow, 1].BackColor;
                    // Colors are saved from column 1 only and reapplied to the whole row later. A
                    // banded row therefore returns to AliceBlue, and any other row returns to its
                    // own color.
                    m_iAfterCurrentStringColor = gridControl1[iCurrentRow, 1].TextColor;

                    for(int i = 1; i <= gridControl1.ColCount; i++)
                    {
                        gridControl1[iCurrentRow, i].BackColor = SystemColors.Highlight;
                        gridControl1[iCurrentRow, i].TextColor = SystemColors.HighlightText;
                    }
                }

                gridControl1.ReadOnly = true;

                // Remembers this row so the next move can restore its colors and the same-row
                // check can skip repeats.
                m_iAfterCurrentRow = iCurrentRow;
            }
            catch (System.Exception ex)
            {
                m_systemMonitorCtl.WriteExceptionLog(GXW3LogCategory.GXW3LogCategoryError, ex);
                SystemMonitorMessage.Instance.ShowMessage(ex);
            }
        }
        #endregion

        #region private void gridControl1_CellDoubleClick(object sender,GridCellClickEventArgs e)
        /// <summary>
        /// gridControl1/CellDoubleClickイベント
        /// </summary>
        /// <param name="sender">センダ</param>
        /// <param name="e">EventArgsクラス</param>
        private void gridControl1_CellDoubleClick(object sender,GridCellClickEventArgs e)
        {
            #region ログ出力
            
            m_systemMonitorCtl.WriteDebugLog(">>SearchResult.gridControl1_CellDoubleClick()", GXW3LogCategory.GXW3LogCategoryDispatch);
            m_systemMonitorCtl.WriteDebugLog("<<SearchResult.gridControl1_CellDoubleClick()", GXW3LogCategory.GXW3LogCategoryMidOut);
            

            #endregion
            try
            {
                // A double click on the header row (index 0) does nothing and shows no message,
                // unlike the Show button.
                int iCurrentRow = gridControl1.CurrentCell.RowIndex;
                if (0 < iCurrentRow)
                {
                    //SystemMonitorへ検索結果を送信
                    SetSelectData(iCurrentRow);
                    this.Activate();
                }
            }
            catch (System.Exception ex)
            {
                m_systemMonitorCtl.WriteExceptionLog(GXW3LogCategory.GXW3LogCategoryError, ex);
                SystemMonitorMessage.Instance.ShowMessage(ex);
            }
        }
        #endregion

        #region private void SearchResultDlg_FormClosed(object sender,FormClosedEventArgs e)
        /// <summary>
        /// SearchResultDlg/FormClosedイベント ウィンドウが閉じられた場合
        /// </summary>
        /// <param name="sender">センダ</param>
        /// <param name="e">EventArgsクラス</param>
        private void SearchResultDlg_FormClosed(object sender,FormClosedEventArgs e)
        {
            #region ログ出力
            
            m_systemMonitorCtl.WriteDebugLog(">>SearchResult.UnitSearchDlg_FormClosed()", GXW3LogCategory.GXW3LogCategoryDispatch);
            m_systemMonitorCtl.WriteDebugLog("<<SearchResult.UnitSearchDlg_FormClosed()", GXW3LogCategory.GXW3LogCategoryMidOut);
            

            #endregion
            try
            {
                // FormClosed is raised however the dialog is closed, whether by the close button,
                // Escape or the window frame, so the system monitor is told in every case.
                m_systemMonitorCtl.SearchResultDlgClose();
            }
            catch (System.Exception ex)
            {
                m_systemMonitorCtl.WriteExceptionLog(GXW3LogCategory.GXW3LogCategoryError, ex);
                SystemMonitorMessage.Instance.ShowMessage(ex);
            }
        }
        #endregion

        #region private void SearchResult_KeyDown(object sender, KeyEventArgs e)
        /// <summary>
        /// KeyDownイベント(検索結果ダイアログ)
        /// </summary>
        /// <param name="sender">センダ</param>
        /// <param name="e">EventArgsクラス</param>
        private void SearchResult_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set on the form, so this handler sees keys before the grid. Escape
            // triggers the CancelButton, which is btnClose, when one is assigned.
            if(Keys.Escape == e.KeyCode && null != this.CancelButton)
            {
                e.Handled = true;
                this.CancelButton.PerformClick();
            }
            else if (Keys.Tab == e.KeyCode)
            {
                // Tab is handled here. Shift+Tab moves backwards (!e.Shift), nested controls are
                // included, and the selection wraps around at the ends.
                e.Handled = true;

                //次コントロール選択
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
            else if(Keys.Up     == e.KeyCode ||
                    Keys.Down   == e.KeyCode ||
                    Keys.Right  == e.KeyCode ||
                    Keys.Left   == e.KeyCode ||
                    Keys.Return == e.KeyCode )
            {
                //GRIDへ伝える
            }
            else
            {
                // Any other key is marked as handled, so it is not passed on to the KeyDown
                // handling of the focused control. Only the arrow keys and Return reach the grid.
                e.Handled = true;
            }
        }
        #endregion

        #endregion

    }

    /// <summary>
    /// 基数種別
    /// </summary>
    public class CardinalNumberType
    {
        /// <summary>
        /// 10進数
        /// </summary>
        public const int Dec = 0;

        /// <summary>
        /// 16進数
        /// </summary>
        public const int Hex = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CardinalNumberType()
        {
        }
    }
}
