/*
 * Turns a RecordingSetting into the binary blocks of the recording-setting file, each built in its
 * own MemoryStream through a BinaryWriter, which writes multi-byte values little-endian. Most
 * block methods share one pattern: reserve a 4-byte size field, write the fields, pad with the
 * count from GetAdjustSize, then seek back and overwrite the size with the final stream length.
 * SerializeCompressedSettingBlock calls the per-block serializers, chooses which optional blocks
 * to keep, joins them with RecordingSettingFileData.JoinBlockData and passes the result through
 * the encode delegate. It reports the sizes before and after encoding through its out parameters.
 * Those sizes are what SerializeCompressedSettingHeaderBlock expects to receive.
 */
using static Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceIndividualDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;
using Recording.BusinessLogicLayer.ModelData.Setting.UnitDesignation;
using Recording.DataAccessLayer.FileData.Setting;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;

namespace Recording.BusinessLogicLayer.Function.Setting.Serializer
{
	/// <summary>
	/// Ver001での記録設定シリアライザ
	/// </summary>
	internal partial class RecordingSettingSerializerVer001
	{
		#region メソッド

		#region シリアライズ

		/// <summary>
		/// 保存経路設定ブロックのシリアライズ
		/// </summary>
		/// <param name="recordingSetting">記録設定</param>
		/// <returns>保存経路設定ブロック</returns>
		protected virtual byte[] SerializeSavePathSettingBlock(RecordingSetting recordingSetting)
		{
			SavePathSetting savePathSetting = recordingSetting.FileSavePathSetting.SavePathSetting;
			// Built with argument 0 and read only for its date-time type, so the date-time field
			// always holds a fixed value when the stored setting does not use it.
			SavePathSetting defaultSavePathSetting = new SavePathSetting(0);

			using(MemoryStream stream = new MemoryStream())
			using(BinaryWriter binaryWriter = new BinaryWriter(stream))
			{
				// A new stream starts at 0, so this is 0; it is kept so the placeholder can be
				// overwritten once the final length is known.
				long blockSizeOffset = stream.Position;

				binaryWriter.Write((uint)0);       // ブロックサイズ - ここでは暫定

				// 保存ファイル最大数
				binaryWriter.Write(savePathSetting.ActionData.SaveFileMaximumNumber);
				// 保存ファイル最大数超過時の動作
				binaryWriter.Write((ushort)(savePathSetting.ActionData.Action));

				// The stored date-time type is written only when the setting is Detail and its
				// date-time part is enabled; Simple settings, or Detail with date-time disabled,
				// get the default instance's type instead.
				if(savePathSetting.SettingType == SavePathSetting.SavePathSettingType.Detail && savePathSetting.DetailData.DateTimeData.Enabled)
				{
					// 日付時刻_設定経路_日付時刻使用種別

					binaryWriter.Write((ushort)(savePathSetting.DetailData.DateTimeData.TimeType));
				}
				else
				{
					// 未使用 - 初期値を出力

					binaryWriter.Write((ushort)(defaultSavePathSetting.DetailData.DateTimeData.TimeType));
				}

				// In this branch the format fields are written as placeholders: a zero text length
				// with no text bytes after it (so no odd-length pad is needed), a zero list count,
				// the default setting type and zero flags.
				if(savePathSetting.IsRequiredExBlock63h)
				{
					// 初期値扱い - 実機では動作に影響しないが、CSVで機種依存文字が格納されていて処理系に影響する可能性あり

					binaryWriter.Write((ushort)(String.Empty.Length));               // フォーマットテキスト文字数
					binaryWriter.Write((ushort)(0));                                 // 種類リスト要素数
					binaryWriter.Write((ushort)(SavePathSetting.SavePathSettingTypeDefault));     // 保存経路設定種別
					binaryWriter.Write((ushort)(0));                                 // シンプル時の付加内容 or 詳細時の付加内容
				}
				else
				{
					// Supplies both the per-item format list and, through the out parameter, the
					// format text that is written next.
					List<SavePathFormatInfo> savePathFormatList = this.GetSavePathFormatInfo(savePathSetting, out string format);

					binaryWriter.Write((ushort)(format.Length));                 // フォーマットテキスト文字数
					// The length field above counts characters, and the text follows as ASCII
					// bytes with no terminator.
					binaryWriter.Write(Encoding.ASCII.GetBytes(format));         // フォーマットテキスト
					// Keeps the following ushort fields on even offsets; e.g. a 3-character format
					// gives a 2-byte count, 3 text bytes and 1 zero byte.
					if(format.Length % 2 == 1)
					{
						// フォーマットテキスト文字数の調整

						binaryWriter.Write(new byte[1]);
					}
					// The list is written as a ushort count followed by one (ItemID as ushort,
					// TextLength in its own type) pair per entry, in the order
					// GetSavePathFormatInfo returned them.
					binaryWriter.Write((ushort)(savePathFormatList.Count));  // 種類リスト要素数
					foreach(SavePathFormatInfo savePathFormatInfo in savePathFormatList)
					{
						// 保存経路用フォーマットリスト

						binaryWriter.Write((ushort)(savePathFormatInfo.ItemID));     // 種類
						binaryWriter.Write(savePathFormatInfo.TextLength);           // 文字数
					}

					// 保存経路設定種別

					binaryWriter.Write((ushort)(savePathSetting.SettingType));
					// The default label falls through to Detail, so any setting type other than
					// Simple writes the detail flags.
					switch(savePathSetting.SettingType)
					{
						case SavePathSetting.SavePathSettingType.Simple:

							// シンプル時の付加内容

							SavePathSimpleDataType savePathSimpleDataType = (SavePathSimpleDataType)0;

							// Flags are OR-ed; with both date and time enabled the written value
							// is Date | Time, and with neither it is 0.
							if(savePathSetting.SimpleData.IsDateEnabled)
							{
								savePathSimpleDataType |= SavePathSimpleDataType.Date;
							}
							if(savePathSetting.SimpleData.IsTimeEnabled)
							{
								savePathSimpleDataType |= SavePathSimpleDataType.Time;
							}

							binaryWriter.Write((ushort)(savePathSimpleDataType));
							break;

						default:
						case SavePathSetting.SavePathSettingType.Detail:

							// 詳細時の付加内容

							SavePathDetailDataType savePathDetailDataType = (SavePathDetailDataType)0;

							// Detail flags are OR-ed the same way; only the first two entries of
							// NumericData are read, as Numeric1 and Numeric2.
							if(savePathSetting.DetailData.DateTimeData.Enabled)
							{
								savePathDetailDataType |= SavePathDetailDataType.DateTime;
							}
							if(savePathSetting.DetailData.NumericData[0].Enabled)
							{
								savePathDetailDataType |= SavePathDetailDataType.Numeric1;
							}
							if(savePathSetting.DetailData.NumericData[1].Enabled)
							{
								savePathDetailDataType |= SavePathDetailDataType.Numeric2;
							}

							binaryWriter.Write((ushort)(savePathDetailDataType));
							break;
					}
				}

				// 数字に関する数値とブロックサイズ数値への4バイトの整列

				uint adjustSize = this.GetAdjustSize((uint)(stream.Length));
				// Zero bytes added here are counted in the block size written below.
				if(adjustSize > 0)
				{
					// 32bit整列

					binaryWriter.Write(new byte[adjustSize]);
				}

				// ブロックサイズの格納

				stream.Position = blockSizeOffset;
				// The stored size is the whole stream length, including this 4-byte size field
				// itself and any padding.
				binaryWriter.Write((uint)(stream.Length));

				// 取りこぼしを吐き出して終了

				binaryWriter.Flush();

				// ToArray copies the full buffer whatever the current Position, so seeking back to
				// the size field does not shorten the result.
				return stream.ToArray();
			}
		}

