// The mixed assembly's release that the decompiler left out: it frees the native framework block
// and forgets the module handle (no native library is loaded here).
namespace Mileria.GXW3.Controller.GridData.Managed.IDA.IDAFramework
{
    public partial class CIDAFrameworkProxy
    {
        private unsafe void ReleaseResources()
        {
            if (this.m_idaFramework != null)
            {
                CppRuntime.CppHeap.Free(this.m_idaFramework);
                this.m_idaFramework = null;
            }
            this.m_hDll = null;
        }
    }
}
