/*
 * Holds a NativeStringHandle for a string search and releases it through the standard dispose
 * pattern. Only the explicit Dispose path releases it here.
 */
using Mileria.GXW3.Standard;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search {
  public partial class StringSearchProxy : IStringSearch {
    readonly NativeStringHandle _native;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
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
