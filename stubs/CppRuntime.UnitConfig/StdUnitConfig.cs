// Stand-in for the C++ runtime types the unit configuration dialog assembly (211,
// Mileria.GXW3.Dialog.UnitConfig.Managed) marshals its parameters through, laid out as the 32-bit
// runtime does (pointers are 4-byte fields; blocks come from MfcHeap, below 2 GB).
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// A wide string: up to 7 characters inline in the first 16 bytes, else a pointer there to the
    /// characters; the length at byte 16 and the capacity at byte 20.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct WideString
    {
        [FieldOffset(0)] public int _Ptr;
        [FieldOffset(16)] public int _Mysize;
        [FieldOffset(20)] public int _Myres;
    }

    /// <summary>A vector (first, last and end addresses) of the basic network settings.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BasicNetSettingVector
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }

    /// <summary>A vector (first, last and end addresses) of the link scan settings.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LinkScanSettingVector
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }

    /// <summary>A vector (first, last and end addresses) of the network compositions.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NetCompositionVector
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }

    /// <summary>A vector (first, last and end addresses) of the link refresh settings.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LinkRefreshSettingVector
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }
}

namespace CppRuntime
{
    /// <summary>The 32-bit runtime's wide string and vector operations on the layouts above.</summary>
    public static unsafe class Std32
    {
        /// <summary>Assigns the text to a wide string: inline below 8 characters, else in a new block.</summary>
        public static void AssignWString(void* str, string text)
        {
            int* s = (int*)str;
            if (s[5] >= 8)
            {
                MfcHeap.Free((void*)s[0]);
            }
            char* chars = (char*)str;
            if (text.Length >= 8)
            {
                chars = (char*)MfcHeap.Alloc((uint)(text.Length + 1) * 2);
                s[0] = (int)chars;
                s[1] = s[2] = s[3] = 0;
            }
            for (int i = 0; i < text.Length; i++)
            {
                chars[i] = text[i];
            }
            chars[text.Length] = '\0';
            s[4] = text.Length;
            s[5] = text.Length >= 8 ? text.Length : 7;
        }

        /// <summary>Resizes a vector to <paramref name="count"/> zeroed elements (old ones are dropped); returns the first.</summary>
        public static byte* AssignVector(void* vector, int count, int elementSize)
        {
            int* v = (int*)vector;
            MfcHeap.Free((void*)v[0]);
            byte* first = count > 0 ? (byte*)MfcHeap.Alloc((uint)(count * elementSize)) : null;
            v[0] = (int)first;
            v[1] = v[2] = (int)(first + count * elementSize);
            return first;
        }

        /// <summary>The number of elements between a vector's first and last addresses.</summary>
        public static int VectorCount(void* vector, int elementSize)
        {
            int* v = (int*)vector;
            return (v[1] - v[0]) / elementSize;
        }

        public static byte* VectorFirst(void* vector)
        {
            return (byte*)((int*)vector)[0];
        }
    }
}
