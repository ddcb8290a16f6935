/*
 * Reads binary setting blocks into the SaveTargetSetting of a RecordingSetting, and turns
 * save-path settings into lists of SavePathFormatInfo items with a format text. Each Deserialize
 * method wraps its block in a MemoryStream and BinaryReader, skips the leading 4-byte block
 * length, then reads fields in a fixed order and applies them through the setting's Change
 * methods. The field order must match the block layout exactly, because any extra or missing read
 * shifts every later field. Several readers return BlockVersionWarning when a value is rejected.
 * The save-path methods share GetSavePathDatetimeFormatInfo, and each writes its format text into
 * a StringBuilder passed down by the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using static Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceIndividualDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;
using Recording.BusinessLogicLayer.ModelData.Setting.SFC;
using Recording.BusinessLogicLayer.ModelData.Setting.UnitDesignation;

namespace Recording.BusinessLogicLayer.Function.Setting.Serializer
{
    partial class RecordingSettingSerializerVer001
    {
        /// <summary>
        /// Layout after the length: auto-enabled type (UInt16), total monitor item (UInt16), entry
        /// count (UInt16), count pairs of slot and monitor item (UInt16 each), global device flags
        /// (UInt32), and label flags (one byte). Every field is always read, but slot, device and
        /// label states are applied only when ChangeIsAutoEnabled returns true. The total monitor
        /// item is applied whether or not that call succeeds.
        /// </summary>
        protected virtual void DeserializeUnitDesignationSettingBlock(RecordingSetting recordingSetting, byte[] blockData)
        {
            var unitDesignationSetting = recordingSetting.SaveTargetSetting.UnitDesignationSetting;
            using (var memoryStream = new MemoryStream(blockData))
            using (var binaryReader = new BinaryReader(memoryStream))
            {
                // ブロック長を除く
                binaryReader.ReadUInt32();

                // 自動設定有無
                var isAutoEnabled = unitDesignationSetting.ChangeIsAutoEnabled((UnitDesignationSetting.AutoEnabledType)(binaryReader.ReadUInt16()));

                // ユニットの監視項目
                unitDesignationSetting.UnitInfoList.ChangeTotalUnitMonitor(
                    (UnitInfo.MonitorItemType) binaryReader.ReadUInt16());

                // These two lists run in parallel: index i of slotList holds a slot number, and
                // index i of unitMonitorItemList holds that slot's monitor item.
                var slotList = new List<ushort>();
                var unitMonitorItemList = new List<UnitInfo.MonitorItemType>();

                // スロット位置のスロット番号とスロット位置の監視項目
                var unitDesignationCount = binaryReader.ReadUInt16();
                // Each entry takes 4 bytes, slot first and then monitor item, so a count of 2
                // consumes 8 bytes before the flag fields.
                for (var i = 0; i < unitDesignationCount; ++i)
                {
                    slotList.Add(binaryReader.ReadUInt16());
                    unitMonitorItemList.Add((UnitInfo.MonitorItemType) binaryReader.ReadUInt16());
                }

                // グローバル装置の監視有無フラグ、ラベル装置の監視有無フラグ
                var unitGlobalDeviceFlag = (UnitGlobalDeviceType) (binaryReader.ReadUInt32());
                // The label flags are a single byte, so at most eight label kinds can be encoded,
                // while global device flags have 32 bits.
                var unitLabelTypeFlag = (UnitLabelType) (binaryReader.ReadByte());

                // 自動設定有無を変更できた場合
                if (isAutoEnabled == true)
                {
                    // スロット位置ごとの監視有効/無効
                    foreach (var unitInfo in unitDesignationSetting.UnitInfoList.Infos)
                    {
                        // A unit is enabled only if its slot appears in the block, so units not
                        // listed are disabled rather than left as they were.
                        unitInfo.ChangeEnabled(slotList.Contains(unitInfo.Slot));
                        // スロット位置ごとの監視項目の変更
                        var index = slotList.IndexOf(unitInfo.Slot);
                        // IndexOf returns -1 for an unlisted slot, which leaves that unit's
                        // monitor item unchanged. If a slot appears twice in the block, the first
                        // entry's item is used.
                        if (index >= 0)
                        {
                            // When the auto setting ends up as Disable, the per-slot items set
                            // here are overwritten right after this loop by the total monitor item
                            // read earlier.
                            unitInfo.ChangeUnitMonitor(unitMonitorItemList[index]);
                        }
                    }

                    // 自動設定無チェックのとき
                    if (unitDesignationSetting.IsAutoEnabled ==
                        UnitDesignationSetting.AutoEnabledType.Disable)
                    {
                        // 全ユニットでまとめて設定を反映させる
                        unitDesignationSetting.UnitInfoList.ChangeAllUnitInfoUnitMonitor(
                            unitDesignationSetting.UnitInfoList.TotalUnitMonitorItemType);
                    }

                    // Only the GlobalDevice and Label categories are handled. Entries in any other
                    // category keep their current enabled state.
                    foreach (var keyValuePair in unitDesignationSetting.DeviceLabelInfoList.InfoDictionary)
                    {
                        var deviceCategory = keyValuePair.Key;
                        switch (deviceCategory)
                        {
                            // グローバル装置の場合、グローバル装置の監視有無フラグで判定する。
                            case Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification.DeviceCategory
                                    .GlobalDevice:
                                foreach (var deviceLabelInfo in keyValuePair.Value)
                                {
                                    UnitGlobalDeviceType unitGlobalDeviceType;
                                    // Device kinds with no entry in UnitGlobalDeviceTypeDictionary
                                    // are skipped and keep their enabled state.
                                    if (UnitGlobalDeviceTypeDictionary.TryGetValue(
                                            deviceLabelInfo.DeviceKind,
                                            out unitGlobalDeviceType))
                                    {
                                        // HasFlag is true only when every bit of the mapped type
                                        // is set in the flags read from the block.
                                        deviceLabelInfo.ChangeEnabled(
                                            unitGlobalDeviceFlag.HasFlag(unitGlobalDeviceType));
                                    }
                                }

                                break;
                            // ラベル装置の場合、ラベル装置の監視有無フラグで判定する。
                            case Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification.DeviceCategory
                                    .Label:
                                foreach (var deviceLabelInfo in keyValuePair.Value)
                                {
                                    UnitLabelType unitLabelType;
                                    // As with global devices, a kind missing from
                                    // UnitLabelTypeDictionary is left unchanged.
                                    if (UnitLabelTypeDictionary.TryGetValue(
                                            deviceLabelInfo.DeviceKind,
                                            out unitLabelType))
                                    {
                                        deviceLabelInfo.ChangeEnabled(unitLabelTypeFlag.HasFlag(unitLabelType));
                                    }
                                }

                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Layout after the length: record count (UInt32), then fixed 16-byte records of slot
        /// (UInt16), unit category (byte), unit type (byte), start number (UInt32), bit position
        /// (UInt32) and point count (UInt32). Each record is appended to SettingItemList, which is
        /// never cleared here. If the count claims more records than the block holds, BinaryReader
        /// throws EndOfStreamException.
        /// </summary>
        protected virtual void DeserializeDeviceIndividualDesignationSettingBlock(RecordingSetting recordingSetting,
            byte[] blockData)
        {
            var deviceIndividualDesignationSetting = recordingSetting.SaveTargetSetting.DeviceIndividualDesignationSetting;
            using (var memoryStream = new MemoryStream(blockData))
            using (var binaryReader = new BinaryReader(memoryStream))
            {
                // ブロック長を除く
                binaryReader.ReadUInt32();

                // データ数
                var dataCount = binaryReader.ReadUInt32();
                // The int counter is compared with the UInt32 count by widening both to long, so
                // counts above int.MaxValue do not wrap the comparison.
                for (var i = 0; i < dataCount; ++i)
                {
                    // スロット番号
                    var slot = binaryReader.ReadUInt16();
                    // ユニットカテゴリ
                    var unitCategory = binaryReader.ReadByte();
                    // ユニット種別
                    var unitType = binaryReader.ReadByte();
                    // 先頭デバイスレベル2デバイス番号
                    var startLower2Number = binaryReader.ReadUInt32();
                    // 先頭デバイスのビット位置
                    var startBitSituation = binaryReader.ReadUInt32();
                    // 点数
                    var dataSize = binaryReader.ReadUInt32();

                    // A slot of ushort.MaxValue (65535) marks an item with no slot. The start
                    // location stays null, but the category, type and number fields were still
                    // read above so the next record starts at the right offset.
                    DeviceLocation startDeviceLocation = null;
                    // スロット番号が有効な場合
                    if (slot != ushort.MaxValue)
                    {
                        startDeviceLocation =
                            new DeviceLocation(startLower2Number, startBitSituation, unitCategory, unitType);
                    }

                    // The range is built even when the start location is null, carrying the point
                    // count read from the record.
                    var deviceLocationRange = new DeviceLocationRange(startDeviceLocation, dataSize);
                    var deviceIndividualDesignationItem = new DeviceIndividualDesignationItem();
                    deviceIndividualDesignationItem.ChangeData(slot, deviceLocationRange);
                    deviceIndividualDesignationSetting.SettingItemList.Add(deviceIndividualDesignationItem);
                }
            }
        }

        /// <summary>
        /// Layout after the length: label flags (byte), local program count (byte), local program
        /// numbers, device entry count (UInt16), device entries with length-prefixed label bytes,
        /// and a trailing find-from-parameter option byte. On any rejected value the setting is
        /// restored to default and BlockVersionWarning is returned at once, so nothing after that
        /// point is read.
        /// </summary>
        protected virtual SerializerResult DeserializeDeviceLabelListDesignationSettingBlock(RecordingSetting recordingSetting,
            byte[] blockData)
        {
            var deviceLabelListDesignationSetting = recordingSetting.SaveTargetSetting.DeviceLabelListDesignationSetting;
            using (var memoryStream = new MemoryStream(blockData))
            using (var binaryReader = new BinaryReader(memoryStream))
            {
                // ブロック長を除く
                binaryReader.ReadUInt32();

                // ラベルの装置有無フラグ
                var labelFlag = (ProgramLabelType) (binaryReader.ReadByte());
                // Flags that CheckLabelFlag rejects end the read before the Global and Unit
                // choices are applied.
                if (!DeviceLabelListDesignationSetting.CheckLabelFlag(labelFlag))
                {
                    deviceLabelListDesignationSetting.RestoreDefault();
                    return SerializerResult.BlockVersionWarning;
                }

                deviceLabelListDesignationSetting.ChangeSampleGlobalLabel(labelFlag.HasFlag(ProgramLabelType.Global));
                deviceLabelListDesignationSetting.ChangeSampleUnitLabel(labelFlag.HasFlag(ProgramLabelType.Unit));

                // ローカルラベル有りの場合
                var localSettingCount = binaryReader.ReadByte();
                // The count byte is read whether or not the Local flag is set. Program numbers
                // follow only when the flag is set.
                if (labelFlag.HasFlag(ProgramLabelType.Local))
                {
                    for (var i = 0; i < localSettingCount; ++i)
                    {
                        // プログラム番号
                        var programNo = binaryReader.ReadByte();
                        // A program number with no matching LocalLabelInfo yields null and is
                        // skipped by the null-conditional call. If two labels share a number,
                        // SingleOrDefault throws InvalidOperationException.
                        deviceLabelListDesignationSetting.LocalLabelInfoList.SingleOrDefault(
                            (LocalLabelInfo label) => { return (label.ProgramNumber == programNo); })?.ChangeSample(true);
                    }
                }

                //装置ラベル取得方法フラグ
                var totalSettingCount = binaryReader.ReadUInt16();
                // Each entry holds level-1 and level-2 device bytes, start number and bit position
                // (UInt32 each), a UInt32 label length, and then that many label bytes.
                for (var i = 0; i < totalSettingCount; ++i)
                {
                    // 設定レベル1デバイス
                    var level1Device = binaryReader.ReadByte();
                    // 設定レベル2デバイス
                    var level2Device = binaryReader.ReadByte();
                    // 先頭デバイスレベル2デバイス番号
                    var startLower2Number = binaryReader.ReadUInt32();
                    // 先頭デバイスのビット位置
                    var startBitSituation = binaryReader.ReadUInt32();

                    var deviceLocation = new DeviceLocation(startLower2Number, startBitSituation, level1Device, level2Device);

                    // 装置ラベルを1byteずつ読み込み、リストにする
                    var sizeOfDeviceLabel = binaryReader.ReadUInt32();
                    // ReadBytes returns fewer bytes than requested when the block ends early, so
                    // the list can be shorter than sizeOfDeviceLabel.
                    var deviceLabelInfo = binaryReader.ReadBytes((int) sizeOfDeviceLabel).ToList();
                    // The first entry that ChangeBinary rejects restores the default and stops the
                    // read. Later entries and the option byte are not consumed.
                    if (!deviceLabelListDesignationSetting.DeviceBinaryInfoList.ChangeBinary(deviceLocation, deviceLabelInfo))
                    {
                        deviceLabelListDesignationSetting.RestoreDefault();
                        return SerializerResult.BlockVersionWarning;
                    }
                }

                // The final byte is cast straight to FindFromParameterOption, and a value that
                // ChangeFindFromParameter refuses is treated like a bad entry.
                if (!deviceLabelListDesignationSetting.ChangeFindFromParameter((DeviceLabelListDesignationSetting.FindFromParameterOption)binaryReader.ReadByte()))
                {
                    deviceLabelListDesignationSetting.RestoreDefault();
                    return SerializerResult.BlockVersionWarning;
                }
                return SerializerResult.OK;
            }
        }

        /// <summary>
        /// The block holds one UInt16 after the length, passed to ChangeAutoCollectFromParameter.
        /// The error id and messages it returns are not used here; only its false result is turned
        /// into BlockVersionWarning.
        /// </summary>
        protected virtual SerializerResult DeserializeOptionSettingOfBatchDesignationBlock(RecordingSetting recordingSetting, byte[] blockData)
        {
            var setting = recordingSetting.SaveTargetSetting;
            using (var MemoryStream = new MemoryStream(blockData))
            using (var binaryReader = new BinaryReader(MemoryStream))
            {
                // ブロック長を除く
                binaryReader.ReadUInt32();

                var autoCollectFromParameterValue = binaryReader.ReadUInt16();
                MainPanelModelDataUtility.ModelDataErrorId errorId;
                string[] errorMessage;
                if (!setting.ChangeAutoCollectFromParameter(autoCollectFromParameterValue, out errorId, out errorMessage))
                {
                    return SerializerResult.BlockVersionWarning;
                }
            }

            return SerializerResult.OK;
        }

        /// <summary>
        /// Uses the same entry layout as the device entries of the label list block, preceded by a
        /// UInt16 count. Unlike that block, a rejected entry neither stops the read nor restores
        /// the default: the warning is kept in ret, and every remaining entry is still applied.
        /// </summary>
        protected virtual SerializerResult DeserializeDeviceLabelListDesignationExSettingBlock(RecordingSetting recordingSetting, byte[] blockData)
        {
            var ret = SerializerResult.OK;
            var deviceLabelListDesignationSetting = recordingSetting.SaveTargetSetting.DeviceLabelListDesignationSetting;
            using (var memoryStream = new MemoryStream(blockData))
            using (var binaryReader = new BinaryReader(memoryStream))
            {
                // ブロック長を除く
                binaryReader.ReadUInt32();

                // データ数
                var dataCount = binaryReader.ReadUInt16();
                // A count of 0 reads nothing more and returns OK.
                for (var i = 0; i < dataCount; ++i)
                {
                    // 設定レベル1デバイス
                    var level1Device = binaryReader.ReadByte();
                    // 設定レベル2デバイス
                    var level2Device = binaryReader.ReadByte();
                    // 先頭デバイスレベル2デバイス番号
                    var startLower2Number = binaryReader.ReadUInt32();
                    // 先頭デバイスのビット位置
                    var startBitSituation = binaryReader.ReadUInt32();

                    var deviceLocation = new DeviceLocation(startLower2Number, startBitSituation, level1Device, level2Device);

                    // 装置ラベルを1byteずつ読み込み、リストにする
                    var sizeOfDeviceLabel = binaryReader.ReadUInt32();
                    var deviceLabelInfo = binaryReader.ReadBytes((int)sizeOfDeviceLabel).ToList();
                    // Once ret becomes BlockVersionWarning, it never returns to OK, even if later
                    // entries succeed.
                    if (!deviceLabelListDesignationSetting.DeviceBinaryInfoList.ChangeBinary(deviceLocation, deviceLabelInfo))
                    {
                        ret = SerializerResult.BlockVersionWarning;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Layout after the length: entry count (UInt16), then per entry the level-1 and level-2
        /// bytes, start number and bit position (UInt32 each), an end-device count (UInt32), and
        /// that many UInt16 end-device numbers. As in the Ex block, failures are collected into ret
        /// and the loop continues.
        /// </summary>
        protected virtual SerializerResult DeserializeEndDeviceInfoBlock(RecordingSetting recordingSetting, byte[] blockData)
        {
            var ret = SerializerResult.OK;
            var deviceLabelListDesignationSetting = recordingSetting.SaveTargetSetting.DeviceLabelListDesignationSetting;
            using (var memoryStream = new MemoryStream(blockData))
            using (var binaryReader = new BinaryReader(memoryStream))
            {
                // ブロック長を除く
                binaryReader.ReadUInt32();

                // データ数
                var dataCount = binaryReader.ReadUInt16();
                for (var i = 0; i < dataCount; ++i)
                {
                    // 設定レベル1デバイス
                    var level1Device = binaryReader.ReadByte();
                    // 設定レベル2デバイス
                    var level2Device = binaryReader.ReadByte();
                    // 先頭デバイスレベル2デバイス番号
                    var startLower2Number = binaryReader.ReadUInt32();
                    // 先頭デバイスのビット位置
                    var startBitSituation = binaryReader.ReadUInt32();

                    // 先頭デバイスからの点数
                    var startNumberSize = binaryReader.ReadUInt32();
                    var deviceLocation = new DeviceLocation(startLower2Number, startBitSituation, level1Device, level2Device);

                    // The list's capacity is preallocated from the count read from the block,
                    // converted to int.
                    var endDeviceNumberList = new List<uint>((int) startNumberSize);
                    for (var j = 0; j < startNumberSize; ++j)
                    {
                        var endDeviceNumber = binaryReader.ReadUInt16();
                        // 65535 is kept as a marker by widening it to uint.MaxValue. For example,
                        // 0xFFFF becomes 4294967295 while 100 stays 100, so the marker still reads
                        // as all bits set after widening.
                        if (endDeviceNumber == ushort.MaxValue)
                        {
                            endDeviceNumberList.Add(uint.MaxValue);
                        }
                        else
                        {
                            endDeviceNumberList.Add(endDeviceNumber);
                        }
                    }

                    // ChangeEndDevice receives a copy made by ToList, not the list built above.
                    if (!deviceLabelListDesignationSetting.DeviceBinaryInfoList.ChangeEndDevice(deviceLocation,
                        endDeviceNumberList.ToList()))
                    {
                        ret = SerializerResult.BlockVersionWarning;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// A null or empty block leaves the SFC setting unchanged. Otherwise a single UInt16 after
        /// the length selects the collect-enabled state.
        /// </summary>
        protected virtual void DeserializeSfcDeviceBatchDesignationBlock(RecordingSetting recordingSetting, byte[] blockData)
        {
            if (blockData == null || blockData.Length == 0)
            {
                return;
            }

            var sfcSetting = recordingSetting.SaveTargetSetting.SfcSetting;
            using (var memoryStream = new MemoryStream(blockData))
            using (var binaryReader = new BinaryReader(memoryStream))
            {
                // ブロック長を除く
                binaryReader.ReadUInt32();

                var sfcDeviceCollect = GetSfcDeviceCollect(binaryReader.ReadUInt16());
                // Values other than 0 and 1 leave the setting as it was, and no warning is
                // reported because the method returns nothing.
                if (sfcDeviceCollect.HasValue)
                {
                    sfcSetting.ChangeSfcDeviceCollectEnabled(sfcDeviceCollect.Value);
                }
            }
        }

        /// <summary>
        /// Maps 0 to false and 1 to true. Any other value gives null, so the caller can tell an
        /// unknown value apart from a real choice.
        /// </summary>
        private static bool? GetSfcDeviceCollect(ushort sfcDeviceCollect)
        {
            switch (sfcDeviceCollect)
            {
                case 0:
                    return false;
                case 1:
                    return true;
                default:
                    //該当しないケースの場合はnullを返す
                    return null;
            }
        }

        /// <summary>
        /// Applies nothing to the setting. It only checks the registered-device UInt32 and reports
        /// the result, and a null or empty block counts as OK.
        /// </summary>
        protected virtual SerializerResult DeserializeDeviceIndividualInfoBlock(RecordingSetting recordingSetting,
            byte[] blockData)
        {
            SerializerResult ret = SerializerResult.OK;

            if (blockData == null || blockData.Length == 0)
            {
                return ret;
            }

            using (var memoryStream = new MemoryStream(blockData))
            using (var binaryReader = new BinaryReader(memoryStream))
            {
                // ブロック長を除く
                binaryReader.ReadUInt32();

                // 登録装置
                uint settingDevice = binaryReader.ReadUInt32();

                // ビット0: 登録装置
                ret = CheckSettingDevice(settingDevice);
            }

            return ret;
        }

        private SerializerResult CheckSettingDevice(uint settingDevice)
        {
            // Clearing bit 0 leaves any other set bit nonzero. For example, 1 gives OK, 0 gives
            // OK, and 3 leaves 2, which gives BlockVersionWarning. Values with the top bit set
            // become negative after the cast, but still have bits above bit 0 and so warn.
            if ((~1 & (int) settingDevice) != 0)
            {
                // 未対応ビットが設定されている場合
                return SerializerResult.BlockVersionWarning;
            }

            return SerializerResult.OK;
        }

        /// <summary>
        /// Any setting type other than Simple, including values not named in the enum, is handled
        /// as Detail.
        /// </summary>
        protected virtual List<SavePathFormatInfo> GetSavePathFormatInfo(SavePathSetting savePathSetting, out string formatText)
        {
            if (savePathSetting.SettingType == SavePathSetting.SavePathSettingType.Simple)
            {
                return GetSavePathSimpleFormatInfo(savePathSetting.SimpleData, out formatText);
            }
            else
            {
                return GetSavePathDetailFormatInfo(savePathSetting.DetailData, out formatText);
            }
        }

        /// <summary>
        /// Builds a date-time format from reserved words, parses it with the shared date-time
        /// parser, and, when that yields any items, adds a trailing "_" as FormatText. With both
        /// date and time enabled, the format is four-digit year, month, day, "_", hour, minute,
        /// second.
        /// </summary>
        protected virtual List<SavePathFormatInfo> GetSavePathSimpleFormatInfo(SavePathSimpleData savePathSimpleData, out string formatText)
        {
            var sbDatetimeFormat = new StringBuilder();
            if (savePathSimpleData.IsDateEnabled)
            {
                // The words are appended in year, month, day order, and the parser emits items in
                // that same order.
                sbDatetimeFormat.Append(ReservedWordYearDigit4 + ReservedWordMonth + ReservedWordDay);
            }

            if (savePathSimpleData.IsTimeEnabled)
            {
                // The "_" separator goes between date and time only when both are enabled. It
                // passes through the parser as literal text unless a reserved word begins there.
                if (savePathSimpleData.IsDateEnabled)
                {
                    sbDatetimeFormat.Append("_");
                }

                sbDatetimeFormat.Append(ReservedWordHour + ReservedWordMinute + ReservedWordSecond);
            }

            var datetimeFormat = sbDatetimeFormat.ToString();
            var sbFormatText = new StringBuilder();
            // sbFormatText is handed to the parser so the date-time format text and the trailing
            // separator build up in one builder.
            var savePathFormatInfoList = GetSavePathDatetimeFormatInfo(datetimeFormat, sbFormatText);
            // With neither date nor time enabled, the format is empty, the list is empty, and no
            // trailing "_" is added.
            if (savePathFormatInfoList.Count > 0)
            {
                var sbText = new StringBuilder();
                sbText.Append("_");
                AddSavePathFormatInfo(SavePathItemID.FormatText, sbText, sbFormatText, savePathFormatInfoList);
            }

            formatText = sbFormatText.ToString();
            return savePathFormatInfoList;
        }

        /// <summary>
        /// Scans the detail Format from left to right. Each recognised tag is replaced by its
        /// items, and every other character is collected one at a time as literal text. Before each
        /// tag, the pending literal is handed to AddSavePathFormatInfo, so items come out in the
        /// same order as the format. For example, "A&lt;DATA1&gt;B" gives literal "A", a numeric
        /// item, and finally "B_" as the last literal.
        /// </summary>
        protected virtual List<SavePathFormatInfo> GetSavePathDetailFormatInfo(SavePathDetailData savePathDetailData, out string formatText)
        {
            var returnList = new List<SavePathFormatInfo>();
            var sbTargetString = new StringBuilder(savePathDetailData.Format);
            var sbTemp = new StringBuilder();
            var sbFormatText = new StringBuilder();

            // Each pass removes either a whole tag or exactly one character, so the loop always
            // ends once the format is used up.
            while (sbTargetString.Length > 0)
            {
                // Tags are matched exactly, including case. A "<" that does not begin one of these
                // six tags falls to the final branch and becomes literal text.
                if (sbTargetString.ToString().StartsWith(
                    "<DATETIME>", StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.FormatText, sbTemp, sbFormatText, returnList);
                    var savePathFormatInfoDateTimeList = GetSavePathDatetimeFormatInfo(
                        savePathDetailData.DateTimeData.DateTimeFormat, sbFormatText);
                    // The date-time items come from parsing DateTimeData.DateTimeFormat with the
                    // same reserved words the simple form uses, and that parse also writes into
                    // sbFormatText.
                    returnList.AddRange(savePathFormatInfoDateTimeList);
                    sbTargetString.Remove(0, "<DATETIME>".Length);
                }
                else if (sbTargetString.ToString().StartsWith(
                    "<DATA1>", StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.FormatText, sbTemp, sbFormatText, returnList);
                    // Only Decimal picks the decimal ID. Every other display type is treated as
                    // hexadecimal, with Degit as the width in both cases.
                    if (savePathDetailData.NumericData[0].NumericDisplay ==
                        SavePathNumericData.NumericDisplayType.Decimal)
                    {
                        returnList.Add(new SavePathFormatInfo(SavePathItemID.NumericDecimal1,
                            savePathDetailData.NumericData[0].Degit));
                    }
                    else
                    {
                        returnList.Add(new SavePathFormatInfo(SavePathItemID.NumericHexadecimal1,
                            savePathDetailData.NumericData[0].Degit));
                    }

                    sbTargetString.Remove(0, "<DATA1>".Length);
                }
                else if (sbTargetString.ToString().StartsWith(
                    "<DATA2>", StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.FormatText, sbTemp, sbFormatText, returnList);
                    if (savePathDetailData.NumericData[1].NumericDisplay ==
                        SavePathNumericData.NumericDisplayType.Decimal)
                    {
                        returnList.Add(new SavePathFormatInfo(SavePathItemID.NumericDecimal2,
                            savePathDetailData.NumericData[1].Degit));
                    }
                    else
                    {
                        returnList.Add(new SavePathFormatInfo(SavePathItemID.NumericHexadecimal2,
                            savePathDetailData.NumericData[1].Degit));
                    }

                    sbTargetString.Remove(0, "<DATA2>".Length);
                }
                else if (sbTargetString.ToString().StartsWith(
                    "<DATA3>", StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.FormatText, sbTemp, sbFormatText, returnList);
                    // <DATA3> and <DATA4> read StringData[0] and StringData[1], and use StringNum
                    // as the item's size.
                    returnList.Add(new SavePathFormatInfo(SavePathItemID.String1,
                        savePathDetailData.StringData[0].StringNum));
                    sbTargetString.Remove(0, "<DATA3>".Length);
                }
                else if (sbTargetString.ToString().StartsWith(
                    "<DATA4>", StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.FormatText, sbTemp, sbFormatText, returnList);
                    returnList.Add(new SavePathFormatInfo(SavePathItemID.String2,
                        savePathDetailData.StringData[1].StringNum));
                    sbTargetString.Remove(0, "<DATA4>".Length);
                }
                else if (sbTargetString.ToString().StartsWith(
                    "<TCOMMENT>", StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.FormatText, sbTemp, sbFormatText, returnList);
                    // TriggerCommentMaxLength is cast to ushort, so values above 65535 wrap.
                    returnList.Add(new SavePathFormatInfo(SavePathItemID.TriggerComment,
                        (ushort) savePathDetailData.TriggerCommentMaxLength));
                    sbTargetString.Remove(0, "<TCOMMENT>".Length);
                }
                else
                {
                    // Characters are moved into the pending literal one at a time, so adjacent
                    // plain characters build up until the next tag or the end.
                    sbTemp.Append(sbTargetString.ToString().Substring(0, 1));
                    sbTargetString.Remove(0, 1);
                }
            }

            // A trailing "_" is added only when the format produced at least one item or literal.
            // An empty Format adds nothing and returns an empty list.
            if ((returnList.Count > 0) || (sbTemp.Length > 0))
            {
                sbTemp.Append("_");
            }

            // This final call hands over text left after the last tag, together with the
            // separator.
            AddSavePathFormatInfo(SavePathItemID.FormatText, sbTemp, sbFormatText, returnList);
            formatText = sbFormatText.ToString();
            return returnList;
        }

        /// <summary>
        /// Splits a date-time format into items, trying reserved words in a fixed order at each
        /// position. Text between words is passed on as DatetimeFormatText through the caller's
        /// builder. The four-digit year is tested before the two-digit one, so where both match at
        /// a position, the four-digit form wins. Every item has width 2 except weekday, which has
        /// width 3.
        /// </summary>
        protected virtual List<SavePathFormatInfo> GetSavePathDatetimeFormatInfo(string datetimeFormat, StringBuilder formatTextStringBuilder)
        {
            var returnList = new List<SavePathFormatInfo>();
            var sbTargetString = new StringBuilder(datetimeFormat);
            var sbTemp = new StringBuilder();

            while (sbTargetString.Length > 0)
            {
                if (sbTargetString.ToString().StartsWith(ReservedWordYearDigit4, StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.DatetimeFormatText, sbTemp, formatTextStringBuilder,
                        returnList);
                    // A four-digit year is emitted as two 2-wide items, Year1 then Year2. A
                    // two-digit year emits only Year2.
                    returnList.Add(new SavePathFormatInfo(SavePathItemID.Year1, 2));
                    returnList.Add(new SavePathFormatInfo(SavePathItemID.Year2, 2));
                    sbTargetString.Remove(0, ReservedWordYearDigit4.Length);
                }
                else if (sbTargetString.ToString().StartsWith(ReservedWordYearDigit2, StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.DatetimeFormatText, sbTemp, formatTextStringBuilder,
                        returnList);
                    returnList.Add(new SavePathFormatInfo(SavePathItemID.Year2, 2));
                    sbTargetString.Remove(0, ReservedWordYearDigit2.Length);
                }
                else if (sbTargetString.ToString().StartsWith(ReservedWordMonth, StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.DatetimeFormatText, sbTemp, formatTextStringBuilder,
                        returnList);
                    returnList.Add(new SavePathFormatInfo(SavePathItemID.Month, 2));
                    sbTargetString.Remove(0, ReservedWordMonth.Length);
                }
                else if (sbTargetString.ToString().StartsWith(ReservedWordDay, StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.DatetimeFormatText, sbTemp, formatTextStringBuilder,
                        returnList);
                    returnList.Add(new SavePathFormatInfo(SavePathItemID.Day, 2));
                    sbTargetString.Remove(0, ReservedWordDay.Length);
                }
                else if (sbTargetString.ToString().StartsWith(ReservedWordWeekday, StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.DatetimeFormatText, sbTemp, formatTextStringBuilder,
                        returnList);
                    // Weekday is the only date-time item with width 3.
                    returnList.Add(new SavePathFormatInfo(SavePathItemID.Weekday, 3));
                    sbTargetString.Remove(0, ReservedWordWeekday.Length);
                }
                else if (sbTargetString.ToString().StartsWith(ReservedWordHour, StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.DatetimeFormatText, sbTemp, formatTextStringBuilder,
                        returnList);
                    returnList.Add(new SavePathFormatInfo(SavePathItemID.Hour, 2));
                    sbTargetString.Remove(0, ReservedWordHour.Length);
                }
                else if (sbTargetString.ToString().StartsWith(ReservedWordMinute, StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.DatetimeFormatText, sbTemp, formatTextStringBuilder,
                        returnList);
                    returnList.Add(new SavePathFormatInfo(SavePathItemID.Minute, 2));
                    sbTargetString.Remove(0, ReservedWordMinute.Length);
                }
                else if (sbTargetString.ToString().StartsWith(ReservedWordSecond, StringComparison.InvariantCulture))
                {
                    AddSavePathFormatInfo(SavePathItemID.DatetimeFormatText, sbTemp, formatTextStringBuilder,
                        returnList);
                    returnList.Add(new SavePathFormatInfo(SavePathItemID.Second, 2));
                    sbTargetString.Remove(0, ReservedWordSecond.Length);
                }
                else
                {
                    // A character that starts no reserved word joins the pending literal, which is
                    // handed over before the next matched word.
                    sbTemp.Append(sbTargetString.ToString().Substring(0, 1));
                    sbTargetString.Remove(0, 1);
                }
            }

            // This flushes literal text left after the last reserved word. An empty format adds no
            // items here.
            AddSavePathFormatInfo(SavePathItemID.DatetimeFormatText, sbTemp, formatTextStringBuilder, returnList);
            return returnList;
        }
    }
}
