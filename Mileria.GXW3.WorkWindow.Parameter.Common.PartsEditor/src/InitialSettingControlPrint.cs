/*
 * Specializes the initial-setting editor for printing. The overridden factory makes
 * InitializeControl build an InitialSettingItemContorllerPrint, and the sub editor print hook
 * returns that controller's dialog print document instead of null.
 */
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Managed;
using System.IO.Compression;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class InitialSettingControlPrint : InitialSettingControl
    {
        public InitialSettingControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }
        public override InitialSettingItemContorller CreateItemContoller()
        {
            return new InitialSettingItemContorllerPrint();
        }
        public override PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Unlike the base hook, this leaves bGetSubPrintDocument for the controller to set
            // through the ref argument.
            return ItemController.GetInitialSettingDialogPrintDocument(ref stDispPatternInfo);
        }



    }
}
