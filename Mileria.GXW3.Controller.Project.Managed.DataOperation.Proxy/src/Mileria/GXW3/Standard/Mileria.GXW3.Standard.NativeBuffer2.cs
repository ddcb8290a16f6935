/*
 * Owns an unmanaged header pointer and frees it on disposal: a nonzero uint at byte offset 4 is
 * passed to Module1.epr, then the 8-byte header is deleted.
 */
namespace Mileria.GXW3.Standard
{
    internal partial class NativeBuffer2 : System.IDisposable
    {
        private unsafe Mileria.GXW3.Standard.Detail.NativeHeader* _ptr = null;

        public unsafe NativeBuffer2()
        {
            _ptr = null;
        }

        private void Release()
        {
            FreeNative();
        }

        private unsafe void FreeNative()
        {
            Mileria.GXW3.Standard.Detail.NativeHeader* p = _ptr;
            if (p != null)
            {
                uint count = *(uint*)((byte*)p + 4);
                if (count != 0)
                    Module1.epr(count);
                Module1.delete(p, 8u);
            }
            // Nulling the pointer makes repeated FreeNative calls, such as a second Dispose, do
            // nothing.
            _ptr = null;
            // Keeps this object reachable until the native memory has been released.
            System.GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool _Disposing)
        {
            // Both branches free the memory the same way.
            if (_Disposing)
            {
                FreeNative();
            }
            else
            {
                FreeNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
