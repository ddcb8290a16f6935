// The C++ runtime and native functions that this mixed assembly's native half (src/Module1*.cs,
// the Module1 half of src/Mileria.GXW3.Controller.SymbolPos.Managed.Search.Proxy.cs and part 191)
// calls and the decompiler left out, on the in-process heap stand-in (CppRuntime). No managed file
// of the assembly calls that native half; the container growth and copy operations, whose element
// layout nothing here gives, refuse with NotSupportedException rather than guess it.
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.SymbolPos.Native.Search;
using DtvBodyItem = Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem;

/// <summary>A gcroot slot (4 bytes: a GCHandle value) of the native proxies.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ga { }

/// <summary>An msclr auto handle slot (4 bytes: a GCHandle value).</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct rf { }

internal partial class Module1
{
    // ---- statics set by the module's initialisers (error categories and the like) ------------

    internal static int asy, atr, att, atv, cdq, cds, cdx, cdz;

    /// <summary>A static object of the runtime: a fresh block whose address identifies it.</summary>
    private static unsafe int StaticObject() { return (int)CppRuntime.CppHeap.New(4); }

    /// <summary>Insert on a vector of 8-byte values: at its end.</summary>
    internal static unsafe void dep(std.ij* vector, ulong* value) { cso(vector, value); }

    internal static int bwj() { return StaticObject(); }
    internal static int bwk() { return StaticObject(); }
    internal static int bwl() { return StaticObject(); }
    internal static int bwp() { return StaticObject(); }
    internal static int czm() { return StaticObject(); }
    internal static int czn() { return StaticObject(); }
    internal static int drw() { return StaticObject(); }
    internal static int drx() { return StaticObject(); }

    /// <summary>The module's static initialisers: the four static fields.</summary>
    internal static void ckm()
    {
        cdz = czm();
        cdx = czn();
        cds = drw();
        cdq = drx();
    }

    /// <summary>The module's exit handler: nothing of the stand-in's heap outlives the process.</summary>
    internal static void dkg() { }

    internal static unsafe int _atexit_m(delegate*<void> handler)
    {
        AppDomain.CurrentDomain.ProcessExit += (s, e) => handler();
        return 0;
    }

    // ---- CRT -------------------------------------------------------------------------------------

    internal static unsafe int* _errno()
    {
        return CppRuntime.Crt.Errno();
    }

    internal static void _invalid_parameter_noinfo() { }

    internal static unsafe void* memmove(void* dest, void* src, uint size)
    {
        return CppRuntime.Crt.MemMove(dest, src, size);
    }

    internal static unsafe void* @new(uint size) { return CppRuntime.CppHeap.New(size); }

    /// <summary>The aligned allocation of large blocks: the same heap here.</summary>
    internal static unsafe void* dcx(uint size) { return CppRuntime.CppHeap.New(size); }

    internal static void clo() { throw new OutOfMemoryException("bad allocation"); }
    internal static void bdc() { throw new InvalidOperationException("vector<T> too long"); }
    internal static void bsr() { throw new InvalidOperationException("vector<T> too long"); }
    internal static void bsy() { throw new InvalidOperationException("vector<T> too long"); }

    // ---- heap blocks and shared counts -----------------------------------------------------------

    internal static unsafe void FreeBlock(uint pointer) { CppRuntime.CppHeap.Free((void*)pointer); }

    internal static void bgk(uint counter) { cmz(counter); }
    internal static void bsz(uint pointer) { FreeBlock(pointer); }
    internal static void btl(uint pointer) { FreeBlock(pointer); }
    internal static void btp(uint pointer) { FreeBlock(pointer); }
    internal static void cta(uint pointer) { FreeBlock(pointer); }
    internal static void eku(uint pointer) { FreeBlock(pointer); }
    internal static void don(uint pointer) { FreeBlock(pointer); }

    /// <summary>Destroys a container (first, last, end words at 0, +4, +8): frees its block, leaves it empty.</summary>
    internal static unsafe void Tidy(void* container)
    {
        uint first = *(uint*)container;
        if (first != 0)
        {
            FreeBlock(first);
        }
        *(int*)container = 0;
        *(int*)((byte*)container + 4) = 0;
        *(int*)((byte*)container + 8) = 0;
    }

