/*
 * Wraps a raw pointer to a native profile element, reads fields at fixed offsets and calls native
 * lookups. Each lookup that returns a pointer gets a new wrapper, and a null pointer becomes a
 * null wrapper. Wrappers built by Get, GetCommIFRef and GetParent point into native memory rather
 * than owning copies of it. Delete runs dce and frees the element's 28-byte block. GC.KeepAlive
 * after each native access keeps this wrapper reachable until the access ends.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
	public partial class ClrMSF_Profile_ElemInfo
	{
		/// <summary>
		/// Null until SetNative is called; GetSize and GetParent read through it directly, so it
		/// must be non-null before they run.
		/// </summary>
		private unsafe CMSF_Profile_ElemInfo* m_Native;


		public unsafe ClrMSF_Profile_ElemInfo()
		{
			m_Native = null;
		}

		/// <summary>
		/// Returns null when dcf finds no item for dwItemType, otherwise a new item wrapper around
		/// the returned pointer.
		/// </summary>
		public unsafe ClrMSF_Profile_ItemInfo Get(uint dwItemType)
		{
			// The third argument is always passed as zero.
			CMSF_Profile_ItemInfo* ptr = Module1.dcf(m_Native, dwItemType, 0u);
			ClrMSF_Profile_ItemInfo result;
			if (null == ptr)
			{
				result = null;
			}
			else
			{
				ClrMSF_Profile_ItemInfo clrMSF_Profile_ItemInfo = new ClrMSF_Profile_ItemInfo();
				clrMSF_Profile_ItemInfo.SetNative(ptr);
				result = clrMSF_Profile_ItemInfo;
			}
			GC.KeepAlive(this);
			return result;
		}

		public unsafe ClrMSF_Profile_ElemInfo GetCommIFRef()
		{
			CMSF_Profile_ElemInfo* commIFRef = Module1.dcg(m_Native);
			if (null == commIFRef)
			{
				GC.KeepAlive(this);
				return null;
			}
			ClrMSF_Profile_ElemInfo clrMSF_Profile_ElemInfo = new ClrMSF_Profile_ElemInfo();
			// Assigned directly rather than through SetNative, since the field is visible inside
			// the same class.
			clrMSF_Profile_ElemInfo.m_Native = commIFRef;
			GC.KeepAlive(this);
			return clrMSF_Profile_ElemInfo;
		}

		public unsafe int GetSize()
		{
			// The size is the 32-bit field at offset 8 of the native element.
			int result = *(int*)((byte*)m_Native + 8);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe ClrMSF_Profile_PartInfo GetParent()
		{
			ClrMSF_Profile_PartInfo result;
			// The parent pointer sits at offset 24, inside the 28 bytes that Delete frees, so it
			// must be read before Delete.
			CMSF_Profile_PartInfo* parent = *(CMSF_Profile_PartInfo**)((byte*)m_Native + 24);
			if (null == parent)
			{
				result = null;
			}
			else
			{
				ClrMSF_Profile_PartInfo clrMSF_Profile_PartInfo = new ClrMSF_Profile_PartInfo();
				clrMSF_Profile_PartInfo.SetNative(parent);
				result = clrMSF_Profile_PartInfo;
			}
			GC.KeepAlive(this);
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsNull()
		{
			return null == m_Native;
		}

		public unsafe void SetNative(CMSF_Profile_ElemInfo* pNative)
		{
			m_Native = pNative;
		}

		public unsafe CMSF_Profile_ElemInfo* GetNative()
		{
			return m_Native;
		}

		public unsafe void Delete()
		{
			CMSF_Profile_ElemInfo* ptr = m_Native;
			if (null != ptr)
			{
				// dce runs on the element before its 28-byte block is freed, and the pointer is
				// cleared so a second Delete does nothing.
				Module1.dce(ptr);
				Module1.delete((void*)ptr, 28u);
			}
			// Reset even when the pointer was already null, so IsNull is true afterwards.
			m_Native = null;
			GC.KeepAlive(this);
		}
	}
}
