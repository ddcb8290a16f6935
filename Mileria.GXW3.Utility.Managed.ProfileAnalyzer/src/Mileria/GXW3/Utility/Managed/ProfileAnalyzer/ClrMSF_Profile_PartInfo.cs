/*
 * Wraps a pointer to a native profile part that starts null and is attached with SetNative. The
 * getters read its fields straight through that pointer, so every method except IsNull, SetNative
 * and GetNative needs a non-null pointer first.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Native.Common;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;
namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
	public partial class ClrMSF_Profile_PartInfo
	{
		private unsafe CMSF_Profile_PartInfo* m_Native;
		public unsafe ClrMSF_Profile_PartInfo()
		{
			m_Native = null;
		}
		public unsafe uint GetPartType()
		{
			int retval = ((int)((uint)m_Native->m_ItemType));
			return ((uint)(retval));
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsNull()
		{
			bool retval = (((IntPtr)IntPtr.Zero) == (IntPtr)(m_Native));
			return (retval);
		}
		public unsafe uint GetItemType()
		{
			int retval = ((int)((uint)m_Native->m_ItemType));
			return ((uint)(retval));
		}
		public unsafe ClrMSF_Profile_SectionInfo GetParent()
		{
			ClrMSF_Profile_SectionInfo clr_obj = null;
			// A null parent pointer yields null rather than an empty wrapper, so callers must test
			// the result for null instead of calling IsNull on it.
			CMSF_Profile_SectionInfo* native_obj =  m_Native->m_pParent;
			if (((IntPtr)IntPtr.Zero) != (IntPtr)(native_obj))
			{
				clr_obj = new ClrMSF_Profile_SectionInfo();
				clr_obj.SetNative(native_obj);
			}
			GC.KeepAlive(this);
			return clr_obj;
		}
		/// <summary>
		/// SetNative overwrites the held pointer without freeing the previous one.
		/// </summary>
		public unsafe void SetNative(CMSF_Profile_PartInfo* pNative)
		{
			m_Native = pNative;
		}
		public unsafe CMSF_Profile_PartInfo* GetNative()
		{
			return m_Native;
		}
	};
}
