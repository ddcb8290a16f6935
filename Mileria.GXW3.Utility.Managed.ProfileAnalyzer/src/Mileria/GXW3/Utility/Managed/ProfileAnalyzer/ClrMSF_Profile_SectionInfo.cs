/*
 * Wraps a raw pointer to a native profile section, set through SetNative, and reads its type; it
 * frees nothing.
 */
using System.Runtime.InteropServices;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
	public partial class ClrMSF_Profile_SectionInfo
	{
		private unsafe CMSF_Profile_SectionInfo* m_Native;


		public unsafe ClrMSF_Profile_SectionInfo()
		{
			m_Native = null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsNull()
		{
			return null == m_Native;
		}

		public unsafe uint GetItemType()
		{
			// Unlike ItemInfo, the section type sits at offset 8, not at the start.
			return (uint)(*(int*)((byte*)m_Native + 8));
		}

		public unsafe void SetNative(CMSF_Profile_SectionInfo* pNative)
		{
			m_Native = pNative;
		}

		public unsafe CMSF_Profile_SectionInfo* GetNative()
		{
			return m_Native;
		}
	}
}
