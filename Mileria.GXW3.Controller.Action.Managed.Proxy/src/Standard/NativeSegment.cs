/*
 * Owns a pointer to a NativeSegmentData block and frees it on disposal. FreeNative reads a uint at
 * byte offset 4 of the block, passes it to Module1.buf if it is nonzero, and then calls
 * Module1.delete on the block with size 8. Because the pointer is then nulled, a second dispose
 * finds nothing to free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Standard.Detail;

namespace Mileria.GXW3.Standard
{
    internal partial class NativeSegment: IDisposable
    {
        /// <summary>
        /// A null pointer means there is nothing to free, and the constructor starts it as null.
        /// </summary>
        private unsafe NativeSegmentData* _ptr;

        public unsafe NativeSegment()
        {
            this._ptr = null;
        }

        private unsafe void FreeNative()
        {
            NativeSegmentData* ptr = this._ptr;
            if (ptr != null)
            {
                uint num = *(uint*)((void*)((IntPtr)ptr + 4));
                if (num != 0u)
                {
                    Module1.buf(num);
                }
                Module1.delete((void*)ptr, 8u);
            }
            this._ptr = null;
            // This keeps the object reachable until the native frees are done, so it cannot be
            // collected partway through the method.
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call FreeNative, so the memory is released on either disposal path.
            if (disposing)
            {
                this.FreeNative();
                return;
            }
            this.FreeNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
