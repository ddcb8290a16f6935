// Stand-in for the native MSF profile database's records (Mileria.GXW3.Utility.Native.ProfileAnalyzer):
// a unit profile's sections, parts, elements and items, kept in native memory at the offsets the
// managed wrappers (Mileria.GXW3.Utility.Managed.ProfileAnalyzer) read; those offsets are the 32-bit
// engine's, so each pointer read there spans eight bytes in this process and the records leave room
// for it. The process fills a profile with the New*/Add*/Set* functions and the wrappers read it back
// through the engine functions (GetItem, GetTargetRefItem, ...).
using System.Runtime.InteropServices;
using CppRuntime;

namespace Mileria.GXW3.Utility.Native.ProfileAnalyzer
{
    /// <summary>A section of the profile; its type sits at offset 8.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct CMSF_Profile_SectionInfo
    {
        [FieldOffset(8)] public uint m_ItemType;
    }

    /// <summary>A part of a section.</summary>
    public unsafe struct CMSF_Profile_PartInfo
    {
        public uint m_ItemType;
        public CMSF_Profile_SectionInfo* m_pParent;
    }

    /// <summary>A condition part: a part's fields first, then the condition and result it names.</summary>
    public unsafe struct CMSF_Profile_PartInfo_Condition
    {
        public uint m_ItemType;
        public CMSF_Profile_SectionInfo* m_pParent;
        public uint m_SpecifiedConditionNumber;
        public uint m_SpecifiedResultNumber;
    }

    /// <summary>An element of a part: its size at offset 8, its part at 24, then its items.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 56)]
    public unsafe struct CMSF_Profile_ElemInfo
    {
        [FieldOffset(8)] public int m_Size;
        [FieldOffset(24)] public CMSF_Profile_PartInfo* m_pParent;
        [FieldOffset(32)] public CMSF_Profile_ElemInfo* m_pCommIFRef;
        [FieldOffset(40)] public CMSF_Profile_ItemInfo** m_ppItems;
        [FieldOffset(48)] public int m_nItems;
    }

    /// <summary>
    /// The data list of an item, at the item's offset 8: its count eight bytes further on. Its first
    /// eight bytes are left alone (the item's parent pointer reaches into them in a 64-bit process).
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct ExitTableSlot
    {
        [FieldOffset(8)] public int m_Count;
        [FieldOffset(12)] public int m_Capacity;
        [FieldOffset(16)] public ProfileInnerConst._ST_MSF_PROFILE_DATAINFO* m_pData;
    }

    /// <summary>An item of an element: its type at 0, its element at 4, its data list at 8, its index at 40.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 96)]
    public unsafe struct CMSF_Profile_ItemInfo
    {
        [FieldOffset(0)] public uint m_ItemType;
        [FieldOffset(4)] public CMSF_Profile_ElemInfo* m_pParent;
        [FieldOffset(8)] public ExitTableSlot m_DataList;
        [FieldOffset(32)] public uint m_DataType;
        [FieldOffset(40)] public uint m_Index;
        [FieldOffset(48)] public CMSF_Profile_ElemInfo* m_pValueInfo;
        [FieldOffset(56)] public CMSF_Profile_PartInfo* m_pRefPart;
        [FieldOffset(64)] public CMSF_Profile_ElemInfo* m_pRefElem;
        [FieldOffset(72)] public CMSF_Profile_ItemInfo* m_pRefItem;
        [FieldOffset(80)] public CMSF_Profile_PartInfo* m_pStructData;
        [FieldOffset(88)] public CMSF_Profile_PartInfo* m_pEnumData;
    }

    public static class ProfileInnerConst
    {
        /// <summary>One datum of an item: its data type and value.</summary>
        public struct _ST_MSF_PROFILE_DATAINFO
        {
            public uint m_DataType;
            public ulong m_Value;
        }
    }

    /// <summary>The engine's functions over the profile records.</summary>
    public static unsafe class ProfileAnalyzerNative
    {
        public static CMSF_Profile_SectionInfo* NewSection(uint type)
        {
            CMSF_Profile_SectionInfo* section = (CMSF_Profile_SectionInfo*)CppHeap.New((uint)sizeof(CMSF_Profile_SectionInfo));
            section->m_ItemType = type;
            return section;
        }