		/// <summary>
		/// 圧縮済み記録設定ブロックのシリアライズ
		/// </summary>
		/// <param name="recordingSetting">記録設定</param>
		/// <param name="encodeDelegate">暗号化処理のデリゲート</param>
		/// <param name="calcCRCDelegate">CRC計算処理のデリゲート</param>
		/// <param name="decodeSize">伸長サイズ</param>
		/// <param name="encodeSize">圧縮サイズ</param>
		/// <returns>圧縮済み記録設定ブロック</returns>
		protected virtual byte[] SerializeCompressedSettingBlock(RecordingSetting recordingSetting, Func<byte[], byte[]> encodeDelegate, Func<byte[], ulong> calcCRCDelegate, out uint decodeSize, out uint encodeSize)
		{
			// 各設定ブロックをシリアライズ

			byte[] programDesignationSettingBlock = this.SerializeProgramDesignationSettingBlock(recordingSetting);
			// Takes no argument; the unit block is built only from a default
			// UnitDesignationSetting.
			byte[] unitDesignationSettingBlock = this.SerializeUnitDesignationSettingBlock();
			byte[] deviceIndividualDesignationSettingBlock = this.SerializeDeviceIndividualDesignationSettingBlock(recordingSetting);
			byte[] deviceLabelListDesignationSettingBlock = this.SerializeDeviceLabelListDesignationSettingBlock(recordingSetting);
			byte[] optionSettingOfBatchDesignationBlock = this.SerializeOptionSettingOfBatchDesignationBlock(recordingSetting);
			byte[] deviceLabelListDesignationExSettingBlock = this.SerializeDeviceLabelListDesignationExSettingBlock(recordingSetting);
			byte[] endDeviceInfoBlock = this.SerializeEndDeviceInfoBlock(recordingSetting);
			byte[] sfcDeviceBatchDesignationBlock = this.SerializeSfcDeviceBatchDesignationBlock(recordingSetting);
			// All nine blocks are serialized here before any are chosen, so each serializer runs
			// even if its block is later left out.
			byte[] deviceIndividualInfoBlock = this.SerializeDeviceIndividualInfoBlock(recordingSetting);

			// 各ブロックに種別を付与

			List<RecordingSettingFileData.BlockInfo> blockInfoList = new List<RecordingSettingFileData.BlockInfo>()
			{
				new RecordingSettingFileData.BlockInfo(RecordingSettingFileData.BlockType.ProgramDesignationSetting, programDesignationSettingBlock),
				new RecordingSettingFileData.BlockInfo(RecordingSettingFileData.BlockType.UnitDesignationSetting, unitDesignationSettingBlock),
				new RecordingSettingFileData.BlockInfo(RecordingSettingFileData.BlockType.DeviceIndividualDesignationSetting, deviceIndividualDesignationSettingBlock),
			};

			// The first three blocks are always present in the fixed order above; optional blocks
			// are appended after them in the order of the checks below.
			SaveTargetSetting saveTargetSetting = recordingSetting.SaveTargetSetting;
			// The batch option block is kept only when used device labels are collected, the
			// program IsAutoEnabled value casts to 0, and the unit setting is not Manual.
			if(saveTargetSetting.IsCollectUsedDeviceLabel && (ushort)(saveTargetSetting.ProgramDesignationSetting.IsAutoEnabled) == 0 && (saveTargetSetting.UnitDesignationSetting.IsAutoEnabled) != UnitDesignationSetting.AutoEnabledType.Manual)
			{
				blockInfoList.Add(new RecordingSettingFileData.BlockInfo(RecordingSettingFileData.BlockType.OptionSettingOfBatchDesignation, optionSettingOfBatchDesignationBlock));
			}
			// The label list block is kept only when used device labels are collected and program
			// designation is Manual.
			if(saveTargetSetting.IsCollectUsedDeviceLabel && (saveTargetSetting.ProgramDesignationSetting.IsAutoEnabled) == ProgramDesignationSetting.AutoEnabledType.Manual)
			{
				blockInfoList.Add(new RecordingSettingFileData.BlockInfo(RecordingSettingFileData.BlockType.DeviceLabelListDesignationSetting, deviceLabelListDesignationSettingBlock));
			}
			// For these four blocks a null return from the serializer means the block is omitted.
			if(deviceLabelListDesignationExSettingBlock != null)
			{
				blockInfoList.Add(new RecordingSettingFileData.BlockInfo(RecordingSettingFileData.BlockType.DeviceLabelListDesignationExSetting, deviceLabelListDesignationExSettingBlock));
			}
			if(endDeviceInfoBlock != null)
			{
				blockInfoList.Add(new RecordingSettingFileData.BlockInfo(RecordingSettingFileData.BlockType.EndDeviceInfo, endDeviceInfoBlock));
			}
			if(sfcDeviceBatchDesignationBlock != null)
			{
				blockInfoList.Add(new RecordingSettingFileData.BlockInfo(RecordingSettingFileData.BlockType.SfcDeviceBatchDesignation, sfcDeviceBatchDesignationBlock));
			}
			if(deviceIndividualInfoBlock != null)
			{
				blockInfoList.Add(new RecordingSettingFileData.BlockInfo(RecordingSettingFileData.BlockType.DeviceIndividualInfo, deviceIndividualInfoBlock));
			}

			// 各ブロックを1つの圧縮済みブロックへ

			byte[] compressedSettingBlock = RecordingSettingFileData.JoinBlockData(RecordingSettingFileData.BlockType.CompressedSetting, blockInfoList, null, calcCRCDelegate, false).BlockData;

			// 記録設定の伸長サイズ

			decodeSize = (uint)(compressedSettingBlock.Length);

			// 圧縮済みブロックを圧縮

			compressedSettingBlock = encodeDelegate(compressedSettingBlock);

			// 記録設定の圧縮サイズ

			encodeSize = (uint)(compressedSettingBlock.Length);

			// decodeSize is the length of the joined block before encodeDelegate ran and
			// encodeSize the length after; the caller passes both to
			// SerializeCompressedSettingHeaderBlock.
			return compressedSettingBlock;
		}

