/*
 * NativeServiceInfo owns one NativeBlock for its whole life and exposes three version values as
 * read-only properties. Disposing it passes disposal on to that block only when Dispose is called
 * explicitly, never on a finalizer path.
 */
using Mileria.GXW3.Standard;
using System;
using System.Runtime.CompilerServices;

namespace Mileria.GXW3.ServiceBus.Managed {
    /// <summary>
    /// Holds the native block and the three version values reported to proxies.
    /// </summary>
    internal partial class NativeServiceInfo : IDisposable
    {
        /// <summary>
        /// Created with the object, so Assign can reset it at any time without a null check.
        /// </summary>
        private readonly NativeBlock m_native = new NativeBlock();
        private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get { return (Mileria.GXW3.AppEnvironment.Managed.Version)(_instVersion); } }

        private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get { return (Mileria.GXW3.AppEnvironment.Managed.Version)(_minAppVersion); } }

        private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get { return (Mileria.GXW3.AppEnvironment.Managed.Version)(_maxAppVersion); } }

        public void Refresh()
        {
        }
        #region IDisposable Members
        /// <summary>
        /// This attribute lets a catch in this method see corrupted-state exceptions raised by
        /// native code.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool explicitDisposing)
        {
            // Only explicit disposal disposes m_native. NativeBlock frees its memory on either of
            // its own disposal paths.
            if (explicitDisposing) {
                try {

                } finally { ((IDisposable)(m_native)).Dispose(); }

            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Disposal is already done, so the runtime is told it need not finalize this object.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
