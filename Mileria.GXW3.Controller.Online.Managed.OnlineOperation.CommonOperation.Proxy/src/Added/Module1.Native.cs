using System;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;

// The native functions of this mixed assembly that the decompiler left out, on the stand-ins: the
// release of a proxy's native session, the C++ heap, and the element copy/destroy helpers of the
// vectors of online operation structs. The stand-in structs own no heap memory, so an element is
// copied byte for byte and destroying one frees nothing.
internal partial class Module1
{
    /// <summary>Releases a native session handle.</summary>
    internal static void ebc(uint handle)
    {
        OnlineOperationEngine.Release(handle);
    }

    internal static unsafe void delete(void* p, uint size)
    {
        CppRuntime.CppHeap.Delete(p, size);
    }

    internal static unsafe void memmove(void* dest, void* src, uint size)
    {
        CppRuntime.Crt.MemMove(dest, src, size);
    }

    /// <summary>std::_Xlength_error: a vector would grow past its max_size.</summary>
    internal static void eai()
    {
        throw new OverflowException("vector<T> too long");
    }

    /// <summary>Allocates <paramref name="count"/> list nodes of 32 bytes.</summary>
    internal static unsafe std.re* eol(int allocator, uint count)
    {
        return (std.re*)CppRuntime.CppHeap.New(count * 32u);
    }

    internal static unsafe void ekk(_ST_SCANTIME_STEPLIST* dest, _ST_SCANTIME_STEPLIST* src)
    {
        *dest = *src;
    }

    internal static unsafe void eke(_ST_CONDDEVICETEST_INFO* dest, _ST_CONDDEVICETEST_INFO* src)
    {
        *dest = *src;
    }

    internal static unsafe void eum(_ST_CONDDEVICETEST_INFO* p, uint flags)
    {
    }

    /// <summary>Copies [first, last) into uninitialized memory at dest; returns the end of the copy.</summary>
    internal static unsafe _ST_SCANTIME_STEPLIST* eui(_ST_SCANTIME_STEPLIST* first, _ST_SCANTIME_STEPLIST* last, _ST_SCANTIME_STEPLIST* dest, std.qv* al)
    {
        for (; first != last; first++, dest++)
        {
            ekk(dest, first);
        }
        return dest;
    }

    internal static unsafe _ST_SCANTIME_STEPLIST* ete(_ST_SCANTIME_STEPLIST* first, _ST_SCANTIME_STEPLIST* last, _ST_SCANTIME_STEPLIST* dest, std.qv* al)
    {
        return eui(first, last, dest, al);
    }

    internal static unsafe _ST_CONDDEVICETEST_INFO* euj(_ST_CONDDEVICETEST_INFO* first, _ST_CONDDEVICETEST_INFO* last, _ST_CONDDEVICETEST_INFO* dest, std.qx* al)
    {
        for (; first != last; first++, dest++)
        {
            eke(dest, first);
        }
        return dest;
    }

    internal static unsafe _ST_CONDDEVICETEST_INFO* etj(_ST_CONDDEVICETEST_INFO* first, _ST_CONDDEVICETEST_INFO* last, _ST_CONDDEVICETEST_INFO* dest, std.qx* al)
    {
        return euj(first, last, dest, al);
    }
}