		/// <summary>
		/// 圧縮済み記録設定ヘッダブロックのシリアライズ
		/// </summary>
		/// <param name="decodeSize">伸長サイズ</param>
		/// <param name="encodeSize">圧縮サイズ</param>
		/// <returns>圧縮済み記録設定ヘッダブロック</returns>
		protected virtual byte[] SerializeCompressedSettingHeaderBlock(uint decodeSize, uint encodeSize)
		{
			// The header is always 10 bytes: a ushort method value of 1 at offset 0, the expanded
			// size at 2 and the compressed size at 6, with no size field or padding unlike the
			// other blocks.
			using(MemoryStream stream = new MemoryStream())
			using(BinaryWriter binaryWriter = new BinaryWriter(stream))
			{
				// 圧縮方式
				binaryWriter.Write((ushort)1);

				// 伸長サイズ
				binaryWriter.Write(decodeSize);

				// 圧縮サイズ
				binaryWriter.Write(encodeSize);

				binaryWriter.Flush();

				// Flush runs before ToArray so any bytes the writer still holds reach the stream.
				return stream.ToArray();
			}
		}

		/// <summary>
		/// プログラム設定ブロックのシリアライズ
		/// </summary>
		/// <param name="recordingSetting">記録設定</param>
		/// <returns>プログラム設定ブロック</returns>
		protected virtual byte[] SerializeProgramDesignationSettingBlock(RecordingSetting recordingSetting)
		{
			// Chosen below either from the stored setting or from a freshly built one.
			ProgramDesignationSetting programDesignationSetting;

			//現在のプログラム設定（手動登録時のプログラム選択を退避）
			if(recordingSetting.SaveTargetSetting.IsCollectUsedDeviceLabel)
			{
				// When used device labels are collected, the stored program designation is written
				// as is.
				programDesignationSetting = recordingSetting.SaveTargetSetting.ProgramDesignationSetting;
			}
			else
			{
				// Otherwise a new SaveTargetSetting for the same SettingNo has
				// ChangeAutoCollect(false, ...) applied, and its program designation is written
				// instead of the stored one.
				var saveTargetSetting = new SaveTargetSetting(recordingSetting.SettingNo);
				// 変更
				saveTargetSetting.ChangeAutoCollect(false, out _, out _);
				programDesignationSetting = saveTargetSetting.ProgramDesignationSetting;
			}

			using(MemoryStream stream = new MemoryStream())
			using(BinaryWriter binaryWriter = new BinaryWriter(stream))
			{
				long blockSizeOffset = stream.Position;

				binaryWriter.Write((uint)0);       // ブロックサイズ - ここでは暫定

				// プログラム使用方法
				binaryWriter.Write((ushort)(programDesignationSetting.IsAutoEnabled));

				// プログラム

				List<ushort> programNumberList = new List<ushort>();
				// Only enabled programs are written, sorted ascending; e.g. enabled programs 5 and
				// 2 give a count of 2 followed by 2, 5.
				foreach(ProgramInfo programInfo in programDesignationSetting.ProgramInfoList.Infos)
				{
					if(programInfo.Enabled)
					{
						programNumberList.Add(programInfo.ProgramNum);
					}
				}
				programNumberList.Sort();

				binaryWriter.Write((ushort)(programNumberList.Count));
				foreach(ushort programNumber in programNumberList)
				{
					binaryWriter.Write(programNumber);
				}

				// プログラム／グローバルデバイス

				ProgramGlobalDeviceType programGlobalDeviceType = (ProgramGlobalDeviceType)0;

				// Only the GlobalDevice category contributes; device kinds missing from
				// ProgramGlobalDeviceTypeDictionary are skipped, and matching kinds are OR-ed into
				// one flag value.
				foreach(KeyValuePair<DeviceCategory, ReadOnlyCollection<DeviceLabelInfo>> pair in programDesignationSetting.DeviceLabelInfoList.InfoDictionary)
				{
					if(pair.Key != DeviceCategory.GlobalDevice)
					{
						continue;
					}

					foreach(DeviceLabelInfo labelInfo in pair.Value)
					{
						if(labelInfo.Enabled && ProgramGlobalDeviceTypeDictionary.TryGetValue(labelInfo.DeviceKind, out ProgramGlobalDeviceType type))
						{
							programGlobalDeviceType |= type;
						}
					}
				}

				// The global flags take 8 bytes, while the local flags below take 2 and the label
				// flags 1.
				binaryWriter.Write((ulong)(programGlobalDeviceType));

				// プログラム／ローカルデバイス

				ProgramLocalDeviceType programLocalDeviceType = (ProgramLocalDeviceType)0;

				// Same pattern as the global loop, restricted to LocalDevice and its own
				// dictionary.
				foreach(KeyValuePair<DeviceCategory, ReadOnlyCollection<DeviceLabelInfo>> pair in programDesignationSetting.DeviceLabelInfoList.InfoDictionary)
				{
					if(pair.Key != DeviceCategory.LocalDevice)
					{
						continue;
					}

					foreach(DeviceLabelInfo labelInfo in pair.Value)
					{
						if(labelInfo.Enabled && ProgramLocalDeviceTypeDictionary.TryGetValue(labelInfo.DeviceKind, out ProgramLocalDeviceType type))
						{
							programLocalDeviceType |= type;
						}
					}
				}

				binaryWriter.Write((ushort)(programLocalDeviceType));

				// プログラム／ラベル

				ProgramLabelType programLabelType = (ProgramLabelType)0;

				// Same pattern again, restricted to the Label category.
				foreach(KeyValuePair<DeviceCategory, ReadOnlyCollection<DeviceLabelInfo>> pair in programDesignationSetting.DeviceLabelInfoList.InfoDictionary)
				{
					if(pair.Key != DeviceCategory.Label)
					{
						continue;
					}

					foreach(DeviceLabelInfo labelInfo in pair.Value)
					{
						if(labelInfo.Enabled && ProgramLabelTypeDictionary.TryGetValue(labelInfo.DeviceKind, out ProgramLabelType type))
						{
							programLabelType |= type;
						}
					}
				}

				binaryWriter.Write((byte)(programLabelType));

				// 5バイト分未使用領域

				binaryWriter.Write(new byte[1]);
				// One plus four zero bytes fill the unused area after the 1-byte label flags.
				binaryWriter.Write(new byte[4]);

				// 数字に関する数値とブロックサイズ数値への4バイトの整列

				uint adjustSize = this.GetAdjustSize((uint)(stream.Length));
				if(adjustSize > 0)
				{
					// 32bit整列

					binaryWriter.Write(new byte[adjustSize]);
				}

				// ブロックサイズの格納

				stream.Position = blockSizeOffset;
				binaryWriter.Write((uint)(stream.Length));

				// 取りこぼしを吐き出して終了

				binaryWriter.Flush();

				return stream.ToArray();
			}
		}

