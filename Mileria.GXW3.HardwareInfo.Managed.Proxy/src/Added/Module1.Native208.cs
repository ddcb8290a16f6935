// The native functions that part 208's Module1 code (HWInfoProviderImpl and the C++ runtime it was
// compiled with) calls and the decompiler left out: the C runtime's memory and type_info calls, the
// exception_ptr and gcroot helpers, the wide string, container, sorting and boost split helpers,
// and HWInfoProviderImpl's members that reach the native catalogue (stubs/
// Mileria.GXW3.HardwareInfo.Native). Containers and records are the value types of stubs/CppRuntime
// as their callers lay them out: a copy copies the value, a destroyed one is left empty.
using System;
using System.Runtime.InteropServices;
using CppRuntime;
using Mileria.GXW3.HardwareInfo.ESProductDB;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib;
using std;

internal static unsafe partial class Module1
{
    // ---- C runtime -----------------------------------------------------------------------------

    internal static void* memmove(void* destination, void* source, uint count)
    {
        return CppRuntime.Crt.MemMove(destination, source, count);
    }

    internal static void* memmove(void* destination, void* source, int count)
    {
        return memmove(destination, source, (uint)count);
    }

    internal static void _invalid_parameter_noinfo_noreturn()
    {
        throw new ArgumentException("invalid parameter");
    }

    /// <summary>std::_Throw_bad_array_new_length: the element count overflows the size.</summary>
    internal static void cku()
    {
        throw new OutOfMemoryException("bad array new length");
    }

    internal static void __ExceptionPtrCopy(void* destination, void* source)
    {
        ExceptionPtr.Copy(destination, source);
    }

    internal static void __ExceptionPtrDestroy(void* p)
    {
        ExceptionPtr.Destroy(p);
    }

    /// <summary>Compares two types' decorated names (after the 4-byte undecorated-name pointer); 0 when equal.</summary>
    internal static int __std_type_info_compare(__std_type_info_data* left, __std_type_info_data* right)
    {
        if (left == right)
        {
            return 0;
        }
        return string.CompareOrdinal(Marshal.PtrToStringAnsi((IntPtr)((byte*)left + 5)), Marshal.PtrToStringAnsi((IntPtr)((byte*)right + 5)));
    }

    // ---- gcroot, msclr lock, locale --------------------------------------------------------------

    /// <summary>The managed object a gcroot (4-byte GC handle) refers to.</summary>
    internal static object dus(acr* root)
    {
        return GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Target;
    }

    /// <summary>Frees the monitor lock's GC handle.</summary>
    internal static void dou(msclr.pw* root)
    {
        if (*(int*)root != 0)
        {
            GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Free();
            *(int*)root = 0;
        }
    }

    /// <summary>std::locale::_Init: the one global locale implementation, made on first use.</summary>
    internal static int hsk(bool increment)
    {
        if (s_locale == 0)
        {
            s_locale = (int)CppHeap.New(8);
        }
        return s_locale;
    }

    private static int s_locale;

    /// <summary>use_facet&lt;ctype&lt;wchar_t&gt;&gt;: the locale stands for its own ctype facet.</summary>
    internal static void* eit(std.locale* locale)
    {
        return locale;
    }

    /// <summary>ctype&lt;wchar_t&gt;::toupper.</summary>
    internal static char hif(void* facet, char ch)
    {
        return char.ToUpperInvariant(ch);
    }

    // ---- globals of the C++ runtime (empty tag objects: their one byte is 0) -------------------

    internal static byte chm, chk, chi, chg, chc, cha, cgs;
    internal static readonly IntPtr bze = (IntPtr)CppHeap.New(1);

    internal static byte ebq() { return 0; }
    internal static byte ebr() { return 0; }
    internal static byte ebs() { return 0; }
    internal static byte ebu() { return 0; }
    internal static byte ebv() { return 0; }

    // ---- wide strings (std.dx: 8 chars inline or a heap pointer at 0, size at 16, capacity at 20)

    private static char* WChars(dx* s)
    {
        return *(int*)((byte*)s + 20) > 7 ? (char*)(*(int*)s) : (char*)s;
    }

    private static string WString(dx* s)
    {
        return new string(WChars(s), 0, *(int*)((byte*)s + 16));
    }

    /// <summary>Constructs the string from a zero-terminated wide string.</summary>
    internal static dx* cmv(dx* s, char* text)
    {
        int length = 0;
        while (text[length] != '\0')
        {
            length++;
        }
        return WConstruct(s, text, length);
    }

    internal static dx* cmv(dx* s, int text)
    {
        return cmv(s, (char*)text);
    }

