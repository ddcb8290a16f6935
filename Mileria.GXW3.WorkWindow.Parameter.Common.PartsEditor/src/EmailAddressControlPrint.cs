/*
 * Prepares the email address grid for printing. When asked for a print document, it adds the item
 * name to the caller's sub item list and clears that structure's sub document flag. It then drops
 * trailing rows whose address column is blank and resets column and row sizing and the print
 * flags. Finally it hands back the grid's own print document. Blank rows must be removed before
 * the grid is auto-sized so that sizing and the printout cover only the rows that remain.
 */
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class EmailAddressControlPrint : EmailAddressControl
    {
        //--------------------------------
        // PUBLIC
        //--------------------------------
        /// <summary>		
        /// コンストラクタ
        /// </summary>
        public EmailAddressControlPrint(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
        }

        #region プリント処理

        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The pattern info is passed by ref, so the cleared flag and the added name are
            // visible to the caller after return.
            stDispPatternInfo.bGetSubPrintDocument = false;
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

            // Trimming runs before InitializeFlexGridState so that AutoSizeCols and AutoSizeRows
            // measure only the rows that will be printed.
            DeleteEmptyGridRow(ref FlexGrid);
            InitializeFlexGridState(ref FlexGrid);

            return FlexGrid.PrintParameters.PrintDocument;
        }

        #endregion
        //--------------------------------
        // PROTECTED
        //--------------------------------
        /// <summary>
        /// グリッドの空項目行を削除する
        /// </summary>
        /// <param name="flexGrid">処理対象</param>
        protected void DeleteEmptyGridRow(ref C1FlexGridEx flexGrid)
        {
            flexGrid.Select(0, 0);
            int iBefore = flexGrid.Rows.Count -1;
            int iAfter = flexGrid.Rows.Count - 1;
            // Walks upward from the last row and stops at the first row whose column 1 is not
            // blank. Row 0 is never examined, so if every row is blank iAfter ends at 0. Example:
            // with 11 rows (0 to 10) where rows 4 to 10 are blank, iAfter stops at 3.
            for (; 1 <= iAfter; --iAfter)
            {
                // GetData returns null for a cell never filled; such a cell counts as blank.
                if (!string.IsNullOrWhiteSpace(System.Convert.ToString(flexGrid.GetData(iAfter, 1))))
                {
                    break;
                }
            }

            // When the last row already has an address, there is nothing to remove.
            if (iBefore == iAfter)
            {
                return;
            }
            int iIndexAfter = iAfter + 1;
            int iCnt = iBefore - iAfter;
            // Continuing the example: iIndexAfter is 4 and iCnt is 7, so rows 4 to 10 are removed.
            flexGrid.Rows.RemoveRange(iIndexAfter, iCnt);
        }

        /// <summary>
        /// グリッドの状態を初期化する
        /// </summary>
        /// <param name="flexGrid">処理対象</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            // The default row height is set before AutoSizeRows, which then sizes each row from
            // its content.
            flexGrid.Rows.DefaultSize = 0x12;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            // The footer is cleared so the printout carries no footer text.
            flexGrid.PrintParameters.Footer = "";
        }
    }


}