		/// <summary>
		/// ユニット設定ブロックのシリアライズ
		/// </summary>
		/// <returns>ユニット設定ブロック</returns>
		protected virtual byte[] SerializeUnitDesignationSettingBlock()
		{
			//Ver.04 DeviceBE対応でUnit設定は採取しなくなった
			//他設定は、初期値を設定
			UnitDesignationSetting unitDesignationSetting = new UnitDesignationSetting();

			// Writes the same layout from default values on every call, independent of the
			// recording setting.
			using(MemoryStream stream = new MemoryStream())
			using(BinaryWriter binaryWriter = new BinaryWriter(stream))
			{
				long blockSizeOffset = stream.Position;

				binaryWriter.Write((uint)0);       // ブロックサイズ - ここでは暫定

				// ユニット使用方法
				binaryWriter.Write((ushort)(unitDesignationSetting.IsAutoEnabled));

				// モニタユニットリスト - 全リストデータ
				binaryWriter.Write((ushort)(unitDesignationSetting.UnitInfoList.TotalUnitMonitorItemType));

				// スロット毎のモニタユニットリスト要素数

				List<UnitInfo> unitInfoList = new List<UnitInfo>();
				// Only enabled units are written, ordered by UnitInfoComparer; each entry is the
				// Slot value followed by the monitor item type as a ushort.
				foreach(UnitInfo info in unitDesignationSetting.UnitInfoList.Infos)
				{
					if(info.Enabled)
					{
						unitInfoList.Add(info);
					}
				}
				unitInfoList.Sort(new UnitInfoComparer());

				binaryWriter.Write((ushort)(unitInfoList.Count));
				foreach(UnitInfo unitInfo in unitInfoList)
				{
					// スロット毎のモニタユニットリスト

					binaryWriter.Write(unitInfo.Slot);
					binaryWriter.Write((ushort)(unitInfo.UnitMonitorItemType));
				}

				// ユニット／グローバルデバイス

				UnitGlobalDeviceType unitGlobalDeviceType = (UnitGlobalDeviceType)0;

				// Global device flags are gathered as in the program block but with the unit
				// dictionary, and written as 4 bytes.
				foreach(KeyValuePair<DeviceCategory, ReadOnlyCollection<DeviceLabelInfo>> pair in unitDesignationSetting.DeviceLabelInfoList.InfoDictionary)
				{
					if(pair.Key != DeviceCategory.GlobalDevice)
					{
						continue;
					}

					foreach(DeviceLabelInfo labelInfo in pair.Value)
					{
						if(labelInfo.Enabled && UnitGlobalDeviceTypeDictionary.TryGetValue(labelInfo.DeviceKind, out UnitGlobalDeviceType type))
						{
							unitGlobalDeviceType |= type;
						}
					}
				}

				binaryWriter.Write((uint)(unitGlobalDeviceType));

				// ユニット／ラベル

				UnitLabelType unitLabelType = (UnitLabelType)0;

				// Label flags use UnitLabelTypeDictionary and are written as a single byte.
				foreach(KeyValuePair<DeviceCategory, ReadOnlyCollection<DeviceLabelInfo>> pair in unitDesignationSetting.DeviceLabelInfoList.InfoDictionary)
				{
					if(pair.Key != DeviceCategory.Label)
					{
						continue;
					}

					foreach(DeviceLabelInfo labelInfo in pair.Value)
					{
						if(labelInfo.Enabled && UnitLabelTypeDictionary.TryGetValue(labelInfo.DeviceKind, out UnitLabelType type))
						{
							unitLabelType |= type;
						}
					}
				}

				binaryWriter.Write((byte)(unitLabelType));

				// 数字に関する数値とブロックサイズ数値への4バイトの整列

				uint adjustSize = this.GetAdjustSize((uint)(stream.Length));
				if(adjustSize > 0)
				{
					// 32bit整列

					binaryWriter.Write(new byte[adjustSize]);
				}

				// ブロックサイズの格納

				stream.Position = blockSizeOffset;
				binaryWriter.Write((uint)(stream.Length));

				// 取りこぼしを吐き出して終了

				binaryWriter.Flush();

				return stream.ToArray();
			}
		}

