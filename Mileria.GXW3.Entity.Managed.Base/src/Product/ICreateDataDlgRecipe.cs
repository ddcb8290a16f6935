using System.Runtime.InteropServices;

using Mileria.GXW3.Entity.Managed.Framework;


namespace Mileria.GXW3.Entity.Managed.Base.Product
{
	/////////////////////////////////////////////////////////////////////////
	//
	// Interface for the Managed ICreateDataDlgRecipe Class

	/// <span class="brief"><para>Interface to get information necessary to user in the create data dialog.</para></span>
	/// <span class="element_type">[Element]</span>
	public interface ICreateDataDlgRecipe : IElement
	{
		/// <span class="brief"><para>Gets the data length accoring to the type specified.</para></span>
		/// <param name="dataTypeID">Data Type ID</param>
		/// <param name="resourceID">Resource ID.</param>
		int GetPropertyDataLength(uint dataTypeID, int resourceID);
		
		/// <span class="brief"><para>Gets the values of the item in worksheet list depending on the MDD (multibody support or not).</para></span>
		/// <param name="languageId">MDD Language id</param>
		/// <param name="baseNameResourceId">Base Name Resource id</param>
		/// <returns>Returns true when the MDD file is succesfully obtained</returns>
		[return:MarshalAs(UnmanagedType.U1)]//bool
		bool GetWorkSheetInfo(int languageId, ref int baseNameResourceId);
		
		
		/// <span class="brief"><para>Gets the data type to be displayed is MDD or not.</para></span>
		/// Returns true when the MDD is supported and returns false when the MDD is not supported
		[return:MarshalAs(UnmanagedType.U1)]//bool
		bool IsMultiBodySupport(int langType);
	}
}
