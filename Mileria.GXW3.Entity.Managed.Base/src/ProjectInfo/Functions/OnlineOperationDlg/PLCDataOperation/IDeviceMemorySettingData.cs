using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IDeviceMemorySettingData Class

	/// <span class="element_type">[Element]</span>
	public interface IDeviceMemorySettingData : IElement
	{
		/// <span class="brief"><para>Get the device memory data.</para></span>
		///<param name="szDevMemName">Device name</param>
		///<param name="DeviceMemoryInfo">Device memory data</param>
		/// <remarks>
		/// The original Member Function is void GetDeviceMemoryData( const WCHAR* szDevMemName, ST_DEVICEMEMORY_ITEMDATA_LIST*& DeviceMemoryInfo ).
		/// Since Managed C++ typedef does not support operator*, using pointer for Device Memory type was decided instead.
		/// </remarks>
		void GetDeviceMemoryData(String szDevMemName, out DeviceMemoryItemDataList DeviceMemoryInfo);

		/// <span class="brief"><para>Set device memory data.</para></span>
		///<param name="szDevMemName">Device name</param>
		///<param name="DeviceMemoryInfo">Devie memory data</param>
		/// <remarks>
		/// The origanl Member Function is void SetDeviceMemoryData( const WCHAR* szDevMemName,  ST_DEVICEMEMORY_ITEMDATA_LIST* DeviceMemoryInfo ).
		/// Since Managed C++ typedef does not support operator*, using pointer for Device Memory type was decided instead.
		/// </remarks>
		void SetDeviceMemoryData(String szDevMemName,  DeviceMemoryItemDataList DeviceMemoryInfo );

		/// <span class="brief"><para>Get read device memory name.</para></span>
		///<param name="DevMemName">Device memory name</param>
		void GetReadDeviceMemoryName (out String DevMemName);

		/// <span class="brief"><para>Set read device memory name.</para></span>
		///<param name="DevMemName">Devie memory name</param>
		void SetReadDeviceMemoryName (String DevMemName);

		/// <span class="brief"><para>Get destination device memory name.</para></span>
		///<param name="DevMemName">Device memory name</param>
		void GetDestDevMemName(out String DevMemName);

		/// <span class="brief"><para>Set destination device memory name.</para></span>
		///<param name="DevMemName">Device memory name</param>
		void SetDestDevMemName(String DevMemName);

		/// <span class="brief"><para>Get PC device memory name.</para></span>
		///<param name="DevMemName">Device memory name</param>
		void GetPCDevMemName(out String DevMemName);

		/// <span class="brief"><para>Set PC device memory name.</para></span>
		///<param name="DevMemName">Device memory name</param>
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
		/// Reports whether the device memory settings hold unsaved changes. Nothing here sets it
		/// automatically when data changes, so callers raise it with SetUnsavedStateFlag after
		/// SetDeviceMemoryData. This flag belongs to this settings object only, and the flags of
		/// the other setting data types are separate. The getters here all return their value
		/// through an out parameter.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetUnsavedStateFlag();
		///<param name="bUnsavedStateFlag">Unsaved State Flag</param>
		void SetUnsavedStateFlag([MarshalAs(UnmanagedType.U1)]bool bUnsavedStateFlag);
	}
}
