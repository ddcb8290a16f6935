using System;
using System.IO;
using System.Reflection;

using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class ServiceServer
    {
        /// <summary>
        /// Creates the class fullName from the assembly at path. Its constructor is cached under
        /// key, so the assembly is looked in once per key; null when the assembly or the class is
        /// not there (impl tells which of the two caches is asked, for the implementation or the
        /// proxy).
        /// </summary>
        IService
        GetService(LruMap<string, Func<IService>> constructorCache, string key, string path, string fullName, bool impl)
        {
            Func<IService> creator;
            if (!constructorCache.Find(key, out creator))
            {
                if (!File.Exists(path))
                {
                    return null;
                }
                Assembly asm = Assembly.LoadFrom(path);
                Type type = asm.GetType(fullName);
                // A class of the service's name that is no service (096's DeviceAndBufferAllSerachAction)
                // is not its implementation: the proxy is tried then.
                creator = type != null && typeof(IService).IsAssignableFrom(type) ? InstanceCreator.GetCreator<IService>(asm, fullName) : null;
                if (null == creator)
                {
                    return null;
                }
                constructorCache.Add(key, creator);
            }
            return creator();
        }
    }
}
