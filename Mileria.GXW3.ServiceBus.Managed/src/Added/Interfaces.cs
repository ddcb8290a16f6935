using System;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>
    /// A service the bus provides by key: implementation classes and proxies both are services.
    /// </summary>
    public interface IService
    {
    }

    /// <summary>
    /// A service that lives as long as the bus: it is kept in the module cache, which no limit
    /// applies to.
    /// </summary>
    public interface IModule
    {
    }

    /// <summary>
    /// The managed face of a native service: the broker loads the native side and hands its
    /// address to SetNativeService; IsEmpty tells whether it still has one.
    /// </summary>
    public interface IServiceProxy : IService
    {
        void SetNativeService(IntPtr impl);

        bool IsEmpty();

        Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get; }

        Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get; }

        Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get; }
    }
}

namespace Mileria.GXW3.ServiceBus
{
    using Mileria.GXW3.ServiceBus.Managed;

    /// <summary>
    /// The broker behind the service bus: the managed server calls back into it to load a proxy's
    /// native side, and the native side calls back to detach an unloaded library.
    /// </summary>
    internal unsafe interface IServiceBroker
    {
        void Clear();

        bool CountReference();

        void LimitCache(UInt32 size);

        UInt32 GetLimitCacheSize();

        void DetachNativeService(std.dg* libName);

        bool LoadNativeImplService(string key, ref IServiceProxy proxy, string baseDir);
    }
}
