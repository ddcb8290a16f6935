// The tab pages' message box for a string table message, over the page's dialog.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class RWTabPage
    {
        protected void ShowMessage(GXW3StringID id)
        {
            PLCDataOperationMessage.Instance.ShowMessage(id, this);
        }
    }
}
