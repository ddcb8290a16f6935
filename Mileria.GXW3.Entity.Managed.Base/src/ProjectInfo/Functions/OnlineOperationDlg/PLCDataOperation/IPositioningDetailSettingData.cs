using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IPositioningDetailSettingData Class

	/// <span class="element_type">[Element]</span>
	public interface IPositioningDetailSettingData : IElement
	{
		/// <span class="brief"><para>Get the device memory data.</para></span>
		///<param name="EleID">Positioning Module Element ID</param>
		///<param name="PositioningDetailInfo">List of positioning detail data classes</param>
		/// <remarks>
		/// The original Member Function is void GetPositioningDetailData( const ELEMENT_ID EleID, ST_POSITIONINGDETAIL_DEVMEMDATA_LIST*& PositioningDetailInfo )
		/// Since Managed C++ typedef does not support operator*, using pointer for Device Memory type was decided instead.
		/// </remarks>
		void GetPositioningDetailData(UInt64 elemID, out PositioningDetailDataList PositioningDetailInfo);

		/// <span class="brief"><para>Set device memory data.</para></span>
		///<param name="EleID">Positioning Module Element ID</param>
		///<param name="PositioningDetailInfo">Devie memory data</param>
		/// <remarks>
		/// The original Member Function is void SetDeviceMemoryData( const WCHAR* szDevMemName,  ST_DEVICEMEMORY_ITEMDATA_LIST* DeviceMemoryInfo )
		/// Since Managed C++ typedef does not support operator*, using pointer for Device Memory type was decided instead.
		/// </remarks>
		void SetPositioningDetailData(UInt64 elemID, PositioningDetailDataList PositioningDetailInfo);
		
		/// <span class="brief"><para>Gets the saving status flag</para></span>
		///<returns>Unsaved State Flag</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetUnsavedStateFlag();
		
		/// <span class="brief"><para>Sets the saving status flag</para></span>
		///<param name="bUnsavedStateFlag">Unsaved State Flag</param>
		void SetUnsavedStateFlag([MarshalAs(UnmanagedType.U1)]bool bUnsavedStateFlag);
		
		/// <span class="brief"><para>Deletes the detailed information corresponding to Element ID from detailed information list.</para></span>
		///<param name="nEleID">Element ID</param>
		///<returns>true:SUCCEEDED</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool DeletePositioningDetailInfo(UInt64 elemID);
	}
}
