using System.Windows.Forms;
using System.Drawing.Printing;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// Class dealing with the print setting of the simple setting parts editor of the  device common setting
	/// </summary>
	public class SimpleDevCommExtDevControllerPrint : SimpleDevCommExtDevController
	{
		#region public method

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="EventTransferInstance">Event transfer</param>
		public SimpleDevCommExtDevControllerPrint( EventTransfer EventTransferInstance )
			: base( EventTransferInstance )
		{
		}

		/// <summary>
		/// Return a PrintDocument object.
		/// </summary>
		/// <param name="stDispPatternInfo">display pattern information</param>
		/// <param name="ParentControl">parent control</param>
		/// <returns>print document</returns>
		public override System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument( ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl )
		{
			stDispPatternInfo.bGetSubPrintDocument = false;

			stDispPatternInfo.szSubItemNameList.Add( stDispPatternInfo.szItemName );

			string szShowItem = string.Empty;
			// The summary has the form "[label value range]", with single spaces between the three
			// parts.
			szShowItem = "[" + LatencyTime.Text + " " + LatencyTimeText + " " + LatencyTimeRange.Text + "]";
			stDispPatternInfo.szOptionList.Add( szShowItem );

			// The grid is prepared here because the returned print document is taken from this
			// same grid's print parameters.
			InitializeFlexGridState( ref FlexGrid );

			return FlexGrid.PrintParameters.PrintDocument;
		}

		#endregion public method

		#region private method

		/// <summary>
		/// Initialize the state of FlexGrid.
		/// </summary>
		/// <param name="flexGrid">C1FlexGridEx instance</param>
		protected void InitializeFlexGridState( ref C1FlexGridEx flexGrid )
		{
			// Print at actual size so the page is not scaled to fit; column widths are then set
			// from the contents.
			flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.ActualSize;
			flexGrid.AutoSizeCols();
				
			// Rows get a default height of 18 first, and AutoSizeRows then grows any rows whose
			// contents need more.
			flexGrid.Rows.DefaultSize = 18;
			flexGrid.AutoSizeRows();
				
			// Selecting the top-left cell moves the selection off the data cells before printing.
			flexGrid.Select( 0, 0 );
			flexGrid.PrintParameters.Footer = string.Empty;
		}

		/// <summary>
		/// Change an style of combo box cell to no button style.
		/// </summary>
		/// <param name="flexGrid">C1FlexGridEx instance</param>
		/// <param name="iRow">row position</param>
		/// <param name="iCol">column position</param>
		protected override void ChangeComboBoxCellStyle( ref C1FlexGridEx flexGrid, int iRow, int iCol )
		{
			//Get cell style of specific cell
			C1.Win.C1FlexGrid.CellStyle objCellStyle = flexGrid.GetCellStyle( iRow, iCol );

			// Only cells whose own style defines a combo list are changed; testing DefinedElements
			// keeps a combo list inherited from a row, column or default style from being cleared
			// here.
			if ( objCellStyle != null && ( ( int )objCellStyle.DefinedElements & ( int )C1.Win.C1FlexGrid.StyleElementFlags.ComboList ) == ( int )C1.Win.C1FlexGrid.StyleElementFlags.ComboList )
			{
				// An empty combo list makes the cell a plain text cell, so the printed grid draws
				// no drop-down button.
				objCellStyle.ComboList = string.Empty;

				//Reset cell style
				flexGrid.SetCellStyle( iRow, iCol, objCellStyle );
			}
		}

		#endregion private method
    }
}
