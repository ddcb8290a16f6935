/*
 * Reads version 001 recording-setting binary blocks into an existing RecordingSetting, and writes
 * the type-2 file list block. Each deserializer wraps one block in a BinaryReader, skips its
 * leading 4-byte size, and reads fields in a fixed order. In some blocks an earlier field picks a
 * mode that decides which later fields exist. The compressed path trims the block to the encode
 * size, decompresses it when flagged, splits it into sub-blocks and sorts them by ID. It then
 * sends each sub-block of a supported version to its deserializer and reports newer or unknown
 * ones through a warning result. The file-list serializer first writes zero placeholders for sizes
 * and offsets, then seeks back to fill them once the data after them is written, so its helpers
 * must run in the order shown.
 */
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using static Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;
using Recording.DataAccessLayer.FileData.Setting;
using Recording.InterfaceData;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using static Recording.BusinessLogicLayer.ModelData.Setting.MainPanel.MainPanelModelDataUtility;
using static Recording.DataAccessLayer.FileData.Setting.RecordingSettingFileData;

namespace Recording.BusinessLogicLayer.Function.Setting.Serializer
{
    /// <summary>
    /// 記録設定ファイルシリアライザで用いるVer.001に固有のクラス。
    /// </summary>
    internal partial class RecordingSettingSerializerVer001
    {
        #region 共通処理

        #region デシリアライズ

        #region ブロック解凍

        #region SavePath
        /// <summary>
        /// 最優先SavePathバイナリデータをパース用クラスに変換。
        /// </summary>
        /// <param name="recordingSetting">記録設定情報クラス 。</param>
        /// <param name="blockData">SavePathデータブロック。</param>
        protected virtual void DeserializeSavePathSettingBlock(RecordingSetting recordingSetting, byte[] blockData)
        {
            // The block's values are written into this existing save path object. Fields that the
            // block does not carry keep their current values.
            var savePathSetting = recordingSetting.FileSavePathSetting.SavePathSetting;

            using (var memoryStream = new MemoryStream(blockData))
            using (var reader = new BinaryReader(memoryStream))
            {
                // The size is read only to move the reader forward. The field layout, not this
                // value, decides how many bytes are consumed.
                reader.ReadUInt32(); // データサイズ。

                savePathSetting.ActionData.ChangeSaveFileMaximumNumber(reader.ReadUInt16()); // ファイル数。
                savePathSetting.ActionData.ChangeAction((SavePathActionSetting.SavePathLimitAction)reader.ReadUInt16()); // 制限到達動作。
                savePathSetting.DetailData.DateTimeData.ChangeTimeType((SavePathDateTimeData.SavePathDateTimeType)reader.ReadUInt16()); // 時刻基準。
                // The separator is stored as a 16-bit byte count followed by that many ASCII
                // bytes. For example, a count of 1 reads one byte here and one padding byte below.
                var separateWordLength = reader.ReadUInt16();
                var separateWord = Encoding.ASCII.GetString(reader.ReadBytes(separateWordLength)); // 区切り文字。
                /* 奇数バイトの場合、パディングとする。*/
                if (separateWordLength % 2 == 1)
                {
                    // Padding keeps the following 16-bit fields at even offsets. With a count of
                    // 3, the separator and its padding take 4 bytes before the format count is
                    // read.
                    reader.ReadBytes(1);
                }
                /* フォーマット情報数。*/
                var formatInfoConut = reader.ReadUInt16();
                /* フォーマット情報配列。*/
                var formatInfoList = new List<SavePathFormatInfo>();
                // Each entry is two 16-bit values, so a count of N consumes 4N bytes. The list is
                // gathered before the setting type is known and is applied only after the display
                // flags are read.
                for (var index = 0; index < formatInfoConut; index++)
                {
                    var itemID = (SavePathItemID)reader.ReadUInt16(); // 項目ID。
                    var numeric = reader.ReadUInt16(); // 数値。
                    formatInfoList.Add(new SavePathFormatInfo(itemID, numeric));
                }
                // The setting type comes after the format list and decides which of the two flag
                // fields follows it.
                savePathSetting.ChangeSettingType((SavePathSetting.SavePathSettingType)reader.ReadUInt16()); // 簡易/詳細。

                // The block holds only one of the two 16-bit flag fields, chosen by the type just
                // read. Only the simple settings or only the detail settings are updated from one
                // block.
                if (savePathSetting.SettingType == SavePathSetting.SavePathSettingType.Simple)
                {
                    /* 表示項目設定: 簡易。*/
                    var simpleDataType = (SavePathSimpleDataType)reader.ReadUInt16();
                    // Each flag bit turns one item on or off. A bit that is clear disables the
                    // item rather than leaving it unchanged.
                    savePathSetting.SimpleData.ChangeIsDateEnabled(simpleDataType.HasFlag(SavePathSimpleDataType.Date));
                    savePathSetting.SimpleData.ChangeIsTimeEnabled(simpleDataType.HasFlag(SavePathSimpleDataType.Time));
                }
                else
                {
                    /* 表示項目設定: 詳細。*/
                    var detailDataType = (SavePathDetailDataType)reader.ReadUInt16();
                    // The date-time item and the two numeric items are each switched by their own
                    // bit in the same 16-bit value.
                    savePathSetting.DetailData.DateTimeData.ChangeEnabled(detailDataType.HasFlag(SavePathDetailDataType.DateTime));
                    savePathSetting.DetailData.NumericData[SavePathNumericDataType.Numeric1].ChangeEnabled(detailDataType.HasFlag(SavePathDetailDataType.Numeric1));
                    savePathSetting.DetailData.NumericData[SavePathNumericDataType.Numeric2].ChangeEnabled(detailDataType.HasFlag(SavePathDetailDataType.Numeric2));
                }
                /* フォーマット情報の割り当て。*/
                SetSavePathFormatInfo(formatInfoList, separateWord, savePathSetting);
            }
        }
        #endregion

