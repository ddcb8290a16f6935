using Mileria.GXW3.Entity.Managed.Framework;


namespace Mileria.GXW3.Entity.Managed.Base.Product
{
	/////////////////////////////////////////////////////////////////////////
	//
	// Interface for the Managed ICreateProjectElementRecipe Class

	/// <span class="brief"><para>Interface to get information necessary to user in the create project dialog.</para></span>
	/// <span class="element_type">[Element]</span>
	public interface ICreateProjectElementRecipe : IElement
	{
		/// <summary>
		/// Get the size of Data Name defined in a profile.
		/// </summary>
		/// <param name="dataTypeID">Data Type ID</param>
		/// <param name="cpuTypeID">CPU Type ID</param>
		int GetDataNameMaxLength(uint dataTypeID, int cpuTypeID);
	}
}
