/*
 * Exposes a performance-monitor dialog proxy whose dialog calls all return false without doing
 * anything, and whose disposal releases the held control manager. Two assembly-level attributes
 * take a name and keep nothing.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
  using Mileria.GXW3.ServiceBus.Managed.Dialog;
  using System;
  using System.Runtime.InteropServices;
  
  public partial class PerformanceMonitorProxy :
    IPerformanceMonitor,
    IDialogProviderProxy,
    IDisposable
  {
    /// <summary>
    /// The proxy owns this object: Dispose(true) releases it through IDisposable, and nothing else
    /// here reads it.
    /// </summary>
    readonly global::Mileria.GXW3.Standard.OnlineOperationControlManager m_native;
    
    void
    Destroy
    () {
    }
    
    void
    FinalizeNative
    () {
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool
      DoModeless
      () {
      // Always false; nothing is opened.
      return false;
    }
  
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool
      DoModeless
      (
      IntPtr Parent) {
      // Parent is ignored, so this returns the same false as the parameterless overload.
      return false;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool
      Close
      () {
      return false;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool
      DoActive
      () {
      return false;
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void
      Dispose
      (
      [MarshalAs(UnmanagedType.U1)]bool
        disposing) {
      // Only the public Dispose path releases m_native; a false flag does nothing.
      if(disposing)
        {
        try {
        }
        finally {
          ((IDisposable)m_native).Dispose();
          }
        }
      }
    
    public void
      Dispose
      () {
      Dispose
        (
        true);
      // Asks the runtime to skip finalizing this object, because it has already been disposed.
      GC.SuppressFinalize
        (
        this);
      }
  }
}

namespace vc.cppcli.attributes.g
{
  using System;

  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : System.Attribute
  {
    /// <summary>
    /// The name argument is accepted and not stored.
    /// </summary>
    public CppInlineNamespaceAttribute(string name) {
      }
  }
}

namespace vc.cppcli.attributes.c
{
  using System;

  /// <summary>
  /// Same shape as the attribute above, in a separate namespace, and may likewise be applied many
  /// times per assembly.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute : System.Attribute
  {
    public CppInlineNamespaceAttribute(string name) {
      }
  }
}
