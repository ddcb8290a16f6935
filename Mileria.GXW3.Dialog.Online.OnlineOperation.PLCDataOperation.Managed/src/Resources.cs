/*
 * Defines two plain value types with no behaviour beyond constructors. FileTreeItemData holds one
 * file tree item's check state, kind, IDs, drive, text, size, time and flags. DriveCombo pairs a
 * TreeItemKind with three drive strings and a detail-button flag.
 */
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	/// <summary>
	/// Being a struct, assigning or passing a FileTreeItemData copies all its fields, so changing a
	/// copy leaves the original unchanged.
	/// </summary>
	public struct FileTreeItemData
	{
		/// <summary>
		/// Copies each argument into its matching field, and bLocalDeviceMemory is false unless
		/// given.
		/// </summary>
		public FileTreeItemData(bool bCheked, TreeItemKind eKind, string szFileName, ulong ulElementID, ulong ulDetailDataID, ulong ulDriveNo, string szSentence, ulong ulsize, DateTime Dttime, bool bCompiledFlag, bool bLocalDeviceMemory = false)
		{
			this.Cheked = bCheked;
			this.Kind = eKind;
			this.FileName = szFileName;
			this.ElementID = ulElementID;
			this.DetailDataID = ulDetailDataID;
			this.DriveNo = ulDriveNo;
			this.Sentence = szSentence;
			this.size = ulsize;
			this.time = Dttime;
			this.CompiledFlag = bCompiledFlag;
			this.LocalDeviceMemory = bLocalDeviceMemory;
			// No parameter feeds programMemorySize, so it starts at zero and must be set
			// separately after construction.
			this.programMemorySize = 0L;
		}

		public bool Cheked;

		public TreeItemKind Kind;

		public string FileName;

		public ulong ElementID;

		public ulong DetailDataID;

		public ulong DriveNo;

		public string Sentence;

		public ulong size;

		public long programMemorySize;

		public DateTime time;

		public bool CompiledFlag;

		public bool LocalDeviceMemory;
	}

	internal struct DriveCombo
	{
		/// <summary>
		/// Copies each argument into the field of the same role, with no checks on the drive
		/// strings.
		/// </summary>
		public DriveCombo(TreeItemKind _Kind, string _szDrive1, string _szDrive2, string _szDrive3, bool _DetailBtnSuport)
		{
			this.Kind = _Kind;
			this.szDrive1 = _szDrive1;
			this.szDrive2 = _szDrive2;
			this.szDrive3 = _szDrive3;
			this.DetailBtnSuport = _DetailBtnSuport;
		}

		public TreeItemKind Kind;

		public string szDrive1;

		public string szDrive2;

		public string szDrive3;

		public bool DetailBtnSuport;
	}
}
