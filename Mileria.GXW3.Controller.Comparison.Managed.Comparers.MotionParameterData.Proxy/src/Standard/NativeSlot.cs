namespace Mileria.GXW3.Standard
{
    /// <summary>
    /// Owns one native slot. A null pointer means nothing is held, both after construction and
    /// after Release.
    /// </summary>
    internal class NativeSlot : global::System.IDisposable
    {
        private unsafe global::Mileria.GXW3.Standard.Detail.NativeSlotData* _ptr;

        public unsafe NativeSlot()
        {
            _ptr = null;
        }

        /// <summary>
        /// Takes over a native service object: the block held before is released, and a new block
        /// keeps the object's handle at offset 4. A null object leaves nothing held.
        /// </summary>
        public unsafe void Assign(global::System.IntPtr impl)
        {
            Release();
            if (impl == global::System.IntPtr.Zero)
            {
                return;
            }
            _ptr = (global::Mileria.GXW3.Standard.Detail.NativeSlotData*)Module1.@new(8u);
            *(uint*)((byte*)_ptr + 4) = Module1.AttachNativeService(impl);
        }

        public unsafe bool IsEmpty()
        {
            return Handle == 0u;
        }

        /// <summary>The handle of the native object held; 0 when empty.</summary>
        public unsafe uint Handle
        {
            get { return _ptr == null ? 0u : *(uint*)((byte*)_ptr + 4); }
        }

        private unsafe void Release()
        {
            var t = _ptr;
            if (t != null)
            {
                uint u = (uint)(*(int*)((byte*)t + 4));
                if (u != 0)
                {
                    Module1.st(u);
                }

                Module1.delete((void*)t, 8u);
            }

            // Resetting the pointer lets Release run again without freeing the same memory twice.
            _ptr = null;
            // Keeps this instance reachable until the pointer is reset.
            global::System.GC.KeepAlive(this);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(
                                           global::System.Runtime.InteropServices.UnmanagedType.U1)]
            bool A_0)
        {
            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}
