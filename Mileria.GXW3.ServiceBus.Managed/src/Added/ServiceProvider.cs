using System;

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>
    /// The parts' door to the service bus: services are provided by key through the one broker,
    /// which caches them; a service asked for by type is keyed by the type's full name.
    /// </summary>
    public class ServiceProvider
    {
        public bool ProvideService<T>(out T service)
        {
            return ProvideService(out service, typeof(T).FullName);
        }

        /// <summary>
        /// False, with service left null, when no service stands under key or it is no T.
        /// </summary>
        public bool ProvideService<T>(out T service, string key)
        {
            IService provided = null;
            service = default(T);
            if (!Mileria.GXW3.ServiceBus.ServiceBroker.Instance.ProvideService(key, ref provided, null) || !(provided is T))
            {
                return false;
            }
            service = (T)provided;
            return true;
        }

        public bool PreparePreload(string path)
        {
            return Mileria.GXW3.ServiceBus.ServiceBroker.Instance.PreparePreload(path);
        }

        public bool Preload()
        {
            return Mileria.GXW3.ServiceBus.ServiceBroker.Instance.Preload();
        }

        public void SavePreloadList(string path)
        {
            Mileria.GXW3.ServiceBus.ServiceBroker.Instance.SavePreloadList(path);
        }
    }
}
