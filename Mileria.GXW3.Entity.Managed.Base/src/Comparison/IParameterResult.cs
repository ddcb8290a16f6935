using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{

	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IParameterResult Class

	/// <summary>
	/// common and group parameter compare result iterface
	/// </summary>
	public interface IParameterResult : IListResult
	{
		/// <span class="brief">Group name compare column key </span>
		/// <value>.</value>
		string GroupNameKey { get; }
		/// <span class="brief">Category name column key </span>
		/// <value>.</value>
		string CategoryNameKey { get; }
		/// <span class="brief">Item name column key </span>
		/// <value>.</value>
		string ItemNameKey { get; }
		/// <span class="brief">Result Status column key </span>
		/// <value>.</value>
		string ResultStatusKey { get; }
		/// <span class="brief">Source Element ID column key </span>
		/// <value>.</value>
		string SrcElementIDKey { get; }
		/// <span class="brief">Source Child Element ID column key </span>
		/// <value>.</value>
		string SrcChildElementIDKey { get; }
		/// <span class="brief">Source Node Id column key </span>
		/// <value>.</value>
		string SrcNodeIDKey { get; }
		/// <span class="brief">Source Item ID column key </span>
		/// <value>.</value>
		string SrcItemIDKey { get; }
		/// <span class="brief">Source Part Label column key </span>
		/// <value>.</value>
		string SrcPartLabelKey { get; }
		/// <span class="brief">Source Label column key </span>
		/// <value>.</value>
		string SrcLabelKey { get; }
		/// <span class="brief">Source Data Array Index column key </span>
		/// <value>.</value>
		string SrcDataArrayIndexXKey { get; }
		/// <span class="brief">Row Number column key </span>
		/// <value>.</value>
		string RowNoKey { get; }
		/// <span class="brief">Tree View Id column key </span>
		/// <value>.</value>
		string TreeViewIDKey { get; }
		/// <span class="brief">message map </span>
		/// <value>.</value>
		Dictionary<string, string> ResultMessageMap { get; set; }
		/// <span class="brief">get show DiffProfileVer ok flg</span>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetCompareDiffProfileVer();
	}
}
