// The duplex operation dialog as the PLC data operation dialog opens it (ProvideDialog
// <IDuplexOperation>("DuplexOperation", "IDuplexOperation")): the same dialog the Window menu
// opens, shown modally.
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.DuplexOperation.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.DuplexOperation.Proxy
{
    public class DuplexOperationProxy : IDuplexOperation, IDialogProviderProxy
    {
        public DialogResult DoModal()
        {
            using (DuplexOperationDlgProxy dialog = new DuplexOperationDlgProxy())
            {
                return dialog.ShowDialog();
            }
        }

        public void Dispose()
        {
        }
    }
}
