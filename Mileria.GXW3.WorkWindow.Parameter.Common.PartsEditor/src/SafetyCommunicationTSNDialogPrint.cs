/*
 * Prepares a TSN safety communication dialog grid for printing. GetPrintDocument drops trailing
 * rows whose second column is blank and then sets the grid's print layout. It returns the grid's
 * own PrintDocument, so the caller prints the live grid. The combo-box override clears combo lists
 * from cell styles before printing.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// TSN安全通信設定ダイアログを印刷するクラス
    /// </summary>
    public class SafetyCommunicationTSNDialogPrint : SafetyCommunicationTSNDialog
    {
        /// <summary>
        /// 印刷機能用のクラス生成
        /// </summary>
        public SafetyCommunicationTSNDialogPrint()
            : base()
        {
        }

        /// <summary>
        ///  PrintDocument オブジェクトを取得する
        /// </summary>
        public System.Drawing.Printing.PrintDocument GetPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // Adds the main item name to the caller's sub-item list as a side effect of building
            // the document.
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            // Trailing rows are removed before InitializeFlexGridState, so column and row
            // auto-sizing only measures the rows that will be printed.
            DeleteEmptyGridRow(ref FlexGrid);
            InitializeFlexGridState(ref FlexGrid);
            return FlexGrid.PrintParameters.PrintDocument;
        }
 
        /// <summary>
        /// FlexGridの初期化
        /// </summary>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // for print
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            // Columns are auto-sized first, so the row auto-size that follows measures text at the
            // final column widths.
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        }
        
        /// <summary>
        /// FlexGridの空白部分の行の削除
        /// </summary>
        protected void DeleteEmptyGridRow(ref C1FlexGridEx flexGrid)
        {
            flexGrid.Select(0, 0);
            // Example: a grid with rows 0..9 where rows 6..9 are blank in column 1 stops the scan
            // at 5, and RemoveRange(6, 4) drops rows 6 to 9.
            int nRowLast = flexGrid.Rows.Count - 1;
            int nTmpGridRowLast = flexGrid.Rows.Count - 1;

            // 空白部分のRow行数を取得する
            for (; nTmpGridRowLast > 3; --nTmpGridRowLast)
            {
                // The scan never goes below row 4, so rows 0 to 3 are kept even when blank; if
                // rows 4..9 are all blank, rows 4 to 9 are removed.
                string strText = Convert.ToString(flexGrid.GetData(nTmpGridRowLast, 1));

                if (!string.IsNullOrWhiteSpace(strText))
                {
                    break;
                }
            }

            // The last row already has text, so there is nothing to remove.
            if (nTmpGridRowLast == nRowLast)
            {
                return;
            }

            // 空白部分の行をFlexGridから削除する
            flexGrid.Rows.RemoveRange(nTmpGridRowLast + 1, nRowLast - nTmpGridRowLast);
        }
                
        protected override void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            //プロジェクト情報画面のバージョンを設定すると印刷するとき空白となる。
            //ComboListを空にする。
            C1.Win.C1FlexGrid.CellStyle csCell = flexGrid.GetCellStyle(iRow, iCol);
            // Only styles whose DefinedElements include ComboList are changed; other cells keep
            // their style untouched.
            if ((C1.Win.C1FlexGrid.StyleElementFlags.ComboList & csCell.DefinedElements) == C1.Win.C1FlexGrid.StyleElementFlags.ComboList)
            {
                csCell.ComboList = String.Empty;
                // The edited style only takes effect after it is written back to the cell.
                flexGrid.SetCellStyle(iRow, iCol, csCell);
            }
        }
    }
}