		/// <summary>
		/// デバイス個別指定設定ブロックのシリアライズ
		/// </summary>
		/// <param name="recordingSetting">記録設定</param>
		/// <returns>デバイス個別指定設定ブロック</returns>
		protected virtual byte[] SerializeDeviceIndividualDesignationSettingBlock(RecordingSetting recordingSetting)
		{
			// Every item in the list is written; there is no Enabled filter as in the program and
			// unit blocks.
			DeviceIndividualDesignationSetting setting = recordingSetting.SaveTargetSetting.DeviceIndividualDesignationSetting;

			using(MemoryStream stream = new MemoryStream())
			using(BinaryWriter binaryWriter = new BinaryWriter(stream))
			{
				long blockSizeOffset = stream.Position;

				binaryWriter.Write((uint)0);       // ブロックサイズ - ここでは暫定

				// リスト要素数

				binaryWriter.Write((uint)(setting.SettingItemList.Items.Count));

				// 設定内容

				foreach(DeviceIndividualDesignationItem item in setting.SettingItemList.Items)
				{
					binaryWriter.Write(item.ProgramNo);             // プログラム番号
					// Program number 65535 gets zero device fields of widths byte, byte, uint,
					// uint instead of its range's start device.
					if (item.ProgramNo != 65535)
					{
						binaryWriter.Write(item.Range.StartDevice.DeviceInfo.Specification.DeviceCode);        // デバイスコード
						binaryWriter.Write(item.Range.StartDevice.DeviceInfo.Specification.ExtensionCode);     // 拡張コード
						binaryWriter.Write(item.Range.StartDevice.DeviceNo);                                   // デバイス番号
						binaryWriter.Write(item.Range.StartDevice.ExtensionNo);                                // 拡張番号
					}
					else
					{
						//リスト全取得用プログラム番号
						binaryWriter.Write((byte)0);        // デバイスコード(固定値)
						binaryWriter.Write((byte)0);        // 拡張コード(固定値)
						binaryWriter.Write((uint)0);        // デバイス番号(固定値)
						binaryWriter.Write((uint)0);        // 拡張番号(固定値)
					}
					// The point count is written for every item, after either form of the
					// start-device fields.
					binaryWriter.Write(item.Range.Point);           // デバイス点数
				}

				// 数字に関する数値とブロックサイズ数値への4バイトの整列

				uint adjustSize = this.GetAdjustSize((uint)(stream.Length));
				if(adjustSize > 0)
				{
					// 32bit整列

					binaryWriter.Write(new byte[adjustSize]);
				}

				// ブロックサイズの格納

				stream.Position = blockSizeOffset;
				binaryWriter.Write((uint)(stream.Length));

				// 取りこぼしを吐き出して終了

				binaryWriter.Flush();

				return stream.ToArray();
			}
		}

