// The mixed assembly's native finalize that the decompiler left out: it releases the native
// calculator block and forgets the module handle (no native library is loaded here).
namespace Mileria.GXW3.Controller.Managed.ProfileDataCalculator
{
	public partial class CProfileDataProxy
	{
		unsafe private void DLLDefGetProfileData_Finalize()
		{
			if (m_lpNative != null)
			{
				CppRuntime.CppHeap.Free(m_lpNative);
				m_lpNative = null;
			}
			m_hDll = null;
		}
	}
}
