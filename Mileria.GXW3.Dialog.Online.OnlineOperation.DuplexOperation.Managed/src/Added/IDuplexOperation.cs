// The duplex operation dialog as other dialogs open it through the DialogProvider (module
// "DuplexOperation"): the PLC data operation dialog's redundancy operation menu (274).
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.DuplexOperation.Managed
{
    public interface IDuplexOperation
    {
        DialogResult DoModal();
    }
}
