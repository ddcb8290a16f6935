// The unit diagnostics dialog's plug-in interface (DialogPlugin\UnitdiagnosticsPlugin.Proxy, asked for
// as "Unitdiagnostics", "IUnitdiagnostics"): no part holds it. 276's proxy and 319's control
// implement it with the dialog opens alone.
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    public interface IUnitdiagnostics : IDialog
    {
    }
}
