/*
 * Prepares the editor's FlexGrid for printing and returns its print document.
 * GetLinkEditorPrintDocument updates the pattern info first, then trims trailing rows whose column
 * 1 is blank, then sets print flags and sizes, and finally returns the grid's PrintDocument. The
 * ChangeComboBoxCellStyle override clears the dropdown list of a cell whose own style defines one.
 */
using System;
using System.Linq;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 印刷編集に関するコントロールです
    /// NetLinkRefreshControlクラスから継承して
    /// EventTransferクラスを継承したクラスのインスタンスを受け取って通信する機能をもちます
    /// </summary>
    public class NetLinkRefreshControlPrint : NetLinkRefreshControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">継承したEventTransferクラスのインスタンス</param>
        public NetLinkRefreshControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// 画面表示に必要なデータをGXW側にリクエストして受け取った後に
        /// 印刷設定を行ったシートを返す関数
        /// </summary>
        /// <param name="stDispPatternInfo">画面表示に必要な情報が渡される構造体</param>
        /// <param name="ParentControl">編集画面のクラスのインスタンス</param>
        /// <returns>印刷できるように設定されたシート</returns>
        public override System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(
            ref ST_DISP_PATTERNINFO stDispPatternInfo,
            System.Windows.Forms.Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            // The current item name is appended to the sub item list, so a repeated call adds it
            // again.
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

            //フレックスグリッドのデータ空行のみを消す処理(印刷時にcell空白だけを印刷しないため)
            DeleteEmptyGridRow(ref FlexGrid);

            // Formatting runs after the trim, so auto sizing only measures the rows that remain.
            InitializeFlexGridState(ref FlexGrid);

            return (FlexGrid.PrintParameters.PrintDocument);
        }

        /// <summary>
        /// データが記載されていない行を削除する
        /// </summary>
        /// <param name="flexGrid">編集画面のフレックスグリッドのクラスのインスタンス</param>
        protected void DeleteEmptyGridRow(
            ref C1FlexGridEx flexGrid)
        {
            flexGrid.Select(0, 0);

            int AllRow = flexGrid.Rows.Count - 1;
            int DataRow;
            // Scans upward from the last row to row 1, stopping at the first row whose column 1 is
            // not blank or whitespace. Row 0 is never tested or removed.
            for (DataRow = flexGrid.Rows.Count - 1; DataRow >= 1; DataRow--)
            {
                //データがある行が出現したとき出現したindexの次の行から削除
                if (!string.IsNullOrWhiteSpace(Convert.ToString(flexGrid.GetData(DataRow, 1))))
                {
                    break;
                }
            }

            //最後の行がデータが入っているとき削除しない
            if (DataRow == AllRow)
            {
                return;
            }

            int beginDelIndex = DataRow + 1;
            // Example: with 5 rows and data last in row 2, AllRow is 4, so rows 3 and 4 are
            // removed. With no data rows, DataRow ends at 0, and every row except row 0 is
            // removed.
            int delCount = AllRow - DataRow;
            flexGrid.Rows.RemoveRange(beginDelIndex, delCount);
        }

        /// <summary>
        /// タイトル以外空白の場合に記載されている行のみを印刷するために、グリッドの状態を変更する
        /// </summary>
        /// <param name="flexGrid">編集画面のフレックスグリッドのクラスのインスタンス</param>
        protected void InitializeFlexGridState(
            ref C1FlexGridEx flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.ClipToPage;
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 18;
            // Rows not resized to their content keep the default height of 18.
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = String.Empty;
        }

        /// <summary>
        /// コンボボックスの表示変更
        /// 主にFanOut上限値等の複数の値を設定できるセルに対して行う処理
        /// </summary>
        /// <param name="flexGrid">編集画面のフレックスグリッドのクラスのインスタンス</param>
        /// <param name="iRow">印刷対象の行</param>
        /// <param name="iCol">印刷対象の列</param>
        protected override void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            CellStyle FanOutLimitStyleTmp = flexGrid.GetCellStyle(iRow, iCol);
            // Only a ComboList defined in this cell's own style passes the flag test.
            if ((FanOutLimitStyleTmp.DefinedElements & StyleElementFlags.ComboList) == StyleElementFlags.ComboList)
            {
                // Clearing the list leaves the cell's value in place but drops its dropdown
                // choices.
                FanOutLimitStyleTmp.ComboList = string.Empty;
                flexGrid.SetCellStyle(iRow, iCol, FanOutLimitStyleTmp);
            }
        }
    }
}
