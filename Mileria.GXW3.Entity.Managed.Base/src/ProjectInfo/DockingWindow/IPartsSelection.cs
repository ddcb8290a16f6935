using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IPartsSelection Class

	/// <span class="brief">Interface for parts selection.</span>
	/// <span class="element_type">[Element]</span>
	public interface IPartsSelection : IElement
	{
		//Category
		/// <span class="brief">Get or Set the part category.</span>
		///<value>Category</value>
		string Category { get; set; }
	}
}
