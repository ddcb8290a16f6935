/*
 * Owns a pointer to a native header block and frees it once, whether released explicitly or from
 * the finalizer path.
 */
using System;
using System.Runtime.CompilerServices;

namespace Mileria.GXW3.Standard {
    internal unsafe partial class NativeBlock : IDisposable
    {
        /// <summary>
        /// Null when no block is owned; ReleasePointer treats null as nothing to free.
        /// </summary>
        private unsafe Detail.NativeBlockHeader* _ptr;
        public unsafe NativeBlock()
        {
            _ptr = null;
        }
        private unsafe void ReleasePointer()
        {
            var p = _ptr;
            if (p != null) {
                var _c = p->_count;
                // Module1.abe is called with the header's count only when that count is nonzero.
                if (_c != 0) Module1.abe((uint)(_c));
                Module1.delete((void*)(p), (uint)(8));
            }
            // Clearing the pointer makes any later release call a no-op, so the block is never
            // freed twice.
            _ptr = null;
            // Keeps this object reachable until the release above has finished.
            GC.KeepAlive(this);
        }
        #region IDisposable Members
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool explicitDisposing)
        {
            // Both branches release the pointer, so native memory is freed even when disposal is
            // not explicit.
            if (explicitDisposing) {
                this.ReleasePointer();

            } else {
                this.ReleasePointer();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
