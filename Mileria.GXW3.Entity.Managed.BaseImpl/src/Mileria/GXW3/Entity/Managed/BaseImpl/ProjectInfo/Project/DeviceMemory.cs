/*
 * Represents device memory as project data. The public SetValue overloads pass a map or a list on
 * to a SetValue overload that takes a third argument, always true here. The virtual undo and redo
 * members return false or null, and derived types can replace them. Private converters copy device
 * memory records, display type settings and strings between managed objects and native structs at
 * fixed byte offsets. Each CnvToNative overload has a CnvToManaged partner that reads the same
 * offsets, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>デバイスメモリ</summary>
    public partial class DeviceMemory : ProjectData, IDeviceMemory
    {
        #region コンストラクタ
        public DeviceMemory() : base() {}
        #endregion // コンストラクタ

        #region 値の設定
        /// <summary>
        /// The map is passed through as given, with true as the third argument.
        /// </summary>
        public virtual void SetValue(Dictionary<UInt64, DeviceMemoryData> memoryDataMap, int setValueType)
        {
            this.SetValue(memoryDataMap, setValueType, true);
        }

        /// <summary>
        /// List form of the same call, also passing true.
        /// </summary>
        public virtual void SetValue(List<DeviceMemoryData> memoryDataList, int setValueType)
        {
            this.SetValue(memoryDataList, setValueType, true);
        }

        #endregion // 値の設定

        #region アンドゥ・リドゥ情報の設定
        /// <summary>
        /// アンドゥ・リドゥ情報の設定
        /// </summary>
        /// <param name="undoPoint">元に戻す・やり直しの情報</param>
        /// <returns>true：OK、false:NG</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetUndoPoint(UndoRedoPoint undoPoint)
        {
            // This base never records an undo point and reports false, so callers must read false
            // as not set unless a derived type overrides the method.
            return false;
        }
        #endregion // アンドゥ・リドゥ情報の設定

        #region アンドゥポイントの取得
        /// <summary>
        /// アンドゥポイントの取得
        /// </summary>
        /// <returns>なし</returns>
        public virtual List<UndoRedoPoint> GetUndoPoints()
        {
            // Returns null rather than an empty list, so callers must check for null before
            // iterating.
            return null;
        }
        #endregion // アンドゥポイントの取得

        #region リドゥポイントの取得
        /// <summary>
        /// リドゥポイントの取得
        /// </summary>
        /// <returns>なし</returns>
        public virtual List<UndoRedoPoint> GetRedoPoints()
        {
            // Like GetUndoPoints, this returns null, not an empty list.
            return null;
        }
        #endregion // リドゥポイントの取得

        #region ネイティブの変換
        /// <summary>
        /// Writes six two-byte fields into a 12-byte block: DispType at 0 and DataType at 2, then
        /// TextType, HexType, BitOrderType and Points at 4, 6, 8 and 10.
        /// </summary>
        private unsafe void CnvToNative(DisplayTypeData inItem, Native.Base.ProjectInfo.Project._DisplayTypeData* outItem)
        {
            *(UInt16*)((byte*)outItem + 2) = inItem.DataType;
            *(UInt16*)outItem = inItem.DispType;
            *(UInt16*)((byte*)outItem + 4) = inItem.TextType;
            *(UInt16*)((byte*)outItem + 6) = inItem.HexType;
            *(UInt16*)((byte*)outItem + 8) = inItem.BitOrderType;
            *(UInt16*)((byte*)outItem + 10) = inItem.Points;
        }
        /// <summary>
        /// Lays out a record as the device at offset 0, MemSize at 20, BitSize at 24 and the memory
        /// data at 28 through chms.
        /// </summary>
        private unsafe void CnvToNative(DeviceMemoryData inItem, Native.Base.ProjectInfo.Project._DeviceMemoryData* outItem)
        {
            CnvToNative(inItem.Device, (Native.Base.ProjectInfo.Project._STDEVICE*)outItem);
            CnvToNative(inItem.MemSize, (UInt32*)((byte*)outItem + 20));
            CnvToNative(inItem.BitSize, (UInt32*)((byte*)outItem + 24));
            chms(inItem.MemData, (std.adl*)((byte*)outItem + 28));
        }
        /// <summary>
        /// In this layout the device also carries BitWidth as four bytes at offset 16, right after
        /// the number set ends at offset 15.
        /// </summary>
        private unsafe void CnvToNative(DeviceSet device, Native.Base.ProjectInfo.Project._STDEVICE* stDevice)
        {
            CnvToNative(device.CodeSet, (Native.Base.ProjectInfo.Project._STDEVICECODESET*)stDevice);
            CnvToNative(device.NoSet, (Native.Base.ProjectInfo.Project._STDEVICENOSET*)((byte*)stDevice + 7));
            *(int*)((byte*)stDevice + 16) = device.BitWidth;
        }
        /// <summary>
        /// DevNoHigh is written to offset 0 and DevNoLow to offset 4, the pairing CnvToManaged
        /// reads back, so both directions must change together.
        /// </summary>
        private unsafe void CnvToNative(DeviceNoSet noSet, Native.Base.ProjectInfo.Project._STDEVICENOSET* stNoSet)
        {
            byte bitNo_ = noSet.BitNo;
            UInt32 devNoLow_ = noSet.DevNoLow;

	        //	各メンバ項目の変換
	        (*(int*)(stNoSet)) = (Int32)noSet.DevNoHigh;
            (*(int*)((byte*)stNoSet + 4)) = (Int32)devNoLow_;
	        (*((byte*)stNoSet + 8)) = bitNo_;
        }
        /// <summary>
        /// Writes only DevCode, ExtCode and ExtNo (offsets 0 to 5); byte 6 is not written here.
        /// </summary>
        private unsafe void CnvToNative(DeviceCodeSet codeSet, Native.Base.ProjectInfo.Project._STDEVICECODESET* stCodeSet)
		{
	        //	各メンバ項目の変換
	        (*(byte*)stCodeSet) = codeSet.DevCode;
	        (*((byte*)stCodeSet + 1)) = codeSet.ExtCode;
            (*(int*)((byte*)stCodeSet + 2)) = (Int32)codeSet.ExtNo;
        }
        private unsafe void CnvToNative(UInt16 inItem, UInt16* outItem)
        {
            (*(UInt16*)(outItem + 0)) = inItem;
        }
        /// <summary>
        /// Stores through an Int32 cast that keeps the bits, so 4000000000 is written and read back
        /// unchanged.
        /// </summary>
        private unsafe void CnvToNative(UInt32 inItem, UInt32* outItem)
        {
            (*(Int32*)(outItem)) = (Int32)inItem;
	    }
        #endregion // ネイティブの変換

        #region マネージドの変換
        /// <summary>
        /// item and outItem name the same new object, so setting DispType through one and the rest
        /// through the other fills a single instance.
        /// </summary>
        private unsafe void CnvToManaged(Native.Base.ProjectInfo.Project._DisplayTypeData* inItem, out DisplayTypeData outItem)
        {
            DisplayTypeData item = new DisplayTypeData();
            outItem = item;
            item.DispType       = (*(UInt16*)inItem);
            outItem.DataType    = *(UInt16*)((byte*)inItem + 2);
            outItem.TextType    = *(UInt16*)((byte*)inItem + 4);
            outItem.HexType     = *(UInt16*)((byte*)inItem + 6);
            outItem.BitOrderType= *(UInt16*)((byte*)inItem + 8);
            outItem.Points      = *(UInt16*)((byte*)inItem + 10);
        }
        /// <summary>
        /// Builds a fresh record in the writer's order; MemData is handed to chmu as it stands
        /// after construction rather than being assigned.
        /// </summary>
        private unsafe void CnvToManaged(Native.Base.ProjectInfo.Project._DeviceMemoryData* inItem, out DeviceMemoryData outItem)
        {
            UInt32 memSize_;
            UInt32 bitSize_;
            DeviceSet device_;
            outItem = new DeviceMemoryData();
            CnvToManaged((Native.Base.ProjectInfo.Project._STDEVICE*)(inItem), out device_); outItem.Device = device_;
            CnvToManaged(*(UInt32*)((byte*)inItem + 20), out memSize_); outItem.MemSize = memSize_;
            CnvToManaged(*(UInt32*)((byte*)inItem + 24), out bitSize_); outItem.BitSize = bitSize_;
            chmu((std.adl*)((byte*)inItem + 28), outItem.MemData);
        }
        /// <summary>
        /// Reads BitWidth from offset 16 and passes it as the third constructor argument, alongside
        /// the code and number sets.
        /// </summary>
        private unsafe void CnvToManaged(Native.Base.ProjectInfo.Project._STDEVICE* inItem, out DeviceSet outItem)
        {
            DeviceNoSet noSet_ = null;
            DeviceCodeSet codeSet_ = null;

            CnvToManaged((Native.Base.ProjectInfo.Project._STDEVICECODESET*)(inItem), out codeSet_);
            CnvToManaged((Native.Base.ProjectInfo.Project._STDEVICENOSET*)((byte*)inItem + 7), out noSet_);
            outItem = new DeviceSet(codeSet_, noSet_, (*(int*)((byte*)inItem + 16)));
        }
        /// <summary>
        /// Offset 0 goes to the constructor's first parameter, DevNoHigh, and offset 4 to DevNoLow
        /// (the local names say the reverse), the same pairing CnvToNative uses when writing.
        /// </summary>
        private unsafe void CnvToManaged(Native.Base.ProjectInfo.Project._STDEVICENOSET* inItem, out DeviceNoSet outItem)
        {
            UInt32 devNoLow_;
            UInt32 devNoHigh_;
            Byte bitNo = *((byte*)inItem + 8);
            devNoHigh_ = (UInt32)(*(int*)((byte*)inItem + 4));
            devNoLow_ = (UInt32)(*(int*)inItem);
            outItem = new DeviceNoSet(devNoLow_, devNoHigh_, bitNo);
        }
        private unsafe void CnvToManaged(Native.Base.ProjectInfo.Project._STDEVICECODESET* inItem, out DeviceCodeSet outItem)
        {
            // Reads the same six bytes CnvToNative writes; offset 6 is not read in this layout.
            outItem = new DeviceCodeSet(*(byte*)inItem, *((byte*)inItem + 1), (UInt32)(*(int*)((byte*)inItem + 2)));
        }
        /// <summary>
        /// Copies characters up to the first null. They are taken from the struct itself when the
        /// value at offset 20 is below 8, and otherwise from the address held in its first four
        /// bytes.
        /// </summary>
        private unsafe void CnvToManaged(std.uc* inItem, out string outItem)
        {
            char* stringBuf_ = (char*)inItem;
            if (8 <= (UInt32)(*(int*)((byte*)inItem + 20)))
            {
                // バッファ拡張時は先頭ポインタを得る
                stringBuf_ = (char*)(*(int*)inItem);
            }
            outItem = new string(stringBuf_);
        }
        private void CnvToManaged(UInt16 inItem, out UInt16 outItem)
        {
            outItem = (UInt16)(inItem);
        }
        /// <summary>
        /// Identity copy used when reading MemSize and BitSize.
        /// </summary>
        private void CnvToManaged(UInt32 inItem, out UInt32 outItem)
        {
            outItem = (UInt32)(inItem);
        }
        private void CnvToManaged(Int32 inItem, out Int32 outItem)
        {
            outItem = (Int32)(inItem);
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, adding one string per 24-byte step
        /// from the position at offset 0 to the position at offset 4. A start of 2000 and an end of
        /// 2048 add two strings; equal positions add none.
        /// </summary>
        private unsafe void CnvToManagedStringList(std.ajp* inList, List<string> outList)
        {
            Int32 curPos_ = (*(Int32*)(inList));
            string item_;
            for (; (*(Int32*)((byte*)inList + 4)) != curPos_; curPos_ += 24)
            {
                item_ = null;
                CnvToManaged((std.uc*)curPos_, out item_);
                outList.Add(item_);
            }
        }
        #endregion // マネージドの変換
    }
}
