/*
 * Print form of the open-link item: it asks the linked parts editor for the print document of its
 * sub-editor and appends "Print" to the parts editor class name.
 */
using System.Windows;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class ParameterChannelItemInfoOpenLinkPrint : ParameterChannelItemInfoOpenLink
    {
        public ParameterChannelItemInfoOpenLinkPrint(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
        }

        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            IPartsEditorControl partsEditorControl = (IPartsEditorControl)base.LinkEditor;
            bool flag = !this.PreCheckShowLinkEditor();
            PrintDocument result;
            if (flag)
            {
                // When PreCheckShowLinkEditor fails, bGetSubPrintDocument is cleared and null is
                // returned, so the caller gets no sub-editor document.
                stDispPatternInfo.bGetSubPrintDocument = false;
                result = null;
            }
            else
            {
                // The LinkEditor is cast to IPartsEditorControl, and that control builds the
                // document and may update stDispPatternInfo through the ref parameter.
                result = partsEditorControl.GetSubEditorPrintDocument(ref stDispPatternInfo, ParentControl);
            }
            return result;
        }

        protected override void ChangeToPartsEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            // For example, a class name "XEditor" becomes "XEditorPrint".
            stPartsEditorInfo.szClassName += "Print";
        }
    }
}
