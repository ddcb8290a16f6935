using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed {
	/// <summary>Provides control of resource processing management.</summary>
	[Guid("BD3C07CF-A564-4FD7-9F3E-F417E13C61BA")]
	public interface IPLCOverWrite : IDialog {
		/// <summary>Create a display window.</summary>
		/// <param name="ownerHandle">Owner window handle</param>
		/// <param name="MessageStr">Message Body</param>
		/// <param name="iDiffWriteModeCheckBox">Differential writing mode check box status</param>
		/// <returns>Property sheet exit code</returns>
        [PreserveSig]
        int CreateShow(
			IntPtr ownerHandle, 
			[In, MarshalAs(UnmanagedType.LPWStr)]string MessageStr,
            [In,Out] ref int iDiffWriteModeCheckBox,
            [In, MarshalAs(UnmanagedType.LPWStr)]string msgCancelConfirm);

		/// <summary>Create a display window.</summary>
		/// <param name="ownerHandle">Owner window handle</param>
		/// <param name="MessageStr">Message Body</param>
		/// <returns>Property sheet exit code</returns>
        [PreserveSig]
        int CreateShowForRead(
            IntPtr ownerHandle,
            [In, MarshalAs(UnmanagedType.LPWStr)]string MessageStr,
            [In, MarshalAs(UnmanagedType.LPWStr)]string DataName,
            [In]ushort usFileType);

		/// <summary>Get Existence or nonexistence of data on the PLC of the same name</summary>
		/// <param name="DataName">Data name</param>
		/// <param name="usFileType">File type</param>
		/// <returns>Existence or nonexistence of data on the PLC of the same name</returns>
		[PreserveSig]
        bool IsExsitFileForRead(
            [In, MarshalAs(UnmanagedType.LPWStr)]string DataName,
            [In]ushort usFileType);
	}
}
