using System;
using Mileria.GXW3.Controller.Comparison.Native;

namespace Mileria.GXW3.Standard
{
    /// <summary>
    /// The native functions of this proxy assembly: the C++ heap, and the native comparer of the
    /// comparison engine whose handle the proxy's block keeps.
    /// </summary>
    internal static unsafe class NativeModule
    {
        internal static void* @new(uint size)
        {
            return CppRuntime.CppHeap.New(size);
        }

        internal static void delete(void* p, uint size)
        {
            CppRuntime.CppHeap.Delete(p, size);
        }

        /// <summary>Registers the native comparer; the handle is what ReleaseHandle releases.</summary>
        internal static uint AttachNativeService(IntPtr impl)
        {
            return NativeComparers.Attach(impl);
        }

        internal static void ReleaseHandle(uint handle)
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
}
