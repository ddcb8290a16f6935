using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed
{
    /// <summary>
    /// The safety data check dialog as its plug-in proxy hands it out (not in the first commit;
    /// SafetyDataChkCtrl implements it): shown and closed through IDialog.
    /// </summary>
    public interface ISafetyDataCheck : IDialog
    {
    }
}
