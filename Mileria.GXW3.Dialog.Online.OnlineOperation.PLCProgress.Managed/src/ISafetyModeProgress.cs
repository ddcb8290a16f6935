/*
 * Declares a reduced form of the IPLCProgress contract. CreateShow takes operation text, a
 * minimum/maximum range and one extra string, with no title, image or mode arguments, and
 * ResetData only replaces the operation text. Every member is PreserveSig and reports through a
 * bool plus an out returnCode, with cancel polled through SetProgressData or CheckCancelButton.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
	/// <summary>Provides control of resource processing management.</summary>
	[Guid("0B968B51-5D89-4daa-86AF-8238393CE393")]
	public interface ISafetyModeProgress : IDialog 
	{
		[PreserveSig]
		bool CreateShow(	
			IntPtr ownerHandle,
			[In, MarshalAs(UnmanagedType.LPWStr)]string operationString,
			[In]int maximumAll,
			[In]int minimumAll,
			[Out]out int returnCode,
			[In, MarshalAs(UnmanagedType.LPWStr)]string strAddSting);
				
		[PreserveSig]
		bool ResetData(
			[In, MarshalAs(UnmanagedType.LPWStr)]string operationString,
			[Out]out int returnCode);
			
		[PreserveSig]
		bool SetProgressData(
			[In]int value, 
			[Out]out bool cancel, 
			[Out]out int returnCode);

		[PreserveSig]
		bool CheckCancelButton(
			[Out]out bool cancel, 
			[Out]out int returnCode);

		[PreserveSig]
		bool CenterWindow(
			[Out]out int returnCode);

		[PreserveSig]
		bool SetForegroundWindow(
			[Out]out int returnCode);
		
		[PreserveSig]
		bool GetProgressHandle(
			[Out]out IntPtr windowHandle,
			[Out]out int returnCode);
	}
}
