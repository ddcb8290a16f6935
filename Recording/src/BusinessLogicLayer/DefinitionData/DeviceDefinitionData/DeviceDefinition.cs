/*
 * Builds the set of devices supported by the model in the loaded entity data, with their valid
 * number ranges, and computes byte sizes for a point count. The private constructor walks
 * DeviceSpecification.DeviceSpecificationList and resolves each spec through GetDevice. GetDevice
 * tries special kinds first, then global or local support entries or the label area layout, and it
 * skips specs that resolve to null. Each resulting Device is filed into purpose lists by its
 * SupportType flags and into lookups by device code pair and by Kind. The singleton is built
 * lazily from EntityDataHolder data, and Dispose clears collections and drops the instance so the
 * next access rebuilds it. CalculateSize is static and does not use the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.InterfaceData;

namespace Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData {
	/// <summary>
	/// デバイス情報管理用クラス（型定義用クラスを集合したような情報を格納するクラスに対して、特定機種のインスタンスを作成するクラス）
	/// </summary>
	internal class DeviceDefinition : IDisposable
	{
		/// <summary> UVエリアサイズ </summary>
		private const uint UVReserveAreaCapacity = 65536;
		/// <summary> Gインテリジェント機能用のデバイス番号 </summary>
		public const ushort GlobalDeviceProgramNo = 0;

		/// <summary>
		/// このクラスのインスタンス
		/// </summary>
		public static DeviceDefinition Instance {
			get {
				// The constructor reads EntityDataHolder's entity data, so the first access must
				// come after that data is loaded; after Dispose sets instance to null, the next
				// access builds a fresh object from the current data.
				if (instance == null) {
					instance = new DeviceDefinition();
				}

				return instance;
			}
		}
		/// <summary> シングルトンインスタンス </summary>
		private static DeviceDefinition instance;

		/// <summary>
		/// 支持機器(GSFCを除く)一覧を取得
		/// </summary>
		public List<Device> SupportSafetyDeviceListInTotal {
			get {
				// A new list is built on each read, so its order follows SupportDeviceListInTotal
				// and changes to the returned list do not touch the stored one.
				List<Device> retValue = SupportDeviceListInTotal.Where(d => d.Specification.IsSafetyDevice).ToList();
				return retValue;
			}
		}

		/// <summary>
		/// プログラム単位指定デバイスリスト
		/// </summary>
		public readonly List<Device> SupportDeviceListForProgramDesignation = new List<Device>();
		/// <summary>
		/// ユニット単位指定デバイスリスト
		/// </summary>
		public readonly List<Device> SupportDeviceListForUnitDesignation = new List<Device>();
		/// <summary>
		/// 個別指定用支持デバイスリスト
		/// </summary>
		public readonly List<Device> SupportDeviceListForIndividualDesignationInput = new List<Device>();
		/// <summary>
		/// トリガー設定用支持デバイスリスト
		/// </summary>
		public readonly List<Device> SupportDeviceListForTriggerSetting = new List<Device>();
		/// <summary>
		/// デバイスタグデータ選択タブのデバイスタグ指定デバイス用支持デバイスリスト
		/// </summary>
		public readonly List<Device> SupportDeviceListForDeviceLabelListDesignation = new List<Device>();
		/// <summary>
		/// デバイスタグデータ選択（GSFCデバイス）用デバイスリスト
		/// </summary>
		public readonly List<Device> SupportDeviceListForSfc = new List<Device>();
		/// <summary>
		/// 付加情報用デバイスリスト
		/// </summary>
		public readonly List<Device> SupportDeviceListForAdditionalInfo = new List<Device>();

		/// <summary>
		/// デバイスコード、デバイス拡張コードによって指定されるデバイスを格納する辞書
		/// </summary>
		public readonly Dictionary<Tuple<byte, byte>, List<Device>> DeviceDictionaryByDeviceCode = new Dictionary<Tuple<byte, byte>, List<Device>>();

		/// <summary>
		/// 支持機器一覧
		/// </summary>
		public readonly List<Device> SupportDeviceListInTotal = new List<Device>();

		/// <summary>
		/// 支持機器情報
		/// </summary>
		public readonly Dictionary<DeviceSpecification.DeviceKind, Device> SupportDeviceDictionaryInTotalByDeviceKind = new Dictionary<DeviceSpecification.DeviceKind, Device>();

		private DeviceDefinition() {
			// Collects only devices whose spec is flagged IsUniqueOrRepresentative; it is used
			// only to build the device code lookup below.
			List<Device> uniqueDevices = new List<Device>();

			SupportDeviceInfoList entityDataSupportInfo = EntityDataHolder.Instance.EntityData.SupportDeviceInfoList;

			foreach (DeviceSpecification deviceSpec in DeviceSpecification.DeviceSpecificationList) {
				// A null result means the model's data gives no range for this spec, so it is left
				// out of every list and dictionary.
				Device device = GetDevice(deviceSpec, entityDataSupportInfo);

				if (device != null) {
					// The SupportType flags are checked independently, so one Device object can
					// appear in several purpose lists at once.
					if (deviceSpec.SupportInfo.HasFlag(DeviceSpecification.SupportType.ProgramDesignation)) {
						this.SupportDeviceListForProgramDesignation.Add(device);
					}

					if (deviceSpec.SupportInfo.HasFlag(DeviceSpecification.SupportType.UnitDesignation)) {
						this.SupportDeviceListForUnitDesignation.Add(device);
					}

					if (deviceSpec.SupportInfo.HasFlag(DeviceSpecification.SupportType.IndividualDesignation)) {
						this.SupportDeviceListForIndividualDesignationInput.Add(device);
					}

					if (deviceSpec.SupportInfo.HasFlag(DeviceSpecification.SupportType.TriggerSetting)) {
						this.SupportDeviceListForTriggerSetting.Add(device);
					}

					if (deviceSpec.SupportInfo.HasFlag(DeviceSpecification.SupportType.DeviceLabelList)) {
						this.SupportDeviceListForDeviceLabelListDesignation.Add(device);
					}

					if (deviceSpec.SupportInfo.HasFlag(DeviceSpecification.SupportType.SfcDeviceDesignation)) {
						this.SupportDeviceListForSfc.Add(device);
					}

					if (deviceSpec.SupportInfo.HasFlag(DeviceSpecification.SupportType.AdditionalInfo)) {
						this.SupportDeviceListForAdditionalInfo.Add(device);
					}

					if (deviceSpec.IsUniqueOrRepresentative) {
						uniqueDevices.Add(device);
					}

					this.SupportDeviceListInTotal.Add(device);
				}
			}

			// Replaces the initializer dictionary; ToLookup groups devices sharing a (DeviceCode,
			// ExtensionCode) pair, so one key can hold several devices instead of failing on
			// duplicates.
			this.DeviceDictionaryByDeviceCode = uniqueDevices
				.ToLookup(device => new Tuple<byte, byte>(device.Specification.DeviceCode, device.Specification.ExtensionCode))
				.ToDictionary(list => list.Key, list => list.ToList());

			// ToDictionary throws ArgumentException if two supported specs share the same Kind, so
			// each Kind may occur at most once among supported specs.
			this.SupportDeviceDictionaryInTotalByDeviceKind = this.SupportDeviceListInTotal
				.ToDictionary(device => device.Specification.Kind, device => device);
		}

		/// <summary>
		/// 指定点数でのデバイスサイズを計算
		/// </summary>
		/// <param name="point">指定点数</param>
		/// <param name="deviceSpecification">対象のデバイス仕様</param>
		/// <returns>算出できるデバイスサイズ</returns>
		public static long CalculateSize(long point, DeviceSpecification deviceSpecification) {
			// FX and FY always give 8 bytes, whatever point is.
			if (deviceSpecification.Kind == DeviceSpecification.DeviceKind.FX || deviceSpecification.Kind == DeviceSpecification.DeviceKind.FY) {
				return 8;
			}

			long size;

			switch (deviceSpecification.DeviceSize) {
				case DeviceSpecification.DeviceSizeType.Bit:
					// Integer division drops leftover bits: without TrimEndDevice, 20 points give
					// 2 bytes.
					size = (point / 8);
					// With TrimEndDevice the byte count becomes even: 20 points gives 2 and
					// remainder 4, so 4; 24 points gives 3, so 4; 16 points stays 2; 9 points
					// gives 1, so 2.
					if (deviceSpecification.SupportInfo.HasFlag(DeviceSpecification.SupportType.TrimEndDevice)) {
						if (size % 2 == 0) {
							if (point % 8 != 0) {
								size += 2; // 偶数バイト16bit揃え
							}
						}
						else {
							size++; // 奇数バイトなので+1して偶数バイトに揃える
						}
					}
					break;
				case DeviceSpecification.DeviceSizeType.Word:
					size = point * 2;
					break;
				case DeviceSpecification.DeviceSizeType.DWord:
					size = point * 4;
					break;
				case DeviceSpecification.DeviceSizeType.QWord:
					size = point * 8;
					break;
				default:
					// Any other DeviceSize yields 0 bytes.
					size = 0;
					break;
			}

			return size;
		}

		/// <summary>
		/// 指定点数でのデバイスサイズを計算
		/// </summary>
		/// <param name="point">指定点数</param>
		/// <param name="deviceSpecification">対象のデバイス仕様</param>
		/// <param name="coilDeviceKind">コイル</param>
		/// <returns>算出できるデバイスサイズ</returns>
		public static long CalculateSize(long point, DeviceSpecification deviceSpecification, DeviceSpecification.DeviceKind coilDeviceKind) {
			long size = CalculateSize(point, deviceSpecification);
			
			// コイルデバイス
			if (coilDeviceKind != DeviceSpecification.DeviceKind.None) {
				size += point / 8 * 2; // １６bit毎に２バイト加算
			}

			return size;
		}

		/// <summary>
		/// モデルへの依存部分を削除
		/// </summary>
		public void Dispose() {

			// Clears the shared collections in place before resetting the singleton, so code still
			// holding the old instance sees emptied lists.
			this.SupportDeviceListForProgramDesignation.Clear();
			this.SupportDeviceListForUnitDesignation.Clear();
			this.SupportDeviceListForIndividualDesignationInput.Clear();
			this.DeviceDictionaryByDeviceCode.Clear();
			this.SupportDeviceListInTotal.Clear();
			this.SupportDeviceDictionaryInTotalByDeviceKind.Clear();
			this.SupportDeviceListForSfc.Clear();
			this.SupportDeviceListForAdditionalInfo.Clear();

			// The next Instance access reconstructs everything from the entity data current at
			// that time.
			instance = null;
		}

		/// <summary>
		/// デバイス情報オブジェクトの取得
		/// 機種への依存部分は比較的多くなくここで吸収する
		/// </summary>
		private Device GetDevice(DeviceSpecification spec, SupportDeviceInfoList supportInfo) {
			Dictionary<uint, Range> validaRange = null;

			// Special kinds bypass the category lookup even when their category would also match.
			Device specialDevice = CreateSpecialDeviceInfo(spec, supportInfo);
			if (specialDevice != null) { return specialDevice; }

			// Categories other than these three leave validaRange null, so the spec is treated as
			// unsupported.
			switch (spec.Category) {
				case DeviceSpecification.DeviceCategory.GlobalDevice:
					validaRange = GetValidaRangeForDevice(spec, supportInfo.GlobalDeviceInfos);
					break;
				case DeviceSpecification.DeviceCategory.LocalDevice:
					validaRange = GetValidaRangeForDevice(spec, supportInfo.LocalDeviceInfos);
					break;
				case DeviceSpecification.DeviceCategory.Label:
					validaRange = GetValidaRangeForLabel(spec);
					break;
			}

			if (validaRange != null) {
				specialDevice = new Device(spec, validaRange);
			}

			// デバイス自体が対応外であり範囲を取れない場合にはnullを返却（デバイス仕様自体をサポートしない）
			return specialDevice;
		}

		/// <summary>
		/// 特殊な取り方をするデバイスの情報取得
		/// </summary>
		private static Device CreateSpecialDeviceInfo(DeviceSpecification spec, SupportDeviceInfoList supportInfo) {
			// Kinds not handled here return null so GetDevice continues with the category-based
			// range.
			switch (spec.Kind) {
				case DeviceSpecification.DeviceKind.ZLZ: {
						DeviceSpecification deviceInfoZ = DeviceSpecification.DeviceSpecificationZ;
						DeviceSpecification deviceInfoLZ = DeviceSpecification.DeviceSpecificationZ;

						// Z or ZZ のタスクブロックの支持状況を確認
						// GグローバルデータではZのデバイスと識別できないため、ローカルデータの支持状況は見ない
						if (supportInfo.GlobalDeviceInfos.Where(info => ((((int)info.ExpansionCode == deviceInfoZ.ExtensionCode) && (info.DeviceCode == deviceInfoZ.DeviceCode)) || ((int)info.ExpansionCode == deviceInfoLZ.ExtensionCode) && (info.DeviceCode == deviceInfoLZ.DeviceCode))).Any()) {
							return new Device(spec, MakeUniqueValidRange(0, 0x18)); // 24(0x18) // Z**1,2,3全てTRUEとなるので１つを代表とする
						}
					}

					break;
				case DeviceSpecification.DeviceKind.BLnS:
				case DeviceSpecification.DeviceKind.BLnHS: {
						// BLnS and BLnHS both take their range from the SFC support entry, so they
						// are never resolved by category.
						Recording.InterfaceData.SupportDeviceInfo sfcSupportDeviceInfo = supportInfo.GetSfcSupportDeviceInfo();
						return CreateSfcDeviceInfo(spec, sfcSupportDeviceInfo);
					}
				case DeviceSpecification.DeviceKind.SBL:
					// SBL is always supported with a fixed 320-point range, regardless of support
					// data.
					return new Device(spec, MakeUniqueValidRange(0, 320));
			}

			return null;
		}

		/// <summary>
		/// SFCデバイスの詳細を取得
		/// </summary>
		/// <param name="spec">対象デバイス仕様</param>
		/// <param name="sfcSupportDeviceInfo">使用可否判定用のデバイス支持情報</param>
		/// <returns>作成後のデバイスインスタンス</returns>
		private static Device CreateSfcDeviceInfo(DeviceSpecification spec, SupportDeviceInfo sfcSupportDeviceInfo) {
			Range range;

			// A missing or zero-size SFC entry still creates the device, with an empty range, so
			// it stays in the lists instead of being dropped.
			if (sfcSupportDeviceInfo == null || sfcSupportDeviceInfo.Size == 0) {
				range = new Range(0, 0);
			}
			else {
				range = new Range(0, 0x200); // 512    ※512点固定
			}

			Dictionary<uint, Range> validRanges = new Dictionary<uint, Range>();

			// Every extension number from 0 to ExtensionNoRange.Point - 1 gets the same range; if
			// Point is 0 the dictionary is empty.
			for (uint i = 0; i < spec.ExtensionNoRange.Point; i++) {
				validRanges.Add(i, range);
			}

			return new Device(spec, validRanges);
		}

		/// <summary>
		/// デバイスの有効範囲を取得
		/// </summary>
		private static Dictionary<uint, Range> GetValidaRangeForDevice(DeviceSpecification spec, List<SupportDeviceInfo> supportDeviceInfos) {
			// Entries must match both DeviceCode and ExtensionCode; with no match the method
			// returns null and the spec is dropped.
			var selectInfos = supportDeviceInfos.Where(info => ((int)info.ExpansionCode == spec.ExtensionCode) && (info.DeviceCode == spec.DeviceCode));
			if (0 < selectInfos.Count()) {
				if (spec.IsDeviceNoRangeDifferentByExtensionNo == false) {
					// When the range does not vary by extension number, only the ExpansionNo 0
					// entry is used; if it is absent, null is returned even though other entries
					// matched.
					SupportDeviceInfo info = selectInfos.Where(selectInfo => (selectInfo.ExpansionNo == 0)).FirstOrDefault();
					if (info != null) {
						// 共通の範囲を持たせる
						return MakeUniqueValidRange(info.Start, info.Size);
					}
				}
				else {
					// Keeps the first entry per ExpansionNo so a repeated number does not make
					// ToDictionary throw; each extension number keys its own start and size.
					return selectInfos.GroupBy(info => info.ExpansionNo).Select(group => group.First()).ToDictionary(info => info.ExpansionNo, info => new Range(info.Start, info.Size));
				}
			}

			return null;
		}

		/// <summary>
		/// ラベルの有効範囲を取得
		/// </summary>
		private static Dictionary<uint, Range> GetValidaRangeForLabel(DeviceSpecification spec) {
			SupportDeviceInfoList supportInfo = EntityDataHolder.Instance.EntityData.SupportDeviceInfoList;
			LabelAreaInfoList labelAreaInfo = EntityDataHolder.Instance.EntityData.LabelAreaInfoList;
			Recording.InterfaceData.ModelInfo modelInfo = EntityDataHolder.Instance.EntityData.ModelInfo;

			// Global-side label starts are sums of earlier area capacities: with
			// DeviceAreaCapacity 1000, SafetySpecialDeviceAreaCapacity 100,
			// SafetyDeviceLabelAreaCapacity 200 and SharedLabelAreaCapacity 300, SharedLabel
			// starts at 1300 and GlobalLabel at 1600.
			switch (spec.Kind) {
				case DeviceSpecification.DeviceKind.GlobalLabel: {
						// The global container is the one keyed GlobalDeviceProgramNo; without it
						// the label kind is unsupported, and its LabelAreaSize sets the size.
						var globalLabelInfos = labelAreaInfo.LabelContainerInfos.Where(info => (info.Key == GlobalDeviceProgramNo));
						if (0 == globalLabelInfos.Count()) { return null; }

						return MakeUniqueValidRange(supportInfo.DeviceAreaCapacity + supportInfo.SafetySpecialDeviceAreaCapacity + supportInfo.SafetyDeviceLabelAreaCapacity + supportInfo.SharedLabelAreaCapacity, globalLabelInfos.Select(info => info.Value.LabelAreaSize).FirstOrDefault());
					}
				case DeviceSpecification.DeviceKind.SafetyGlobalLabel: {
						// Uses SafetyDeviceAreaCapacity for the offset and SafetyGlobalLabelInfo
						// for the size, with no container check.
						return MakeUniqueValidRange(supportInfo.DeviceAreaCapacity + supportInfo.SafetySpecialDeviceAreaCapacity + supportInfo.SafetyDeviceAreaCapacity, labelAreaInfo.SafetyGlobalLabelInfo.LabelAreaSize);
					}
				case DeviceSpecification.DeviceKind.GlobalLatchLabel: {
						var globalLabelInfos = labelAreaInfo.LabelContainerInfos.Where(info => (info.Key == GlobalDeviceProgramNo));
						if (0 == globalLabelInfos.Count()) { return null; }

						// Starts at the larger of HighSpecAreaSize and the end of the global label
						// capacity; continuing the example with LabelAreaCapacity 400, that is
						// 2000 unless HighSpecAreaSize is larger.
						return MakeUniqueValidRange(Math.Max(modelInfo.HighSpecAreaSize, supportInfo.DeviceAreaCapacity + supportInfo.SafetySpecialDeviceAreaCapacity + supportInfo.SafetyDeviceLabelAreaCapacity + supportInfo.SharedLabelAreaCapacity + supportInfo.LabelAreaCapacity), globalLabelInfos.Select(info => info.Value.LatchLabelAreaSize).FirstOrDefault());
					}
				case DeviceSpecification.DeviceKind.SharedLabel: {
						return MakeUniqueValidRange(supportInfo.DeviceAreaCapacity + supportInfo.SafetySpecialDeviceAreaCapacity + supportInfo.SafetyDeviceLabelAreaCapacity, labelAreaInfo.SharedGlobalLabelInfo.LabelAreaSize);
					}
				case DeviceSpecification.DeviceKind.LocalLabel:
				case DeviceSpecification.DeviceKind.SafetyLocalLabel: {
						// Each non-global container key becomes a dictionary key with a range
						// starting at 0; LocalLabel and SafetyLocalLabel get identical ranges.
						var localLabelInfos = labelAreaInfo.LabelContainerInfos.Where(info => (info.Key != GlobalDeviceProgramNo));
						if (0 == localLabelInfos.Count()) { return null; }

						return localLabelInfos.ToDictionary(info => (uint)info.Key, info => new Range(0, info.Value.LabelAreaSize));
					}
				case DeviceSpecification.DeviceKind.LocalLatchLabel: {
						var localLabelInfos = labelAreaInfo.LabelContainerInfos.Where(info => (info.Key != GlobalDeviceProgramNo));
						if (0 == localLabelInfos.Count()) { return null; }

						// Same per-program layout as local labels, sized by LatchLabelAreaSize.
						return localLabelInfos.ToDictionary(info => (uint)info.Key, info => new Range(0, info.Value.LatchLabelAreaSize));
					}
				case DeviceSpecification.DeviceKind.UnitLabel: {
						// Refresh反映設定データ領域、UnitLabel代入領域の順序が異なっているため暫定対応
						return MakeUniqueValidRange(UVReserveAreaCapacity + supportInfo.RefreshDataRegisterArea, supportInfo.UnitLabelAssignmentArea);
					}
				default:
					break;
			}
			// デバイス自体が対応外であり範囲を取れない場合にはnullを返却（デバイス仕様自体をサポートしない）
			return null;
		}

		private static Dictionary<uint, Range> MakeUniqueValidRange(uint lowerBound, uint point) {
			// A single entry keyed 0, the same key the shared-range path of
			// GetValidaRangeForDevice produces, so one range covers the whole device.
			return new Dictionary<uint, Range>() { { GlobalDeviceProgramNo, new Range(lowerBound, point) } };
		}
	}
}
