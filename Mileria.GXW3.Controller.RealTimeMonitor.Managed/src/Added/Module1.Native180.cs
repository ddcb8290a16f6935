// The native functions that this assembly's Module1 code (src/homeless.h.cs: the device adapter's
// code tests and the C++ runtime it was compiled with) calls and the decompiler left out: the C
// runtime heap, the containers' release and allocation steps, a map's find, head node and erase,
// the narrow string's assignment, a wide stream buffer's get area, CString's comparison, ATL's
// throw and the gcroot read, in the 32-bit layouts their callers address (pointers in 4-byte
// fields, blocks from MfcHeap below 2 GB), and the device adapter's device-string test (on 223's
// device analyzer).
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

internal static unsafe partial class Module1
{
    /// <summary>A native global of the device adapter, zero until native code sets it.</summary>
    internal static uint dsx;

    private static void* Ptr(int value)
    {
        return (void*)(uint)value;
    }

    // ---- C runtime heap ------------------------------------------------------------------------

    /// <summary>operator delete.</summary>
    internal static void gfl(uint ptr)
    {
        MfcHeap.Free(Ptr((int)ptr));
    }

    internal static void free(uint ptr)
    {
        MfcHeap.Free(Ptr((int)ptr));
    }

    // Deleting destructors reached through owners of one pointer.
    internal static void hoa(uint ptr) { hoa((std.sw*)Ptr((int)ptr)); gfl(ptr); }
    internal static void hnk(uint ptr) { hnk((std.tb*)Ptr((int)ptr)); gfl(ptr); }
    internal static void hmm(uint ptr) { hmm((std.pu*)Ptr((int)ptr)); gfl(ptr); }
    internal static void hmq(uint ptr) { gfl(ptr); }
    internal static void hly(uint ptr) { gfl(ptr); }

    // ---- vectors: first, last and end-of-capacity pointers ---------------------------------------

    /// <summary>Releases a vector's buffer and leaves it empty.</summary>
    private static void TidyVector(void* self)
    {
        int* fields = (int*)self;
        if (0 != fields[0])
        {
            MfcHeap.Free(Ptr(fields[0]));
        }
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
    }

    /// <summary>Releases the block an object holds at byte 0 (the objects whose layout its callers
    /// never address otherwise).</summary>
    private static void ReleaseFirst(void* self)
    {
        int* fields = (int*)self;
        if (0 != fields[0])
        {
            MfcHeap.Free(Ptr(fields[0]));
        }
        fields[0] = 0;
    }

    internal static void hoa(std.sw* self) { TidyVector(self); }
    internal static void hnn(std.mv* self) { TidyVector(self); }
    internal static void hns(std.kz* self) { TidyVector(self); }
    internal static void hoi(std.ks* self) { TidyVector(self); }
    internal static void hmm(std.pu* self) { TidyVector(self); }
    internal static void hnk(std.tb* self) { ReleaseFirst(self); }
    internal static void hlw(std.no* self) { ReleaseFirst(self); }
    internal static void hmb(std.pa* self) { ReleaseFirst(self); }
    internal static void hmc(std.pb* self) { ReleaseFirst(self); }

    /// <summary>Allocates count elements of elementSize bytes; a count whose size overflows throws.</summary>
    private static byte* Allocate(uint count, uint elementSize)
    {
        if (0 == count)
        {
            return null;
        }
        if (count > uint.MaxValue / elementSize)
        {
            throw new OutOfMemoryException("bad array new length");
        }
        return (byte*)MfcHeap.Alloc(count * elementSize);
    }

    internal static byte* hqs(std.zw* al, uint count) { return Allocate(count, 36); }
    internal static byte* hre(std.aab* al, uint count) { return Allocate(count, 16); }
    internal static byte* hri(std.aad* al, uint count) { return Allocate(count, 16); }

    /// <summary>std::_Xout_of_range: a subscript at or past the end.</summary>
    internal static void hnz()
    {
        throw new ArgumentOutOfRangeException("_Pos", "invalid vector subscript");
    }

    // ---- maps (red-black trees): head pointer at 0, count at 4; a node's left, parent and right
    // at 0, 4 and 8, its colour at 12, its nil flag at 13 and its key at 16 ----------------------

    private static int FindNode(void* tree, int key, bool shortKey)
    {
        int head = *(int*)tree;
        int bound = head;
        int node = *(int*)((byte*)Ptr(head) + 4);
        while (0 == *((byte*)Ptr(node) + 13))
        {
            byte* p = (byte*)Ptr(node);
            int nodeKey = shortKey ? *(short*)(p + 16) : *(int*)(p + 16);
            if (nodeKey < key)
            {
                node = *(int*)(p + 8);
            }
            else
            {
                bound = node;
                node = *(int*)p;
            }
        }
        if (bound != head)
        {
            byte* p = (byte*)Ptr(bound);
            int boundKey = shortKey ? *(short*)(p + 16) : *(int*)(p + 16);
            if (key < boundKey)
            {
                bound = head;
            }
        }
        return bound;
    }

    /// <summary>find: the node holding the key, else the head (end).</summary>
    internal static int hvq(std.ne* self, int* key) { return FindNode(self, *key, false); }
    internal static int hvs(std.nf* self, short* key) { return FindNode(self, *key, true); }

    /// <summary>Allocates a tree's head node: its links point to itself, black and nil.</summary>
    private static int BuyHead()
    {
        byte* head = (byte*)MfcHeap.Alloc(24);
        int self = (int)(uint)head;
        *(int*)head = self;
        *(int*)(head + 4) = self;
        *(int*)(head + 8) = self;
        head[12] = 1;
        head[13] = 1;
        return self;
    }

