/*
 * Wraps a native Dtv search service behind IDtvSearchGenerator: SetNativeService passes the raw
 * pointer to the DtvSearchServiceInfo held in _native, the proxy returns that object's IsEmpty
 * result and version values, and Dispose releases it.
 */
using System;
using System.Runtime.InteropServices;

using Mileria.GXW3.Standard;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
  public partial class DtvSearchGeneratorProxy : IDtvSearchGenerator, IServiceProxy, IDisposable
  {
    private readonly Mileria.GXW3.ServiceBus.Managed.DtvSearchServiceInfo _native;
    //~implementing IServiceProxy
    public virtual void SetNativeService(System.IntPtr impl)
    {
      _native.Assign(impl);
    }

    //~destructor
    ~DtvSearchGeneratorProxy()
    {
      // Only unsafe_Finalize runs here; releasing _native is left to Dispose.
      unsafe_Finalize();
    }
    private unsafe void unsafe_Dispose()
    {
    }
    private unsafe void unsafe_Finalize()
    {
    }
    /// <summary>
    /// The bool crosses interop as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsEmpty()
    {
      return _native.IsEmpty();
    }

    //~interface<Mileria::GXW3::ServiceBus::IServiceProxy>
    public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
    {
      get
      {
        return _native.InstanceVersion;
      }
    }
    public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
    {
      get
      {
        return _native.MinAppVersion;
      }
    }
    public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
    {
      get
      {
        return _native.MaxAppVersion;
      }
    }

    /// <summary>
    /// Access violations and other corrupted-state exceptions raised here can reach this method's
    /// handlers.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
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
      // Skips finalization for a proxy that has already released its service info.
      System.GC.SuppressFinalize(this);
    }
  }
}  // namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
