using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ModValForcedONOFF.Managed
{
    /// <summary>
    /// The forced ON/OFF dialog as its plug-in proxy (ModValForcedONOFFProxy, part 276) offers it:
    /// opened as every provided dialog is.
    /// </summary>
    public interface IModValForcedONOFF : IDialog
    {
    }
}
