/*
 * Holds a NativeBuffer together with an instance version and the minimum and maximum application
 * versions. The versions are exposed read-only, and the buffer is released on Dispose.
 */
using System;
using Mileria.GXW3.Standard;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;


namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class ServiceInfo : IDisposable
    {
        /// <summary>
        /// Disposed through this object in Dispose(true).
        /// </summary>
        private readonly NativeBuffer m_native;
        private Version _instVersion;
        private Version _minAppVersion;
        private Version _maxAppVersion;

        public Version InstanceVersion
        {
            get {
                return _instVersion;
            }
        }

        public Version MinAppVersion
        {
            get {
                return _minAppVersion;
            }
        }

        public Version MaxAppVersion
        {
            get {
                return _maxAppVersion;
            }
        }

        public void Reset()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            // A call with false leaves m_native alone.
            if (disposing)
            {
                ((IDisposable)m_native).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
