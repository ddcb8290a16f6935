/*
 * Owns a pointer to a native string buffer, starting as null, and frees it through Release. The
 * finalizer and Dispose both reach Release, which sets the pointer to null afterward so repeated
 * calls delete nothing.
 */
using Mileria.GXW3.Standard.Detail;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard {
  internal class NativeStringHandle : IDisposable {
    private unsafe NativeStringBuffer* _ptr;

    public unsafe NativeStringHandle() {
      this._ptr = null;
    }

    [HandleProcessCorruptedStateExceptions]
    ~NativeStringHandle() {
      this.Release();
    }

    [HandleProcessCorruptedStateExceptions]
    private unsafe void Release() {
      NativeStringBuffer* ptr = this._ptr;
      if (ptr != null) {
        // Reads the 32-bit value at byte offset 4 of the buffer. Only a non-zero value is passed
        // to Module1.cmz, and then the buffer is deleted.
        uint numCtorRegistrations = (uint) (*(int*) ((byte*) ptr + 4));
        if (numCtorRegistrations != 0U)
          Module1.cmz(numCtorRegistrations);
        Module1.delete((void*) ptr, 8U);
      }
      this._ptr = null;
      // Keeps this object alive until the release has completed, so the finalizer cannot run while
      // the buffer is still in use.
      GC.KeepAlive((object) this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Either branch frees the buffer, so explicit disposal and finalization end the same way.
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
