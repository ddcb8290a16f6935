// The system monitor dialog for FXV series projects (SystemMonitorControl opens it when the
// support information is WITH_FXV): no part holds it. Written from its callers, it is the system
// monitor dialog itself with the FXV image models the part holds.
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    public class SystemMonitorDlgFXV : SystemMonitorDlg
    {
    }
}
