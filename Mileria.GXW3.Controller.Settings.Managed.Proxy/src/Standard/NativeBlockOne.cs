/*
 * Owns one pointer to native memory and frees it on Dispose, through a release step that does
 * nothing once the pointer is null.
 */
#pragma warning disable CS1591

#pragma warning disable 1591

namespace Mileria.GXW3.Standard
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class NativeBlockOne : IDisposable
    {
        // 字段
        private unsafe Detail.NativeBlockOneData* _ptr;

        // 方法
        public unsafe NativeBlockOne()
        {
            // While _ptr is null, ReleaseNative does nothing.
            this._ptr = null;
        }

        private unsafe void ReleaseNative()
        {
            Detail.NativeBlockOneData* _ptr = this._ptr;
            if (_ptr != null)
            {
                // Reads a 32-bit int at byte offset 4 of the block and treats it as unsigned; a
                // nonzero value goes to ReleaseHandle before the block itself is deleted.
                uint num = (uint) *(int*) ((byte*) _ptr + 4);
                if (num != 0)
                {
                    NativeModule.ReleaseHandle(num);
                }
                NativeModule.delete(_ptr, 8);
            }
            // Clearing the pointer makes a second release a no-op instead of deleting the same
            // block again.
            this._ptr = null;
            // Keeps this object reachable until the release has finished.
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Releases regardless of the disposing flag.
            this.ReleaseNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
