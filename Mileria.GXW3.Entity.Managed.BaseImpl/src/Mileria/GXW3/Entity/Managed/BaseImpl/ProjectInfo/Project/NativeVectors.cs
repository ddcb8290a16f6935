// The native vector copies the mixed assembly's converters called (its C++ template code): a
// std::vector of the 32-bit runtime is first, last and end addresses of its elements, kept in
// memory below 2 GB (MfcHeap) since the converters hold addresses in 4-byte fields.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    internal static unsafe class NativeVectors
    {
        /// <summary>Fills a vector (first/last/end at offsets 0/4/8) with count elements of the given size.</summary>
        public static byte* Allocate(void* vector, int count, int size)
        {
            byte* data = count == 0 ? null : (byte*)MfcHeap.Alloc((uint)(count * size));
            int* v = (int*)vector;
            v[0] = (int)data;
            v[1] = (int)(data + count * size);
            v[2] = v[1];
            return data;
        }

        public static void FromWords(List<ushort> list, std.adl* vector)
        {
            int n = list == null ? 0 : list.Count;
            ushort* p = (ushort*)Allocate(vector, n, 2);
            for (int i = 0; i < n; i++) p[i] = list[i];
        }

        public static void ToWords(std.adl* vector, List<ushort> list)
        {
            for (int a = vector->_Myfirst; a != vector->_Mylast; a += 2) list.Add(*(ushort*)a);
        }
    }
}
