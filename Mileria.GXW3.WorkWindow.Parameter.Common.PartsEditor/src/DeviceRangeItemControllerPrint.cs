/*
 * Extends DeviceRangeItemController so that its latch setting dialog is a LatchSettingDialogPrint
 * held in one field. The dialog is built on demand, either through the overridden factory or, when
 * a print document is requested first, through the inherited CreateLatchDialog.
 * DeleteLatchSettingDialog disposes it and clears the field, so the next request builds a new one.
 */
using System.Drawing.Drawing2D;

using System.Resources;
using System.Windows.Forms;




using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using Mileria.GXW3.Exception.Managed;

using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Controller.Checker.Managed;



using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;

using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;






using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;



namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class DeviceRangeItemControllerPrint : DeviceRangeItemController
    {
        LatchSettingDialogPrint m_LatchSettingDialogPrint;

        public DeviceRangeItemControllerPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        public override void DeleteLatchSettingDialog()
        {
            if (m_LatchSettingDialogPrint != null)
            {
                m_LatchSettingDialogPrint.Dispose();
                m_LatchSettingDialogPrint = null;
            }
        }

        protected override LatchSettingDialog CreateLatchSettingDialog()
        {
            // Keeps the created dialog in the field, so DeleteLatchSettingDialog and the print
            // path reuse it.
            m_LatchSettingDialogPrint = new LatchSettingDialogPrint("");

            return m_LatchSettingDialogPrint;
        }

        public override System.Drawing.Printing.PrintDocument GetLatchSettingDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            if (m_LatchSettingDialogPrint == null)
            {
                // The explicit cast throws InvalidCastException if the inherited factory returns a
                // dialog of another type; null passes through.
                m_LatchSettingDialogPrint = (LatchSettingDialogPrint)CreateLatchDialog();
                if (m_LatchSettingDialogPrint == null)
                {
                    // Without a dialog, the caller is told no sub print document exists and
                    // receives null.
                    stDispPatternInfo.bGetSubPrintDocument = false;
                    return null;
                }
            }

            return m_LatchSettingDialogPrint.GetPrintDocument(ref stDispPatternInfo);
        }
    }
}
