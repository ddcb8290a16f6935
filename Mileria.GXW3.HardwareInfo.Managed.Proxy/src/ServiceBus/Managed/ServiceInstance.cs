using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.ServiceBus.Managed
{
    using Mileria.GXW3.Standard;
    using Mileria.GXW3.AppEnvironment.Managed;

    /// <summary>
    /// This wrapper holds the native part of a service and its version bounds
    /// </summary>
    unsafe class ServiceInstance : IDisposable
    {
        /// <summary>
        /// Owned by this instance and released only through Dispose with disposing true.
        /// </summary>
        private readonly Mileria.GXW3.Standard.NativeBuffer m_native = new NativeBuffer();
        private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
        private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
        private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

        /// <summary>
        /// Instance version
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get { return _instVersion; }
        }

        /// <summary>
        /// Application version lower bounds
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        /// <summary>
        /// Application version upper bound
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }

        #region Public Methods

        public void Refresh() 
        {
        }

        /// <summary>
        /// Takes over the native service object the broker loaded.
        /// </summary>
        public void Assign(IntPtr impl)
        {
            m_native.Assign(impl);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEmpty()
        {
            return m_native.IsEmpty();
        }

        /// <summary>
        /// The handle the native catalogue knows the service object by.
        /// </summary>
        public uint Handle
        {
            get { return m_native.Handle; }
        }

        #endregion

        #region IDisposable Members

    /// <summary>
    /// The virtual Dispose method as required by .NET guidelines.
    /// </summary>
    /// <param name="disposing">Specify whether call is coming from dispose or finalize.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false the buffer is not touched, since another managed object may
            // already have been finalized.
            if (disposing)
            {
                // Dispose the managed objects
                m_native.Dispose();
            }
        }

    /// <summary>
    /// IDisposable Implementation
    /// </summary>
    public void Dispose()
        {
            // Safe to call more than once: NativeBuffer clears its pointer after releasing, so a
            // second call frees nothing.
            Dispose(true);
            // Remove this instance from the finalization queue.
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
