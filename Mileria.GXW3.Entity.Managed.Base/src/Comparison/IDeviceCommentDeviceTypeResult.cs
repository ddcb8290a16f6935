using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IDeviceCommentDeviceTypeResult Class

	/// <summary>
	/// Device Comment Device Type compare result iterface
	/// </summary>
	public interface IDeviceCommentDeviceTypeResult : ISummaryResult
	{
		/// <span class="brief">Number column key </span>
		/// <value>.</value>
		string NumberKey { get; }
		/// <span class="brief">Verify Source column key </span>
		/// <value>.</value>
		string VerifySourceKey { get; }
		/// <span class="brief">Verify Destination column key </span>
		/// <value>.</value>
		string VerifyDestinationKey { get; }
		/// <span class="brief">Source Element ID column key </span>
		/// <value>.</value>
		string SrcElementIDKey { get; }
		/// <span class="brief">Destination Element ID column key </span>
		/// <value>.</value>
		string DestElementIDKey { get; }
		/// <span class="brief">Result Status column key </span>
		/// <value>.</value>
		string ResultStatusKey { get; }
		/// <span class="brief">DevCode column key </span>
		/// <value>.</value>
		string DevCodeKey { get; }
		/// <span class="brief">DevName column key </span>
		/// <value>.</value>
		string DevNameKey { get; }
		/// <span class="brief">Comment No. for diffrent comment </span>
		/// <value>.</value>
		int CommentNo { get; set; }
		/// <span class="brief">message map </span>
		/// <value>.</value>
		Dictionary<string, string> ResultMessageMap { get; set; }
	}
}
