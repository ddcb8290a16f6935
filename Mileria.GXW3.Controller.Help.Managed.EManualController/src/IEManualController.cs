// The e-Manual help controller's interface (not in the first commit), as the dialogs call it on F1
// and their help buttons. No class of the first commit implements it (the e-Manual viewer is an
// outside program), so the service bus has none to provide and the dialogs take their
// missing-service path.
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Help.Managed.EManualController
{
    public interface IEManualController : IService
    {
        /// <summary>Opens the e-Manual at the help ID; false with strErrMsg when it cannot.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool DispHelpID(string strHelpID, out string strErrMsg);
    }
}
