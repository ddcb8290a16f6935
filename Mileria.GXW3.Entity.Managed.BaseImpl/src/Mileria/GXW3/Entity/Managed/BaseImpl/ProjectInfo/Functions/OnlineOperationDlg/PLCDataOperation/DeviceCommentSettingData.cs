/*
 * Copies device comment settings between managed objects and a native struct, field by field,
 * through raw pointer writes and reads at fixed byte offsets. Each CnvToNative overload writes one
 * nesting level and then calls the next, from the setting down to the device code and number
 * bytes. Each CnvToManaged overload mirrors that path and rebuilds fresh objects level by level
 * from the same offsets. A field moved in one direction must be moved in the other, or values come
 * back in the wrong members.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using std;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	internal partial class DeviceCommentSettingData : Framework.Element, IDeviceCommentSettingData
	{
		#region コンストラクタ
		public DeviceCommentSettingData() : base(){}
		#endregion // コンストラクタ

		#region ネイティブの変換
	/// <summary>
	/// Lays out the setting with the device range list at offset 0, handed to chmw, and the
	/// two-byte comment length at offset 12; CnvToManaged reads the same two offsets.
	/// </summary>
	private unsafe void CnvToNative(DeviceCommentSetting inItem, Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.DeviceCommentSetting* outItem)
		{
			chmw(inItem.DeviceRangeList, (DeviceRangeVector*)outItem);
			*(UInt16*)((byte*)outItem + 12) = inItem.CommentLength;
		}
	/// <summary>
	/// Writes the device at the start of the range and Size as eight bytes at offset 20; a Size
	/// above Int64.MaxValue is stored with the same bits and reads back unchanged through the ulong
	/// cast on the way in.
	/// </summary>
	private unsafe void CnvToNative(DeviceRange inItem, Native.Base.ProjectInfo.Project._DeviceRange* outItem)
		{
			CnvToNative(inItem.Device, (Native.Base.ProjectInfo.Project._STDEVICE*)outItem);
			*(Int64*)((byte*)outItem + 20) = ((Int64)(inItem.Size));
		}
	/// <summary>
	/// Places the code set at offset 0 and the number set at offset 7, directly after the code
	/// set's last byte at offset 6.
	/// </summary>
	private unsafe void CnvToNative(DeviceSet device, Native.Base.ProjectInfo.Project._STDEVICE* stDevice)
		{
			CnvToNative(device.CodeSet, (Native.Base.ProjectInfo.Project._STDEVICECODESET*)stDevice);
			CnvToNative(device.NoSet, (Native.Base.ProjectInfo.Project._STDEVICENOSET*)((byte*)stDevice + 7));
		}
	/// <summary>
	/// For example, DevNoHigh 5 and DevNoLow 100 are stored as 5 at offset 0 and 100 at offset 4,
	/// with BitNo at offset 8, so the number set spans offsets 7 to 15 of the device.
	/// </summary>
	private unsafe void CnvToNative(DeviceNoSet noSet, Native.Base.ProjectInfo.Project._STDEVICENOSET* stNoSet)
		{
			byte bitNo_ = noSet.BitNo;
			UInt32 devNoLow_ = noSet.DevNoLow;

			// 各メンバ項目の変換
			(*(Int32*)(stNoSet)) = (Int32)noSet.DevNoHigh;
			(*(Int32*)((byte*)stNoSet + 4)) = (Int32)devNoLow_;
			(*((byte*)stNoSet + 8)) = bitNo_;
		}
		/// <summary>
		/// DevCode and ExtCode take one byte each, ExtNo takes four bytes from offset 2, and
		/// IsLocal takes the single byte at offset 6.
		/// </summary>
		private unsafe void CnvToNative(DeviceCodeSet codeSet, Native.Base.ProjectInfo.Project._STDEVICECODESET* stCodeSet)
		{
			// 各メンバ項目の変換
			(*(byte*)stCodeSet) = codeSet.DevCode;
			(*((byte*)stCodeSet + 1)) = codeSet.ExtCode;
			(*(Int32*)((byte*)stCodeSet + 2)) = (Int32)codeSet.ExtNo;
			(*(bool*)((byte*)stCodeSet + 6)) = codeSet.IsLocal;
		}
	/// <summary>
	/// Reinterprets the signed value as unsigned, so -1 is stored as 65535; the reverse overload
	/// turns 65535 back into -1.
	/// </summary>
	private unsafe void CnvToNative(Int16 inItem, UInt16* outItem)
		{
			(*(UInt16*)(outItem + 0)) = ((UInt16)(inItem));
		}
		#endregion // ネイティブの変換

		#region マネージドの変換
	/// <summary>
	/// Walks the native vector from the 32-bit position at offset 0 up to the position at offset 4,
	/// one 32-byte element per step. Positions 1000 and 1064 give two ranges, and equal positions
	/// give an empty list.
	/// </summary>
	private unsafe void CnvToManagedDeviceRangeList(DeviceRangeVector* inList, out List<DeviceRange> outList)
		{
			Int32 curPos_ = (*(Int32*)(inList));
			outList = new List<DeviceRange>();
			DeviceRange item_ = null;
			// The end position must lie an exact number of 32-byte steps past the start, because
			// the loop stops only on equality.
			for (; (*(Int32*)((byte*)inList + 4)) != curPos_; curPos_ += 32)
			{
				item_ = null;
				CnvToManaged((Native.Base.ProjectInfo.Project._DeviceRange*)curPos_, out item_);
				outList.Add(item_);
			}
		}
	/// <summary>
	/// Builds a new setting on each call, taking the range list from offset 0 and the comment
	/// length from the two bytes at offset 12.
	/// </summary>
	private unsafe void CnvToManaged(Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.DeviceCommentSetting* inItem, out DeviceCommentSetting outItem)
		{
			List<DeviceRange> deviceRangeList_ = null;
			outItem = new DeviceCommentSetting();
			deviceRangeList_ = null;
			CnvToManagedDeviceRangeList((DeviceRangeVector*)inItem, out deviceRangeList_);
			outItem.DeviceRangeList = deviceRangeList_;
			outItem.CommentLength = *(UInt16*)((byte*)inItem + 12);
		}
	private unsafe void CnvToManaged(Native.Base.ProjectInfo.Project._DeviceRange* inItem, out DeviceRange outItem)
		{ 
			DeviceSet device_ = null;
			outItem = new DeviceRange(); 
			device_ = null;
			CnvToManaged((Entity.Native.Base.ProjectInfo.Project._STDEVICE*)inItem, out device_);
			outItem.Device = device_;
			// Reads the eight bytes at offset 20 as ulong, the inverse of the Int64 cast used when
			// writing.
			outItem.Size = ((ulong)(*(Int64*)((byte*)inItem + 20)));
		}
		private unsafe void CnvToManaged(Native.Base.ProjectInfo.Project._STDEVICE* inItem, out DeviceSet outItem)
		{
			DeviceNoSet noSet_ = null;
			DeviceCodeSet codeSet_ = null;

			CnvToManaged((Native.Base.ProjectInfo.Project._STDEVICECODESET*)(inItem), out codeSet_);
			// The number set starts at offset 7, matching where CnvToNative wrote it.
			CnvToManaged((Native.Base.ProjectInfo.Project._STDEVICENOSET*)((byte*)inItem + 7), out noSet_);
			outItem = new DeviceSet(codeSet_, noSet_);
		}
		private unsafe void CnvToManaged(Native.Base.ProjectInfo.Project._STDEVICENOSET* inItem, out DeviceNoSet outItem)
		{
			UInt32 devNoLow_;
			UInt32 devNoHigh_;
			Byte bitNo = *((byte*)inItem + 8);
			// The value at offset 0 goes to the constructor first and the value at offset 4 goes
			// second, whatever the local names say. High and low survive a round trip only if that
			// is the constructor's parameter order.
			devNoHigh_ = ((UInt32)(*(Int32*)((byte*)inItem + 4)));
			devNoLow_ = ((UInt32)(*(Int32*)inItem));
			outItem = new DeviceNoSet(devNoLow_, devNoHigh_, bitNo);
		}
		private unsafe void CnvToManaged(Native.Base.ProjectInfo.Project._STDEVICECODESET* inItem, out DeviceCodeSet outItem)
		{
			// Any nonzero byte at offset 6 becomes IsLocal true, not only the value 1.
			outItem = new DeviceCodeSet(*(byte*)inItem, *((byte*)inItem + 1), (UInt32)(*(Int32*)((byte*)inItem + 2)), *((byte*)inItem + 6) != 0);
		}
		/// <summary>
		/// Reads a null-terminated character string. When the value at offset 20 is below 8, the
		/// characters start at the struct itself; otherwise the first four bytes are taken as the
		/// address of the characters.
		/// </summary>
		private unsafe void CnvToManaged(std.uc* inItem, out string outItem)
		{
			char* stringBuf_ = (char*)inItem;
			if (8 <= (UInt32)(*(Int32*)((byte*)inItem + 20)))
			{
				// バッファ拡張時は先頭ポインタを得る
				stringBuf_ = (char*)(*(Int32*)inItem);
			}
			outItem = new string(stringBuf_);
		}
	/// <summary>
	/// Reverse of the Int16-to-UInt16 write: values above 32767 come back negative.
	/// </summary>
	private void CnvToManaged(UInt16 inItem, out Int16 outItem)
		{ outItem = ((Int16)(inItem)); }
	private void CnvToManaged(Int32 inItem, out Int32 outItem)
		{ outItem = ((Int32)(inItem)); }
		#endregion // マネージドの変換
	}
}
