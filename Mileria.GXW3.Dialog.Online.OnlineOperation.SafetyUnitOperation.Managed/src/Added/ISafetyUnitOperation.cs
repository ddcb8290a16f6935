using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    /// <summary>
    /// The safety unit operation dialog as the DialogProvider hands it out: besides IDialog it opens
    /// with the caller's connection state, and refuses with a message while not connected.
    /// </summary>
    public interface ISafetyUnitOperation : IDialog
    {
        DialogResult DoModal(bool bConnection);
    }
}
