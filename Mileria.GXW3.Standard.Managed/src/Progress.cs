/*
 * Wraps a native progress pointer, forwarding termination to native code and releasing it through
 * the dispose pattern.
 */
namespace Mileria.GXW3.Standard.Managed
{
    using Mileria.GXW3.Standard.Native;
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    public partial class Progress : IDisposable
    {
        private unsafe Mileria.GXW3.Standard.Native.Progress* m_progress;

        public unsafe void TerminateProcess()
        {
            NativeProgress.TerminateProcess(this.m_progress, 0);
            // Keeps this object reachable until the native call returns, while its pointer is
            // still in use.
            GC.KeepAlive(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // ReleaseNative has already run, so finalization is skipped.
            GC.SuppressFinalize(this);
        }
    }
}
