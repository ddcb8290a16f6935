// The native functions that part 160's Module1 code (this plug-in's native half: the PLC data
// operation lists and vectors) calls and the decompiler left out: the C runtime's heap and memory
// calls, the length and range errors, the gcroot release, and the container helpers, on the
// C++ heap stand-in (stubs/CppRuntime). A vector is first, last, end at 0, +4, +8; a list is its
// sentinel node at 0 and its size at +4; records are the online and entity stand-ins' value types.
using System;
using System.Runtime.InteropServices;
using CppRuntime;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.PLCDataOperation;

internal static unsafe partial class Module1
{
    // ---- C runtime -----------------------------------------------------------------------------

    internal static void* @new(uint size)
    {
        return CppHeap.New(size);
    }

    internal static void delete(void* p, uint size)
    {
        CppHeap.Delete(p, size);
    }

    /// <summary>The aligned allocation of a large vector buffer.</summary>
    internal static void* bnw(uint size)
    {
        return CppHeap.New(size);
    }

    /// <summary>malloc of the marshalling context.</summary>
    internal static void* cyz(uint size)
    {
        return CppHeap.New(size);
    }

    /// <summary>free of the marshalling context.</summary>
    internal static void cza(int buffer)
    {
        CppHeap.Free((void*)buffer);
    }

    internal static void* memmove(void* destination, void* source, uint count)
    {
        return CppRuntime.Crt.MemMove(destination, source, count);
    }

    /// <summary>std::_Xlength_error.</summary>
    internal static void ayz()
    {
        throw new OutOfMemoryException("vector too long");
    }

    /// <summary>std::_Xout_of_range.</summary>
    internal static void bdo()
    {
        throw new ArgumentOutOfRangeException("_Pos", "invalid vector subscript");
    }

    /// <summary>Frees the gcroot (GC handle) a native block holds.</summary>
    internal static void azx(uint handle)
    {
        GCHandle.FromIntPtr(new IntPtr(handle)).Free();
    }

    // ---- globals of the C++ runtime (empty tag objects: their one byte is 0) -------------------

    internal static byte amq, amo;

    internal static byte bhi() { return 0; }
    internal static byte bhj() { return 0; }

    // ---- vectors and lists ---------------------------------------------------------------------

    private static void FreeVector(void* v)
    {
        CppHeap.Free((void*)(*(int*)v));
        *(int*)v = 0;
        *(int*)((byte*)v + 4) = 0;
        *(int*)((byte*)v + 8) = 0;
    }

    internal static void bdg(std.fm* v) { FreeVector(v); }
    internal static void bdp(std.fq* v) { FreeVector(v); }

    /// <summary>Destroys a vector that a unique pointer owns, then the vector itself.</summary>
    internal static void beb(uint v) { FreeVector((void*)v); CppHeap.Free((void*)v); }
    internal static void bej(uint v) { FreeVector((void*)v); CppHeap.Free((void*)v); }

    /// <summary>Frees a list's nodes and its sentinel.</summary>
    internal static void bdm(std.fo* list)
    {
        int head = *(int*)list;
        if (head == 0)
        {
            return;
        }
        for (int node = *(int*)head; node != head;)
        {
            int next = *(int*)node;
            CppHeap.Free((void*)node);
            node = next;
        }
        CppHeap.Free((void*)head);
        *(int*)list = 0;
        *(int*)((byte*)list + 4) = 0;
    }

    /// <summary>push_back of an int, growing the buffer to twice its size when full.</summary>
    internal static void bbk(std.fm* v, int* value)
    {
        int first = *(int*)v;
        int last = *(int*)((byte*)v + 4);
        if (last == *(int*)((byte*)v + 8))
        {
            int count = (last - first) / 4;
            int capacity = count == 0 ? 1 : count * 2;
            if (capacity > 1073741823)
            {
                ayz();
            }
            int* buffer = (int*)CppHeap.New((uint)capacity * 4);
            Buffer.MemoryCopy((void*)first, buffer, count * 4, count * 4);
            CppHeap.Free((void*)first);
            *(int*)v = (int)buffer;
            last = (int)(buffer + count);
            *(int*)((byte*)v + 8) = (int)(buffer + capacity);
        }
        *(int*)last = *value;
        *(int*)((byte*)v + 4) = last + 4;
    }

    internal static int* bmh(int* first, int* last, int* dest, std.hz* al) { for (; first != last; first++, dest++) { *dest = *first; } return dest; }
    internal static ushort* bml(ushort* first, ushort* last, ushort* dest, std.ib* al) { for (; first != last; first++, dest++) { *dest = *first; } return dest; }
    internal static byte* bmx(byte* first, byte* last, byte* dest, std.fz* al) { for (; first != last; first++, dest++) { *dest = *first; } return dest; }
    internal static std.fb* bms(std.fb* first, std.fb* last, std.fb* dest, std.fw* al) { for (; first != last; first++, dest++) { *dest = *first; } return dest; }

    // ---- records: a destroyed one is left empty ------------------------------------------------

    internal static void boz(OverWriteFilesViewInfo* p) { *p = default(OverWriteFilesViewInfo); }
    internal static void bpa(STCheckDuplicatePouResult* p) { *p = default(STCheckDuplicatePouResult); }
}
