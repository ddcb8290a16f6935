extern alias CppRuntimeAll;
using CppRuntime.Checker;

// The runtime helpers 192's Module1 piece calls that the decompiler left out, written from their
// callers: node allocation for the hash map's list, its rehash, clear and wide-string hash, the
// byte-range sort steps, the element copies, and boost's token finder (is_any_of) and function
// manager. Slot layouts are those 192's own functions use (32-bit pointers in 4-byte slots).
internal partial class Module1
{
    // A list node: next and previous links, then the wide-string key and its value (40 bytes).
    private const uint MapNodeSize = 40u;

    internal static unsafe void* ifp(int allocator, uint count) => CheckerCrt.New(count * MapNodeSize);

    internal static unsafe void* hwv(int allocator, uint count) => CheckerCrt.New(count * MapNodeSize);

    internal static unsafe void hsy(uint pointer) => CheckerCrt.Free((void*)pointer);

    internal static unsafe void jip(void* buffer) => CheckerCrt.Free(buffer);

    internal static unsafe void gyq(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* _Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* value)
    {
        *_Ptr = *value;
    }

    internal static unsafe void jnw(int where, std.apk* value)
    {
        *(std.apk*)where = *value;
    }

    /// <summary>FNV-1a over the key's characters (slot 4 its length; inline text below capacity 8).</summary>
    internal static unsafe uint hol(std.lo* hasher, std.ji* key)
    {
        byte* text = (byte*)key;
        if ((uint)((int*)key)[5] >= 8u)
        {
            text = (byte*)((int*)key)[0];
        }
        uint hash = 2166136261u;
        uint bytes = (uint)((int*)key)[4] * 2u;
        for (uint i = 0; i < bytes; i++)
        {
            hash = (hash ^ text[i]) * 16777619u;
        }
        return hash;
    }

    /// <summary>The bucket count for a size: doubled (eightfold while small) until the load factor holds.</summary>
    internal static unsafe uint izl(std.aqz* self, uint size)
    {
        uint wanted = MinBucketsFor(self, size);
        uint buckets = BucketCount(self);
        if (buckets == 0u)
        {
            buckets = 8u;
        }
        while (buckets < wanted)
        {
            buckets *= buckets < 512u ? 8u : 2u;
        }
        return buckets;
    }

    /// <summary>New buckets (each the list end twice) and every node linked again into its bucket.</summary>
    internal static unsafe void izk(std.aqz* self, uint buckets)
    {
        int* fields = (int*)self;
        int end = fields[1];
        CheckerCrt.Free((void*)fields[3]);
        int* bucketArray = (int*)CheckerCrt.New(buckets * 8u);
        for (uint i = 0; i < buckets * 2u; i++)
        {
            bucketArray[i] = end;
        }
        fields[3] = (int)bucketArray;
        fields[4] = (int)(bucketArray + buckets * 2u);
        fields[5] = fields[4];
        fields[6] = (int)(buckets - 1u);
        fields[7] = (int)buckets;

        int node = ((int*)end)[0];
        ((int*)end)[0] = end;
        ((int*)end)[1] = end;
        fields[2] = 0;
        while (node != end)
        {
            int next = ((int*)node)[0];
            uint hash = hol((std.lo*)self, KeyOf((std.avg*)(node + 8)));
            int first = bucketArray[(fields[6] & (int)hash) * 2];
            InsertNode(self, hash, (std.bcb*)first, (std.bcb*)node);
            node = next;
        }
    }

    /// <summary>The clear guard's target is emptied: its nodes freed, the list and buckets reset.</summary>
    internal static unsafe void jad(uint target)
    {
        int* fields = (int*)target;
        int end = fields[1];
        int node = ((int*)end)[0];
        while (node != end)
        {
            int next = ((int*)node)[0];
            CheckerCrt.Free((void*)node);
            node = next;
        }
        ((int*)end)[0] = end;
        ((int*)end)[1] = end;
        fields[2] = 0;
        for (int* bucket = (int*)fields[3]; bucket < (int*)fields[4]; bucket++)
        {
            *bucket = end;
        }
    }

    /// <summary>The iterator past the key's last character.</summary>
    internal static unsafe void hpk(std.ji* r, std.gd* it)
    {
        MakeBeginIterator(it, r);
        ((int*)it)[0] += ((int*)r)[4] * 2;
    }

    /// <summary>Moves [first, last) so that it ends at dest (overlap allowed).</summary>
    internal static unsafe sbyte* jbx(sbyte* first, sbyte* last, sbyte* dest)
    {
        uint count = (uint)(last - first);
        CppRuntimeAll::CppRuntime.Crt.MemMove(dest - count, first, count);
        return dest - count;
    }

