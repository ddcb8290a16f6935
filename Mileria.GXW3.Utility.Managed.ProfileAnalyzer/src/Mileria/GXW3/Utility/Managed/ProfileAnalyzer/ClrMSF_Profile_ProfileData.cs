/*
 * Reads and writes the profile data pointer stored in the m_ProfileData field of a native analysis
 * object, not a pointer of its own. m_Native must therefore point to a live analysis object before
 * SetNative or GetNative is called.
 */
using System;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Native.Common;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;
namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
	public partial class ClrMSF_Profile_ProfileData
	{
		private unsafe IntelliUnitProfileAnalysis* m_Native;
		private unsafe IntPtr m_hDll;
		public unsafe void SetNative(CMSF_Profile_ProfileData* pNative)
		{
			m_Native->m_ProfileData = pNative;
			GC.KeepAlive(this);
		}
		public unsafe CMSF_Profile_ProfileData* GetNative()
		{
			CMSF_Profile_ProfileData* retval = ((CMSF_Profile_ProfileData*)(m_Native->m_ProfileData));
			GC.KeepAlive(this);
			return (retval);
		}
	};
}
