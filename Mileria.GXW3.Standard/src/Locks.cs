using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard
{
    // The Standard library's native lock types, laid out as the C++/CLI parts' Module1 functions use
    // them: they construct, enter and leave them through the addresses (see e.g. MonitorLockConstruct,
    // RecursiveMutexConstruct).

    /// <summary>A monitor: its first 4 bytes hold the GC handle of the object locked on.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct MonitorLock
    {
        /// <summary>Holds the address of the MonitorLock it entered, to leave it on destruction.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct ScopedLock
        {
        }
    }

    /// <summary>A recursive mutex: a Windows critical section (24 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct RecursiveMutex
    {
        /// <summary>Holds the address of the RecursiveMutex it entered, to leave it on destruction.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct ScopedLock
        {
        }
    }
}

namespace Mileria.GXW3.Standard.Noncopyable_
{
    /// <summary>The empty base of the Standard library's non-copyable classes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct Noncopyable
    {
    }
}
