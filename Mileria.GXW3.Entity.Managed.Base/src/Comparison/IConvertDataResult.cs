using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{

	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IConvertDataResult Class

	/// <summary>
	/// general data iterface for export/compare result
	/// </summary>
	public interface IConvertDataResult : IListResult
	{
		/// <span class="brief">Source project's compile status. </span>
		/// <value>True: if source project's compile is in progress or done</value>
		bool SrcCompiled {[return:MarshalAs(UnmanagedType.U1)] get;[param:MarshalAs(UnmanagedType.U1)] set;}

		/// <span class="brief">Destination project's compile status. </span>
		/// <value>True: if project's compile is in progress or done</value>
		bool DstCompiled {[return:MarshalAs(UnmanagedType.U1)] get;[param:MarshalAs(UnmanagedType.U1)] set;}
		/// <span class="brief">message map </span>
		/// <value>.</value>
		Dictionary<string, string> ResultMessageMap { get; set; }
	}
}
