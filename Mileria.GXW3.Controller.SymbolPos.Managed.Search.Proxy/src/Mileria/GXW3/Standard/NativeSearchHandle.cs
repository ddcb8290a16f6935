/*
 * Owns a pointer to a native search buffer, which starts as null. Release frees the buffer and is
 * called both from Dispose and from the finalizer. Release clears the pointer afterward, so any
 * later call finds null and deletes nothing.
 */
using Mileria.GXW3.Standard.Detail;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard {
  internal class NativeSearchHandle : IDisposable {
    private unsafe NativeSearchBuffer* _ptr;

    public unsafe NativeSearchHandle() {
      this._ptr = null;
    }

    [HandleProcessCorruptedStateExceptions]
    ~NativeSearchHandle() {
      this.Release();
    }

    [HandleProcessCorruptedStateExceptions]
    private unsafe void Release() {
      NativeSearchBuffer* ptr = this._ptr;
      if (ptr != null) {
        // Reads the 32-bit value at byte offset 4 of the buffer. A non-zero value goes to
        // Module1.cmz before the buffer itself is deleted.
        uint numCtorRegistrations = (uint) (*(int*) ((byte*) ptr + 4));
        if (numCtorRegistrations != 0U)
          Module1.cmz(numCtorRegistrations);
        Module1.delete((void*) ptr, 8U);
      }
      this._ptr = null;
      // Keeps this object reachable until Release finishes, so the finalizer cannot run while the
      // pointer is still being used.
      GC.KeepAlive((object) this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Both branches release the buffer, so native memory is freed whether disposal is explicit
      // or comes from the finalizer.
      if (disposing)
        this.Release();
      else {
        this.Release();
      }
    }

    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}
