using System;
using Mileria.GXW3.Controller.Comparison.Native;

/// <summary>
/// The native functions of this proxy assembly: the C++ heap, and the native comparers of the
/// comparison engine whose handles the proxies' blocks keep.
/// </summary>
internal static unsafe class Module1
{
    internal static void* @new(uint size)
    {
        return CppRuntime.CppHeap.New(size);
    }

    internal static void delete(void* p, uint size)
    {
        CppRuntime.CppHeap.Delete(p, size);
    }

    /// <summary>Registers the native comparer; the handle is what st releases.</summary>
    internal static uint AttachNativeService(IntPtr impl)
    {
        return NativeComparers.Attach(impl);
    }

    internal static void st(uint handle)
    {
        NativeComparers.Release(handle);
    }

    internal static int CompareSimple(uint handle, ulong lhs, ulong rhs)
    {
        return NativeComparers.CompareSimple(handle, lhs, rhs);
    }

    internal static int CompareDetail(uint handle, ulong id)
    {
        return NativeComparers.CompareDetail(handle, id);
    }
}
