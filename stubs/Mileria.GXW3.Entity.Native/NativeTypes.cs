// Stand-in for the native project database's C++ types that the managed entity layer holds
// pointers to: each is a small block of native memory whose first field names the in-memory
// record (see Database.cs).
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Native
{
    /// <summary>The native event kinds a slot listens to.</summary>
    public enum Events
    {
        Created = 1,
        Updating = 2,
        Updated = 3,
        Deleting = 4,
        Deleted = 5,
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct EntityProvider
    {
        public int Handle;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct EntityProviderImpl
    {
        public int Handle;
    }
}

namespace Mileria.GXW3.Entity.Native.Framework
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Context
    {
        public int Depth;
        public sbyte Open;
    }

    /// <summary>A native element: the id of its record in the database.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IElement
    {
        public ulong Id;
    }

    /// <summary>A native slot: the id under which its callback is registered.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ISlot
    {
        public ulong Id;
    }
}
