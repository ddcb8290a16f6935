/*
 * Keeps a recording-settings file as separate byte blocks keyed by BlockType, and converts between
 * those blocks and one nested binary image. SetFileData reads an optional leading info block and
 * then one setting header. It splits that header recursively through SplitAllBlockData and
 * SplitBlockData into leaf blocks, and records each block's version and stored CRC on the way.
 * GetFileData works the other way: GetBlockInfo rebuilds every header from the stored leaves
 * through JoinBlockData on each call, so leaves replaced through SetBlockData appear in the next
 * image. BlockIDDictionary is the only link between the in-memory BlockType keys and the on-disk
 * BlockID values. SupportedVersionDictionary supplies the version stamped on rebuilt blocks and
 * the limit CheckBlockVersion tests against.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Recording.DataAccessLayer.FileData.Setting
{
    /// <summary>
    /// 記録設定
    /// データファイル
    /// </summary>
    class RecordingSettingFileData
    {
        /// <summary>
        /// CRC算出処理のデリゲート
        /// </summary>
        private readonly Func<byte[], ulong> calcCRCDelegate;



        /// <summary>
        /// ブロック情報の辞書
        /// </summary>
        private readonly Dictionary<BlockType, BlockInfo> blockInfoDictionary = new Dictionary<BlockType, BlockInfo>();

        /// <summary>
        /// ブロックバージョンの辞書
        /// </summary>
        private readonly Dictionary<BlockID, ushort> blockVersionDictionary = new Dictionary<BlockID, ushort>();



        /// <summary>
        /// 未使用値
        /// オフセット
        /// </summary>
        private const uint OffsetNone = uint.MaxValue;

        /// <summary>
        /// サイズ補正単位
        /// </summary>
        private const uint AdjustSizeUnit = 4u;



        /// <summary>
        /// サポート バージョン
        /// </summary>
        private const ushort SettingHeaderSupportedVersion = 1;

        /// <summary>
        /// 記録設定（ヘッダ） - サポート バージョン
        /// </summary>
        private const ushort RecordingSettingHeaderSupportedVersion = 1;

        /// <summary>
        /// 記録設定 情報（収集設定） - サポート バージョン
        /// </summary>
        private const ushort CollectSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定 情報（記録タイプ設定） - サポート バージョン
        /// </summary>
        private const ushort RecordingTypeSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定 情報（保存トリガ設定） - サポート バージョン
        /// </summary>
        private const ushort SaveTriggerSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定 情報（記録保存先設定） - サポート バージョン
        /// </summary>
        private const ushort SavePathSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（ヘッダ） - サポート バージョン
        /// </summary>
        private const ushort CompressedSettingHeaderSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定） - サポート バージョン
        /// </summary>
        private const ushort CompressedSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（プログラム記録種別設定） - サポート バージョン
        /// </summary>
        private const ushort ProgramDesignationSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（ユニット記録種別設定） - サポート バージョン
        /// </summary>
        private const ushort UnitDesignationSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（デバイス（個別）記録種別設定） - サポート バージョン
        /// </summary>
        private const ushort DeviceIndividualDesignationSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（デバイス（一括）記録種別設定） - サポート バージョン
        /// </summary>
        private const ushort DeviceLabelListDesignationSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（デバイス（一括）記録種別設定） オプション情報 - サポート バージョン
        /// </summary>
        private const ushort OptionSettingOfBatchDesignationSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（デバイス（一括）記録種別設定） 設定詳細情報 - サポート バージョン
        /// </summary>
        private const ushort DeviceLabelListDesignationExSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（デバイス（一括）記録種別設定） 終了点のみ - サポート バージョン
        /// </summary>
        private const ushort EndDeviceInfoSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（共有ファイル ラベル一括記録種別設定） - サポート バージョン
        /// </summary>
        private const ushort SfcDeviceBatchDesignationSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（デバイス（個別）記録種別設定） デバイス状態情報 - サポート バージョン
        /// </summary>
        private const ushort DeviceIndividualInfoSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（デバイス情報）（ヘッダ） - サポート バージョン
        /// </summary>
        private const ushort DeviceListHeaderSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（デバイス情報） - サポート バージョン
        /// </summary>
        private const ushort DeviceListDecodeInfoSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（デバイス情報情報（ラベル/変数/デバイスフィルタ）） - サポート バージョン
        /// </summary>
        private const ushort DeviceListDetailInfoSupportedVersion = 2;

        /// <summary>
        /// 記録設定（圧縮設定）（デバイス情報）（デバイス情報情報（保存トリガー条件）） - サポート バージョン
        /// </summary>
        private const ushort DeviceTriggerInfoSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（デバイス情報情報（Bit形状用デバイスフィルタ）） - サポート バージョン
        /// </summary>
        private const ushort BitDeviceListDetailInfoSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（ファイル情報）（ヘッダ） - サポート バージョン
        /// </summary>
        private const ushort FileListHeaderSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（ファイル情報）（参照ファイル） - サポート バージョン
        /// </summary>
        private const ushort FileListType1SupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮設定）（ファイル情報）（キャビネットシート表示タイトル） - サポート バージョン
        /// </summary>
        private const ushort FileListType2SupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮解除設定）（保存場所）（ヘッダ） - サポート バージョン
        /// </summary>
        private const ushort SaveLocationHeaderSupportedVersion = 1;

        /// <summary>
        /// 記録設定（圧縮解除設定）（保存場所） - サポート バージョン
        /// </summary>
        private const ushort SaveLocationSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定（オフライン解析事前登録）（ヘッダ） - サポート バージョン
        /// </summary>
        private const ushort OfflineMonitorFunctionSettingHeaderSupportedVersion = 1;

        /// <summary>
        /// 記録設定（オフライン解析事前登録）（オフライン解析項目事前登録情報） - サポート バージョン
        /// </summary>
        private const ushort IndexRegisterParameterSupportedVersion = 1;

        /// <summary>
        /// 記録設定（記録設定拡張#1）（ヘッダ） - サポート バージョン
        /// </summary>
        private const ushort CameraReceiveTargetHeaderSupportedVersion = 1;

        /// <summary>
        /// 記録設定（記録設定拡張#1）（映像記録 カメラ設定） - サポート バージョン
        /// </summary>
        private const ushort CameraReceiveTargetSupportedVersion = 1;

        /// <summary>
        /// 記録設定（記録設定拡張#2）（ヘッダ） - サポート バージョン
        /// </summary>
        private const ushort RecorderVer07SettingHeaderSupportedVersion = 1;

        /// <summary>
        /// 記録設定（記録設定拡張#2）（CPU STOPエラー発生時 保存トリガ設定） - サポート バージョン
        /// </summary>
        private const ushort SaveTriggerCPUStopErrorSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定（記録設定拡張#2）（条件成立(タイムアウト) 保存トリガ設定） - サポート バージョン
        /// </summary>
        private const ushort SaveTriggerTimeoutSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定（記録設定拡張#2）（記録保存先設定（コメント付）） - サポート バージョン
        /// </summary>
        private const ushort SavePathWithCommentSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定（記録設定拡張#2） カメラ設定 イベント機能 - サポート バージョン
        /// </summary>
        private const ushort CameraEventSettingSupportedVersion = 1;

        /// <summary>
        /// 記録設定（共有ファイルラベル記録設定）（ヘッダ） - サポート バージョン
        /// </summary>
        private const ushort SfcCollectSettingHeaderSupportedVersion = 1;

        /// <summary>
        /// 記録設定（共有ファイルラベル記録設定） - サポート バージョン
        /// </summary>
        private const ushort SfcCollectSettingSupportedVersion = 1;



        /// <summary>
        /// ブロックタイプ - ブロックID
        /// </summary>
        private static readonly Dictionary<BlockType, BlockID> BlockIDDictionary = new Dictionary<BlockType, BlockID>
        {
            { BlockType.FileInfo                           , BlockID.None },
            { BlockType.SettingHeader                      , BlockID.SettingHeader },
            { BlockType.RecordingSettingHeader             , BlockID.RecordingSettingHeader },
            { BlockType.CollectSetting                     , BlockID.CollectSetting },
            { BlockType.RecordingTypeSetting               , BlockID.RecordingTypeSetting },
            { BlockType.SaveTriggerSetting                 , BlockID.SaveTriggerSetting },
            { BlockType.SavePathSetting                    , BlockID.SavePathSetting },
            { BlockType.CompressedSettingHeader            , BlockID.CompressedSettingHeader },
            { BlockType.CompressedSetting                  , BlockID.CompressedSetting },
            { BlockType.ProgramDesignationSetting          , BlockID.ProgramDesignationSetting },
            { BlockType.UnitDesignationSetting             , BlockID.UnitDesignationSetting },
            { BlockType.DeviceIndividualDesignationSetting , BlockID.DeviceIndividualDesignationSetting },
            { BlockType.OptionSettingOfBatchDesignation    , BlockID.OptionSettingOfBatchDesignation },
            { BlockType.DeviceLabelListDesignationSetting  , BlockID.DeviceLabelListDesignationSetting },
            { BlockType.DeviceLabelListDesignationExSetting, BlockID.DeviceLabelListDesignationExSetting },
            { BlockType.EndDeviceInfo                      , BlockID.EndDeviceInfo },
            { BlockType.SfcDeviceBatchDesignation          , BlockID.SfcDeviceBatchDesignation },
            { BlockType.DeviceIndividualInfo               , BlockID.DeviceIndividualInfo },
            { BlockType.DeviceListHeader                   , BlockID.DeviceListHeader },
            { BlockType.DeviceListInfo                     , BlockID.DeviceListDecodeInfo },
            { BlockType.DeviceListDetailInfo               , BlockID.DeviceListDetailInfo },
            { BlockType.DeviceTriggerInfo                  , BlockID.DeviceTriggerInfo },
            { BlockType.BitDeviceListDetailInfo            , BlockID.BitDeviceListDetailInfo },
            { BlockType.FileListHeader                     , BlockID.FileListHeader },
            { BlockType.FileListType1                      , BlockID.FileListType1 },
            { BlockType.FileListType2                      , BlockID.FileListType2 },
            { BlockType.SaveLocationHeader                 , BlockID.SaveLocationHeader },
            { BlockType.SaveLocationSetting                , BlockID.SaveLocationSetting },
            { BlockType.OfflineMonitorFunctionSettingHeader, BlockID.OfflineMonitorFunctionSettingHeader },
            { BlockType.IndexRegisterParameter             , BlockID.IndexRegisterParameter },
            { BlockType.CameraReceiveTargetHeader          , BlockID.CameraReceiveTargetHeader },
            { BlockType.CameraReceiveTargetSetting         , BlockID.CameraReceiveTargetSetting },
            { BlockType.RecorderVer07SettingHeader         , BlockID.RecorderVer07SettingHeader },
            { BlockType.SaveTriggerCPUStopErrorSetting     , BlockID.SaveTriggerCPUStopErrorSetting },
            { BlockType.SaveTriggerTimeoutSetting          , BlockID.SaveTriggerTimeoutSetting },
            { BlockType.SavePathWithCommentSetting         , BlockID.SavePathWithCommentSetting },
            { BlockType.CameraEventSetting                 , BlockID.CameraEventSetting },
            { BlockType.SfcCollectSettingHeader            , BlockID.SfcCollectSettingHeader },
            { BlockType.SfcCollectSetting                  , BlockID.SfcCollectSetting },
        };

        /// <summary>
        /// ブロックタイプ - サポート バージョン
        /// </summary>
        private static readonly Dictionary<BlockType, ushort> SupportedVersionDictionary = new Dictionary<BlockType, ushort>
        {
            { BlockType.FileInfo                           , 0 },
            { BlockType.SettingHeader                      , SettingHeaderSupportedVersion },
            { BlockType.RecordingSettingHeader             , RecordingSettingHeaderSupportedVersion },
            { BlockType.CollectSetting                     , CollectSettingSupportedVersion },
            { BlockType.RecordingTypeSetting               , RecordingTypeSettingSupportedVersion },
            { BlockType.SaveTriggerSetting                 , SaveTriggerSettingSupportedVersion },
            { BlockType.SavePathSetting                    , SavePathSettingSupportedVersion },
            { BlockType.CompressedSettingHeader            , CompressedSettingHeaderSupportedVersion },
            { BlockType.CompressedSetting                  , CompressedSettingSupportedVersion },
            { BlockType.ProgramDesignationSetting          , ProgramDesignationSettingSupportedVersion },
            { BlockType.UnitDesignationSetting             , UnitDesignationSettingSupportedVersion },
            { BlockType.DeviceIndividualDesignationSetting , DeviceIndividualDesignationSettingSupportedVersion },
            { BlockType.OptionSettingOfBatchDesignation    , OptionSettingOfBatchDesignationSupportedVersion },
            { BlockType.DeviceLabelListDesignationSetting  , DeviceLabelListDesignationSettingSupportedVersion },
            { BlockType.DeviceLabelListDesignationExSetting, DeviceLabelListDesignationExSettingSupportedVersion },
            { BlockType.EndDeviceInfo                      , EndDeviceInfoSupportedVersion },
            { BlockType.SfcDeviceBatchDesignation          , SfcDeviceBatchDesignationSupportedVersion },
            { BlockType.DeviceIndividualInfo               , DeviceIndividualInfoSupportedVersion },
            { BlockType.DeviceListHeader                   , DeviceListHeaderSupportedVersion },
            { BlockType.DeviceListInfo                     , DeviceListDecodeInfoSupportedVersion },
            { BlockType.DeviceListDetailInfo               , DeviceListDetailInfoSupportedVersion },
            { BlockType.DeviceTriggerInfo                  , DeviceTriggerInfoSupportedVersion },
            { BlockType.BitDeviceListDetailInfo            , BitDeviceListDetailInfoSupportedVersion },
            { BlockType.FileListHeader                     , FileListHeaderSupportedVersion },
            { BlockType.FileListType1                      , FileListType1SupportedVersion },
            { BlockType.FileListType2                      , FileListType2SupportedVersion },
            { BlockType.SaveLocationHeader                 , SaveLocationHeaderSupportedVersion },
            { BlockType.SaveLocationSetting                , SaveLocationSettingSupportedVersion },
            { BlockType.OfflineMonitorFunctionSettingHeader, OfflineMonitorFunctionSettingHeaderSupportedVersion },
            { BlockType.IndexRegisterParameter             , IndexRegisterParameterSupportedVersion },
            { BlockType.CameraReceiveTargetHeader          , CameraReceiveTargetHeaderSupportedVersion },
            { BlockType.CameraReceiveTargetSetting         , CameraReceiveTargetSupportedVersion },
            { BlockType.RecorderVer07SettingHeader         , RecorderVer07SettingHeaderSupportedVersion },
            { BlockType.SaveTriggerCPUStopErrorSetting     , SaveTriggerCPUStopErrorSettingSupportedVersion },
            { BlockType.SaveTriggerTimeoutSetting          , SaveTriggerTimeoutSettingSupportedVersion },
            { BlockType.SavePathWithCommentSetting         , SavePathWithCommentSettingSupportedVersion },
            { BlockType.CameraEventSetting                 , CameraEventSettingSupportedVersion },
            { BlockType.SfcCollectSettingHeader            , SfcCollectSettingHeaderSupportedVersion },
            { BlockType.SfcCollectSetting                  , SfcCollectSettingSupportedVersion },
        };



        /// <summary>
        /// 記録設定
        /// 記録設定 情報
        /// ブロック ID
        /// </summary>
        public enum BlockID : ushort
        {
            /// <summary>
            /// なし
            /// </summary>
            None = 0,

            /// <summary>
            /// 記録設定 - 情報 ヘッダ
            /// </summary>
            SettingHeader = 1,

            /// <summary>
            /// 記録設定 - ヘッダ
            /// </summary>
            RecordingSettingHeader = 0x10,

            /// <summary>
            /// 記録設定 - 情報 収集設定
            /// </summary>
            CollectSetting = 0x11,

            /// <summary>
            /// 記録設定 - 情報 記録タイプ設定
            /// </summary>
            RecordingTypeSetting = 0x12,

            /// <summary>
            /// 記録設定 - 情報 保存トリガ設定
            /// </summary>
            SaveTriggerSetting = 0x13,

            /// <summary>
            /// 記録設定 - 記録保存先設定
            /// </summary>
            SavePathSetting = 0x14,



            /// <summary>
            /// 記録設定（圧縮設定） - ヘッダ
            /// </summary>
            CompressedSettingHeader = 0x20,

            /// <summary>
            /// 記録設定（圧縮設定） - データ
            /// </summary>
            CompressedSetting = 0x21,

            /// <summary>
            /// 記録設定（圧縮設定） - プログラム記録種別設定
            /// </summary>
            ProgramDesignationSetting = 0x22,

            /// <summary>
            /// 記録設定（圧縮設定） - ユニット記録種別設定
            /// </summary>
            UnitDesignationSetting = 0x23,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス（個別）記録種別設定
            /// </summary>
            DeviceIndividualDesignationSetting = 0x24,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス（一括）記録種別設定 オプション情報
            /// </summary>
            OptionSettingOfBatchDesignation = 0x25,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス（一括）記録種別設定
            /// </summary>
            DeviceLabelListDesignationSetting = 0x26,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス（一括）記録種別設定 設定詳細情報
            /// </summary>
            DeviceLabelListDesignationExSetting = 0x27,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス（一括）記録種別設定 終了点のみ
            /// </summary>
            EndDeviceInfo = 0x28,

            /// <summary>
            /// 記録設定（圧縮設定） - 共有ファイル ラベル一括記録種別設定
            /// </summary>
            SfcDeviceBatchDesignation = 0x29,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス（個別）記録種別設定 デバイス状態情報
            /// </summary>
            DeviceIndividualInfo = 0x2A,



            /// <summary>
            /// 記録設定（圧縮設定） - デバイス情報 ヘッダ
            /// </summary>
            DeviceListHeader = 0xD0,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス情報
            /// </summary>
            DeviceListDecodeInfo = 0xD1,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス情報 詳細情報
            /// </summary>
            DeviceListDetailInfo = 0xD2,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス情報 トリガ情報
            /// </summary>
            DeviceTriggerInfo = 0xD3,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス情報 Bitデバイス情報
            /// </summary>
            BitDeviceListDetailInfo = 0xD4,



            /// <summary>
            /// 記録設定（圧縮設定） - ファイル情報 ヘッダ
            /// </summary>
            FileListHeader = 0xF0,

            /// <summary>
            /// 記録設定（圧縮設定） - ファイル情報リスト（ 参照ファイル ） 
            /// </summary>
            FileListType1 = 0xF1,

            /// <summary>
            /// 記録設定（圧縮設定） - ファイル情報 
            /// </summary>
            FileListType2 = 0xF2,



            /// <summary>
            /// 記録設定（圧縮解除設定） - 保存場所 ヘッダ
            /// </summary>
            SaveLocationHeader = 0x30,

            /// <summary>
            /// 記録設定（圧縮解除設定） - 保存場所
            /// </summary>
            SaveLocationSetting = 0x31,

            /// <summary>
            /// 記録設定（オフライン解析事前登録） - ヘッダ
            /// </summary>
            OfflineMonitorFunctionSettingHeader = 0x40,

            /// <summary>
            /// 記録設定（オフライン解析事前登録） - オフライン解析項目事前登録情報
            /// </summary>
            IndexRegisterParameter = 0x41,

            /// <summary>
            /// 記録設定（記録設定拡張#1） - ヘッダ
            /// </summary>
            CameraReceiveTargetHeader = 0x50,

            /// <summary>
            /// 記録設定（記録設定拡張#1） - 映像記録 カメラ設定
            /// </summary>
            CameraReceiveTargetSetting = 0x51,

            /// <summary>
            /// 記録設定（記録設定拡張#2） - ヘッダ
            /// </summary>
            RecorderVer07SettingHeader = 0x60,

            /// <summary>
            /// 記録設定（記録設定拡張#2） - CPU STOPエラー発生時 保存トリガ設定
            /// </summary>
            SaveTriggerCPUStopErrorSetting = 0x61,

            /// <summary>
            /// 記録設定（記録設定拡張#2） - 条件成立(タイムアウト) 保存トリガ設定
            /// </summary>
            SaveTriggerTimeoutSetting = 0x62,

            /// <summary>
            /// 記録設定（記録設定拡張#2） - 記録保存先設定（コメント付）
            /// </summary>
            SavePathWithCommentSetting = 0x63,

            /// <summary>
            /// 記録設定（記録設定拡張#2） - カメラ設定 イベント機能
            /// </summary>
            CameraEventSetting = 0x64,



            /// <summary>
            /// 記録設定（共有ファイルラベル記録設定） - ヘッダ
            /// </summary>
            SfcCollectSettingHeader = 0x70,

            /// <summary>
            /// 記録設定（共有ファイルラベル記録設定）
            /// </summary>
            SfcCollectSetting = 0x71,
        }



        /// <summary>
        /// 記録設定
        /// ブロック タイプ
        /// </summary>
        public enum BlockType
        {
            /// <summary>
            /// 記録設定 - 情報
            /// </summary>
            FileInfo,

            /// <summary>
            /// 記録設定 - 情報 ヘッダ
            /// </summary>
            SettingHeader,



            /// <summary>
            /// 記録設定 - ヘッダ
            /// </summary>
            RecordingSettingHeader,

            /// <summary>
            /// 記録設定 - 情報 収集設定
            /// </summary>
            CollectSetting,

            /// <summary>
            /// 記録設定 - 情報 記録タイプ設定
            /// </summary>
            RecordingTypeSetting,

            /// <summary>
            /// 記録設定 - 情報 保存トリガ設定
            /// </summary>
            SaveTriggerSetting,

            /// <summary>
            /// 記録設定 - 記録保存先設定
            /// </summary>
            SavePathSetting,



            /// <summary>
            /// 記録設定（圧縮設定） - ヘッダ
            /// </summary>
            CompressedSettingHeader,

            /// <summary>
            /// 記録設定（圧縮設定） - データ
            /// </summary>
            CompressedSetting,

            /// <summary>
            /// 記録設定（圧縮設定） - プログラム記録種別設定
            /// </summary>
            ProgramDesignationSetting,

            /// <summary>
            /// 記録設定（圧縮設定） - ユニット記録種別設定
            /// </summary>
            UnitDesignationSetting,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス（個別）記録種別設定
            /// </summary>
            DeviceIndividualDesignationSetting,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス（一括）記録種別設定 オプション情報
            /// </summary>
            OptionSettingOfBatchDesignation,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス（一括）記録種別設定
            /// </summary>
            DeviceLabelListDesignationSetting,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス（一括）記録種別設定 設定詳細情報
            /// </summary>
            DeviceLabelListDesignationExSetting,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス（一括）記録種別設定 終了点のみ
            /// </summary>
            EndDeviceInfo,

            /// <summary>
            /// 記録設定（圧縮設定） - 共有ファイル ラベル一括記録種別設定
            /// </summary>
            SfcDeviceBatchDesignation,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス（個別）記録種別設定 デバイス状態情報
            /// </summary>
            DeviceIndividualInfo,



            /// <summary>
            /// 記録設定（圧縮設定） - デバイス情報 ヘッダ
            /// </summary>
            DeviceListHeader,

            /// <summary>
            /// 記録設定（圧縮設定）
            /// </summary>
            DeviceListInfo,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス情報 詳細情報
            /// </summary>
            DeviceListDetailInfo,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス情報 トリガ情報
            /// </summary>
            DeviceTriggerInfo,

            /// <summary>
            /// 記録設定（圧縮設定） - デバイス情報 Bitデバイス情報
            /// </summary>
            BitDeviceListDetailInfo,



            /// <summary>
            /// 記録設定（圧縮設定） - ファイル情報 ヘッダ
            /// </summary>
            FileListHeader,

            /// <summary>
            /// 記録設定（圧縮設定） - ファイル情報リスト（ 参照ファイル ） 
            /// </summary>
            FileListType1,

            /// <summary>
            /// 記録設定（圧縮設定） - ファイル情報 
            /// </summary>
            FileListType2,



            /// <summary>
            /// 記録設定（圧縮解除設定） - 保存場所 ヘッダ
            /// </summary>
            SaveLocationHeader,

            /// <summary>
            /// 記録設定（圧縮解除設定） - 保存場所
            /// </summary>
            SaveLocationSetting,

            /// <summary>
            /// 記録設定（オフライン解析用事前登録） - ヘッダ
            /// </summary>
            SettingHeaderForOffline,

            /// <summary>
            /// 記録設定（オフライン解析閾値事前登録） - ヘッダ
            /// </summary>
            OfflineMonitorFunctionSettingHeader,

            /// <summary>
            /// 記録設定（オフライン解析閾値事前登録） - オフライン事前登録情報
            /// </summary>
            IndexRegisterParameter,

            /// <summary>
            /// 記録設定（記録設定拡張#1） - ヘッダ
            /// </summary>
            CameraReceiveTargetHeader,

            /// <summary>
            /// 記録設定（記録設定拡張#1） - 映像記録 カメラ設定
            /// </summary>
            CameraReceiveTargetSetting,

            /// <summary>
            /// 記録設定（記録設定拡張#2） - ヘッダ
            /// </summary>
            RecorderVer07SettingHeader,

            /// <summary>
            /// 記録設定（記録設定拡張#2） - CPU STOPエラー発生時 保存トリガ設定
            /// </summary>
            SaveTriggerCPUStopErrorSetting,

            /// <summary>
            /// 記録設定（記録設定拡張#2） - 条件成立(タイムアウト) 保存トリガ設定
            /// </summary>
            SaveTriggerTimeoutSetting,

            /// <summary>
            /// 記録設定（記録設定拡張#2） - 記録保存先設定（コメント付）
            /// </summary>
            SavePathWithCommentSetting,

            /// <summary>
            /// 記録設定（記録設定拡張#2） - カメラ設定 イベント機能
            /// </summary>
            CameraEventSetting,



            /// <summary>
            /// 記録設定（共有ファイルラベル記録設定） - ヘッダ
            /// </summary>
            SfcCollectSettingHeader,

            /// <summary>
            /// 記録設定（共有ファイルラベル記録設定）
            /// </summary>
            SfcCollectSetting,
        }



        /// <summary>
        /// ブロックCRCの辞書
        /// </summary>
        public Dictionary<BlockID, ulong> BlockCRCDictionary { get; } = new Dictionary<BlockID, ulong>();



        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="calcCRCDelegate">CRC算出処理</param>
        public RecordingSettingFileData(Func<byte[], ulong> calcCRCDelegate)
        {
            // The delegate is passed to JoinBlockData for every header that GetBlockInfo rebuilds.
            // When it is null, each table record's CRC field is written as 0 instead of a computed
            // value.
            this.calcCRCDelegate = calcCRCDelegate;
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <param name="isOnlineData">オンラインデータフラグ</param>
        /// <returns>ファイルデータ</returns>
        public byte[] GetFileData(bool isOnlineData)
        {
            // Online data is the stored FileInfo block followed by the online setting header.
            // Offline data is only the offline setting header, which leaves out the
            // offline-monitor header and the shared-file-label header.
            byte[] fileData = null;
            using (var memoryStream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(memoryStream))
                {
                    // 記録設定 - 情報
                    if (isOnlineData)
                    {
                        // FileInfo is not rebuilt: GetBlockInfo returns the bytes stored by
                        // SetFileData or SetBlockData. When nothing is stored it returns an empty
                        // array, and nothing is written here.
                        writer.Write(GetBlockInfo(BlockType.FileInfo).BlockData);
                    }

                    //n記録設定データオフライン用
                    if (isOnlineData)
                    {
                        // 記録設定 - 情報 ヘッダ
                        writer.Write(GetBlockInfo(BlockType.SettingHeader).BlockData);
                    }
                    else
                    {
                        // SettingHeaderForOffline has no BlockID of its own. GetBlockInfo joins it
                        // under BlockType.SettingHeader, so the block written here starts with the
                        // same length-and-table layout as the online header but has fewer table
                        // records.
                        writer.Write(GetBlockInfo(BlockType.SettingHeaderForOffline).BlockData);
                    }

                    // Flush pushes anything the writer still buffers into the MemoryStream before
                    // ToArray copies the whole stream out.
                    writer.Flush();

                    fileData = memoryStream.ToArray();
                }
            }
            return fileData;
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <param name="fileData">ファイルデータ</param>
        /// <param name="isOnlineData">オンラインデータフラグ</param>
        public void SetFileData(byte[] fileData, bool isOnlineData)
        {
            // All three dictionaries are emptied first, so the object reflects only the new file,
            // and blocks set earlier through SetBlockData are discarded too. Because clearing
            // comes before any read, an exception part-way leaves only the blocks added before the
            // failure.
            blockInfoDictionary.Clear();
            blockVersionDictionary.Clear();
            BlockCRCDictionary.Clear();

            // A null fileData makes the MemoryStream constructor throw ArgumentNullException
            // before anything is parsed.
            using (var memoryStream = new MemoryStream(fileData))
            {
                using (var reader = new BinaryReader(memoryStream))
                {
                    // 記録設定 - 情報
                    if (isOnlineData)
                    {
                        // Each top-level block begins with a uint that holds its own full length,
                        // that field included. The position is saved, the length is read, and the
                        // stream is rewound so that the copied array contains the length field as
                        // well. Example: a FileInfo block whose first four bytes hold 24 yields a
                        // 24-byte array and leaves the stream at offset 24, where the setting
                        // header starts.
                        var fileInfoStartPosition = memoryStream.Position;
                        var fileInfoSize = reader.ReadUInt32();
                        memoryStream.Position = fileInfoStartPosition;
                        // ReadBytes returns fewer bytes than asked when the data ends early. A
                        // length above int.MaxValue turns negative in the cast, and ReadBytes then
                        // throws ArgumentOutOfRangeException.
                        var fileInfoBlockData = reader.ReadBytes((int)fileInfoSize);

                        // The info block is stored whole and never split into children, and
                        // GetFileData writes these same bytes back for online data.
                        blockInfoDictionary.Add(BlockType.FileInfo, new BlockInfo(BlockType.FileInfo, fileInfoBlockData));
                    }

                    // 記録設定 - 情報 ヘッダ
                    {
                        // Offline data has no info block, so the setting header starts at offset
                        // 0; for online data it starts right after FileInfo. The header is read
                        // with the same length-then-rewind step, and it is parsed the same way
                        // whichever flag was passed.
                        var settingHeaderStartPosition = memoryStream.Position;
                        var settingHeaderSize = reader.ReadUInt32();
                        memoryStream.Position = settingHeaderStartPosition;
                        var settingHeaderBlockData = reader.ReadBytes((int)settingHeaderSize);

                        // The outer block is given the SettingHeader ID and supported version so
                        // that SplitAllBlockData can tell this block's own leftover header bytes
                        // apart from nested headers. Versions of nested blocks are written into
                        // blockVersionDictionary, and every table CRC is written into
                        // BlockCRCDictionary.
                        foreach (var blockInfo in SplitAllBlockData(new BlockInfo(BlockType.SettingHeader, settingHeaderBlockData), blockVersionDictionary, BlockCRCDictionary))
                        {
                            BlockType blockType;
                            // A block whose ID has no entry in BlockIDDictionary is dropped here,
                            // although its version was already recorded, which makes
                            // CheckBlockVersion return false. BlockID.None maps back to FileInfo.
                            // Dictionary.Add throws ArgumentException if two blocks map to the
                            // same BlockType.
                            if (TryGetBlockType(blockInfo.BlockID, out blockType))
                            {
                                blockInfoDictionary.Add(blockType, blockInfo);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <param name="blockType">ブロックタイプ</param>
        /// <param name="blockInfoList">ブロック情報リスト</param>
        /// <param name="headerBlockData">ヘッダブロックデータ</param>
        /// <param name="calcCRC">CRC算出処理</param>
        /// <param name="adjustSizeFlag">サイズ補正フラグ</param>
        /// <returns>ブロック情報</returns>
        public static BlockInfo JoinBlockData(BlockType blockType, List<BlockInfo> blockInfoList, byte[] headerBlockData, Func<byte[], ulong> calcCRC, bool adjustSizeFlag = false)
        {
            // The joined layout is a uint total length, a count, one 16-byte table record per
            // child (ID, version, offset, CRC64), the optional header bytes, and then each child's
            // data in list order. blockHeaderSize ends up as the offset at which the first child's
            // data begins.
            uint blockHeaderSize = 0;
            blockHeaderSize += sizeof(uint);           // ブロック情報のサイズ
            blockHeaderSize += sizeof(uint);           // ブロック情報数

            var blockInfoTableRecordSize = 0u;
            blockInfoTableRecordSize += sizeof(ushort);    // ブロックID
            blockInfoTableRecordSize += sizeof(ushort);    // ブロックバージョン
            blockInfoTableRecordSize += sizeof(uint);      // ブロックデータへのオフセット
            blockInfoTableRecordSize += sizeof(ulong);     // ブロックCRC64
            // Example: three children give 8 + 3 × 16 = 56 bytes of fixed header before any header
            // bytes are added.
            blockHeaderSize += blockInfoTableRecordSize * (uint)blockInfoList.Count;

            // Header bytes sit between the table and the first child, so their length moves every
            // child offset forward by the same amount.
            if (headerBlockData != null)
            {
                blockHeaderSize += (uint)headerBlockData.Length;
            }

            // blockOffset becomes the total length of the joined block. Example: 56 bytes of
            // header plus children of 10, 0 and 6 bytes gives 72.
            var blockOffset = blockHeaderSize;
            foreach (var blockInfo in blockInfoList)
            {
                blockOffset += (uint)blockInfo.BlockData.Length;
            }


            byte[] blockData = null;
            using (var memoryStream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(memoryStream))
                {
                    // The first field holds the end of the block. SplitBlockData uses it as the
                    // end of the last child, and SetFileData uses it as the number of bytes to
                    // read for the whole block.
                    writer.Write(blockOffset);
                    // The count is written as an int and read back by SplitBlockData as a uint;
                    // both take four bytes.
                    writer.Write(blockInfoList.Count);

                    var offset = blockHeaderSize;
                    foreach (var blockInfo in blockInfoList)
                    {
                        // The ID and version come from each child's BlockInfo. The version written
                        // is whatever that object carries, which for children wrapped through the
                        // BlockType constructor is the supported version.
                        writer.Write((ushort)blockInfo.BlockID);
                        writer.Write(blockInfo.BlockVersion);

                        // An empty child gets OffsetNone instead of a real offset, but its record
                        // stays in the table, so its ID, version and CRC are still written.
                        // SplitBlockData skips OffsetNone entries when it works out where a child
                        // ends, so the empty child reads back as zero bytes.
                        if (blockInfo.BlockData.Length == 0)
                        {
                            writer.Write(OffsetNone);
                        }
                        else
                        {
                            writer.Write(offset);
                        }

                        // The offset advances even for empty children, where it adds nothing.
                        // Continuing the example, the three records get offsets 56, OffsetNone and
                        // 66.
                        offset += (uint)blockInfo.BlockData.Length;

                        // The CRC covers only that child's data, and it is computed for empty
                        // arrays too. With no delegate the field is 0.
                        writer.Write(calcCRC != null ? calcCRC(blockInfo.BlockData) : 0UL);
                    }

                    if (headerBlockData != null)
                    {
                        writer.Write(headerBlockData);
                    }

                    foreach (var blockInfo in blockInfoList)
                    {
                        writer.Write(blockInfo.BlockData);
                    }


                    writer.Flush();

                    blockData = memoryStream.ToArray();
                }
            }

            // Padding appends zero bytes up to a multiple of AdjustSizeUnit and then overwrites
            // the first uint with the padded length. Example: a 50-byte block gains 2 zero bytes,
            // and its first field changes from 50 to 52. Within GetBlockInfo, only the
            // CompressedSettingHeader case asks for this.
            if (adjustSizeFlag)
            {
                using (var memoryStream = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(memoryStream))
                    {
                        var position = memoryStream.Position;

                        // データ補正
                        writer.Write(blockData);

                        // GetAdjustSize returns 0 when the length is already a multiple of four,
                        // and then no buffer is written.
                        var adjustSize = GetAdjustSize((uint)memoryStream.Length);
                        if (adjustSize > 0)
                        {
                            var adjustBuffer = new byte[adjustSize];
                            writer.Write(adjustBuffer);
                        }

                        // position is 0 here, so rewinding and writing the stream length replaces
                        // the old total in the first four bytes; overwriting does not change the
                        // stream length.
                        memoryStream.Position = position;
                        writer.Write((uint)memoryStream.Length);
                        writer.Flush();

                        blockData = memoryStream.ToArray();
                    }
                }
            }

            // The result's ID and version come from blockType through BlockIDDictionary and
            // SupportedVersionDictionary, not from the data. A type missing from those tables
            // gives BlockID.None and version 0.
            return new BlockInfo(GetBlockID(blockType), GetSupportedVersion(blockType), blockData);
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <param name="blockInfo">ブロック情報</param>
        /// <param name="blockCRCDictionary">ブロックCRCの辞書</param>
        /// <returns>ブロック情報 リスト</returns>
        public static List<BlockInfo> SplitBlockData(BlockInfo blockInfo, Dictionary<BlockID, ulong> blockCRCDictionary)
        {
            // Undoes one level of JoinBlockData. It reads the table, works out each child's byte
            // range from the offsets, and returns any header bytes first under the parent's ID and
            // version. One BlockInfo per table record follows in table order, and empty ones are
            // included.
            var list = new List<BlockInfo>();
            using (var memoryStream = new MemoryStream(blockInfo.BlockData))
            {
                using (var reader = new BinaryReader(memoryStream))
                {
                    // blockOffset is the end of the data, as JoinBlockData wrote it. After padding
                    // it is the padded length, so the zero bytes end up at the tail of the last
                    // child that has a real offset.
                    var blockOffset = reader.ReadUInt32();
                    var count = reader.ReadUInt32();

                    var blockIDList = new List<BlockID>();
                    var blockVersionList = new List<ushort>();
                    var blockOffsetList = new List<uint>();
                    for (int i = 0; i < count; ++i)
                    {
                        var blockID = (BlockID)reader.ReadUInt16();
                        blockIDList.Add(blockID);

                        blockVersionList.Add(reader.ReadUInt16());

                        blockOffsetList.Add(reader.ReadUInt32());

                        var blockCRC64 = reader.ReadUInt64();
                        // Dictionary.Add throws ArgumentException if the same ID was already
                        // recorded, whether by this table or by an earlier one given the same
                        // dictionary. The CRC is stored as read and is not compared with the data
                        // here.
                        blockCRCDictionary.Add(blockID, blockCRC64);
                    }

                    // Despite the list's name, each entry holds the end position of child i: the
                    // offset of the next child with a real offset, or blockOffset when none
                    // follows. Example: offsets 56, OffsetNone, 66 with blockOffset 72 give ends
                    // 66, 66 and 72.
                    var blockSizeList = new List<uint>();
                    for (int i = 0; i < count; ++i)                            
                    {
                        var nextOffset = blockOffset;

                        for (int j = i + 1; j < count; ++j)
                        {
                            if (blockOffsetList[j] != OffsetNone)
                            {
                                nextOffset = blockOffsetList[j];
                                break;
                            }
                        }

                        blockSizeList.Add(nextOffset);
                    }

                    // The first real offset marks where the children's data begins. When every
                    // child is empty, it falls back to blockOffset, so all trailing bytes count as
                    // header bytes.
                    var minBlockOffset = blockOffset;
                    for (int i = 0; i < count; ++i)
                    {
                        if (blockOffsetList[i] != OffsetNone)
                        {
                            minBlockOffset = blockOffsetList[i];
                            break;
                        }
                    }

                    // 余りがある場合
                    if (minBlockOffset > memoryStream.Position)
                    {
                        // The bytes between the end of the table and the first child are the
                        // header bytes JoinBlockData placed there. They are returned under the
                        // parent's own ID and version, which is how SplitAllBlockData tells them
                        // apart from a nested header.
                        var buffer = reader.ReadBytes((int)(minBlockOffset - memoryStream.Position));
                        list.Add(new BlockInfo(blockInfo.BlockID, blockInfo.BlockVersion, buffer));
                    }

                    for (int i = 0; i < count; ++i)
                    {
                        // Each size is the child's end minus the current position, so the reads
                        // must run in table order. Continuing the example, the reader starts at 56
                        // and the children get 10, 0 and 6 bytes. Offsets that do not ascend make
                        // the size negative, and ReadBytes then throws.
                        var size = (int)(blockSizeList[i] - memoryStream.Position);

                        var buffer = reader.ReadBytes(size);
                        list.Add(new BlockInfo(blockIDList[i], blockVersionList[i], buffer));
                    }

                }
            }
            return list;
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <param name="blockType">ブロックタイプ</param>
        /// <returns>サポートしているバージョンを取得する。</returns>
        public static ushort GetSupportedVersion(BlockType blockType)
        {
            // Types with no entry, such as SettingHeaderForOffline, get 0.
            ushort version;
            if (SupportedVersionDictionary.TryGetValue(blockType, out version))
            {
                return version;
            }
            return 0;
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <param name="blockType">ブロックタイプ</param>
        /// <returns>ブロック情報</returns>
        public BlockInfo GetBlockInfo(BlockType blockType)
        {
            // Header types are rebuilt from their children on every call, recursing down to leaf
            // blocks, so they always reflect the current leaves. Every other type falls through to
            // blockInfoDictionary.
            switch (blockType)
            {
                case BlockType.SettingHeaderForOffline:
                    {
                        // The order matches the online case, but the offline-monitor header and
                        // the shared-file-label header are left out. The four fixed headers are
                        // always included, even when all of their children are empty.
                        var headerBlockInfoList = new List<BlockInfo>
                        {
                            GetBlockInfo(BlockType.RecordingSettingHeader),
                            GetBlockInfo(BlockType.CompressedSettingHeader),
                            GetBlockInfo(BlockType.DeviceListHeader),
                            GetBlockInfo(BlockType.FileListHeader),
                        };
                        // The save-location header is added only when its one child has data. When
                        // it is absent, the parent table has no record for it at all instead of an
                        // OffsetNone entry.
                        if (GetBlockInfo(BlockType.SaveLocationSetting).BlockData.Length > 0)
                        {
                            headerBlockInfoList.Add(GetBlockInfo(BlockType.SaveLocationHeader));
                        }
                        if (GetBlockInfo(BlockType.CameraReceiveTargetSetting).BlockData.Length > 0)
                        {
                            headerBlockInfoList.Add(GetBlockInfo(BlockType.CameraReceiveTargetHeader));
                        }
                        // Presence is judged by stored keys, so a child set to an empty array
                        // still pulls this header in, possibly with a table of zero children.
                        if (IsRequiredRecorderVer07SettingHeader())
                        {
                            headerBlockInfoList.Add(GetBlockInfo(BlockType.RecorderVer07SettingHeader));
                        }

                        // Joined under SettingHeader, so this block carries the same ID and
                        // version as the online header.
                        var blockInfo = JoinBlockData(BlockType.SettingHeader, headerBlockInfoList, null, calcCRCDelegate);
                        return blockInfo;
                    }
                case BlockType.SettingHeader:
                    {
                        // Unlike the offline form, this list always includes the offline-monitor
                        // header and appends the shared-file-label header last when
                        // SfcCollectSetting is stored. The order of additions is the order of the
                        // table records written.
                        var headerBlockInfoList = new List<BlockInfo>
                        {
                            GetBlockInfo(BlockType.RecordingSettingHeader),
                            GetBlockInfo(BlockType.CompressedSettingHeader),
                            GetBlockInfo(BlockType.DeviceListHeader),
                            GetBlockInfo(BlockType.FileListHeader),
                        };
                        if (GetBlockInfo(BlockType.SaveLocationSetting).BlockData.Length > 0)
                        {
                            headerBlockInfoList.Add(GetBlockInfo(BlockType.SaveLocationHeader));
                        }
                        headerBlockInfoList.Add(GetBlockInfo(BlockType.OfflineMonitorFunctionSettingHeader));
                        if (GetBlockInfo(BlockType.CameraReceiveTargetSetting).BlockData.Length > 0)
                        {
                            headerBlockInfoList.Add(GetBlockInfo(BlockType.CameraReceiveTargetHeader));
                        }
                        if (IsRequiredRecorderVer07SettingHeader())
                        {
                            headerBlockInfoList.Add(GetBlockInfo(BlockType.RecorderVer07SettingHeader));
                        }
                        if (IsRequiredSfcCollectSettingHeader())
                        {
                            headerBlockInfoList.Add(GetBlockInfo(BlockType.SfcCollectSettingHeader));
                        }

                        var blockInfo = JoinBlockData(BlockType.SettingHeader, headerBlockInfoList, null, calcCRCDelegate);
                        return blockInfo;
                    }

                case BlockType.RecordingSettingHeader:
                    {
                        // Each child is rewrapped with the BlockType constructor, which stamps the
                        // supported version, so versions read from the file are not carried over.
                        // Children that are not stored come back empty and are written with
                        // OffsetNone.
                        var blockInfoList = new List<BlockInfo>
                        {
                            new BlockInfo(BlockType.CollectSetting, GetBlockInfo(BlockType.CollectSetting).BlockData),
                            new BlockInfo(BlockType.RecordingTypeSetting, GetBlockInfo(BlockType.RecordingTypeSetting).BlockData),
                            new BlockInfo(BlockType.SaveTriggerSetting, GetBlockInfo(BlockType.SaveTriggerSetting).BlockData),
                            new BlockInfo(BlockType.SavePathSetting, GetBlockInfo(BlockType.SavePathSetting).BlockData),
                        };

                        var blockInfo = JoinBlockData(blockType, blockInfoList, null, calcCRCDelegate);
                        return blockInfo;
                    }

                case BlockType.CompressedSettingHeader:
                    {
                        // This uses the stored CompressedSettingHeader block, which holds the
                        // header bytes left over by SplitAllBlockData or set through SetBlockData.
                        // Those bytes are written back as headerBlockData around a freshly joined
                        // CompressedSetting child. When no such block is stored, no header bytes
                        // are written.
                        BlockInfo headerBlockInfo;
                        blockInfoDictionary.TryGetValue(BlockType.CompressedSettingHeader, out headerBlockInfo);

                        var blockInfoList = new List<BlockInfo>
                        {
                            new BlockInfo(BlockType.CompressedSetting, GetBlockInfo(BlockType.CompressedSetting).BlockData),
                        };

                        // This is the only header that passes adjustSizeFlag, so its joined length
                        // is padded to a multiple of four.
                        var blockInfo = JoinBlockData(blockType, blockInfoList, headerBlockInfo?.BlockData, calcCRCDelegate, adjustSizeFlag: true);
                        return blockInfo;
                    }

                case BlockType.DeviceListHeader:
                    {
                        // DeviceListDetailInfo is the one type whose supported version is 2. When
                        // it has data it keeps the version of the stored block: the file's version
                        // if it came from SetFileData, or 2 if it came from SetBlockData.
                        var deviceListDetailInfo = GetBlockInfo(BlockType.DeviceListDetailInfo);
                        var deviceListDetailInfoBlockInfo = new BlockInfo(BlockType.DeviceListDetailInfo, deviceListDetailInfo.BlockData);
                        if (deviceListDetailInfo.BlockData.Length == 0)
                        {
                            deviceListDetailInfoBlockInfo.BlockVersion = 1;     // ヘッダブロックのサイズの関係でデフォルトでもVer1は追加する
                        }
                        else
                        {
                            deviceListDetailInfoBlockInfo.BlockVersion = deviceListDetailInfo.BlockVersion;
                        }

                        // The first three children are always listed and written with OffsetNone
                        // when empty.
                        var blockInfoList = new List<BlockInfo>
                        {
                            new BlockInfo(BlockType.DeviceListInfo, GetBlockInfo(BlockType.DeviceListInfo).BlockData),
                            deviceListDetailInfoBlockInfo,
                            new BlockInfo(BlockType.DeviceTriggerInfo, GetBlockInfo(BlockType.DeviceTriggerInfo).BlockData),
                        };

                        // The Bit device child is left out entirely when empty instead of being
                        // written with OffsetNone, so the header has three or four records.
                        var bitDeviceListDetailInfoBlockInfo = new BlockInfo(BlockType.BitDeviceListDetailInfo, GetBlockInfo(BlockType.BitDeviceListDetailInfo).BlockData);
                        if (bitDeviceListDetailInfoBlockInfo.BlockData.Length > 0)
                        {
                            blockInfoList.Add(bitDeviceListDetailInfoBlockInfo);
                        }

                        var blockInfo = JoinBlockData(blockType, blockInfoList, null, calcCRCDelegate);
                        return blockInfo;
                    }

                case BlockType.FileListHeader:
                    {
                        // Both file-list children are always listed, and each is written with
                        // OffsetNone when empty.
                        var blockInfoList = new List<BlockInfo>
                        {
                            new BlockInfo(BlockType.FileListType1, GetBlockInfo(BlockType.FileListType1).BlockData),
                            new BlockInfo(BlockType.FileListType2, GetBlockInfo(BlockType.FileListType2).BlockData),
                        };

                        var blockInfo = JoinBlockData(blockType, blockInfoList, null, calcCRCDelegate);
                        return blockInfo;
                    }

                case BlockType.SaveLocationHeader:
                    {
                        // This header is built even when its child is empty, but the
                        // setting-header cases include it only when SaveLocationSetting has data.
                        var blockInfoList = new List<BlockInfo>
                        {
                            new BlockInfo(BlockType.SaveLocationSetting, GetBlockInfo(BlockType.SaveLocationSetting).BlockData),
                        };

                        var blockInfo = JoinBlockData(blockType, blockInfoList, null, calcCRCDelegate);
                        return blockInfo;
                    }

                case BlockType.OfflineMonitorFunctionSettingHeader:
                    {
                        // Always built, and in the online setting header always included, so an
                        // empty IndexRegisterParameter still yields one OffsetNone record.
                        var blockInfoList = new List<BlockInfo>
                        {
                            new BlockInfo(BlockType.IndexRegisterParameter, GetBlockInfo(BlockType.IndexRegisterParameter).BlockData),
                        };

                        var blockInfo = JoinBlockData(blockType, blockInfoList, null, calcCRCDelegate);
                        return blockInfo;
                    }

                case BlockType.CameraReceiveTargetHeader:
                    {
                        // The setting-header cases include this header only when
                        // CameraReceiveTargetSetting has data.
                        var blockInfoList = new List<BlockInfo>
                        {
                            new BlockInfo(BlockType.CameraReceiveTargetSetting, GetBlockInfo(BlockType.CameraReceiveTargetSetting).BlockData),
                        };

                        var blockInfo = JoinBlockData(blockType, blockInfoList, null, calcCRCDelegate);
                        return blockInfo;
                    }

                case BlockType.RecorderVer07SettingHeader:
                    {
                        // Only non-empty children are kept, unlike in the other headers. OrderBy
                        // sorts by BlockID value, 0x61 to 0x64, which is the order of the list. If
                        // all four are empty, the header still has a table with a count of zero.
                        var blockInfoList = new List<BlockInfo>
                        {
                            new BlockInfo(BlockType.SaveTriggerCPUStopErrorSetting, GetBlockInfo(BlockType.SaveTriggerCPUStopErrorSetting).BlockData),
                            new BlockInfo(BlockType.SaveTriggerTimeoutSetting, GetBlockInfo(BlockType.SaveTriggerTimeoutSetting).BlockData),
                            new BlockInfo(BlockType.SavePathWithCommentSetting, GetBlockInfo(BlockType.SavePathWithCommentSetting).BlockData),
                            new BlockInfo(BlockType.CameraEventSetting, GetBlockInfo(BlockType.CameraEventSetting).BlockData),
                        };
                        // オフラインモニター登録情報用に保存時の順序を保つ
                        blockInfoList = blockInfoList.Where(b => b.BlockData.Length > 0).OrderBy(b => (ushort)b.BlockID).ToList();

                        var blockInfo = JoinBlockData(blockType, blockInfoList, null, calcCRCDelegate);
                        return blockInfo;
                    }

                case BlockType.SfcCollectSettingHeader:
                    {
                        // The setting-header cases include this header only when
                        // IsRequiredSfcCollectSettingHeader reports the child as stored.
                        var blockInfoList = new List<BlockInfo>
                        {
                            new BlockInfo(BlockType.SfcCollectSetting, GetBlockInfo(BlockType.SfcCollectSetting).BlockData),
                        };

                        var blockInfo = JoinBlockData(blockType, blockInfoList, null, calcCRCDelegate);
                        return blockInfo;
                    }

                default:
                    BlockInfo value;
                    // Leaf blocks come back as the same instance held in the dictionary, so
                    // setting BlockVersion on the result also changes the stored block.
                    if (blockInfoDictionary.TryGetValue(blockType, out value))
                    {
                        return value;
                    }
                    break;
            }
            // Anything not stored comes back as an empty block with the type's mapped ID and
            // supported version, never null. This is why the header cases can test
            // BlockData.Length directly.
            return new BlockInfo(blockType, new byte[0]);
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <returns>「記録設定（圧縮設定） - ヘッダ」のブロックデータ</returns>
        public byte[] GetCompressedSettingHeaderBlockData()
        {
            // A CompressedSettingHeader block must have been stored by SetFileData or SetBlockData
            // first. Otherwise value stays null, and reading BlockData throws
            // NullReferenceException.
            BlockInfo value;
            blockInfoDictionary.TryGetValue(BlockType.CompressedSettingHeader, out value);
            return value.BlockData;
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <param name="blockType">ブロックタイプ</param>
        /// <param name="blockData">ブロックデータ</param>
        public void SetBlockData(BlockType blockType, byte[] blockData)
        {
            // Removing first keeps Add from throwing on an existing key. Passing null deletes the
            // block, while an empty array stores a block that IsExistBlock reports as present. The
            // stored block gets the supported version. For header types that GetBlockInfo
            // rebuilds, the stored bytes are ignored, except for CompressedSettingHeader, whose
            // stored bytes become the header data.
            blockInfoDictionary.Remove(blockType);
            if (blockData != null)
            {
                blockInfoDictionary.Add(blockType, new BlockInfo(blockType, blockData));
            }
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <returns>バージョンチェック</returns>
        public bool CheckBlockVersion()
        {
            // Checks the versions recorded by the last SetFileData, nested headers included. With
            // no file loaded the dictionary is empty and the result is true. It stops with false
            // at the first ID that is None, has no BlockType, or carries a version above the
            // supported one.
            foreach (var pair in blockVersionDictionary)
            {
                var blockID = pair.Key;
                var blockVersion = pair.Value;
                if (blockID == BlockID.None)
                {
                    return false;
                }

                BlockType blockType;
                // IDs dropped by SetFileData because they have no BlockType still fail here,
                // because their versions were recorded before the lookup.
                if (!TryGetBlockType(blockID, out blockType))
                {
                    return false;
                }

                // Lower versions pass: a DeviceListDetailInfo block of version 1 or 2 is accepted,
                // and version 3 is not.
                if (blockVersion > GetSupportedVersion(blockType))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the number of zero bytes that bring blockSize up to the next multiple of
        /// AdjustSizeUnit, which is 4. The outer modulo turns the already-aligned case into 0
        /// instead of 4: 50 gives (4 − 2) % 4 = 2, 52 gives (4 − 0) % 4 = 0, and 53 gives 3.
        /// </summary>
        public static uint GetAdjustSize(uint blockSize)
        {
            return (AdjustSizeUnit - (blockSize % AdjustSizeUnit)) % AdjustSizeUnit;
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <param name="blockType">ブロックタイプ</param>
        /// <returns>ブロックが存在するかを取得する。</returns>
        public bool IsExistBlock(BlockType blockType)
        {
            // Tests key presence only, so a stored empty array counts. Header types that
            // GetBlockInfo rebuilds count only if bytes were stored under them.
            return blockInfoDictionary.ContainsKey(blockType);
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <returns>「記録設定拡張 - ヘッダ」が必要か</returns>
        public bool IsRequiredRecorderVer07SettingHeader()
        {
            // True when any of the four children under the extension #2 header is stored, even
            // with empty data. Both setting-header cases of GetBlockInfo use it to decide whether
            // to add that header.
            return IsExistBlock(BlockType.SaveTriggerCPUStopErrorSetting)
                || IsExistBlock(BlockType.SaveTriggerTimeoutSetting)
                || IsExistBlock(BlockType.SavePathWithCommentSetting)
                || IsExistBlock(BlockType.CameraEventSetting);
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <returns>「記録設定（共有ファイルラベル記録設定） - ヘッダ」が必要か</returns>
        public bool IsRequiredSfcCollectSettingHeader()
        {
            // Like the check above, this tests only whether a key exists, so an empty
            // SfcCollectSetting still adds the shared-file-label header to the online setting
            // header.
            return IsExistBlock(BlockType.SfcCollectSetting);
        }



        /// <summary>
        /// ブロックタイプからブロックIDを取得する。
        /// </summary>
        /// <param name="blockType">ブロックタイプ</param>
        /// <returns>ブロックID</returns>
        private static BlockID GetBlockID(BlockType blockType)
        {
            BlockID blockID;
            // Types absent from BlockIDDictionary, such as SettingHeaderForOffline, map to
            // BlockID.None, which is also the ID of FileInfo.
            if (BlockIDDictionary.TryGetValue(blockType, out blockID))
            {
                return blockID;
            }
            return BlockID.None;
        }

        /// <summary>
        /// ブロックIDからブロックタイプを取得する。
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="blockType">ブロックタイプ</param>
        /// <returns>処理結果 = { true : 正常, false : 異常 }</returns>
        private static bool TryGetBlockType(BlockID blockID, out BlockType blockType)
        {
            // Linear search over BlockIDDictionary. Each BlockID appears there once, so at most
            // one type matches. BlockID.None maps back to FileInfo, and on failure the out value
            // is also FileInfo, so only the return value tells the two apart.
            blockType = BlockType.FileInfo;
            foreach (var pair in BlockIDDictionary)
            {
                if (pair.Value == blockID)
                {
                    blockType = pair.Key;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ブロックデータを分割
        /// </summary>
        /// <param name="blockInfo">ブロック情報</param>
        /// <param name="blockVersionDictionary">ブロックバージョンの辞書</param>
        /// <param name="blockCRCDictionary">ブロックCRCの辞書</param>
        /// <returns>ブロック情報 リスト</returns>
        private static List<BlockInfo> SplitAllBlockData(BlockInfo blockInfo, Dictionary<BlockID, ushort> blockVersionDictionary, Dictionary<BlockID, ulong> blockCRCDictionary)
        {
            // Flattens a tree of header tables into a list of non-empty blocks. It recurses into
            // every nested header, keeps each level's leftover header bytes as a block of that
            // header's ID, and records every version it meets on the way.
            var list = new List<BlockInfo>();

            // SplitBlockData also fills blockCRCDictionary, so a single dictionary collects the
            // CRCs of every table at every depth.
            foreach (var splitBlockInfo in SplitBlockData(blockInfo, blockCRCDictionary))
            {
                switch (splitBlockInfo.BlockID)
                {
                    case BlockID.SettingHeader:
                    case BlockID.RecordingSettingHeader:
                    case BlockID.CompressedSettingHeader:
                    case BlockID.SaveLocationHeader:
                    case BlockID.OfflineMonitorFunctionSettingHeader:
                    case BlockID.CameraReceiveTargetHeader:
                    case BlockID.RecorderVer07SettingHeader:
                    case BlockID.SfcCollectSettingHeader:
                    case BlockID.DeviceListHeader:
                    case BlockID.FileListHeader:
                        // ヘッダブロックを再帰的に処理する。
                        if (splitBlockInfo.BlockID != blockInfo.BlockID)
                        {
                            // A header item with a different ID from the parent is a nested table.
                            // Its version is recorded and its data is split again, so its own
                            // leftover header bytes come back under its ID. An empty nested header
                            // contributes only its version.
                            blockVersionDictionary.Add(splitBlockInfo.BlockID, splitBlockInfo.BlockVersion);
                            if (splitBlockInfo.BlockData.Length > 0)
                            {
                                list.AddRange(SplitAllBlockData(splitBlockInfo, blockVersionDictionary, blockCRCDictionary));
                            }
                        }
                        else
                        {
                            // A header item with the parent's own ID is the block of header bytes
                            // that SplitBlockData returns first. It is kept as a block of that
                            // type, which is how the CompressedSettingHeader header bytes reach
                            // blockInfoDictionary.
                            if (splitBlockInfo.BlockData.Length > 0)
                            {
                                list.Add(splitBlockInfo);
                            }
                        }
                        break;

                    default:
                        // Every leaf's version is recorded even when its data is empty, but only
                        // non-empty leaves are returned, so children written with OffsetNone read
                        // back as absent blocks. Add throws ArgumentException if an ID repeats
                        // anywhere in the tree.
                        blockVersionDictionary.Add(splitBlockInfo.BlockID, splitBlockInfo.BlockVersion);
                        if (splitBlockInfo.BlockData.Length > 0)
                        {
                            list.Add(splitBlockInfo);
                        }
                        break;
                }
            }
            return list;
        }



        /// <summary>
        /// ブロック情報
        /// </summary>
        public class BlockInfo
        {
            /// <summary>
            /// ブロックID
            /// </summary>
            public BlockID BlockID { get; }

            /// <summary>
            /// ブロックバージョン
            /// </summary>
            public ushort BlockVersion { get; set; }

            /// <summary>
            /// ブロックデータ
            /// </summary>
            public byte[] BlockData { get; }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="blockType">ブロックタイプ</param>
            /// <param name="blockData">ブロックデータ</param>
            public BlockInfo(BlockType blockType, byte[] blockData)
            {
                // ID and version are derived from the type, so every block built from a BlockType
                // carries the supported version, or BlockID.None and version 0 for an unmapped
                // type.
                BlockID = GetBlockID(blockType);
                BlockVersion = GetSupportedVersion(blockType);
                // The array is stored as given, not copied, so later changes to the caller's array
                // show through this block.
                BlockData = blockData;
            }
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="blockID">ブロックID</param>
            /// <param name="blockVersion">ブロックバージョン</param>
            /// <param name="blockData">ブロックデータ</param>
            public BlockInfo(BlockID blockID, ushort blockVersion, byte[] blockData)
            {
                // This form keeps the ID and version exactly as given, which is how SplitBlockData
                // preserves what it read from the file.
                BlockID = blockID;
                BlockVersion = blockVersion;
                BlockData = blockData;
            }
        }
    }
}
