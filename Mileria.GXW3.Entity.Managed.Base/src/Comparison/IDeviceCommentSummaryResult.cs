using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IDeviceCommentSummaryResult Class

	/// <summary>
	/// Device comment summary compare result iterface
	/// </summary>
	public interface IDeviceCommentSummaryResult : ISummaryResult
	{
		/// <span class="brief">Number column key </span>
		/// <value>.</value>
		string NumberKey { get; }
		/// <span class="brief">Source Element ID column key </span>
		/// <value>.</value>
		string SrcElementIDKey { get; }
		/// <span class="brief">Destination Element ID column key </span>
		/// <value>.</value>
		string DestElementIDKey { get; }
		/// <span class="brief">Result Status column key </span>
		/// <value>.</value>
		string ResultStatusKey { get; }
		/// <span class="brief">Source Comment Title column key </span>
		/// <value>.</value>
		string SrcCommentTitleKey { get; }
		/// <span class="brief">Destination Comment Title column key </span>
		/// <value>.</value>
		string DestCommentTitleKey { get; }
		/// <span class="brief">message map </span>
		/// <value>.</value>
		Dictionary<string, string> ResultMessageMap { get; set; }
	}
}
