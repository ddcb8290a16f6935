/*
 * Owns one pointer to native memory and releases it on Dispose. A nonzero handle stored inside the
 * block is freed first, then the block.
 */
#pragma warning disable CS1591

#pragma warning disable 1591

namespace Mileria.GXW3.Standard
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class NativeBlockTwo : IDisposable
    {
        // 字段
        private unsafe Detail.NativeBlockTwoData* _ptr;

        // 方法
        public unsafe NativeBlockTwo()
        {
            // A block that starts with a null pointer releases nothing when disposed.
            this._ptr = null;
        }

        private unsafe void ReleaseNative()
        {
            Detail.NativeBlockTwoData* _ptr = this._ptr;
            if (_ptr != null)
            {
                // The 32-bit value at byte offset 4, read as unsigned, goes to ReleaseHandle only
                // if it is not zero.
                uint num = (uint) *(int*) ((byte*) _ptr + 4);
                if (num != 0)
                {
                    NativeModule.ReleaseHandle(num);
                }
                NativeModule.delete(_ptr, 8);
            }
            // Nulling the pointer after deletion prevents the same block from being freed twice.
            this._ptr = null;
            // Keeps this object reachable through the end of the release.
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // ReleaseNative runs for both values of disposing.
            this.ReleaseNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