    /// <summary>Copy-constructs the string.</summary>
    internal static dx* cmv(dx* s, dx* source)
    {
        return WConstruct(s, WChars(source), *(int*)((byte*)source + 16));
    }

    /// <summary>Constructs an empty string.</summary>
    internal static dx* cmv(dx* s)
    {
        return WConstruct(s, (char*)s, 0);
    }

    private static dx* WConstruct(dx* s, char* text, int length)
    {
        char* buffer = length > 7 ? (char*)CppHeap.New((uint)(length + 1) * 2) : (char*)s;
        Buffer.MemoryCopy(text, buffer, (length + 1) * 2, length * 2);
        buffer[length] = '\0';
        if (length > 7)
        {
            *(int*)s = (int)buffer;
        }
        *(int*)((byte*)s + 16) = length;
        *(int*)((byte*)s + 20) = length > 7 ? length : 7;
        return s;
    }

    internal static bool euj(dx* left, dx* right)
    {
        return WString(left) == WString(right);
    }

    internal static bool euj(dx* left, char* right)
    {
        return WString(left) == new string(right);
    }

    internal static int fqv(dx* left, dx* right)
    {
        return string.CompareOrdinal(WString(left), WString(right));
    }

    /// <summary>Constructs a string view (pointer, length) over the string's characters.</summary>
    internal static void eai(dx* source, po* view)
    {
        *(int*)view = (int)WChars(source);
        *(int*)((byte*)view + 4) = *(int*)((byte*)source + 16);
    }

    // ---- containers and records: destroyed ones are left empty ---------------------------------

    internal static void hmz(ur* p) { *p = default(ur); }
    internal static void hmu(up* p) { *p = default(up); }
    internal static void hmp(uk* p) { *p = default(uk); }
    internal static void hmj(ui* p) { *p = default(ui); }
    internal static void hmf(uh* p) { *p = default(uh); }
    internal static void hlw(uc* p) { *p = default(uc); }
    internal static void hlq(tz* p) { *p = default(tz); }
    internal static void hlk(tw* p) { *p = default(tw); }
    internal static void hle(tu* p) { *p = default(tu); }
    internal static void hla(tt* p) { *p = default(tt); }
    internal static void hks(to* p) { *p = default(to); }
    internal static void hkm(tk* p) { *p = default(tk); }
    internal static void hki(ti* p) { *p = default(ti); }
    internal static void hkc(tg* p) { *p = default(tg); }
    internal static void hjw(tc* p) { *p = default(tc); }
    internal static void hjq(sz* p) { *p = default(sz); }
    internal static void hjm(sy* p) { *p = default(sy); }
    internal static void hjf(su* p) { *p = default(su); }
    internal static void hiz(sq* p) { *p = default(sq); }
    internal static void hit(sm* p) { *p = default(sm); }
    internal static void hin(sj* p) { *p = default(sj); }
    internal static void hod(wo* p) { *p = default(wo); }
    internal static void hoh(wp* p) { *p = default(wp); }
    internal static void hol(wq* p) { *p = default(wq); }
    internal static void hoq(wr* p) { *p = default(wr); }
    internal static void hnq(vg* p) { *p = default(vg); }
    internal static void hni(uy* p) { *p = default(uy); }
    internal static void dsf(sv* p) { *p = default(sv); }
    internal static void dsl(rx* p) { *p = default(rx); }
    internal static void dss(rn* p) { *p = default(rn); }
    internal static void dsu(ua* p) { *p = default(ua); }
    internal static void cpu(hg* p) { *p = default(hg); }
    internal static void fuk(boost.asf* p) { *p = default(boost.asf); }
    internal static void glo(boost.algorithm.alg* p) { *p = default(boost.algorithm.alg); }
    internal static void dff(rt* p) { *p = default(rt); }
    internal static void cyb(DbDeviceRecord* p) { *p = default(DbDeviceRecord); }
    internal static void fkp(DbCpuRecord* p) { *p = default(DbCpuRecord); }
    internal static void fkq(DbInstructionListWithCircuit* p) { *p = default(DbInstructionListWithCircuit); }
    internal static void fkr(DbInstructionRecordWithID* p) { *p = default(DbInstructionRecordWithID); }
    internal static void gki(stBuildinInstructionData* p, uint flags) { *p = default(stBuildinInstructionData); }

    /// <summary>Deletes a boost function object's heap buffer.</summary>
    internal static void hht(void* buffer)
    {
        CppHeap.Free(buffer);
    }

    internal static void hht(uint buffer)
    {
        hht((void*)buffer);
    }

    // ---- copies --------------------------------------------------------------------------------

