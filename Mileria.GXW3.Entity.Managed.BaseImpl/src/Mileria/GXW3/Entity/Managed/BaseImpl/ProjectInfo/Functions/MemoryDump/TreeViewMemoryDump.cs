/*
 * Makes the memory dump menu entry a tree view item under its own interface, adding nothing beyond
 * a constructor that chains to TreeViewItem's.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.MemoryDump;
using BTree = Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.MemoryDump
{
    /// <summary>メモリダンプメニュー要素</summary>
	public class TreeViewMemoryDump : BTree.TreeViewItem, ITreeViewMemoryDump
	{
		#region コンストラクタ
		public TreeViewMemoryDump() : base() {}
		#endregion // コンストラクタ
	}
}
