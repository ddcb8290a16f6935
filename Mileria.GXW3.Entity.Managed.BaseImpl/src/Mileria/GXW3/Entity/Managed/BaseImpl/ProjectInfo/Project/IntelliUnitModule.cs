/*
 * Moves IntelliUnit range, data and data-key records between managed structures and native memory
 * using raw byte offsets. Strings are written through the string overload of CnvToNative and read
 * back with a shared inline-or-pointer test, while integers are copied straight to and from fixed
 * offsets. A key lays out its part label at 0, label at 24, category at 48, and array X, Y and
 * range X at 52, 56 and 60. A key sits at 0x10 inside a range record and at 0x30 inside a data
 * record, so each reader offset is the key offset plus that base.
 */
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public partial class IntelliUnitModule : ParameterInfo, IIntelliUnitModule
    {
        /// <summary>
        /// Writes min at byte 0 and max at byte 8 as longs, then the key at 0x10. The ulong-to-long
        /// cast keeps all 64 bits in an unchecked context, so ulong.MaxValue is stored as -1 and
        /// reads back as ulong.MaxValue.
        /// </summary>
        protected unsafe void CnvToNative(IntelliRangeData inItem, _STRANGEDATA* outItem)
        {
            CnvToNative((long)inItem.ullMin, (long*) outItem);
            CnvToNative((long)inItem.ullMax, (long*) (((byte*) outItem) + 8));

            CnvToNative(inItem.stDataKey, (_STDATAKEY*)(((byte*)outItem) + 0x10));
        }

        /// <summary>
        /// Writes strData at 0, strDataDefault at 0x18 (24), the key at 0x30 (48) and strAssign at
        /// 0x74 (116). Size, group and unsigned flag follow as ints at 140, 144 and 148.
        /// CnvToManaged(_STDATA*) reads these same offsets.
        /// </summary>
        protected unsafe void CnvToNative(IntelliUnitData inItem, _STDATA* outItem)
        {
            CnvToNative(inItem.strData, (std.uc*) outItem);
            CnvToNative(inItem.strDataDefault, (std.uc*) (((byte*) outItem) + 0x18));
            CnvToNative(inItem.strAssign, (std.uc*) (((byte*) outItem) + 0x74));

            CnvToNative(inItem.stDataKey, (_STDATAKEY*) (((byte*) outItem) + 0x30));
            CnvToNative(inItem.nDataSize, (int*) (((byte*)outItem) + 140));
            CnvToNative(inItem.nParamGroup, (int*) (((byte*)outItem) + 144));
            CnvToNative(inItem.nUnsignedFlg, (int*) (((byte*)outItem) + 148));
        }

        /// <summary>
        /// The strings go to offsets 0 and 24, but the four integers are set by field name. The
        /// readers expect those integers at 48 (category), 52, 56 and 60, so the declared fields
        /// need to sit there.
        /// </summary>
        protected unsafe void CnvToNative(IntelliUnitDataKey inItem, _STDATAKEY* outItem)
        {
            CnvToNative(inItem.strPartLabel, (std.uc*) outItem);
            CnvToNative(inItem.strLabel, (std.uc*) (((byte*) outItem) + 0x18));

            outItem->nDataArrayIndexX = inItem.nDataArrayIndexX;
            outItem->nDataArrayIndexY = inItem.nDataArrayIndexY;
            outItem->iRange_arrayindex_x = inItem.iRangeArrayIndexX;
            outItem->iCategoryid = inItem.iCategoryID;
        }

        /// <summary>
        /// A plain store; the range writer passes its ulong bounds here after casting them to long.
        /// </summary>
        protected unsafe void CnvToNative(long inItem, long* outItem)
        {
            *outItem = inItem;
        }

        protected unsafe void CnvToNative(int inItem, int* outItem)
        {
            *outItem = inItem;
        }

        /// <summary>
        /// Reads a range record: the bounds come from bytes 0 and 8, and each key field from 0x10
        /// plus its key offset. For example, the category is at 0x10+0x30 = 0x40 and array X at
        /// 0x10+52 = 0x44.
        /// </summary>
        protected unsafe void CnvToManaged(_STRANGEDATA* inItem, out IntelliRangeData outItem)
        {
            outItem = new IntelliRangeData();
            outItem.ullMin = (ulong)(*((long*)inItem));
            outItem.ullMax = (ulong)(*((long*)(((byte*)inItem) + 8)));
            outItem.stDataKey.nDataArrayIndexX = *((int*) (((byte*)inItem) + 0x44));
            outItem.stDataKey.nDataArrayIndexY = *((int*)(((byte*)inItem) + 0x48));
            outItem.stDataKey.iRangeArrayIndexX = *((int*)(((byte*)inItem) + 0x4c));
            outItem.stDataKey.iCategoryID = *((int*)(((byte*)inItem) + 0x40));
            // The part label's string slot starts at 0x10, and the label's slot starts at 40
            // (0x10+24).
            std.uc* uc_ptr = ((std.uc*)(((byte*)inItem) + 0x10));
            char* char_ptr = (char*)uc_ptr;
            // If the int at byte 20 of the slot (its sixth int) is 8 or more, the first four bytes
            // are taken as the address of the characters. Below 8, for example 7, the characters
            // are read in place from byte 0. Either way, new string(char*) stops at the first zero
            // char.
            if (8 <= *(((int*)uc_ptr) + 5))
            {
                char_ptr = (char*)(*((int*)uc_ptr));
            }
            outItem.stDataKey.strPartLabel = new string(char_ptr);

            uc_ptr = ((std.uc*)(((byte*)inItem) + 40));
            char_ptr = (char*)uc_ptr;
            if (8 <= *(((int*)uc_ptr) + 5))
            {
                char_ptr = (char*)(*((int*)uc_ptr));
            }
            outItem.stDataKey.strLabel = new string(char_ptr);
        }

        /// <summary>
        /// Reads a data record: the three strings come from 0, 24 and 116, and the embedded key
        /// from base 48.
        /// </summary>
        protected unsafe void CnvToManaged(_STDATA* inItem, out IntelliUnitData outItem)
        {
            outItem = new IntelliUnitData();
            std.uc* uc_ptr = ((std.uc*)(((byte*)inItem) + 0));
            char* char_ptr = (char*)uc_ptr;
            if (8 <= *(((int*)uc_ptr) + 5))
            {
                char_ptr = (char*)(*((int*)uc_ptr));
            }
            outItem.strData = new string(char_ptr);

            uc_ptr = ((std.uc*)(((byte*)inItem) + 24));
            char_ptr = (char*)uc_ptr;
            if (8 <= *(((int*)uc_ptr) + 5))
            {
                char_ptr = (char*)(*((int*)uc_ptr));
            }
            outItem.strDataDefault = new string(char_ptr);

            uc_ptr= ((std.uc*)(((byte*)inItem) + 116));
            char_ptr = (char*)uc_ptr;
            if (8 <= *(((int*)uc_ptr) + 5))
            {
                char_ptr = (char*)(*((int*)uc_ptr));
            }
            outItem.strAssign = new string(char_ptr);

            // Key integers sit at base 48 plus the key offsets: 48+52 = 100, 104 and 108, and the
            // category at 48+48 = 0x60. The strings sit at 48 and 48+24 = 0x48.
            outItem.stDataKey.nDataArrayIndexX = *((int*) (((byte*)inItem) + 100));
            outItem.stDataKey.nDataArrayIndexY = *((int*)(((byte*)inItem) + 104));
            outItem.stDataKey.iRangeArrayIndexX = *((int*)(((byte*)inItem) + 108));
            outItem.stDataKey.iCategoryID = *((int*)(((byte*)inItem) + 0x60));
            uc_ptr = ((std.uc*)(((byte*)inItem) + 48));
            char_ptr = (char*)uc_ptr;
            if (8 <= *(((int*)uc_ptr) + 5))
            {
                char_ptr = (char*)(*((int*)uc_ptr));
            }
            outItem.stDataKey.strPartLabel = new string(char_ptr);

            uc_ptr = ((std.uc*)(((byte*)inItem) + 0x48));
            char_ptr = (char*)uc_ptr;
            if (8 <= *(((int*)uc_ptr) + 5))
            {
                char_ptr = (char*)(*((int*)uc_ptr));
            }
            outItem.stDataKey.strLabel = new string(char_ptr);

            // These offsets match the ones the _STDATA writer uses for size, group and unsigned
            // flag.
            outItem.nDataSize = *((int*)(((byte*)inItem) + 140));
            outItem.nParamGroup = *((int*)(((byte*)inItem) + 144));
            outItem.nUnsignedFlg = *((int*)(((byte*)inItem) + 148));
        }

        /// <summary>
        /// Reads a standalone key from its own base: the strings at 0 and 24 go through the shared
        /// string reader, then the category at 0x30 and the indices at 52, 56 and 60.
        /// </summary>
        protected unsafe void CnvToManaged(_STDATAKEY* inItem, out IntelliUnitDataKey outItem)
        {
            CnvToManaged((std.uc*)inItem, out outItem.strPartLabel);

            CnvToManaged((std.uc*)(((byte*) inItem) + 24), out outItem.strLabel);

            outItem.nDataArrayIndexX = *((int*)(((byte*) inItem) + 52));
            outItem.nDataArrayIndexY = *((int*)(((byte*) inItem) + 56));
            outItem.iRangeArrayIndexX = *((int*)(((byte*) inItem) + 60));
            outItem.iCategoryID = *((int*)(((byte*)inItem) + 0x30));
        }

        /// <summary>
        /// The shared string reader applies the same byte-20 test as the inline copies above and
        /// returns the characters up to the first zero char.
        /// </summary>
        protected unsafe void CnvToManaged(std.uc* inItem, out string outItem)
        {
            char* ptr = (char*) inItem;
            if (8 <= *(((int*) inItem) + 5))
            {
                ptr = (char*)(*((int*) inItem));
            }
            outItem = new string(ptr);
        }

        /// <summary>
        /// Identity copies that act as the managed counterparts of the long and int CnvToNative
        /// overloads.
        /// </summary>
        protected void CnvToManaged(long inItem, out long outItem)
        {
            outItem = inItem;
        }

        protected void CnvToManaged(int inItem, out int outItem)
        {
            outItem = inItem;
        }
    }
}
