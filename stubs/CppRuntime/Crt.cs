// Stand-in for the C runtime calls the decompiled C++/CLI parts' Module1 functions make: the
// calling thread's errno slot (a native int, so its address stays valid) and memmove.
using System;

namespace CppRuntime
{
    public static unsafe class Crt
    {
        [ThreadStatic] private static IntPtr s_errno;

        /// <summary>_errno: the calling thread's errno slot.</summary>
        public static int* Errno()
        {
            if (s_errno == IntPtr.Zero)
            {
                s_errno = (IntPtr)MfcHeap.Alloc(4);
            }
            return (int*)s_errno;
        }

        /// <summary>memmove: copies count bytes, the ranges may overlap; returns destination.</summary>
        public static void* MemMove(void* destination, void* source, uint count)
        {
            Buffer.MemoryCopy(source, destination, count, count);
            return destination;
        }
    }
}
