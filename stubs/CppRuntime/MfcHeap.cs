// Stand-in for the C runtime heap (operator new/delete, malloc/free) of the 32-bit mixed-mode
// assemblies. Their decompiled code keeps pointers in 4-byte fields, so every block is taken from
// memory below 2 GB: on 64-bit Linux from mmap regions placed there, elsewhere from the process heap.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public static unsafe class MfcHeap
{
    private const int RegionSize = 16 * 1024 * 1024;

    private static readonly object s_Lock = new object();
    private static readonly Dictionary<long, int> s_Blocks = new Dictionary<long, int>();
    private static readonly Dictionary<int, Stack<long>> s_Free = new Dictionary<int, Stack<long>>();
    private static byte* s_Next;
    private static byte* s_End;

    private static long s_Hint = 0x10000000;

    [DllImport("libc", SetLastError = true)]
    private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc", SetLastError = true)]
    private static extern int munmap(IntPtr addr, UIntPtr length);

    /// <summary>Allocates a zeroed block of at least <paramref name="size"/> bytes.</summary>
    public static void* Alloc(uint size)
    {
        int rounded = (int)((Math.Max(size, 1u) + 15u) & ~15u);
        lock (s_Lock)
        {
            byte* block;
            Stack<long> free;
            if (s_Free.TryGetValue(rounded, out free) && free.Count > 0)
            {
                block = (byte*)free.Pop();
            }
            else
            {
                if (s_Next == null || s_Next + rounded > s_End)
                {
                    NewRegion(Math.Max(rounded, RegionSize));
                }
                block = s_Next;
                s_Next += rounded;
            }
            for (int i = 0; i < rounded; i++)
            {
                block[i] = 0;
            }
            s_Blocks[(long)block] = rounded;
            return block;
        }
    }

    /// <summary>The given object, or a new zeroed one when it is null (native "create if missing").</summary>
    public static T* Make<T>(T* native) where T : unmanaged
    {
        return native != null ? native : (T*)Alloc((uint)sizeof(T));
    }

    /// <summary>Returns a block to the heap; null is ignored, like operator delete.</summary>
    public static void Free(void* block)
    {
        if (block == null)
        {
            return;
        }
        lock (s_Lock)
        {
            int size;
            if (!s_Blocks.TryGetValue((long)block, out size))
            {
                throw new InvalidOperationException("Block was not allocated from this heap.");
            }
            s_Blocks.Remove((long)block);
            Stack<long> free;
            if (!s_Free.TryGetValue(size, out free))
            {
                free = new Stack<long>();
                s_Free[size] = free;
            }
            free.Push((long)block);
        }
    }

    /// <summary>Size the block was allocated with (rounded up), or 0 for a pointer not from here.</summary>
    public static int SizeOf(void* block)
    {
        lock (s_Lock)
        {
            int size;
            return s_Blocks.TryGetValue((long)block, out size) ? size : 0;
        }
    }

    private static void NewRegion(int size)
    {
        IntPtr region = IntPtr.Zero;
        if (IntPtr.Size == 8 && Environment.OSVersion.Platform == PlatformID.Unix)
        {
            // PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS, placed at a free address below 2 GB
            // (the address is a hint; a region the kernel puts elsewhere is given back).
            while (true)
            {
                if (s_Hint + size > 0x7FFFFFFF)
                {
                    throw new OutOfMemoryException("No memory below 2 GB is left.");
                }
                region = mmap(new IntPtr(s_Hint), (UIntPtr)(uint)size, 0x3, 0x02 | 0x20, -1, IntPtr.Zero);
                s_Hint += size;
                if (region != new IntPtr(-1) && (long)region + size <= 0x7FFFFFFF)
                {
                    break;
                }
                if (region != new IntPtr(-1))
                {
                    munmap(region, (UIntPtr)(uint)size);
                }
            }
        }
        else
        {
            region = Marshal.AllocHGlobal(size);
        }
        s_Next = (byte*)region;
        s_End = s_Next + size;
    }
}
