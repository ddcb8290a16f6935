/*
 * Prepares the IP filter editor grid for printing. It reports an access-mode option line and the
 * item name through the pattern info, then removes trailing rows whose IP cell holds only the
 * spaces-and-dots literal. It then sizes the grid to the page width and returns the grid's own
 * print document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;

using System.Drawing.Printing;

using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetEIPFilterControlPrint : NetEIPFilterControl
    {
        public NetEIPFilterControlPrint(Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {

        }

        /// <summary>
        /// Because trimming and resizing act on FlexGrid itself, the rows removed for printing are
        /// gone from the live grid as well.
        /// </summary>
        public override PrintDocument GetLinkEditorPrintDocument
                      (ref Mileria.GXW3.WorkWindow.Parameter.Common.ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            GetOptionStringList(ref stDispPatternInfo.szOptionList);
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

            DeleteEmptyGridRow(ref FlexGrid);
            InitializeFlexGridState(ref FlexGrid);
            return FlexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// The list is cleared first, so it always ends with exactly one entry. For example, a
        /// label "Access" and a combo box showing "Read" give "[Access Read]".
        /// </summary>
        protected void GetOptionStringList(ref List<String> szOptionList)
        {
            szOptionList.Clear();
            String szRet = "";
            szRet = "[" + lab_Access.Text + " " + comboBox_AccessMode.Text + "]";
            szOptionList.Add(szRet);
        }

        protected void InitializeFlexGridState(ref Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            // The default height is set before AutoSizeRows, so auto-sizing starts from 18 rather
            // than any earlier default.
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        }

        /// <summary>
        /// Scans upward from the last row to row 1 and stops at the first row whose IP cell text
        /// differs from the literal; row 0 is never examined. Example: with 5 rows, where rows 3
        /// and 4 match, the scan stops at 2, so nStart is 3 and 2 rows are removed. If the last row
        /// differs, nothing is removed. If rows 1 to 4 all match, the scan ends at 0 and all four
        /// are removed.
        /// </summary>
        protected void DeleteEmptyGridRow(ref Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx flexGrid)
        {
            flexGrid.Select(0, 0);
            int nActiveRowListCount = flexGrid.Rows.Count - 1;
            int nCurrentRow = (flexGrid.Rows.Count - 1);
            while (nCurrentRow >= 1)
            {
                string szData = flexGrid.GetData(nCurrentRow, (int)ParamCol.COL_IP).ToString();
                if (!"    .     .     .    ".Equals(szData))
                {
                    break;
                }
                nCurrentRow--;
            }

            if (nCurrentRow == nActiveRowListCount)
            {
                return;
            }
            int nStart = nCurrentRow + 1;
            int nRemoveCount = nActiveRowListCount - nCurrentRow;
            flexGrid.Rows.RemoveRange(nStart, nRemoveCount);
        }
    }
}
