/*
 * Wraps a native device monitor service for managed callers. SetNativeService passes a native
 * pointer to the wrapped m_lpcNative object, and IsEmpty and the three version properties then
 * forward to it. Dispose releases that object and suppresses finalization.
 */
using System;

using System.Reflection;

using vc.cppcli.attributes.e;

using Mileria.GXW3.ServiceBus.Managed;

using Int64 = System.Int64;
using UInt64 = System.UInt64;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.DeviceMonitor;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.DeviceMonitor
{
    public partial class
    DeviceMonitorControllerProxy
    :
    Mileria.GXW3.Controller.Online.Managed.OnlineOperation.DeviceMonitor.IDeviceMonitorController
    ,
    Mileria.GXW3.ServiceBus.Managed.IServiceProxy
    ,System.IDisposable
    {
        #region Implemented interface members ------------------------------------

        /// <summary>
        /// Readonly, so SetNativeService changes what this wrapper refers to through Assign rather
        /// than by replacing the field.
        /// </summary>
        readonly Mileria.GXW3.ServiceBus.Managed.NativeDeviceMonitorService
        m_lpcNative;

        public virtual
        void
        SetNativeService(
        IntPtr impl
        )
        { m_lpcNative.Assign(impl); }

        /// <summary>
        /// U1 marshalling makes the result cross to native callers as a single byte.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual
        bool
        IsEmpty()
        { return m_lpcNative.IsEmpty(); }

        public virtual
        Mileria.GXW3.AppEnvironment.Managed.Version
        InstanceVersion
        {
        get { return m_lpcNative.InstanceVersion; }
        }

 public virtual
 Mileria.GXW3.AppEnvironment.Managed.Version
 MinAppVersion
 {
 get { return m_lpcNative.MinAppVersion; } }

 public virtual
 Mileria.GXW3.AppEnvironment.Managed.Version
 MaxAppVersion
 {
 get { return m_lpcNative.MaxAppVersion; } }

#endregion // Implemented interface members ------------------------------------

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual
void
Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
{
// Only the explicit Dispose path releases the native wrapper; a call with disposing set to false
// does nothing.
if ( disposing )
{try { }
finally
{
((System.IDisposable)m_lpcNative).Dispose();
}}
}

public
void
Dispose()
{
Dispose(true);
// Dispose(true) has already released the wrapper, so this object needs no finalizer run.
System.GC.SuppressFinalize(this);
}


}
}



namespace vc.cppcli.attributes.e
{
[System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
internal class
CppInlineNamespaceAttribute
:
System.Attribute
{
/// <summary>
/// The string argument is accepted but not stored.
/// </summary>
public CppInlineNamespaceAttribute(string str){}
}


}
