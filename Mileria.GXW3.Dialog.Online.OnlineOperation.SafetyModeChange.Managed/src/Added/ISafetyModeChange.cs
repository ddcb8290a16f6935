using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyModeChange.Managed
{
    /// <summary>
    /// The safety mode change dialog as its plug-in proxy hands it out (not in the first commit;
    /// SafetyModeChangeControl implements it): shown modally or modelessly and closed through IDialog.
    /// </summary>
    public interface ISafetyModeChange : IDialog
    {
    }
}
