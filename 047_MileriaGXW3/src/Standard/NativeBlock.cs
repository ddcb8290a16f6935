namespace Mileria.GXW3.Standard
{
    /// <summary>
    /// Owns one native block. A null pointer means nothing is held, which is the state after
    /// construction and after every Release.
    /// </summary>
    internal class NativeBlock : global::System.IDisposable
    {
        private unsafe global::Mileria.GXW3.Standard.Detail.NativeBlockData* _ptr;

        public unsafe NativeBlock()
        {
            _ptr = null;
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

            // Clearing the pointer makes Release repeatable, so a second Dispose finds null and
            // frees nothing twice.
            _ptr = null;
            // Keeps this instance reachable until the pointer has been cleared.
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
