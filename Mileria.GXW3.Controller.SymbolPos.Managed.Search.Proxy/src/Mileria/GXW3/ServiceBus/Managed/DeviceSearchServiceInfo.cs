/*
 * Keeps the version values reported for a device-search service and a NativeSlotHandle in
 * m_native. InstanceVersion, MinAppVersion and MaxAppVersion return their fields directly;
 * Dispose(true) disposes the handle, which frees its native block.
 */
using System;
using System.Runtime.InteropServices;

using Mileria.GXW3.Standard;

namespace Mileria.GXW3.ServiceBus.Managed
{
  partial class DeviceSearchServiceInfo : IDisposable
  {
    private readonly NativeSlotHandle m_native;
    private AppEnvironment.Managed.Version _instVersion;
    private AppEnvironment.Managed.Version _minAppVersion;
    private AppEnvironment.Managed.Version _maxAppVersion;
    public AppEnvironment.Managed.Version InstanceVersion
    {
      get
      {
        return _instVersion;
      }
    }
    public AppEnvironment.Managed.Version MinAppVersion
    {
      get
      {
        return _minAppVersion;
      }
    }
    public AppEnvironment.Managed.Version MaxAppVersion
    {
      get
      {
        return _maxAppVersion;
      }
    }
    public void Refresh()
    {
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        try {
        } finally {
          (m_native as IDisposable).Dispose();
        }
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // No finalizer run follows an explicit Dispose.
      System.GC.SuppressFinalize(this);
    }
  }
}  // namespace Mileria.GXW3.ServiceBus.Managed
