using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IDeviceCommentSettingData Class

	/// <span class="element_type">[Element]</span>
	public interface IDeviceCommentSettingData : IElement
	{
		/// <span class="brief"><para>Get, Set device comment setting data.</para></span>
		///<value>Device setting data</value>
		DeviceCommentSetting Value {get;set;}

		/// <summary>
		/// Reports whether the comment setting has changes that have not been saved;
		/// SetUnsavedStateFlag below sets it.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetUnsavedStateFlag();
		///<param name="bUnsavedStateFlag">Unsaved State Flag</param>
		void SetUnsavedStateFlag([MarshalAs(UnmanagedType.U1)]bool bUnsavedStateFlag);
	}
}
