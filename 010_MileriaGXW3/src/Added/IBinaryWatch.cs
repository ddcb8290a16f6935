using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// The binary watch dialog as its plug-in proxy (BinaryWatchProxy, part 276) offers it: opened
    /// as every provided dialog is.
    /// </summary>
    public interface IBinaryWatch : IDialog
    {
    }
}
