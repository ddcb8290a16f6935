// The C runtime, C++ library, msclr, ATL/MFC and Win32 functions that 234's Module1 helpers call
// and the decompiler left out, in the bridge's 32-bit layout (pointers kept in 4-byte words as the
// helpers keep them): operator new/delete, wide strings (24 bytes), vectors (first, last, end) of
// bytes, 64-bit values and the event history records (17, 138 and 281 bytes), string lists, the
// wide stream buffer's get area, the managed handles the marshalers hold, BSTR/VARIANT copies and
// the critical section.
extern alias CppRuntimeAll;

using System;
using System.Runtime.InteropServices;
using CppHeap = CppRuntimeAll::CppRuntime.CppHeap;
using CriticalSections = CppRuntimeAll::CppRuntime.CriticalSections;
using DataBaseConverterMarshaler = Mileria.GXW3.Utility.Native.DataBaseConverterMarshaler;
using DETAIL = Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL;
using EVENTDATA = Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA;
using EventHistoryProcess = Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory.ProfileAnalyzerEventHistoryProcess;
using MODIFYVALUE = Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY;
using NavigationTreeDataAccessor = Mileria.GXW3.Utility.Managed.Program.NavigationTreeDataAccessor;
using ProcessXml = Mileria.GXW3.Utility.Managed.ProcessXml.ProcessXml;
using ProfileAnalyzerModel = Mileria.GXW3.Utility.Managed.ProfileAnalyzerOnline.ProfileAnalyzerModel;

internal unsafe partial class Module1
{
    private const int DetailSize = 17;
    private const int ModifyValueSize = 138;
    private const int EventDataSize = 281;

    // ---- operator new / delete, msclr's marshal buffers ----

    internal static void* @new(uint size)
    {
        return CppHeap.New(size);
    }

    internal static void delete(void* p, uint size)
    {
        CppHeap.Delete(p, size);
    }

    /// <summary>new char[size] for a marshal context's narrow buffer.</summary>
    internal static void* bvo(uint size)
    {
        return CppHeap.New(size);
    }

    /// <summary>delete[] of a marshal context's buffer (its address word).</summary>
    internal static void bvp(int buffer)
    {
        CppHeap.Free((void*)buffer);
    }

    // ---- errors ----

    /// <summary>std::_Xout_of_range (a vector index past its size).</summary>
    internal static void azt()
    {
        throw new ArgumentOutOfRangeException("invalid vector subscript");
    }

    internal static void bab()
    {
        throw new ArgumentOutOfRangeException("invalid vector subscript");
    }

    internal static void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    internal static void AfxThrowOleException(int hr)
    {
        Marshal.ThrowExceptionForHR(hr);
        throw new COMException("OLE error", hr);
    }

    internal static void __ExceptionPtrDestroy(std.exception_ptr* p)
    {
        *(long*)p = 0;
    }

    internal static void __ExceptionPtrCopy(std.exception_ptr* destination, std.exception_ptr* source)
    {
        *(long*)destination = *(long*)source;
    }

    // ---- critical section ----