    internal static int hzi(std.yp* al) { return BuyHead(); }
    internal static int hzj(std.yr* al) { return BuyHead(); }

    private static void EraseSubtree(int node)
    {
        while (0 == *((byte*)Ptr(node) + 13))
        {
            byte* p = (byte*)Ptr(node);
            EraseSubtree(*(int*)(p + 8));
            int left = *(int*)p;
            MfcHeap.Free(p);
            node = left;
        }
    }

    /// <summary>Erases every node, then frees the head.</summary>
    private static void DestroyTree(void* tree)
    {
        int head = *(int*)tree;
        if (0 == head)
        {
            return;
        }
        EraseSubtree(*(int*)((byte*)Ptr(head) + 4));
        MfcHeap.Free(Ptr(head));
        *(int*)tree = 0;
        *(int*)((byte*)tree + 4) = 0;
    }

    internal static void hvr(std.xd* self, std.yp* al) { DestroyTree(self); }
    internal static void hvt(std.xf* self, std.yr* al) { DestroyTree(self); }

    /// <summary>A list's release: frees every node (next pointer at 0) and then the head.</summary>
    internal static void hwy(std.xp* self, std.aas* al)
    {
        int head = *(int*)self;
        if (0 == head)
        {
            return;
        }
        int node = *(int*)Ptr(head);
        while (node != head)
        {
            int next = *(int*)Ptr(node);
            MfcHeap.Free(Ptr(node));
            node = next;
        }
        MfcHeap.Free(Ptr(head));
        *(int*)self = 0;
    }

    // ---- narrow string: 15 characters inline, else a pointer at 0; length at 16, capacity at 20 --

    private static sbyte* NarrowData(std.kh* self)
    {
        return (16u > (uint)*(int*)((byte*)self + 20)) ? (sbyte*)self : (sbyte*)Ptr(*(int*)self);
    }

    /// <summary>Releases the string's buffer and leaves it empty.</summary>
    internal static void hoy(std.kh* self)
    {
        if (16u <= (uint)*(int*)((byte*)self + 20))
        {
            MfcHeap.Free(Ptr(*(int*)self));
        }
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 15;
        *(sbyte*)self = 0;
    }

    /// <summary>assign(ptr, count).</summary>
    internal static std.kh* hjq(std.kh* self, sbyte* ptr, uint count)
    {
        var copy = new sbyte[count];
        for (uint i = 0; i < count; i++)
        {
            copy[i] = ptr[i];
        }
        hoy(self);
        sbyte* data = (sbyte*)self;
        if (count >= 16u)
        {
            data = (sbyte*)MfcHeap.Alloc(count + 1);
            *(int*)self = (int)(uint)data;
            *(int*)((byte*)self + 20) = (int)count;
        }
        for (uint i = 0; i < count; i++)
        {
            data[i] = copy[i];
        }
        data[count] = 0;
        *(int*)((byte*)self + 16) = (int)count;
        return self;
    }

    /// <summary>Copies the right string into the (emptied) left one.</summary>
    internal static void hpe(std.kh* self, std.kh* right)
    {
        hjq(self, NarrowData(right), (uint)*(int*)((byte*)right + 16));
    }

    // ---- wide stream buffer: pointers to its get-area pointers -----------------------------------

    /// <summary>eback: the start of the get area.</summary>
    internal static char* lcl(std.uw* self)
    {
        int* slot = (int*)Ptr(*(int*)((byte*)self + 12));
        return (char*)Ptr(*slot);
    }

    /// <summary>gptr: the next character to read.</summary>
    internal static char* lck(std.uw* self)
    {
        int* slot = (int*)Ptr(*(int*)((byte*)self + 28));
        return (char*)Ptr(*slot);
    }

    /// <summary>gbump: moves the read position by count characters.</summary>
    internal static void lch(std.uw* self, int count)
    {
        int* countSlot = (int*)Ptr(*(int*)((byte*)self + 44));
        int* nextSlot = (int*)Ptr(*(int*)((byte*)self + 28));
        *countSlot -= count;
        *nextSlot += count * 2;
    }

    // ---- ATL ---------------------------------------------------------------------------------

    private static string CStringText(ATL.ia* str)
    {
        char* data = (char*)Ptr(*(int*)str);
        return null == data ? string.Empty : new string(data);
    }

    /// <summary>CString::Compare: below, at or above 0 as the string sorts before, with or after psz.</summary>
    internal static int lcm(ATL.ia* str, char* psz)
    {
        return string.CompareOrdinal(CStringText(str), new string(psz));
    }

    /// <summary>AtlThrow: raises the HRESULT.</summary>
    internal static void fzb(uint hr, int unused)
    {
        throw new COMException("ATL error", (int)hr);
    }

    /// <summary>The gcroot's object: the target of the GC handle it holds.</summary>
    internal static object hnu(abj* self)
    {
        return GCHandle.FromIntPtr((IntPtr)(*(int*)self)).Target;
    }

    /// <summary>boost's refcount_ptr: adopts the exception data container at x.</summary>
    internal static void hnq(boost.exception_detail.ts* self, int x)
    {
        *(int*)self = x;
    }

    // ---- the device adapter ------------------------------------------------------------------

    /// <summary>True when the text names a device (its two options, 0 from its only caller, are not
    /// looked at).</summary>
    internal static bool hfh(DeviceAdapter* adapter, ATL.ia* str, int option1, int option2)
    {
        return new CDeviceAnalyzerProxy().IsDeviceString(CStringText(str));
    }
}
