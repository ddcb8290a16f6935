using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IStResult Class

	/// <summary>
	/// st diagram compare result iterface
	/// </summary>
	public interface IStResult : IListResult
	{
		/// <span class="brief">Source Number  column key </span>
		/// <value>.</value>
		string SrcNumberKey { get; }
		/// <span class="brief">Destination Number  column key </span>
		/// <value>.</value>
		string DestNumberKey { get; }
		/// <span class="brief">Source Text column key </span>
		/// <value>.</value>
		string SrcTextKey { get; }
		/// <span class="brief">Destination Text column key </span>
		/// <value>.</value>
		string DestTextKey { get; }
		/// <span class="brief">Result Status column key </span>
		/// <value>.</value>
		string ResultStatusKey { get; }
		/// <span class="brief">message map </span>
		/// <value>.</value>
		Dictionary<string, string> ResultMessageMap { get; set; }
	}
}
