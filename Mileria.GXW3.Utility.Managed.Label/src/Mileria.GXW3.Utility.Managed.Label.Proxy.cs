/*
 * Wraps a native parameter analyzer pointer and a loaded module handle in a disposable class; the
 * public Dispose, the virtual Dispose and Destroy all do their cleanup by calling buz.
 */
using System;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Utility.Managed.Label
{
  public partial class CLabelProxy : IDisposable
  {
    /// <summary>
    /// Unmanaged pointer that the garbage collector does not track.
    /// </summary>
    private unsafe Mileria.GXW3.Utility.Native.Label.IParameterAnalyzer* m_parameterAnalyzer;
    private unsafe HINSTANCE__* m_hDll;

    private void Destroy()
    {
      buz();
    }

    /// <summary>
    /// The public Dispose below passes true for A_0.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        buz();
      }
      else
      {
        buz();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Suppressing finalization after cleanup keeps any finalizer from repeating it.
      GC.SuppressFinalize(this);
    }
  }
}