        /// <summary>
        /// 最優先プログラム指定設定バイナリデータをパース用クラスに変換。
        /// </summary>
        /// <param name="recordingSetting">記録設定情報クラス 。</param>
        /// <param name="blockData">プログラム指定設定データブロック。</param>
        protected virtual void DeserializeProgramDesignationSettingBlock(RecordingSetting recordingSetting, byte[] blockData)
        {
            // The program designation object is updated in place, like the save path setting
            // above.
            var programDesignationSetting = recordingSetting.SaveTargetSetting.ProgramDesignationSetting;

            using (var memoryStream = new MemoryStream(blockData))
            using (var reader = new BinaryReader(memoryStream))
            {
                // The size field is skipped. The rest of the block is read by layout.
                reader.ReadUInt32(); // データサイズ。

                /* プログラム一覧。*/
                var isAutoEnabled = programDesignationSetting.ChangeIsAutoEnabled((ProgramDesignationSetting.AutoEnabledType)reader.ReadUInt16()); //プログラム指定UI変更フラグ。
                // Stored program IDs are collected first and are only used for the membership test
                // when automatic mode is on.
                var useProgramIDList = new List<ushort>();
                // A count of N is followed by N 16-bit IDs, 2N bytes in all.
                var programIDCount = reader.ReadUInt16();
                for (var index = 0; index < programIDCount; index++)
                {
                    var programID = reader.ReadUInt16(); // プログラムID。
                    useProgramIDList.Add(programID);
                }
                /* グローバルデバイスラベル。*/
                var programGlobalDeviceType = (ProgramGlobalDeviceType)reader.ReadUInt64();
                /* ローカルデバイスラベル。*/
                var programLocalDeviceType = (ProgramLocalDeviceType)reader.ReadUInt16();
                /* ラベル。*/
                var programLabelType = (ProgramLabelType)reader.ReadByte();
                // The three mask fields above are read whether or not automatic mode is on. This
                // keeps the reader aligned with the trailing bytes. They change model state only
                // when the flag returned by ChangeIsAutoEnabled is true.
                if (isAutoEnabled)
                {
                    /* プログラム一覧。*/
                    foreach (var info in programDesignationSetting.ProgramInfoList.Infos)
                    {
                        // A program is enabled exactly when its number is in the stored list.
                        // Programs not listed are disabled, and stored IDs with no matching
                        // program have no effect.
                        info.ChangeEnabled(useProgramIDList.Contains(info.ProgramNum));
                    }
                    /* デバイスラベル一覧。*/
                    foreach (var deviceLabelInfoCollection in programDesignationSetting.DeviceLabelInfoList.InfoDictionary)
                    {
                        var deviceLabelCategory = deviceLabelInfoCollection.Key;
                        // Only these three categories are updated. Entries in any other category
                        // keep their state.
                        switch (deviceLabelCategory)
                        {
                            case DeviceCategory.GlobalDevice:
                                foreach (var deviceLabelInfo in deviceLabelInfoCollection.Value)
                                {
                                    // The lookup maps a device kind to its bit in the 64-bit
                                    // global mask. Kinds with no mapping are left as they are, not
                                    // disabled.
                                    if (ProgramGlobalDeviceTypeDictionary.TryGetValue(deviceLabelInfo.DeviceKind, out var progDevType))
                                    {
                                        deviceLabelInfo.ChangeEnabled(programGlobalDeviceType.HasFlag(progDevType));
                                    }
                                }
                                break;
                            case DeviceCategory.LocalDevice:
                                foreach (var deviceLabelInfo in deviceLabelInfoCollection.Value)
                                {
                                    // Local devices are tested against the 16-bit mask read
                                    // earlier, using their own mapping table.
                                    if (ProgramLocalDeviceTypeDictionary.TryGetValue(deviceLabelInfo.DeviceKind, out var progDevType))
                                    {
                                        deviceLabelInfo.ChangeEnabled(programLocalDeviceType.HasFlag(progDevType));
                                    }
                                }
                                break;
                            case DeviceCategory.Label:
                                foreach (var deviceLabelInfo in deviceLabelInfoCollection.Value)
                                {
                                    // Labels are tested against the single-byte mask using the
                                    // label mapping table.
                                    if (ProgramLabelTypeDictionary.TryGetValue(deviceLabelInfo.DeviceKind, out var progDevType))
                                    {
                                        deviceLabelInfo.ChangeEnabled(programLabelType.HasFlag(progDevType));
                                    }
                                }
                                break;
                        }
                    }
                }
                // The last five bytes are consumed without being stored, and nothing is read after
                // them.
                reader.ReadBytes(1); // プログラム指定通知用テストラベル。
                reader.ReadBytes(4); // 拡張用予備 : 4byte。
            }
        }
        #endregion

