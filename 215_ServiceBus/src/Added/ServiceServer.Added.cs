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
                creator = InstanceCreator.GetCreator<IService>(Assembly.LoadFrom(path), fullName);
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
