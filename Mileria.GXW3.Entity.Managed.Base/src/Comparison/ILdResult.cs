using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{

	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed ILdResult Class

	/// <summary>
	/// LD diagram compare result iterface
	/// </summary>
	public interface ILdResult : IListResult
	{
		/// <span class="brief">Source project's compile status. </span>
		/// <value>True: if source project's compile is in progress or done</value>
		bool SrcCompiled {[return:MarshalAs(UnmanagedType.U1)] get;[param:MarshalAs(UnmanagedType.U1)] set;}
		/// <span class="brief">message map </span>
		/// <value>.</value>
		Dictionary<string, string> ResultMessageMap { get; set; }
	}
}
