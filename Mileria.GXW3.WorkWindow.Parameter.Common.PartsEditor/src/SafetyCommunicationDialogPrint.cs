using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	public class SafetyCommunicationDialogPrint : SafetyCommunicationDialog
	{
		public SafetyCommunicationDialogPrint()
		{
		}

		public PrintDocument GetPrintDocument(ref Mileria.GXW3.WorkWindow.Parameter.Common.ST_DISP_PATTERNINFO stDispPatternInfo)
		{
			// The item name is appended to the caller's list through the ref argument.
			stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

			DeleteEmptyGridRow(ref this.FlexGrid);
			InitializeFlexGridState(ref this.FlexGrid);

			return this.FlexGrid.PrintParameters.PrintDocument;
		}


		protected void DeleteEmptyGridRow(ref Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx flexGrid)
		{
			// close edit text
			flexGrid.Select(0,0);

			int iLastRow = flexGrid.Rows.Count - 1;

			// search endpoint
			int iEndPointRow = iLastRow;
			// Rows 0 to 3 are never removed; the scan stops at row 4, so even an all-blank grid
			// keeps its first five rows. Only column 1 decides whether a row counts as blank.
			for (; iEndPointRow > 3; --iEndPointRow)
			{
				if (false == string.IsNullOrWhiteSpace(Convert.ToString(flexGrid.GetData(iEndPointRow, 1))))
				{
					break;
				}
			}

			// No row after the last non-blank one means nothing to remove; RemoveRange is not
			// called with a zero count.
			if (iLastRow == iEndPointRow)
			{
				return;
			}

			// remove after endpoint
			// add 1 to use index
			int iIndex = iEndPointRow + 1;

			// to sub end point - last
			int iRemoveCount = iLastRow - iEndPointRow;

			// Example: 10 rows (last index 9) with row 6 last filled removes 3 rows starting at
			// index 7.
			flexGrid.Rows.RemoveRange(iIndex, iRemoveCount);
		}

		protected void InitializeFlexGridState(ref Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx flexGrid)
		{
			flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.ExtendLastCol;

			// span width to fit margin
			flexGrid.AutoSizeCols();

			// span height to fit list size
			flexGrid.Rows.DefaultSize = 18;
			flexGrid.AutoSizeRows();

			// close edit text
			flexGrid.Select(0, 0);

			// keep empty memo
			flexGrid.PrintParameters.Footer = "";
		}

		protected override void ChangeComboBoxCellStyle(ref Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx flexGrid, int iRow, int iCol)
		{
			CellStyle cs = flexGrid.GetCellStyle(iRow, iCol);

			// change edit mode as cannot direct edit to disable select arrow.
			// for print purpose.
			if (StyleElementFlags.ComboList == (StyleElementFlags.ComboList & cs.DefinedElements))
			{
				// Clearing the list removes the drop-down arrow from the printed cell.
				cs.ComboList = string.Empty;
				flexGrid.SetCellStyle(iRow, iCol, cs);
			}
		}
	}
}
