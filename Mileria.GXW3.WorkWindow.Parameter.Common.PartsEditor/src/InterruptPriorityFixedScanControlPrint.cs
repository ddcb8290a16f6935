/*
 * Prepares the interrupt priority fixed scan grid for printing. GetLinkEditorPrintDocument records
 * the item name in the pattern info, reformats the grid through InitializeFlexGridState, and
 * returns the grid's own print document, so the printed output reflects the grid's state at the
 * time of the call.
 */
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed ;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base ;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class InterruptPriorityFixedScanControlPrint : InterruptPriorityFixedScanControl
    {
        #region Constructors
        /// <summary>
        /// Constructor without a parent control.
        /// </summary>
        /// <param name="EventTransferInstance"></param>
        public InterruptPriorityFixedScanControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance,null)
        { 
        }

        /// <summary>
        /// A call with only an EventTransfer binds to the one-argument constructor above, because
        /// C# prefers the overload that needs no optional parameters.
        /// </summary>
        public InterruptPriorityFixedScanControlPrint(EventTransfer EventTransferInstance, InterruptPriorityParentControl parentCtrl = null)
            : base(EventTransferInstance, parentCtrl)
        {
        }
        #endregion

        #region public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        /// <summary>
        /// init editor for print
        /// </summary>
        /// <param name="stDispPatternInfo"></param>
        /// <param name="ParentControl"></param>
        /// <returns></returns>
        public override System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The flag is only cleared when this control is its own parent; otherwise it keeps
            // whatever value the caller set.
            if( object.ReferenceEquals(this, m_ParentCtrl)) stDispPatternInfo.bGetSubPrintDocument = false;
            // The name is appended on every call, so repeated calls with the same info add
            // duplicates.
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            // The grid must be reformatted before its print document is handed out, or printing
            // would use the on-screen layout.
            InitializeFlexGridState(ref FlexGrid);
            return this.FlexGrid.PrintParameters.PrintDocument;
        }
        #endregion

        #region protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        /// <summary>
        /// It initializes a grid.
        /// </summary>
        /// <param name="flexGrid"></param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            //Setting for printing flex grid
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;

            // Reset width and height of grid.
            flexGrid.AutoSizeCols();
            
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            // Puts the selection on row 1, column 2 before printing.
            flexGrid.Select(1, 2);
            // An empty footer leaves no footer text on printed pages.
            flexGrid.PrintParameters.Footer = "";

        }
        #endregion
    }
}
