// The runtime helpers of this mixed assembly's record copies and platform calls (src/Module1.cs)
// that the decompiler left out: ATL string and buffer copies, the lock's managed object, vectors of
// 8-byte values and the structured-exception raise, on the in-process heap stand-in (CppRuntime).
// Pointers are kept in 32-bit words, as the native layouts the callers read give them.
using System;
using System.Runtime.InteropServices;

/// <summary>A byte buffer inside a record (20 bytes: data pointer at +4, size at +8).</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct pz { }

/// <summary>The link-scan parameter buffer inside a CC-Link IE Field basic record (same layout as pz).</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct qa { }

/// <summary>The managed lock object slot of a MonitorLock (a GCHandle value).</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct mp { }

internal partial class Module1
{
    internal static int bgf, bgh;

    /// <summary>CString assignment: the target shares the source's buffer pointer.</summary>
    internal static unsafe void ejm(ATL.fk* target, ATL.fk* source)
    {
        *(int*)target = *(int*)source;
    }

    /// <summary>Resizes a record's byte buffer to size bytes (keeping what fits); -1 is the default growth.</summary>
    internal static unsafe void dci(void* buffer, int size, int growBy)
    {
        byte* old = (byte*)(*(int*)((byte*)buffer + 4));
        int oldSize = *(int*)((byte*)buffer + 8);
        byte* block = size == 0 ? null : (byte*)CppRuntime.CppHeap.New((uint)size);
        if (old != null && block != null)
        {
            Buffer.MemoryCopy(old, block, size, Math.Min(size, oldSize));
        }
        CppRuntime.CppHeap.Free(old);
        *(int*)((byte*)buffer + 4) = (int)block;
        *(int*)((byte*)buffer + 8) = size;
    }

    internal static unsafe void dci(pz* buffer, int size, int growBy) { dci((void*)buffer, size, growBy); }
    internal static unsafe void dcj(qa* buffer, int size, int growBy) { dci((void*)buffer, size, growBy); }

    /// <summary>Copies count bytes between the addresses given as 32-bit words.</summary>
    internal static unsafe void dcm(int dest, int source, int count)
    {
        Buffer.MemoryCopy((void*)source, (void*)dest, count, count);
    }

    /// <summary>Copies a record's byte buffer.</summary>
    internal static unsafe void czd(pz* target, pz* source)
    {
        if (target == source)
        {
            return;
        }
        int size = *(int*)((byte*)source + 8);
        dci(target, size, -1);
        dcm(*(int*)((byte*)target + 4), *(int*)((byte*)source + 4), size);
    }

    internal static unsafe void czj(qa* target, qa* source) { czd((pz*)target, (pz*)source); }

    /// <summary>The lock's managed object.</summary>
    internal static unsafe object cve(mp* slot)
    {
        return ((GCHandle)new IntPtr(*(int*)slot)).Target;
    }

    /// <summary>RaiseException: the structured exception of that code.</summary>
    internal static void cgx(uint code, uint flags)
    {
        throw new SEHException(string.Format("0x{0:X8}", code));
    }

    internal static unsafe void free(uint data) { CppRuntime.CppHeap.Free((void*)data); }
    internal static unsafe void eku(sbyte* data) { CppRuntime.CppHeap.Free(data); }
    internal static unsafe void* ekv(uint size) { return CppRuntime.CppHeap.New(size); }

    /// <summary>The platform's device-code service: the platform stand-in has none.</summary>
    internal static unsafe Mileria.GXW3.Platform.Native.IESDeviceCode* csy() { return null; }

    /// <summary>The platform's current sub-function service.</summary>
    internal static unsafe Mileria.GXW3.Platform.Native.IESSubFunction* csx()
    {
        return Mileria.GXW3.Platform.Native.PlatformEngine.GetCurrentESSubFunction();
    }

    /// <summary>Steps a tree iterator to the next node (the link at +8 of the node, as the set's callers walk it).</summary>
    internal static unsafe void cux(std.mj* iterator)
    {
        *(int*)iterator = *(int*)(*(int*)iterator + 8);
    }

    /// <summary>push_back on a vector of 8-byte values (first, last, end at 0, +4, +8).</summary>
    internal static unsafe void cso(std.ij* vector, ulong* value)
    {
        ulong* first = (ulong*)(*(int*)vector);
        ulong* last = (ulong*)(*(int*)((byte*)vector + 4));
        ulong* end = (ulong*)(*(int*)((byte*)vector + 8));
        if (last == end)
        {
            int count = (int)(last - first);
            int capacity = count == 0 ? 4 : count * 2;
            ulong* block = (ulong*)CppRuntime.CppHeap.New((uint)(capacity * 8));
            Buffer.MemoryCopy(first, block, capacity * 8, count * 8);
            CppRuntime.CppHeap.Free(first);
            first = block;
            last = block + count;
            *(int*)vector = (int)first;
            *(int*)((byte*)vector + 8) = (int)(block + capacity);
        }
        *last = *value;
        *(int*)((byte*)vector + 4) = (int)(last + 1);
    }

    internal static unsafe void cvd(std.ij* vector) { Tidy(vector); }

    // ---- wide stream buffer (get area: next at +28, first at +12) ------------------------------

    internal static unsafe char* ekb(std.jr* buffer) { return (char*)(*(int*)((byte*)buffer + 28)); }
    internal static unsafe char* ekc(std.jr* buffer) { return (char*)(*(int*)((byte*)buffer + 12)); }
    internal static unsafe void ejy(std.jr* buffer, int off) { *(int*)((byte*)buffer + 28) += off * 2; }
}
