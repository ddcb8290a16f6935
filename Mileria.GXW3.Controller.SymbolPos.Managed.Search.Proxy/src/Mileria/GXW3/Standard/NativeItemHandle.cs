/*
 * Wraps a NativeItemState pointer in _ptr, null on construction, and frees the block from
 * unsafe_Finalize, which the finalizer and Dispose(bool) share.
 */
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard
{
  unsafe class NativeItemHandle : IDisposable
  {

    private unsafe Mileria.GXW3.Standard.Detail.NativeItemState* _ptr;
    public unsafe NativeItemHandle()
    {
      _ptr = null;
    }
    //destructor
    ~NativeItemHandle()
    {
      unsafe_Finalize();
    }
    private void unsafe_Dispose()
    {
      unsafe_Finalize();
    }
    private unsafe void unsafe_Finalize()
    {
      Mileria.GXW3.Standard.Detail.NativeItemState* ptr = _ptr;
      if (ptr != null) {
        // Example: if the 32-bit value at byte offset 4 is 3, Module1.cmz(3) runs and then
        // Module1.delete; if it is 0, only Module1.delete runs.
        uint refCount = *(uint*)((byte*)ptr + 4);
        if (refCount != 0U) {
          Module1.cmz(refCount);
        }
        Module1.delete(ptr, 8U);
      }
      _ptr = null;
      // Keeps the object reachable until this point.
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
