/*
 * Declares an element query that returns the profile unit records as a list of
 * ST_PROFILE_UNIT_INFO.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Framework;


namespace Mileria.GXW3.Entity.Managed.Base.Product
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IUnitConfig Class

	/// <span class="element_type">[Element]</span>

	public interface IUnitConfig : IElement
	{
		/// <summary>
		/// The bool result is marshalled as one byte, and the records arrive through the out list.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetProfileUnitInfo(out System.Collections.Generic.List<ST_PROFILE_UNIT_INFO> stProfileUnitInfoArray);
	}
}
