/*
 * Supplies the print variant of the user connection editor control. It swaps in a print-specific
 * item controller and routes requests for a sub-editor print document to the controller held in
 * m_ItemController. The window display pattern info is passed through by reference, so the
 * controller can update it.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Mileria.GXW3.ServiceBus;
    using Mileria.GXW3.Controller.Parameter.Managed;
    using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
    using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
    using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
    using Mileria.GXW3.Domain.Managed;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
    using Mileria.GXW3.Utility.Managed.Parameter;

    public class UserConnectionControlPrint : UserConnectionControl
    {
        public UserConnectionControlPrint( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
        }

        /// <summary>
        /// Overrides the factory so that this control is paired with UserConnectionControllerPrint,
        /// which builds the printable dialog.
        /// </summary>
        public override UserConnectionContorller CreateItemContoller()
        {
            return new UserConnectionControllerPrint( m_EventTransferInstance );
        }

        /// <summary>
        /// ParentControl is not used here; the document comes from m_ItemController, which may also
        /// set flags in stDispPatternInfo.
        /// </summary>
        public override PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            return m_ItemController.GetUserConnectionDialogPrintDocument(ref stDispPatternInfo);
        }
    }
}
