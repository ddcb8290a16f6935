/*
 * Owns one pointer to native memory. Disposing it frees any handle stored in the block, then the
 * block itself, and afterwards nothing.
 */
#pragma warning disable CS1591

#pragma warning disable 1591

namespace Mileria.GXW3.Standard
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class NativeBlockThree : IDisposable
    {
        // 字段
        private unsafe Detail.NativeBlockThreeData* _ptr;

        // 方法
        public unsafe NativeBlockThree()
        {
            // ReleaseNative has nothing to free until _ptr is non-null.
            this._ptr = null;
        }

        private unsafe void ReleaseNative()
        {
            Detail.NativeBlockThreeData* _ptr = this._ptr;
            if (_ptr != null)
            {
                // The unsigned value at byte offset 4 is released only when nonzero, and always
                // before the block is deleted.
                uint num = (uint) *(int*) ((byte*) _ptr + 4);
                if (num != 0)
                {
                    NativeModule.ReleaseHandle(num);
                }
                NativeModule.delete(_ptr, 8);
            }
            // Setting _ptr to null makes any later release skip the delete.
            this._ptr = null;
            // Holds this object alive until the release has run to the end.
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing flag is ignored, so the release runs on every call.
            this.ReleaseNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
