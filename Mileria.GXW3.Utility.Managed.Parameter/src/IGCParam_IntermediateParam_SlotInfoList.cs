/*
 * Adds one slot-information record at a time and reads the list back by count and index. It also
 * declares helper queries that inspect a single record or a list passed in by the caller.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    #endregion

    /// <summary>
    /// スロット情報一覧-中間パラメータのインターフェースを定義します.
    /// </summary>
    public interface IGCParam_IntermediateParam_SlotInfoList : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 AddSlotInfo(ST_PARAM_SLOTINFO stSlotInfo);
        UInt32 GetSlotInfoListSize(ref UInt32 dwListSize);
        UInt32 GetSlotInfoAt(ref ST_PARAM_SLOTINFO stSlotInfo, UInt32 dwIndex);

        /// <summary>
        /// The caller supplies the list to search, so it can use any list, such as one built from
        /// GetSlotInfoAt. The found record comes back through ref, and the bool result crosses
        /// interop as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool FindMainSlotOfMultiSlotUnit(ST_PARAM_SLOTINFO stSlotInfo, List<ST_PARAM_SLOTINFO> slotInfoList, ref ST_PARAM_SLOTINFO stMainSlotInfo);

        /// <summary>
        /// Takes the record by ref although only a bool is returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsEmptySlotOfMultiSlot(ref ST_PARAM_SLOTINFO stSlotInfo);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsEmptySlotSettableXY(ref ST_PARAM_SLOTINFO stSlotInfo);

        /// <summary>
        /// This query and the two after it take the list as an argument instead of reading entries
        /// added through AddSlotInfo.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsIncludeBuiltInSlot(List<ST_PARAM_SLOTINFO> slotInfoList);

        UInt32 GetUnitCount(List<ST_PARAM_SLOTINFO> slotInfoList);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsDefaultData(List<ST_PARAM_SLOTINFO> slotInfoList);
        #endregion
    }
}
