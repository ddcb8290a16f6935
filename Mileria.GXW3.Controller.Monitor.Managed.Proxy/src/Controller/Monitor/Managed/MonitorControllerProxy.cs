/*
 * Wraps a native monitor-controller service whose handle is held in a NativeServiceInfo, reporting
 * its version range and whether a handle is set. The convenience overloads here supply default
 * arguments and forward to fuller overloads of the same operations. Disposing the proxy disposes
 * the NativeServiceInfo, but only on explicit disposal.
 */
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.ServiceBus.Managed;
using System;

namespace Mileria.GXW3.Controller.Monitor.Managed {
    public partial class MonitorControllerProxy : IMonitorController, IServiceProxy, IDisposable
    {
        /// <summary>
        /// Holds the native handle for the proxy's whole lifetime; IsEmpty and all three version
        /// properties read from it.
        /// </summary>
        private readonly NativeServiceInfo m_native = new NativeServiceInfo();
        #region IServiceProxy's Members
        public virtual void SetNativeService(IntPtr impl)
        {
            // Hands the pointer to m_native, after which the version properties report on that
            // service.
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
        #region IMonitorController Members
        public virtual bool GetFbInstance(ulong elementId, ref string szFbInstance)
        {
            // Scratch value for the fuller overload's extra ref argument; whatever it writes back
            // is dropped.
            ulong _h = (ulong)(0);
            return GetFbInstance(elementId, ref szFbInstance, ref _h);
        }

        public virtual bool ModifyValue(Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO stInfo)
        {
            // Forwards with 0 as the extra argument, so this call equals ModifyValue(stInfo, 0).
            return ModifyValue(stInfo, (int)(0));
        }

        public virtual bool ModifyValueEX(Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO stInfo, ref STDYNAMIC_LABEL_INFOEX stBitDeviceLabel)
        {
            return ModifyValueEX(stInfo, (int)(0), ref stBitDeviceLabel);
        }
        #endregion
        #region IDisposable Members
        /// <summary>
        /// With explicitDisposing false nothing is released, so m_native is only freed through
        /// Dispose().
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool explicitDisposing)
        {
            if (explicitDisposing) {
                try {

                } finally { ((IDisposable)(m_native)).Dispose(); }

            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Stops the runtime from also running a finalizer after resources were already
            // released.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