    internal static void guy(nr* p, nr* value) { *p = *value; }
    internal static void guz(np* p, np* value) { *p = *value; }
    internal static void gva(ng* p, ng* value) { *p = *value; }
    internal static void gvb(oy* p, oy* value) { *p = *value; }
    internal static void gvc(oh* p, oh* value) { *p = *value; }
    internal static void gvd(ni* p, ni* value) { *p = *value; }
    internal static void hae(ob* p, ob* value) { *p = *value; }
    internal static void hwq(stBuildinInstructionData* p, stBuildinInstructionData* value) { *p = *value; }
    internal static void csl(stBuildinInstructionData* p, stBuildinInstructionData* value) { *p = *value; }
    internal static void csm(stBuildinClassData* p, stBuildinClassData* value) { *p = *value; }
    internal static void csn(stBuildinInstructionIdName* p, stBuildinInstructionIdName* value) { *p = *value; }
    internal static void cxk(DbDeviceRecord* p, DbDeviceRecord* value) { *p = *value; }
    internal static void hoz(sy* p, sy* value) { *p = *value; }
    internal static void hmg(rh* p, rh* value) { *p = *value; }
    internal static void hxl(rh* p, rh* value) { *p = *value; }

    /// <summary>Builds a map node's value from its key and mapped value, laid one after the other.</summary>
    internal static void hro(aqb* pair, agm* key, acm* value) { *(agm*)pair = *key; *(acm*)((byte*)pair + sizeof(agm)) = *value; }
    internal static void hqa(abz* pair, aca* key, acb* value) { *(aca*)pair = *key; *(acb*)((byte*)pair + sizeof(aca)) = *value; }
    internal static void hqb(acc* pair, acd* key, ace* value) { *(acd*)pair = *key; *(ace*)((byte*)pair + sizeof(acd)) = *value; }

    /// <summary>A back-insert iterator from the position it wraps.</summary>
    internal static void hqs(pa* it, pm* result) { *(int*)result = *(int*)it; }

    internal static rt* fct(rt* first, rt* last, rt* dest, aah* al) { for (; first != last; first++, dest++) { *dest = *first; } return dest; }
    internal static int* fdi(int* first, int* last, int* dest, abo* al) { for (; first != last; first++, dest++) { *dest = *first; } return dest; }
    internal static ob* ggj(ob* first, ob* last, ob* dest, tx* al) { for (; first != last; first++, dest++) { *dest = *first; } return dest; }

    /// <summary>allocator::allocate(count) of a list or tree node.</summary>
    internal static void* esz(abt* al, uint count) { return CppHeap.New(count * 32); }
    internal static void* eqc(aae* al, uint count) { return CppHeap.New(count * 32); }

    // ---- byte sorting (sort over a char range, ascending signed order) -------------------------

    /// <summary>move_backward: [first, last) moved to end at destEnd.</summary>
    internal static sbyte* hco(sbyte* first, sbyte* last, sbyte* destEnd)
    {
        long count = last - first;
        Buffer.MemoryCopy(first, destEnd - count, count, count);
        return destEnd - count;
    }

    /// <summary>pop_heap: the largest byte goes to the end, the rest is a heap again.</summary>
    internal static void hcq(sbyte* first, sbyte* last, pq pred)
    {
        long count = last - first - 1;
        sbyte value = *(last - 1);
        *(last - 1) = *first;
        long hole = 0;
        for (long child = 1; child < count; child = 2 * hole + 1)
        {
            if (child + 1 < count && first[child] < first[child + 1])
            {
                child++;
            }
            if (!(value < first[child]))
            {
                break;
            }
            first[hole] = first[child];
            hole = child;
        }
        first[hole] = value;
    }

    /// <summary>Median of three: orders *a, *b, *c ascending.</summary>
    internal static void hcs(sbyte* a, sbyte* b, sbyte* c, pq pred)
    {
        sbyte t;
        if (*b < *a) { t = *a; *a = *b; *b = t; }
        if (*c < *b) { t = *b; *b = *c; *c = t; }
        if (*b < *a) { t = *a; *a = *b; *b = t; }
    }

    /// <summary>lower_bound of the character in a sorted byte range.</summary>
    internal static sbyte* hdc(sbyte* first, sbyte* last, char* value, pq pred)
    {
        while (first < last)
        {
            sbyte* middle = first + (last - first) / 2;
            if (*middle < *value) { first = middle + 1; } else { last = middle; }
        }
        return first;
    }

    // ---- boost split: the is_any_of finder (characters inline up to 8, else a heap pointer; count at 8)

    private static sbyte* AnyOfSet(void* finder)
    {
        return *(uint*)((byte*)finder + 8) > 8 ? (sbyte*)(*(int*)finder) : (sbyte*)finder;
    }

