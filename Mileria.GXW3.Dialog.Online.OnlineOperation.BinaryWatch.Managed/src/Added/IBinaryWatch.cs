using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// The binary watch dialog as its plug-in proxy (BinaryWatchProxy, part 276) offers it. Its
    /// IDialog opens do nothing; it opens through its own DoModeless, over the main window it finds
    /// itself (BinaryWatchControl).
    /// </summary>
    public interface IBinaryWatch : IDialog
    {
        bool DoModeless();
    }
}
