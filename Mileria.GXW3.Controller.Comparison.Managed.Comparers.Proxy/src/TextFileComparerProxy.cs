/*
 * Forwards comparison requests to a NativeComparerService that the proxy creates with itself and
 * owns. SetNativeService gives that service a native pointer, and IsEmpty, the three version
 * properties, CompareSimple and CompareDetail all read from or delegate to it. PrepareForCompare
 * does nothing, and HasChildPage always reports false. Disposing the proxy disposes the wrapped
 * service.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers
{
    public class TextFileComparerProxy : IComparer, IServiceProxy, IDisposable
    {
        /// <summary>
        /// Created along with the proxy, so calls reach it even before SetNativeService has given
        /// it a pointer; only Dispose(true) releases it.
        /// </summary>
        private readonly NativeComparerService _native = new NativeComparerService();

        public virtual void SetNativeService(IntPtr impl)
        {
            _native.Assign(impl);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return _native.IsEmpty();
        }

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

        public virtual void PrepareForCompare(ulong value, object context)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool HasChildPage()
        {
            return false;
        }

        /// <summary>
        /// The info argument is dropped, and only the two ids reach the native service.
        /// </summary>
        public virtual int CompareSimple(ulong lhs, ulong rhs, object info)
        {
            return _native.CompareSimple(lhs, rhs);
        }

        public virtual int CompareDetail(ulong id)
        {
            return _native.CompareDetail(id);
        }

        public void wt()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With false, nothing is released here.
            if (disposing)
            {
                ((IDisposable)_native).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Called after cleanup so that finalization is not queued for an object that is
            // already disposed.
            GC.SuppressFinalize(this);
        }
    }
}
