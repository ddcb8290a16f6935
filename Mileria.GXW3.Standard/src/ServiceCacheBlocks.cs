using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard
{
    // The Standard library's native cache types that the ServiceBus part's Module1 functions use,
    // laid out as they read them: a size-limited cache holds its limit at +4 and its two containers
    // at +8 and +16 (see bum, bun, bue, bul in the ServiceBus part).

    /// <summary>Empty base of a cached entry.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct gi
    {
    }

    /// <summary>An object an owning pointer hands over (released by its holder).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct hw
    {
    }

    /// <summary>A size-limited cache of library handles: limit at +4, list at +8, map at +16.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    public struct LibraryHandleCache
    {
    }

    /// <summary>A size-limited cache of service objects: limit at +4, list at +8, map at +16.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    public struct ServiceObjectCache
    {
    }
}
