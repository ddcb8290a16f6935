using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IProgramSettingData Class

	/// <span class="element_type">[Element]</span>
	public interface IProgramSettingData : IElement
	{
		/// <span class="brief"><para>Get the default value.</para></span>
		///<param name="iKind">Program diagram type</param>
		///<param name="ProgramInfo">Program Information Class List</param>
		void GetProgramData(int iKind, out ProgramItemDataList ProgramInfo);
		
		/// <span class="brief"><para>Set the default value.</para></span>
		///<param name="iKind">Program diagram type</param>
		///<param name="ProgramInfo">Program Information Class List</param>
		void SetProgramData(int iKind, ProgramItemDataList ProgramInfo);
		
		/// <span class="brief"><para>Gets the saving status flag</para></span>
		///<returns>Unsaved State Flag</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool GetUnsavedStateFlag();
		
		/// <span class="brief"><para>Sets the saving status flag</para></span>
		///<param name="bUnsavedStateFlag">Unsaved State Flag</param>
		void SetUnsavedStateFlag([MarshalAs(UnmanagedType.U1)]bool bUnsavedStateFlag);
	}
}
