// Stand-in for the native utility engine's clipboard records (Mileria.GXW3.Utility.Native.ClipboardFormat):
// each record starts with its byte size and data type; the engine's functions compute the sizes
// from the record's contents and release the records.
using System;
using System.Runtime.InteropServices;
using CppRuntime;

namespace Mileria.GXW3.Utility.Native.ClipboardFormat
{
    /// <summary>A wide string owned by a native record (text and its length in characters).</summary>
    public unsafe struct NativeWString
    {
        public char* text;
        public uint length;
    }

    /// <summary>Clipboard header: the process and window that put the data, its type and item count.</summary>
    public struct CClipboardFormat
    {
        public uint dataSize;
        public uint processId;
        public uint windowType;
        public uint dataType;
        public uint m_num;
    }

    public struct CClipboardText
    {
        public uint size;
        public uint dataType;
        public uint partsNum;
    }

    public struct CClipboardElementId
    {
        public uint size;
        public uint dataType;
        public ulong elementId;
        public uint partsNum;
    }

    public struct CClipboardInstructionId
    {
        public uint size;
        public uint dataType;
        public uint instructId;
        public uint partsNum;
    }

    public struct CClipboardLibrary
    {
        public uint size;
        public uint dataType;
        public int dragCopyGroupId;
        public int langType;
        public uint libExtensionInfo;
    }

    public struct CClipboardUnitFB
    {
        public uint size;
        public uint dataType;
    }

    public struct CClipboardTagFBInstance
    {
        public uint size;
        public uint dataType;
    }

    public struct CClipboardMCPartsLib
    {
        public uint nPartsType;
        public NativeWString strPartsName;
        public uint elementType;
        public int langType;
    }

    public static unsafe class ClipboardFormatNative
    {
        /// <summary>Header size: the five 32-bit fields of the header.</summary>
        public static void CalcClipboardFormatSize(CClipboardFormat* format)
        {
            format->dataSize = 5 * sizeof(uint);
        }

        /// <summary>Library record size: its five 32-bit fields.</summary>
        public static void CalcClipboardLibrarySize(CClipboardLibrary* library)
        {
            library->size = 5 * sizeof(uint);
        }

        /// <summary>Unit FB record size: size and data type.</summary>
        public static void CalcClipboardUnitFBSize(CClipboardUnitFB* unitFB)
        {
            unitFB->size = 2 * sizeof(uint);
        }

        /// <summary>Tag FB instance record size: size and data type.</summary>
        public static uint GetClipboardTagFBInstanceSize(CClipboardTagFBInstance* instance)
        {
            instance->size = 2 * sizeof(uint);
            return instance->size;
        }

        /// <summary>Parts library record size: three 32-bit fields and the name with its terminator.</summary>
        public static uint GetClipboardMCPartsLibSize(CClipboardMCPartsLib* partsLib)
        {
            return 3 * sizeof(uint) + (partsLib->strPartsName.length + 1) * sizeof(char);
        }

        public static void DestructClipboardLibrary(CClipboardLibrary* library)
        {
            library->size = 0;
        }

        public static void DestructClipboardUnitFB(CClipboardUnitFB* unitFB)
        {
            unitFB->size = 0;
        }

        /// <summary>Deletes a tag FB instance record (flags 1: free its memory).</summary>
        public static void DeleteClipboardTagFBInstance(CClipboardTagFBInstance* instance, uint flags)
        {
            if ((flags & 1) != 0)
            {
                CppHeap.Free(instance);
            }
        }

        /// <summary>Deletes a parts library record and its name.</summary>
        public static void DeleteClipboardMCPartsLib(CClipboardMCPartsLib* partsLib)
        {
            CppHeap.Free(partsLib->strPartsName.text);
            CppHeap.Free(partsLib);
        }

        public static string ToManagedString(NativeWString* str)
        {
            return str->text == null ? string.Empty : new string(str->text, 0, (int)str->length);
        }
    }
}
