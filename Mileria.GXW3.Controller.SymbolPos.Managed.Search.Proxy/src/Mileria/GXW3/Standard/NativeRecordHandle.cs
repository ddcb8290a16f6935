/*
 * Owns a NativeRecordState block through _ptr. unsafe_Finalize hands the offset-4 value to
 * Module1.cmz when it is non-zero, deletes the block and clears _ptr, and every release path calls
 * it.
 */
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard
{
  unsafe class NativeRecordHandle : IDisposable
  {

    private unsafe Mileria.GXW3.Standard.Detail.NativeRecordState* _ptr;
    public unsafe NativeRecordHandle()
    {
      _ptr = null;
    }
    //destructor
    ~NativeRecordHandle()
    {
      unsafe_Finalize();
    }
    private void unsafe_Dispose()
    {
      unsafe_Finalize();
    }
    private unsafe void unsafe_Finalize()
    {
      Mileria.GXW3.Standard.Detail.NativeRecordState* ptr = _ptr;
      // A null _ptr, as on a new or already released handle, makes the call a no-op.
      if (ptr != null) {
        uint refCount = *(uint*)((byte*)ptr + 4);
        if (refCount != 0U) {
          Module1.cmz(refCount);
        }
        Module1.delete(ptr, 8U);
      }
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
      // The block is already freed, so finalization is suppressed.
      System.GC.SuppressFinalize(this);
    }
  }
}  // namespace Mileria.GXW3.Standard