    /// <summary>The largest element of the heap [first, last) goes to last - 1 and the rest is a heap again.</summary>
    internal static unsafe void jbz(sbyte* first, sbyte* last, std.aow pred)
    {
        int count = (int)(last - first) - 1;
        sbyte value = first[count];
        first[count] = first[0];
        int hole = 0;
        for (int child = 1; child < count; child = 2 * hole + 1)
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

    /// <summary>Orders the first, middle and last elements.</summary>
    internal static unsafe void jcb(sbyte* first, sbyte* mid, sbyte* last, std.aow pred)
    {
        sbyte t;
        if (*mid < *first) { t = *mid; *mid = *first; *first = t; }
        if (*last < *mid)
        {
            t = *last; *last = *mid; *mid = t;
            if (*mid < *first) { t = *mid; *mid = *first; *first = t; }
        }
    }

    /// <summary>The first element not less than the value.</summary>
    internal static unsafe sbyte* jcj(sbyte* first, sbyte* last, char* value, std.aow pred)
    {
        int count = (int)(last - first);
        while (count > 0)
        {
            int half = count / 2;
            if (first[half] < *(ushort*)value)
            {
                first += half + 1;
                count -= half + 1;
            }
            else
            {
                count = half;
            }
        }
        return first;
    }

    /// <summary>Sorts [first, last): partitions while the range is long and the depth lasts, then inserts.</summary>
    internal static unsafe void iye(sbyte* first, sbyte* last, int ideal, std.aow pred)
    {
        while (last - first > 32 && ideal > 0)
        {
            std.bxd band;
            PartitionByMedianGuess(&band, first, last, pred);
            ideal = (ideal >> 1) + (ideal >> 2);
            sbyte* bandFirst = (sbyte*)((int*)&band)[0];
            sbyte* bandLast = (sbyte*)((int*)&band)[1];
            if (bandFirst - first < last - bandLast)
            {
                iye(first, bandFirst, ideal, pred);
                first = bandLast;
            }
            else
            {
                iye(bandLast, last, ideal, pred);
                last = bandFirst;
            }
        }
        InsertionSort(first, last, pred);
    }

    // The split iterator: its match (begin, end), next and end positions, and at 24 the finder
    // function (GetFunction), which destroying the iterator empties.
    internal static unsafe void itu(boost.algorithm.brz* f)
    {
        *(boost.yy*)((byte*)f + 24) = default;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool jdo(boost.algorithm.brz* a, boost.algorithm.brz* b)
    {
        int* x = (int*)a;
        int* y = (int*)b;
        bool xEof = x[2] == x[3] && x[0] == x[1];
        bool yEof = y[2] == y[3] && y[0] == y[1];
        if (xEof || yEof)
        {
            return xEof == yEof;
        }
        return x[0] == y[0] && x[1] == y[1] && x[3] == y[3];
    }

    /// <summary>
    /// The token finder (is_any_of set: 8 bytes inline or a pointer past 8, its size, the compress
    /// flag): the first run of characters in the set within [a0, a1), one character, or all that
    /// follow with compress on; none found gives the empty range at a1.
    /// </summary>
    internal static unsafe void isx(boost.algorithm.detail.bkp* finder, boost.yy* result, std.gd a0, std.gd a1)
    {
        int* f = (int*)finder;
        uint size = (uint)f[2];
        sbyte* set = size > 8u ? (sbyte*)f[0] : (sbyte*)f;
        char* begin = (char*)*(int*)&a0;
        char* end = (char*)*(int*)&a1;
        char* match = begin;
        while (match != end && !InSet(set, size, *match))
        {
            match++;
        }
        char* matchEnd = match == end ? end : match + 1;
        if (f[3] != 0)
        {
            while (matchEnd != end && InSet(set, size, *matchEnd))
            {
                matchEnd++;
            }
        }
        ((int*)result)[0] = (int)match;
        ((int*)result)[1] = (int)matchEnd;
    }

    private static unsafe bool InSet(sbyte* set, uint size, char c)
    {
        for (uint i = 0; i < size; i++)
        {
            if ((char)(byte)set[i] == c)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>boost's manager for a functor held in the buffer: clone (0), move (1), destroy (2).</summary>
    internal static unsafe void jbq(boost.detail.function.function_buffer* in_buffer, boost.detail.function.function_buffer* out_buffer, boost.detail.function.functor_manager_operation_type op)
    {
        switch ((int)op)
        {
            case 0:
                *out_buffer = *in_buffer;
                break;
            case 1:
                *out_buffer = *in_buffer;
                *in_buffer = default;
                break;
            case 2:
                *out_buffer = default;
                break;
        }
    }
}
