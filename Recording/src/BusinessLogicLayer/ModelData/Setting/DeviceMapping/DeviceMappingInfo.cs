/*
 * Builds per-program and per-slot device maps from the collect-target information held by
 * EntityDataHolder. It then combines selected parts of those maps, according to a
 * RecordingSetting, to produce collection item lists, total sizes and collection time.
 * CreateDeviceMapping must run first on the singleton, and most public calculation methods check
 * that it has, throwing otherwise. Each calculation builds or fetches subtotals for the batch,
 * device label list, individual device and SFC designations. It merges the ones the setting
 * selects into one total and adds BLnHS areas for individually chosen BLnS devices. Static helpers
 * decide whether a program, device or program-device pair is a collection target and report the
 * reasons as flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.BusinessLogicLayer.Function.Setting.DeviceValidation;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.UnitDesignation;
using Recording.InterfaceData;
using UnitInfo = Recording.BusinessLogicLayer.ModelData.Setting.UnitDesignation.UnitInfo;
using UnitInfoList = Recording.BusinessLogicLayer.ModelData.Setting.UnitDesignation.UnitInfoList;
using ProgramInfoList = Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation.ProgramInfoList;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping
{
    /// <summary>
    /// Singleton holding the raw maps; Dispose ends the current instance, so the next Instance
    /// access starts unmapped with an empty cache.
    /// </summary>
    class DeviceMappingInfo : IDisposable
    {
        public static DeviceMappingInfo Instance
        {
            get
            {
                // Created lazily on first access, and again after Dispose sets the field back to
                // null.
                if (instance == null)
                {
                    instance = new DeviceMappingInfo();
                }

                return instance;
            }
        }

        private static DeviceMappingInfo instance;

        private readonly Dictionary<ushort, DeviceMappingList> deviceMappingDictionaryForProgram = new Dictionary<ushort, DeviceMappingList>(); // key : プログラム番号
        private readonly Dictionary<ushort, List<DeviceMappingList>> deviceMappingDictionaryForUnit = new Dictionary<ushort, List<DeviceMappingList>>(); // key : スロット (index = 0 : ベース)

        /// <summary>
        /// Set by CreateDeviceMapping; CheckPreCondition compares it with true, so a calculation
        /// made before the first mapping throws InvalidOperationException.
        /// </summary>
        private bool isMappingCreated;

        /// <summary>
        /// Keeps the batch subtotals and the label-list subtotal per isSafetyCycleTime value, plus
        /// one SFC list, so later calls reuse them instead of rebuilding.
        /// </summary>
        private readonly DeviceMappingInfoCache cache = new DeviceMappingInfoCache();

        private DeviceMappingInfo()
        {
        }

        /// <summary>
        /// Builds the raw maps from the entity data: one DeviceMappingList per converted target
        /// program and a set of lists per target slot. It then sizes the program lists. Call it
        /// before any calculation that checks the precondition; calling it again rebuilds the maps
        /// from the current entity data.
        /// </summary>
        public void CreateDeviceMapping() 
        {
            // Dictionary.Add throws on a key that is already present, so the maps from an earlier
            // run must be emptied before they are filled again.
            if (this.isMappingCreated)
            {
                this.deviceMappingDictionaryForProgram.Clear();
                this.deviceMappingDictionaryForUnit.Clear();
            }

            List<ushort> programList = EntityDataHolder.Instance.EntityData.GetConvertedTargetProgramList(); // EntityDataより受信したプログラムの番号一覧(ソート済み)
            List<ushort> unitList = EntityDataHolder.Instance.EntityData.GetTargetUnitsBySlotNumber(); // 対象スロット一覧(ソート済み)

            // ■デバイスマッピング情報を作成
            this.CreateDeviceMappingInfo(programList, unitList);
            // Only the per-program lists get CalculateSize here; the per-slot lists are left as
            // built.
            foreach (DeviceMappingList deviceMapping in this.deviceMappingDictionaryForProgram.Values)
            {
                deviceMapping.CalculateSize();
            }

            // Set only after the maps are built and sized.
            this.isMappingCreated = true;
        }

        /// <summary>
        /// Builds the display list and sizes for the total mapping of recordingSetting. Global and
        /// local label sizes come from the safety label kinds when IsSafetyCycleTime is set, and
        /// from the standard kinds otherwise. Unit label size comes from the unit label kind in
        /// both cases. A kind missing from SupportDeviceDictionaryInTotalByDeviceKind gives a size
        /// of 0 rather than an error.
        /// </summary>
        public CollectionTargetListInfo GetCollectionTargetListInfo(RecordingSetting recordingSetting)
        {
            CollectionTargetListInfo result = new CollectionTargetListInfo();
            // State and argument are checked before any work, so an unmapped instance throws
            // before a result is built.
            this.CheckPreCondition(expectedMappingState: true, tagetObject: recordingSetting, targetObjectName: "recordingSetting");

            // This is index 0 of the total and subtotal lists, so it already includes the BLnHS
            // areas added by AddBLnHS.
            DeviceMappingList deviceMappingList = this.MakeTotalDeviceMapping(recordingSetting);

            result.ChangeCollectionItemList(deviceMappingList.GetCollectionTargetListForDisplay());
            result.ChangeTotalSize(deviceMappingList.GetSumSize());

            // ラベル種別のデバイス仕様情報取得
            Device device;
            // The flag only picks which label kinds are measured; it does not change which items
            // are in the list.
            if (recordingSetting.SaveTargetSetting.IsSafetyCycleTime)
            {
                // グローバルラベルデバイスの取得
                Device globalLabelDevice;
                if (DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(DeviceSpecification.DeviceKind.SafetyGlobalLabel, out globalLabelDevice))
                {
                    result.ChangeGlobalLabelSize(deviceMappingList.GetSize(globalLabelDevice));
                }
                else
                {
                    result.ChangeGlobalLabelSize(0);
                }

                // ローカルラベルデバイスの取得
                Device localLabelDevice;
                if (DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(DeviceSpecification.DeviceKind.SafetyLocalLabel, out localLabelDevice))
                {
                    result.ChangeLocalLabelSize(deviceMappingList.GetSize(localLabelDevice));
                }
                else
                {
                    result.ChangeLocalLabelSize(0);
                }
            }
            else
            {
                // グローバルラベルデバイスの取得
                Device globalLabelDevice;
                if (DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(DeviceSpecification.DeviceKind.GlobalLabel, out globalLabelDevice)) 
                {
                    result.ChangeGlobalLabelSize(deviceMappingList.GetSize(globalLabelDevice));
                }
                else 
                {
                    result.ChangeGlobalLabelSize(0);
                }

                // ローカルラベルデバイスの取得
                Device localLabelDevice;
                if (DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(DeviceSpecification.DeviceKind.LocalLabel, out localLabelDevice))
                {
                    result.ChangeLocalLabelSize(deviceMappingList.GetSize(localLabelDevice));
                }
                else
                {
                    result.ChangeLocalLabelSize(0);
                }
            }

            // ユニットラベルデバイスの取得
            if (DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(DeviceSpecification.DeviceKind.UnitLabel, out device))
            {
                result.ChangeUnitLabelSize(deviceMappingList.GetSize(device));
            }
            else
            {
                result.ChangeUnitLabelSize(0);
            }

            return result;
        }

        /// <summary>
        /// Splits the total mapping's device code list by whether each item's device code and
        /// extension code pair matches a device from GetD4hDeviceCode. The tuple holds the
        /// non-matching items first and the matching items second. Each item lands in exactly one
        /// of the two, since the same predicate is used once negated and once plain.
        /// </summary>
        public Tuple<List<CollectionItem>, List<CollectionItem>> GetCollectionTargetListForDeviceCodeList(RecordingSetting recordingSetting)
        {
            this.CheckPreCondition(expectedMappingState: true, tagetObject: recordingSetting, targetObjectName: "recordingSetting");

            List<CollectionItem> deviceMappingList = this.MakeTotalDeviceMapping(recordingSetting).GetCollectionTargetListForDeviceCodeList();

            // D4Hに格納できるデバイスデータ
            List<Tuple<byte, byte>> supportDeviceCode = this.GetD4hDeviceCode();

            List<CollectionItem> notSupportedList = deviceMappingList.Where(collectionTarget => !CheckDeviceCode(collectionTarget, supportDeviceCode)).ToList();
            List<CollectionItem> supportedList = deviceMappingList.Where(collectionTarget => CheckDeviceCode(collectionTarget, supportDeviceCode)).ToList();

            return new Tuple<List<CollectionItem>, List<CollectionItem>>(notSupportedList, supportedList);
        }

        /// <summary>
        /// Builds a list for the BLnS check from the individual designation. The device label list
        /// subtotal is added only when used devices are collected and program designation is
        /// Manual. Batch and SFC subtotals take no part here.
        /// </summary>
        public List<CollectionItem> GetCollectionTargetListForBLnSCheck(RecordingSetting recordingSetting)
        {
            DeviceMappingList deviceMappingList = new DeviceMappingList();

            SaveTargetSetting saveTargetSetting = recordingSetting.SaveTargetSetting;
            bool isSafetyCycleTime = (saveTargetSetting.CollectType == SaveTargetSetting.SaveTargetCollectType.SafetyCycleTime);

            // Both subtotals are built even when the label list is not merged; the label-list one
            // may come from the cache.
            DeviceMappingList deviceMappingListForDeviceLabelListSetting = this.MakeSubTotalDeviceMappingForDeviceLabelList(saveTargetSetting.DeviceLabelListDesignationSetting, isSafetyCycleTime);
            DeviceMappingList deviceMappingListForIndividualSetting = MakeSubTotalDeviceMappingForDeviceIndividual(saveTargetSetting.DeviceIndividualDesignationSetting, isSafetyCycleTime);

            if (saveTargetSetting.IsCollectUsedDeviceLabel && saveTargetSetting.ProgramDesignationSetting.IsAutoEnabled == ProgramDesignationSetting.AutoEnabledType.Manual)
            {
                deviceMappingList.MergeMappingInfo(deviceMappingListForDeviceLabelListSetting);
            }

            deviceMappingList.MergeMappingInfo(deviceMappingListForIndividualSetting);

            return deviceMappingList.GetCollectionTargetListForBLnS();
        }

        /// <summary>
        /// Halves a byte count with integer division, so 10 bytes gives 5 words and an odd count
        /// such as 11 also gives 5.
        /// </summary>
        public static long ConvertByteIntoWord(long byteSize)
        {
            return byteSize / 2;
        }

        /// <summary>
        /// Writes the results of one calculation back into recordingSetting: total size and
        /// collection time from index 0, and each designation's own subtotal. The indexes used here
        /// must match the list order fixed in MakeTotalAndSubTotalDeviceMapping.
        /// </summary>
        public void CalculateTotalSizeAndCollectTimeExtension(RecordingSetting recordingSetting) 
        {
            this.CheckPreCondition(expectedMappingState: true, tagetObject: recordingSetting, targetObjectName: "recordingSetting");

            List<DeviceMappingList> resultList = this.MakeTotalAndSubTotalDeviceMapping(recordingSetting);

            recordingSetting.ChangeTotalSize(resultList[0].GetSumSize());

            List<CollectionSizeInfo> collectionSizeInfo = resultList[0].GetCollectionSizeInfoListByDeviceBlock();
            // Collection time is derived from the total list broken down per device block, so it
            // reflects only what was merged into index 0.
            recordingSetting.ChangeCollectionTime(CollectTimeExtensionCalculator.CalculateCollectionTime(collectionSizeInfo));

            recordingSetting.SaveTargetSetting.ProgramDesignationSetting.ProgramInfoList.ChangeTotalSize(resultList[1].GetSumSize());
            // Index 2 already has the program list merged in, so the program part is subtracted to
            // leave the unit part; for example, 1000 bytes combined and 400 for programs gives 600
            // for units.
            recordingSetting.SaveTargetSetting.UnitDesignationSetting.UnitInfoList.ChangeTotalSize(resultList[2].GetSumSize() - resultList[1].GetSumSize());
            recordingSetting.SaveTargetSetting.SfcSetting.ChangeSize(resultList[5].GetSumSize());
            recordingSetting.SaveTargetSetting.DeviceIndividualDesignationSetting.SettingItemList.ChangeTotalSize(resultList[3].GetSumSize());
            recordingSetting.SaveTargetSetting.DeviceLabelListDesignationSetting.ChangeTotalSize(resultList[4].GetSumSize());
        }

        /// <summary>
        /// Sets per-item sizes, the list total, or both, depending on the flags in
        /// calculationTarget; passing Total | Individual does both. An item gets size 0 when it is
        /// unset, when its program is not accepted by the individual setting, or when it has no
        /// collectible range. In a safety project, an item that fails IsCollectionTarget also gets
        /// 0.
        /// </summary>
        public void CalculateSizeForDeviceIndividual(DeviceIndividualDesignation.DeviceIndividualDesignationSetting deviceIndividualDesignationSetting, CalculationTarget calculationTarget, bool isSafetyCycleTime) 
        {
            this.CheckPreCondition(expectedMappingState: true, tagetObject: deviceIndividualDesignationSetting, targetObjectName: "deviceIndividualDesignationSetting");

            if (calculationTarget.HasFlag(CalculationTarget.Individual))
            {
                foreach (DeviceIndividualDesignation.DeviceIndividualDesignationItem item in deviceIndividualDesignationSetting.SettingItemList.Items)
                {
                    long calculatedSize = 0;

                    // isSafetyCycleTime is passed through unchanged here, unlike the non-safety
                    // branch in MakeSubTotalDeviceMappingForDeviceIndividual, which fixes it to
                    // false.
                    if (item.IsSet() && DeviceIndividualDesignation.DeviceIndividualDesignationSetting.IsConvertedTargetProgramForDeviceIndividualSetting(item.ProgramNo, isSafetyCycleTime))
                    {
                        // The range is clipped to the device's valid range and aligned to its
                        // collection point unit before sizing, so the item size can exceed what
                        // the raw point count gives.
                        DeviceLocationRange range = GetCollectionRange(item.Range);

                        if (range != null)
                        {
                            calculatedSize = DeviceDefinition.CalculateSize((long)range.Point, range.StartDevice.DeviceInfo.Specification, range.StartDevice.DeviceInfo.Specification.CoilAreaOutside);
                        }

                        ProgramExcludedReasonFlags programExcludedReason;
                        DeviceExcludedReasonFlags deviceExcludedReason;
                        ProgramAndDeviceExcludedReasonFlags programAndDeviceExdcludedReason;
                        // The exclusion check runs only for safety projects; in other projects the
                        // program test in the enclosing condition is the only filter.
                        if (EntityDataHolder.Instance.EntityData.IsSafetyProject && !IsCollectionTarget(item.ProgramNo, item.Range.StartDevice.DeviceInfo, isSafetyCycleTime, out programExcludedReason, out deviceExcludedReason, out programAndDeviceExdcludedReason))
                        {
                            calculatedSize = 0;
                        }
                    }

                    // Every item is written, including unset or excluded ones, so an earlier size
                    // is replaced by 0 where no size applies.
                    item.ChangeSize(calculatedSize);
                }
            }

            if (calculationTarget.HasFlag(CalculationTarget.Total))
            {
                // The total comes from the merged subtotal, where overlapping or touching ranges
                // of the same device kind and extension are joined, not from adding the item
                // sizes.
                DeviceMappingList deviceMappingListForIndividualSetting = MakeSubTotalDeviceMappingForDeviceIndividual(deviceIndividualDesignationSetting, isSafetyCycleTime);
                deviceIndividualDesignationSetting.SettingItemList.ChangeTotalSize(deviceMappingListForIndividualSetting.GetSumSize());
            }
        }

        /// <summary>
        /// Returns the part of range that will actually be collected. It returns null when the
        /// range, its device, the device's upper bound or its end device is missing, or when none
        /// of it lies inside the valid range. The start is raised to the lower bound and rounded
        /// down to a multiple of CollectionPointUnit. The end is capped at the upper bound and,
        /// unless the device supports TrimEndDevice, rounded up to the last number of its unit.
        /// </summary>
        public static DeviceLocationRange GetCollectionRange(DeviceLocationRange range)
        {
            if (range == null)
            {
                return null;
            }
            if (range.StartDevice.DeviceInfo == null)
            {
                return null;
            }

            // The valid range is looked up per extension number, so bounds can differ between
            // extensions of the same device.
            Range validRange = range.StartDevice.DeviceInfo.GetValidRange(range.StartDevice.ExtensionNo);
            if (validRange.UpperBound == null)
            {
                return null;
            }

            uint collectionStartNo;
            uint collectionEndNo;

            // 収集開始デバイス番号
            collectionStartNo = range.StartDevice.DeviceNo;
            if (collectionStartNo < validRange.LowerBound)
            {
                collectionStartNo = validRange.LowerBound;
            }

            // 収集終了デバイス番号
            DeviceLocation rangeEndDevice = range.GetEndDevice();
            if (rangeEndDevice == null)
            {
                return null;
            }
            collectionEndNo = rangeEndDevice.DeviceNo;
            if (collectionEndNo > validRange.UpperBound)
            {
                collectionEndNo = validRange.UpperBound.Value;
            }
            // Checked before alignment: a range lying wholly outside the bounds ends up with its
            // end below its start after clamping, and is rejected here.
            if (collectionStartNo > collectionEndNo)
            {
                return null;
            }

            // ビット(X/Y/M/A/L/SM/F/V/B/SB/DX/DY)で定義されているデバイスの収集開始/収集終了デバイス番号の補正
            uint collectionPointUnit = range.StartDevice.DeviceInfo.Specification.CollectionPointUnit;
            // Example with unit 16, valid range 0 to 100 and a range 5 to 20: the start becomes 5
            // / 16 * 16 = 0 and the end becomes 20 / 16 * 16 + 15 = 31, giving 32 points. With
            // TrimEndDevice the end stays 20 and the result has 21 points.
            collectionStartNo = collectionStartNo / collectionPointUnit * collectionPointUnit;
            // Rounding down can fall below a lower bound that is not a multiple of the unit, so
            // the bound is applied again.
            if (collectionStartNo < validRange.LowerBound)
            {
                collectionStartNo = validRange.LowerBound;
            }

            if (!range.StartDevice.DeviceInfo.Specification.SupportInfo.HasFlag(DeviceSpecification.SupportType.TrimEndDevice))
            {
                collectionEndNo = (collectionEndNo / collectionPointUnit) * collectionPointUnit + (collectionPointUnit - 1);
            }
            // Rounding up can pass the upper bound, so the end is clamped again; with unit 16 and
            // bound 100, an end of 98 rounds up to 111 and is capped at 100.
            if (collectionEndNo > validRange.UpperBound)
            {
                collectionEndNo = validRange.UpperBound.Value;
            }

            // 補正した開始/終了デバイス番号から結果作成
            return new DeviceLocationRange(
                     new DeviceLocation(collectionStartNo, range.StartDevice.ExtensionNo, range.StartDevice.DeviceInfo),
                    collectionEndNo - collectionStartNo + 1);
        }

        /// <summary>
        /// Empties both maps and clears the singleton field. A later Instance access builds a fresh
        /// object whose mapping flag is false and whose cache is new, so CreateDeviceMapping must
        /// run again.
        /// </summary>
        public void Dispose()
        {
            this.deviceMappingDictionaryForProgram.Clear();
            this.deviceMappingDictionaryForUnit.Clear();
            DeviceMappingInfo.instance = null;
        }

        /// <summary>
        /// Returns true only when no exclusion reason applies, and program 0 is never excluded. For
        /// other programs the reasons accumulate: a standard program that is also unconverted,
        /// checked for safety cycle time, yields 0x02 | 0x04 = 0x06.
        /// </summary>
        public static bool IsCollectionTargetProgram(ushort programNo, bool isSafetyCycleTime, out ProgramExcludedReasonFlags programExcludedReason)
        {
            programExcludedReason = ProgramExcludedReasonFlags.None;
            if (programNo != 0)
            {
                // 自動メインルーチンの自動転送対象外のプログラム
                if (!EntityDataHolder.Instance.EntityData.IsTargetProgram(programNo))
                {
                    programExcludedReason |= ProgramExcludedReasonFlags.NotTargetProgram;
                }
                // サイクルタイム収集時の安全/標準プログラムの不一致
                if (isSafetyCycleTime)
                {
                    ProgramFileType programType = EntityDataHolder.Instance.EntityData.GetProgramFileType(programNo);
                    if (programType == ProgramFileType.Standard)
                    {
                        programExcludedReason |= ProgramExcludedReasonFlags.SafetyCycleTimeAndStanderdProgram;
                    }
                }
                // プログラムが変換されて無い（Result/Programが1byteも無い）
                if (!EntityDataHolder.Instance.EntityData.IsProgramConverted(programNo))
                {
                    programExcludedReason |= ProgramExcludedReasonFlags.UnconvertedProgram;
                }
            }

            return programExcludedReason == ProgramExcludedReasonFlags.None;
        }

        /// <summary>
        /// Combines the program, device and pair checks. Compound assignment with &amp; on bool
        /// always evaluates its right side, so all three checks run. All three out parameters
        /// therefore carry their reasons even after an earlier check fails.
        /// </summary>
        public static bool IsCollectionTarget(ushort programNo, Device device, bool isSafetyCycleTime, out ProgramExcludedReasonFlags programExcludedReason, out DeviceExcludedReasonFlags deviceExcludedReason, out ProgramAndDeviceExcludedReasonFlags programAndDeviceExdcludedReason)
        {
            bool result = true;

            result &= IsCollectionTargetProgram(programNo, isSafetyCycleTime, out programExcludedReason);
            result &= IsCollectionTargetDevice(device, isSafetyCycleTime, out deviceExcludedReason);
            result &= IsCollectionTargetProgramAndDevicePair(programNo, device, out programAndDeviceExdcludedReason);

            return result;
        }

        private enum SaveTargetSettingCategory
        {
            Total,
            Batch,
            BatchWithParameter,
            DeviceIndividual,
            DeviceLabelList,
            Sfc,
        }

        /// <summary>
        /// Flags for CalculateSizeForDeviceIndividual; they can be combined, and Total | Individual
        /// is 3.
        /// </summary>
        [Flags]
        public enum CalculationTarget
        {
            Total = 1,
            Individual = 2
        }

        /// <summary>
        /// Reasons set by IsCollectionTargetProgram; each is a separate bit, so several can be
        /// reported together.
        /// </summary>
        [Flags]
        public enum ProgramExcludedReasonFlags
        {
            None = 0,
            NotTargetProgram = 0x01,
            SafetyCycleTimeAndStanderdProgram = 0x02,
            UnconvertedProgram = 0x04
        }

        /// <summary>
        /// Reasons set by IsCollectionTargetDevice, combinable as bits.
        /// </summary>
        [Flags]
        public enum DeviceExcludedReasonFlags
        {
            None = 0,
            UnkownDevice = 0x01,
            SafetyCycleTimeAndStanderdDevice = 0x02
        }

        /// <summary>
        /// Reasons set by IsCollectionTargetProgramAndDevicePair, combinable as bits.
        /// </summary>
        [Flags]
        public enum ProgramAndDeviceExcludedReasonFlags
        {
            None = 0,
            StandardProgramAndSafetyDevice = 0x01,
            SafetyProgramAndStandardDevice = 0x02
        }

        /// <summary>
        /// Throws InvalidOperationException when the mapping state differs from
        /// expectedMappingState, then ArgumentNullException named targetObjectName when tagetObject
        /// is null; the state is checked first.
        /// </summary>
        private void CheckPreCondition(bool expectedMappingState, object tagetObject, string targetObjectName)
        {
            if (expectedMappingState != this.isMappingCreated)
            {
                throw new InvalidOperationException();
            }

            if (tagetObject == null)
            {
                throw new ArgumentNullException(targetObjectName);
            }
        }

        private void CreateDeviceMappingInfo(List<ushort> programList, List<ushort> unitList) 
        {
            this.CreateDeviceMappingInfoForProgram(programList);
            this.CreateDeviceMappingInfoForUnit(unitList);
        }

        // プログラム関連のデバイスマッピング情報の作成
        private void CreateDeviceMappingInfoForProgram(List<ushort> programList)
        {
            // With no collect-target info, no program lists are created at all, so later lookups
            // by program number find nothing and those programs contribute no devices.
            if (EntityDataHolder.Instance.CollectTargetInfoList != null)
            {
                foreach (ushort programNo in programList)
                {
                    DeviceMappingList mappingListForDevice = new DeviceMappingList();
                    // A list is added for every program number even when the program has no device
                    // or label entries, so the key exists with an empty list.
                    this.deviceMappingDictionaryForProgram.Add(programNo, mappingListForDevice);

                    List<Recording.InterfaceData.DeviceInfo> deviceInfos;
                    if (EntityDataHolder.Instance.CollectTargetInfoList.DeviceInfosByProgram.TryGetValue(programNo, out deviceInfos))
                    {
                        AddMappingInfoForDevice(deviceInfos, programNo, mappingListForDevice);
                    }

                    List<Recording.InterfaceData.LabelInfo> labelInfos;
                    if (EntityDataHolder.Instance.CollectTargetInfoList.LabelInfosByProgram.TryGetValue(programNo, out labelInfos))
                    {
                        AddMappingInfoForLabel(labelInfos, programNo, mappingListForDevice);
                    }
                }
            }
        }

        // ユニット関連のデバイスマッピング情報の作成
        private void CreateDeviceMappingInfoForUnit(List<ushort> unitList)
        {
            // Each slot gets one list per MonitorItemType value, created even when no
            // collect-target or monitor information exists. Collect-target devices and labels go
            // into index 0; unit monitor items go into index 1.
            foreach (ushort slotNo in unitList)
            {
                List<DeviceMappingList> mappingListSet = new List<DeviceMappingList>();
                // ベース部と各パラメータ部について要素を追加
                for (int i = 0; i < System.Enum.GetValues(typeof(UnitInfo.MonitorItemType)).Length; i++)
                {
                    mappingListSet.Add(new DeviceMappingList());
                }
                this.deviceMappingDictionaryForUnit.Add(slotNo, mappingListSet);

                if (EntityDataHolder.Instance.CollectTargetInfoList != null)
                {
                    // デバイス収集対象のデバイス
                    List<Recording.InterfaceData.DeviceInfo> deviceInfos;
                    if (EntityDataHolder.Instance.CollectTargetInfoList.DeviceInfosBySlot.TryGetValue(slotNo, out deviceInfos))
                    {
                        // Program number 0 is used because these entries are looked up by slot,
                        // not by program.
                        AddMappingInfoForDevice(deviceInfos, 0, mappingListSet[0]);
                    }

                    // デバイス収集対象のラベル
                    List<Recording.InterfaceData.LabelInfo> labelInfos;
                    if (EntityDataHolder.Instance.CollectTargetInfoList.LabelInfosBySlot.TryGetValue(slotNo, out labelInfos))
                    {
                        AddMappingInfoForLabel(labelInfos, 0, mappingListSet[0]);
                    }
                }

                if (EntityDataHolder.Instance.UnitMonitorItemInfoList != null)
                {
                    // ユニット監視情報
                    List<Recording.InterfaceData.UnitMonitorItemInfo> unitMonitorInfos = GetUnitMonitorItemInfos(slotNo);
                    if (unitMonitorInfos != null)
                    {
                        AddMappingInfoForUnitMonitorItem(unitMonitorInfos, mappingListSet);
                    }
                }
            }
        }

        /// <summary>
        /// Parses each device name against all supported devices in the context of programNo and
        /// adds its location with the given point count. Names that fail to parse are dropped
        /// without error.
        /// </summary>
        private static void AddMappingInfoForDevice(List<Recording.InterfaceData.DeviceInfo> deviceInfos, ushort programNo, DeviceMappingList mappingList)
        {
            List<Device> supportDeviceList = DeviceDefinition.Instance.SupportDeviceListInTotal;

            // SOURCEのデバイス情報からデバイスデフィニション上の位置を特定し、マッピング情報を作成
            foreach (Recording.InterfaceData.DeviceInfo info in deviceInfos)
            {
                DeviceLocation location;
                if (DeviceValidator.TryParse(info.DeviceName, supportDeviceList, programNo, out location))
                {
                    mappingList.AddMappingInfo(location, (uint)info.Points);
                }
            }
        }

        /// <summary>
        /// Works like the device variant, but parses the label's allocated address and uses its
        /// Size as the point count.
        /// </summary>
        private static void AddMappingInfoForLabel(List<Recording.InterfaceData.LabelInfo> labelInfos, ushort programNo, DeviceMappingList mappingList)
        {
            // SOURCEのデバイス情報からデバイスデフィニション上の位置を特定し、マッピング情報を作成
            List<Device> supportDeviceList = DeviceDefinition.Instance.SupportDeviceListInTotal;

            foreach (Recording.InterfaceData.LabelInfo info in labelInfos)
            {
                DeviceLocation location;
                if (DeviceValidator.TryParse(info.AllocatedAddress, supportDeviceList, programNo, out location))
                {
                    mappingList.AddMappingInfo(location, (uint)info.Size);
                }
            }
        }

        /// <summary>
        /// Finds the slot's unit and then its monitor items by the unit's IONumber. Returns null
        /// when the slot has no unit or the IONumber has no entry; if several units share the slot,
        /// the first one is used.
        /// </summary>
        private static List<Recording.InterfaceData.UnitMonitorItemInfo> GetUnitMonitorItemInfos(ushort slotNo)
        {
            Recording.InterfaceData.UnitInfo unitInfo = EntityDataHolder.Instance.EntityData.UnitInfoList.UnitInfos.Where(info => info.SlotNumber == slotNo).FirstOrDefault();
            List<Recording.InterfaceData.UnitMonitorItemInfo> unitMonitorItemInfos;
            if (unitInfo != null && EntityDataHolder.Instance.UnitMonitorItemInfoList.UnitMonitorItemInfos.TryGetValue(unitInfo.IONumber, out unitMonitorItemInfos))
            {
                return unitMonitorItemInfos;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Parses each monitor item's start device with program number 0. Items of types other than
        /// Base and Option are dropped, and index 0 of the set is never touched here.
        /// </summary>
        private static void AddMappingInfoForUnitMonitorItem(List<Recording.InterfaceData.UnitMonitorItemInfo> unitMonitorInfos, List<DeviceMappingList> mappingLists)
        {
            // SOURCEのデバイス情報からデバイスデフィニション上の位置を特定し、マッピング情報を作成
            List<Device> supportDeviceList = DeviceDefinition.Instance.SupportDeviceListInTotal;

            foreach (Recording.InterfaceData.UnitMonitorItemInfo info in unitMonitorInfos)
            {
                DeviceLocation location;
                if (DeviceValidator.TryParse(info.StartDevice, supportDeviceList, 0, out location))
                {
                    // ユニット監視情報のマッピング先のListは、インデックスの若い順にベース部、パラメータ1部、パラメータ2部
                    switch (info.UnitMonitorItemType)
                    {
                        case Recording.InterfaceData.UnitMonitorItemType.Base:
                        case Recording.InterfaceData.UnitMonitorItemType.Option:
                            // ベース部、パラメータ部を一つにまとめる場合は、与えられた予備リストに空きがあるかどうかは想定しない（常にパラメータ1部に格納）
                            mappingLists[1].AddMappingInfo(location, (uint)info.Points);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps programs that are targets and converted. In a safety project they must also pass
        /// IsCollectionTargetProgram, which adds the rule that a standard program is dropped during
        /// safety cycle time.
        /// </summary>
        private static List<ushort> GetEnabledProgramListFromSetting(ProgramInfoList programInfoList, bool isSafetyCycleTime)
        {
            List<ushort> enabledProgramNoList = programInfoList.Infos
                                                    .Where(info => EntityDataHolder.Instance.EntityData.IsTargetProgram(info.ProgramNum) && EntityDataHolder.Instance.EntityData.IsProgramConverted(info.ProgramNum))
                                                    .Select(info => info.ProgramNum)
                                                    .ToList();

            if (EntityDataHolder.Instance.EntityData.IsSafetyProject)
            {
                // The lambda discards the reason flags and keeps only the pass result.
                enabledProgramNoList = enabledProgramNoList.Where(programNum => { ProgramExcludedReasonFlags programExcludedReason; return IsCollectionTargetProgram(programNum, isSafetyCycleTime, out programExcludedReason); }).ToList();
            }

            return enabledProgramNoList;
        }

        /// <summary>
        /// Keeps slots that are target units and pairs each slot with its chosen monitor item type,
        /// which decides whether index 1 of that slot's list set is merged.
        /// </summary>
        private static List<Tuple<ushort, UnitInfo.MonitorItemType>> GetEnabledUnitSetting(UnitInfoList unitInfoList)
        {
            List<Tuple<ushort, UnitInfo.MonitorItemType>> enabledUnitSetting = unitInfoList.Infos
                                                                                    .Where(info => EntityDataHolder.Instance.EntityData.IsTargetUnit(info.Slot))
                                                                                    .Select(info => new Tuple<ushort, UnitInfo.MonitorItemType>(info.Slot, info.UnitMonitorItemType))
                                                                                    .ToList();

            return enabledUnitSetting;
        }

        /// <summary>
        /// Flattens every group of the label info dictionary and keeps only enabled entries. In a
        /// safety project, devices that fail IsCollectionTargetDevice, such as null devices or
        /// standard devices during safety cycle time, are removed too.
        /// </summary>
        private static List<Device> GetEnabledDeviceListFromSetting(DeviceLabelInfoList deviceLabelInfoList, bool isSafetyCycleTime)
        {
            List<Device> enabledDeviceList = deviceLabelInfoList.InfoDictionary
                                                            .SelectMany(info => info.Value)
                                                            .Where(info => info.Enabled)
                                                            .Select(info => info.Device)
                                                            .ToList();

            if (EntityDataHolder.Instance.EntityData.IsSafetyProject)
            {
                enabledDeviceList = enabledDeviceList.Where(device => { DeviceExcludedReasonFlags deviceExcludedReason; return IsCollectionTargetDevice(device, isSafetyCycleTime, out deviceExcludedReason); }).ToList();
            }

            return enabledDeviceList;
        }

        /// <summary>
        /// Only the total list is returned; the subtotals are still built, and some are cached, as
        /// a side effect.
        /// </summary>
        private DeviceMappingList MakeTotalDeviceMapping(RecordingSetting recordingSetting)
        {
            return this.MakeTotalAndSubTotalDeviceMapping(recordingSetting)[0]; // 合計バイト数取得用
        }
        
        /// <summary>
        /// Builds every subtotal first, then merges into one total according to the setting. With
        /// used-device collection and program designation Disabled, it takes the batch list (unit
        /// designation Disabled) or the program list (otherwise), plus SFC. With program
        /// designation not Disabled, it takes the label list instead. The individual list is merged
        /// in every case, and callers read the returned list by fixed index.
        /// </summary>
        private List<DeviceMappingList> MakeTotalAndSubTotalDeviceMapping(RecordingSetting recordingSetting)
        {
            // 合計バイト数取得
            DeviceMappingList deviceMappingList = new DeviceMappingList();

            SaveTargetSetting saveTargetSetting = recordingSetting.SaveTargetSetting;
            bool isSafetyCycleTime = saveTargetSetting.IsSafetyCycleTime;

            DeviceMappingList deviceMappingListForProgramSetting;
            DeviceMappingList deviceMappingListForBatchSetting;
            this.MakeSubTotalDeviceMappingForBatch(saveTargetSetting, isSafetyCycleTime, out deviceMappingListForProgramSetting, out deviceMappingListForBatchSetting);

            DeviceMappingList deviceMappingListForDeviceLabelListSetting = this.MakeSubTotalDeviceMappingForDeviceLabelList(saveTargetSetting.DeviceLabelListDesignationSetting, isSafetyCycleTime);
            DeviceMappingList deviceMappingListForIndividualSetting = MakeSubTotalDeviceMappingForDeviceIndividual(saveTargetSetting.DeviceIndividualDesignationSetting, isSafetyCycleTime);
            DeviceMappingList deviceMappingListForSfc = this.MakeSubTotalDeviceMappingForSfc(saveTargetSetting);

            // Without used-device collection the total holds only the individual designation,
            // since AddBLnHS also returns early in that case.
            if (recordingSetting.SaveTargetSetting.IsCollectUsedDeviceLabel)
            {
                if (saveTargetSetting.ProgramDesignationSetting.IsAutoEnabled == ProgramDesignationSetting.AutoEnabledType.Disabled)
                {
                    if (saveTargetSetting.UnitDesignationSetting.IsAutoEnabled == UnitDesignationSetting.AutoEnabledType.Disabled)
                    {
                        // The batch list already contains the program list, so the program list is
                        // not merged again here.
                        deviceMappingList.MergeMappingInfo(deviceMappingListForBatchSetting);
                    }
                    else
                    {
                        deviceMappingList.MergeMappingInfo(deviceMappingListForProgramSetting);
                    }

                    deviceMappingList.MergeMappingInfo(deviceMappingListForSfc);
                }
                else
                {
                    deviceMappingList.MergeMappingInfo(deviceMappingListForDeviceLabelListSetting);
                }
            }

            deviceMappingList.MergeMappingInfo(deviceMappingListForIndividualSetting);

            // BLn/S_CPU使用範囲計算
            this.AddBLnHS(recordingSetting, deviceMappingList);
            
            return new List<DeviceMappingList>
            {
                deviceMappingList, // 0 総合デバイスマッピングリスト
                deviceMappingListForProgramSetting, // 1 一括指定（プログラム）
                deviceMappingListForBatchSetting, // 2 一括指定（プログラム＋ユニット）
                deviceMappingListForIndividualSetting, // 3 デバイス単体指定
                deviceMappingListForDeviceLabelListSetting, // 4 デバイスラベル表指定
                deviceMappingListForSfc, // 5 SFC
            };
        }

        // プログラム＋ユニット
        private void MakeSubTotalDeviceMappingForBatch(SaveTargetSetting saveTargetSetting, bool isSafetyCycleTime, out DeviceMappingList batchDesignationMappingList, out DeviceMappingList batchDesignationWithParameterMappingList)
        {
            // 一括指定（プログラム）
            batchDesignationMappingList = cache.GetDeviceMappingListInBatch(isSafetyCycleTime);
            // The program subtotal is built once per isSafetyCycleTime value and taken from the
            // cache afterwards.
            if (batchDesignationMappingList == null)
            {
                // プログラムは自動メインなど、自動転送対象外のプログラムを指定している場合は除外処理を入れる
                List<ushort> programNoList = GetEnabledProgramListFromSetting(saveTargetSetting.ProgramDesignationSetting.ProgramInfoList, isSafetyCycleTime);
                // 指定デバイスを取得
                List<Device> deviceList = GetEnabledDeviceListFromSetting(saveTargetSetting.ProgramDesignationSetting.DeviceLabelInfoList, isSafetyCycleTime);

                batchDesignationMappingList = this.MakeSubTotalDeviceMappingForProgram(programNoList, deviceList);
                cache.SetDeviceMappingListInBatch(batchDesignationMappingList, isSafetyCycleTime);
            }

            // 一括指定（ユニット）
            batchDesignationWithParameterMappingList = cache.GetDeviceMappingListInBatchWithParameter(isSafetyCycleTime);
            // The unit subtotal merges in the program subtotal fetched or built above, so the
            // program step must come first.
            if (batchDesignationWithParameterMappingList == null)
            {
                List<Tuple<ushort, UnitInfo.MonitorItemType>> unitSettingList = GetEnabledUnitSetting(saveTargetSetting.UnitDesignationSetting.UnitInfoList);
                List<Device> deviceList = GetEnabledDeviceListFromSetting(saveTargetSetting.UnitDesignationSetting.DeviceLabelInfoList, isSafetyCycleTime);

                batchDesignationWithParameterMappingList = this.MakeSubTotalDeviceMappingForUnit(unitSettingList, deviceList);

                // プログラム＋ユニット を足した結果を入れる
                batchDesignationWithParameterMappingList.MergeMappingInfo(batchDesignationMappingList);
                // The cached list for this key is the program-plus-unit sum, which is why callers
                // subtract the program size to get the unit size.
                cache.SetDeviceMappingListInBatchWithParameter(batchDesignationWithParameterMappingList, isSafetyCycleTime);
            }
        }

        /// <summary>
        /// Merges the stored list of each listed program, passing deviceList along. Programs
        /// without a stored list, for example when collect-target info was missing at mapping time,
        /// are skipped.
        /// </summary>
        private DeviceMappingList MakeSubTotalDeviceMappingForProgram(List<ushort> programNoList, List<Device> deviceList)
        {
            DeviceMappingList subMappingList = new DeviceMappingList();
            foreach (ushort programNo in programNoList)
            {
                DeviceMappingList mappingListForProgram;
                if (this.deviceMappingDictionaryForProgram.TryGetValue(programNo, out mappingListForProgram))
                {
                    subMappingList.MergeMappingInfo(mappingListForProgram, deviceList);
                }
            }
            return subMappingList;
        }

        /// <summary>
        /// Adds up the per-slot results for each slot and monitor item type pair.
        /// </summary>
        private DeviceMappingList MakeSubTotalDeviceMappingForUnit(List<Tuple<ushort, UnitInfo.MonitorItemType>> unitSettingList, List<Device> deviceList)
        {
            DeviceMappingList subMappingList = new DeviceMappingList();
            foreach (Tuple<ushort, UnitInfo.MonitorItemType> item in unitSettingList)
            {
                DeviceMappingList mappingListForUnit = this.MakeSubTotalDeviceMappingForUnit(item.Item1, deviceList, item.Item2);
                subMappingList.MergeMappingInfo(mappingListForUnit);
            }

            return subMappingList;
        }

        /// <summary>
        /// Index 0 of the slot's set is always merged; the list at the index equal to type's
        /// numeric value is added only for BaseAndOption. A slot that is not in the map gives an
        /// empty list.
        /// </summary>
        private DeviceMappingList MakeSubTotalDeviceMappingForUnit(ushort slotNo, List<Device> deviceList, UnitInfo.MonitorItemType type)
        {
            DeviceMappingList result = new DeviceMappingList();
            List<DeviceMappingList> subMappingListSet;
            if (this.deviceMappingDictionaryForUnit.TryGetValue(slotNo, out subMappingListSet))
            {
                result.MergeMappingInfo(subMappingListSet[0], deviceList);

                // パラメータ1部
                if (type == UnitInfo.MonitorItemType.BaseAndOption)
                {
                    result.MergeMappingInfo(subMappingListSet[(int)type], deviceList);
                }
            }

            return result;
        }

        /// <summary>
        /// Selects set items that pass the program check, or IsCollectionTarget in a safety
        /// project, and groups them by device kind and extension number. Within each group it joins
        /// ranges that overlap or touch, so shared device numbers are added once.
        /// </summary>
        private static DeviceMappingList MakeSubTotalDeviceMappingForDeviceIndividual(DeviceIndividualDesignation.DeviceIndividualDesignationSetting deviceIndividualDesignationSetting, bool isSafetyCycleTime)
        {
            // デバイス単体指定
            DeviceMappingList result = new DeviceMappingList();

            IEnumerable<IGrouping<Tuple<DeviceSpecification.DeviceKind, uint>, DeviceIndividualDesignation.DeviceIndividualDesignationItem>> groups = deviceIndividualDesignationSetting.SettingItemList.Items
                                        .Where(item => item.IsSet())
                                        .Where(item => { 
                                            if (EntityDataHolder.Instance.EntityData.IsSafetyProject)
                                            {
                                                ProgramExcludedReasonFlags programExcludedReason;
                                                DeviceExcludedReasonFlags deviceExcludedReason;
                                                ProgramAndDeviceExcludedReasonFlags programAndDeviceExdcludedReason;
                                                return IsCollectionTarget(item.ProgramNo, item.Range.StartDevice.DeviceInfo, isSafetyCycleTime, 
                                                        out programExcludedReason, out deviceExcludedReason, out programAndDeviceExdcludedReason); 
                                            }
                                            else 
                                            {
                                                return DeviceIndividualDesignation.DeviceIndividualDesignationSetting.IsConvertedTargetProgramForDeviceIndividualSetting(item.ProgramNo, false); // 安全プロジェクトでない場合、isSafetyCycleTimeをfalseで固定。このままisSafetyCycleTimeを渡すとサイクリックタイム収集時のサイズ表を0で埋める
                                            }
                                        })
                                        .GroupBy(item =>
                                            new Tuple<DeviceSpecification.DeviceKind, uint>(item.Range.StartDevice.DeviceInfo.Specification.Kind, item.Range.StartDevice.ExtensionNo));
            foreach (IGrouping<Tuple<DeviceSpecification.DeviceKind, uint>, DeviceIndividualDesignation.DeviceIndividualDesignationItem> group in groups)
            {
                // Sorting by start number lets the merge compare each range only with the working
                // range before it.
                List<DeviceLocationRange> locationList = group
                    .Select(item => item.Range)
                    .OrderBy(item => item.StartDevice.DeviceNo)
                    .ToList();
                
                DeviceLocationRange previousRange = null;
                foreach (DeviceLocationRange range in locationList)
                {
                    if (previousRange == null)
                    {
                        // The first range of a group only becomes the working range; it is added
                        // when a gap appears or after the loop.
                        previousRange = (DeviceLocationRange)range.Clone();
                        continue;
                    }

                    DeviceLocation previousDeviceLocation = previousRange.GetEndDevice();
                    if (previousDeviceLocation == null)
                    {
                        previousRange = (DeviceLocationRange)range.Clone();
                        break;
                    }

                    // Example: a working range 0 to 9 (10 points) and a next range 10 to 14 touch
                    // because 10 <= 9 + 1, so Point becomes 14 - 0 + 1 = 15. A next range 2 to 5
                    // lies inside and leaves Point at 10. A next range 20 to 24 causes 0 to 9 to
                    // be added and starts a new working range.
                    if (range.StartDevice.DeviceNo <= previousDeviceLocation.DeviceNo + 1)
                    {
                        DeviceLocation rangeDeviceLocation = range.GetEndDevice();
                        if (rangeDeviceLocation == null)
                        {
                            break;
                        }

                        if (rangeDeviceLocation.DeviceNo > previousDeviceLocation.DeviceNo)
                        {
                            previousRange.Point = rangeDeviceLocation.DeviceNo - previousRange.StartDevice.DeviceNo + 1;
                        }
                    }
                    else
                    {
                        result.AddMappingInfo(previousRange.StartDevice, previousRange.Point);
                        previousRange = (DeviceLocationRange)range.Clone();
                    }
                }

                // The last working range of each group is still pending after the loop and is
                // added here.
                if (previousRange != null)
                {
                    result.AddMappingInfo(previousRange.StartDevice, previousRange.Point);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the cached label-list subtotal for isSafetyCycleTime unless there is none or the
        /// setting asks for its total to be updated. A rebuild merges label maps from the program
        /// lists, then the setting's binary info list, then unit labels found through parameters,
        /// the last only when FindFromParameter is Find. The result is cached on both return paths.
        /// </summary>
        private DeviceMappingList MakeSubTotalDeviceMappingForDeviceLabelList(DeviceLabelListDesignation.DeviceLabelListDesignationSetting setting, bool isSafetyCycleTime)
        {
            // デバイスラベル表指定
            DeviceMappingList deviceMappingListForDeviceLabelTable = cache.GetDeviceMappingListInDeviceLabelList(isSafetyCycleTime);

            if (deviceMappingListForDeviceLabelTable == null || setting.UpdatingTotalSizeRequired)
            {
                // デバイスデフィニングの情報を元に対象のグループを抽出
                List<Device> supportDeviceList = DeviceDefinition.Instance.SupportDeviceListInTotal;
                if (isSafetyCycleTime)
                {
                    // 安全サイクルタイムならセーフティのデバイスのみにする
                    supportDeviceList = supportDeviceList.Where(d => d.Specification.IsSafetyDevice).ToList();
                }

                // デバイスラベル表作成
                deviceMappingListForDeviceLabelTable = new DeviceMappingList();
                // The program label maps, the binary info merge and the parameter search all use
                // the filtered supportDeviceList, so during safety cycle time only safety devices
                // are kept.
                deviceMappingListForDeviceLabelTable.MergeMappingInfo(this.MakeDeviceMappingOfLabelsForDeviceLabelList(setting, supportDeviceList, isSafetyCycleTime));
                DeviceMappingList deviceMappingListForDeviceBinaryInfoList = setting.DeviceBinaryInfoList.MakeDeviceMappingList();
                deviceMappingListForDeviceLabelTable.MergeMappingInfo(deviceMappingListForDeviceBinaryInfoList, supportDeviceList); // バイナリ情報ファイルに設定されているデバイス情報をデバイス収集対象に入れる(ユーザーによって編集され、相対的に優先)

                // Without Find, the list is cached and returned before the parameter search.
                if (setting.FindFromParameter != DeviceLabelListDesignation.DeviceLabelListDesignationSetting.FindFromParameterOption.Find)
                {
                    cache.SetDeviceMappingListInDeviceLabelList(deviceMappingListForDeviceLabelTable, isSafetyCycleTime);
                    return deviceMappingListForDeviceLabelTable;
                }

                deviceMappingListForDeviceLabelTable.MergeMappingInfo(this.MakeDeviceMappingOfLabelsInParameterForDeviceLabelList(setting, supportDeviceList)); // パラメータをデバイスラベル表情報から探す場合の処理

                cache.SetDeviceMappingListInDeviceLabelList(deviceMappingListForDeviceLabelTable, isSafetyCycleTime);
            }

            return deviceMappingListForDeviceLabelTable;
        }

        /// <summary>
        /// For each local label entry, merges that program's stored list with the device families
        /// the setting selects: global and shared labels, unit labels, and local labels when the
        /// entry itself is sampled. Entries are skipped when their program is excluded, when they
        /// select nothing, or when their program has no stored list.
        /// </summary>
        private DeviceMappingList MakeDeviceMappingOfLabelsForDeviceLabelList(
            DeviceLabelListDesignation.DeviceLabelListDesignationSetting setting, List<Device> supportDeviceList, bool isSafetyCycleTime)
        {
            // デバイスデフィニングの情報を元に対象のグループを抽出
            List<Device> supportDeviceListForGlobalLabel = supportDeviceList
                .Where(d => d.Specification == DeviceSpecification.DeviceSpecificationGlobalLabel ||
                            d.Specification == DeviceSpecification.DeviceSpecificationGlobalLatchLabel ||
                            d.Specification == DeviceSpecification.DeviceSpecificationSafetyGlobalLabel ||
                            d.Specification == DeviceSpecification.DeviceSpecificationSharedLabel)
                .ToList();

            List<Device> supportDeviceListForUnitLabel = supportDeviceList
                .Where(d => d.Specification == DeviceSpecification.DeviceSpecificationUnitLabel)
                .ToList();

            // ローカルラベル表ループ(プログラムをキーにしてデバイスマップを作成済のはずなので、みつからなければ対象外と判定)
            DeviceMappingList deviceMappingListForDeviceLabelTable = new DeviceMappingList();
            // Local label devices are chosen by category and locality, while the global and unit
            // families are chosen by listed specifications.
            List<Device> supportDeviceListForLocalLabel = supportDeviceList
                .Where(d => d.Specification.Category == DeviceSpecification.DeviceCategory.Label && d.Specification.IsLocal)
                .ToList();

            foreach (DeviceLabelListDesignation.LocalLabelInfo localLabelInfo in setting.LocalLabelInfoList) 
            {
                ProgramExcludedReasonFlags programExcludedReason;
                // The program is checked against the safety-cycle rules before any map lookup.
                if (!IsCollectionTargetProgram(localLabelInfo.ProgramNumber, isSafetyCycleTime, out programExcludedReason))
                {
                    continue;
                }

                // グローバルラベルを対象にしない かつ ユニットラベルを対象にしない かつ プログラムフォルダに白いチェックが入っていないなら対象外
                if (!setting.SampleGlobalLabel && !setting.SampleUnitLabel && !localLabelInfo.Sampling)
                {
                    continue;
                }

                DeviceMappingList deviceMappingListForProgram;
                if (!this.deviceMappingDictionaryForProgram.TryGetValue((ushort)localLabelInfo.ProgramNumber, out deviceMappingListForProgram))
                {
                    continue;
                }

                // A new list is built per entry because the local family depends on each entry's
                // Sampling flag.
                List<Device> deviceList = new List<Device>();

                if (setting.SampleGlobalLabel)
                {
                    deviceList.AddRange(supportDeviceListForGlobalLabel);
                }

                if (setting.SampleUnitLabel)
                {
                    deviceList.AddRange(supportDeviceListForUnitLabel);
                }

                if (localLabelInfo.Sampling)
                {
                    deviceList.AddRange(supportDeviceListForLocalLabel);
                }

                deviceMappingListForDeviceLabelTable.MergeMappingInfo(deviceMappingListForProgram, deviceList);
            }

            return deviceMappingListForDeviceLabelTable;
        }

        /// <summary>
        /// Collects global and unit label devices from the slot lists of all target units when the
        /// setting samples them; local labels take no part here.
        /// </summary>
        private DeviceMappingList MakeDeviceMappingOfLabelsInParameterForDeviceLabelList(
                DeviceLabelListDesignation.DeviceLabelListDesignationSetting setting, List<Device> supportDeviceList)
        {
            List<Device> supportDeviceListForGlobalLabel = supportDeviceList
                .Where(d => d.Specification == DeviceSpecification.DeviceSpecificationGlobalLabel ||
                            d.Specification == DeviceSpecification.DeviceSpecificationGlobalLatchLabel ||
                            d.Specification == DeviceSpecification.DeviceSpecificationSafetyGlobalLabel ||
                            d.Specification == DeviceSpecification.DeviceSpecificationSharedLabel)
                .ToList();

            List<Device> supportDeviceListForUnitLabel = supportDeviceList
                .Where(d => d.Specification == DeviceSpecification.DeviceSpecificationUnitLabel)
                .ToList();

            List<Device> deviceList = new List<Device>();

            if (setting.SampleGlobalLabel)
            {
                deviceList.AddRange(supportDeviceListForGlobalLabel);
            }

            if (setting.SampleUnitLabel)
            {
                deviceList.AddRange(supportDeviceListForUnitLabel);
            }

            // Every target slot is paired with None rather than BaseAndOption, so only index 0 of
            // each slot's list set is merged, whatever monitor item type the unit setting chose.
            List<Tuple<ushort, UnitInfo.MonitorItemType>> unitSetting = EntityDataHolder.Instance.EntityData.UnitInfoList.UnitInfos
                                                   .Where(u => EntityDataHolder.Instance.EntityData.IsTargetUnit(u.SlotNumber))
                                                   .Select(u => new Tuple<ushort, UnitInfo.MonitorItemType>(u.SlotNumber, UnitInfo.MonitorItemType.None))
                                                   .ToList();

            DeviceMappingList subMappingList = new DeviceMappingList();
            subMappingList.MergeMappingInfo(this.MakeSubTotalDeviceMappingForUnit(unitSetting, deviceList));
            return subMappingList;
        }

        /// <summary>
        /// Builds the SFC list once and caches it with no key. It returns that list only when SFC
        /// device collection is enabled and the collect type is not safety cycle time; otherwise it
        /// returns an empty list, so the SFC size becomes 0.
        /// </summary>
        private DeviceMappingList MakeSubTotalDeviceMappingForSfc(SaveTargetSetting saveTargetSetting)
        {
            // SFC
            DeviceMappingList result = cache.GetDeviceMappingListInSfc();
            if (result == null)
            {
                result = new DeviceMappingList();

                // SFCサポートしていないならそもそも考慮する必要なし
                // ブロックを⼀つも持たないプログラムは除く
                SupportDeviceInfo SfcSupportDeviceInfo = EntityDataHolder.Instance.EntityData.SupportDeviceInfoList.GetSfcSupportDeviceInfo();
                ProgramFileInfo sfcTargetProgram = EntityDataHolder.Instance.EntityData.GetTargetSfcProgramFileInfo();
                // Nothing is added unless the SFC support info exists with a non-zero size and the
                // target SFC program has at least one block; the empty list is still cached.
                if ((SfcSupportDeviceInfo != null) && (SfcSupportDeviceInfo.Size != 0) &&
                    (sfcTargetProgram != null) && sfcTargetProgram.SfcBlockInfoList.SfcBlockInfos.Any())
                {
                    // SFCはBLnエリアにあるので、まずはBLnの特定デバイス定義を検索
                    Device supportDeviceBLnS = DeviceDefinition.Instance.SupportDeviceListForSfc
                        .FirstOrDefault(def => def.Specification.Kind == DeviceSpecification.DeviceKind.BLnS);

                    // Block numbers and step numbers are checked against BLnS ranges; the same
                    // table then drives the BLnHS areas.
                    Dictionary<int, int> maxStepNoDic = this.GetMaxStepNoDic(sfcTargetProgram.SfcBlockInfoList, supportDeviceBLnS);
                    Device supportDeviceBLnHS = DeviceDefinition.Instance.SupportDeviceListForSfc
                        .FirstOrDefault(def => def.Specification.Kind == DeviceSpecification.DeviceKind.BLnHS);

                    // Diagram-based areas are added only for a converted SFC program; areas from
                    // program device references are added in both cases.
                    if (sfcTargetProgram.Converted)
                    {
                        this.AddSfcDeviceFromSfcDiaglam(maxStepNoDic, result, supportDeviceBLnS, supportDeviceBLnHS);
                    }

                    this.AddSfcDeviceFromProgram(maxStepNoDic, result, supportDeviceBLnS, supportDeviceBLnHS);

                    // 1ブロックのサイズはそれぞれBLnS:1024, BLnHS64
                    result.ForceOneBlock(supportDeviceBLnS);
                    result.ForceOneBlock(supportDeviceBLnHS);

                    // SBL
                    Device supportDeviceSBL = DeviceDefinition.Instance.SupportDeviceListForSfc
                        .FirstOrDefault(def => def.Specification.Kind == DeviceSpecification.DeviceKind.SBL);
                    DeviceLocation startDeviceSBL = new DeviceLocation(0, 0, supportDeviceSBL);
                    result.AddMappingInfo(startDeviceSBL, 320);
                }

                cache.SetDeviceMappingListInSfc(result);
            }

            if (saveTargetSetting.SfcSetting.SfcDeviceCollectEnabled && saveTargetSetting.CollectType != SaveTargetSetting.SaveTargetCollectType.SafetyCycleTime)
            {
                return result;
            }

            // チェックしない場合はサイズも0
            return new DeviceMappingList();
        }

        /// <summary>
        /// Maps each block number to the block's step number from SDeviceNo. It keeps only blocks
        /// whose number lies within the BLnS extension range and whose step number is between 0 and
        /// the block's valid point count. If the upper bound is null, the lifted comparison is
        /// false, so only negative block numbers are rejected. Dictionary.Add throws if two entries
        /// share a block number.
        /// </summary>
        private Dictionary<int, int> GetMaxStepNoDic(
            Recording.InterfaceData.SfcBlockInfoList sfcBlockInfoList, Device supportDeviceBLnS)
        {
            Dictionary<int, int> maxStepNoDic = new Dictionary<int, int>(); // Dictionary<BLNo, StepNo>

            uint? maxBlockNo = supportDeviceBLnS.Specification.ExtensionNoRange.UpperBound;
            foreach (var info in sfcBlockInfoList.SfcBlockInfos)
            {
                int blockNo = info.BlockNo;
                if (blockNo < 0 || blockNo > maxBlockNo)
                {
                    continue;
                }

                Range validRange = supportDeviceBLnS.GetValidRange((uint)blockNo);

                int maxStepNo = info.SDeviceNo;
                if (maxStepNo < 0 || maxStepNo > validRange.Point)
                {
                    continue;
                }

                maxStepNoDic.Add(blockNo, maxStepNo);
            }

            return maxStepNoDic;
        }

        /// <summary>
        /// For each kept block, adds BLnS and BLnHS areas from device 0 with the step number as the
        /// point count; block 3 with step 50, for example, gives 50 points at extension 3 for both.
        /// </summary>
        private void AddSfcDeviceFromSfcDiaglam(
                Dictionary<int, int> maxStepNoDic, DeviceMappingList resultDeviceMapping, Device supportDeviceBLnS, Device supportDeviceBLnHS)
        {
            foreach (KeyValuePair<int, int> pair in maxStepNoDic)
            {
                DeviceLocation startDeviceBLnS = new DeviceLocation(0, (uint)pair.Key, supportDeviceBLnS);
                resultDeviceMapping.AddMappingInfo(startDeviceBLnS, (uint)pair.Value);

                DeviceLocation startDeviceBLnHS = new DeviceLocation(0, (uint)pair.Key, supportDeviceBLnHS);
                resultDeviceMapping.AddMappingInfo(startDeviceBLnHS, (uint)pair.Value);
            }
        }

        /// <summary>
        /// Parses each device reference of every converted target program against BLnS only, and
        /// keeps those whose block is in the table. It clips each to the block's step number and
        /// adds the same area for BLnS and BLnHS.
        /// </summary>
        private void AddSfcDeviceFromProgram(
            Dictionary<int, int> maxStepNoDic, DeviceMappingList resultDeviceMapping, Device supportDeviceBLnS, Device supportDeviceBLnHS)
        {
            Dictionary<ushort, List<Recording.InterfaceData.DeviceInfo>> programDeviceInfoDic = EntityDataHolder.Instance.CollectTargetInfoList.DeviceInfosByProgram;
            List<ushort> programNoList = EntityDataHolder.Instance.EntityData.GetConvertedTargetProgramList();
            List<Device> supportDeviceList = new List<Device>() { supportDeviceBLnS };

            foreach (ushort programNo in programNoList)
            {
                List<Recording.InterfaceData.DeviceInfo> deviceInfos;
                if (!programDeviceInfoDic.TryGetValue(programNo, out deviceInfos))
                {
                    continue;
                }

                foreach (Recording.InterfaceData.DeviceInfo deviceInfo in deviceInfos)
                {
                    DeviceLocation location;
                    if (!DeviceValidator.TryParse(deviceInfo.DeviceName, supportDeviceList, programNo, out location))
                    {
                        continue;
                    }

                    if (!maxStepNoDic.ContainsKey((int)location.ExtensionNo))
                    {
                        continue;
                    }

                    int maxStepNo = maxStepNoDic[(int)location.ExtensionNo];
                    // For a step number of 0, maxStepNo - 1 is -1 and every uint device number
                    // compares above it in long arithmetic, so that block takes no program
                    // references.
                    if (location.DeviceNo > maxStepNo - 1)
                    {
                        continue;
                    }

                    // Example: step number 100 and device 90 with 20 points give until 109, which
                    // is clipped to 99, leaving 10 points.
                    uint until = location.DeviceNo + (uint)deviceInfo.Points - 1;
                    if (until > maxStepNo - 1)
                    {
                        until = (uint)(maxStepNo - 1);
                    }
                    uint points = until - location.DeviceNo + 1;

                    resultDeviceMapping.AddMappingInfo(location, points);

                    // BLnHS gets the same device number, extension and point count as the clipped
                    // BLnS area.
                    var locationBLnHS = new DeviceLocation(location.DeviceNo, location.ExtensionNo, supportDeviceBLnHS);
                    resultDeviceMapping.AddMappingInfo(locationBLnHS, points);
                }
            }
        }

        /// <summary>
        /// A null device is reported only as unknown; the safety check needs a device, so it is
        /// skipped for null.
        /// </summary>
        private static bool IsCollectionTargetDevice(Device device, bool isSafetyCycleTime, out DeviceExcludedReasonFlags deviceExcludedReason)
        {
            deviceExcludedReason = DeviceExcludedReasonFlags.None;
            if (device == null)
            {
                deviceExcludedReason |= DeviceExcludedReasonFlags.UnkownDevice;
            }

            if (isSafetyCycleTime && (device != null && !device.Specification.IsSafetyDevice))
            {
                deviceExcludedReason |= DeviceExcludedReasonFlags.SafetyCycleTimeAndStanderdDevice;
            }

            return deviceExcludedReason == DeviceExcludedReasonFlags.None;
        }

        /// <summary>
        /// Flags a safety program using a non-safety device and a standard program using a safety
        /// device. Program 0, a null device or a device without a specification yields no reason
        /// and passes.
        /// </summary>
        private static bool IsCollectionTargetProgramAndDevicePair(ushort programNo, Device device, out ProgramAndDeviceExcludedReasonFlags programAndDeviceExdcludedReason)
        {
            programAndDeviceExdcludedReason = ProgramAndDeviceExcludedReasonFlags.None;
            if (programNo != 0) 
            {
                // The null-conditional check covers both a null device and a null specification.
                if (device?.Specification != null) 
                {
                    ProgramFileType programType = EntityDataHolder.Instance.EntityData.GetProgramFileType(programNo);
                    bool isSafetyDevice = device.Specification.IsSafetyDevice;

                    if (ProgramFileType.Safety == programType && !isSafetyDevice)
                    {
                        programAndDeviceExdcludedReason |= ProgramAndDeviceExcludedReasonFlags.SafetyProgramAndStandardDevice;
                    }

                    if (programType == ProgramFileType.Standard)
                    {
                        // CPU混在時にサイズ表をそろえる必要があるためREVが0の標準プロジェクトの場合は安全デバイスの強制変換後にIsSafetyDevicefが非セーフティのため常に除外される
                        if (isSafetyDevice)
                        {
                            programAndDeviceExdcludedReason |= ProgramAndDeviceExcludedReasonFlags.StandardProgramAndSafetyDevice;
                        }
                    }
                }
            }

            return programAndDeviceExdcludedReason == ProgramAndDeviceExcludedReasonFlags.None;
        }
        
        /// <summary>
        /// Returns the device and extension code pairs that
        /// GetCollectionTargetListForDeviceCodeList uses to split items into matching and
        /// non-matching groups.
        /// </summary>
        private List<Tuple<byte, byte>> GetD4hDeviceCode()
        {
            return DeviceDefinition.Instance.SupportDeviceListInTotal
                    .Where(device => device.Specification.DeviceSize == DeviceSpecification.DeviceSizeType.None // デバイスサイズを持たないデバイスかつ最小デバイス番号が常に0
                        && device.Specification.SupportInfo.HasFlag(DeviceSpecification.SupportType.TrimEndDevice)) // 最大アドレス調整機能に対応
                    .Select(device => new Tuple<byte, byte>(device.Specification.DeviceCode, device.Specification.ExtensionCode))
                    .ToList();
        }

        /// <summary>
        /// Linear search on both codes; an empty list returns false for every item, putting all
        /// items in the non-matching group.
        /// </summary>
        private bool CheckDeviceCode(CollectionItem collectionItem, List<Tuple<byte, byte>> supportDeviceCode)
        {
            foreach (Tuple<byte, byte> item in supportDeviceCode)
            {
                if (collectionItem.DeviceCode == item.Item1 && collectionItem.ExtensionCode == item.Item2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds to deviceMappingList a BLnHS area for each BLnS item in it, with the same device
        /// number, extension and point count. It does nothing unless all of these hold: used
        /// devices are collected, program designation is Disabled, SFC collection is enabled and
        /// its setting checks out, the collect type is not safety cycle time, and the individual
        /// designation contains a BLnS device.
        /// </summary>
        private void AddBLnHS(RecordingSetting recordingSetting, DeviceMappingList deviceMappingList)
        {
            var saveTargetSetting = recordingSetting.SaveTargetSetting;
            var programDesignationSetting = saveTargetSetting.ProgramDesignationSetting;
            var deviceIndividualDesignationSetting = saveTargetSetting.DeviceIndividualDesignationSetting;
            var sfcSetting = saveTargetSetting.SfcSetting;
            if (!saveTargetSetting.IsCollectUsedDeviceLabel ||
                programDesignationSetting.IsAutoEnabled != ProgramDesignationSetting.AutoEnabledType.Disabled ||
                !sfcSetting.SfcDeviceCollectEnabled ||
                !sfcSetting.CheckSfcSetting() ||
                saveTargetSetting.CollectType == SaveTargetSetting.SaveTargetCollectType.SafetyCycleTime ||
                !deviceIndividualDesignationSetting.ContainsBLnS())
            {
                return;
            }

            // 収集対象に含まれる個別指定されたデバイスからBLnHをSの使用エリアを算出し、加算する
            var list = deviceMappingList.GetCollectionTargetListForBLnS();

            var supportDeviceBLnHS = DeviceDefinition.Instance.SupportDeviceListForSfc
                .FirstOrDefault(def => def.Specification.Kind == DeviceSpecification.DeviceKind.BLnHS);

            foreach (var item in list)
            {
                var startDeviceBLnHS = new DeviceLocation(item.DeviceNo, item.ExtensionNo, supportDeviceBLnHS);
                deviceMappingList.AddMappingInfo(startDeviceBLnHS, item.Point);
            }
        }
    }
}
