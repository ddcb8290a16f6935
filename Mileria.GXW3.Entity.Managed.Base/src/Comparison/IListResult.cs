using System;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IListResult Class

	public interface IListType
	{
		/// <summary>
		/// Return the size.
		/// </summary>
		/// <returns>Return the size</returns>
		int GetCount();
		/// <summary>
		/// Gets the item in the index i.
		/// </summary>
		/// <param name="i">index number index</param>
		/// <returns>Tenntive.</returns>
		System.Collections.Generic.Dictionary<string, string> At(int i);

		/// <span class="brief">find the result element id matching the specified keys.
		/// ElementIdLinkageKey is source/destinaton ElementId column key 
		/// ChildElementIdLinkageKey is source/destinaton ChildElementId column key 
		/// NodeIdLinkageKey is source/destinaton NodeId column key</span>
		/// <param name="keies">column keys and values to match</param>
		/// <returns>resultElementId</returns>
		int FindResultElementId(System.Collections.Generic.List<System.Tuple<string, ulong>> keies);
		/// <summary>
		/// Removes the row at index i, so every later row moves down by one; when deleting several
		/// rows, go from the highest index down.
		/// </summary>
		void RemoveAt(int i);
		/// <summary>
		/// Drops only the given column key from row i and leaves the row itself in the list.
		/// </summary>
		void RemoveKeyAt(int i, string key);
		/// <summary>
		/// Writes value v under key in row listNum; v travels as text like every other cell in the
		/// table.
		/// </summary>
		void SetItem(int listNum, string key, string v);
		/// <summary>
		/// Starts at index i and searches forward for the first row the predicate accepts,
		/// returning its index.
		/// </summary>
		int FindIndex(int i, Predicate<System.Collections.Generic.Dictionary<string, string> > f);
		/// <summary>
		/// Starts at index i and searches backward, so it finds the last matching row at or before
		/// that point.
		/// </summary>
		int FindLastIndex(int i, Predicate<System.Collections.Generic.Dictionary<string, string> > f);
		// table clear.
		void ItemClear();
		/// <summary>
		/// Unlike FindResultElementId, the keys here are matched against string cell values rather
		/// than ulong IDs.
		/// </summary>
		int FindFirstResult(System.Collections.Generic.List<System.Tuple<string, string>> keies);
	}
	
	/// <summary>
	/// A result whose rows are string-keyed dictionaries, where each key is one of the column codes
	/// named in HeaderList.
	/// </summary>
	public interface IListResult : IBaseResult
	{
		/// <summary>
		/// Return a <see cref = "IListType">IListType</see>.This list will be display the data to the screen directly
		/// </summary>
		IListType ResultList { get; }

		/// <span class="brief">List header for result dislpay </span>
		/// <value>return the header defines.The first of tuple element is ResultColumnEnum code string, the second of tuple element is Result header name</value>
		System.Collections.Generic.List<Tuple<string, string>> HeaderList { get; set; }

		/// <summary>The headers the user gave the two sides; empty for the project paths.</summary>
		string SrcCustomHeader { get; set; }
		string DstCustomHeader { get; set; }

		/// <summary>
		/// Replaces every row of ResultList with the given list; each dictionary should use the
		/// column keys listed in HeaderList.
		/// </summary>
		void SetResultList(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> A_0);
	}

}
