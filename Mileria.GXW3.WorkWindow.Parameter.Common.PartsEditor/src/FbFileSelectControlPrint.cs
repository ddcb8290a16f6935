/*
 * Prepares the file-selection grid for printing and hands back the grid's own print document.
 * GetLinkEditorPrintDocument marks the pattern info so no sub print document is requested, records
 * the item name, and then runs two steps in a fixed order. First, trailing rows whose index_2 cell
 * is blank are removed. Second, the grid is fitted to page width and its columns and rows are
 * auto-sized, so sizing counts only the rows that are kept.
 */
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// FB file select control print クラス
    /// </summary>
    public class FbFileSelectControlPrint : FbFileSelectControl
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">Eventインスタンス</param>
        public FbFileSelectControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {

        }

        /// <summary>
        /// 印刷ドキュメント取得
        /// </summary>
        /// <param name="stDispPatternInfo">[I/-] 印刷情報</param>
        /// <param name="ParentControl">[I/-] 親Control</param>
        /// <returns>PrintDocument</returns>
        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            // The item name is appended to the caller's list, so each call adds one more entry.
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            this.DeleteEmptyGridRow(ref this.FlexGrid);
            this.InitializeFlexGridState(ref this.FlexGrid);
            
            return this.FlexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// FBファイル選択コントロールの不要行を削除
        /// </summary>
        /// <param name="flexGrid">対象の C1FlexGridEx</param>
        protected void DeleteEmptyGridRow(ref C1FlexGridEx flexGrid)
        {
            // Puts the selection on the top-left cell before any rows are removed.
            flexGrid.Select(0, 0);
            int iBegin = flexGrid.Rows.Count - 1;
            int iLastDataRow = flexGrid.Rows.Count - 1;
            // Scans upward from the last row and stops at row 1, so row 0 is never tested or
            // removed. If no row has data, the loop ends with iLastDataRow at 0.
            for (; iLastDataRow >= (1); --iLastDataRow)
            {
                // Convert.ToString turns a null cell into an empty string, so empty and
                // whitespace-only cells both count as blank.
                if (false == string.IsNullOrWhiteSpace(System.Convert.ToString(flexGrid.GetData(iLastDataRow, Grid.FbFileSelectGrid.ColumnIndex.index_2))))
                {
                    break;
                }
            }

            // If the bottom row has data, nothing is removed. This also covers a grid of one row
            // (both values 0) and a grid with no rows (both -1).
            if (iLastDataRow == iBegin)
            {
                return;
            }

            // Example with 6 rows, where rows 1–2 have data: iBegin is 5 and iLastDataRow is 2.
            // Rows 3 to 5 are then removed, since iStart is 3 and iCount is 3. If every data row
            // is blank, rows 1 to 5 go and row 0 stays.
            int iStart = iLastDataRow + 1;
            int iCount = iBegin - iLastDataRow;

            flexGrid.Rows.RemoveRange(iStart, iCount);
        }

        /// <summary>
        /// FBファイル選択コントロールの印刷初期化
        /// </summary>
        /// <param name="flexGrid">対象の C1FlexGridEx</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            // Column widths are computed after the page-width flag is set. Rows get a default
            // height of 18 before AutoSizeRows adjusts them to content.
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            // Leaves the printed pages with an empty footer.
            flexGrid.PrintParameters.Footer = "";
        }
    }
}
