/*
 * Owns a NativeEntryHandle in _native, whose native block is freed when the proxy is disposed.
 */
using System;
using System.Runtime.InteropServices;

using Mileria.GXW3.Standard;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
  public partial class DeviceSearchProxy : IDeviceSearch
  {
    private readonly Mileria.GXW3.Standard.NativeEntryHandle _native;

    //~destructor
    ~DeviceSearchProxy()
    {
      unsafe_Finalize();
    }
    private unsafe void unsafe_Dispose()
    {
    }
    private unsafe void unsafe_Finalize()
    {
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The handle is disposed only on the explicit path; finalization goes through
      // unsafe_Finalize alone.
      if (disposing) {
        try {
        } finally {
          (_native as IDisposable).Dispose();
        }
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // After this the runtime will not call the finalizer for this proxy.
      System.GC.SuppressFinalize(this);
    }
  }
}  // namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
