// The binary watch dialog's controller (not in the first commit): written from the call of the
// binary watch dialog (010), which asks the service bus for it by this interface.
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.BinaryWatch
{
    public interface IBinaryWatchController : IService
    {
        /// <summary>Forgets what the controller keeps of the open binary watch dialog; called as the dialog closes.</summary>
        void ClearBinaryWatchDialogInfo();
    }
}
