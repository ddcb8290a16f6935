// Stand-in for MFC's CArray, CStringArray, CString and CMap as 32-bit native code lays them out:
// pointers are 4-byte fields (all blocks come from MfcHeap, below 2 GB).
//   CArray / CStringArray: +0 vtable, +4 m_pData, +8 m_nSize, +12 m_nMaxSize, +16 m_nGrowBy (20 bytes).
//   CString: one 4-byte pointer to zero-terminated UTF-16 characters.
//   CMap with 4-byte keys and values: +0 vtable, +4 first pair, +8 unused, +12 m_nCount (16 bytes);
//   each pair is { key, value, next }.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 20)]
public struct CStringArray
{
    public int vtable;
    public int m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
public unsafe struct CString
{
    public int m_pszData;

    /// <summary>Copies the text of <paramref name="src"/> into this string (own buffer).</summary>
    public void CopyFrom(CString* src)
    {
        fixed (CString* self = &this)
        {
            MfcString.Set(self, MfcString.ToManaged(src));
        }
    }
}

public static unsafe class MfcArray
{
    public static byte* Data(void* array)
    {
        return (byte*)(*(int*)((byte*)array + 4));
    }

    public static int Count(void* array)
    {
        return *(int*)((byte*)array + 8);
    }

    /// <summary>CArray::SetSize: grows or shrinks to <paramref name="count"/> elements; new ones are zero.</summary>
    public static void SetSize(void* array, int count, int elementSize)
    {
        if (count < 0)
        {
            throw new CInvalidArgException();
        }
        int* header = (int*)array;
        if (count > header[3])
        {
            byte* data = (byte*)MfcHeap.Alloc((uint)(count * elementSize));
            byte* old = (byte*)header[1];
            for (int i = 0; i < header[2] * elementSize; i++)
            {
                data[i] = old[i];
            }
            MfcHeap.Free(old);
            header[1] = (int)data;
            header[3] = count;
        }
        else if (count < header[2])
        {
            byte* data = (byte*)header[1];
            for (int i = count * elementSize; i < header[2] * elementSize; i++)
            {
                data[i] = 0;
            }
        }
        header[2] = count;
    }

    /// <summary>CArray::RemoveAll: frees the buffer.</summary>
    public static void RemoveAll(void* array)
    {
        int* header = (int*)array;
        MfcHeap.Free((void*)header[1]);
        header[1] = 0;
        header[2] = 0;
        header[3] = 0;
    }

    /// <summary>Fills the array (a new one when null) from the list; returns it, or null for no list.</summary>
    public static void* FromList<T>(List<T> list, void* array, int elementSize, Action<T, IntPtr> write)
    {
        if (list == null)
        {
            return null;
        }
        if (array == null)
        {
            array = MfcHeap.Alloc(20u);
        }
        SetSize(array, list.Count, elementSize);
        for (int i = 0; i < list.Count; i++)
        {
            write(list[i], (IntPtr)ElementAt(array, i, elementSize));
        }
        return array;
    }

    /// <summary>Replaces the list's content (a new list when null) with the array's; null for no array.</summary>
    public static List<T> ToList<T>(void* array, List<T> list, int elementSize, Func<IntPtr, T> read)
    {
        if (array == null)
        {
            return null;
        }
        list = list ?? new List<T>();
        list.Clear();
        for (int i = 0; i < Count(array); i++)
        {
            list.Add(read((IntPtr)ElementAt(array, i, elementSize)));
        }
        return list;
    }

    public static void* ElementAt(void* array, int index, int elementSize)
    {
        if (index < 0 || index >= Count(array))
        {
            throw new CInvalidArgException();
        }
        return Data(array) + index * elementSize;
    }
}

public static unsafe class MfcString
{
    private static char* s_Empty;

    /// <summary>CString::GetString: the characters, never null.</summary>
    public static char* Get(void* cstring)
    {
        char* text = (char*)(*(int*)cstring);
        if (text == null)
        {
            if (s_Empty == null)
            {
                s_Empty = (char*)MfcHeap.Alloc(2);
            }
            text = s_Empty;
        }
        return text;
    }

    public static string ToManaged(void* cstring)
    {
        return new string(Get(cstring));
    }

    /// <summary>CString assignment: replaces the text with a copy of <paramref name="value"/>.</summary>
    public static void Set(void* cstring, string value)
    {
        value = value ?? string.Empty;
        char* text = (char*)MfcHeap.Alloc((uint)((value.Length + 1) * 2));
        for (int i = 0; i < value.Length; i++)
        {
            text[i] = value[i];
        }
        Free(cstring);
        *(int*)cstring = (int)text;
    }

    public static void Free(void* cstring)
    {
        MfcHeap.Free((void*)(*(int*)cstring));
        *(int*)cstring = 0;
    }
}

public static unsafe class MfcMap
{
    /// <summary>CMap::operator[]: the value slot of <paramref name="key"/>, added (zero) when missing.</summary>
    public static int* SetAt(void* map, uint key)
    {
        int* header = (int*)map;
        for (int* pair = (int*)header[1]; pair != null; pair = (int*)pair[2])
        {
            if ((uint)pair[0] == key)
            {
                return pair + 1;
            }
        }
        int* added = (int*)MfcHeap.Alloc(12);
        added[0] = (int)key;
        added[2] = header[1];
        header[1] = (int)added;
        header[3]++;
        return added + 1;
    }

    /// <summary>CMap::PGetFirstAssoc: the first pair, or null when empty.</summary>
    public static void* First(void* map)
    {
        return (void*)((int*)map)[1];
    }

    /// <summary>CMap::PGetNextAssoc: the pair after <paramref name="pair"/>, or null.</summary>
    public static void* Next(void* map, void* pair)
    {
        return (void*)((int*)pair)[2];
    }

    public static int Count(void* map)
    {
        return ((int*)map)[3];
    }

    /// <summary>CMap::RemoveAll.</summary>
    public static void RemoveAll(void* map)
    {
        int* header = (int*)map;
        int* pair = (int*)header[1];
        while (pair != null)
        {
            int* next = (int*)pair[2];
            MfcHeap.Free(pair);
            pair = next;
        }
        header[1] = 0;
        header[3] = 0;
    }
}
