using System.Windows.Forms;

using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
	#region Drive Combobox Struct
	/// <summary>
	/// Drive Combobox Structure.</summary>
	internal struct DriveCombo
	{
		/// <summary>
		/// Item kind.</summary>
		public TreeItemKind Kind;

		/// <summary>
		/// 1st drive.</summary>
		public string szDrive1;

		/// <summary>
		/// 2nd drive.</summary>
		public string szDrive2;

		/// <summary>
		/// 3rd drive.</summary>
		public string szDrive3;

		/// <summary>
		/// Detail Btn Suport.</summary>
		public bool DetailBtnSuport;

		/// <summary>
		/// Constructor.</summary>
		/// <param name="_Kind">The _ kind.</param>
		/// <param name="_szDrive1">The _sz drive1.</param>
		/// <param name="_szDrive2">The _sz drive2.</param>
		/// <param name="_szDrive3">The _sz drive3.</param>
		/// <param name="_DetailBtnSuport">The b detail btn suport.</param>
		public DriveCombo(TreeItemKind _Kind, string _szDrive1, string _szDrive2, string _szDrive3, bool _DetailBtnSuport)
		{
			// Every field is assigned because struct constructors require it. Drive strings may be
			// null when a kind offers fewer than three choices; nothing here checks them.
			Kind = _Kind;
			szDrive1 = _szDrive1;
			szDrive2 = _szDrive2;
			szDrive3 = _szDrive3;
			// Chooses per item kind whether the detail button applies; the drive strings do not
			// affect it.
			DetailBtnSuport = _DetailBtnSuport;
		}
	}
	#endregion //Drive Combobox Struct
}
