using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.Product
{
	/////////////////////////////////////////////////////////////////////////
	//
	// Interface for the Managed IPVDAccessor Class

	/// <span class="element_type">[Element]</span>
	public interface IPVDAccessor : IElement
	{
		/// <summary>
		/// Analyze the tree in profile information management.
		/// </summary>
		/// <param name="szRootTypeName">Visual area name</param>
		/// <param name="ucParamKindSet">Parameter information</param>
		/// <returns>Process result</returns>
		PVD.Result AnalyzeTree(string szRootTypeName, byte ucParamKindSet);

		/// <summary>
		/// Get the row information 
		/// </summary>
		/// <param name="szTreePath">Label Path</param>
		/// <param name="stRowInfo">Row information</param>
		/// <returns>Process result</returns>
		PVD.Result GetRowInfo(string szTreePath, out PVD.ST_ROW_INFO stRowInfo);

		/// <summary>
		/// Get the tree list
		/// </summary>
		/// <param name="lstTreeInfo">Tree list</param>
		/// <returns>Process result</returns>
		PVD.Result GetTreeList(out PVD.ST_TREE_INFO[] lstTreeInfo);

		/// <summary>
		/// Get the list of row line path
		/// </summary>
		/// <param name="dwStartRowNo">Start row number</param>
		/// <param name="dwEndRowNo">End row number</param>
		/// <param name="enPathType">Path type</param>
		/// <param name="bVisibleOnly">Only visible</param>
		/// <param name="bConvert">Convert Template root ->"My_Function"</param>
		/// <param name="lstTreePathInfo">Row line list</param>
		/// <returns>Process result</returns>
		PVD.Result GetTreePathList(uint dwStartRowNo, uint dwEndRowNo, PVD.Path_Type enPathType, [MarshalAs(UnmanagedType.U1)] bool bVisibleOnly, [MarshalAs(UnmanagedType.U1)] bool bConvert, out PVD.ST_TREE_PATH_INFO[] lstTreePathInfo);

		/// <summary>
		/// Get the row line path from row number
		/// </summary>
		/// <param name="dwRowNo">Row number</param>
		/// <param name="szTreePath">Row line</param>
		/// <returns>Process result</returns>
		PVD.Result GetTreePathFromRowNo(uint dwRowNo, out string szTreePath);

	}
}
