/*
 * Prepares a recording setting for writing, in either an offline form or an online form. The
 * offline form is only serialized with compression and a CRC. The online form also builds the
 * device mapping, gathers the default and manual collection items, and runs the pre-save checks
 * before online block data is appended. The callback class adapts the platform's compress,
 * decompress and CRC calls for the serializer, and falls back to harmless values when a platform
 * call fails.
 */
using System.Collections.Generic;
using System.Linq;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation;
using Recording.CallbackIF;
using Recording.DataAccessLayer.FileData.Setting;

namespace Recording.BusinessLogicLayer.Function.Setting.Serializer
{
    /// <summary>記録条件設定ファイルコールバック 利用クラス</summary>
    internal class RecordingSettingSerializerCallback : RecordingSettingSerializerVer001.IRecordingSettingSerializerCallback
    {
        /// <summary>
        /// The platform's compress and decompress calls return 0 on success; any other code is
        /// treated as failure.
        /// </summary>
        private const uint ResultOK = 0;
        private readonly IPlatformCallback platformCallback;

        public RecordingSettingSerializerCallback( IPlatformCallback platformCallback )
        {
            this.platformCallback = platformCallback;
        }

        public byte[] Compress( byte[] bytes )
        {
            byte[] dest;

            // If compression fails, the input array itself is returned, so the data simply stays
            // uncompressed and no exception is raised.
            if (platformCallback.Compress(bytes, out dest, "data") == ResultOK)
            {
                return dest;
            }
            else
            {
                return bytes;
            }
        }

        public byte[] Decompress( byte[] bytes )
        {
            byte[] dest;

            // If decompression fails, the input comes back unchanged, in the same way as Compress.
            if (platformCallback.Decompress(bytes, out dest, "data") == ResultOK)
            {
                return dest;
            }
            else
            {
                return bytes;
            }
        }

