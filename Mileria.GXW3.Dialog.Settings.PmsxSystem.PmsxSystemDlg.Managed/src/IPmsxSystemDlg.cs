using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Settings.PmsxSystem.PmsxSystemDlg
{
    /// <summary>
    /// The system settings dialog as the suite opens it (DoModal through IDialog), and the texts
    /// its view asks it for.
    /// </summary>
    public interface IPmsxSystemDlg : IDialog
    {
        string GetString(GXW3StringID id);

        string GetString(int id);
    }
}
