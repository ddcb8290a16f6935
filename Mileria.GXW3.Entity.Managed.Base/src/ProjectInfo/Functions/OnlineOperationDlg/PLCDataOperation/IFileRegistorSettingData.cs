using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IFileRegistorSettingData Class

	/// <span class="element_type">[Element]</span>
	public interface IFileRegistorSettingData : IElement
	{
		/// <span class="brief"><para>Get the file registor data.</para></span>
		///<param name="szDataName">Dataname</param>
		///<param name="iMode">Mode</param>
		///<param name="FileRegistorInfo">Class Item FileRegistorItemData</param>
		/// <remarks>
		/// The original Member Function is void GetFileRegistorData( const WCHAR* szDataName , const int  iMode, ST_FILEREGISTOR_ITEMDATA*& FileRegistorInfo )
		/// Since Managed C++ typedef does not support operator*, using pointer for Device Memory type was decided instead.
		/// </remarks>
		void GetFileRegistorData(String szDataName , int iMode, out FileRegistorItemData FileRegistorInfo );

		/// <span class="brief"><para>Set the file registor data.</para></span>
		///<param name="szDataName">Dataname</param>
		///<param name="iMode">Mode</param>
		///<param name="FileRegistorInfo">Class Item FileRegistorItemData</param>
		/// <remarks>
		/// The original Member Function is void SetFileRegistorData(const WCHAR* szDataName , const int  iMode, ST_FILEREGISTOR_ITEMDATA* FileRegistorInfo)
		/// Since Managed C++ typedef does not support operator*, using pointer for Device Memory type was decided instead.
		/// </remarks>
		void SetFileRegistorData(String szDataName ,int iMode, FileRegistorItemData FileRegistorInfo);

		/// <span class="brief"><para>Get destination file register name.</para></span>
		///<param name="DevMemName">Dataname</param>
		void GetDestDevMemName(out String DevMemName);

		/// <span class="brief"><para>Set destination file register name.</para></span>
		///<param name="DevMemName">Dataname</param>
		void SetDestDevMemName(String DevMemName);

		/// <span class="brief"><para>Get pc file register name.</para></span>
		///<param name="DevMemName">Dataname</param>
		void GetPCDevMemName(out String DevMemName);

		/// <span class="brief"><para>Set pc file register name.</para></span>
		///<param name="DevMemName">Dataname</param>
		void SetPCDevMemName(String DevMemName);

		/// <span class="brief"><para>Get write mode.</para></span>
		///<param name="ModeStr">Write mode</param>
		void GetWriteModeString(out string ModeStr);

		/// <span class="brief"><para>Get read mode.</para></span>
		///<param name="ModeStr">Read mode</param>
		void GetReadModeString(out string ModeStr);

		/// <span class="brief"><para>Clear RangeRWInfo vector.</para></span>
		void ClearRangeRWSettingData();

		/// <summary>
		/// Reports whether the file register settings hold unsaved changes, kept apart from the
		/// device memory flag. Set it through SetUnsavedStateFlag after calling
		/// SetFileRegistorData. Both get and set take an iMode along with the data name, so data
		/// stored under one mode is not found when it is read back under another. GetReadModeString
		/// and GetWriteModeString both return their string through an out parameter.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetUnsavedStateFlag();
		///<param name="bUnsavedStateFlag">Unsaved State Flag</param>
		void SetUnsavedStateFlag([MarshalAs(UnmanagedType.U1)]bool bUnsavedStateFlag);
	}
}
