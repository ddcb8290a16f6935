/*
 * Owns a pointer to a native header and frees it on disposal. Release reads the int at byte offset
 * 4 of the header and passes it to Module1.epr when it is nonzero. It then deletes the 8-byte
 * header and nulls the pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard
{
    internal unsafe partial class NativeBuffer : IDisposable
    {
        /// <summary>
        /// Null until assigned; Release treats null as nothing to free.
        /// </summary>
        private Detail.NativeBufferHeader* _ptr;

        public NativeBuffer()
        {
            _ptr = null;
        }

        private void Release()
        {
            Detail.NativeBufferHeader* header = _ptr;
            if (header != null)
            {
                uint cnt = (uint)(*(int*)((byte*)header + 4));
                if (cnt != 0u)
                {
                    Module1.epr(cnt);
                }

                Module1.delete((void*)header, 8u);
            }

            // Clearing the pointer makes a repeated Release or Dispose find null and skip the
            // free.
            _ptr = null;
            // Keeps this object reachable until the native release above has finished.
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Runs Release whether or not disposing is true.
            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