    internal static unsafe void azz(void* p) { Tidy(p); }
    internal static unsafe void bpp(void* p) { Tidy(p); }
    internal static unsafe void brv(void* p) { Tidy(p); }
    internal static unsafe void bry(void* p) { Tidy(p); }
    internal static unsafe void bso(void* p) { Tidy(p); }
    internal static unsafe void bss(void* p) { Tidy(p); }
    internal static unsafe void bsz(void* p) { Tidy(p); }
    internal static unsafe void bth(void* p) { Tidy(p); }
    internal static unsafe void btl(void* p) { Tidy(p); }
    internal static unsafe void btp(void* p) { Tidy(p); }
    internal static unsafe void ctl(void* p) { Tidy(p); }
    internal static unsafe void dfk(void* p) { Tidy(p); }
    internal static unsafe void dfn(void* p) { Tidy(p); }
    internal static unsafe void dnl(void* p) { Tidy(p); }
    internal static unsafe void dnp(void* p) { Tidy(p); }
    internal static unsafe void dnw(void* p) { Tidy(p); }
    internal static unsafe void dnz(void* p) { Tidy(p); }
    internal static unsafe void dog(void* p) { Tidy(p); }
    internal static unsafe void dol(void* p) { Tidy(p); }
    internal static unsafe void dom(void* p) { Tidy(p); }
    internal static unsafe void don(void* p) { Tidy(p); }
    internal static unsafe void doq(void* p) { Tidy(p); }
    internal static unsafe void dxk(void* p) { Tidy(p); }
    internal static unsafe void dxl(void* p) { Tidy(p); }
    internal static unsafe void dxm(void* p) { Tidy(p); }
    internal static unsafe void dxn(void* p) { Tidy(p); }

    /// <summary>Destroys an element in place (flags 0: its memory stays); the stand-in's items own nothing.</summary>
    internal static unsafe void dwm(DtvBodyItem* item, uint flags) { }
    internal static unsafe void dwn(void* item, int flags) { }
    internal static unsafe void dwo(void* item, int flags) { }

    // ---- gcroot / auto handle slots ---------------------------------------------------------------

    /// <summary>The managed object a gcroot slot holds; null when empty.</summary>
    internal static unsafe object azg(ga* slot)
    {
        int handle = *(int*)slot;
        return handle == 0 ? null : ((GCHandle)new IntPtr(handle)).Target;
    }

    internal static unsafe Mileria.GXW3.Entity.Managed.EntityProvider bse(rf* slot)
    {
        return (Mileria.GXW3.Entity.Managed.EntityProvider)azg((ga*)slot);
    }

    /// <summary>Puts a new object in an msclr auto handle slot, freeing the one it held.</summary>
    internal static unsafe void bur(msclr.pk* slot, Mileria.GXW3.Entity.Managed.EntityProvider value)
    {
        int old = *(int*)slot;
        if (old != 0)
        {
            ((GCHandle)new IntPtr(old)).Free();
        }
        *(int*)slot = value == null ? 0 : (int)(IntPtr)GCHandle.Alloc(value);
    }

    // ---- stream buffer (get area: next at +28, first at +12) --------------------------------------

    internal static unsafe sbyte* ctw(std.ew* buffer) { return (sbyte*)(*(int*)((byte*)buffer + 28)); }
    internal static unsafe sbyte* ctx(std.ew* buffer) { return (sbyte*)(*(int*)((byte*)buffer + 12)); }
    internal static unsafe void ctt(std.ew* buffer, int off) { *(int*)((byte*)buffer + 28) += off; }

    // ---- service proxies of the diagram engine (not in this suite's native layer) -----------------

    internal static unsafe bool bxa(std.oz* detacher, std.pa* service) { return false; }
    internal static unsafe bool bxd(std.oz* detacher, std.pa* service) { return false; }
    internal static unsafe bool bxg(std.oz* detacher, std.pa* service) { return false; }
    internal static unsafe bool bxj(std.oz* detacher, std.pa* service) { return false; }

    // ---- container growth and copies ---------------------------------------------------------------

    private static NotSupportedException NoLayout()
    {
        return new NotSupportedException("The native container's element layout is not in this stand-in.");
    }

    internal static unsafe void bsv(void* self, uint capacity) { throw NoLayout(); }
    internal static unsafe void btd(void* self, uint capacity) { throw NoLayout(); }
    internal static unsafe void bti(void* self, uint capacity) { throw NoLayout(); }
    internal static unsafe std.pf* bxv(std.po* self, int position, std.pf* value) { throw NoLayout(); }
    internal static unsafe void bpz(void* self, void* value) { throw NoLayout(); }
    internal static unsafe void bac(void* self, void* right) { throw NoLayout(); }
    internal static unsafe void btt(void* self, int right) { throw NoLayout(); }
    internal static unsafe void dop(void* self, int right) { throw NoLayout(); }
    internal static unsafe std.ajt* dzf(std.ajt* first, std.ajt* last, std.ajt* dest, std.ajs* al) { throw NoLayout(); }
    internal static unsafe std.ajv* dzh(std.ajv* first, std.ajv* last, std.ajv* dest, std.aju* al) { throw NoLayout(); }
    internal static unsafe std.ais* dzj(std.ais* first, std.ais* last, std.ais* dest, std.agv* al) { throw NoLayout(); }
    internal static unsafe std.hu* dzl(std.hu* first, std.hu* last, std.hu* dest, std.ajw* al) { throw NoLayout(); }
}
