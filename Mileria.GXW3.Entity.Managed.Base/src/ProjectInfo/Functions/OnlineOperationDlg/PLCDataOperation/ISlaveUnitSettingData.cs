using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed ISlaveUnitSettingData Class

	/// <span class="element_type">[Element]</span>
	public interface ISlaveUnitSettingData : IElement
	{
		/// <span class="brief"><para>Get the slave unit setting data</para></span>
		///<param name="SlaveUnitSettingInfo">Slave Unit Setting Data</param>
		/// <remarks>
		/// The original Member Function is void GetSlaveUnitSettingData( ST_SLAVEOBJECT_DATA_LIST*& SlaveUnitSettingInfo )
		/// </remarks>
		void GetSlaveUnitSettingData( [MarshalAs(UnmanagedType.U1)]bool bSafety,  out SlaveUnitSettingDataList slaveUnitSettingInfo);

		/// <span class="brief"><para>Set the slave unit setting data</para></span>
		///<param name="SlaveUnitSettingInfo">Slave Unit Setting Data</param>
		/// <remarks>
		/// The original Member Function is void SetSlaveUnitSettingData( ST_SLAVEOBJECT_DATA_LIST* SlaveUnitSettingInfo )
		/// </remarks>
		void SetSlaveUnitSettingData(  SlaveUnitSettingDataList SlaveUnitSettingInfo , [MarshalAs(UnmanagedType.U1)]bool bSafety);
		
		/// <span class="brief"><para>Gets the saving status flag</para></span>
		///<returns>Unsaved State Flag</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetUnsavedStateFlag();
		
		/// <span class="brief"><para>Sets the saving status flag</para></span>
		///<param name="bUnsavedStateFlag">Unsaved State Flag</param>
		void SetUnsavedStateFlag([MarshalAs(UnmanagedType.U1)]bool bUnsavedStateFlag);
	}
}
