/*
 * Holds a card number, unit number and existence flag in a fixed 12-byte layout for native
 * interop.
 */
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PropertyStructs
{
	#region Settings

	[StructLayout(LayoutKind.Sequential, Size = 12, CharSet = CharSet.Auto)]
	public struct _STDEVICENOSET
	{
		public int	iCardNo;
		public int	iUnitNo;
		/// <summary>
		/// One byte at offset 8, padded to 12 by Size.
		/// </summary>
		[MarshalAs(UnmanagedType.I1)] public bool	IsExists;
	}

	#endregion
}
