using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace EventHistory
{
    /// <summary>
    /// The event history dialog as the DialogProvider hands it out (276's EventHistoryProxy
    /// implements it); it opens through IDialog.
    /// </summary>
    public interface IEventHistory : IDialog
    {
    }
}
