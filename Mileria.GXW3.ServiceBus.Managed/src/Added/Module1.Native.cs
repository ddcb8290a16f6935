using System;
using System.Runtime.InteropServices;

using Mileria.GXW3.ServiceBus.Native;

// The native half of this mixed assembly that the decompiler left out: the C++ runtime's
// container, string and stream helpers the Module1 functions call, the Win32 lock calls, and the
// native ServiceServer's members, on the in-process stand-ins (CppRuntime,
// Mileria.GXW3.ServiceBus.Native). Container contents live in NativeServiceStore by the
// container's address: libraries at +49 of the server, native service objects at +81.
internal partial class Module1
{
    // ---- the native ServiceServer --------------------------------------------------------------

    internal static unsafe ServiceServer* CreateNativeServiceServer()
    {
        return NativeServiceStore.CreateServer();
    }

    internal static unsafe void DeleteNativeServiceServer(ServiceServer* h)
    {
        NativeServiceStore.DeleteServer(h);
    }

    /// <summary>
    /// Loads the library behind a proxy and creates its native service object; returns its
    /// address.
    /// </summary>
    internal static unsafe IntPtr LoadNativeService(ServiceServer* h, string libName)
    {
        NativeServiceStore.Attach((byte*)h + 49, libName, sizeof(IService));
        return NativeServiceStore.Attach((byte*)h + 81, libName, sizeof(IService));
    }

    /// <summary>Unloads a library and the native service created from it.</summary>
    internal static unsafe void blw(ServiceServer* h, std.dg* libName)
    {
        string name = bqe(libName);
        NativeServiceStore.Detach((byte*)h + 81, name);
        NativeServiceStore.Detach((byte*)h + 49, name);
    }

    internal static unsafe void bls(ServiceServer* h)
    {
        blt(h);
    }

    /// <summary>Sets the cache limit, the +4 field that bun and bmd read.</summary>
    internal static unsafe void bum(Mileria.GXW3.Standard.ServiceObjectCache* h, uint size)
    {
        *(uint*)((IntPtr)h + 4) = size;
    }

