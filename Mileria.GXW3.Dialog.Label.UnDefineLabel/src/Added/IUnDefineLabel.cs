// The undefined label dialog as its plug-in proxy (UnDefineLabelProxy, part 276) offers it: opened
// as every provided dialog is. Not in the first commit.
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Label.Managed
{
    public interface IUnDefineLabel : IDialog
    {
    }
}
