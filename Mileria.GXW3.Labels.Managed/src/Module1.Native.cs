// The native functions of this mixed assembly that its managed files call, forwarded to the
// stand-ins in stubs/: the C++ heap (stubs/CppRuntime) and the label engine's handles
// (stubs/Mileria.GXW3.Labels.Native).
using CppRuntime;
using Mileria.GXW3.Labels.Native;

internal static unsafe partial class Module1
{
    /// <summary>Hands a native object's handle back to the label engine.</summary>
    internal static void alo(uint handle)
    {
        LabelHandles.Release(handle);
    }

    /// <summary>operator delete.</summary>
    internal static void delete(void* p, uint size)
    {
        CppHeap.Delete(p, size);
    }

    /// <summary>free, for the buffers msclr's marshalling made.</summary>
    internal static void bgy(void* p)
    {
        CppHeap.Free(p);
    }

    internal static void __ExceptionPtrCopy(void* destination, void* source)
    {
        ExceptionPtr.Copy(destination, source);
    }

    internal static void __ExceptionPtrDestroy(void* p)
    {
        ExceptionPtr.Destroy(p);
    }
}