        public static CMSF_Profile_PartInfo* NewPart(CMSF_Profile_SectionInfo* section, uint type)
        {
            // Room for a condition's fields, so that any part reads as a condition with no numbers.
            CMSF_Profile_PartInfo* part = (CMSF_Profile_PartInfo*)CppHeap.New((uint)sizeof(CMSF_Profile_PartInfo_Condition));
            part->m_ItemType = type;
            part->m_pParent = section;
            return part;
        }

        public static CMSF_Profile_PartInfo_Condition* NewCondition(CMSF_Profile_SectionInfo* section, uint type, uint conditionNumber, uint resultNumber)
        {
            CMSF_Profile_PartInfo_Condition* part = (CMSF_Profile_PartInfo_Condition*)CppHeap.New((uint)sizeof(CMSF_Profile_PartInfo_Condition));
            part->m_ItemType = type;
            part->m_pParent = section;
            part->m_SpecifiedConditionNumber = conditionNumber;
            part->m_SpecifiedResultNumber = resultNumber;
            return part;
        }

        public static CMSF_Profile_ElemInfo* NewElem(CMSF_Profile_PartInfo* part, int size)
        {
            CMSF_Profile_ElemInfo* elem = ConstructElem((CMSF_Profile_ElemInfo*)CppHeap.New((uint)sizeof(CMSF_Profile_ElemInfo)));
            elem->m_Size = size;
            elem->m_pParent = part;
            return elem;
        }

        /// <summary>Adds an item to the element, which owns it from then on.</summary>
        public static CMSF_Profile_ItemInfo* AddItem(CMSF_Profile_ElemInfo* elem, uint itemType, uint dataType, uint index)
        {
            CMSF_Profile_ItemInfo* item = (CMSF_Profile_ItemInfo*)CppHeap.New((uint)sizeof(CMSF_Profile_ItemInfo));
            item->m_ItemType = itemType;
            item->m_pParent = elem;
            item->m_DataType = dataType;
            item->m_Index = index;
            CMSF_Profile_ItemInfo** items = (CMSF_Profile_ItemInfo**)CppHeap.New((uint)((elem->m_nItems + 1) * sizeof(void*)));
            for (int i = 0; i < elem->m_nItems; i++)
            {
                items[i] = elem->m_ppItems[i];
            }
            items[elem->m_nItems] = item;
            CppHeap.Free(elem->m_ppItems);
            elem->m_ppItems = items;
            elem->m_nItems++;
            return item;
        }

        public static void SetCommIFRef(CMSF_Profile_ElemInfo* elem, CMSF_Profile_ElemInfo* commIF) => elem->m_pCommIFRef = commIF;

        public static void SetValueInfo(CMSF_Profile_ItemInfo* item, CMSF_Profile_ElemInfo* value) => item->m_pValueInfo = value;

        /// <summary>Points the item at the part, element and item it refers to.</summary>
        public static void SetRef(CMSF_Profile_ItemInfo* item, CMSF_Profile_PartInfo* part, CMSF_Profile_ElemInfo* elem, CMSF_Profile_ItemInfo* refItem)
        {
            item->m_pRefPart = part;
            item->m_pRefElem = elem;
            item->m_pRefItem = refItem;
        }

        public static void SetStructData(CMSF_Profile_ItemInfo* item, CMSF_Profile_PartInfo* part) => item->m_pStructData = part;

        public static void SetEnumData(CMSF_Profile_ItemInfo* item, CMSF_Profile_PartInfo* part) => item->m_pEnumData = part;

        public static int GetDataCount(CMSF_Profile_ItemInfo* item) => item->m_DataList.m_Count;

        public static ProfileInnerConst._ST_MSF_PROFILE_DATAINFO GetData(CMSF_Profile_ItemInfo* item, int index) => item->m_DataList.m_pData[index];

        /// <summary>An element's constructor: no size, part or items yet.</summary>
        public static CMSF_Profile_ElemInfo* ConstructElem(CMSF_Profile_ElemInfo* elem)
        {
            *elem = default(CMSF_Profile_ElemInfo);
            return elem;
        }