		/// <summary>
		/// デバイスラベルリスト指定設定ブロックのシリアライズ
		/// </summary>
		/// <param name="recordingSetting">記録設定</param>
		/// <returns>デバイスラベルリスト指定設定ブロック</returns>
		protected virtual byte[] SerializeDeviceLabelListDesignationSettingBlock(RecordingSetting recordingSetting)
		{
			// The block body is the collect-target area followed directly by the option area;
			// neither area carries its own size field.
			DeviceLabelListDesignationSetting deviceLabelListDesignationSetting = recordingSetting.SaveTargetSetting.DeviceLabelListDesignationSetting;

			using(MemoryStream stream = new MemoryStream())
			using(BinaryWriter binaryWriter = new BinaryWriter(stream))
			{
				long blockSizeOffset = stream.Position;

				binaryWriter.Write((uint)0);       // ブロックサイズ - ここでは暫定

				// 採取対象

				byte[] collectTargetAreaBinary = this.SerializeDeviceLabelListDesignationSettingCollectTargetArea(deviceLabelListDesignationSetting, recordingSetting.SaveTargetSetting.IsSafetyCycleTime);
				// IsSafetyCycleTime is passed so the collect-target area can filter programs and
				// devices for the safety cycle.
				binaryWriter.Write(collectTargetAreaBinary, 0, collectTargetAreaBinary.Length);

				// オプション
				byte[] optionAreaBinary = this.SerializeDeviceLabelListDesignationSettingOptionArea(deviceLabelListDesignationSetting);
				binaryWriter.Write(optionAreaBinary, 0, optionAreaBinary.Length);

				// 数字に関する数値とブロックサイズ数値への4バイトの整列

				uint adjustSize = this.GetAdjustSize((uint)(stream.Length));
				if(adjustSize > 0)
				{
					// 32bit整列

					binaryWriter.Write(new byte[adjustSize]);
				}

				// ブロックサイズの格納

				stream.Position = blockSizeOffset;
				binaryWriter.Write((uint)(stream.Length));

				// 取りこぼしを吐き出して終了

				binaryWriter.Flush();

				return stream.ToArray();
			}
		}