    internal static int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* cs, uint spinCount)
    {
        return CriticalSections.Initialize(cs, spinCount);
    }

    internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        CriticalSections.Delete(cs);
    }

    internal static void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        CriticalSections.Enter(cs);
    }

    internal static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        CriticalSections.Leave(cs);
    }

    internal static uint GetLastError()
    {
        return (uint)Marshal.GetLastWin32Error();
    }

    // ---- BSTR and VARIANT ----

    /// <summary>A BSTR's byte length: the word before its text.</summary>
    internal static uint SysStringByteLen(uint bstr)
    {
        return bstr == 0U ? 0U : *(uint*)(bstr - 4);
    }

    /// <summary>A new BSTR of the given bytes (length word, text, two zero bytes).</summary>
    internal static char* SysAllocStringByteLen(int source, uint byteLength)
    {
        byte* block = (byte*)CppHeap.New(byteLength + 6);
        *(uint*)block = byteLength;
        if (source != 0)
        {
            Buffer.MemoryCopy((void*)source, block + 4, byteLength, byteLength);
        }
        return (char*)(block + 4);
    }

    /// <summary>Copies a VARIANT (type word at 0, value at 8); a BSTR value gets its own copy.</summary>
    internal static int VariantCopy(tagVARIANT* destination, tagVARIANT* source)
    {
        Buffer.MemoryCopy(source, destination, 16, 16);
        if (*(short*)source == 8)
        {
            uint bstr = *(uint*)((byte*)source + 8);
            *(int*)((byte*)destination + 8) = bstr == 0U ? 0 : (int)SysAllocStringByteLen((int)bstr, SysStringByteLen(bstr));
        }
        return 0;
    }

    /// <summary>An archive's string map word starts empty.</summary>
    internal static void bvq(ATL.di* map)
    {
        *(int*)map = 0;
    }

    // ---- wide strings (text inline up to 7 characters, else a buffer; length at 16, capacity at 20) ----

    private static void Clear(void* p, int size)
    {
        for (int i = 0; i < size; i++)
        {
            ((byte*)p)[i] = 0;
        }
    }

    private static void ConstructString(std.lf* s)
    {
        *(int*)s = 0;
        *((int*)s + 4) = 0;
        *((int*)s + 5) = 7;
    }

    /// <summary>Frees a string's buffer and leaves it empty.</summary>
    internal static void bag(std.lf* s)
    {
        if (8U <= (uint)*((int*)s + 5))
        {
            CppHeap.Free((void*)*(int*)s);
        }
        ConstructString(s);
    }

    /// <summary>Copies another string's text into an empty string.</summary>
    internal static void bam(std.lf* s, std.lf* other)
    {
        uint length = (uint)*((int*)other + 4);
        char* text = 8U <= (uint)*((int*)other + 5) ? (char*)*(int*)other : (char*)other;
        char* target = (char*)s;
        if (length >= 8U)
        {
            target = (char*)CppHeap.New((length + 1) * 2);
            *(int*)s = (int)target;
            *((int*)s + 5) = (int)length;
        }
        Buffer.MemoryCopy(text, target, length * 2, length * 2);
        target[length] = '\0';
        *((int*)s + 4) = (int)length;
    }

    // ---- vectors: first, last, end words ----

    private static void FreeVector(void* v)
    {
        CppHeap.Free((void*)*(int*)v);
        *(int*)v = 0;
        *((int*)v + 1) = 0;
        *((int*)v + 2) = 0;
    }

    /// <summary>Grows a vector of plain elements to hold one more and appends the value.</summary>
    private static void PushBackPlain(void* v, void* value, int size)
    {
        int first = *(int*)v;
        int last = *((int*)v + 1);
        if (last == *((int*)v + 2))
        {
            int used = last - first;
            int capacity = Math.Max(used * 2, size);
            byte* grown = (byte*)CppHeap.New((uint)capacity);
            Buffer.MemoryCopy((void*)first, grown, used, used);
            CppHeap.Free((void*)first);
            *(int*)v = (int)grown;
            last = (int)grown + used;
            *((int*)v + 2) = (int)grown + capacity;
        }
        Buffer.MemoryCopy(value, (void*)last, size, size);
        *((int*)v + 1) = last + size;
    }

    /// <summary>Reallocates a vector of records for one more, building the value at position.</summary>
    private static void* EmplaceReallocate(void* v, int position, void* value, int size,
        delegate*<void*, void*, void> copyConstruct, delegate*<void*, void> destroy)
    {
        int first = *(int*)v;
        int last = *((int*)v + 1);
        int count = (last - first) / size;
        int capacity = Math.Max(count * 2, count + 1);
        byte* grown = (byte*)CppHeap.New((uint)(capacity * size));
        int index = (position - first) / size;
        byte* placed = grown + index * size;
        copyConstruct(placed, value);
        for (int i = 0; i < count; i++)
        {
            byte* element = (byte*)first + i * size;
            copyConstruct(grown + (i < index ? i : i + 1) * size, element);
            destroy(element);
        }
        CppHeap.Free((void*)first);
        *(int*)v = (int)grown;
        *((int*)v + 1) = (int)(grown + (count + 1) * size);
        *((int*)v + 2) = (int)(grown + capacity * size);
        return placed;
    }

    /// <summary>Destroys a vector's records, frees its storage and leaves it empty.</summary>
    private static void TidyRecords(void* v, int size, delegate*<void*, void> destroy)
    {
        for (int p = *(int*)v; p != *((int*)v + 1); p += size)
        {
            destroy((void*)p);
        }
        FreeVector(v);
    }

    internal static void bac(std.lq* v)
    {
        FreeVector(v);
    }

    internal static void azn(std.lt* v)
    {
        FreeVector(v);
    }

    internal static void azx(std.nf* v)
    {
        FreeVector(v);
    }

    internal static void avu(std.lt* v, ulong* value)
    {
        PushBackPlain(v, value, sizeof(ulong));
    }

    internal static void awy(std.lq* v, byte* value)
    {
        PushBackPlain(v, value, 1);
    }

    internal static void axa(std.lq* v, byte* value)
    {
        PushBackPlain(v, value, 1);
    }

    /// <summary>Byte vector copy-assignment.</summary>
    internal static void byi(std.lq* s, std.lq* other)
    {
        if (s == other)
        {
            return;
        }
        FreeVector(s);
        int length = *((int*)other + 1) - *(int*)other;
        if (length > 0)
        {
            byte* copy = (byte*)CppHeap.New((uint)length);
            Buffer.MemoryCopy((void*)*(int*)other, copy, length, length);
            *(int*)s = (int)copy;
            *((int*)s + 1) = (int)(copy + length);
            *((int*)s + 2) = (int)(copy + length);
        }
    }

    // ---- the event history records ----

    private static void CopyConstructDetail(void* where, void* value)
    {
        byd(apy((DETAIL*)where), (DETAIL*)value);
    }

    private static void DestroyDetail(void* p)
    {
        apz((DETAIL*)p);
    }

    private static void ConstructModifyValue(MODIFYVALUE* p)
    {
        Clear(p, ModifyValueSize);
        foreach (int offset in new[] { 0, 26, 66, 90, 114 })
        {
            ConstructString((std.lf*)((byte*)p + offset));
        }
    }

    private static void CopyConstructModifyValue(void* where, void* value)
    {
        ConstructModifyValue((MODIFYVALUE*)where);
        bya((MODIFYVALUE*)where, (MODIFYVALUE*)value);
    }

    /// <summary>Destroys a modify-value record: its strings and data bytes.</summary>
    internal static void apo(MODIFYVALUE* p)
    {
        foreach (int offset in new[] { 0, 26, 66, 90, 114 })
        {
            bag((std.lf*)((byte*)p + offset));
        }
        bac((std.lq*)((byte*)p + 54));
    }

    private static void DestroyModifyValue(void* p)
    {
        apo((MODIFYVALUE*)p);
    }

    private static void CopyConstructEventData(void* where, void* value)
    {
        EVENTDATA* p = (EVENTDATA*)where;
        Clear(p, EventDataSize);
        apq((Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME*)((byte*)p + 13));
        foreach (int offset in new[] { 47, 71, 95, 119 })
        {
            ConstructString((std.lf*)((byte*)p + offset));
        }
        ConstructModifyValue((MODIFYVALUE*)((byte*)p + 143));
        byf(p, (EVENTDATA*)value);
    }

    /// <summary>Destroys an event record: its details, strings and modify-value history.</summary>
    internal static void aqc(EVENTDATA* p)
    {
        azu((std.ne*)((byte*)p + 35));
        foreach (int offset in new[] { 47, 71, 95, 119 })
        {
            bag((std.lf*)((byte*)p + offset));
        }
        apo((MODIFYVALUE*)((byte*)p + 143));
    }

    private static void DestroyEventData(void* p)
    {
        aqc((EVENTDATA*)p);
    }

    internal static void byb(void* where, MODIFYVALUE* value)
    {
        CopyConstructModifyValue(where, value);
    }

    internal static void byg(void* where, EVENTDATA* value)
    {
        CopyConstructEventData(where, value);
    }

    internal static void bye(void* where, DETAIL* value)
    {
        CopyConstructDetail(where, value);
    }

    internal static MODIFYVALUE* bef(std.ls* v, int position, MODIFYVALUE* value)
    {
        return (MODIFYVALUE*)EmplaceReallocate(v, position, value, ModifyValueSize, &CopyConstructModifyValue, &DestroyModifyValue);
    }

    internal static EVENTDATA* bej(std.lr* v, int position, EVENTDATA* value)
    {
        return (EVENTDATA*)EmplaceReallocate(v, position, value, EventDataSize, &CopyConstructEventData, &DestroyEventData);
    }

    internal static DETAIL* bfd(std.ne* v, int position, DETAIL* value)
    {
        return (DETAIL*)EmplaceReallocate(v, position, value, DetailSize, &CopyConstructDetail, &DestroyDetail);
    }

    /// <summary>Destroys the detail records, frees the storage and leaves the vector empty.</summary>
    internal static void azu(std.ne* v)
    {
        TidyRecords(v, DetailSize, &DestroyDetail);
    }

    /// <summary>Copies another detail vector's records into an empty one.</summary>
    internal static void bch(std.pa* s, std.pa* other)
    {
        int count = (*((int*)other + 1) - *(int*)other) / DetailSize;
        if (count == 0)
        {
            return;
        }
        byte* copy = (byte*)CppHeap.New((uint)(count * DetailSize));
        for (int i = 0; i < count; i++)
        {
            CopyConstructDetail(copy + i * DetailSize, (byte*)*(int*)other + i * DetailSize);
        }
        *(int*)s = (int)copy;
        *((int*)s + 1) = (int)(copy + count * DetailSize);
        *((int*)s + 2) = (int)(copy + count * DetailSize);
    }

    // ---- lists: circular, a head node (next, previous) then the size; values 8 bytes into a node ----

    /// <summary>Allocates list nodes of a string list (links and a 24-byte string).</summary>
    internal static std.ox* bbs(std.ow* list, uint count)
    {
        return (std.ox*)CppHeap.New(count * 32U);
    }

    private static byte* InsertNode(void* list, void* where, uint nodeSize)
    {
        byte* node = (byte*)CppHeap.New(nodeSize);
        int previous = *((int*)where + 1);
        *(int*)node = (int)where;
        *((int*)node + 1) = previous;
        *(int*)previous = (int)node;
        *((int*)where + 1) = (int)node;
        *((int*)list + 1) = *((int*)list + 1) + 1;
        return node;
    }

    /// <summary>Inserts a copy of a string before the node where.</summary>
    internal static void bel(std.lz* list, void* where, std.lf* value)
    {
        std.lf* copy = (std.lf*)(InsertNode(list, where, 32U) + 8);
        ConstructString(copy);
        bam(copy, value);
    }

    /// <summary>Inserts a copy of a string list before the node where in a list of string lists.</summary>
    internal static void bek(std.lo* list, void* where, std.lz* value)
    {
        std.lz* copy = (std.lz*)(InsertNode(list, where, 16U) + 8);
        ConstructStringList(copy);
        int head = *(int*)value;
        for (int node = *(int*)head; node != head; node = *(int*)node)
        {
            bel(copy, (void*)*(int*)copy, (std.lf*)(node + 8));
        }
    }

    /// <summary>Destroys a string list: its strings, nodes and head.</summary>
    internal static void aym(std.lz* list)
    {
        int head = *(int*)list;
        if (head == 0)
        {
            return;
        }
        for (int node = *(int*)head; node != head;)
        {
            int next = *(int*)node;
            bag((std.lf*)(node + 8));
            CppHeap.Free((void*)node);
            node = next;
        }
        CppHeap.Free((void*)head);
        *(int*)list = 0;
        *((int*)list + 1) = 0;
    }

    // ---- the wide stream buffer's get area (pointers to the first and next words at 12 and 28, count at 44) ----

    internal static char* bxd(std.mw* buffer)
    {
        return (char*)*(int*)*(int*)((byte*)buffer + 12);
    }

    internal static char* bxc(std.mw* buffer)
    {
        return (char*)*(int*)*(int*)((byte*)buffer + 28);
    }

    internal static void bwz(std.mw* buffer, int count)
    {
        *(int*)*(int*)((byte*)buffer + 44) -= count;
        *(int*)*(int*)((byte*)buffer + 28) += count * 2;
    }

    /// <summary>The string stream's ios and ios_base parts hold no native resources here.</summary>
    internal static void awf(std.ln* ios)
    {
    }

    internal static void bwo(std.mo* iosBase)
    {
    }

    // ---- the managed objects the marshalers hold (gcroot: a GCHandle word; auto_gcroot disposes) ----

    private static object HandleTarget(void* root)
    {
        return GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Target;
    }

    private static void SetHandleTarget(void* root, object target)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
        handle.Target = target;
    }

    /// <summary>auto_gcroot's reset: a held object other than the new one is disposed.</summary>
    private static void ResetHandle(void* root, object target)
    {
        object held = HandleTarget(root);
        if (held != target)
        {
            (held as IDisposable)?.Dispose();
            SetHandleTarget(root, target);
        }
    }

    /// <summary>auto_gcroot's destructor: disposes the held object and frees the handle.</summary>
    private static void DestroyHolder(void* root)
    {
        if (*(int*)root == 0)
        {
            return;
        }
        (HandleTarget(root) as IDisposable)?.Dispose();
        GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Free();
        *(int*)root = 0;
    }

    internal static void bbt(oc* root, ProcessXml target) { SetHandleTarget(root, target); }
    internal static void bbu(msclr.ma* root, ProcessXml target) { ResetHandle(root, target); }
    internal static void bbv(od* root, NavigationTreeDataAccessor target) { SetHandleTarget(root, target); }
    internal static void bbw(msclr.mb* root, NavigationTreeDataAccessor target) { ResetHandle(root, target); }
    internal static void bbx(oe* root, EventHistoryProcess target) { SetHandleTarget(root, target); }
    internal static void bby(msclr.mc* root, EventHistoryProcess target) { ResetHandle(root, target); }
    internal static void bbz(of* root, ProfileAnalyzerModel target) { SetHandleTarget(root, target); }
    internal static void bca(msclr.md* root, ProfileAnalyzerModel target) { ResetHandle(root, target); }

    internal static ProfileAnalyzerModel azf(of* root)
    {
        return (ProfileAnalyzerModel)HandleTarget(root);
    }

    // ---- the marshalers' destructors: the held object's holder sits 8 bytes before the proxy part ----

    internal static void ass(Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler* s) { DestroyHolder((byte*)s - 8); }
    internal static void atb(Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler* s) { DestroyHolder((byte*)s - 8); }
    internal static void aub(Mileria.GXW3.Utility.Native.NavigationTreeDataAccessorMarshaler* s) { DestroyHolder((byte*)s - 8); }
    internal static void aue(Mileria.GXW3.Utility.Native.ProcessXmlMarshaler* s) { DestroyHolder((byte*)s - 8); }

    /// <summary>The data base converter and packet element marshalers hold no managed object.</summary>
    internal static void asy(DataBaseConverterMarshaler* s) { }
    internal static void ati(Mileria.GXW3.Utility.Native.PacketElementDataStructMarshaler* s) { }

    // The native proxy interfaces' destructors: an interface holds nothing.
    internal static void bvu(Mileria.GXW3.Utility.Native.IProfileAnalyzerModelProxy* s) { }
    internal static void bvx(Mileria.GXW3.Utility.Native.IDataBaseConverterProxy* s) { }
    internal static void bwa(Mileria.GXW3.Utility.Native.IProfileAnalyzerEventHistoryProcessProxy* s) { }
    internal static void bwd(Mileria.GXW3.Utility.Native.IPacketElementDataStructProxy* s) { }
    internal static void bwg(Mileria.GXW3.Utility.Native.INavigationTreeDataAccessorProxy* s) { }
    internal static void bwj(Mileria.GXW3.Utility.Native.IProcessXmlProxy* s) { }
}
