using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed
{
    /// <summary>
    /// The memory capacity dialog as the controller's result dialog uses it (243's
    /// MemoryCapacityCommonCtrl implements it: its "Implement IMemoryCapacity" region).
    /// </summary>
    public interface IMemoryCapacity
    {
        string GetString(GXW3StringID id);

        void ShowMessage(GXW3StringID id, IWin32Window owner = null);

        void ShowMessage(string messageStr);

        void ChangeFontInControl(Control topcontrol);

        DialogResult ShowMemoryCapacityResultDialog();
    }
}
