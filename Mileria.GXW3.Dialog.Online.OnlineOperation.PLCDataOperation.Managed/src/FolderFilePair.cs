/*
 * Pairs a folder tree-grid node with a file tree-grid node as one unit; both read-only references
 * are set once by the constructor, unchecked and possibly null.
 */
using AdvancedDataGridView;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public class FolderFilePair
    {
        public readonly TreeGridNode objFolderNode;
        public readonly TreeGridNode objFileNode;

        public FolderFilePair(TreeGridNode objFolderNode, TreeGridNode objFileNode)
        {
            this.objFolderNode = objFolderNode;
            this.objFileNode = objFileNode;
        }
    }
}
