/*
 * Prepares an EtherNet/IP relation grid for printing by trimming trailing blank rows, resizing
 * rows and columns, and returning the grid's own print document. The trimming and sizing act on
 * the live grid, so the rows are removed from the grid itself.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetEIPRelationControlPrint :
        NetEIPRelationControl
    {
        public NetEIPRelationControlPrint( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
        }
        /// <summary>
        /// Marks that no sub print document is wanted and records this item's name in the sub-item
        /// list before handing back the grid's print document.
        /// </summary>
        public override PrintDocument GetLinkEditorPrintDocument( ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl )
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            stDispPatternInfo.szSubItemNameList.Add( stDispPatternInfo.szItemName );
            DeleteEmptyGridRow( ref FlexGrid );
            InitializeFlexGridState( ref FlexGrid );
            return FlexGrid.PrintParameters.PrintDocument;
        }
        /// <summary>
        /// Rows 0 and 1 are always kept; only blank rows at the end are dropped. Example: with 10
        /// rows where rows 7 to 9 have an empty column 1, the scan stops at 6 and removes 3 rows
        /// starting at 7.
        /// </summary>
        protected void DeleteEmptyGridRow( ref C1FlexGridEx flexGrid )
        {
            flexGrid.Select( 0, 0 );
            int nEndRow = flexGrid.Rows.Count - 1;
            int nLastRow = flexGrid.Rows.Count - 1;
            // A row counts as blank when column 1 is null, empty or whitespace; if every row from
            // 2 on is blank, the loop ends at 1 and all of them are removed.
            for ( ; nLastRow >= 2; nLastRow-- )
            {
                if ( !string.IsNullOrWhiteSpace( flexGrid.GetData( nLastRow, 1 )?.ToString() ) )
                {
                    break;
                }
            }
            if ( nLastRow == nEndRow )
            {
                return;
            }
            int nStart = nLastRow + 1;
            int nCount = nEndRow - nLastRow;
            flexGrid.Rows.RemoveRange( nStart, nCount );
        }
        protected void InitializeFlexGridState( ref C1FlexGridEx flexGrid )
        {
            // Stretches the last column on the page and clears the footer, after the columns and
            // rows have been auto-sized to their contents.
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.ExtendLastCol;
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select( 0, 0 );
            flexGrid.PrintParameters.Footer = "";
        }
    }
}
