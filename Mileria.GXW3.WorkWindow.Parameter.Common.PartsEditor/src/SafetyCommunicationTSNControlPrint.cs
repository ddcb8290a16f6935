/*
 * Print variant of the TSN safety communication control. It inherits all TSN notification and menu
 * wiring, swaps in SafetyCommunicationTSNItemControllerPrint through the factory override, and
 * gets the sub-editor print document from the item controller.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class SafetyCommunicationTSNControlPrint : SafetyCommunicationTSNControl
    {
        public SafetyCommunicationTSNControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            return;
        }

        /// <summary>
        /// ParentControl is unused. stDispPatternInfo is passed by reference straight through, so
        /// any change made to it by the item controller reaches the caller.
        /// </summary>
        public override PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo,Control ParentControl)
        {
            // Call SafetyCommunicationItemController function
            return (ItemController.GetSafetyCommunicationDialogPrintDocument(ref stDispPatternInfo));
        }

        /// <summary>
        /// The inherited forwarding methods act only if this object is also a
        /// SafetyCommunicationTSNItemController.
        /// </summary>
        protected override SafetyCommunicationItemController CreateItemContoller()
        {
            return new SafetyCommunicationTSNItemControllerPrint(m_EventTransferInstance);
        }
    }
}
