/*
 * Extends IDeviceMemory with the state of an opened memory dump: the program and file register
 * name lists, the selected entry of each, the trigger reason, error code and device, the save time
 * and the open file path.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.MemoryDump
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IMemoryDump Class

	/// <span class="element_type">[Element]</span>
	public interface IMemoryDump : Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IDeviceMemory
	{
		/// <summary>
		/// The name-list getters fill a list the caller creates instead of returning a new one.
		/// </summary>
		void GetProgramFileNames(List<string> managedValues);
		void SetProgramFileNames(List<string> managedValues);
		void GetFileRegisterNames(List<string> managedValues);
		void SetFileRegisterNames(List<string> managedValues);
		ushort GetTriggerReason();
		void SetTriggerReason(ushort wTriggerReason);
		ushort GetTriggerErrorCode();
		void SetTriggerErrorCode(ushort wTriggerErrorCode);
		string GetTriggerDeviceName();
		void SetTriggerDeviceName(string managedValue);
		void ClearMemoryDumpFileInfo();
		string GetSaveDateTime();
		string GetSelectedProgramFileName();
		void SetSelectedProgramFileName(string managedValue);
		string GetSelectedFileRegisterName();
		void SetSelectedFileRegisterName(string managedValue);
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetDeviceRange(byte ucDeviceCode, byte ucExtCode, uint uiExtNo, ref ulong ulStart, ref uint ulCount);
		string GetOpeningMemoryDumpFile();
		void SetOpeningMemoryDumpFile(string szPath);
	}
}