        public ulong CalcCRC( byte[] bytes )
        {
            ulong ret;

            // Null or empty input skips the platform call; 0 is returned both then and when the
            // platform reports failure.
            if (bytes != null && bytes.Length > 0 && platformCallback.CalcCRC(bytes, out ret))
            {
                return ret;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>記録設定保存前チェッカー</summary>
    internal static class PreChecker
    {
        /// <summary>
        /// Only OK is 0; a caller can test any value against OK to see whether a check failed.
        /// </summary>
        internal enum Result
        {
            OK = 0,
            NoCollectionTargetError,
            HasUnConvertedProgramError,
            TriggerDeviceOutOfValidRangeError
        }

        /// <summary>収録対象プログラムがオンライン用に変換されているかどうかのチェック</summary>
        public static Result CheckAllCollectTargetProgramsHasConverted( RecordingSetting recordingSetting )
        {
            // Only enabled entries that the entity data marks as target programs are tested. If no
            // entry qualifies, All returns true, so the check passes.
            var allTargetProgramHasConverted
                = recordingSetting.SaveTargetSetting.ProgramDesignationSetting.ProgramInfoList.Infos
                                  .Where(info => info.Enabled)
                                  .Where(info => EntityDataExtensions.IsTargetProgram(EntityDataHolder.Instance.EntityData, info.ProgramNum))
                                  .All(info => EntityDataExtensions.IsProgramConverted(EntityDataHolder.Instance.EntityData, info.ProgramNum));

            if (!allTargetProgramHasConverted)
            {
                return Result.HasUnConvertedProgramError;
            }
            return Result.OK;
        }

        /// <summary>収録対象データが 1 つ以上あるかどうかの確認</summary>
        public static Result CheckCollectTargetPointsExists( List<CollectionItem> collectionItemList )
        {
            if (!collectionItemList.Any())
            {
                return Result.NoCollectionTargetError;
            }
            return Result.OK;
        }

        /// <summary>トリガーデバイスが有効範囲内であるかどうかのチェック</summary>
        internal static Result CheckTrigerDeviceWithinValidRange( RecordingSetting recordingSetting )
        {
            // The recording-trigger devices are checked only when the recording type uses a
            // trigger. The save-trigger devices below are always checked.
            if (SavePeriodSetting.SavePeriodDataRecordingType.RecordingTrigger == recordingSetting.SavePeriodSetting.RecordingType)
            {
                if (recordingSetting.SavePeriodSetting.RecordingTriggerData
                                    .GetIndexListOfDeviceNoOutOfValidRange()
                                    .Any())
                {
                    return Result.TriggerDeviceOutOfValidRangeError;
                }
            }

            if (recordingSetting.SaveTriggerSetting
                                .GetIndexListOfDeviceNoOutOfValidRange()
                                .Any())
            {
                return Result.TriggerDeviceOutOfValidRangeError;
            }

            return Result.OK;
        }
    }

    /// <summary>
    /// ConvertToOffline stops after serialization. ConvertToOnline also runs the pre-checks and
    /// adds the online blocks, using one serializer instance for both steps.
    /// </summary>
    internal class RecordingSettingConverterVer001
    {
        public RecordingSettingConverterVer001()
        {
        }

        /// <summary>オンラインブロック単位で初期化されている RecordingSettingFileData インスタンスを返却する</summary>
        public virtual RecordingSettingSerializerVer001.SerializerResult ConvertToOnline(
            RecordingSetting recordingSetting,
            RecordingSettingSerializerVer001.IRecordingSettingSerializerCallback callback,
            out PreChecker.Result preCheckResult,
            out RecordingSettingFileData recordingSettingFileData )
        {
            preCheckResult = PreChecker.Result.OK;
            recordingSettingFileData = null;
            var serializer = new RecordingSettingSerializerVer001(callback);

            RecordingSettingFileData serializedData;
            // The compression and CRC methods of the callback are passed as delegates and used
            // during serialization.
            var result = serializer.Serialize(recordingSetting,
                                              out serializedData,
                                              callback.Compress,
                                              callback.CalcCRC
                                             );

            switch (result)
            {
                case RecordingSettingSerializerVer001.SerializerResult.OK:
                // A block version warning counts as success: the serialized data is kept and the
                // conversion goes on.
                case RecordingSettingSerializerVer001.SerializerResult.BlockVersionWarning:
                    recordingSettingFileData = serializedData;
                    break;

                case RecordingSettingSerializerVer001.SerializerResult.Error:
                default:
                    // When serialization fails, the method returns early, with preCheckResult
                    // still OK and the output still null.
                    return result;
            }

            // CreateDeviceMapping must run before the collection targets are looked up. The
            // instance is disposed when this block ends.
            using (var deviceMapping = DeviceMappingInfo.Instance)
            {
                deviceMapping.CreateDeviceMapping();
                var deviceCodeMap = DeviceMappingInfo.Instance
                                                     .GetCollectionTargetListForDeviceCodeList(recordingSetting);

                var defGrpCollection = deviceCodeMap.Item1;
                var manualGrpCollection = deviceCodeMap.Item2;
                // Union drops duplicates between the two groups. The combined list only feeds the
                // pre-checks, while AddOnlineBlockData still receives the two groups separately.
                var totalGrpCollection = defGrpCollection.Union(manualGrpCollection).ToList();
                preCheckResult = PreCheckConvertToOnline(recordingSetting, totalGrpCollection);
                if (preCheckResult != PreChecker.Result.OK)
                {
                    // On a failed pre-check, recordingSettingFileData still holds the serialized
                    // data, and preCheckResult tells the caller which check failed.
                    return RecordingSettingSerializerVer001.SerializerResult.Error;
                }

                // The result of adding the online blocks becomes the method's result, so a block
                // version warning from Serialize is not passed on from here.
                return serializer.AddOnlineBlockData(recordingSettingFileData,
                                                     recordingSetting,
                                                     defGrpCollection,
                                                     manualGrpCollection,
                                                     EntityDataHolder.Instance.FileList);
            }
        }

        /// <summary>記録条件設定ファイルの圧縮、暗号化のみを行う</summary>
        public virtual bool ConvertToOffline(
            RecordingSetting recordingSetting,
            RecordingSettingSerializerVer001.IRecordingSettingSerializerCallback callback,
            out RecordingSettingFileData recordingSettingFileData )
        {
            recordingSettingFileData = null;
            var serializer = new RecordingSettingSerializerVer001(callback);

            RecordingSettingFileData serializedData;
            var result = serializer.Serialize(recordingSetting,
                                              out serializedData,
                                              callback.Compress,
                                              callback.CalcCRC
                                             );

            switch (result)
            {
                case RecordingSettingSerializerVer001.SerializerResult.OK:
                case RecordingSettingSerializerVer001.SerializerResult.BlockVersionWarning:
                    recordingSettingFileData = serializedData;
                    // A block version warning also returns true, so the caller cannot tell it
                    // apart from OK.
                    return true;

                case RecordingSettingSerializerVer001.SerializerResult.Error:
                default:
                    return false;
            }
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure, so only one error is
        /// reported at a time. For example, if there are unconverted programs and also no
        /// collection items, the result is HasUnConvertedProgramError.
        /// </summary>
        private static PreChecker.Result PreCheckConvertToOnline( RecordingSetting recordingSetting, List<CollectionItem> collectionItemList )
        {
            var result = PreChecker.CheckAllCollectTargetProgramsHasConverted(recordingSetting);
            if (result != PreChecker.Result.OK)
            {
                return result;
            }

            result = PreChecker.CheckCollectTargetPointsExists(collectionItemList);
            if (result != PreChecker.Result.OK)
            {
                return result;
            }

            result = PreChecker.CheckTrigerDeviceWithinValidRange(recordingSetting);
            if (result != PreChecker.Result.OK)
            {
                return result;
            }

            return PreChecker.Result.OK;
        }
    }
}
