using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed ISerialDetailSettingData Class

	/// <span class="element_type">[Element]</span>
	public interface ISerialDetailSettingData : IElement
	{
		/// <span class="brief"><para>Get the serial detail data.</para></span>
		///<param name="EleID">Elemnt ID</param>
		///<param name="SerialDetailInfo">Serial Detail Data Class</param>
		/// <remarks>
		/// The original Member Function is void GetSerialDetailData( const ELEMENT_ID EleID, ST_SERIALDETAIL_DATA*& SerialDetailInfo )
		/// Since Managed C++ typedef does not support operator*, using pointer for Device Memory type was decided instead.
		/// </remarks>
		void GetSerialDetailData(UInt64 elemID, out SerialDetailData SerialDetailInfo);

		/// <span class="brief"><para>Set the serial detail data.</para></span>
		///<param name="EleID">Elemnt ID</param>
		///<param name="SerialDetailInfo">Serial Detail Data Class</param>
		/// <remarks>
		/// The original Member Function is void SetSerialDetailData( const ELEMENT_ID EleID, ST_SERIALDETAIL_DATA* SerialDetailInfo )
		/// </remarks>
		void SetSerialDetailData(UInt64 elemID, SerialDetailData SerialDetailInfo);
		
		/// <span class="brief"><para>Gets the saving status flag</para></span>
		///<returns>Unsaved State Flag</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetUnsavedStateFlag();
		
		/// <span class="brief"><para>Sets the saving status flag</para></span>
		///<param name="bUnsavedStateFlag">Unsaved State Flag</param>
		void SetUnsavedStateFlag([MarshalAs(UnmanagedType.U1)]bool bUnsavedStateFlag);
		
		/// <span class="brief"><para>Deletes the detailed information corresponding to Element ID from detailed information list.</para></span>
		///<param name="EleID">Elemnt ID</param>
		///<returns>true:SUCCEED</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool DeleteSerialDetailInfo(UInt64 elemID);
	}
}