		/// <summary>
		/// デバイスラベルリスト指定設定ブロック - 採取対象エリアシリアライズ
		/// </summary>
		/// <param name="setting">デバイスラベルリスト指定設定データ</param>
		/// <param name="isSafetyCycleTime">安全用周期設定を含むか</param>
		/// <returns>デバイスラベルリスト指定設定ブロック - 採取対象エリア</returns>
		protected virtual byte[] SerializeDeviceLabelListDesignationSettingCollectTargetArea(DeviceLabelListDesignationSetting setting, bool isSafetyCycleTime)
		{
			// Returns a bare area with no size field or padding; the calling block method adds
			// those.
			using(MemoryStream stream = new MemoryStream())
			using(BinaryWriter binaryWriter = new BinaryWriter(stream))
			{
				// 設定種別

				ProgramLabelType programLabelType = (ProgramLabelType)0;
				if(setting.SampleGlobalLabel)
				{
					programLabelType |= ProgramLabelType.Global;
				}
				// Local is set when any local label is sampling, before the safety filter below,
				// so in safety mode the flag can be set while the program list ends up empty.
				if(setting.LocalLabelInfoList.Any(labelInfo => labelInfo.Sampling))
				{
					programLabelType |= ProgramLabelType.Local;
				}
				if(setting.SampleUnitLabel)
				{
					programLabelType |= ProgramLabelType.Unit;
				}

				binaryWriter.Write((byte)(programLabelType));

				// プログラム設定

				List<byte> programNumberList = setting.LocalLabelInfoList
					.Where(labelInfo => labelInfo.Sampling)
					.Where(labelInfo => !isSafetyCycleTime || EntityDataHolder.Instance.EntityData.GetProgramFileType(labelInfo.ProgramNumber) != 0)
					.OrderBy(labelInfo => labelInfo.ProgramNumber)
					.Select(labelInfo => labelInfo.ProgramNumber)
					.ToList();

				// The program count and each program number take one byte each, sorted ascending;
				// with isSafetyCycleTime only programs whose program file type from
				// EntityDataHolder is non-zero are kept.
				binaryWriter.Write((byte)(programNumberList.Count));
				foreach(byte programNumber in programNumberList)
				{
					binaryWriter.Write(programNumber);
				}

				// スロット・デバイス指定リスト設定

				List<DeviceBinaryInfo> slotOrDeviceBinaryInfoList = setting.DeviceBinaryInfoList.Items
					.Where(b => b.Binary.Any())
					.Where(b => !isSafetyCycleTime || b.StartDevice.DeviceInfo.Specification.IsSafetyDevice)
					.ToList();
				// Only entries with a non-empty Binary are kept, and with isSafetyCycleTime only
				// those whose start device is a safety device; the rest are then ordered by
				// DeviceBinaryInfoComparer.
				slotOrDeviceBinaryInfoList.Sort(new DeviceBinaryInfoComparer());

				// The count is a ushort; each entry then writes the start device fields, a uint
				// byte length and the raw binary.
				binaryWriter.Write((ushort)(slotOrDeviceBinaryInfoList.Count()));
				foreach(DeviceBinaryInfo deviceBinaryInfo in slotOrDeviceBinaryInfoList)
				{
					// ターゲットデバイスの先頭

					binaryWriter.Write(deviceBinaryInfo.StartDevice.DeviceInfo.Specification.DeviceCode);    // デバイスコード
					binaryWriter.Write(deviceBinaryInfo.StartDevice.DeviceInfo.Specification.ExtensionCode); // 拡張コード
					binaryWriter.Write(deviceBinaryInfo.StartDevice.DeviceNo);                               // デバイス番号
					binaryWriter.Write(deviceBinaryInfo.StartDevice.ExtensionNo);                            // 拡張番号

					// スロット・デバイス指定リスト

					binaryWriter.Write((uint)deviceBinaryInfo.Binary.Length);
					binaryWriter.Write(deviceBinaryInfo.Binary, 0, deviceBinaryInfo.Binary.Length);
				}

				// 取りこぼしを吐き出して終了

				binaryWriter.Flush();

				return stream.ToArray();
			}
		}

