/*
 * Owns a pointer to a native header block and frees that block on dispose, first releasing a
 * handle stored inside it.
 */
using System;
using Mileria.GXW3.Standard.Detail;


namespace Mileria.GXW3.Standard
{
    internal partial class NativeBuffer : IDisposable
    {
        private unsafe NativeHeader* _ptr = null;

        public unsafe NativeBuffer()
        {
            _ptr = null;
        }

        private unsafe void Release()
        {
            NativeHeader* header = _ptr;
            if (header != null)
            {
                // Reads the 32-bit handle stored at byte offset 4 of the header; zero means there
                // is no handle to release.
                uint handle = *(uint*)((byte*)header + 4);
                if (handle != 0u)
                {
                    NativeModule.ReleaseHandle(handle);
                }
                NativeModule.Delete(header, 8u);
            }
            // Clearing the pointer makes a second Release a no-op.
            _ptr = null;
            // Keeps this object reachable until the native calls above have finished.
            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Runs whether or not disposing is true.
            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
