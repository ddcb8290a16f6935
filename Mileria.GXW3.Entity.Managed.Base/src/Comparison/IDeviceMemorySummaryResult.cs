using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IDeviceMemorySummaryResult Class

	/// <summary>
	/// Device memory summary compare result iterface
	/// </summary>
	public interface IDeviceMemorySummaryResult : ISummaryResult
	{
		/// <span class="brief">Number column key </span>
		/// <value>.</value>
		string NumberKey { get; }
		/// <span class="brief">Device Code column key </span>
		/// <value>.</value>
		string DevCodeKey { get; }
		/// <span class="brief">Device Name column key </span>
		/// <value>.</value>
		string DevNameKey { get; }
		/// <span class="brief">Source Element ID column key </span>
		/// <value>.</value>
		string SrcElementIDKey { get; }
		/// <span class="brief">Destination Element ID column key </span>
		/// <value>.</value>
		string DestElementIDKey { get; }
		/// <span class="brief">Result Status column key </span>
		/// <value>.</value>
		string ResultStatusKey { get; }
		/// <span class="brief">message map </span>
		/// <value>.</value>
		Dictionary<string, string> ResultMessageMap { get; set; }
		/// <summary>The list's column keys and header texts, as the summary page sets them.</summary>
		List<Tuple<string, string>> HeaderList { get; set; }
	}
}
