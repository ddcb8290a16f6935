// The detail-button states the tab pages pass when they build a tree group (none, one, two
// buttons).
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class RWTabPage
    {
        protected const int TREE_STATUS_SIZE_ZERO = 0;
        protected const int TREE_STATUS_SIZE_ONE = 1;
        protected const int TREE_STATUS_SIZE_TWO = 2;
    }
}
