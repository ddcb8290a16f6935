using System.Runtime.InteropServices;

using Mileria.GXW3.Entity.Managed.Framework;


namespace Mileria.GXW3.Entity.Managed.Base.Product
{
	/////////////////////////////////////////////////////////////////////////
	//
	// Interface for the Managed ISlaveObjectData Class

	/// <summary>
	/// Interface to get the initial value of the data to be displayed in the Slave Object Setting Dialog
	/// </summary>
	public interface ISlaveObjectData : IElement
	{
		/// <summary>
		/// Gets the initial value of the data to be displayed in the slave object setting dialog
		/// </summary>
		/// <param name="usModelCode">Model code of the Slave unit</param>
		/// <param name="szLabelPath">Label path</param>
		/// <param name="szInitValue">Returns the initial value</param>
		/// <returns>Returns true if the configuration information management is found or returns false if the configuration information management is not found
		/// or execution failed due to some reasons</returns>
		[return:MarshalAs(UnmanagedType.U1)]//bool
		bool GetInitValue(ushort usModelCode, string szLabelPath, out string szInitValue);
		
		/// <summary>
		/// Gets the unit model code to which the Setting Is Not Displayed items are set in the slave object setting dialog
		/// </summary>
		/// <param name="usModelCode">Model code of the Slave unit</param>
		/// <param name="lstLabelPath">Label path starting from the section where the item information is registered</param>
		/// <returns>Returns true if Setting Is Not Displayed Item Path Length exists or execution faile due to some reasons</returns>
		[return:MarshalAs(UnmanagedType.U1)]//bool
		bool GetEnableNullItemPath(ushort usModelCode, [Out] out System.Collections.Generic.List< string > lstLabelPath);
	}
}
