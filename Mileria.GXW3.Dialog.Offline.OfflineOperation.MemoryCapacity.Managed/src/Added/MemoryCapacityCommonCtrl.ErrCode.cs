// The result codes the slave unit detail dialog compares the controller's returns with (values chosen:
// no file gives them; 0 is success as the dialog's other return codes have it).
namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class MemoryCapacityCommonCtrl
    {
        public enum ErrCode : uint
        {
            Success = 0,
            AppError = 1,
        }
    }
}
