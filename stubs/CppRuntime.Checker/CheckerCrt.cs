// Stand-in for the C runtime, C++ runtime and Win32 functions that 099's Module1 declares as direct
// calls (DllImport with no library): memory and heap blocks on the process heap (Marshal), C string
// routines on zero-terminated bytes, BSTRs (4-byte byte-length prefix), the current exception per
// thread (errno and memmove are CppRuntime.Crt's), the "C" locale's day and month names, and the
// runtime's throws as .NET exceptions. Windows-only services (window classes, module handles)
// answer as on a process that registered none.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace CppRuntime.Checker
{
    /// <summary>
    /// Imitates C runtime, C++ runtime and Win32 memory, string, BSTR, heap and exception-data
    /// routines on unmanaged memory from Marshal. Heap block sizes are kept in a locked dictionary,
    /// and each thread gets its own exception slots.
    /// </summary>
    public static unsafe class CheckerCrt
    {
        [ThreadStatic] private static IntPtr t_exceptionSlots;
        private static readonly Dictionary<IntPtr, uint> s_heapSizes = new Dictionary<IntPtr, uint>();
        private static IntPtr s_days;
        private static IntPtr s_months;

        /// <summary>
        /// Zero-fills the block, unlike C++ operator new, which leaves it uninitialised; a size of
        /// 0 still allocates one byte.
        /// </summary>
        public static void* New(uint size)
        {
            byte* p = (byte*)Marshal.AllocHGlobal((int)Math.Max(size, 1u));
            for (uint i = 0; i < size; i++)
            {
                p[i] = 0;
            }
            return p;
        }

        public static void Free(void* p)
        {
            if (p != null)
            {
                Marshal.FreeHGlobal((IntPtr)p);
            }
        }

        public static void* Calloc(uint count, uint size)
        {
            ulong total = (ulong)count * size;
            return total > int.MaxValue ? null : New((uint)total);
        }


        /// <summary>The thread's current exception (slot 0) and its context (slot 1).</summary>
        public static void** ExceptionSlot(int index)
        {
            if (t_exceptionSlots == IntPtr.Zero)
            {
                t_exceptionSlots = (IntPtr)New((uint)(2 * sizeof(void*)));
            }
            return (void**)t_exceptionSlots + index;
        }

        // The C string routines on zero-terminated bytes.
        public static int StrLen(sbyte* s)
        {
            int n = 0;
            while (s[n] != 0)
            {
                n++;
            }
            return n;
        }

        public static sbyte* StrChr(sbyte* s, int c)
        {
            for (; ; s++)
            {
                if (*s == (sbyte)c)
                {
                    return s;
                }
                if (*s == 0)
                {
                    return null;
                }
            }
        }

        public static int StrCpy(sbyte* destination, uint size, sbyte* source)
        {
            // Returns 22 (EINVAL) or 34 (ERANGE) straight to the caller, unlike strcpy_s, which
            // first calls the invalid-parameter handler.
            if (destination == null || source == null || size == 0)
            {
                return 22;
            }
            int length = StrLen(source);
            if (length >= size)
            {
                *destination = 0;
                return 34;
            }
            Buffer.MemoryCopy(source, destination, size, length + 1);
            return 0;
        }

        public static int StrCat(sbyte* destination, uint size, sbyte* source)
        {
            if (destination == null || source == null || size == 0)
            {
                return 22;
            }
            int used = StrLen(destination);
            // When the destination is too small, only the byte at destination + used is cleared,
            // unlike strcat_s, which clears destination[0].
            return used >= size ? 22 : StrCpy(destination + used, (uint)(size - used), source);
        }

        /// <summary>strtok_s: the next token of s (null to go on from *context) between delimiters.</summary>
        public static sbyte* StrTok(sbyte* s, sbyte* delimiters, sbyte** context)
        {
            if (s == null)
            {
                s = *context;
            }
            while (*s != 0 && StrChr(delimiters, *s) != null)
            {
                s++;
            }
            if (*s == 0)
            {
                *context = s;
                return null;
            }
            sbyte* token = s;
            while (*s != 0 && StrChr(delimiters, *s) == null)
            {
                s++;
            }
            if (*s != 0)
            {
                *s++ = 0;
            }
            *context = s;
            return token;
        }

        /// <summary>One multibyte character at source as a wide one: its byte count (0 for the terminator).</summary>
        public static int MbToWc(char* destination, sbyte* source, uint count)
        {
            if (source == null || count == 0)
            {
                return 0;
            }
            int bytes = (*source & 0x80) == 0 || count < 2 ? 1 : 2;
            byte[] text = new byte[bytes];
            Marshal.Copy((IntPtr)source, text, 0, bytes);
            char c = Encoding.Default.GetChars(text)[0];
            if (destination != null)
            {
                *destination = c;
            }
            return *source == 0 ? 0 : bytes;
        }

        public static int WideToMultiByte(uint codePage, char* source, int length, sbyte* destination, int size)
        {
            if (length < 0)
            {
                length = 0;
                while (source[length] != 0)
                {
                    length++;
                }
                length++;
            }
            // Any code page other than 65001 falls back to Encoding.Default, unlike
            // WideCharToMultiByte, which converts with the code page it is given.
            Encoding encoding = codePage == 65001 ? Encoding.UTF8 : Encoding.Default;
            byte[] bytes = encoding.GetBytes(new string(source, 0, length));
            if (size == 0)
            {
                return bytes.Length;
            }
            if (bytes.Length > size)
            {
                return 0;
            }
            Marshal.Copy(bytes, 0, (IntPtr)destination, bytes.Length);
            return bytes.Length;
        }

        // BSTRs: the byte length in the 4 bytes before the text, two zero bytes after it.
        public static char* SysAllocStringByteLen(sbyte* source, uint length)
        {
            byte* p = (byte*)New(length + 6);
            *(uint*)p = length;
            if (source != null)
            {
                Buffer.MemoryCopy(source, p + 4, length, length);
            }
            return (char*)(p + 4);
        }

        public static uint SysStringByteLen(char* bstr)
        {
            return bstr == null ? 0u : *(uint*)((byte*)bstr - 4);
        }

        // The process heap.
        public static void* ProcessHeap()
        {
            // Returns a fixed non-null value, unlike GetProcessHeap, which returns a real heap
            // handle; the heap functions here take no heap argument at all.
            return (void*)1;
        }

        public static void* HeapAlloc(uint flags, uint size)
        {
            void* p = (flags & 8u) != 0 ? New(size) : (void*)Marshal.AllocHGlobal((int)Math.Max(size, 1u));
            lock (s_heapSizes)
            {
                s_heapSizes[(IntPtr)p] = size;
            }
            return p;
        }

        public static void* HeapReAlloc(void* block, uint size)
        {
            void* p = (void*)Marshal.ReAllocHGlobal((IntPtr)block, (IntPtr)Math.Max(size, 1u));
            lock (s_heapSizes)
            {
                s_heapSizes.Remove((IntPtr)block);
                s_heapSizes[(IntPtr)p] = size;
            }
            return p;
        }

        public static int HeapFree(void* block)
        {
            lock (s_heapSizes)
            {
                s_heapSizes.Remove((IntPtr)block);
            }
            Free(block);
            return 1;
        }

        public static uint HeapSize(void* block)
        {
            lock (s_heapSizes)
            {
                uint size;
                return s_heapSizes.TryGetValue((IntPtr)block, out size) ? size : uint.MaxValue;
            }
        }

        /// <summary>The "C" locale's day names (":Sun:Sunday:...") and month names as wide strings.</summary>
        public static ushort* DayNames()
        {
            if (s_days == IntPtr.Zero)
            {
                s_days = Marshal.StringToHGlobalUni(":Sun:Sunday:Mon:Monday:Tue:Tuesday:Wed:Wednesday:Thu:Thursday:Fri:Friday:Sat:Saturday");
            }
            return (ushort*)s_days;
        }

        public static ushort* MonthNames()
        {
            if (s_months == IntPtr.Zero)
            {
                s_months = Marshal.StringToHGlobalUni(":Jan:January:Feb:February:Mar:March:Apr:April:May:May:Jun:June:Jul:July:Aug:August:Sep:September:Oct:October:Nov:November:Dec:December");
            }
            return (ushort*)s_months;
        }

        /// <summary>std::exception's data: the message (what) and whether it owns it (do_free).</summary>
        public static void ExceptionCopy(void** source, void** destination)
        {
            sbyte* what = (sbyte*)source[0];
            if (what != null && ((byte*)source)[4] != 0)
            {
                int length = StrLen(what) + 1;
                sbyte* copy = (sbyte*)New((uint)length);
                Buffer.MemoryCopy(what, copy, length, length);
                destination[0] = copy;
                ((byte*)destination)[4] = 1;
                return;
            }
            destination[0] = what;
            ((byte*)destination)[4] = 0;
        }

        public static void ExceptionDestroy(void** data)
        {
            if (((byte*)data)[4] != 0)
            {
                Free(data[0]);
            }
            data[0] = null;
            ((byte*)data)[4] = 0;
        }

        public static string Text(sbyte* s)
        {
            return s == null ? null : new string(s);
        }

        public static void Sleep(uint milliseconds)
        {
            Thread.Sleep((int)milliseconds);
        }

        /// <summary>A Win32 module handle: this process's main module.</summary>
        public static IntPtr ModuleHandle()
        {
            return Marshal.GetHINSTANCE(typeof(CheckerCrt).Module);
        }
    }
}
