/*
 * Wraps a native service object behind the instruction search generator interface.
 * SetNativeService hands a native pointer to the wrapped object. IsEmpty and the three version
 * properties are read straight from that object, and an explicit Dispose releases it.
 */
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search {
  public partial class InstructionSearchGeneratorProxy : IInstructionSearchGenerator, IServiceProxy, IDisposable {
    readonly InstructionSearchServiceInfo _native;

    public virtual void SetNativeService(IntPtr impl) {
      // The pointer is passed on unchanged, and this class keeps no copy of it.
      _native.Assign(impl);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsEmpty() {
      return _native.IsEmpty();
    }

    public virtual Version InstanceVersion {
      get {
        return _native.InstanceVersion;
      }
    }

    public virtual Version MinAppVersion {
      get {
        return _native.MinAppVersion;
      }
    }

    public virtual Version MaxAppVersion {
      get {
        return _native.MaxAppVersion;
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // The wrapped object is disposed only on the explicit path, when disposing is true. With
      // false, nothing is released here.
      if (disposing) {
        ((IDisposable) _native).Dispose();
      }
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}
