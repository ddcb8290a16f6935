/*
 * Turns the SIL2 safety communication dialog's grid into a printable document. GetPrintDocument
 * first adds the item name to the caller's sub-item list, then trims trailing rows whose second
 * column is blank, then auto-sizes columns and rows and fits the grid to the page width before
 * returning the grid's own print document. The combo-box override empties defined combo lists in
 * cell styles.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class SafetyCommunicationSIL2DialogPrint : SafetyCommunicationSIL2Dialog
    {
        public SafetyCommunicationSIL2DialogPrint()
        {
        }

        /// <summary>
        /// The caller's pattern info gains the item name as a sub-item on every call, so calling
        /// this twice adds the name twice.
        /// </summary>
        public System.Drawing.Printing.PrintDocument GetPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            DeleteEmptyGridRow(ref this.FlexGrid);
            InitializeFlexGridState(ref this.FlexGrid);

            return this.FlexGrid.PrintParameters.PrintDocument;
        }

        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        }

        protected void DeleteEmptyGridRow(ref C1FlexGridEx flexGrid)
        {
            flexGrid.Select(0, 0);

            int iRowTo = flexGrid.Rows.Count - 1;
            int iRowFrom = flexGrid.Rows.Count - 1;
            // Scans upward from the last row and stops at the last row whose column 1 holds
            // non-blank text; rows 0 to 3 are never checked or removed. For example, with 10 rows
            // and text last in row 6, iRowFrom ends at 6, so rows 7 to 9 (a count of 3) are
            // removed.
            for (; iRowFrom > 3; iRowFrom--)
            {
                if (!string.IsNullOrWhiteSpace(System.Convert.ToString(flexGrid.GetData(iRowFrom, 1))))
                {
                    break;
                }
            }
            // Nothing to trim when the last row already has text, or when the grid has 4 rows or
            // fewer.
            if (iRowFrom == iRowTo)
            {
                return;
            }

            int index1 = iRowFrom + 1;
            int iCnt = iRowTo - iRowFrom;
            flexGrid.Rows.RemoveRange(index1, iCnt);
        }

        protected override void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            CellStyle cs = flexGrid.GetCellStyle(iRow, iCol);
            // Only styles that define their own combo list are changed; the list is emptied and
            // the style is written back to that cell.
            if ((int)StyleElementFlags.ComboList == ((int)cs.DefinedElements & (int)StyleElementFlags.ComboList))
            {
                cs.ComboList = string.Empty;
                flexGrid.SetCellStyle(iRow, iCol, cs);
            }
            
        }
    }
}
