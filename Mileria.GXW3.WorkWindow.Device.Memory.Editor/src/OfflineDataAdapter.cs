/*
 * Binds the memory editor to one offline device memory element, found by ID, and routes reads,
 * writes, clears, undo/redo, pane settings and zoom through that element's interfaces. Most
 * members cast the element to IDeviceMemoryEditor or use IDeviceMemory directly, and turn a
 * Gxw3Exception into a false, 0 or no-op result. Filter names are stored per pane as names and are
 * resolved to element IDs by scanning the project's descendants. Fill requests are split into
 * masked edge devices and a middle block. The edge devices are read first so that untouched bits
 * keep their current value. The ID constructor must have resolved the element before any call.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
	/// <summary>
	/// オフラインデータモデル用のアダプタ
	/// </summary>
	public class OfflineDataAdapter : MemoryDataAdapter
	{
		/// <summary>
		/// デバイスメモリインターフェース
		/// </summary>
		protected IDeviceMemory m_deviceMemoryIF;

        /// <summary>
        /// コンテキストメニューイベント
        /// </summary>
        public event EventHandler<ContextMenuEventArgs> ShowContextMenuEventHandler = (c, e) => { };

		/// <summary>
		/// undoredoインターフェイス
		/// </summary>
		private IUndoRedo m_undoRedoIF;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OfflineDataAdapter()
			: base()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">デバイスメモリエレメントのＩＤ</param>
		public OfflineDataAdapter(ulong id)
			: base(id)
		{
			// Color_Font_Data_ID is given a fixed value before the element lookup.
			Color_Font_Data_ID = 7u;
			// The provider is disposed right after the lookup, while the references taken from it
			// are kept in fields for later calls.
			using (EntityProvider entityProvider = new EntityProvider())
			{
				// The as casts give null rather than throwing when the element lacks an interface.
				// Both fields are set only if the one element implements both interfaces.
				IElement ie = entityProvider.FindElement(id);
				m_deviceMemoryIF = ie as IDeviceMemory;
				m_undoRedoIF = ie as IUndoRedo;
			}
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~OfflineDataAdapter()
		{
			// The finalizer runs disposal with false, the usual flag for a finalizer-driven call.
			Dispose(false);
		}

		/// <summary>
		/// デバイス名称履歴を設定する
		/// </summary>
		/// <param name="paneNo">ペインNo</param>
		/// <param name="deviceNameHistory">設定するデバイス名称履歴リスト</param>
		/// <returns>設定結果</returns>
		public bool SetDeviceNameHistory(Int32 paneNo, List<String> deviceNameHistory)
		{
			// This is the pattern shared by the setters here: a Gxw3Exception from the editor
			// interface becomes false, while any other exception type still propagates to the
			// caller.
			try
			{
				((IDeviceMemoryEditor)m_deviceMemoryIF).SetDeviceNameHistory(paneNo, deviceNameHistory);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// デバイス名称履歴を取得する
		/// </summary>
		/// <param name="paneNo">ペインNo</param>
		/// <param name="deviceNameHistory">取得するデバイス名称履歴リストの格納用</param>
		/// <returns>取得結果</returns>
		public bool GetDeviceNameHistory(Int32 paneNo, out List<String> deviceNameHistory)
		{
			// Cleared first so that the out value is null whenever false is returned.
			deviceNameHistory = null;

			try
			{
				deviceNameHistory = ((IDeviceMemoryEditor)m_deviceMemoryIF).GetDeviceNameHistory(paneNo);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 機能パネルの表示状態を設定する
		/// </summary>
		/// <param name="iPaneNo">パネル番号</param>
		/// <param name="bIsVisible">true：表示／false：非表示</param>
		public void SetFilterVisible(Int32 iPaneNo, bool bIsVisible)
		{
			// Failures are swallowed, so the caller gets no signal that the visibility was not
			// stored.
			try
			{
				((IDeviceMemoryEditor)m_deviceMemoryIF).SetFilterVisible(iPaneNo, bIsVisible);
			}
			catch (Gxw3Exception)
			{
			}
		}

		/// <summary>
		/// 機能パネルの表示状態を取得する
		/// </summary>
		/// <param name="iPaneNo">パネル番号</param>
		/// <returns>true：表示／false：非表示</returns>
		public bool GetFilterVisible(Int32 iPaneNo)
		{
			bool result;

			try
			{
				// A false result means either that the panel is hidden or that the read failed.
				// The caller cannot tell these apart.
				result = ((IDeviceMemoryEditor)m_deviceMemoryIF).GetFilterVisible(iPaneNo);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return result;
		}

		/// <summary>
		/// デバイス初期値のフィルタ名を設定する
		/// </summary>
		/// <param name="paneNo">ペインNo</param>
		/// <param name="name">設定するフィルタ名</param>
		/// <returns>設定結果</returns>
		public bool SetDeviceInitialValueName(Int32 paneNo, String name)
		{
			try
			{
				((IDeviceMemoryEditor)m_deviceMemoryIF).SetDeviceInitialValueName(paneNo, name);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// デバイス初期値のフィルタ名を変更する
		/// </summary>
		/// <param name="paneNo">ペインNo</param>
		/// <param name="oldName">変更前の名前</param>
		/// <param name="newName">変更後の名前</param>
		/// <returns>設定結果</returns>
		public bool RenameDeviceInitialValueName(Int32 paneNo, String oldName, String newName)
		{
			try
			{
				// The rename takes effect only when the pane's current filter equals oldName.
				// Otherwise nothing changes and true is still returned. Example: with the pane
				// filter at "A", renaming "B" to "C" leaves "A" in place and returns true.
				if (((IDeviceMemoryEditor)m_deviceMemoryIF).GetDeviceInitialValueName(paneNo) == oldName)
				{
					((IDeviceMemoryEditor)m_deviceMemoryIF).SetDeviceInitialValueName(paneNo, newName);
				}
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 選択中デバイス初期値のIDを取得する
		/// </summary>
		/// <param name="paneNo">ペインNo</param>
		/// <returns>ID</returns>
		public ulong GetDeviceInitialValueId(int paneNo)
		{
			// The result is 0 both when no DeviceInitialValue element carries the pane's filter
			// name and when a Gxw3Exception is thrown.
			ulong id = 0;

			try
			{
				String name = ((IDeviceMemoryEditor)m_deviceMemoryIF).GetDeviceInitialValueName(paneNo);

				using (Mileria.GXW3.Entity.Managed.EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider())
				{
					IElement project = (IElement)ep.FindRoot("Project");
					// A linear scan over the project's DeviceInitialValue elements. The first
					// element whose Name equals the stored filter name wins, so duplicate names
					// resolve to the earliest one in FindDescendants order.
					List<IElement> descendants = new List<IElement>(project.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceInitialValue));
					foreach (IElement de in descendants)
					{
						if (name == de.Name)
						{
							id = de.Id;
							break;
						}
					}

				}
			}
			catch (Gxw3Exception)
			{
				return 0;
			}
			return (id);
		}

		/// <summary>
		/// デバイスコメントのフィルタ名を設定する
		/// </summary>
		/// <param name="paneNo">ペインNo</param>
		/// <param name="name">設定するフィルタ名</param>
		/// <returns>設定結果</returns>
		public override bool SetDeviceCommentName(Int32 paneNo, String name)
		{
			try
			{
				((IDeviceMemoryEditor)m_deviceMemoryIF).SetDeviceCommentName(paneNo, name);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// デバイスコメントのフィルタ名を変更する
		/// </summary>
		/// <param name="paneNo">ペインNo</param>
		/// <param name="oldName">変更前の名前</param>
		/// <param name="newName">変更後の名前</param>
		/// <returns>設定結果</returns>
		public bool RenameDeviceCommentName(Int32 paneNo, String oldName, String newName)
		{
			try
			{
				// The same compare-then-set rule as RenameDeviceInitialValueName, applied to the
				// pane's device comment filter name.
				if (((IDeviceMemoryEditor)m_deviceMemoryIF).GetDeviceCommentName(paneNo) == oldName)
				{
					((IDeviceMemoryEditor)m_deviceMemoryIF).SetDeviceCommentName(paneNo, newName);
				}
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 選択中デバイスコメントのIDを取得する
		/// </summary>
		/// <param name="paneNo">ペインNo</param>
		/// <returns>ID</returns>
		public ulong GetProgramFileId(Int32 paneNo)
		{
			ulong id = 0;

			try
			{
				// The pane's comment filter name is matched against ProgramFile element names, so
				// the ID returned belongs to the program file with that name, or is 0 if there is
				// none.
				String name = ((IDeviceMemoryEditor)m_deviceMemoryIF).GetDeviceCommentName(paneNo);

				using (Mileria.GXW3.Entity.Managed.EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider())
				{
					IElement project = (IElement)ep.FindRoot("Project");
					List<IElement> descendants = new List<IElement>(project.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile));
					foreach (IElement de in descendants)
					{
						if (name == de.Name)
						{
							id = de.Id;
							break;
						}
					}

				}
			}
			catch (Gxw3Exception)
			{
				return 0;
			}
			return (id);
		}

		/// <summary>
		/// データモデルの名称を取得する
		/// </summary>
		/// <returns>オフラインデータの名称(プロジェクト名)</returns>
		public override String GetName()
		{
			// Casts the memory interface back to IElement to read its Name. Unlike most members,
			// nothing is caught here.
			return (((IElement)m_deviceMemoryIF).Name);
		}

		/// <summary>
		/// デバイス登録情報の表示形式を設定する
		/// </summary>
		/// <param name="paneNo">ペインNo</param>
		/// <param name="displayTypeData">表示形式</param>
		/// <returns>設定結果</returns>
		public override bool SetDisplayType(int paneNo, DisplayTypeData displayTypeData)
		{
			try
			{
				((IDeviceMemoryEditor)m_deviceMemoryIF).SetDisplayType(paneNo, displayTypeData);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// デバイス登録情報の表示形式を取得する
		/// </summary>
		/// <param name="paneNo">ペインNo</param>
		/// <param name="displayTypeData">表示形式</param>
		/// <returns>取得結果</returns>
		public override bool GetDisplayType(int paneNo, out DisplayTypeData displayTypeData)
		{
			displayTypeData = null;

			try
			{
				displayTypeData = ((IDeviceMemoryEditor)m_deviceMemoryIF).GetDisplayType(paneNo);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// デバイスタイプに応じて設定できる形式に修正する
		/// </summary>
		/// <param name="paneNo">ペインNo</param>
		public void FixDisplayType(Int32 paneNo)
		{
			// Only the first entry of the pane's device name history decides the check. With no
			// history, no device info or no readable display type, nothing is changed.
			List<String> deviceNameHistory;
			DeviceInfo deviceInfo;

			if (GetDeviceNameHistory(paneNo, out deviceNameHistory) &&
				0 < deviceNameHistory.Count &&
				GetDeviceInfo(deviceNameHistory[0], out deviceInfo))
			{
				DisplayTypeData dispTypeData;

				if (GetDisplayType(paneNo, out dispTypeData))
				{
					bool bFixFlag = false;

					// An unsupported data type falls back to 32-bit, and an unsupported display
					// type falls back to word. The two checks are independent, so either or both
					// can be reset.
					if (!CanSelectDataType(deviceInfo, dispTypeData.DataType))
					{
						dispTypeData.DataType = DisplayTypeData.DataType32Bit;
						bFixFlag = true;
					}

					if (!CanSelectDispType(deviceInfo, dispTypeData.DispType))
					{
						dispTypeData.DispType = DisplayTypeData.DispTypeWord;
						bFixFlag = true;
					}

					// The display type is written back only when at least one setting was reset;
					// the result of that write is not checked.
					if (bFixFlag)
					{
						SetDisplayType(paneNo, dispTypeData);
					}
				}
			}
		}

		#region 値の取得/設定処理

		/// <summary>
		/// 値を設定する（上書き前提）
		/// </summary>
		/// <param name="memoryData">デバイスメモリデータ</param>
		/// <param name="setValueType">値設定の種別</param>
		/// <param name="bUndoRedoEnabled">UNDO/REDO更新可能（true：無（リドゥ/アンドゥ画面で更新）、false：有（それ以外）</param>
		/// <returns>設定結果</returns>
		public override bool SetValue(DeviceMemoryData memoryData, int setValueType, bool bUndoRedoEnabled = true)
		{
			// The single item is wrapped in a one-element list so that one interface call serves
			// both single and bulk writes.
			List<DeviceMemoryData> list = new List<DeviceMemoryData>();
			list.Add(memoryData);

			try
			{
				m_deviceMemoryIF.SetValue(list, setValueType, bUndoRedoEnabled);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 値を設定する（上書き前提）
		/// </summary>
		/// <param name="memoryDataList">デバイスメモリデータのリスト</param>
		/// <param name="setValueType">値設定の種別</param>
		/// <param name="bUndoRedoEnabled">UNDO/REDO更新可能（true：無（リドゥ/アンドゥ画面で更新）、false：有（それ以外）</param>
		/// <returns>設定結果</returns>
		public override bool SetValue(List<DeviceMemoryData> memoryDataList, int setValueType, bool bUndoRedoEnabled = true)
		{
			try
			{
				m_deviceMemoryIF.SetValue(memoryDataList, setValueType, bUndoRedoEnabled);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 値を設定する（上書き前提）
		/// </summary>
        /// <param name="memoryDataMap">キー：デバイスメモリデータと、値：デバイスメモリデータの辞書</param>
		/// <param name="setValueType">値設定の種別</param>
		/// <param name="bUndoRedoEnabled">UNDO/REDO更新可能（true：無（リドゥ/アンドゥ画面で更新）、false：有（それ以外）</param>
		/// <returns>設定結果</returns>
		public override bool SetValue(Dictionary<ulong, DeviceMemoryData> memoryDataMap, int setValueType, bool bUndoRedoEnabled = true)
        {
            try
            {
                m_deviceMemoryIF.SetValue(memoryDataMap, setValueType, bUndoRedoEnabled);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// 値を取得する
		/// </summary>
		/// <param name="memoryData">デバイスメモリデータ</param>
		/// <returns>取得結果</returns>
		public override bool GetValue(DeviceMemoryData memoryData)
		{
			try
			{
				// Fills memoryData in place. GetMaskedValue relies on this to read a device's
				// current word before masking it.
				m_deviceMemoryIF.GetValue(memoryData);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 値を取得する
		/// </summary>
		/// <param name="memoryDataList">デバイスメモリデータのリスト</param>
		/// <returns>取得結果</returns>
		public override bool GetValue(List<DeviceMemoryData> memoryDataList)
		{
			try
			{
				m_deviceMemoryIF.GetValue(memoryDataList);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// DB上の全デバイスを対象に値を０クリアする
		/// </summary>
		/// <returns>設定結果</returns>
		public override bool ClearAllValue()
		{
			// Gathers the DB's devices that may be written, then clears all of them in one call.
			var result = true;
			var codeSetList = new List<DeviceCodeSet>();
			var deviceList = new List<DeviceSet>();

			// デバイスを列挙する
			try
			{
				// Fills codeSetList with the device codes present in the DB.
				m_deviceMemoryIF.GetDevicesWithinDb(codeSetList);
                Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwiProvider = null;
                new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwiProvider);
                // A support flag from the hardware info service decides whether the SFC check
                // below applies. Only a flag value of 1 enables it.
                var flags = hwiProvider.GetSupportInfo(1ul, 34400ul);

                // デバイス毎にクリア可能か確認する
                foreach (var codeSet in codeSetList)
				{
					// SFCプログラムからのみ使用可能デバイスかチェック用
					var flag = m_hwInfoIF.CanSetDeviceMemory(codeSet.DevCode, codeSet.ExtCode, codeSet.ExtNo);
                    // S devices with extension code 0 that would be writable are downgraded to
                    // read-only when SFC programs use them. If reading that setting fails, the
                    // whole clear returns false before anything is cleared.
                    if ((flags == 1) && (codeSet.DevCode == Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DevicePCode.DevicePCode_S) && (codeSet.ExtCode == 0) && (flag == Mileria.GXW3.HardwareInfo.Managed.DeviceEditableFlag.ReadWrite))
					{
                        var sfcProgramUse = false;
						if (!GetSFCProgramUse(ref sfcProgramUse))
						{
							return false;
						}
						if (sfcProgramUse)
						{
							flag = Mileria.GXW3.HardwareInfo.Managed.DeviceEditableFlag.ReadOnly;
						}
					}

					// Only devices not flagged ReadOnly are cleared. Each entry pairs its code set
					// with a default DeviceNoSet, which gives no device number.
					if (Mileria.GXW3.HardwareInfo.Managed.DeviceEditableFlag.ReadOnly != flag)
					{
						deviceList.Add(new DeviceSet(codeSet, (new DeviceNoSet())));
					}
				}
				// デバイスリストを指定してクリア
				result = ClearAllValue(deviceList);
			}
			catch (Gxw3Exception)
			{
				// A Gxw3Exception raised while listing devices, reading support info or clearing
				// makes the method return false.
				return false;
			}

			return result;
		}

		/// <summary>
		/// 指定した複数デバイスの値をクリアする
		/// </summary>
		/// <param name="deviceList">デバイスリスト。デバイスコードや番号が指定されていない場合は、全デバイスをクリアする</param>
		/// <returns>設定結果</returns>
		public bool ClearAllValue(List<DeviceSet> deviceList)
		{
			try
			{
				m_deviceMemoryIF.ClearAllValue(deviceList);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 指定デバイスの値をクリアする
		/// </summary>
		/// <param name="device">デバイス。デバイスコードや番号が指定されていない場合は、全デバイスをクリアする</param>
		/// <returns>設定結果</returns>
		public override bool ClearAllValue(DeviceSet device)
		{
			try
			{
				// Wraps the one device in a list so that the same bulk clear call serves both
				// overloads.
				List<DeviceSet> deviceList = new List<DeviceSet>();
				deviceList.Add(device);

				m_deviceMemoryIF.ClearAllValue(deviceList);
			}
			catch (Gxw3Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Builds the write list that fills the range from..to with one value. A word fill gives a
		/// single block. A bit fill (from.BitNo above 0) gives, in address order, the first device
		/// with its low bits kept, a block of whole middle devices, and the last device with its
		/// high bits kept. If an edge device cannot be read, the result is an empty list.
		/// </summary>
		public List<DeviceMemoryData> CreateDeviceMemoryDataForFill(DeviceCodeSet codeSet, int bitWidth, DeviceNoSet from, DeviceNoSet to, uint value)
		{
            List<DeviceMemoryData> memoryData = new List<DeviceMemoryData>();

            DeviceMemoryData maskedMemoryData = null;
			var isBitFill = (0 < from.BitNo);
			// A bit fill turns the value into a 16-bit pattern: 1 becomes 0xFFFF and 0 stays 0, so
			// every written bit gets the same state.
			if (isBitFill)
			{
				// ビットデバイス
				value = (UInt16)(-(int)value);
				// 先頭デバイス
				UInt16 mask = (UInt16)((1 << from.BitOffset) - 1);
				// Example: with bit offset 4 and to.BitNo 8 in the same device, the mask is 0x000F
				// | 0xFF00 = 0xFF0F. Only bits 4–7 are written, and the other twelve keep the
				// value that was read.
				if (from.DevNo == to.DevNo)
				{
					// 単一デバイス
					mask |= (UInt16)~((1 << to.BitNo) - 1);
				}
				// Reads the first device and merges the pattern under the mask. If the read fails,
				// the whole fill yields an empty list, so no partial write list is returned.
				DeviceMemoryData firstMemoryData = GetMaskedValue(codeSet, from, mask, (UInt16)value);
				if (null == firstMemoryData)
				{
					return new List<DeviceMemoryData>();
				}
				memoryData.Add(firstMemoryData);
				// When the range spans several devices, the last device is masked on its own. Then
				// from and to are narrowed to the whole devices in between.
				if (from.DevNo != to.DevNo)
				{
					DeviceNoSet m = new DeviceNoSet(to.DevNo, 1);
					mask = (UInt16)~((1 << to.BitNo) - 1);
					maskedMemoryData = GetMaskedValue(codeSet, m, mask, (UInt16)value);
					if (null == maskedMemoryData)
					{
						return new List<DeviceMemoryData>();
					}
					// If from and to were adjacent devices, from ends up past to, so no middle
					// block is built.
					to = new DeviceNoSet((to.DevNo - 1), 0);
				}
				// After this step, from is greater than to whenever the edges already cover the
				// whole range, including the single-device case.
				from = new DeviceNoSet((from.DevNo + 1), 0);
			}

			if (from.DevNo <= to.DevNo)
			{
				// Capacity is two words for a 32-bit value and one otherwise.
				int shortSize = 32 == bitWidth ? 2 : 1;
				// ビットデバイス以外
                DeviceMemoryData data = new DeviceMemoryData();
				// The block starts at the first whole device, after any masked first device.
				data.Device = new DeviceSet(codeSet, from);
				// Example: a 32-bit word fill of D10..D14 gives 5 words, which is rounded up to 6
				// so the span holds whole 32-bit pairs.
				data.MemSize = (uint)(to.DevNo - from.DevNo + 1);
				if (!isBitFill
					&& 32 == bitWidth
					&& 1 == (data.MemSize % 2))
				{
					data.MemSize += 1;
				}
                data.MemData = new List<ushort>(shortSize);
				// MemData holds a single value, low word first, with a high word added only for
				// 32-bit word fills. MemSize gives the span of words that value covers.
				data.MemData.Add((UInt16)value);
				if (!isBitFill && 32 == bitWidth)
				{
					data.MemData.Add((UInt16)((value >> 16)));
				}
				// The middle block sits between the first and last masked items in the result.
				memoryData.Add(data);
			}
			if (null != maskedMemoryData)
			{
				// 終端デバイス
                memoryData.Add(maskedMemoryData);
			}

			return memoryData;
		}

		/// <summary>
		/// Reads the device's current word, keeps the bits that are set in the mask, and replaces
		/// the cleared bits from the value. BitSize records how many bits are replaced. Returns
		/// null when the read fails or yields no data.
		/// </summary>
		private DeviceMemoryData GetMaskedValue(DeviceCodeSet code, DeviceNoSet no, UInt16 mask, UInt16 value)
		{
			var memoryData = new DeviceMemoryData();
			memoryData.Device = new DeviceSet(code, no);
			memoryData.MemSize = 1;	// ビット操作なので１固定
			memoryData.BitSize = GetMaskedBits(mask);
			memoryData.MemData = new List<UInt16>((int)memoryData.MemSize);
			// An empty MemData after a successful read also counts as failure, because index 0 is
			// written next.
			if (!GetValue(memoryData) || 0 == memoryData.MemData.Count)
			{
				return null;
			}
			// Example: current word 0x1234, mask 0x000F and value 0xFFFF give 0x0004 | 0xFFF0 =
			// 0xFFF4.
			memoryData.MemData[0] &= mask;		// マスク部のクリア
			memoryData.MemData[0] |= (UInt16)(value & ~mask);	// マスク部のセット
			return memoryData;
		}

		/// <summary>
		/// Counts the zero bits of the 16-bit mask, which are the bits being written. For example,
		/// mask 0xFF0F gives 4.
		/// </summary>
		private UInt32 GetMaskedBits(UInt16 mask)
		{
			UInt32 bits = 0;
			for (int i = 0; i < (sizeof(UInt16) * 8); i++)
			{
				if (0 == (mask & (1 << i)))
				{
					++bits;
				}
			}
			return bits;
		}

		#endregion

		#region UNDO/REDO処理
		/// <summary>
		/// アンドゥ出来る回数を返す
		/// </summary>
		public override int GetUndoCount()
		{
			// Undo/redo calls go straight to the element's IUndoRedo with no exception handling,
			// unlike the value calls above.
			return (m_undoRedoIF.GetUndoCount());
		}

		/// <summary>
		/// リドゥ出来る回数を返す
		/// </summary>
		public override int GetRedoCount()
		{
			return (m_undoRedoIF.GetRedoCount());
		}

		/// <summary>
		/// アンドゥする
		/// </summary>
		public override bool Undo(string name)
		{
			// The name is passed through to the undo/redo interface, and its result is returned
			// unchanged.
			return m_undoRedoIF.Undo(name);
		}

		/// <summary>
		/// リドゥする
		/// </summary>
		public override bool Redo(string name)
		{
			return m_undoRedoIF.Redo(name);
		}

		/// <summary>
		/// Undo/Redoの保持開始位置を現在の位置に再設定する
		/// </summary>
		/// <returns>実行結果</returns>
		public override bool ClearAllUndoRedoPoints()
		{
			return m_undoRedoIF.ClearAllUndoRedoPoints();
		}


		#endregion

		/// <summary>
		/// デバイス初期値のリスト取得
		/// </summary>
		public bool GetDeviceInitialValueList(out List<DeviceFilterItem> deviceInitialValueList)
		{
			// Index 0 is always a placeholder item with no element (Id 0, empty name), shown with
			// its own text unformatted. The project's DeviceInitialValue elements follow in
			// FindDescendants order, each shown through a format that receives its name.
			deviceInitialValueList = new List<DeviceFilterItem>();
			deviceInitialValueList.Add(new DeviceFilterItem(null, GetString(GXW3StringID.ID2010010)));
			// No Gxw3Exception is caught here, and the method returns true whenever it completes.
			using (Mileria.GXW3.Entity.Managed.EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider())
			{
				IElement project = (IElement)ep.FindRoot("Project");
				List<IElement> descendants = new List<IElement>(project.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceInitialValue));

				foreach (IElement de in descendants)
				{
					deviceInitialValueList.Add(new DeviceFilterItem(de, GetString(GXW3StringID.ID2010011)));
				}
			}
			return true;
		}

		/// <summary>
        /// デバイス初期値範囲を範囲開始デバイスで昇順にソートしたリストを取得
		/// </summary>
        public List<DeviceInitRange> GetDevInitRangeList(DeviceFilterItem item)
		{
			// Sorts the list obtained from the element in place and returns it. The item must hold
			// a DeviceInitialValue element, because the placeholder item has none.
			List<DeviceInitRange> list = ((IDeviceInitialValue)item.Element).DevInitRangeList;
			list.Sort(CompareDeviceInitRange);
			return list;
		}

        /// <summary>
        /// 開始デバイスがソートキーの DeviceInitRange の比較
        /// </summary>
        /// <param name="arg1">比較対象</param>
        /// <param name="arg2">比較対象</param>
        /// <returns>結果</returns>
        private static int CompareDeviceInitRange(DeviceInitRange arg1, DeviceInitRange arg2)
        {
            // Orders by device code, then extension code, extension number and device number.
            // Ranges that match on all four compare equal, and List.Sort may leave such ranges in
            // any order.
            if (arg1.Device.CodeSet.DevCode != arg2.Device.CodeSet.DevCode)
            {
                return (arg1.Device.CodeSet.DevCode >= arg2.Device.CodeSet.DevCode) ? 1 : -1;
            }
            if (arg1.Device.CodeSet.ExtCode != arg2.Device.CodeSet.ExtCode)
            {
                return (arg1.Device.CodeSet.ExtCode >= arg2.Device.CodeSet.ExtCode) ? 1 : -1;
            }
            if (arg1.Device.CodeSet.ExtNo != arg2.Device.CodeSet.ExtNo)
            {
                return (arg1.Device.CodeSet.ExtNo >= arg2.Device.CodeSet.ExtNo) ? 1 : -1;
            }
            if (arg1.Device.NoSet.DevNo != arg2.Device.NoSet.DevNo)
            {
                return (arg1.Device.NoSet.DevNo >= arg2.Device.NoSet.DevNo) ? 1 : -1;
            }
            return 0;
        }
        
		/// <summary>
		/// 選択中デバイス初期値の表示名称を取得
		/// </summary>
		public string GetSelectedDeviceInitialValueCombo(int paneNo)
		{
			return ((IDeviceMemoryEditor)m_deviceMemoryIF).GetDeviceInitialValueName(paneNo);
		}

        /// <summary>
        /// 右クリック時のコンテキストメニューを表示する
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        public void ShowContextMenu(Object sender, ContextMenuEventArgs e)
        {
            // Raises ShowContextMenuEventHandler. Its empty default handler means raising the
            // event needs no null check, even when there are no subscribers.
            this.ShowContextMenuEventHandler(sender, e);
        }
		
		/// <summary>
		/// デバイスメモリZOOM情報を保存する
		/// </summary>
		/// <returns>設定の結果</returns>
		public override bool SaveZoomScale()
		{
			// Stores the base class's DispScale as a 16-bit value and returns the element's result
			// unchanged.
			return m_deviceMemoryIF.SetZoomScale((UInt16)(this.DispScale));
		}

		/// <summary>
		/// デバイスメモリZOOM情報を読込む
		/// </summary>
		public override void LoadZoomScale()
		{
			// Reads the stored zoom back into DispScale. Nothing is returned to report a failure.
			this.DispScale = m_deviceMemoryIF.GetZoomScale();
		}
    }
}
