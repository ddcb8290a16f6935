using System;
using System.Runtime.InteropServices;

namespace Mileria.Taldero
{
    /// <summary>The C++ operator new / delete this mixed assembly calls, on the process heap.</summary>
    internal static unsafe class NativeMethods
    {
        public static void* New(uint size)
        {
            return (void*)Marshal.AllocHGlobal((int)size);
        }

        public static void Delete(void* block, uint size)
        {
            Marshal.FreeHGlobal((IntPtr)block);
        }
    }
}
