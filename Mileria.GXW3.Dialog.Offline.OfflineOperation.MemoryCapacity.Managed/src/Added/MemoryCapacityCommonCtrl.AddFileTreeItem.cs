// AddFileTreeItem, which the safety CPU parameter listing calls and no file holds: the element's
// file entries go into the list under the given kind, as GetFileTreeItem lists a folder's.
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class MemoryCapacityCommonCtrl
    {
        private bool AddFileTreeItem(IElement element, TreeItemKind type, List<FileTreeItemData> list)
        {
            return GetFileTreeItem(new[] { element }, list, type);
        }
    }
}
