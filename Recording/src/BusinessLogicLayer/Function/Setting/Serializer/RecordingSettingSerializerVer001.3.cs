/*
 * Serializes parts of a recording setting into binary blocks. Most methods build one block in a
 * MemoryStream that starts with a four-byte length placeholder, add the body, pad it by
 * GetAdjustSize and then seek back to write the final padded length. The label-based blocks depend
 * on the used-label collection flag and on whether program designation is Manual or Auto, and
 * several methods return null when their block does not apply. SerializeDeviceListInfoBlock groups
 * collection items, splits each into aligned chunks and passes the chunk list and clamped total
 * size out to SerializeDeviceListDetailInfoBlock, so the two are called in that order. The
 * file-list block reserves offset fields and patches them as later sections are written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Recording.BusinessLogicLayer.ModelData;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceIndividualDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.BusinessLogicLayer.ModelData.Setting.SFC;
using Recording.BusinessLogicLayer.DefinitionData;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using DeviceDefinitionData = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.InterfaceData;

namespace Recording.BusinessLogicLayer.Function.Setting.Serializer
{

    /// <summary>
    /// 記録設定を作成するクラス
    /// </summary>
    internal partial class RecordingSettingSerializerVer001
    {
        /// <summary>
        /// Produced only for Manual program designation with used-label collection on. It keeps
        /// items with a non-empty binary value, limited to safety devices when the safety cycle
        /// time is set. Layout is the length, a UInt16 item count, then per item the device and
        /// extension codes and numbers, a UInt32 byte count and the raw bytes.
        /// </summary>
        protected virtual byte[] SerializeDeviceLabelListDesignationExSettingBlock(RecordingSetting recordingSetting)
        {
            SaveTargetSetting saveTargetSetting = recordingSetting.SaveTargetSetting;
            if (saveTargetSetting.IsCollectUsedDeviceLabel && saveTargetSetting.ProgramDesignationSetting.IsAutoEnabled == ProgramDesignationSetting.AutoEnabledType.Manual)
            {
                // CPUタイプに合わせたフィルタリングを行う.
                bool isSafetyCycleTime = saveTargetSetting.IsSafetyCycleTime;
                // The second filter reduces to "not safety cycle time, or a safety device"; items
                // with an empty binary are dropped before it, so a zero-length entry is never
                // written.
                var filteredSale = saveTargetSetting.DeviceLabelListDesignationSetting.DeviceBinaryInfoList.AddedlItems
                    .Where(b => b.Binary.Any())
                    .Where(b => (!isSafetyCycleTime) || (isSafetyCycleTime && b.StartDevice.DeviceInfo.Specification.IsSafetyDevice))
                    .ToList();
                // Returning null before any stream is created means the block is left out rather
                // than written empty.
                if (!filteredSale.Any())
                    return null;

                using (MemoryStream ms = new MemoryStream())
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    // startPosition is 0 in a fresh stream; the zero written next reserves four
                    // bytes for the block length, which is overwritten once the padding is known.
                    long startPosition = ms.Position;
                    //サイズ
                    writer.Write((uint)0);

                    // ソート.
                    filteredSale.Sort(new DeviceBinaryInfoComparer());

                    // デバイスのバイナリ値数
                    writer.Write((UInt16)filteredSale.Count);

                    // デバイスのバイナリ値
                    foreach (DeviceBinaryInfo deviceBinaryInfo in filteredSale)
                    {
                        DeviceSpecification spec = deviceBinaryInfo.StartDevice.DeviceInfo.Specification;
                        writer.Write(spec.DeviceCode);
                        writer.Write(spec.ExtensionCode);
                        writer.Write(deviceBinaryInfo.StartDevice.DeviceNo);
                        writer.Write(deviceBinaryInfo.StartDevice.ExtensionNo);
                        // The byte count precedes the bytes so a reader can step over each entry;
                        // for example, a 6-byte binary writes 6 and then the six bytes.
                        writer.Write((UInt32)deviceBinaryInfo.Binary.Length);
                        writer.Write(deviceBinaryInfo.Binary);
                    }

                    // ブロックサイズ調整
                    uint adjustSize = GetAdjustSize((uint)ms.Length);
                    if (adjustSize > 0)
                    {
                        // The padding count comes from GetAdjustSize on the length so far, so it
                        // must be appended before the length is patched.
                        writer.Write(new byte[adjustSize]);
                    }

                    // 最後にサイズを記
                    ms.Position = startPosition;
                    // The written length is the whole padded block, including this four-byte
                    // field, and the position moves back only to patch it; ToArray returns every
                    // byte regardless of position.
                    writer.Write((UInt32)ms.Length);
                    writer.Flush();

                    return ms.ToArray();
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same conditions, filtering and layout as the label list block, but takes the
        /// trimmed end-device items and writes their EndDevice values instead of the binary.
        /// </summary>
        protected virtual byte[] SerializeEndDeviceInfoBlock(RecordingSetting recordingSetting)
        {
            SaveTargetSetting saveTargetSetting = recordingSetting.SaveTargetSetting;
            if (saveTargetSetting.IsCollectUsedDeviceLabel && saveTargetSetting.ProgramDesignationSetting.IsAutoEnabled == ProgramDesignationSetting.AutoEnabledType.Manual)
            {
                // CPUタイプに合わせたフィルタリングを行う.
                bool isSafetyCycleTime = saveTargetSetting.IsSafetyCycleTime;
                // These items are also filtered on Binary, so an item with end devices but an
                // empty binary is skipped.
                var filteredSale = saveTargetSetting.DeviceLabelListDesignationSetting.DeviceBinaryInfoList.TrimEndDeviceItems
                    .Where(b => b.Binary.Any())
                    .Where(b => (!isSafetyCycleTime) || (isSafetyCycleTime && b.StartDevice.DeviceInfo.Specification.IsSafetyDevice))
                    .ToList();
                if (!filteredSale.Any())
                    return null;

                using (MemoryStream ms = new MemoryStream())
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    long startPosition = ms.Position;
                    //サイズ
                    writer.Write((uint)0);

                    // ソート.
                    filteredSale.Sort(new DeviceBinaryInfoComparer());

                    // デバイスのバイナリ値数
                    writer.Write((UInt16)filteredSale.Count);

                    // デバイスのバイナリ値
                    foreach (DeviceBinaryInfo deviceBinaryInfo in filteredSale)
                    {
                        DeviceSpecification spec = deviceBinaryInfo.StartDevice.DeviceInfo.Specification;
                        writer.Write(spec.DeviceCode);
                        writer.Write(spec.ExtensionCode);
                        writer.Write(deviceBinaryInfo.StartDevice.DeviceNo);
                        writer.Write(deviceBinaryInfo.StartDevice.ExtensionNo);
                        // ExtensionError暫定対応
                        writer.Write((UInt32)deviceBinaryInfo.EndDevice.Length);
                        // ExtensionError暫定対応 終わり

                        // ExtensionError暫定対応
                        List<byte> longEndList = new List<byte>(deviceBinaryInfo.EndDevice.Length * 2);
                        // The count written above is the number of EndDevice elements, not bytes.
                        // Each element is narrowed to UInt16 and takes two bytes, so an EndDevice
                        // of 3 values writes 3 followed by 6 bytes.
                        for (int i = 0; i < deviceBinaryInfo.EndDevice.Length; ++i)
                        {
                            UInt16 longEnd = (UInt16)deviceBinaryInfo.EndDevice[i];
                            // BitConverter uses the machine byte order, which on common
                            // little-endian platforms matches the order BinaryWriter uses for the
                            // other fields.
                            longEndList.AddRange(BitConverter.GetBytes(longEnd));
                        }
                        // ExtensionError暫定対応 終わり
                        writer.Write(longEndList.ToArray());
                    }

                    // ブロックサイズ調整
                    uint adjustSize = GetAdjustSize((uint)ms.Length);
                    if (adjustSize > 0)
                    {
                        writer.Write(new byte[adjustSize]);
                    }

                    // 最後にサイズを記
                    ms.Position = startPosition;
                    writer.Write((UInt32)ms.Length);
                    writer.Flush();

                    return ms.ToArray();
                }
            }
            return null;
        }

        /// <summary>
        /// Produced only when used-label collection is on, program designation is Auto and SFC
        /// device collection is enabled; every other combination returns null.
        /// </summary>
        protected virtual byte[] SerializeSfcDeviceBatchDesignationBlock(RecordingSetting recordingSetting)
        {
            SaveTargetSetting saveTargetSetting = recordingSetting.SaveTargetSetting;
            SfcSetting sfcSetting = saveTargetSetting.SfcSetting;
            if (!(saveTargetSetting.IsCollectUsedDeviceLabel
                && (saveTargetSetting.ProgramDesignationSetting.IsAutoEnabled == ProgramDesignationSetting.AutoEnabledType.Auto))
                || (!sfcSetting.SfcDeviceCollectEnabled))
                return null;

            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                long startPosition = ms.Position;
                // ブロックの長さ
                writer.Write((uint)0);

                // SFC自動収集のON/OFF
                UInt16 v = sfcSetting.SfcDeviceCollectEnabled ? (ushort)1 : (ushort)0;
                // Because disabled SFC collection has already returned null, the flag written here
                // is 1 whenever the block exists.
                writer.Write((UInt16)v);

                // ブロックサイズ調整
                uint adjustSize = GetAdjustSize((uint)ms.Length);
                if (adjustSize > 0)
                {
                    writer.Write(new byte[adjustSize]);
                }

                // 最後にブロックの長さを再度設定
                ms.Position = startPosition;
                writer.Write((uint)ms.Length);
                writer.Flush();

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes the selected individual-designation devices as a uint bit mask, and returns null
        /// when no device is selected.
        /// </summary>
        protected virtual byte[] SerializeDeviceIndividualInfoBlock(RecordingSetting recordingSetting)
        {
            DeviceIndividualDesignationSetting setting = recordingSetting.SaveTargetSetting.DeviceIndividualDesignationSetting;

            SettingDevice settingDevice = GetSettingDevice(setting);
            if (settingDevice == SettingDevice.None)
            {
                return null;
            }

            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                long startPosition = ms.Position;
                // ブロックの長さ
                writer.Write((uint)0);

                // 選択されているデバイス
                writer.Write((uint)settingDevice);

                // ブロックサイズ調整
                uint adjustSize = GetAdjustSize((uint)ms.Length);
                if (adjustSize > 0)
                {
                    writer.Write(new byte[adjustSize]);
                }

                // 最後にブロックの長さを再度設定
                ms.Position = startPosition;
                writer.Write((uint)ms.Length);
                writer.Flush();

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Starts from None and ORs in a flag for each designated device type present; only BLnS is
        /// tested here, so the result is either None or BLnS.
        /// </summary>
        private SettingDevice GetSettingDevice(DeviceIndividualDesignationSetting deviceIndividualDesignationSetting)
        {
            SettingDevice sd = SettingDevice.None;
            if (deviceIndividualDesignationSetting.ContainsBLnS())
            {
                sd |= SettingDevice.BLnS;
            }

            return sd;
        }

        /// <summary>
        /// デバイスの一覧情報を取得する
        /// </summary>
        /// <param name="collectionTargetList"></param>
        /// <param name="deviceListDetailInfoList"></param>
        /// <param name="totalSize"></param>
        /// <returns></returns>
        protected virtual byte[] SerializeDeviceListInfoBlock(List<CollectionItem> collectionTargetList, out List<CollectionItem> deviceListDetailInfoList, out uint totalSize)
        {
            // Must run before SerializeDeviceListDetailInfoBlock, which takes the chunk list and
            // total filled in here. The block itself holds only a ushort group count and a uint
            // chunk count per group, while the chunks go to the out list in group order.
            deviceListDetailInfoList = new List<CollectionItem>();

            #region 合計サイズを計算
            long total = 0;
            foreach (CollectionItem item in collectionTargetList)
            {
                total += item.Size;
            }

            // The sum is taken in a long and then clamped, so any total at or above uint.MaxValue
            // is stored as uint.MaxValue.
            if (total < uint.MaxValue)
            {
                totalSize = (uint)total;
            }
            else
            {
                totalSize = uint.MaxValue;
            }
            #endregion 合計サイズを計算

            #region コード、NOでグルーピング
            // デバイスコードの次は拡張デバイスコードでソートすること。
            var grouped = collectionTargetList
                .GroupBy(item => new
                {
                    item.ExtensionCode,
                    item.ExtensionNo,
                    item.DeviceCode
                })
                .OrderBy(item => item.Key.ExtensionCode)
                .ThenBy(item => item.Key.ExtensionNo)
                .ThenBy(item => item.Key.DeviceCode);
            #endregion コード、NOでグルーピング

            #region カウンターの特殊コードを取得
            // カウンターのリスト
            List<DeviceDefinitionData.DeviceSpecification.DeviceKind> counterKindList = DeviceDefinitionData.DeviceSpecification.DeviceSpecificationList
                .Select(specification => specification.CoilAreaOutside)
                .Where(deviceKind => deviceKind != DeviceSpecification.DeviceKind.None)
                .ToList();
            #endregion カウンターの特殊コードを取得

            // Groups are ordered by extension code, extension number, then device code. grouped is
            // a deferred query, so Count() and the foreach below each evaluate it in that same
            // order. A device whose Kind appears in counterKindList, which holds every non-None
            // CoilAreaOutside kind, is treated as a counter.
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                long startPosition = ms.Position;

                // 長さ
                writer.Write((uint)0);
                // 種類数
                writer.Write((ushort)grouped.Count());

                foreach (var item in grouped)
                {
                    // グループごとにリストにしておく
                    List<CollectionItem> detailItemList = new List<CollectionItem>();

                    foreach (CollectionItem label in item)
                    {
                        // 指定のデバイスを探索
                        DeviceSpecification deviceSpec = null;
                        // The first specification matching both device code and extension code
                        // wins; a match must exist, because deviceSpec is dereferenced right after
                        // this loop.
                        foreach (DeviceSpecification spec in DeviceSpecification.DeviceSpecificationList)
                        {
                            // デバイスの種類とコードは同じ
                            if ((spec.DeviceCode == label.DeviceCode) &&
                                (spec.ExtensionCode == label.ExtensionCode))
                            {
                                deviceSpec = spec;
                                break;
                            }
                        }

                        // 指定数を格納するのに必要なデバイス数を計算
                        uint shortcode = 0;
                        // shortcode is the point alignment used to cut chunks: 512 for plain bit
                        // devices, 32 for counter bits, words and unknown sizes, 16 for double
                        // words and 8 for quad words.
                        switch (deviceSpec.DeviceSize)
                        {
                            case DeviceSpecification.DeviceSizeType.Bit:
                                // カウンター接点
                                if (counterKindList.Contains(deviceSpec.Kind))
                                {
                                    shortcode = 0x20;
                                }
                                else
                                {
                                    shortcode = 512;
                                }
                                break;

                            case DeviceSpecification.DeviceSizeType.Word:
                                shortcode = 0x20;
                                break;

                            case DeviceSpecification.DeviceSizeType.DWord:
                                shortcode = 0x10;
                                break;

                            case DeviceSpecification.DeviceSizeType.QWord:
                                shortcode = 8;
                                break;

                            default:
                                shortcode = 0x20;
                                break;
                        }

                        // カウンターかどうか.
                        bool isCounterDevice = counterKindList.Contains(deviceSpec.Kind);

                        // The item size is converted to words here, and the loop cuts it into
                        // chunks of at most 0x8000 words.
                        long totalSizeInWord = DeviceMappingInfo.ConvertByteIntoWord(label.Size);

                        long offset = 0;
                        while (offset < totalSizeInWord)
                        {
                            // カウンターなら点数を半分にする。
                            uint pointOffset = GetPointsFromWordSize(offset, deviceSpec.DeviceSize);
                            // For counters the point offset is halved, so a chunk's device number
                            // advances half as far as it would for other devices of the same size.
                            if (isCounterDevice)
                            {
                                pointOffset /= 2;
                            }
                            uint deviceNo = label.DeviceNo + pointOffset;

                            uint deviceSzie = (uint)Math.Min((totalSizeInWord - offset), 0x8000);

                            uint point = GetPointsFromWordSize(deviceSzie, deviceSpec.DeviceSize);
                            // Every chunk except the last is shortened so that deviceNo + point
                            // lands on a multiple of shortcode, and its word size is then
                            // recomputed from the reduced point count. For a word device starting
                            // at 10 with 40000 words, the first chunk has 32768 points and (10 +
                            // 32768) % 32 = 10, so point becomes 32758 and the chunk ends at
                            // device 32768.
                            if ((offset + deviceSzie) < totalSizeInWord)
                            {
                                point -= ((deviceNo + point) % shortcode);
                                deviceSzie = (uint)DeviceMappingInfo.ConvertByteIntoWord(DeviceDefinition.CalculateSize((long)point, deviceSpec));
                            }

                            offset += deviceSzie;

                            // Each chunk becomes its own CollectionItem, carrying the shifted
                            // device number and the chunk's word size.
                            detailItemList.Add(new CollectionItem(
                                label.DeviceCode             // デバイスコード
                               , deviceNo                         // デバイス番号。Offset分シフトさせる
                               , label.DeviceModificationInfo     // デバイス情報更新方法
                               , label.ExtensionCode              // 拡張デバイスコード
                               , label.ExtensionNo                // 拡張デバイス番号
                               , label.ExtensionModificationInfo  // 拡張デバイス情報更新方法
                               , deviceSzie // サイズ
                               , 0
                               ));
                        }
                    }

                    // 種類ごとの数
                    writer.Write((uint)detailItemList.Count);
                    // 収集の総リストにも加える
                    deviceListDetailInfoList.AddRange(detailItemList);
                }

                // ブロックサイズ調整
                uint adjustSize = GetAdjustSize((uint)ms.Length);
                if (adjustSize > 0)
                {
                    writer.Write(new byte[adjustSize]);
                }

                ms.Position = startPosition;
                writer.Write((uint)ms.Length);
                writer.Flush();

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Converts a word count to device points: 16 per word for bits, one per word for words,
        /// and integer-divided halves and quarters for double and quad words. So 3 words give 48,
        /// 3, 1 and 0 points respectively.
        /// </summary>
        protected virtual uint GetPointsFromWordSize(long sizeInWord, DeviceDefinitionData.DeviceSpecification.DeviceSizeType deviceSizeType)
        {

            switch (deviceSizeType)
            {
                case DeviceDefinitionData.DeviceSpecification.DeviceSizeType.Bit:
                    return (uint)((sizeInWord * 2) * 8);
                case DeviceDefinitionData.DeviceSpecification.DeviceSizeType.Word:
                    return (uint)(sizeInWord);
                case DeviceDefinitionData.DeviceSpecification.DeviceSizeType.DWord:
                    return (uint)((sizeInWord * 2) / 4);
                case DeviceDefinitionData.DeviceSpecification.DeviceSizeType.QWord:
                    return (uint)((sizeInWord * 2) / 8);
                default:
                    return (uint)(sizeInWord);
            }
        }

        /// <summary>
        /// Layout is the length, a UInt32 total size, a UInt32 entry count, then per entry the
        /// device and extension codes, numbers and modification info and a UInt16 point value.
        /// Fields without a cast take their width from the CollectionItem property types.
        /// </summary>
        protected virtual byte[] SerializeDeviceListDetailInfoBlock(List<CollectionItem> deviceListDetailInfoList, uint totalSize)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                long startPosition = ms.Position;

                // 長さ
                writer.Write((uint)0);

                // 合計サイズ
                writer.Write((UInt32)totalSize);

                // デバイス数
                writer.Write((UInt32)deviceListDetailInfoList.Count);

                foreach (CollectionItem item in deviceListDetailInfoList)
                {
                    writer.Write(item.DeviceCode);
                    writer.Write(item.ExtensionCode);
                    writer.Write(item.DeviceNo);
                    writer.Write(item.ExtensionNo);
                    writer.Write(item.DeviceModificationInfo);
                    writer.Write(item.ExtensionModificationInfo);
                    writer.Write((UInt16)item.Point);
                }

                // ブロックサイズ調整
                uint adjustSize = GetAdjustSize((uint)ms.Length);
                if (adjustSize > 0)
                {
                    writer.Write(new byte[adjustSize]);
                }

                ms.Position = startPosition;
                writer.Write((uint)ms.Length);
                writer.Flush();

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Always returns a block; with no trigger set it holds only the length, a zero count and
        /// padding.
        /// </summary>
        protected virtual byte[] SerializeDeviceTriggerInfoBlock(RecordingSetting recordingSetting)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                long startPosition = ms.Position;
                writer.Write((uint)0);

                // データの解析が楽になるように、タイプと時系列を
                // 1つのリストにしておく
                List<DeviceLocationWithBitDesignation> designatedDeviceList = new List<DeviceLocationWithBitDesignation>();
                List<DeviceLocationWithBitDesignation> writeDeviceList = new List<DeviceLocationWithBitDesignation>();

                // When recording is not trigger-based, the first recording trigger is placed ahead
                // of all save triggers. Only set triggers are listed, and both lists grow
                // together, so index i pairs a designated device with its write target.
                if (recordingSetting.SavePeriodSetting.RecordingType != SavePeriodSetting.SavePeriodDataRecordingType.SaveTrigger)
                {
                    // 0番目のみが設定として使われる
                    SavePeriodTriggerData data = recordingSetting.SavePeriodSetting.RecordingTriggerData.TriggerData[0];
                    if (data.IsSet())
                    {
                        designatedDeviceList.Add(data.DesignatedDevice);
                        writeDeviceList.Add(data.WriteTargetDevice);
                    }
                }

                for (int i = 0; i < recordingSetting.SaveTriggerSetting.TriggerData.Count; i++)
                {
                    SaveTriggerData data = recordingSetting.SaveTriggerSetting.TriggerData[i];
                    if (data.IsSet())
                    {
                        designatedDeviceList.Add(data.DesignatedDevice);
                        writeDeviceList.Add(data.WriteTargetDevice);
                    }
                }

                // デバイス数
                writer.Write((UInt16)designatedDeviceList.Count);

                // Each pair takes 24 bytes. For each of the two devices it writes a byte device
                // code, a byte extension code, UInt32 device and extension numbers and two
                // modification bytes.
                for (int i = 0; i < designatedDeviceList.Count; i++)
                {
                    // デバイス.
                    DeviceLocationWithBitDesignation designatedDevice = designatedDeviceList[i];
                    writer.Write((Byte)designatedDevice.DeviceInfo.Specification.DeviceCode);
                    writer.Write((Byte)designatedDevice.DeviceInfo.Specification.ExtensionCode);
                    writer.Write((UInt32)designatedDevice.DeviceNo);
                    writer.Write((UInt32)designatedDevice.ExtensionNo);
                    writer.Write((Byte)(GetDeviceModificationInfo(designatedDevice)));
                    writer.Write((Byte)(GetExtensionModificationInfo()));

                    // デバイス.
                    DeviceLocationWithBitDesignation writeDevice = writeDeviceList[i];
                    writer.Write((Byte)writeDevice.DeviceInfo.Specification.DeviceCode);
                    writer.Write((Byte)writeDevice.DeviceInfo.Specification.ExtensionCode);
                    writer.Write((UInt32)writeDevice.DeviceNo);
                    writer.Write((UInt32)writeDevice.ExtensionNo);
                    writer.Write((Byte)(GetDeviceModificationInfo(writeDevice)));
                    writer.Write((Byte)(GetExtensionModificationInfo()));
                }

                // ブロックサイズ調整
                uint adjustSize = GetAdjustSize((uint)ms.Length);
                if (adjustSize > 0)
                {
                    writer.Write(new byte[adjustSize]);
                }

                ms.Position = startPosition;
                writer.Write((uint)ms.Length);
                writer.Flush();

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Uses the same layout as SerializeDeviceListDetailInfoBlock, but writes the given items
        /// directly and computes the clamped total itself; a null or empty list returns null.
        /// </summary>
        protected virtual byte[] SerializeBitDeviceListDetailInfo(List<CollectionItem> collectionTargetList)
        {
            if (collectionTargetList == null || collectionTargetList.Count == 0)
            {
                return null;
            }

            #region 合計サイズを計算
            long total = 0;
            foreach (CollectionItem item in collectionTargetList)
            {
                total += item.Size;
            }

            uint totalSize;
            if (total < uint.MaxValue)
            {
                totalSize = (uint)total;
            }
            else
            {
                totalSize = uint.MaxValue;
            }
            #endregion 合計サイズを計算

            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                long startPosition = ms.Position;

                // 長さ
                writer.Write((uint)0);

                // 合計サイズ
                writer.Write((UInt32)totalSize);

                // デバイス数
                writer.Write((UInt32)collectionTargetList.Count);

                foreach (CollectionItem item in collectionTargetList)
                {
                    writer.Write(item.DeviceCode);
                    writer.Write(item.ExtensionCode);
                    writer.Write(item.DeviceNo);
                    writer.Write(item.ExtensionNo);
                    writer.Write(item.DeviceModificationInfo);
                    writer.Write(item.ExtensionModificationInfo);
                    writer.Write((UInt16)item.Point);
                }

                // ブロックサイズ調整
                uint adjustSize = GetAdjustSize((uint)ms.Length);
                if (adjustSize > 0)
                {
                    writer.Write(new byte[adjustSize]);
                }

                ms.Position = startPosition;
                writer.Write((uint)ms.Length);
                writer.Flush();

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Builds the file list from the Type1 extensions. The block holds a length, a reserved
        /// offset field, the extension count, the per-extension entries and then the file
        /// information, with offsets patched as each part is written. Strings go through a UTF-16
        /// writer.
        /// </summary>
        protected virtual byte[] SerializeFileListType1Block(FileList fileList, RecordingSetting recordingSetting, List<ushort> usedFunctionBlockList)
        {
            Dictionary<string, List<FileType1>> filesDictionary = MakeFilesDictionary<FileType1>(FileType1ExtensionList, extension => fileList.GetType1Files(extension));

            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.Unicode))
            {
                // ブロックの長さ.
                long blockLengthPosition = stream.Position;
                writer.Write((uint)0);

                // パディングバイト.    
                long padBytePosition = stream.Position;
                // This field is reserved now and patched after the extension entries, from the
                // current stream position with base 0.
                writer.Write((uint)0);

                // 拡張子の数を保存.
                writer.Write((ushort)filesDictionary.Keys.Count);

                // 各拡張子情報.
                var extensionPositionDictionary = SerializeToExtensionInformationTypeN(stream, writer, filesDictionary);

                // パディングバイト.
                UpdateOffsetValueByCurrentPosition(stream, writer, padBytePosition, 0);

                long fileInfomationStartPosition = stream.Position;

                // The per-extension slots returned by SerializeToExtensionInformationTypeN are
                // patched through this callback as each extension's files are reached, relative to
                // the start of the file information. The extension entries must therefore be
                // written first.
                SerializeToFileInformationType1(writer, filesDictionary, 
                    (extension) => UpdateOffsetValueByCurrentPosition(stream, writer, extensionPositionDictionary[extension], fileInfomationStartPosition));

                // ブロックサイズ調整
                uint adjustSize = GetAdjustSize((uint)stream.Length);
                if (adjustSize > 0)
                {
                    writer.Write(new byte[adjustSize]);
                }

                // ブロックの長さを戻して、最終サイズを格納.
                stream.Position = blockLengthPosition;
                // The padded length, including this field, replaces the placeholder before the
                // bytes are returned.
                writer.Write((uint)stream.Length);

                writer.Flush();

                return stream.ToArray();
            }

        }
    }
}
