/*
 * Wraps a native monitor-scheduler service handle and reports its version range and empty state
 * through NativeServiceInfo. Disposal follows the same explicit-only pattern, releasing that info
 * when Dispose() is called.
 */
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard;
using System;

namespace Mileria.GXW3.Controller.Monitor.Managed {
    public partial class MonitorSchedulerProxy : IMonitorScheduler, IServiceProxy, IDisposable
    {
        /// <summary>
        /// Single handle holder for this proxy; every IServiceProxy member delegates to it.
        /// </summary>
        private readonly NativeServiceInfo m_native = new NativeServiceInfo();
        #region IServiceProxy's Members
        public virtual void SetNativeService(IntPtr impl)
        {
            // Records the native pointer; IsEmpty and the version properties depend on this having
            // been called.
            m_native.Assign(impl);
        }
        public virtual bool IsEmpty()
        {
            return m_native.IsEmpty();
        }
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                return m_native.InstanceVersion;
            }
        }

        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get
            {
                return m_native.MinAppVersion;
            }
        }

        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get
            {
                return m_native.MaxAppVersion;
            }
        }
        #endregion
        #region IDisposable Members
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool explicitDisposing)
        {
            // Only the explicit path disposes m_native; a false argument leaves it untouched.
            if (explicitDisposing) {
                try {

                } finally { ((IDisposable)(m_native)).Dispose(); }

            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Prevents a later finalizer run once Dispose has already done the cleanup.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
