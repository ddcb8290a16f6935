/*
 * Resolves service keys to IService instances for the managed side of the service bus, checking
 * caches before creating anything. ProvideService looks in the LRU implementation cache, then the
 * module dictionary, then the proxy dictionary. On a miss it builds a ServiceProperty from the
 * working path, key and base directory, tries a managed implementation first, and falls back to a
 * proxy whose native side the broker must load. IModule implementations go to an unbounded
 * dictionary and other implementations to the size-limited LRU map. Proxies stay cached until
 * ReleaseNativeCache disposes them, which Dispose and the finalizer both call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.AppEnvironment.Managed;
using System.Runtime.ExceptionServices;

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class ServiceServer : IDisposable
    {
        /// <summary>
        /// Broker that ProvideProxyService asks to load the native implementation behind each newly
        /// created proxy.
        /// </summary>
        private IServiceBroker m_broker;
        private string m_workingPath;
        Mileria.GXW3.AppEnvironment.Managed.Version m_appVersion;

        /// <summary>
        /// Passed to GetService as the constructor cache for implementation types; the next field
        /// plays the same role for proxy types.
        /// </summary>
        LruMap<string, Func<IService>> m_implConstructorCache;
        LruMap<string, Func<IService>> m_proxyConstructorCache;
        /// <summary>
        /// Only this cache has a settable Limit, via LimitCache; the module and proxy dictionaries
        /// grow until Clear or ReleaseNativeCache empties them.
        /// </summary>
        LruMap<string, IService> m_implCache;
        Dictionary<string, IServiceProxy> m_proxyCache;
        Dictionary<string, IService> m_moduleCache;

        public
        ServiceServer(IServiceBroker broker, string workingPath, Mileria.GXW3.AppEnvironment.Managed.Version v)
        {
            m_broker = broker;
            m_workingPath = workingPath;
            m_appVersion = v;
            m_implConstructorCache = new LruMap<string, Func<IService>>();
            m_proxyConstructorCache = new LruMap<string, Func<IService>>();
            m_implCache = new LruMap<string, IService>();
            m_proxyCache = new Dictionary<string, IServiceProxy>();
            m_moduleCache = new Dictionary<string, IService>();
        }
        
        /// <summary>
        /// Runs the same proxy release as Dispose, for servers that were never disposed explicitly.
        /// </summary>
        ~ServiceServer()
        {
            ReleaseNativeCache();
        }

        #region public method
        /// <summary>
        /// Empties all five caches without disposing any proxy, so callers holding native proxies
        /// call ReleaseNativeCache first, as ServiceBroker.Clear does.
        /// </summary>
        public void
        Clear()
        {
            m_moduleCache.Clear();
            m_proxyCache.Clear();
            m_implCache.Clear();
            m_proxyConstructorCache.Clear();
            m_implConstructorCache.Clear();
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool
        ProvideService(string key, ref IService service, string baseDir)
        {
            IServiceProxy proxy = null;
            // The first hit wins, so a key present in several caches resolves to its
            // implementation before its module or proxy.
            if (m_implCache.Find(key, out service))
            {
                return true;
            }
            else if (m_moduleCache.TryGetValue(key, out service))
            {
                return true;
            }

            proxy = null;
            // A cached proxy is revalidated rather than returned directly, because its native side
            // may have become empty.
            if (m_proxyCache.TryGetValue(key, out proxy))
            {
                return ProvideProxyService(key, ref proxy, ref service, baseDir);
            }

            // If Initialize fails, nothing is cached and the call fails; afterwards the resolved
            // prop.Key and prop.BaseDir are used, not the raw arguments.
            var prop = new ServiceProperty(m_workingPath, key, baseDir);
            
            if (prop.Initialize() == false)
            {
                return false;
            }

            var creationBaseDir = prop.BaseDir;
            var keyName = prop.Key;

            // The public overload checks both caches again under the resolved key before creating
            // anything; a proxy is tried only if no implementation can be created.
            if (ProvideImplService(keyName, ref service, creationBaseDir))
            {
                return true;
            }
            else 
            {
                // proxy is still null on this path, so a fresh proxy is created.
                return ProvideProxyService(prop, ref proxy, ref service) ? true : false;
            }
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool
        ProvideImplService(ServiceProperty prop, ref IService service)
        {
            var fullName = prop.FullName;
            var implPath = prop.ImplPath;
            var key = prop.Key;
            var constructorCache = m_implConstructorCache;
            // A null result means no implementation object could be obtained for this key, and
            // nothing is cached.
            var impl = GetService(constructorCache, key, implPath, fullName, true);
            if (null == impl) { return false; }

            service = impl;
            // Modules go to the plain dictionary, so the LRU limit never evicts them;
            // Dictionary.Add throws if the key is already present.
            if (impl is IModule)
            {
                m_moduleCache.Add(prop.Key, impl);
                return true;
            }
            else
            {
                // The return value is the LRU map's Add result, so a refused insert reports
                // failure even though service is already set.
                return m_implCache.Add(prop.Key, impl);
            }
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool
        ProvideImplService(string key, ref IService service, string baseDir)
        {
            if (m_implCache.Find(key, out service))
            {
                return true;
            }
            else if (m_moduleCache.TryGetValue(key, out service))
            {
                return true;
            }
            var prop = new ServiceProperty(m_workingPath, key, baseDir);

            if (prop.Initialize() == false)
            {
                return false;
            }

            return ProvideImplService(prop, ref service);
        }

        public void
        ReleaseNativeCache()
        {
            // Proxies that implement IDisposable are disposed before the dictionary is emptied;
            // other proxies are only dropped.
            if (m_proxyCache.Count > 0)
            {
                foreach (var proxy in m_proxyCache.Values)
                {
                    var disposable = proxy as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }

                m_proxyCache.Clear();
            }
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool
        ProvideProxyService(ServiceProperty prop, ref IServiceProxy proxy, ref IService service)
        {
            var proxyName = prop.FullProxyName;
            var proxyPath = prop.ProxyPath;
            var key = prop.Key;

            var constructorCache = m_proxyConstructorCache;
            // The as cast yields null when the created object is not an IServiceProxy, which is
            // handled the same way as a creation failure.
            var result = GetService(constructorCache, key, proxyPath, proxyName, false) as IServiceProxy;
            if (null == result) { return false; }
            proxy = result;

            var broker = m_broker;
            var creationBaseDir = prop.BaseDir;
            var keyName = prop.Key;
            // The broker receives proxy by ref, so the value cached and returned is whatever it
            // leaves there; on failure nothing is cached.
            bool ret = broker.LoadNativeImplService(keyName, ref proxy, creationBaseDir);
            if (ret == false) { return false; }

            // Dictionary.Add throws on a duplicate key; this point is reached only after a
            // proxy-cache miss or after the stale entry was removed.
            m_proxyCache.Add(prop.Key, proxy);

            service = proxy;
            return ret;
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool
        ProvideProxyService(string key, ref IServiceProxy proxy, ref IService service, string baseDir)
        {
            /**
             * サービスの消失対策
             * プロキシサービスの初期化に失敗した場合が挙げられるが、
             * なんらかの原因でアンロードされた場合にも対策可能？
             */
            var cachedProxyService = proxy as IServiceProxy;
            // A non-empty proxy is reused as is; an empty one is removed from the cache and
            // rebuilt with a fresh ServiceProperty.
            if (cachedProxyService != null && !cachedProxyService.IsEmpty())
            {
                service = proxy;
                return true;
            }

            m_proxyCache.Remove(key);

            var prop = new ServiceProperty(m_workingPath, key, baseDir);

            if (prop.Initialize() == false)
            {
                return false;
            }

            return ProvideProxyService(prop, ref proxy, ref service);
        }

        /// <summary>
        /// Only the implementation LRU cache is bounded by this size.
        /// </summary>
        public void LimitCache(UInt32 size)
        {
            m_implCache.Limit = (int)size;
        }

        public UInt32 GetLimitCacheSize()
        {
            return (uint)m_implCache.Limit;
        }

        #endregion


        #region Dispose Control
        /// <summary>
        /// Both branches release the cached proxies the same way, so explicit disposal and
        /// finalization have the same effect.
        /// </summary>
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
                    ReleaseNativeCache();
                }
                else
                {
                    //
                    // managed finalize
                    //
                    ReleaseNativeCache();
                }
            }
            finally
            { }
        }
        /// <summary>
        /// SuppressFinalize stops the finalizer from releasing proxies a second time after explicit
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
