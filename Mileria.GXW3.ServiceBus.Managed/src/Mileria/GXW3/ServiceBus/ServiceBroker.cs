/*
 * Broker singleton that pairs the managed ServiceServer with a native server reached through a raw
 * pointer. Each member locks on the broker so that both servers change together. It then calls
 * GC.KeepAlive, so the broker, and with it its finalizer, stays alive until the native calls
 * return. Disposal and finalization both go through DestroyNativeServiceBroker.
 */
using System;
using System.Runtime.InteropServices;

using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using System.Runtime.ExceptionServices;

namespace Mileria.GXW3.ServiceBus
{
    unsafe internal partial class ServiceBroker : Singleton<ServiceBroker>, IServiceBroker, IDisposable
    {
        /// <summary>
        /// Raw pointer used by Clear, LimitCache, GetLimitCacheSize and DetachNativeService; the
        /// garbage collector does not track it.
        /// </summary>
        private Mileria.GXW3.ServiceBus.Native.ServiceServer* m_nServer;
        private Mileria.GXW3.ServiceBus.Managed.ServiceServer m_mServer;
        private std.dz* m_preloadSrc;
        private std.ea* m_PreloadList;

        /// <summary>
        /// The finalizer and Dispose(bool) both destroy the native broker, so the native pointers
        /// are not valid afterwards.
        /// </summary>
        ~ServiceBroker()
        {
            DestroyNativeServiceBroker();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
        {
            try
            {
                if (disposing)
                {
                    //
                    // managed dispose
                    //
                    DestroyNativeServiceBroker();
                }
                else
                {
                    //
                    // managed finalize
                    //
                    DestroyNativeServiceBroker();
                }
            }
            finally
            { }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region IServiceBroker メンバ

        /// <summary>
        /// Proxies are disposed first because the managed Clear alone drops them undisposed; the
        /// native side is cleared last.
        /// </summary>
        public unsafe void Clear()
        {
            lock (this)
            {
                m_mServer.ReleaseNativeCache();
                m_mServer.Clear(); ;
                unsafe
                {
                    Module1.blt(m_nServer);
                }
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool CountReference()
        {
            return true;
        }

        public unsafe void LimitCache(UInt32 size)
        {
            lock (this)
            {
                m_mServer.LimitCache(size);

                unsafe
                {
                    // The same limit goes to the managed implementation cache and to the native
                    // side, keeping both bounds equal.
                    Module1.bum(m_nServer->GetKeyClassificationIIWorkObjCenter(), size);
                }
            }
            GC.KeepAlive(this);
        }

        public unsafe UInt32 GetLimitCacheSize()
        {
            UInt32 ret;
            lock (this)
            {
                m_mServer.GetLimitCacheSize();
                // The reported size comes from the native server's ServiceObjCacheMaxCount.
                ret = m_nServer->ServiceObjCacheMaxCount;
                GC.KeepAlive(this);
            }

            return ret;
        }

        #endregion

        #region IServiceBrokerCenter メンバ

        /// <summary>
        /// Forwards libName to the native server under the same lock as the other members.
        /// </summary>
        public virtual unsafe void DetachNativeService(std.dg* libName)
        {
            lock (this)
            {
                unsafe
                {
                    Module1.blw(m_nServer, libName);
                }
            }
            GC.KeepAlive(this);
        }

        #endregion
    }
}
