// Stand-in for the maker's native service bus engine: the native ServiceServer object (241 bytes),
// laid out as the ServiceBus part's Module1 functions use it (library container at +49, service map
// at +81, service object cache at +113 whose limit sits at +117, library cache at +161, preload list
// at +209), the native IService, and the gcroot that ties a loaded library to its managed broker.
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.ServiceBus.Native
{
    [StructLayout(LayoutKind.Explicit, Size = 241)]
    public unsafe struct ServiceServer
    {
        /// <summary>The limit of the service object cache (the +4 field of the cache at +113).</summary>
        [FieldOffset(117)] public uint ServiceObjCacheMaxCount;

        /// <summary>The service object cache, at +113.</summary>
        public Mileria.GXW3.Standard.ServiceObjectCache* GetKeyClassificationIIWorkObjCenter()
        {
            fixed (ServiceServer* p = &this)
            {
                return (Mileria.GXW3.Standard.ServiceObjectCache*)((byte*)p + 113);
            }
        }
    }

    /// <summary>A native service object: the proxies are handed its address.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IService
    {
    }
}

namespace Mileria.GXW3.ServiceBus.Native.aa.__l2
{
    /// <summary>A loaded library's release hook: its name (a wstring) and, at +24, the gcroot of the broker.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct LibraryReleaseHook
    {
    }
}

/// <summary>gcroot of the managed IServiceBroker: its GC handle in the first 4 bytes.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ServiceBrokerHandle
{
}