    internal static unsafe void buz(std.ga* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void buu(std.gb* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void bub(std.gc* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void cap(std.la* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void caf(std.jv* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void cal(std.jw* h) { NativeServiceStore.Clear(h); }

    // ---- containers whose contents the stand-in keeps by address -------------------------------

    internal static unsafe void bsg(std.hl* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void bys(std.hl* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void byt(std.hl* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void cqu(std.hl* h, std.gj* _Val) { NativeServiceStore.Attach(h, ((IntPtr)_Val).ToString(), 8); }
    internal static unsafe void byl(std.hk* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void byj(std.hj* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void byx(std.hm* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void byy(std.hn* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void bzc(std.ge* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void bzg(std.ht* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void bzu(std.ie* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void bzz(std.ig* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void caz(std.ij* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void cbe(std.ik* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void cbi(std.il* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void cbn(std.im* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void bsz(std.gd* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void bvs(std.fn* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void bvg(std.fo* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void eov(std.ix* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void eow(std.iy* h) { NativeServiceStore.Clear(h); }
    internal static unsafe void cog(std.jo* h, std.kl* al) { NativeServiceStore.Clear(h); }

    /// <summary>A list's head node (two links), allocated; its address in 32 bits as the callers store it.</summary>
    internal static unsafe int cso(std.kl* h)
    {
        return (int)CppRuntime.CppHeap.New(8);
    }

    /// <summary>Steps a list iterator to the next node (the link at +0).</summary>
    internal static unsafe void cea(std.kk* h)
    {
        *(int*)h = *(int*)(*(int*)h);
    }

    /// <summary>Inserts the 56-byte element at position, growing the vector (first, last, end at 0, +4, +8).</summary>
    internal static unsafe std.gg* cou(std.ge* h, int position, std.gg* n)
    {
        int first = *(int*)h;
        int last = *(int*)((IntPtr)h + 4);
        int count = (last - first) / 56;
        int capacity = count == 0 ? 1 : count * 2;
        byte* block = (byte*)CppRuntime.CppHeap.New((uint)(capacity * 56));
        int before = position - first;
        Buffer.MemoryCopy((void*)first, block, before, before);
        Buffer.MemoryCopy((void*)n, block + before, 56, 56);
        Buffer.MemoryCopy((void*)position, block + before + 56, last - position, last - position);
        CppRuntime.CppHeap.Free((void*)first);
        *(int*)h = (int)block;
        *(int*)((IntPtr)h + 4) = (int)block + (count + 1) * 56;
        *(int*)((IntPtr)h + 8) = (int)block + capacity * 56;
        return (std.gg*)(block + before);
    }

    /// <summary>Copy-constructs the 56-byte element at the address given.</summary>
    internal static unsafe void eud(int where, std.gg* val)
    {
        Buffer.MemoryCopy(val, (void*)where, 56, 56);
    }

    // ---- heap and shared pointers --------------------------------------------------------------

    internal static unsafe void delete(void* p, uint size)
    {
        CppRuntime.CppHeap.Delete(p, size);
    }

    internal static unsafe void bzl(std.kt* h, uint pointer)
    {
        CppRuntime.CppHeap.Free((void*)pointer);
    }

    internal static unsafe int equ(uint size)
    {
        return (int)CppRuntime.CppHeap.New(size);
    }

    internal static unsafe void eqv(int pointer)
    {
        CppRuntime.CppHeap.Free((void*)pointer);
    }

    /// <summary>Drops one use of a shared pointer's count block (uses at +4); the last use frees it.</summary>
    internal static unsafe void bjm(uint control)
    {
        int* uses = (int*)((IntPtr)control + 4);
        if (--*uses == 0)
        {
            CppRuntime.CppHeap.Free((void*)control);
        }
    }

    /// <summary>All bits below the highest set bit of value set as well.</summary>
    internal static uint eoo(uint value)
    {
        value |= value >> 1;
        value |= value >> 2;
        value |= value >> 4;
        value |= value >> 8;
        value |= value >> 16;
        return value;
    }

    // ---- wide strings (buffer or heap pointer at 0, length at +16, capacity at +20) ------------

    internal static void ecb()
    {
        throw new ArgumentOutOfRangeException("invalid string position");
    }

    /// <summary>Frees a heap buffer and leaves the string empty, inline.</summary>
    internal static unsafe void efb(std.dg* h)
    {
        if (8U <= *(uint*)((IntPtr)h + 20))
        {
            CppRuntime.CppHeap.Free((void*)(*(int*)h));
        }
        *(int*)((IntPtr)h + 16) = 0;
        *(int*)((IntPtr)h + 20) = 7;
        *(char*)h = '\0';
    }

    /// <summary>Copies _Right into the empty string h.</summary>
    internal static unsafe void ecr(std.dg* h, std.dg* _Right)
    {
        uint length = *(uint*)((IntPtr)_Right + 16);
        char* from = 8U > *(uint*)((IntPtr)_Right + 20) ? (char*)_Right : (char*)(*(int*)_Right);
        char* to = (char*)h;
        if (length >= 8U)
        {
            to = (char*)CppRuntime.CppHeap.New((length + 1) * 2);
            *(int*)h = (int)to;
            *(uint*)((IntPtr)h + 20) = length;
        }
        else
        {
            *(uint*)((IntPtr)h + 20) = 7;
        }
        Buffer.MemoryCopy(from, to, length * 2, length * 2);
        to[length] = '\0';
        *(uint*)((IntPtr)h + 16) = length;
    }

    internal static unsafe void edr(std.ff* h) { efb((std.dg*)h); }
    internal static unsafe void een(std.ff* h, std.ff* _Right) { ecr((std.dg*)h, (std.dg*)_Right); }

    /// <summary>Compares the string with _Ptr as wcscmp orders them.</summary>
    internal static unsafe int cpw(char* text, uint size, char* _Ptr, uint count)
    {
        uint n = size < count ? size : count;
        for (uint i = 0; i < n; i++)
        {
            if (text[i] != _Ptr[i])
            {
                return text[i] < _Ptr[i] ? -1 : 1;
            }
        }
        return size == count ? 0 : (size < count ? -1 : 1);
    }

    /// <summary>The first position at or after _Off where _Ptr stands; uint.MaxValue (npos) if none.</summary>
    internal static unsafe uint cpx(char* text, uint size, uint _Off, char* _Ptr, uint count)
    {
        for (uint i = _Off; i + count <= size; i++)
        {
            uint j = 0;
            while (j < count && text[i + j] == _Ptr[j])
            {
                j++;
            }
            if (j == count)
            {
                return i;
            }
        }
        return uint.MaxValue;
    }

    // ---- stream buffers (get area: first at +12, next at +28 in the narrow and wide buffers) ---

    internal static unsafe sbyte* epy(std.jg* h) { return (sbyte*)(*(int*)((IntPtr)h + 12)); }
    internal static unsafe sbyte* epx(std.jg* h) { return (sbyte*)(*(int*)((IntPtr)h + 28)); }
    internal static unsafe void epu(std.jg* h, int off) { *(int*)((IntPtr)h + 28) += off; }
    internal static unsafe char* epp(std.jf* h) { return (char*)(*(int*)((IntPtr)h + 12)); }
    internal static unsafe char* epo(std.jf* h) { return (char*)(*(int*)((IntPtr)h + 28)); }
    internal static unsafe void epl(std.jf* h, int off) { *(int*)((IntPtr)h + 28) += off * 2; }

    // ---- Win32 ----------------------------------------------------------------------------------

    internal static unsafe int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* cs, uint spinCount)
    {
        return CppRuntime.CriticalSections.Initialize(cs, spinCount);
    }

    internal static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs) { CppRuntime.CriticalSections.Delete(cs); }
    internal static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs) { CppRuntime.CriticalSections.Enter(cs); }
    internal static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs) { CppRuntime.CriticalSections.Leave(cs); }

    internal static uint GetLastError()
    {
        return (uint)Marshal.GetLastWin32Error();
    }
}
