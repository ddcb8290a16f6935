/*
 * Wraps a native service behind a managed proxy: SetNativeService hands the native pointer to the
 * ServiceInfo in _native, and the emptiness check and the three version properties read back
 * through that same object. Disposing the proxy disposes the ServiceInfo.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;


namespace Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed
{
    public partial class CallGraphOperatorProxy : ICallGraphOperator, IServiceProxy, IDisposable
    {
        private readonly ServiceInfo _native = null;

        public virtual void SetNativeService(IntPtr impl)
        {
            _native.Assign(impl);
        }

        /// <summary>
        /// The bool is marshalled as a single byte when this method is called across the native
        /// boundary.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return _native.IsEmpty();
        }

        public virtual Version InstanceVersion
        {
            get {
                return _native.InstanceVersion;
            }
        }

        public virtual Version MinAppVersion
        {
            get {
                return _native.MinAppVersion;
            }
        }

        public virtual Version MaxAppVersion
        {
            get {
                return _native.MaxAppVersion;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose path releases _native; a call with false leaves it
            // untouched.
            if (disposing)
            {
                ((IDisposable)_native).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
