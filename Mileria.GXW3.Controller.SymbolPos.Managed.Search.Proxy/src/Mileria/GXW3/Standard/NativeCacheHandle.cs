/*
 * Owns a native NativeCacheState block through _ptr, which is null until set. The finalizer and
 * both Dispose branches run unsafe_Finalize, which frees the block and clears _ptr.
 */
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard
{
  unsafe class NativeCacheHandle : IDisposable
  {

    private unsafe Mileria.GXW3.Standard.Detail.NativeCacheState* _ptr;
    public unsafe NativeCacheHandle()
    {
      _ptr = null;
    }
    //destructor
    ~NativeCacheHandle()
    {
      unsafe_Finalize();
    }
    private void unsafe_Dispose()
    {
      unsafe_Finalize();
    }
    private unsafe void unsafe_Finalize()
    {
      Mileria.GXW3.Standard.Detail.NativeCacheState* ptr = _ptr;
      if (ptr != null) {
        // A non-zero 32-bit value at byte offset 4 goes to Module1.cmz first; a zero skips that
        // call, and the block is passed to Module1.delete either way.
        uint refCount = *(uint*)((byte*)ptr + 4);
        if (refCount != 0U) {
          Module1.cmz(refCount);
        }
        Module1.delete(ptr, 8U);
      }
      // Clearing _ptr makes a second call do nothing.
      _ptr = null;
      GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        unsafe_Finalize();
      }
      else {
        unsafe_Finalize();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}  // namespace Mileria.GXW3.Standard
