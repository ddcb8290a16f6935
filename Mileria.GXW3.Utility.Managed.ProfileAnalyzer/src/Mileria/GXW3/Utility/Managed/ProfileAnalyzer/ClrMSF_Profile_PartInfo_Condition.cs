/*
 * Wraps and owns a pointer to a native condition part, which is read through the getters for the
 * condition number, result number, item type and parent. Dispose and the finalizer both free the
 * part through ReleaseNative. ReleaseNative runs the part destructor, deletes the block and resets
 * the pointer to null. The getters dereference the pointer directly, so they need a non-null
 * pointer attached with SetNative and must not be called after Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Utility.Native.Common;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;
namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
	public partial class ClrMSF_Profile_PartInfo_Condition : IDisposable
	{
		private unsafe CMSF_Profile_PartInfo_Condition* m_Native;
		public unsafe ClrMSF_Profile_PartInfo_Condition()
		{
			m_Native = null;
		}
		~ClrMSF_Profile_PartInfo_Condition()
		{
			Dispose(false);
		}
		private unsafe void ReleaseNative()
		{
			CMSF_Profile_PartInfo_Condition* ptrNative = m_Native;
			// Only a non-null pointer is destroyed, and m_Native is cleared afterwards, so a
			// repeated Dispose skips the native calls.
			if (IntPtr.Zero != (IntPtr)ptrNative)
			{
				// The destructor runs on the pointer cast to the base part type before the memory
				// is deleted; reversing the order would run it on freed memory.
				Module1.DestructPartInfo((CMSF_Profile_PartInfo*)ptrNative);
				Module1.Delete((void*)ptrNative, 56u);
			}
			m_Native = null;
			GC.KeepAlive(this);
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
		/// A pointer attached here is destroyed and deleted by Dispose or the finalizer; an earlier
		/// pointer is overwritten without being released.
		/// </summary>
		public unsafe void SetNative(CMSF_Profile_PartInfo_Condition* pNative)
		{
			m_Native = pNative;
		}
		public unsafe CMSF_Profile_PartInfo_Condition* GetNative()
		{
			return m_Native;
		}
		public unsafe uint GetConditionNumber()
		{
			int retval = ((int)((uint)m_Native->m_SpecifiedConditionNumber));
			return ((uint)(retval));
		}
		public unsafe uint GetResultNumber()
		{
			int retval = ((int)((uint)m_Native->m_SpecifiedResultNumber));
			return ((uint)(retval));
		}
		/// <summary>
		/// The explicit and finalizer paths release the native part the same way, whatever the
		/// value of disposing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ReleaseNative();
		}
		public void Dispose()
		{
			Dispose(true);
			// The finalizer is suppressed because the native part has already been freed.
			GC.SuppressFinalize(this);
		}
	};
}