        #region シリアライズ
        /// <summary>
        /// ファイルリストバイナリデータ作成。
        /// </summary>
        /// <param name="fileList">ファイルリスト情報。</param>
        /// <returns>ファイルリストバイナリデータ。</returns>
        protected virtual byte[] SerializeFileListType2Block(FileList fileList)
        {
            // Only extensions that have at least one type-2 file become keys. The extension count
            // written below therefore counts non-empty extensions only.
            var filesDictionary = MakeFilesDictionary(FileType2ExtensionList, extension =>
                fileList.GetType2Files(extension));
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream, Encoding.Unicode))
            {
                // A zero placeholder is written here and overwritten at the end with the total
                // length. Its position is kept so the writer can seek back to it.
                var sizeValuePosition = stream.Position; writer.Write(0U); // データサイズ。※ 後にシークし算出結果を設定。
                // This second placeholder later receives the offset from the block start to the
                // end of the extension section.
                var sizeValuePositionType = stream.Position; writer.Write(0U); // データサイズタイプ。 ※ 後にシークし算出結果を設定。
                writer.Write((ushort)filesDictionary.Keys.Count); // ファイル拡張子の件数。
                #region 拡張子情報(拡張子ごとに順次)

                // This returns, per extension, the position of a reserved 4-byte slot. The slots
                // stay zero until the file information for that extension starts.
                var extensionPositionDictionary = SerializeToExtensionInformationTypeN(stream, writer, filesDictionary);

                #endregion

                /* データサイズタイプ。：拡張子情報終了した時点のデータサイズ算定。*/
                UpdateOffsetValueByCurrentPosition(stream, writer, sizeValuePositionType);
                #region ファイル情報(拡張子ごとに順次)

                // File-information offsets are measured from this point. The first extension's
                // slot therefore receives 0.
                var fileInfomationStartPosition = stream.Position;
                // The callback runs before each extension's files are written, so each slot stores
                // the offset of that extension's first file record. Both passes enumerate the same
                // unchanged dictionary, so extensions and slots are visited in the same order.
                SerializeToFileInformationType2(writer, filesDictionary, extension =>
                {
                    UpdateOffsetValueByCurrentPosition(stream, writer, extensionPositionDictionary[extension], fileInfomationStartPosition);
                });
                #endregion
                /* データサイズ。：ファイル情報⑤終了した時点＋パディング④のデータサイズ算定。*/
                var adjustSize = GetAdjustSize((uint)stream.Length);
                // The padding length comes from GetAdjustSize applied to the current length, and
                // the padding bytes are zero-filled.
                if (adjustSize > 0U)
                {
                    writer.Write(new byte[adjustSize]); // パディング。
                }
                // Seeking back to the start overwrites the first placeholder. The value written is
                // the length after padding, so it includes the size field itself. For example, 90
                // bytes of data plus 2 padding bytes store 92.
                stream.Position = sizeValuePosition;
                writer.Write((uint)stream.Length); // データサイズ。 ※ 算出結果を設定。

                // Flushing before ToArray makes sure every byte written has reached the memory
                // stream.
                writer.Flush();
                return stream.ToArray();

            }
        }

        /// <summary>
        /// オフセット値を現在値を元に更新。
        /// </summary>
        /// <param name="stream">記録設定ファイル(ParsedData)のメモリストリーム情報。</param>
        /// <param name="writer">記録設定ファイル(ParsedData)の出力情報。</param>
        /// <param name="targetPosition">対象位置。</param>
        /// <param name="startPosition">起点。</param>
        private static void UpdateOffsetValueByCurrentPosition(MemoryStream stream, BinaryWriter writer, long targetPosition, long startPosition = 0L)
        {
            // The current position is saved and restored so that patching an earlier slot does not
            // move where the next write lands.
            var currentPosition = stream.Position;
            stream.Position = targetPosition;
            // The stored value is the distance from startPosition to the current position. For
            // example, current 120 and start 40 store 80. With the default start of 0, it is the
            // absolute position.
            writer.Write((uint)currentPosition - (uint)startPosition);
            stream.Position = currentPosition;
        }

        /// <summary>
        /// 拡張子をキーに、ファイル情報リストを値にする辞書を作成。
        /// </summary>
        /// <typeparam name="T">ファイルリスト情報ファイルクラス。</typeparam>
        /// <param name="extentionList">拡張子のリスト。</param>
        /// <param name="fileListGetter">拡張子ごとのファイルリストの取得処理。</param>
        /// <returns>解析済みファイルリスト情報。</returns>
        private static Dictionary<string, List<T>> MakeFilesDictionary<T>(List<string> extentionList, Func<string, List<T>> fileListGetter) where T : FileType
        {
            var filesDictionary = new Dictionary<string, List<T>>();
            foreach (var extension in extentionList)
            {
                var filList = fileListGetter(extension);
                // Extensions whose getter returns an empty list are left out entirely, so they
                // produce neither an extension record nor file records.
                if (filList.Any())
                {
                    // The stored list is a new copy ordered by name, so later in-place sorts do
                    // not reorder the list the getter returned.
                    filesDictionary.Add(extension, filList.OrderBy(file => file.Name).ToList());
                }
            }
            return filesDictionary;
        }

        /// <summary>
        /// 拡張子情報(タイプN:2or3)作成(拡張子ごとに順次)。
        /// </summary>
        /// <typeparam name="T">ファイルリスト情報ファイルクラス。</typeparam>
        /// <param name="stream">記録設定ファイル(ParsedData)のメモリストリーム情報。</param>
        /// <param name="writer">記録設定ファイル(ParsedData)の出力情報。</param>
        /// <param name="filesDictionary">解析済みファイルリスト情報。</param>
        /// <returns>各拡張子配下のファイル情報開始位置。</returns>
        private static Dictionary<string, long> SerializeToExtensionInformationTypeN<T>(
            MemoryStream stream,
            BinaryWriter writer,
            Dictionary<string, List<T>> filesDictionary) where T : FileType
        {
            var extensionPositionDictionary = new Dictionary<string, long>();

            // Each extension record is: a 16-bit file count, a 4-byte slot, a 16-bit length, the
            // characters, and a 16-bit terminator.
            filesDictionary.Keys.ToList().ForEach(extension =>
            {
                writer.Write((ushort)filesDictionary[extension].Count); // 拡張子配下のファイル件数。

                // The recorded position is that of the slot about to be written, so the later
                // patch overwrites exactly these 4 bytes.
                extensionPositionDictionary.Add(extension, stream.Position);
                writer.Write(0U);// ファイル情報ブロックサイズ。 ※後で更新
                // Only the literal "*." text is removed, so "*.csv" becomes "csv". The stored
                // length counts the terminator, giving 4 for "csv".
                var format = extension.Replace("*.", "");
                writer.Write((ushort)(format.Length + 1)); // 拡張子文字数。
                // The writer was created with Unicode encoding, so each character takes 2 bytes.
                // "csv" takes 6 bytes, plus 2 bytes for the terminator.
                writer.Write(format.ToCharArray()); // 拡張子(文字数分)。
                writer.Write((ushort)0); // 拡張子終端NULL。

            });

            return extensionPositionDictionary;

        }

        /// <summary>
        /// ファイル情報(タイプ1)作成(拡張子ごとに順次)。
        /// </summary>
        /// <param name="writer">記録設定ファイル(ParsedData)の出力情報。</param>
        /// <param name="filesDictionary">解析済みタイプ1ファイルリスト情報。</param>
        /// <param name="startSerializationForEachExtensionCallback">拡張子毎のシリアライズ開始時に実行するコールバック。</param>
        private static void SerializeToFileInformationType1(BinaryWriter writer,
            Dictionary<string, List<FileType1>> filesDictionary,
            Action<string> startSerializationForEachExtensionCallback)
        {
            // As in the type-2 writer, the callback fires before an extension's records are
            // written, so offset slots point at the first record of each extension.
            filesDictionary.Keys.ToList().ForEach(extension =>
            {
                startSerializationForEachExtensionCallback(extension);
                // Files are sorted in place by ascending Number, which replaces the name order set
                // by MakeFilesDictionary.
                filesDictionary[extension].Sort((a, b) => a.Number - b.Number); // ファイルのソート。
                filesDictionary[extension].ForEach(file =>
                {
                    // Each record starts with the 16-bit record type 1. In this layout the number
                    // and CRC come before the name.
                    writer.Write((ushort)1); // ファイル情報(N=1)。

                    writer.Write(file.Number); // ファイル番号。
                    writer.Write(file.CRC); // CRCコード。
                    // The name length includes the terminator, matching the extension format: a
                    // 5-character name stores 6.
                    writer.Write((ushort)(file.Name.Length + 1)); // ファイル名文字数。
                    writer.Write(file.Name.ToCharArray()); // ファイル名(文字数分)。
                    writer.Write((ushort)0); // ファイル名終端NULL。

                });
            });
        }

        /// <summary>
        /// ファイル情報(タイプ2)作成(拡張子ごとに順次)。
        /// </summary>
        /// <param name="writer">記録設定ファイル(ParsedData)の出力情報。</param>
        /// <param name="filesDictionary">解析済みタイプ2ファイルリスト情報。</param>
        /// <param name="startSerializationForEachExtensionCallback">拡張子毎のシリアライズ開始時に実行するコールバック。</param>
        private static void SerializeToFileInformationType2(BinaryWriter writer,
            Dictionary<string, List<FileType2>> filesDictionary,
            Action<string> startSerializationForEachExtensionCallback)
        {
            filesDictionary.Keys.ToList().ForEach(extension =>
            {
                startSerializationForEachExtensionCallback(extension);
                // Files are sorted in place by ascending IONumber. Math.Sign reduces the
                // difference to -1, 0 or 1 for the comparison.
                filesDictionary[extension].Sort((a, b) => Math.Sign(a.IONumber - b.IONumber)); // ファイルのソート。
                filesDictionary[extension].ForEach(file =>
                {
                    // Type-2 records put the name first and the IONumber last, the reverse of the
                    // type-1 order.
                    writer.Write((ushort)2); // ファイル情報(N=2)。
                    writer.Write((ushort)(file.Name.Length + 1)); // ファイル名文字数。
                    writer.Write(file.Name.ToCharArray()); // ファイル名(文字数分)。
                    writer.Write((ushort)0); // ファイル名終端NULL。
                    writer.Write(file.IONumber); // リビジョン。

                });
            });
        }

        #endregion

        /// <summary>
        /// ディシリアライズ(記録対象設定)。
        /// </summary>
        /// <param name="recordingSetting">記録設定情報。</param>
        /// <param name="blockData">バイナリデータ。</param>
        protected virtual void DeserializeCollectSettingBlock(
            RecordingSetting recordingSetting,
            byte[] blockData)
        {
            using (var memoryStream = new MemoryStream(blockData))
            using (var reader = new BinaryReader(memoryStream))
            {
                reader.ReadUInt32(); // データサイズ。

                // The collect type is passed as its raw 16-bit value for the model to convert.
                // Both out results are discarded.
                recordingSetting.SaveTargetSetting.ChangeCollectType(
                    reader.ReadUInt16(), // 記録対象自動収集タイプ。

                    out _, out _);

                // The interval and its unit follow only for time-based collection. For other
                // types, the rest of the block is not read.
                if (recordingSetting.SaveTargetSetting.CollectType == SaveTargetSetting.SaveTargetCollectType.Time)
                {
                    recordingSetting.SaveTargetSetting.ChangeTimeIntervalForSerializer(reader.ReadUInt32()); // 記録対象自動収集サイクル時間。
                    recordingSetting.SaveTargetSetting.ChangeTimeIntervalUnitForSerializer(reader.ReadUInt16()); // 収集サイクル時間単位。
                }
            }
        }

        /// <summary>
        /// ディシリアライズ(記録対象記録種別設定)。
        /// </summary>
        /// <param name="recordingSetting">記録設定情報。</param>
        /// <param name="blockData">バイナリデータ。</param>
        protected virtual void DeserializeRecordingTypeSettingBlock(
            RecordingSetting recordingSetting,
            byte[] blockData)
        {
            using (var memoryStream = new MemoryStream(blockData))
            using (var reader = new BinaryReader(memoryStream))
            {
                reader.ReadUInt32(); // データサイズ。

                // The recording target is also passed as a raw 16-bit value.
                recordingSetting.SaveTargetSetting.ChangeRecordingTargetForDeSerializer(reader.ReadUInt16()); // 記録対象。

                recordingSetting.SavePeriodSetting.ChangeRecordingType(
                    (SavePeriodSetting.SavePeriodDataRecordingType)reader.ReadUInt16(), // 保存期間データ種別。
                    out _, out _);

                // Save trigger recording stores only the before and after times, and the block ends
                // there; the rest of the layout applies only to the other recording type.
                if (recordingSetting.SavePeriodSetting.RecordingType == SavePeriodSetting.SavePeriodDataRecordingType.SaveTrigger)
                {
                    recordingSetting.SavePeriodSetting.SaveTriggerData.ChangeBeforeSaveTimeForSerializer(reader.ReadUInt32()); // 保存期間トリガ前時間。
                    recordingSetting.SavePeriodSetting.SaveTriggerData.ChangeBeforeSaveTimeUnitForSerializer(reader.ReadUInt16()); //  保存期間トリガ前時間単位。
                    recordingSetting.SavePeriodSetting.SaveTriggerData.ChangeAfterSaveTime(reader.ReadUInt32(), out _, out _); //  保存期間トリガ後時間。
                    return;
                }

                // Only the first trigger entry is filled from this block.
                var triggerData = recordingSetting.SavePeriodSetting.RecordingTriggerData.TriggerData[0];

                triggerData.ChangeTriggerType(
                    reader.ReadUInt16(),  // 保存期間トリガ作動タイプ。
                    out _, out _);
                // All trigger device fields are read even for manual specification, so the timer
                // fields after them are read from the right offset.
                var specifyType = (TriggerSpecifyType)reader.ReadByte();  // トリガ起動指定デバイスの指定方法。
                var useBit = (UseBitFlag)reader.ReadByte();  // 使用ビット数。
                var deviceNumber = reader.ReadUInt32();  // デバイス番号。
                var activeData = reader.ReadUInt32();  // ACTIVE情報。
                var deviceModificationInfo = reader.ReadUInt32();  // ビット/ワード指定情報。
                reader.ReadUInt16(); // 拡張用予備 : 2byte。
                DeviceLocationWithBitDesignation designatedDevice = null;
                // For manual specification, designatedDevice stays null. Passing null then
                // replaces any device held before.
                if (specifyType != TriggerSpecifyType.Manual) // 間接指定
                {
                    // Only the bit/word information is converted. Device number, active data,
                    // specify type and bit count are passed on as read.
                    var bitDesignation = GetBitDesignationFromDeviceModificationInfo(deviceModificationInfo); // ビット/ワード指定情報を元にビット判定取得。
                    designatedDevice = new DeviceLocationWithBitDesignation(deviceNumber, activeData, (byte)specifyType, (byte)useBit, bitDesignation); // 記録のトリガデバイス。
                }
                triggerData.ChangeDesignatedDevice(designatedDevice);
                recordingSetting.SavePeriodSetting.RecordingTriggerData.ChangeAfterStartTimeForSerializer(reader.ReadUInt32());  // 記録タイマ。
                recordingSetting.SavePeriodSetting.RecordingTriggerData.ChangeAfterStartTimeUnitForSerializer(reader.ReadUInt16());  // 保存期間トリガ記録時間単位。
                // Only exactly 1 turns waiting on. Any other value, including 0, turns it off, and
                // then no wait time fields are read.
                var isWaitSave = reader.ReadUInt16();  // 記録中トリガディレイ記録有無フラグ。
                if (isWaitSave == 1) // 記録中トリガディレイ記録するONの場合。
                {
                    recordingSetting.SavePeriodSetting.RecordingTriggerData.ChangeWaitSaveFlag(true, out _, out _);
                    recordingSetting.SavePeriodSetting.RecordingTriggerData.ChangeWaitTimeForSerializer(reader.ReadUInt32()); // 記録トリガディレイ時間。
                    recordingSetting.SavePeriodSetting.RecordingTriggerData.ChangeWaitTimeUnitForSerializer(reader.ReadUInt16()); // 記録トリガディレイ時間単位。
                    return;
                }
                recordingSetting.SavePeriodSetting.RecordingTriggerData.ChangeWaitSaveFlag(false, out _, out _);
            }
        }

        /// <summary>
        /// ディシリアライズ(記録・保存トリガ)。
        /// </summary>
        /// <param name="recordingSetting">記録設定情報。</param>
        /// <param name="blockData">バイナリデータ。</param>
        protected virtual void DeserializeSaveTriggerSettingBlock(
            RecordingSetting recordingSetting,
            byte[] blockData)
        {
            using (var memoryStream = new MemoryStream(blockData))
            using (var reader = new BinaryReader(memoryStream))
            {
                reader.ReadUInt32(); // データサイズ。
                // Each entry is 26 bytes: sort order, trigger type, two single-byte fields, three
                // 32-bit device fields, a 2-byte reserve, the comment count and the comment
                // offset. The comment text itself lies elsewhere in the block.
                var count = reader.ReadUInt16(); // 保存トリガのソート順リストの件数。
                for (var index = 0; index < count; index++)
                {
                    /* 保存トリガのソート順リスト。 */
                    var sortOrder = reader.ReadUInt16(); // 保存トリガのソート順リスト index。
                    // The stored order is 1-based, so a value of 1 selects TriggerData[0]. Entries
                    // are placed by this value rather than by loop index, so they may appear in
                    // any order.
                    var triggerData = recordingSetting.SaveTriggerSetting.TriggerData[sortOrder - 1];

                    triggerData.ChangeTriggerType(
                        (SavePeriodTriggerType)reader.ReadUInt16(), // 保存トリガ作動タイプ。 

                        out _, out _);
                    var specifyType = (TriggerSpecifyType)reader.ReadByte(); // トリガ起動指定デバイスの指定方法。
                    var useBit = (UseBitFlag)reader.ReadByte(); // 使用ビット数。
                    var deviceNumber = reader.ReadUInt32(); // デバイス番号。
                    var activeData = reader.ReadUInt32(); // ACTIVE情報。
                    var deviceModificationInfo = reader.ReadUInt32(); // ビット/ワード指定情報。
                    reader.ReadUInt16(); // 拡張用予備 : 2byte。
                    DeviceLocationWithBitDesignation designatedDevice = null;
                    if (specifyType != TriggerSpecifyType.Manual) // 間接指定
                    {
                        var bitDesignation = GetBitDesignationFromDeviceModificationInfo(deviceModificationInfo); // ビット/ワード指定情報を元にビット判定取得。
                        designatedDevice = new DeviceLocationWithBitDesignation(deviceNumber, activeData, (byte)specifyType, (byte)useBit, bitDesignation); // トリガデバイス。
                    }
                    triggerData.ChangeDesignatedDevice(designatedDevice);
                    var commentByteCount = reader.ReadUInt16(); // 保存データトリガ名文字数。
                    var commentPosition = reader.ReadUInt32(); // 保存データトリガ名開始位置。
                    // A zero count leaves the trigger's existing comment as it was.
                    if (commentByteCount > 0)
                    {
                        // The stream wraps blockData, so ToArray returns the whole block and the
                        // offset counts from its first byte. Each UTF-16 character takes 2 bytes,
                        // so 3 characters at offset 200 read bytes 200 to 205. The reader's
                        // position is not moved, so the next entry starts right after the offset
                        // field.
                        var commentBytes = new List<byte>(memoryStream.ToArray()).GetRange((int)commentPosition, commentByteCount * 2);
                        var comment = Encoding.Unicode.GetString(commentBytes.ToArray());
                        triggerData.ChangeTriggerComment(comment, out _, out _);
                    }
                }
            }
        }

        /// <summary>
        /// 圧縮された設定情報のヘッダ解析。
        /// </summary>
        /// <param name="blockData">バイナリデータ。</param>
        /// <param name="compressedType">圧縮タイプ。</param>
        /// <param name="encodeSize">エンコードサイズ。</param>
        protected virtual void DeserializeCompressedSettingHeaderBlock(
            byte[] blockData,
            out CompressedType compressedType,
            out uint encodeSize)
        {
            using (var memoryStream = new MemoryStream(blockData))
            using (var reader = new BinaryReader(memoryStream))
            {
                // This header has no leading size field. It holds a 16-bit type, 4 skipped bytes,
                // and then the 32-bit encode size.
                compressedType = (CompressedType)reader.ReadUInt16(); // 圧縮タイプ。
                reader.ReadUInt32();
                encodeSize = reader.ReadUInt32(); // エンコードサイズ。
            }
        }

        /// <summary>
        /// 圧縮された設定情報の解凍。
        /// </summary>
        /// <param name="recordingSetting">記録設定情報。</param>
        /// <param name="recordingSettingFileData">設定ファイル情報。</param>
        /// <param name="compressedBlockInfo">圧縮された設定情報。</param>
        /// <param name="compressedType">圧縮タイプ。</param>
        /// <param name="encodeSize">エンコードサイズ。</param>
        /// <param name="serializerResult">作成の失敗結果。</param>
        protected virtual void DeserializeCompressedSettingBlock(
            RecordingSetting recordingSetting,
            RecordingSettingFileData recordingSettingFileData,
            RecordingSettingFileData.BlockInfo compressedBlockInfo,
            CompressedType compressedType,
            uint encodeSize,
            ref SerializerResult serializerResult)
        {

            // Only the first encodeSize bytes hold encoded data. Any bytes after them are dropped
            // before decompression.
            var blockDataDecompressedBlock = compressedBlockInfo.BlockData.Take((int)encodeSize).ToArray();

            // For any other type, the trimmed bytes are split as they are.
            if (compressedType == CompressedType.Compressed)
            {
                blockDataDecompressedBlock = callback.Decompress(blockDataDecompressedBlock);
            }

            // The result is split into sub-blocks by block type. The CRC dictionary of the file
            // data is passed along with it.
            var decompressedBlockList = SplitBlockData(
                new RecordingSettingFileData.BlockInfo(
                    compressedBlockInfo.BlockID, compressedBlockInfo.BlockVersion, blockDataDecompressedBlock),
                recordingSettingFileData.BlockCRCDictionary); // 解凍したブロックデータを記録設定ブロック（ブロックタイプ表）のタイプにしたがって分割。

            // Sorting by numeric block ID makes the processing order independent of the order in
            // which sub-blocks were stored.
            decompressedBlockList = decompressedBlockList.OrderBy(blockInfo => (ushort)blockInfo.BlockID).ToList(); // ブロックTypeにしたがって並び変え。

            foreach (var decompressedBlock in decompressedBlockList)
            {
                // Each case first compares the sub-block version with the supported version, and a
                // newer one sets the warning and is skipped unread. The result is only ever set to
                // the warning here, so one skipped block keeps the warning for the whole call.
                switch (decompressedBlock.BlockID)
                {
                    case BlockID.ProgramDesignationSetting: // プログラム指定設定。
                        if (decompressedBlock.BlockVersion > GetSupportedVersion(BlockType.ProgramDesignationSetting))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                            continue;
                        }
                        DeserializeProgramDesignationSettingBlock(recordingSetting, decompressedBlock.BlockData);
                        break;
                    // This block type is recognised and version-checked, but its content is not
                    // read.
                    case BlockID.UnitDesignationSetting: // 単体指定設定。
                        if (decompressedBlock.BlockVersion > GetSupportedVersion(BlockType.UnitDesignationSetting))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                            continue;
                        }
                        break;
                    case BlockID.DeviceIndividualDesignationSetting: // デバイス個別指定設定。
                        if (decompressedBlock.BlockVersion > GetSupportedVersion(BlockType.DeviceIndividualDesignationSetting))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                            continue;
                        }
                        DeserializeDeviceIndividualDesignationSettingBlock(recordingSetting, decompressedBlock.BlockData);
                        break;
                    case BlockID.DeviceLabelListDesignationSetting: // デバイス・ラベルリスト指定設定。
                        if (decompressedBlock.BlockVersion > GetSupportedVersion(BlockType.DeviceLabelListDesignationSetting))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                            continue;
                        }
                        // Nested deserializers can report the warning themselves, and it is passed
                        // on to the caller's result.
                        if (DeserializeDeviceLabelListDesignationSettingBlock(recordingSetting, decompressedBlock.BlockData)
                            == SerializerResult.BlockVersionWarning)
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                        }
                        break;
                    case BlockID.OptionSettingOfBatchDesignation: // 一括指定オプション設定。
                        if (decompressedBlock.BlockVersion > GetSupportedVersion(BlockType.OptionSettingOfBatchDesignation))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                            continue;
                        }
                        if (SerializerResult.BlockVersionWarning
                               == DeserializeOptionSettingOfBatchDesignationBlock(recordingSetting, decompressedBlock.BlockData))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                        }
                        break;
                    case BlockID.DeviceLabelListDesignationExSetting: // デバイス・ラベルリスト指定拡張設定。
                        if (decompressedBlock.BlockVersion > GetSupportedVersion(BlockType.DeviceLabelListDesignationExSetting))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                            continue;
                        }
                        if (SerializerResult.BlockVersionWarning
                            == DeserializeDeviceLabelListDesignationExSettingBlock(recordingSetting, decompressedBlock.BlockData))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                        }
                        break;
                    case BlockID.EndDeviceInfo: // 終了デバイス情報。
                        if (decompressedBlock.BlockVersion > GetSupportedVersion(BlockType.EndDeviceInfo))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                            continue;
                        }
                        if (SerializerResult.BlockVersionWarning
                               == DeserializeEndDeviceInfoBlock(recordingSetting, decompressedBlock.BlockData))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                        }
                        break;
                    case BlockID.SfcDeviceBatchDesignation: // SFCプログラムデバイス一括指定設定。
                        if (decompressedBlock.BlockVersion > GetSupportedVersion(BlockType.SfcDeviceBatchDesignation))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                            continue;
                        }
                        DeserializeSfcDeviceBatchDesignationBlock(recordingSetting, decompressedBlock.BlockData);
                        break;
                    case BlockID.DeviceIndividualInfo: // デバイス個別情報。
                        if (decompressedBlock.BlockVersion > GetSupportedVersion(BlockType.DeviceIndividualInfo))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                            continue;
                        }
                        if (SerializerResult.BlockVersionWarning
                               == DeserializeDeviceIndividualInfoBlock(recordingSetting, decompressedBlock.BlockData))
                        {
                            serializerResult = SerializerResult.BlockVersionWarning;
                        }
                        break;
                    // Unknown IDs are skipped and reported through the same warning as newer
                    // versions.
                    default: // 未定義ブロック。                    
                        serializerResult = SerializerResult.BlockVersionWarning;
                        continue;
                }
            }
            /* デバイスラベルリスト指定設定ブロックが見つからず、プログラム指定が手動の場合 */
            if (decompressedBlockList.All(x => x.BlockID != BlockID.DeviceLabelListDesignationSetting)
                && recordingSetting.SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled == ProgramDesignationSetting.AutoEnabledType.Manual) // 未指定の場合はすべてのプログラムが対象。
            {
                // The presence test covers every split sub-block, including ones skipped for a
                // newer version. The manual test sees any program designation applied in the loop
                // above. When both hold, all device labels are collected and automatic collection
                // is switched on.
                recordingSetting.SaveTargetSetting.ChangeIsCollectUsedDeviceLabel(false, out _, out _); // 全デバイスラベルを記録対象として収集する。
                recordingSetting.SaveTargetSetting.ChangeAutoCollect(true, out _, out _); // 記録対象自動収集を変更。
            }
        }

        #endregion

        #endregion
    }
}
