/*
 * Converts a recording setting to and from the version 1 block-structured setting file.
 * Deserialize checks the file version and then rebuilds a RecordingSetting block by block.
 * Serialize puts each setting block into a new RecordingSettingFileData. AddOnlineBlockData then
 * adds the device-list, trigger, file-list and SFC blocks, and after them the file information
 * block, whose offset table depends on which headers already exist. Each block writer shown
 * reserves a 4-byte length, writes its fields with BinaryWriter, pads with zero bytes, and then
 * overwrites the length with the final stream length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.InterfaceData;
using Recording.DataAccessLayer.FileData.Setting;

namespace Recording.BusinessLogicLayer.Function.Setting.Serializer
{
	/// <summary>
	/// VER.001設定データシリアライザ
	/// </summary>
	internal partial class RecordingSettingSerializerVer001
	{
		/// <summary>ビット指定エリア</summary>
		protected const uint BitDesignationArea = 0x3F0000u;

		/// <summary>ビット指定用オフセット</summary>
		protected const int BitDesignationOffset = 16;

		/// <summary>ファイルバージョン</summary>
		protected const ushort FileVersion = 1;

		/// <summary>コントロールCPU番号(単一CPU時)</summary>
		protected const ushort ControlCpuNumberOfSingleCpu = 0;

		/// <summary>ファイル情報 配置ブロック数</summary>
		protected const ushort FileInfoBlockInfoCount = 2;

		/// <summary>ファイル情報 配置ブロック数(ブロック追加後)</summary>
		protected const ushort FileInfoBlockInfoCountPhase2 = 3;

		/// <summary>ファイル情報 配置ブロック数(ブロック追加後)</summary>
		protected const ushort FileInfoBlockInfoCountPhase2_5 = 4;

		/// <summary>ファイル情報 配置ブロック数(ブロック追加後)</summary>
		protected const ushort FileInfoBlockInfoCountPhase4 = 5;

		/// <summary>ファイル情報 配置ブロック数(ブロック追加後)</summary>
		protected const ushort FileInfoBlockInfoCountPhase5 = 6;

		/// <summary>単一配置ブロック情報サイズ</summary>
		protected const int DeploymentBlockInfoSize = 8;

		/// <summary>オフセット・サイズなし特殊値(無効値)</summary>
		protected const uint NoneBlockOffset = 0x00000000u;

		/// <summary>オフセット・サイズなし特殊値(無効値)</summary>
		protected const uint NoneBlockSize = 0x00000002u;

		/// <summary>ターゲット対象品名称</summary>
		protected const ushort TargetProductType = 0;

		/// <summary>圧縮フラグ(設定値)</summary>
		protected const CompressedType CompressedTypeValue = CompressedType.Compressed;

		/// <summary>予約語(YYYY)</summary>
		protected const string ReservedWordYearDigit4 = "YYYY";

		/// <summary>予約語(YY)</summary>
		protected const string ReservedWordYearDigit2 = "YY";

		/// <summary>予約語(MM)</summary>
		protected const string ReservedWordMonth = "MM";

		/// <summary>予約語(DD)</summary>
		protected const string ReservedWordDay = "DD";

		/// <summary>予約語(ddd)</summary>
		protected const string ReservedWordWeekday = "ddd";

		/// <summary>予約語(hh)</summary>
		protected const string ReservedWordHour = "hh";

		/// <summary>予約語(mm)</summary>
		protected const string ReservedWordMinute = "mm";

		/// <summary>予約語(ss)</summary>
		protected const string ReservedWordSecond = "ss";

		/// <summary>SFCデバイス種別 para数</summary>
		protected const ushort SFCDeviceTypeSize = 1;

		/// <summary>SAデバイス種別 para数</summary>
		protected const ushort SADeviceTypeSize = 4;

		/// <summary>収集対象デバイスリスト詳細情報最大点数(ワード単位)</summary>
		protected const ushort DeviceListDetailInfoMaxPointInWord = 32768;

		/// <summary>ビットデバイス最小単位(点)</summary>
		protected const ushort BitDevicePointMinUnit = 512;

		/// <summary>ワードデバイス最小単位(点)</summary>
		protected const ushort WordDevicePointMinUnit = 32;

		/// <summary>Dワードデバイス最小単位(点)</summary>
		protected const ushort DWordDevicePointMinUnit = 16;

		/// <summary>Qワードデバイス最小単位(点)</summary>
		protected const ushort QWordDevicePointMinUnit = 8;

		/// <summary>終端</summary>
		protected const ushort EOS = 0;

		/// <summary>グローバルデバイス変更情報</summary>
		protected const ushort GlobalDeviceModificationInfo = 4;

		/// <summary>ローカルデバイス変更情報</summary>
		protected const ushort LocalDeviceModificationInfo = 324;

		/// <summary>拡張変更情報</summary>
		protected const byte ExtensionModificationInfo = 0;

		/// <summary>コールバック</summary>
		protected IRecordingSettingSerializerCallback callback = null;

		/// <summary>製品固有コード</summary>
		protected uint ProductCode = EntityDataHolder.Instance.EntityData.MasterRecorderUnit.InherentCode;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="callback">コールバック</param>
		public RecordingSettingSerializerVer001(IRecordingSettingSerializerCallback callback)
		{
			// The callback is stored as given; a null argument is not checked here.
			this.callback = callback;
		}

		/// <summary>
		/// デシリアライズ
		/// </summary>
		/// <param name="settingNo">設定番号</param>
		/// <param name="recordingSettingFileData">設定ファイルデータ</param>
		/// <param name="recoradingSettingVersionInfoFileData">設定バージョン情報ファイルデータ</param>
		/// <param name="recordingSetting">レコーディング設定</param>
		/// <returns>結果</returns>
		public virtual SerializerResult Deserialize(int settingNo
			, RecordingSettingFileData recordingSettingFileData
			, RecordingSettingVersionInfoFileData recoradingSettingVersionInfoFileData
			, out RecordingSetting recordingSetting)
		{
			// 返却用結果
			SerializerResult result = SerializerResult.OK;
			// Created before the try so the out parameter is assigned on every return path; if
			// deserialization stops early, the caller still gets a setting carrying only settingNo
			// plus whatever blocks were read.
			recordingSetting = new RecordingSetting(settingNo);

			// Only IOException is caught; any other exception from a block reader propagates to
			// the caller.
			try
			{
				// ファイルバージョンチェック
				if (!this.CheckFileVersion(recoradingSettingVersionInfoFileData.FileVersion))
				{
					// エラー
					result = SerializerResult.BlockVersionWarning;
					// A file version newer than this serializer accepts stops here, before any
					// block is read, so the returned setting is still the freshly constructed one.
					// It reports the same result code as a block version mismatch.
					return result;
				}

				// ブロックバージョンチェック
				if (!recordingSettingFileData.CheckBlockVersion())
				{
					//ブロックバージョンエラー
					result = SerializerResult.BlockVersionWarning;
				}

				// 収集設定ブロック
				DeserializeCollectSettingBlock(recordingSetting, recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.CollectSetting).BlockData);

				// 記録対象設定ブロック
				DeserializeRecordingTypeSettingBlock(recordingSetting, recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.RecordingTypeSetting).BlockData);

				// 保存トリガー設定ブロック
				DeserializeSaveTriggerSettingBlock(recordingSetting, recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.SaveTriggerSetting).BlockData);

				// 保存先パス設定ブロック
				DeserializeSavePathSettingBlock(recordingSetting, recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.SavePathSetting).BlockData);

				//圧縮設定ヘッダブロックデータ
				CompressedType compressedType;
				uint fileSize;
				// The compressed header is decoded first because its compression type and stored
				// file size are needed to decode the compressed block. The result is passed by ref
				// so that step can change the value returned.
				this.DeserializeCompressedSettingHeaderBlock(recordingSettingFileData.GetCompressedSettingHeaderBlockData(), out compressedType, out fileSize);

				// 圧縮設定ブロック
				this.DeserializeCompressedSettingBlock(recordingSetting, recordingSettingFileData, recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.CompressedSetting), compressedType, fileSize, ref result);

				// 保存場所設定ブロック(作業フォルダ設定)
				DeserializeSaveLocationSettingBlock(recordingSetting, recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.SaveLocationSetting).BlockData);

				//カメラ受信対象設定
				DeserializeCameraReceiveTargetSettingBlock
					(
						recordingSetting
						, recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.CameraReceiveTargetSetting).BlockData
					);

				//ver.07保存トリガ
				DeserializeSaveTriggerCPUStopErrorSetting
					(
						recordingSetting
						, recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.SaveTriggerCPUStopErrorSetting).BlockData
					);

				//ver.07保存トリガ
				DeserializeSaveTriggerTimeoutSetting
					(
						recordingSetting
						, recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.SaveTriggerTimeoutSetting).BlockData
					);

				// 補足情報付保存パス設定ブロック
				DeserializeSavePathWithCommentSetting(recordingSetting, recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.SavePathWithCommentSetting).BlockData);
				
				// カメラ記録中に収集用イベント設定ブロック
				DeserializeCameraEventSetting(recordingSetting, recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.CameraEventSetting).BlockData);
				
				// Still OK unless the block version check or the compressed-block step changed it.
				return result;
			}
			catch (IOException)
			{
				// An IOException from any block reader becomes Error, and recordingSetting may be
				// only partly filled at that point.
				return SerializerResult.Error;
			}
		}

		/// <summary>
		/// ファイルバージョンチェック
		/// </summary>
		/// <param name="targetFileVersion">対象ファイルバージョン</param>
		/// <returns>対象ファイルバージョン受入可能情報</returns>
		protected virtual bool CheckFileVersion(ushort targetFileVersion)
		{
			// Accepts any version up to this class's own, e.g. 0 or 1 pass and 2 fails; because
			// the method is virtual, an override can accept other versions.
			return FileVersion >= targetFileVersion;
		}

		/// <summary>
		/// シリアライズ
		/// </summary>
		/// <param name="recordingSetting">レコーディング設定</param>
		/// <param name="recordingSettingFileData">設定ファイルデータ</param>
		/// <param name="encodeDelegate">圧縮デリゲート</param>
		/// <param name="calcCRCDelegate">CRC演算デリゲート</param>
		/// <returns>結果</returns>
		public virtual SerializerResult Serialize(RecordingSetting recordingSetting
			, out RecordingSettingFileData recordingSettingFileData
			, Func<byte[], byte[]> encodeDelegate
			, Func<byte[], ulong> calcCRCDelegate)
		{
			// The CRC delegate is given to the file data object, not used directly here.
			recordingSettingFileData = new RecordingSettingFileData(calcCRCDelegate);

			try
			{
				// 収集設定ブロック登録
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.CollectSetting, this.SerializeCollectSettingBlock(recordingSetting));

				// 記録対象設定ブロック登録
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.RecordingTypeSetting, this.SerializeRecordingTypeSettingBlock(recordingSetting));

				// 保存トリガー設定ブロック登録
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.SaveTriggerSetting, this.SerializeSaveTriggerSettingBlock(recordingSetting));

				// 保存先パス設定ブロック登録
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.SavePathSetting, this.SerializeSavePathSettingBlock(recordingSetting));

				// 圧縮設定ブロック登録
				uint originalSize;
				uint fileSize;
				// The compressed block is built before its header because the header needs
				// originalSize and fileSize, which only this call produces; swapping the two steps
				// would leave both sizes unassigned.
				var compressedSettingBlock = this.SerializeCompressedSettingBlock(recordingSetting, encodeDelegate, calcCRCDelegate, out originalSize, out fileSize);
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.CompressedSetting, compressedSettingBlock);
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.CompressedSettingHeader, SerializeCompressedSettingHeaderBlock(originalSize, fileSize));

				// 保存場所設定ブロック登録
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.SaveLocationSetting, this.SerializeSaveLocationSettingBlock(recordingSetting));

				// カメラ受信対象設定ブロック登録
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.CameraReceiveTargetSetting, this.SerializeCameraReceiveTargetSettingBlock(recordingSetting));

				// ver.07保存トリガ：CPUストップエラー設定ブロック登録
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.SaveTriggerCPUStopErrorSetting, this.SerializeSaveTriggerCPUStopErrorSettingBlock(recordingSetting));
			
				// ver.07保存トリガ：時間指定設定
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.SaveTriggerTimeoutSetting, this.SerializeSaveTriggerTimeoutSettingBlock(recordingSetting));

				// 補足情報付保存パス設定ブロック登録
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.SavePathWithCommentSetting, this.SerializeSavePathWithCommentSettingBlock(recordingSetting));

				// カメラ記録中に収集用イベント設定ブロック登録
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.CameraEventSetting, this.SerializeCameraEventSetting(recordingSetting));
				
				// Only the setting blocks exist at this point; the device-list, file-list, SFC and
				// file information blocks are added later by AddOnlineBlockData.
				return SerializerResult.OK;
			}
			catch (IOException)
			{
				return SerializerResult.Error;
			}
		}

		/// <summary>
		/// オンラインブロックデータ追加
		/// </summary>
		/// <param name="recordingSettingFileData">設定ファイルデータ</param>
		/// <param name="recordingSetting">レコーディング設定</param>
		/// <param name="collectionItemList">収集項目リスト</param>
		/// <param name="collectionItemList2">収集項目リスト2</param>
		/// <param name="fileList">ファイルリスト</param>
		/// <returns>結果</returns>
		public virtual SerializerResult AddOnlineBlockData(RecordingSettingFileData recordingSettingFileData
			, RecordingSetting recordingSetting
			, List<CollectionItem> collectionItemList
			, List<CollectionItem> collectionItemList2
			, FileList fileList)
		{
			// Both lists are sorted in place, so the caller's lists come back reordered.
			try
			{
				// 収集設定内容ソート
				collectionItemList.Sort(new CollectionItemComparer());
				collectionItemList2.Sort(new CollectionItemComparer());

				// 収集対象デバイスリスト
				List<CollectionItem> collectionItemList_ForDetailInfoBlockList;
				uint detailInfoBlockDataSize;
				// Besides its own block, this call returns the item list and data size for the
				// detail block, so it must run before the next SetBlockData.
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.DeviceListInfo, this.SerializeDeviceListInfoBlock(collectionItemList, out collectionItemList_ForDetailInfoBlockList, out detailInfoBlockDataSize));

				// 収集対象デバイスリスト詳細
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.DeviceListDetailInfo, this.SerializeDeviceListDetailInfoBlock(collectionItemList_ForDetailInfoBlockList, detailInfoBlockDataSize));

				// 収集対象デバイスリスト詳細2・3バージョンの分岐
				if (!collectionItemList2.Any())
				{
					// Runs after SetBlockData so the DeviceListDetailInfo block info exists. With
					// an empty second list its BlockVersion is forced to 1; otherwise it is left
					// as set.
					recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.DeviceListDetailInfo).BlockVersion = 1;
				}

				// デバイストリガ情報ブロック
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.DeviceTriggerInfo, this.SerializeDeviceTriggerInfoBlock(recordingSetting));

				// ビットデバイスリスト詳細情報ブロック
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.BitDeviceListDetailInfo, this.SerializeBitDeviceListDetailInfo(collectionItemList2));

				// ファイルリストブロック(Type1)
				var usedFunctionBlock = EntityDataHolder.Instance.CollectTargetInfoList.UsedFunctionBlock;
				// The used function block comes from the shared entity data holder, not from the
				// arguments.
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.FileListType1, this.SerializeFileListType1Block(fileList, recordingSetting, usedFunctionBlock));

				// ファイルリストブロック(Type2)
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.FileListType2, this.SerializeFileListType2Block(fileList));

				// SFC収集設定
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.SfcCollectSetting, this.SerializeSfcCollectSetting(collectionItemList, collectionItemList2));
				// Checked only after the SFC collect-setting block is set, since that block can
				// make the SFC header required.
				if (recordingSettingFileData.IsRequiredSfcCollectSettingHeader())
				{
					// Rebuilds the save trigger block with the SFC flag so its block-exists info
					// accounts for SFC, replacing the block that Serialize stored earlier.
					recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.SaveTriggerSetting, this.SerializeSaveTriggerSettingBlock(recordingSetting, true));
				}

				// ファイル情報ブロック
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.FileInfo, this.SerializeFileInfoBlock(recordingSettingFileData));

				// ファイルインデックスレジスタパラメータブロック
				recordingSettingFileData.SetBlockData(RecordingSettingFileData.BlockType.IndexRegisterParameter, this.SerializeIndexRegisterInfoBlock(recordingSetting));

				// The file information block has to follow every block that changes
				// GetDeploymentBlockNum or the header lengths it reads.
				return SerializerResult.OK;
			}
			catch (IOException)
			{
				return SerializerResult.Error;
			}
		}

		/// <summary>
		/// 設定バージョン情報データシリアライズ
		/// </summary>
		/// <param name="recordingSetting">レコーディング設定</param>
		/// <param name="existsResetBlock">リセットブロック存在フラグ</param>
		/// <param name="recordingSettingVersionInfoFileData">設定バージョン情報ファイルデータ</param>
		public virtual void SerializeToExntendFileData(RecordingSetting recordingSetting
			, bool existsResetBlock
			, out RecordingSettingVersionInfoFileData recordingSettingVersionInfoFileData)
		{
			recordingSettingVersionInfoFileData = new RecordingSettingVersionInfoFileData();
			// Always the class constant, so version information written by this serializer carries
			// version 1.
			recordingSettingVersionInfoFileData.FileVersion = FileVersion;
			recordingSettingVersionInfoFileData.ExistsResetBlock = existsResetBlock;
		}

		/// <summary>
		/// ファイル情報ブロックシリアライズ
		/// </summary>
		/// <param name="recordingSettingFileData">設定ファイルデータ</param>
		/// <returns>ファイル情報ブロック</returns>
		protected virtual byte[] SerializeFileInfoBlock(RecordingSettingFileData recordingSettingFileData)
		{
			// Computed first because the entry count fixes the size of the offset table and
			// therefore the header size.
			ushort blockCount = this.GetDeploymentBlockNum(recordingSettingFileData);
			EntityData em = EntityDataHolder.Instance.EntityData;

			using (MemoryStream ms = new MemoryStream())
			{
				using (BinaryWriter bw = new BinaryWriter(ms))
				{
					// Position 0 is kept so the real header size can be written back over the
					// placeholder.
					long fileHeaderSizeOffset = ms.Position;

					// ファイルヘッダサイズ(仮)
					bw.Write((uint)0);

					// ファイルバージョン
					bw.Write(FileVersion);

					// 製品固有コード
					bw.Write(this.ProductCode);

					// コントロールプロセッサ番号
					if (em.IsMultiCPU())
					{
						// On a multi-CPU system the master recorder unit's CPU number is written;
						// otherwise the single-CPU value 0 is written.
						bw.Write((byte)em.MasterRecorderUnit.ControlCpuNumber);
					}
					else
					{
						bw.Write((byte)ControlCpuNumberOfSingleCpu);
					}

					// スロット番号
					bw.Write((byte)em.MasterRecorderUnit.SlotNumber);

					// IO番号
					bw.Write((uint)em.MasterRecorderUnit.IONumber);

					// 配置ブロック数
					bw.Write((ushort)blockCount);

					// 配置ブロック情報
					long deploymentBlockInfoOffset = ms.Position;
					// Each entry is an offset and a size, 4 bytes each. Before the table the
					// header holds 4+2+4+1+1+4+2 = 18 bytes, so two entries give a 34-byte header
					// and six give 66.
					int deploymentBlockInfoSize = DeploymentBlockInfoSize * blockCount;
					// The table is written as zeros first so the stream already has its final
					// length before the real entries are filled in.
					bw.Write(new byte[deploymentBlockInfoSize]);

					// ファイルヘッダサイズ(本)
					ms.Position = fileHeaderSizeOffset;
					// The stream length now equals the full header, including the zero-filled
					// table, e.g. 34 with two entries.
					uint fileHeaderSize = (uint)(ms.Length);
					// Overwrites the 4-byte placeholder at offset 0.
					bw.Write(fileHeaderSize);

					// 配置ブロック情報(本)
					ms.Position = deploymentBlockInfoOffset;

					// 収集カテゴリヘッダサイズ算出
					uint collectCategoryHeaderSize = (uint)recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.SettingHeader).BlockData.Length;

					// レコーディング設定ヘッダサイズ算出
					uint recordingSettingHeaderSize = (uint)recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.RecordingSettingHeader).BlockData.Length;

					// 圧縮設定ヘッダサイズ算出
					uint compressedSettingHeaderSize = (uint)recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.CompressedSettingHeader).BlockData.Length;

					// デバイスリストヘッダサイズ算出
					uint deviceListHeaderSize = (uint)recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.DeviceListHeader).BlockData.Length;

					// ファイルリストヘッダサイズ算出
					uint fileListHeaderSize = (uint)recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.FileListHeader).BlockData.Length;

					// 保存場所設定ヘッダサイズ算出
					uint saveLocationHeaderSize = this.GetSaveLocationHeaderSize(recordingSettingFileData);

					// オフライン解析機能設定ヘッダサイズ算出
					uint offlineMonitorFunctionSettingHeaderSize = this.GetOfflineMonitorFunctionSettingHeaderSize(recordingSettingFileData);

					//カメラ受信対象設定ヘッダサイズ算出
					uint cameraReceiveHeaderSize = this.GetCameraReceiveHeaderSize(recordingSettingFileData);

					//Ver.07設定ヘッダ算出
					uint ver07HeaderSize = this.GetRecorderVer07SettingHeaderSize(recordingSettingFileData);

					//SFC収集設定ヘッダサイズ算出
					uint sfcCollectSettingHeaderSize = this.GetSfcCollectSettingHeaderSize(recordingSettingFileData);

					// レコーディング設定ヘッダ示す配置ブロック情報
					uint recordingSettingHeaderOffset = (uint)(fileHeaderSize + collectCategoryHeaderSize - (recordingSettingHeaderSize + compressedSettingHeaderSize + deviceListHeaderSize + fileListHeaderSize + saveLocationHeaderSize + offlineMonitorFunctionSettingHeaderSize + cameraReceiveHeaderSize + ver07HeaderSize + sfcCollectSettingHeaderSize));
					// Counted back from the end of the setting header area: header size plus the
					// SettingHeader length, less the recording setting header and every later
					// header. For example, header 34, SettingHeader 200, headers 40+16+24+20 and
					// the rest 0 give 234 - 100 = 134.
					bw.Write(recordingSettingHeaderOffset);
					bw.Write(recordingSettingHeaderSize);

					// ファイルリストヘッダ示す配置ブロック情報
					uint fileListHeaderOffset = (uint)(fileHeaderSize + collectCategoryHeaderSize - (fileListHeaderSize + saveLocationHeaderSize + offlineMonitorFunctionSettingHeaderSize + cameraReceiveHeaderSize + ver07HeaderSize + sfcCollectSettingHeaderSize));
					// Same base, less the file list header and the headers after it; with the
					// numbers above, 234 - 20 = 214.
					bw.Write(fileListHeaderOffset);
					bw.Write(fileListHeaderSize);

					//****************************
					// 以下ブロック数で分岐
					//****************************
					switch (blockCount)
					{
						// Only the two common entries above are needed.
						case FileInfoBlockInfoCount:
							break;
						case FileInfoBlockInfoCountPhase2:
							// 保存場所設定ヘッダ示す配置ブロック情報
							uint saveLocationHeaderOffset2 = (uint)(fileHeaderSize + collectCategoryHeaderSize - (saveLocationHeaderSize + offlineMonitorFunctionSettingHeaderSize));
							// The phase 2 count is chosen only when the save location block
							// exists, so no placeholder branch is needed here.
							bw.Write(saveLocationHeaderOffset2);
							bw.Write(saveLocationHeaderSize);
							break;
						case FileInfoBlockInfoCountPhase2_5:
							// 保存場所設定ヘッダ示す配置ブロック情報
							if (recordingSettingFileData.IsExistBlock(RecordingSettingFileData.BlockType.SaveLocationSetting))
							{
								uint saveLocationHeaderOffset = (uint)(fileHeaderSize + collectCategoryHeaderSize - (saveLocationHeaderSize + offlineMonitorFunctionSettingHeaderSize + cameraReceiveHeaderSize));
								bw.Write(saveLocationHeaderOffset);
								bw.Write(saveLocationHeaderSize);
							}
							else
							{
								// An absent save location header is recorded as the fixed
								// offset/size pair NoneBlockOffset/NoneBlockSize rather than being
								// left out, so the table keeps its entry count.
								bw.Write(NoneBlockOffset);
								bw.Write(NoneBlockSize);
							}

							// 収集対象機能ヘッダ示す配置ブロック情報
							uint cameraReceiveHeaderOffset25 = (uint)(fileHeaderSize + collectCategoryHeaderSize - cameraReceiveHeaderSize + offlineMonitorFunctionSettingHeaderSize - DeploymentBlockInfoSize);
							// Unlike the entries above, this one subtracts only the camera header,
							// adds the offline monitor header length and subtracts one entry size
							// (8). With base 234, camera 12 and offline 16, the offset is 234 - 12
							// + 16 - 8 = 230.
							bw.Write(cameraReceiveHeaderOffset25);
							// The camera entry is written unconditionally because the phase 2.5
							// count is chosen only when the camera block exists.
							bw.Write(cameraReceiveHeaderSize);
							break;
						case FileInfoBlockInfoCountPhase4:
							// 保存場所設定ヘッダ示す配置ブロック情報
							if (recordingSettingFileData.IsExistBlock(RecordingSettingFileData.BlockType.SaveLocationSetting))
							{
								// Same back-counting as phase 2.5, with the ver.07 header added to
								// the subtracted total.
								uint saveLocationHeaderOffset = (uint)(fileHeaderSize + collectCategoryHeaderSize - (saveLocationHeaderSize + offlineMonitorFunctionSettingHeaderSize + cameraReceiveHeaderSize + ver07HeaderSize));
								bw.Write(saveLocationHeaderOffset);
								bw.Write(saveLocationHeaderSize);
							}
							else
							{
								bw.Write(NoneBlockOffset);
								bw.Write(NoneBlockSize);
							}

							// 収集対象機能ヘッダ示す配置ブロック情報
							if (recordingSettingFileData.IsExistBlock(RecordingSettingFileData.BlockType.CameraReceiveTargetSetting))
							{
								// The camera entry uses the same adjustment as phase 2.5: the
								// offline header length is added and 8 subtracted, here after
								// removing the camera and ver.07 header lengths.
								uint cameraReceiveHeaderOffset = (uint)(fileHeaderSize + collectCategoryHeaderSize - (cameraReceiveHeaderSize + ver07HeaderSize) + offlineMonitorFunctionSettingHeaderSize - DeploymentBlockInfoSize);
								bw.Write(cameraReceiveHeaderOffset);
								bw.Write(cameraReceiveHeaderSize);
							}
							else
							{
								bw.Write(NoneBlockOffset);
								bw.Write(NoneBlockSize);
							}

							// ver.07設定ヘッダ示す配置ブロック情報
							uint recorderVer07SettingHeaderOfset4 = (uint)(fileHeaderSize + collectCategoryHeaderSize - ver07HeaderSize + offlineMonitorFunctionSettingHeaderSize - DeploymentBlockInfoSize);
							// No placeholder branch is needed, since the phase 4 count is chosen
							// only when the ver.07 header is required.
							bw.Write(recorderVer07SettingHeaderOfset4);
							bw.Write(ver07HeaderSize);
							break;
						case FileInfoBlockInfoCountPhase5:
							// 保存場所設定ヘッダ示す配置ブロック情報
							if (recordingSettingFileData.IsExistBlock(RecordingSettingFileData.BlockType.SaveLocationSetting))
							{
								// In phase 5 the SFC header length is also part of every
								// subtracted total.
								uint saveLocationHeaderOffset = (uint)(fileHeaderSize + collectCategoryHeaderSize - (saveLocationHeaderSize + offlineMonitorFunctionSettingHeaderSize + cameraReceiveHeaderSize + ver07HeaderSize + sfcCollectSettingHeaderSize));
								bw.Write(saveLocationHeaderOffset);
								bw.Write(saveLocationHeaderSize);
							}
							else
							{
								bw.Write(NoneBlockOffset);
								bw.Write(NoneBlockSize);
							}

							// 収集対象機能ヘッダ示す配置ブロック情報
							if (recordingSettingFileData.IsExistBlock(RecordingSettingFileData.BlockType.CameraReceiveTargetSetting))
							{
								uint cameraReceiveHeaderOffset = (uint)(fileHeaderSize + collectCategoryHeaderSize - (cameraReceiveHeaderSize + ver07HeaderSize + sfcCollectSettingHeaderSize) + offlineMonitorFunctionSettingHeaderSize - DeploymentBlockInfoSize);
								bw.Write(cameraReceiveHeaderOffset);
								bw.Write(cameraReceiveHeaderSize);
							}
							else
							{
								bw.Write(NoneBlockOffset);
								bw.Write(NoneBlockSize);
							}

							// ver.07設定ヘッダ示す配置ブロック情報
							if (recordingSettingFileData.IsRequiredRecorderVer07SettingHeader())
							{
								// Written only when the ver.07 header is required; otherwise the
								// placeholder pair takes this slot.
								uint recorderVer07SettingHeaderOfset = (uint)(fileHeaderSize + collectCategoryHeaderSize - (ver07HeaderSize + sfcCollectSettingHeaderSize) + offlineMonitorFunctionSettingHeaderSize - DeploymentBlockInfoSize);
								bw.Write(recorderVer07SettingHeaderOfset);
								bw.Write(ver07HeaderSize);
							}
							else
							{
								bw.Write(NoneBlockOffset);
								bw.Write(NoneBlockSize);
							}

							// SFC収集設定ヘッダ示す配置ブロック情報
							uint sfcCollectSettingHeaderOfset5 = (uint)(fileHeaderSize + collectCategoryHeaderSize - sfcCollectSettingHeaderSize + offlineMonitorFunctionSettingHeaderSize - DeploymentBlockInfoSize);
							// The SFC entry is unconditional because the phase 5 count is chosen
							// only when the SFC header is required.
							bw.Write(sfcCollectSettingHeaderOfset5);
							bw.Write(sfcCollectSettingHeaderSize);
							break;
					}

					bw.Flush();
					// The table entries overwrote the zero-filled slots in place, so the returned
					// array has exactly the header size written at offset 0.
					return ms.ToArray();
				}
			}
		}

		/// <summary>
		/// 配置ブロック数取得
		/// </summary>
		/// <param name="recordingSettingFileData">設定ファイルデータ</param>
		/// <returns>配置ブロック数</returns>
		protected virtual ushort GetDeploymentBlockNum(RecordingSettingFileData recordingSettingFileData)
		{
			// The two-entry layout is the default. The checks run from the newest feature down, so
			// the first one present decides; e.g. a file with save location and camera blocks but
			// no ver.07 or SFC header gets 4.
			ushort blockCount = FileInfoBlockInfoCount;
			if (recordingSettingFileData.IsRequiredSfcCollectSettingHeader())
			{
				#region フェーズ5ファイルのみ
				blockCount = FileInfoBlockInfoCountPhase5;
				#endregion//フェーズ5ファイルのみ
			}
			else if (recordingSettingFileData.IsRequiredRecorderVer07SettingHeader())
			{
				#region フェーズ4ファイルのみ
				blockCount = FileInfoBlockInfoCountPhase4;
				#endregion//フェーズ4ファイルのみ
			}
			else if (recordingSettingFileData.IsExistBlock(RecordingSettingFileData.BlockType.CameraReceiveTargetSetting))
			{
				#region フェーズ2.5ファイルのみ
				blockCount = FileInfoBlockInfoCountPhase2_5;
				#endregion//フェーズ2.5ファイルのみ
			}
			else if (recordingSettingFileData.IsExistBlock(RecordingSettingFileData.BlockType.SaveLocationSetting))
			{
				#region フェーズ2ファイルのみ
				blockCount = FileInfoBlockInfoCountPhase2;
				#endregion//フェーズ2ファイルのみ
			}

			return blockCount;
		}

		/// <summary>
		/// 保存場所設定ヘッダブロックのバイト数取得
		/// </summary>
		/// <param name="recordingSettingFileData">設定ファイルデータ</param>
		/// <returns>保存場所設定ヘッダブロックのバイト数</returns>
		protected uint GetSaveLocationHeaderSize(RecordingSettingFileData recordingSettingFileData)
		{
			// Zero when the save location block is absent, so it drops out of the offset
			// subtractions.
			uint headerSize = 0;
			if (recordingSettingFileData.IsExistBlock(RecordingSettingFileData.BlockType.SaveLocationSetting))
			{
				headerSize = (uint)recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.SaveLocationHeader).BlockData.Length;
			}

			return headerSize;
		}

		/// <summary>
		/// オフライン解析機能設定ヘッダブロックのバイト数取得
		/// </summary>
		/// <param name="recordingSettingFileData">設定ファイルデータ</param>
		/// <returns>オフライン解析機能設定ヘッダブロックのバイト数</returns>
		protected uint GetOfflineMonitorFunctionSettingHeaderSize(RecordingSettingFileData recordingSettingFileData)
		{
			// Read unconditionally, unlike the other header-size helpers, so this header block has
			// to be present in the file data.
			return (uint)recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.OfflineMonitorFunctionSettingHeader).BlockData.Length;
		}

		/// <summary>
		/// 収集対象機能ヘッダブロックのバイト数
		/// </summary>
		/// <param name="recordingSettingFileData">設定ファイルデータ</param>
		/// <returns>収集対象機能ヘッダブロックバイト数</returns>
		protected uint GetCameraReceiveHeaderSize(RecordingSettingFileData recordingSettingFileData)
		{
			uint headerSize = 0;
			if (recordingSettingFileData.IsExistBlock(RecordingSettingFileData.BlockType.CameraReceiveTargetSetting))
			{
				//存在する場合のみヘッダが存在ー＞新規追加
				headerSize = (uint)recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.CameraReceiveTargetHeader).BlockData.Length;
			}
			// Zero without the camera block, matching the condition GetDeploymentBlockNum uses.
			return headerSize;
		}

		/// <summary>
		/// ver0.7設定ヘッダーブロックのバイト数
		/// </summary>
		/// <param name="recordingSettingFileData">設定ファイルデータ</param>
		/// <returns>ver0.7設定ヘッダブロックのバイト数</returns>
		protected uint GetRecorderVer07SettingHeaderSize(RecordingSettingFileData recordingSettingFileData)
		{
			uint headerSize = 0;
			if (recordingSettingFileData.IsRequiredRecorderVer07SettingHeader())
			{
				headerSize = (uint)recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.RecorderVer07SettingHeader).BlockData.Length;
			}
			// Zero when the ver.07 header is not required.
			return headerSize;
		}

		/// <summary>
		/// SFC収集設定ヘッダーブロックのバイト数
		/// </summary>
		/// <param name="recordingSettingFileData">設定ファイルデータ</param>
		/// <returns>SFC収集設定ヘッダブロックのバイト数</returns>
		protected uint GetSfcCollectSettingHeaderSize(RecordingSettingFileData recordingSettingFileData)
		{
			uint headerSize = 0;
			if (recordingSettingFileData.IsRequiredSfcCollectSettingHeader())
			{
				headerSize = (uint)recordingSettingFileData.GetBlockInfo(RecordingSettingFileData.BlockType.SfcCollectSettingHeader).BlockData.Length;
			}
			// Zero when the SFC header is not required.
			return headerSize;
		}

		/// <summary>
		/// 収集設定ブロックシリアライズ
		/// </summary>
		/// <param name="recordingSetting">レコーディング設定</param>
		/// <returns>記録設定ブロック</returns>
		protected virtual byte[] SerializeCollectSettingBlock(RecordingSetting recordingSetting)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				using (BinaryWriter bw = new BinaryWriter(ms))
				{
					// Start of the block; the 4-byte length placeholder written here is
					// overwritten once the real length is known.
					long blockSizeOffset = ms.Position;
					bw.Write(0u);	// とりあえずブロック長のみ初期化

					// The collect type is written as 2 bytes, so a non-time block is 4 + 2 = 6
					// bytes before padding.
					bw.Write((ushort)recordingSetting.SaveTargetSetting.CollectType);

					// 時間指定であるならここに処理
					if (recordingSetting.SaveTargetSetting.CollectType == SaveTargetSetting.SaveTargetCollectType.Time)
					{
						// The interval and its unit are present only for time-based collection, so
						// the block length depends on the collect type.
						bw.Write(recordingSetting.SaveTargetSetting.TimeInterval);
						bw.Write((ushort)recordingSetting.SaveTargetSetting.TimeIntervalUnit);
					}

					// ブロックの調整
					uint adjustSize = GetAdjustSize((uint)ms.Length);
					// The stream is padded with as many zero bytes as GetAdjustSize returns for
					// the current length.
					if (adjustSize > 0)
					{
						bw.Write(new byte[adjustSize]);
					}

					ms.Position = blockSizeOffset;
					// The stored length counts the length field itself and the padding.
					bw.Write((uint)ms.Length);

					bw.Flush();
					return ms.ToArray();
				}
			}
		}

		/// <summary>
		/// 記録対象設定ブロックシリアライズ
		/// </summary>
		/// <param name="recordingSetting">レコーディング設定</param>
		/// <returns>記録設定ブロック</returns>
		protected virtual byte[] SerializeRecordingTypeSettingBlock(RecordingSetting recordingSetting)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				using (BinaryWriter bw = new BinaryWriter(ms))
				{
					long blockSizeOffset = ms.Position;
					bw.Write(0u);	// とりあえずブロック長のみ初期化


					//***************************
					// 記録対象書き換え
					//***************************
					var recordingTargetCollectFlag = SaveTargetSetting.SaveTargetRecordingTargetCollectFlag.NotCollect;
					// Any camera receive target switches the recording target to collect;
					// otherwise it stays not-collect.
					if (recordingSetting.CameraReceiveTargetSetting.GetAllCameraReceiveTargetCount(recordingSetting.CameraReceiveTargetSetting.RecordingSettingInfoList) > 0)
					{
						//カメラ受信対象があったので収集対象
						recordingTargetCollectFlag = SaveTargetSetting.SaveTargetRecordingTargetCollectFlag.Collect;
					}
					// Changes the caller's SaveTargetSetting before its RecordingTarget is
					// written, so the input object keeps the change after serialization.
					recordingSetting.SaveTargetSetting.ChangeRecordingTargetForSerializer(recordingTargetCollectFlag);

					bw.Write(recordingSetting.SaveTargetSetting.RecordingTarget);

					// 記録期間設定
					bw.Write((ushort)recordingSetting.SavePeriodSetting.RecordingType);

					// A save-trigger recording type writes the before/after save times; every
					// other type writes the first recording trigger's data.
					if (recordingSetting.SavePeriodSetting.RecordingType == SavePeriodSetting.SavePeriodDataRecordingType.SaveTrigger)
					{
						// 保存トリガデータ
						bw.Write(recordingSetting.SavePeriodSetting.SaveTriggerData.BeforeSaveTime);
						bw.Write((ushort)recordingSetting.SavePeriodSetting.SaveTriggerData.BeforeSaveTimeUnit);

						bw.Write(recordingSetting.SavePeriodSetting.SaveTriggerData.AfterSaveTime);
					}
					else
					{
						// 記録トリガデータ
						SavePeriodTriggerData trigger = recordingSetting.SavePeriodSetting.RecordingTriggerData.TriggerData[0];

						// Uses only the first entry of TriggerData, so that list must not be
						// empty.
						bw.Write((ushort)trigger.TriggerType);

						// An unset trigger device is replaced by a fixed run of zeros instead of
						// the device fields.
						if (trigger.IsSet())
						{
							// トリガデバイスが設定されている
							bw.Write(trigger.DesignatedDevice.DeviceInfo.Specification.DeviceCode);
							bw.Write(trigger.DesignatedDevice.DeviceInfo.Specification.ExtensionCode);
							bw.Write(trigger.DesignatedDevice.DeviceNo);
							bw.Write(trigger.DesignatedDevice.ExtensionNo);
							// Modification info and extension modification info follow the device
							// code, extension code and numbers.
							bw.Write(this.GetDeviceModificationInfo(trigger.DesignatedDevice));
							bw.Write(this.GetExtensionModificationInfo());
						}
						else
						{
							// トリガデバイスが未設定状態(ほとんど意味はない)
							bw.Write((byte)0x00);			// CC-Link・MELSECNET選択(0分)、pe(0分)
							// The zero run is 1+1+4+4+4+2 = 16 bytes.
							bw.Write((byte)0x00);			// デバイス拡張コード
							bw.Write(0x00000000u);			// デバイス番号
							bw.Write(0x00000000u);			// デバイス拡張番号
							bw.Write(0x00000000u);			// デバイスのローカル/グローバル選択
							bw.Write((ushort)0x0000);		// 予備
						}

						// 記録トリガデータ
						bw.Write(recordingSetting.SavePeriodSetting.RecordingTriggerData.AfterStartTime);
						bw.Write((ushort)recordingSetting.SavePeriodSetting.RecordingTriggerData.AfterStartTimeUnit);
						// The wait time and its unit are written only when the wait flag is set,
						// so the block is shorter when it is not.
						if (recordingSetting.SavePeriodSetting.RecordingTriggerData.WaitSaveFlag)
						{
							bw.Write((ushort)1);	// 待機保存フラグ(有効)
							bw.Write(recordingSetting.SavePeriodSetting.RecordingTriggerData.WaitTime);
							bw.Write((ushort)recordingSetting.SavePeriodSetting.RecordingTriggerData.WaitTimeUnit);
						}
						else
						{
							bw.Write((ushort)0);	// 待機保存フラグ(無効)
						}
					}

					// ブロックの調整
					uint adjustSize = GetAdjustSize((uint)ms.Length);
					if (adjustSize > 0)
					{
						bw.Write(new byte[adjustSize]);
					}

					ms.Position = blockSizeOffset;
					bw.Write((uint)ms.Length);

					bw.Flush();
					return ms.ToArray();
				}
			}
		}

		/// <summary>
		/// 保存トリガー設定ブロックシリアライズ
		/// </summary>
		/// <param name="recordingSetting">レコーディング設定</param>
		/// <param name="isRequiredSfcCollectSettingHeader">SFC収集設定ヘッダ必要フラグ</param>
		/// <returns>保存トリガー設定ブロック</returns>
		protected virtual byte[] SerializeSaveTriggerSettingBlock(RecordingSetting recordingSetting, bool isRequiredSfcCollectSettingHeader=false)
		{
			// The comment bytes and offset-slot positions are parallel lists with one entry per
			// trigger actually written.
			List<byte[]> comment = new List<byte[]>();
			List<long> posList = new List<long>();
			SaveTriggerData saveTriggerData = new SaveTriggerData();
			// The comment of a new SaveTriggerData is the fallback for triggers without one; null
			// is turned into an empty string.
			string defaultComment = saveTriggerData.TriggerComment;
			if (defaultComment == null)
			{
				defaultComment = string.Empty;
			}

			using (MemoryStream ms = new MemoryStream())
			{
				using (BinaryWriter bw = new BinaryWriter(ms))
				{
					long blockSizeOffset = ms.Position;
					bw.Write(0u);		// とりあえずブロック長のみ初期化

					long triggerCountOffset = ms.Position;
					// Placeholder for the trigger count, which is only known after unset triggers
					// are skipped.
					bw.Write((ushort)0);		// とりあえずトリガ数のみ初期化

					// Trigger numbers use the slot index, not the written count. If only slots 0
					// and 2 are set, numbers 1 and 3 are written and the count is 2.
					for (int i = 0; i < recordingSetting.SaveTriggerSetting.TriggerData.Count; i++)
					{
						// トリガ情報存在チェック
						SaveTriggerData triggerData = recordingSetting.SaveTriggerSetting.TriggerData[i];
						if (!triggerData.IsSet())
						{
							continue;
						}

						// コメント取得
						string targetComment = triggerData.TriggerComment;
						if (targetComment == null)
						{
							targetComment = defaultComment;
						}

						// トリガ番号
						bw.Write((ushort)(i + 1));

						// 必要な拡張ブロックのデータで変換
						if (triggerData.IsRequiredExBlock62h)
						{
							//タイムアウトで保存トリガを流用していたのを変更に伴う対策
							bw.Write((ushort)SaveTriggerData.SavePeriodTriggerTypeDefault);
						}
						else
						{
							// A trigger that needs extension block 62h is stored with the default
							// trigger type instead of its own.
							bw.Write((ushort)triggerData.TriggerType);
						}

						// トリガデバイス
						bw.Write(triggerData.DesignatedDevice.DeviceInfo.Specification.DeviceCode);
						bw.Write(triggerData.DesignatedDevice.DeviceInfo.Specification.ExtensionCode);
						bw.Write(triggerData.DesignatedDevice.DeviceNo);
						bw.Write(triggerData.DesignatedDevice.ExtensionNo);
						bw.Write(this.GetDeviceModificationInfo(triggerData.DesignatedDevice));
						bw.Write(this.GetExtensionModificationInfo());

						// トリガコメント
						bw.Write((ushort)targetComment.Length);
						// The comment length is in characters, while the stored bytes are UTF-16,
						// twice as many; "ABC" gives 3 here and 6 bytes of data. Its 4-byte offset
						// slot is remembered so it can be filled in later.
						posList.Add(ms.Position);
						bw.Write(0u);		// とりあえず初期化

						// コメント情報設定
						byte[] comm = Encoding.Unicode.GetBytes(targetComment);

						comment.Add(comm);
					}

					// トリガ数上書き
					ms.Position = triggerCountOffset;
					// The number of triggers written, not the size of TriggerData.
					bw.Write((ushort)comment.Count);

					/*
					 *	コメント情報
					 */
					// 終端IDからファイルの終わりまでのポジションをデータポジションにする
					ms.Position = ms.Length;
					// Comment data starts right after the last trigger record. The offset is
					// measured from the start of the block, including its 4-byte length field.
					uint dataOffset = (uint)(ms.Position);

					for (int i = 0; i < posList.Count; i++)
					{
						ms.Position = posList[i];
						
						// An empty comment gets offset 0 and does not advance the data offset.
						// With records ending at 60 and comments of 6 and 0 bytes, the offsets are
						// 60 and 0.
						if (comment[i].Length != 0)
						{
							bw.Write(dataOffset);
							dataOffset += (uint)comment[i].Length;
						}
						else
						{
							bw.Write(0u);
						}
						
					}

					// Back to the end, so the comments are appended in list order and match the
					// offsets just written.
					ms.Position = ms.Length;

					// ここから先がデータブロック
					foreach(var item in comment)
					{
						// The raw bytes are written with no length prefix, since each record
						// already holds the character count.
						bw.Write(item);
					}

					// ブロック存在情報設定
					bw.Write(SettingBlockExistsInfo.GetSettingBlockExistsInfo(recordingSetting,isRequiredSfcCollectSettingHeader));

					// ブロックの調整
					uint adjustSize = GetAdjustSize((uint)ms.Length);
					if (adjustSize > 0)
					{
						bw.Write(new byte[adjustSize]);
					}

					ms.Position = blockSizeOffset;
					// As in the other blocks, the length covers the records, comments,
					// block-exists info and padding.
					bw.Write((uint)ms.Length);

					bw.Flush();
					return ms.ToArray();
				}
			}
		}
	}
}
