/*
 * Declares the calls a host uses to create, fill, show and close the auto refresh dialog, along
 * with the callback interface through which changes come back. Each callback struct pairs a
 * has-changed flag with its value, except ScannedDeviceChangeInfo, which carries only the flag.
 */
using System;

namespace Mileria.GXW3.Command.ProfiNet.Plugin
{
	/// <summary>The PROFINET auto refresh settings dialog as the PROFINET command host drives it
	/// (284's PNAutoRefreshDlgPlugin); the host hears the dialog's changes through IUpdateInfoCallBk.</summary>
	public interface IPNAutoRefreshSettings
	{
		void Release();

		bool CreateDlg(uint commandId);

		bool CreateDlg(IntPtr pParent);

		void SetInterface(IUpdateInfoCallBk p_pCallee);

		int DoModalDlg();

		bool CloseDlg();

		void SetUserDevice(string p_wsUserDevice);

		void UseAutoRefresh(bool p_boUseAR);

		void EnableBuffPerDev(bool p_boBuffPerDev);

		void SetHelpPath(string p_wsHelpFilePath);

		/// <summary>
		/// The callbacks receive the info structs by value, so writes to them inside a callback do
		/// not reach the caller.
		/// </summary>
		public interface IUpdateInfoCallBk
		{
			void ChangeValidData(ValidateInfo p_info);

			void ChangeScannedDeviceInfo(ScannedDeviceChangeInfo p_info);

			void ChangeIOMapDocInfo(IOMapDocInfo p_info);

			void ChangeBuffPerDeviceInfo(BuffPerDevInfo p_info);

			public struct ValidateInfo
			{
				public bool boValidateHasChanged;
				public bool boValidateValue;
			}

			public struct ScannedDeviceChangeInfo
			{
				public bool boScannedDeviceHasChanged;
			}

			public struct IOMapDocInfo
			{
				public bool boIOMapDocHasChanged;
				public bool boIOMapDocValue;
			}

			public struct BuffPerDevInfo
			{
				public bool boBuffPerDevHasChanged;
				public bool boBuffPerDevValue;
			}
		}
	}
}