        /// <summary>An element's destructor: frees its items and their data; the records they refer to stay.</summary>
        public static void DestructElem(CMSF_Profile_ElemInfo* elem)
        {
            for (int i = 0; i < elem->m_nItems; i++)
            {
                CppHeap.Free(elem->m_ppItems[i]->m_DataList.m_pData);
                CppHeap.Free(elem->m_ppItems[i]);
            }
            CppHeap.Free(elem->m_ppItems);
            elem->m_ppItems = null;
            elem->m_nItems = 0;
        }

        /// <summary>A part's destructor: it owns no other record; the database forgets its label and elements.</summary>
        public static void DestructPart(CMSF_Profile_PartInfo* part)
        {
            ProfileDatabase.Forget(part);
            part->m_pParent = null;
        }

        /// <summary>The element's first item of the given type, or null.</summary>
        public static CMSF_Profile_ItemInfo* GetItem(CMSF_Profile_ElemInfo* elem, uint itemType, uint index)
        {
            for (int i = 0; i < elem->m_nItems; i++)
            {
                if (elem->m_ppItems[i]->m_ItemType == itemType)
                {
                    return elem->m_ppItems[i];
                }
            }
            return null;
        }

        public static CMSF_Profile_ElemInfo* GetCommIFRef(CMSF_Profile_ElemInfo* elem) => elem->m_pCommIFRef;

        public static uint CheckDataType(CMSF_Profile_ItemInfo* item) => item->m_DataType;

        public static CMSF_Profile_PartInfo* GetEnumData(CMSF_Profile_ItemInfo* item) => item->m_pEnumData;

        public static CMSF_Profile_PartInfo* GetStructData(CMSF_Profile_ItemInfo* item) => item->m_pStructData;

        public static CMSF_Profile_PartInfo* GetRefPart(CMSF_Profile_ItemInfo* item) => item->m_pRefPart;

        public static CMSF_Profile_ElemInfo* GetRefElem(CMSF_Profile_ItemInfo* item) => item->m_pRefElem;

        public static CMSF_Profile_ItemInfo* GetRefItem(CMSF_Profile_ItemInfo* item) => item->m_pRefItem;

        public static CMSF_Profile_ElemInfo* GetValueInfo(CMSF_Profile_ItemInfo* item) => item->m_pValueInfo;

        /// <summary>
        /// The item a chain of references ends at (null when the item refers to none); the element is
        /// the engine's work record and is left as constructed.
        /// </summary>
        public static CMSF_Profile_ItemInfo* GetTargetRefItem(CMSF_Profile_ItemInfo* item, CMSF_Profile_ElemInfo* work)
        {
            CMSF_Profile_ItemInfo* target = item->m_pRefItem;
            while (target != null && target->m_pRefItem != null && target->m_pRefItem != item)
            {
                target = target->m_pRefItem;
            }
            return target;
        }

        /// <summary>The value element of the item the references end at, or the item's own when it refers to none.</summary>
        public static CMSF_Profile_ElemInfo* GetTargetValueInfo(CMSF_Profile_ItemInfo* item, CMSF_Profile_ElemInfo* elem)
        {
            CMSF_Profile_ItemInfo* target = GetTargetRefItem(item, elem);
            return (target != null) ? target->m_pValueInfo : item->m_pValueInfo;
        }

        /// <summary>Inserts a copy of the datum at the index (the count appends it).</summary>
        public static void InsertData(ExitTableSlot* list, int index, ProfileInnerConst._ST_MSF_PROFILE_DATAINFO* data)
        {
            if (list->m_Count == list->m_Capacity)
            {
                int capacity = (list->m_Capacity == 0) ? 4 : list->m_Capacity * 2;
                ProfileInnerConst._ST_MSF_PROFILE_DATAINFO* grown = (ProfileInnerConst._ST_MSF_PROFILE_DATAINFO*)CppHeap.New((uint)(capacity * sizeof(ProfileInnerConst._ST_MSF_PROFILE_DATAINFO)));
                for (int i = 0; i < list->m_Count; i++)
                {
                    grown[i] = list->m_pData[i];
                }
                CppHeap.Free(list->m_pData);
                list->m_pData = grown;
                list->m_Capacity = capacity;
            }
            for (int i = list->m_Count; i > index; i--)
            {
                list->m_pData[i] = list->m_pData[i - 1];
            }
            list->m_pData[index] = *data;
            list->m_Count++;
        }
    }
}
