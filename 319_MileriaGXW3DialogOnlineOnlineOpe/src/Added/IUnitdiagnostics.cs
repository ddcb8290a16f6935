// The unit diagnostics dialog's plug-in interface (DialogPlugin\UnitdiagnosticsPlugin.Proxy): no part
// holds it. Its members are those the dialog's control and 276's proxy implement.
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    public interface IUnitdiagnostics
    {
        bool Initialize(string szUnitName, int iSlotNo, string szIO);
        DialogResult DoModal();
        bool DoModeless(IntPtr Parent);
    }
}
