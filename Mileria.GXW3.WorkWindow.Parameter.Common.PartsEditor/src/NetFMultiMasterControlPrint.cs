/*
 * Prepares the multi-master grid from the base control for printing and returns the grid's own
 * PrintDocument. Before returning it, columns and rows are sized, the selection is reset and the
 * footer is cleared.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetFMultiMasterControlPrint : NetFMultiMasterControl
    {
        public NetFMultiMasterControlPrint( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
        }

        /// <summary>
        /// The sub-document flag is cleared and this item's name is added to the sub-item list
        /// before the grid is sized. The document returned is the grid's existing one, not a new
        /// one.
        /// </summary>
        public override PrintDocument GetLinkEditorPrintDocument( ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl )
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            stDispPatternInfo.szSubItemNameList.Add( stDispPatternInfo.szItemName );
            InitializeFlexGridState( ref FlexGrid );
            return FlexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// Rows get a default height of 18 before they are auto-sized. The empty footer keeps
        /// footer text off the printed page.
        /// </summary>
        protected void InitializeFlexGridState( ref C1FlexGridEx flexGrid )
        {
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select( 0, 0 );
            flexGrid.PrintParameters.Footer = "";
        }
    }
}