    /// <summary>Finds the first character of [begin, end) that is in the set: the range of that one character.</summary>
    internal static void gjf(boost.algorithm.detail.ahv* finder, boost.asg* result, ph begin, ph end)
    {
        sbyte* set = AnyOfSet(finder);
        uint size = *(uint*)((byte*)finder + 8);
        sbyte* it = (sbyte*)(*(int*)&begin);
        sbyte* stop = (sbyte*)(*(int*)&end);
        for (; it != stop; it++)
        {
            if (Contains(set, size, *it))
            {
                break;
            }
        }
        *(int*)result = (int)it;
        *(int*)((byte*)result + 4) = (int)(it == stop ? it : it + 1);
    }

    private static bool Contains(sbyte* set, uint size, sbyte c)
    {
        sbyte* found = hdc(set, set + size, (char*)&c, default(pq));
        return found != set + size && *found == c;
    }

    /// <summary>Two finders are equal when they hold the same characters.</summary>
    internal static bool heh(boost.algorithm.alg* left, boost.algorithm.alg* right)
    {
        uint size = *(uint*)((byte*)left + 8);
        if (size != *(uint*)((byte*)right + 8))
        {
            return false;
        }
        sbyte* a = AnyOfSet(left);
        sbyte* b = AnyOfSet(right);
        for (uint i = 0; i < size; i++)
        {
            if (a[i] != b[i])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>boost::function's manager for the heap-held finder: clone, move, destroy.</summary>
    internal static void hcf(boost.detail.function.function_buffer* input, boost.detail.function.function_buffer* output, boost.detail.function.functor_manager_operation_type op)
    {
        void* finder = (void*)(*(int*)input);
        switch ((int)op)
        {
            case 0:
                void* clone = CppHeap.New(16);
                Buffer.MemoryCopy(finder, clone, 16, 16);
                uint size = *(uint*)((byte*)finder + 8);
                if (size > 8)
                {
                    void* set = CppHeap.New(size);
                    Buffer.MemoryCopy((void*)(*(int*)finder), set, size, size);
                    *(int*)clone = (int)set;
                }
                *(int*)output = (int)clone;
                break;
            case 1:
                *(int*)output = (int)finder;
                *(int*)input = 0;
                break;
            case 2:
                if (*(uint*)((byte*)(*(int*)output) + 8) > 8)
                {
                    hht((void*)(*(int*)(*(int*)output)));
                }
                hht((void*)(*(int*)output));
                *(int*)output = 0;
                break;
        }
    }

    // ---- HWInfoProviderImpl's native members -----------------------------------------------------

    /// <summary>
    /// Creates the native catalogue service: the object (its first word the catalogue handle) at 0
    /// of the service pointer, the handle that releases it at +4.
    /// </summary>
    internal static bool cop(eh* detacher, ei* service)
    {
        uint* impl = (uint*)CppHeap.New(4);
        *impl = HWInfoCatalogue.Attach((IntPtr)impl);
        *(int*)service = (int)impl;
        *(uint*)((byte*)service + 4) = *impl;
        return true;
    }

    /// <summary>Releases the native service registered under the handle.</summary>
    internal static void cmd(uint handle)
    {
        HWInfoCatalogue.Release(handle);
    }

    /// <summary>The detacher hands the service back: its catalogue handle is released, the object freed.</summary>
    internal static void coq(Mileria.GXW3.ServiceBus.Native.am.__l2.ServiceDetacher* detacher, int impl)
    {
        coq((int)detacher, impl);
    }

    internal static void coq(int detacher, int impl)
    {
        HWInfoCatalogue.Release(*(uint*)impl);
        CppHeap.Free((void*)impl);
    }

    /// <summary>Whether the model is one the catalogue knows.</summary>
    internal static bool did(HWInfoProviderImpl* self, int cpuId)
    {
        CpuModel cpu;
        return HWInfoCatalogue.GetCpu(*(uint*)self, cpuId, out cpu) == 0;
    }

    /// <summary>
    /// The remote points shown with extended cyclic setting: 32 points an occupied station, times
    /// the cyclic multiple (1, 2, 4 or 8); any other multiple is invalid.
    /// </summary>
    internal static bool ddo(HWInfoProviderImpl* self, uint occupationCount, uint cyclicEx, uint* dispRemotePoints)
    {
        if (cyclicEx != 1 && cyclicEx != 2 && cyclicEx != 4 && cyclicEx != 8)
        {
            return false;
        }
        *dispRemotePoints = occupationCount * 32 * cyclicEx;
        return true;
    }
}