		/// <summary>
		/// デバイスラベルリスト指定設定ブロック - オプションエリアシリアライズ
		/// </summary>
		/// <param name="setting">デバイスラベルリスト指定設定データ</param>
		/// <returns>デバイスラベルリスト指定設定ブロック - オプションエリア</returns>
		protected virtual byte[] SerializeDeviceLabelListDesignationSettingOptionArea(DeviceLabelListDesignationSetting setting)
		{
			using(MemoryStream stream = new MemoryStream())
			using(BinaryWriter binaryWriter = new BinaryWriter(stream))
			{
				// The option area is one byte, the FindFromParameter value.
				binaryWriter.Write((byte)(setting.FindFromParameter));

				// 取りこぼしを吐き出して終了

				binaryWriter.Flush();

				return stream.ToArray();
			}
		}

		/// <summary>
		/// バッチ記録指定時オプション設定ブロックのシリアライズ
		/// </summary>
		/// <param name="recordingSetting">記録設定</param>
		/// <returns>バッチ記録指定時オプション設定ブロック</returns>
		protected virtual byte[] SerializeOptionSettingOfBatchDesignationBlock(RecordingSetting recordingSetting)
		{
			// Only the unit IsAutoEnabled value is stored, so this block is the size field, one
			// ushort and padding.
			SaveTargetSetting saveTargetSetting = recordingSetting.SaveTargetSetting;

			using(MemoryStream stream = new MemoryStream())
			using(BinaryWriter binaryWriter = new BinaryWriter(stream))
			{
				long blockSizeOffset = stream.Position;

				binaryWriter.Write((uint)0);       // ブロックサイズ - ここでは暫定

				binaryWriter.Write((ushort)(saveTargetSetting.UnitDesignationSetting.IsAutoEnabled));

				// Padding is computed on the 6 bytes already written and is included in the size
				// written below.
				uint adjustSize = this.GetAdjustSize((uint)(stream.Length));
				if(adjustSize > 0)
				{
					// 数字に関する数値とブロックサイズ数値への4バイトの整列

					binaryWriter.Write(new byte[adjustSize]);
				}

				// ブロックサイズの格納

				stream.Position = blockSizeOffset;
				binaryWriter.Write((uint)(stream.Length));

				// 取りこぼしを吐き出して終了

				binaryWriter.Flush();

				return stream.ToArray();
			}
		}

		#endregion シリアライズ

		#endregion メソッド
	}
}
