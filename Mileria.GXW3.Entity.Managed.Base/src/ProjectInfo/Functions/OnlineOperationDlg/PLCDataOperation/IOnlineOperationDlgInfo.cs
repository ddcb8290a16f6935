using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IOnlineOperationDlgInfo Class

	/// <summary>
	/// PLCrecovery Feature Parameter Settings Interface
	/// </summary>
	/// <span class="brief">Class in which various setting values when performing write, verify which needs beyond Dining is stored
	/// </span>
    public interface IOnlineOperationDlgInfo
	{
		///<summary>
		/// <para>Sets the list of objects to be set</para>
		///</summary>
		///<param name="selectDataList">[in] Select data class list</param>
		///<returns>True if succeeded, False if failed</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool SetPLCWriteDataList(List<PLCDataOpeCheckData> selectDataList);
		
		///<summary>
		/// <para>Gets the item details to be set</para>
		///</summary>
		///<param name="selectDataList">[out] Selected data class list</param>
		///<returns>Returns true, if the information management file is found. If not found or failed to load due to some reasons, the information management file is newly created, the information management file set and returns false</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetPLCWriteDataList(out List<PLCDataOpeCheckData> selectDataList);

		///<summary>
		/// <para>Sets the missing data confirmation dialog deployment status</para>
		///</summary>
		///<param name="CollapseList">[in] Configuration Status</param>
		///<returns>Returns true, if the information management file is found. If not found or failed to load due to some reasons, the information management file is newly created, the information management file set and returns false</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool SetPLCWriteCollapseList( [Out] List<Int32> CollapseList);
		
		///<summary>
		/// <para>Gets the setting of the Missing Data Confirmation Dialog</para>
		///</summary>
		///<param name="CollapseList">[out] Configue status</param>
		///<returns>Returns true, if the information management file is found. If not found or failed to load due to some reasons, the information management file is newly created, the information management file set and returns false</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetPLCWriteCollapseList(out List<Int32> CollapseList);

		///<summary>
		/// <para>Sets the list of objects to be set</para>
		///</summary>
		///<param name="selectDataList">[in] Select data class list</param>
		///<returns>Returns true, if the information management file is found. If not found or failed to load due to some reasons, the information management file is newly created, the information management file set and returns false</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool SetPLCVerifyDataList(List<PLCDataOpeCheckData> selectDataList);

		///<summary>
		/// <para>Gets the item details to be set</para>
		///</summary>
		///<param name="selectDataList">[out] Select data class list</param>
		///<returns>Returns true, if the information management file is found. If not found or failed to load due to some reasons, the information management file is newly created, the information management file set and returns false</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetPLCVerifyDataList(out List<PLCDataOpeCheckData> selectDataList);

		///<summary>
		/// <para>Sets the convert-all flag for PLC write</para>
		///</summary>
		///<param name="bPLCWriteConvertAllFlag">[in] Convert-all flag</param>
		void SetPLCWriteConvertAllFlag([MarshalAs(UnmanagedType.U1)]bool bPLCWriteConvertAllFlag);

		///<summary>
		/// <para>Gets the convert-all flag for PLC write</para>
		///</summary>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetPLCWriteConvertAllFlag();

		///<summary>
		/// <para>Sets the convert-all hold flag for PLC write</para>
		///</summary>
		///<param name="bPLCWriteConvertAllHoldFlag">[in] Convert-all hold flag</param>
		void SetPLCWriteConvertAllHoldFlag([MarshalAs(UnmanagedType.U1)]bool bPLCWriteConvertAllHoldFlag);

		///<summary>
		/// <para>Gets the convert-all hold flag for PLC write</para>
		///</summary>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetPLCWriteConvertAllHoldFlag();

		///<summary>
		/// <para>Gets the saving status flag</para>
		///</summary>
		///<returns>Unsaved State Flag</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetUnsavedStateFlag();

		///<summary>
		/// <para>Sets the saving status flag</para>
		///</summary>
		///<param name="bUnsavedStateFlag">[in] Unsaved State Flag</param>
		void SetUnsavedStateFlag([MarshalAs(UnmanagedType.U1)]bool bUnsavedStateFlag);

		///<summary>
		/// <para>Sets the conversion to device mode of boot method FB data (Write other than Verify and Backup)</para>
		///</summary>
		///<param name="bAllConvertLabelFlag">[in] Batch Conversion Check Box</param>
		void SetAllConvertLabelFlag([MarshalAs(UnmanagedType.U1)]bool bAllConvertLabelFlag);
		
		///<summary>
		/// <para>Gets the conversion to device mode of boot method FB data (Write other than Verify and Backup)</para>
		///</summary>
		///<returns>Batch Conversion Check Box</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetAllConvertLabelFlag();

		///<summary>
		/// <para>Sets write mode of symbol information</para>
		///</summary>
		///<param name="dwSymbolicInfoWriteMode">[in] Write mode</param>
		void SetSymbolicInfoWriteMode(int dwSymbolicInfoWriteMode);
		
		///<summary>
		/// <para>Gets write mode of symbol information</para>
		///</summary>
		///<returns>Returns write mode</returns>
		int GetSymbolicInfoWriteMode();

		///<summary>
		/// <para>Sets whether to save</para>
		///</summary>
		///<param name="bDirtyFlag">[in] Save/No Save</param>
		void SetDirtyFlag([MarshalAs(UnmanagedType.U1)]bool bDirtyFlag);
		
		///<summary>
		/// <para>Gets whether to save</para>
		///</summary>
		///<returns>Returns whether to save</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetDirtyFlag();

		/// <summary>
		/// Stores the connection URL used by the online read, write and verify dialogs.
		/// GetConnectionURL returns it through an out parameter rather than as a return value, the
		/// same pattern the device memory name getters follow. The value is kept with the other
		/// settings of this dialog information, so whatever is set here is what later calls to the
		/// getter return. A change to the URL does not touch the unsaved state or dirty flags
		/// declared above, so callers that want the change saved must set those flags themselves,
		/// as they do for other setting changes. The write data list and the verify data list are
		/// also stored separately from each other.
		/// </summary>
		void SetConnectionURL( String connUrl );
		void GetConnectionURL( out String connUrl );

		/// <summary>
		/// Records whether the reserved area for function blocks was exceeded, and
		/// GetFbReservedAreaExceed below returns the stored value. Like the other flags it crosses
		/// the interop boundary as a single byte through the U1 marshalling. The value stays stored
		/// until it is set again, so set it on each operation rather than relying on a value left
		/// from an earlier one.
		/// </summary>
		void SetFbReservedAreaExceed([MarshalAs(UnmanagedType.U1)]bool bFbReservedAreaExceed);
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetFbReservedAreaExceed();
	}
}
