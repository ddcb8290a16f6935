/*
 * Holds version information for a native service next to a NativeSearchHandle. The three
 * properties return the stored version fields, and Dispose passes disposal on to the search
 * handle.
 */
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Standard;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.ServiceBus.Managed {
  internal partial class NativeServiceHandle : IDisposable {
    /// <summary>
    /// Owned by this object and disposed only through Dispose(true). Otherwise the search handle's
    /// own finalizer releases its buffer.
    /// </summary>
    private readonly NativeSearchHandle m_native;
    private Version _instVersion;
    private Version _minAppVersion;
    private Version _maxAppVersion;

    public Version InstanceVersion {
      get {
        return this._instVersion;
      }
    }

    public Version MinAppVersion {
      get {
        return this._minAppVersion;
      }
    }

    public Version MaxAppVersion {
      get {
        return this._maxAppVersion;
      }
    }

    public void ResetState() {
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        ((IDisposable) this.m_native).Dispose();
      }
    }

    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}
