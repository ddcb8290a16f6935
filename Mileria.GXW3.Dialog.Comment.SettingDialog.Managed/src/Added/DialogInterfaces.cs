// The interfaces the comment dialogs offer to their plug-in proxies (MultiCommentLoaderDialogProxy
// in part 276) and hosts; not in the first commit. Opened as every provided dialog is.
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    public interface IMultiCommentLoaderDialog : IDialog
    {
    }

    public interface IReflectSlaveCommentDlg : IDialog
    {
    }

    public interface IMultiCommentSettingDialog : IDialog
    {
    }
}
