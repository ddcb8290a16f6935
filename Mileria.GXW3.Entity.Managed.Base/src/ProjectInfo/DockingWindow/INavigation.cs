using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed INavigation Class

	/// <span class="brief">Interface for project navigation.</span>
	/// <span class="element_type">[Element]</span>
	public interface INavigation : IElement
	{
		/// <span class="brief">Set selected treeview element id array.</span>
		///<param name = "treeViewIdList">Element ID</param>
		void SetSelectedTreeViewElementIdList(ulong[] treeViewIdList);

		/// <span class="brief">Get selected treeview element id array.</span>
		///<returns>Element Id list</returns>
		ulong[] GetSelectedTreeViewElementIdList();

		/// <span class="brief">Get selected treeview element id. (There is no case of a holiday only one.)</span>
		///<returns>Element ID</returns>
		ulong GetSelectedTreeViewElementId();
	}
}
