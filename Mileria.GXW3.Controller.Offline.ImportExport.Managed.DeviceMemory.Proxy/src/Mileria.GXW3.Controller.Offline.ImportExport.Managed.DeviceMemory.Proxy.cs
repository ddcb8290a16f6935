/*
 * Wraps a native device memory import and export service behind a managed proxy, and ties the
 * lifetime of native memory to .NET disposal. The proxy forwards its emptiness check, its version
 * queries and the assignment of the native service to an LpcChannel. That channel holds a
 * NativeBuffer, which owns a raw pointer to a native header. One Dispose call on the proxy
 * disposes the channel, which disposes the buffer, which frees the header, in that order. Native
 * result codes become managed exceptions that carry the code as an integer.
 */
namespace Mileria.GXW3.Standard
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// NativeBuffer is a smart pointer which is used to manage pointer 
    /// type value which is declared in native code (MI* lib).
    /// </summary>
    internal partial class NativeBuffer : global::System.IDisposable
    {
        /// <summary>
        /// Null means nothing is owned, and the field is set back to null after release so that a
        /// later release frees nothing twice.
        /// </summary>
        private unsafe global::Mileria.GXW3.Standard.Detail.NativeHeader* _ptr;
        
        /// <summary>
        /// Initialize an empty pointer
        /// </summary>
        public unsafe NativeBuffer()
        {
            _ptr = null;
        }
        
        private void Release()
        {
            ReleasePointer();
        }

        private unsafe void ReleasePointer()
        {
            global::Mileria.GXW3.Standard.Detail.NativeHeader* header = _ptr;
            if (header != null)
            {
                // Reads a 32-bit field four bytes into the header. A zero value skips the
                // Module1.sn call, but the header itself is still passed to Module1.delete along
                // with 8u.
                uint handle = (uint)(*(int*)((byte*)header + 4));
                if (handle != 0u)
                {
                    global::Mileria.GXW3.Standard.Module1.sn(handle);
                }
                global::Mileria.GXW3.Standard.Module1.delete(header, 8u);
            }
            // Clearing the field lets a second call, such as Dispose after Dispose, find null and
            // do nothing.
            _ptr = null;
            // Keeps this object reachable until the native header has been released.
            global::System.GC.KeepAlive(this);
        }
        
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Releases the pointer whatever the value of disposing.
            ReleasePointer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

namespace Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceMemory
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using DeviceMemoryNative = Mileria.GXW3.Controller.Offline.ImportExport.Native.DeviceMemory;
    using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

    public partial class DeviceMemoryImportExportControllerProxy : IDeviceMemoryImportExportController, IServiceProxy, IDisposable
    {
        private readonly LpcChannel m_lpcNative;

        public virtual void SetNativeService(IntPtr impl)
        {
            // The pointer goes to the channel unchanged, and the proxy keeps no copy of its own.
            m_lpcNative.Assign(impl);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            // The answer comes entirely from the channel.
            return m_lpcNative.IsEmpty();
        }

        public virtual Version InstanceVersion 
        { 
            get { return m_lpcNative.InstanceVersion; } 
        }
        public virtual Version MinAppVersion
        {
            get { return m_lpcNative.MinAppVersion; } 
        }
        public virtual Version MaxAppVersion
        {
            get { return m_lpcNative.MaxAppVersion; } 
        }

        private void OnFinalize()
        {
        }

        /// <summary>
        /// Casts the enum value to Int32 and wraps it. The exception is returned rather than
        /// thrown, so the caller decides when to throw it.
        /// </summary>
        private Gxw3Exception TranslateCodeToException(DeviceMemoryNative.ResultCode result) 
        { 
            return new DeviceMemoryApplicationException((Int32) result); 
        } 

        #region IDisposable Members
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) 
        {
            // Only a call with disposing true releases the channel; with false this method does
            // nothing.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    m_lpcNative.Dispose();
                }
            }
        }
        public void Dispose() 
        {
            Dispose(true); 
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Mileria.GXW3.Standard;
    using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

    // A proxy to adapt a native object.
    internal partial class LpcChannel : IDisposable 
    {
        /// <summary>
        /// Owns the native pointer, and disposing the channel disposes this buffer.
        /// </summary>
        private readonly NativeBuffer m_native; 
        private Version _instVersion;
        private Version _minAppVersion;
        private Version _maxAppVersion;

        /// <summary>
        /// These three properties return the stored versions without calling into native code.
        /// </summary>
        public Version InstanceVersion { get { return _instVersion; } }
        public Version MinAppVersion { get { return _minAppVersion; } }
        public Version MaxAppVersion { get { return _maxAppVersion; } }

        public void Reset()
        {
        }

        #region IDisposable Members  
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    m_native.Dispose();
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}

namespace vc.cppcli.attributes.f
{
    using System;

    /// <summary>
    /// Applies only to assemblies and may appear more than once. The name argument is accepted but
    /// not stored, and the same attribute is declared again in the namespace below.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(String name)
        {
        }
    }
}

namespace vc.cppcli.attributes.c
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(String name)
        {
        }
    }
}
