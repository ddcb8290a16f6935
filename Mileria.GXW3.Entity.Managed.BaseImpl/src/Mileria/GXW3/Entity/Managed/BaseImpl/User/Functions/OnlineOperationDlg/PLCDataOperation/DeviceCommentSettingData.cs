/*
 * Converts device comment settings between managed objects and native structs reached through raw
 * pointers, in both directions. The CnvToNative overloads fill a native field or struct from the
 * matching managed value and recurse into nested parts: range, device, code set and number set.
 * The CnvToManaged overloads walk the same tree the other way, and chpy builds a List from a
 * native range vector by stepping through its element memory. The two directions mirror each other
 * field by field, so a layout change on one side must be matched on the other.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation;
using Managed=Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg.PLCDataOperation;
using NativePlc=Mileria.GXW3.Entity.Native.Base.User.Functions.OnlineOperationDlg.PLCDataOperation;
using NativeProject=Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg.PLCDataOperation {

	/// <summary>
	/// 機能定義Executeクラスのラッパークラスです。
	/// 状態を保持しないため、Iteratorとして機能します。
	/// </summary>
	internal partial class DeviceCommentSettingData: Element,
		IDeviceCommentSettingData {

		#region Constructors

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public DeviceCommentSettingData() {
			
		}

		#endregion


		#region Convert methods Managed to Native

		unsafe private void CnvToNative(DeviceCommentSetting inItem, NativePlc.DeviceCommentSetting* outItem) {
			chpx( inItem.DeviceRangeList, &outItem->m_stDeviceRangeList );
			outItem->m_usCommentLen = inItem.CommentLength;
		}

		unsafe private void CnvToNative(DeviceRange inItem, NativeProject._DeviceRange* outItem) {
			CnvToNative( inItem.Device, &outItem->m_stDevice );
			outItem->m_ulSize = inItem.Size;
		}

		unsafe private void CnvToNative(DeviceSet device, NativeProject._STDEVICE* stDevice) {
			CnvToNative( device.CodeSet, &stDevice->m_stCode );
			CnvToNative( device.NoSet, &stDevice->m_stNo );
		}

		unsafe private void CnvToNative(DeviceNoSet noSet, NativeProject._STDEVICENOSET* stNoSet) {
			uint wkSt0;
			uint wkSt1;
			
			byte wkBitNo = noSet.BitNo;
			// The high number goes to m_Dev[0] and the low one to m_Dev[1], and CnvToManaged reads
			// them back in that order: DevNoHigh 1 and DevNoLow 5 give m_Dev {1, 5}, which returns
			// as the same set.
			wkSt1 = noSet.DevNoLow;
			wkSt0 = noSet.DevNoHigh;
			stNoSet->m_Dev[0] = wkSt0;
			stNoSet->m_Dev[1] = wkSt1;
			stNoSet->m_bBitNo = wkBitNo;
		}

		unsafe private void CnvToNative(DeviceCodeSet codeSet, NativeProject._STDEVICECODESET* stCodeSet) {
			stCodeSet->m_bDev = codeSet.DevCode;
			stCodeSet->m_bExt = codeSet.ExtCode;
			stCodeSet->m_ulExtNo = codeSet.ExtNo;
			// IsLocal is stored as 1 or 0, and the reverse treats any nonzero byte as true.
			stCodeSet->m_bLocal = codeSet.IsLocal ? (byte)1 : (byte)0;
		}

		/// <summary>
		/// The cast keeps the bits: -1 becomes 65535, and CnvToManaged(ushort) turns 65535 back
		/// into -1.
		/// </summary>
		unsafe private void CnvToNative(short inItem, ushort* outItem) {
			*outItem = (ushort)inItem;
		}

		#endregion


		#region Convert methods Native to Managed

		unsafe private void chpy(std.DeviceRangeVector* inList, out List<DeviceRange> outList) {
			int indexIter;
			int indexEnd;
			DeviceRange item = null;
			
			outList = new List<DeviceRange>();
			// The vector's first two 32-bit words are read as the begin and end addresses; if they
			// are equal, the list comes back empty.
			indexIter = *(int*)inList;
			indexEnd = *(int*)( (byte*)inList + 4 );
			while ( ( indexIter != indexEnd ) ) {
				item = null;
				CnvToManaged( (NativeProject._DeviceRange*)indexIter, out item );
				outList.Add( item );
				// Steps 32 bytes per element, which must equal the size of the native _DeviceRange
				// or later items are read from the wrong offsets.
				indexIter += 32;
			}
		}
		unsafe private void CnvToManaged(NativePlc.DeviceCommentSetting* inItem, out DeviceCommentSetting outItem) {
			List<DeviceRange> wkList = null;
			
			outItem = new DeviceCommentSetting();
			wkList = null;
			chpy( &inItem->m_stDeviceRangeList, out wkList );
			outItem.DeviceRangeList = wkList;
			outItem.CommentLength = inItem->m_usCommentLen;
		}

		unsafe private void CnvToManaged(NativeProject._DeviceRange* inItem, out DeviceRange outItem) {
			DeviceSet wkDevice = null;
			
			outItem = new DeviceRange();
			wkDevice = null;
			CnvToManaged( &inItem->m_stDevice, out wkDevice );
			outItem.Device = wkDevice;
			outItem.Size = inItem->m_ulSize;
		}

		unsafe private void CnvToManaged(NativeProject._STDEVICE* inItem, out DeviceSet outItem) {
			DeviceNoSet wkNoSet = null;
			DeviceCodeSet wkDevice = null;
			
			CnvToManaged( &inItem->m_stCode, out wkDevice );
			wkNoSet = null;
			CnvToManaged( &inItem->m_stNo, out wkNoSet );
			outItem = new DeviceSet( wkDevice, wkNoSet );
		}

		unsafe private void CnvToManaged(NativeProject._STDEVICENOSET* inItem, out DeviceNoSet outItem) {
			uint wkDevNoLow;
			uint wkDevNoHigh;
		
			byte wkBitNo = *(&inItem->m_bBitNo);
			wkDevNoHigh = (uint)( *(&inItem->m_Dev[0]) );
			wkDevNoLow = (uint)( *(&inItem->m_Dev[1]) );
			outItem = new DeviceNoSet( wkDevNoHigh, wkDevNoLow, wkBitNo );
		}

		unsafe private void CnvToManaged(NativeProject._STDEVICECODESET* inItem, out DeviceCodeSet outItem) {
			outItem = new DeviceCodeSet( *(&inItem->m_bDev), *(&inItem->m_bExt), (uint)( *(&inItem->m_ulExtNo) ), *(&inItem->m_bLocal) != 0 );
		}

		unsafe private void CnvToManaged(std.uc* inItem, out string outItem) {
			char* wkItem = (char*)inItem;
			
			// When _Myres is 8 or more, the first field holds a pointer to the characters;
			// otherwise they are read in place. Either way the text must be null-terminated.
			if ( ( 8 <= inItem->_Myres ) ) {
				 wkItem = *(char**)inItem;
			}
			outItem = new string( wkItem );
		}

		private void CnvToManaged(ushort inItem, out short outItem) {
			outItem = (short)inItem;
		}

		private void CnvToManaged(int inItem, out int outItem) {
			outItem = inItem;
		}

		#endregion

	}
}
