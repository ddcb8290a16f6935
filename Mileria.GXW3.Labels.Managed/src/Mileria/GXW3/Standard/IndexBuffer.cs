namespace Mileria.GXW3.Standard
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Owns one native Detail.IndexData block through a raw pointer and releases it via
    /// IDisposable; the public Dispose, Dispose(bool) and the private cleanup routine run in that
    /// order.
    /// </summary>
    internal unsafe class IndexBuffer : IDisposable
    {
        private Detail.IndexData* _ptr;

        private void __DMCFinalizingDelete()
        {
            Detail.IndexData* _ptr = this._ptr;
            if (_ptr != null)
            {
                // A nonzero word at byte offset 4 is passed to Module1.alo first; the block itself
                // then goes to Module1.delete with size 8.
                uint num = *(uint*) (((sbyte*) _ptr) + 4);
                if (num != 0)
                {
                    global::Module1.alo(num);
                }
                global::Module1.delete((void*) _ptr, (uint) 8);
            }
            this._ptr = null;
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches run the same cleanup, so the result does not depend on the disposing
            // flag.
            if (disposing)
            {
                this.__DMCFinalizingDelete();
            }
            else
            {
                this.__DMCFinalizingDelete();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public IndexBuffer()
        {
            this._ptr = null;
        }
    }
}
