// Stand-in for the C++ runtime's heap (operator new, operator delete, free) that the decompiled
// C++/CLI parts call through their Module1 functions: native memory from the process heap.
using System;
using System.Runtime.InteropServices;

namespace CppRuntime
{
    public static unsafe class CppHeap
    {
        /// <summary>operator new: a zeroed block of the given size.</summary>
        public static void* New(uint size)
        {
            byte* p = (byte*)Marshal.AllocHGlobal((int)size);
            for (uint i = 0; i < size; i++)
            {
                p[i] = 0;
            }
            return p;
        }

        /// <summary>operator delete (sized); a null pointer is ignored.</summary>
        public static void Delete(void* p, uint size)
        {
            Free(p);
        }

        /// <summary>free; a null pointer is ignored.</summary>
        public static void Free(void* p)
        {
            if (p != null)
            {
                Marshal.FreeHGlobal((IntPtr)p);
            }
        }
    }
}
