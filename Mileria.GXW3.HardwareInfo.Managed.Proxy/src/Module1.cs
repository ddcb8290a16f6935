using System;
using Mileria.GXW3.HardwareInfo.Native;

/// <summary>
/// The native functions of this proxy assembly: the C++ heap, and the registration of the native
/// hardware catalogue service whose handle a NativeBuffer keeps.
/// </summary>
internal static unsafe partial class Module1
{
    internal static void* @new(uint size)
    {
        return CppRuntime.CppHeap.New(size);
    }

    internal static void delete(void* p, uint size)
    {
        CppRuntime.CppHeap.Delete(p, size);
    }

    /// <summary>Registers the native service object; the handle is what xp releases.</summary>
    internal static uint AttachNativeService(IntPtr impl)
    {
        return HWInfoCatalogue.Attach(impl);
    }

    /// <summary>Releases the native service registered under the handle.</summary>
    internal static void xp(uint handle)
    {
        HWInfoCatalogue.Release(handle);
    }
}
