/*
 * Declares a modal dialog contract: DoModal takes a ST_GENERATEFB_INFO and returns the Windows
 * Forms result, and GetContents returns a ST_GENERATEFB_INFO.
 */
using Mileria.GXW3.ServiceBus.Managed.Dialog;

using ST_GENERATEFB_INFO = Mileria.GXW3.Dialog.Project.Managed.GenerateFunctionBlockDlg.Impl.ST_GENERATEFB_INFO;

namespace Mileria.GXW3.Dialog.Project.Managed.GenerateFunctionBlockDlg
{
    public interface IGenerateFunctionBlockDlg : IDialog
    {
        System.Windows.Forms.DialogResult DoModal(ST_GENERATEFB_INFO contents);

        ST_GENERATEFB_INFO GetContents();
    }
}
