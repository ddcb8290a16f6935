/*
 * Turns one block of the recording device's buffer memory, held as an array of values in rawData,
 * into statuses, error codes, counters and display strings for the monitor. The private
 * BufferMemoryName enum gives each entry's index into rawData, and every property reads its
 * entries on each access, so results follow whatever rawData holds at that moment. Status combines
 * the device operating state with the collection function state, and StatusString,
 * StorablePeriodString and IsStoringPeriodDisplayed build on it, while ErrorStatusString builds on
 * ErrorStatus. The constructor offsets its block by DATA_SIZE times the element index (index 2
 * gives 400), and the static ReadBufferMemory reads count such blocks in one request.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using Recording.BusinessLogicLayer.Function.Online;

namespace Recording.BusinessLogicLayer.ModelData.Online.Monitor
{
    //
    // Summary:
    //     記録装置サービス情報（16進）を管理するクラスです。
    //
    internal class RecordingStatusArea : BufferMemory
    {
        /// <summary>
        /// バッファメモリアドレスです。
        /// </summary>
        internal const uint ADDRESS = 1500;

        /// <summary>
        /// バッファメモリデータサイズです。
        /// </summary>
        internal const uint DATA_SIZE = 200;

        /// <summary>
        /// 正常終了時エラーコード
        /// </summary>
        internal const ulong ErrorCodeNomal = 0;
        /// <summary>
        /// エラーコードの値の下限値
        /// </summary>
        internal const int ErrorCodeLowValue = 0x1000;
        /// <summary>
        /// エラーコードの値の上限値
        /// </summary>
        internal const int ErrorCodeHightValue = 0x3FFF;
        /// <summary>
        /// エラーコードが示す16進数の接頭辞
        /// </summary>
        internal const string ErrorCodePrefix = "H";
        /// <summary>
        /// ピリオド
        /// </summary>
        internal const string PeriodString = ".";
        #region Definition
        /// <summary>
        /// バッファメモリ要素名の列挙です。
        /// </summary>
        private enum BufferMemoryName
        {
            /// <summary>
            /// 記録準備情報（有れば1 無しで0）
            /// </summary>
            RecordingPreparation = 0,

            /// <summary>
            /// 記録動作情報（有れば1 無しで0）
            /// </summary>
            RecordingOperating = 1,

            /// <summary>
            /// 記録開始異常検出情報（記録開始異常検出で1 正常で0）
            /// </summary>
            RecordingStartError = 2,

            /// <summary>
            /// 記録開始エラーコード
            /// </summary>
            RecordingErrorCode = 3,

            /// <summary>
            /// ファイル格納トリガ取込違反（有れば1 無しで0）
            /// </summary>
            FileStoringTriggerMonitor = 4,

            /// <summary>
            /// ファイル格納（有って1 無しで0）
            /// </summary>
            RecordingFileStoring = 5,

            /// <summary>
            /// データ収集中（収集中に1 収集中以外で0）
            /// </summary>
            DataCollecting = 6,

            /// <summary>
            /// 溜込中（溜込中1 溜込中以外で0）
            /// </summary>
            AccumlateStatus = 7,

            /// <summary>
            /// ファイル格納完了（完了時に1 完了時以外で0）
            /// </summary>
            FileStoringComplete = 8,

            /// <summary>
            /// ファイル格納異常検出情報（格納異常で1 正常で0）
            /// </summary>
            FileStoringError = 9,

            /// <summary>
            /// ファイル格納完了/異常完了コード
            /// </summary>
            FileStoringCompleteCode = 10,

            /// <summary>
            /// 格納ファイルカウント値
            /// </summary>
            FileStoringCount = 11,

            /// <summary>
            /// 格納完了進捗状況詳細1
            /// </summary>
            StoringProgressDetail1 = 12,

            /// <summary>
            /// 格納完了進捗状況詳細2
            /// </summary>
            StoringProgressDetail2 = 13,

            /// <summary>
            /// 格納完了進捗状況
            /// </summary>
            StoringProgress = 14,

            /// <summary>
            /// ﾌｧｲﾙ格納ﾌｫﾙﾀﾊﾟｽ_先頭
            /// </summary>
            SettingFolderPath_start = 15,

            /// <summary>
            /// ﾌｧｲﾙ格納ﾌｫﾙﾀﾊﾟｽ_後端
            /// </summary>
            SettingFolderPath_end = 22,

            /// <summary>
            /// 記録先フォルダへのパス_先頭
            /// </summary>
            RecordingFilePath_start = 23,

            /// <summary>
            /// 記録先フォルダへのパス_後端
            /// </summary>
            RecordingFilePath_end = 55,

            /// <summary>
            /// 記録開始トリガ取込カウント値
            /// </summary>
            RecordingStartTriggerCount = 75,

            /// <summary>
            /// 記録開始トリガ取込違反カウント値
            /// </summary>
            InvalidRecordingStartTriggerCount = 76,

            /// <summary>
            /// ファイル格納開始トリガ取込カウント値
            /// </summary>
            FileStoringTriggerCount = 77,

            /// <summary>
            /// ファイル格納開始トリガ取込違反カウント値
            /// </summary>
            InvalidFileStoringTriggerCount = 78,

            /// <summary>
            /// 設定周期値L
            /// </summary>
            CollectInterval_low = 79,

            /// <summary>
            /// 実測周期値H
            /// </summary>
            CollectInterval_high = 80,

            /// <summary>
            /// 設定サイズ値L
            /// </summary>
            CollectSize_low = 81,

            /// <summary>
            /// 実測サイズ値H
            /// </summary>
            CollectSize_high = 82,

            /// <summary>
            /// 設定期間値L
            /// </summary>
            CollectPeriod_low = 83,

            /// <summary>
            /// 実測収集期間値H
            /// </summary>
            CollectPeriod_high = 84,

            /// <summary>
            /// 記録バッファメモリ状態
            /// </summary>
            RecordingBufferStatus = 85,

            /// <summary>
            /// プラットフォームスキャンタイム増加量ms
            /// </summary>
            PlatformCollectTime_ms,

            /// <summary>
            /// プラットフォームスキャンタイム増加量μs
            /// </summary>
            PlatformCollectTime_us,

            /// <summary>
            /// 記録装置スキャンタイム増加量ms
            /// </summary>
            RecorderCollectTime_ms,

            /// <summary>
            /// 記録装置スキャンタイム増加量μs
            /// </summary>
            RecorderCollectTime_us,

            /// <summary>
            /// 記録装置動作状態
            /// </summary>
            RecordingStatus = 91,

            /// <summary>
            /// 情報収集機能動作状態
            /// </summary>
            CollectionFunctionOperationStatus
        }

        /// <summary>
        /// 情報収集機能動作状態の列挙です。
        /// </summary>
        internal enum CollectionFunctionOperationStatus
        {
            /// <summary>
            /// 未実行
            /// </summary>
            CSuspended = 0,

            /// <summary>
            /// 停止予約中
            /// </summary>
            CStopReserved = 1,

            /// <summary>
            /// 記録設定異常
            /// </summary>
            CRecordingSettingError = 2,

            /// <summary>
            /// 軽度の異常
            /// </summary>
            CModeratelyAbnormal = 3,

            /// <summary>
            /// 収集中
            /// </summary>
            SCollecting = 4,

            /// <summary>
            /// 停止トリガ成立
            /// </summary>
            SSaveTriggerEstablished = 5,

            /// <summary>
            /// 格納中
            /// </summary>
            SSaving = 6,

            /// <summary>
            /// 待機中
            /// </summary>
            RWaiting = 7,

            /// <summary>
            /// 収集トリガ未成立
            /// </summary>
            RTriggerNotEstablished = 8,

            /// <summary>
            /// 収集トリガ成立
            /// </summary>
            RTriggerEstablished = 9,

            /// <summary>
            /// 記録完了
            /// </summary>
            RCollectionCompleted = 10,

            /// <summary>
            /// 保存中
            /// </summary>
            RSaving = 11,
        }

        /// <summary>
        /// 溜込状態の列挙です。
        /// </summary>
        internal enum RecordingAccumlateStatus
        {
            /// <summary>
            /// 溜込データなし
            /// </summary>
            DataNothing = 0,

            /// <summary>
            /// 溜込データあり
            /// </summary>
            DataExist = 1,
        }

        /// <summary>
        /// 記録異常ステータスの列挙です。
        /// </summary>
        internal enum RecordingErrorStatus
        {
            /// <summary>
            /// 正常
            /// </summary>
            None = 0,

            /// <summary>
            /// 記録開始異常
            /// </summary>
            StartError = 1,

            /// <summary>
            /// 格納異常
            /// </summary>
            StoringError = 2,

            /// <summary>
            /// その他の異常
            /// </summary>
            OtherError = 3,
        }

        /// <summary>
        /// 記録装置動作状態の列挙です。
        /// </summary>
        internal enum RecordingServiceStatus
        {
            /// <summary>
            /// 停止
            /// </summary>
            Suspended = 0,

            /// <summary>
            /// 実行準備中
            /// </summary>
            InPreparation = 1,

            /// <summary>
            /// 実行中
            /// </summary>
            Running = 2,
        }

        /// <summary>
        /// 記録装置ステータスの列挙です。
        /// </summary>
        internal enum RecordingStatus
        {
            /// <summary>
            /// 記録無し
            /// </summary>
            Stop = 0,

            /// <summary>
            /// 記録準備中
            /// </summary>
            InPreparation = 1,

            /// <summary>
            /// 記録中（データ収集中）
            /// </summary>
            Running = 2,

            /// <summary>
            /// 記録中（保存トリガ成立）
            /// </summary>
            SaveTriggerEstablished = 3,

            /// <summary>
            /// 記録中（保存中）
            /// </summary>
            Saving = 4,

            /// <summary>
            /// 不明
            /// </summary>
            Unknown = 5,
        }
        #endregion
        #region Property
        /// <summary>
        /// 記録装置のステータスです。
        /// </summary>
        internal RecordingStatus Status
        {
            get
            {
                // The operating state is read from index 91. Values 0, 1 and 2 are mapped, and
                // anything else falls through to Unknown.
                switch ((RecordingServiceStatus)rawData[(int)BufferMemoryName.RecordingStatus])
                {
                    case RecordingServiceStatus.Suspended:
                        //記録装置動作状態:停止 ⇒ 未実行
                        return RecordingStatus.Stop;
                    case RecordingServiceStatus.InPreparation:
                        //記録装置動作状態:実行準備中（※） ⇒ 準備中
                        return RecordingStatus.InPreparation;
                    case RecordingServiceStatus.Running:
                        // The collection function state is consulted only while the device reports
                        // Running. It sits at index 92, because its enum member follows
                        // RecordingStatus = 91 without an explicit value.
                        switch ((CollectionFunctionOperationStatus)rawData[(int)BufferMemoryName.CollectionFunctionOperationStatus])
                        {
                            // Function states 0, 2 and 3 show as Stop even though the device
                            // itself is running.
                            case CollectionFunctionOperationStatus.CSuspended:
                            case CollectionFunctionOperationStatus.CRecordingSettingError:
                            case CollectionFunctionOperationStatus.CModeratelyAbnormal:
                                //情報収集機能動作状態: 未実行／記録トリガ未成立（特別収集）／記録設定異常（通常、高速、フレキシブル）／軽度の異常（特別収集） ⇒ 未実行
                                return RecordingStatus.Stop;
                            // Function states 4, 7, 8 and 10 map here. Example: operating state 2
                            // with function state 8 gives Running.
                            case CollectionFunctionOperationStatus.SCollecting:
                            case CollectionFunctionOperationStatus.RWaiting:
                            case CollectionFunctionOperationStatus.RTriggerNotEstablished:
                            case CollectionFunctionOperationStatus.RCollectionCompleted:
                                //情報収集機能動作状態: 収集中／待機中（特別収集）／収集トリガ未成立（通常、高速、フレキシブル）／記録完了（通常、高速、フレキシブル）
                                return RecordingStatus.Running;
                            // Function states 5 and 9 both report SaveTriggerEstablished.
                            case CollectionFunctionOperationStatus.SSaveTriggerEstablished:
                            case CollectionFunctionOperationStatus.RTriggerEstablished:
                                // 情報収集機能動作状態: 停止トリガ成立（通常）／収集トリガ成立（高速、フレキシブル）
                                return RecordingStatus.SaveTriggerEstablished;
                            // Function states 1, 6 and 11 report Saving, so a stop reservation
                            // already appears as saving and StatusString shows the storing
                            // progress for it.
                            case CollectionFunctionOperationStatus.CStopReserved:
                            case CollectionFunctionOperationStatus.SSaving:
                            case CollectionFunctionOperationStatus.RSaving:
                                // 情報収集機能動作状態: 停止予約中／格納中（通常）／保存中（高速、フレキシブル）
                                return RecordingStatus.Saving;
                            // Function states above 11 have no mapping and give Unknown.
                            default:
                                // 上記以外の場合
                                return RecordingStatus.Unknown;
                        }
                    default:
                        //上記以外の場合
                        return RecordingStatus.Unknown;
                }
            }
        }

        /// <summary>
        /// 記録装置のステータス文字列です。
        /// </summary>
        internal string StatusString
        {
            get
            {
                // Each access recomputes Status from rawData, so the string always matches the
                // current raw values.
                switch (Status)
                {
                    case RecordingStatus.Stop:
                        //記録装置ステータスが「記録無し」の場合
                        return Properties.UIResources.UI_01030030;  //"記録無し"
                    case RecordingStatus.InPreparation:
                        //記録装置ステータスが「記録準備中」の場合
                        return Properties.UIResources.UI_01030032;  //"記録準備中"
                    case RecordingStatus.Running:
                        //記録装置ステータスが「記録中（データ収集中）」の場合
                        return Properties.UIResources.UI_01030035;  //"記録中（データ収集中）"
                    case RecordingStatus.SaveTriggerEstablished:
                        //記録装置ステータスが「記録中（保存トリガ成立）」の場合
                        return Properties.UIResources.UI_01030036;  //"記録中（保存トリガ成立）"
                    // Saving is the only case whose text carries a live value, the storing
                    // progress formatted into a template.
                    case RecordingStatus.Saving:
                        //記録装置ステータスが「記録中（保存中）」の場合
                        return RecordingStatusStoreString;
                    // Only Unknown reaches this branch, for example an operating state of 3 or a
                    // function state of 12.
                    default:
                        //上記以外の場合（実際にはありえない）
                        return Properties.UIResources.UI_00000013;  //"取得失敗"
                }
            }
        }

        /// <summary>
        /// 記録異常のステータスのステータスです
        /// </summary>
        internal RecordingErrorStatus ErrorStatus
        { 
            get
            {
                // The storing completion code is checked first, so when both codes are nonzero the
                // result is StoringError. Example: start code 0x1001 and storing code 0x2002 give
                // StoringError. Any nonzero value counts, even one outside 0x1000 to 0x3FFF.
                if (rawData[(int)BufferMemoryName.FileStoringCompleteCode] != ErrorCodeNomal)
                {
                    return RecordingErrorStatus.StoringError;
                }  
                if (rawData[(int)BufferMemoryName.RecordingErrorCode] != ErrorCodeNomal)
                { 
                    return RecordingErrorStatus.StartError;
                }
                // Both index 10 and index 3 are zero.
                return RecordingErrorStatus.None;
            }
        }

        /// <summary>
        /// 記録装置の異常ステータス文字列です。
        /// </summary>
        internal string ErrorStatusString
        {
            get
             {
                // A nonzero code below 0x1000 or above 0x3FFF still yields an error status here,
                // but the code-string properties then return the failure text instead of a hex
                // code.
                switch (ErrorStatus)
                {
                    case RecordingErrorStatus.StartError:
                        //記録装置ステータスが「記録開始異常」の場合
                        return RecordingStartErrorCodeString;
                    case RecordingErrorStatus.StoringError:
                        //記録装置ステータスが「格納異常」の場合
                        return RecordingFileSaveErrorCodeString;
                    case RecordingErrorStatus.None:
                        //記録装置ステータスが「正常」の場合
                        return Properties.UIResources.UI_01030042;// 正常
                    default:
                        //上記以外の場合（実際にはありえない）
                        return Properties.UIResources.UI_00000013;  //"取得失敗"
                }
             }
        }

        /// <summary>
        /// 格納完了進捗状況ステータス文字列（%単位で制限あり）
        /// </summary>
        internal string RecordingStatusStoreString
        {
            get
            {
                // StoringProgress is the decimal text of index 14. It is inserted into the
                // UI_01030034 template with invariant formatting, so output does not vary with the
                // user's locale.
                return string.Format(CultureInfo.InvariantCulture, Properties.UIResources.UI_01030034,
                    StoringProgress);
            }
        }


        /// <summary>
        /// 格納可能期間
        /// </summary>
        internal string StorablePeriodString
        {
            get
            {
                // Both conditions must hold. Status must be other than Stop or InPreparation, and
                // the accumulate flag at index 7 must be exactly 1. Example: Running with flag 0
                // gives the failure string.
                if (IsStoringPeriodDisplayed() && IsAccumlateStatusDataExist)
                {
                    // The period comes from index 84 as the high part and index 83 as the low
                    // part, with the high index passed first.
                    return WordToDWordDecString(
                        (int)BufferMemoryName.CollectPeriod_high,
                        (int)BufferMemoryName.CollectPeriod_low);
                }
                else
                {
                    return Properties.UIResources.UI_00000013; //取得失敗
                }
            }
        }

        /// <summary>
        /// Only Stop and InPreparation hide the period. Unknown counts as displayable.
        /// </summary>
        internal bool IsStoringPeriodDisplayed()
        {
            switch (Status)
            {
                case RecordingStatus.Stop:
                case RecordingStatus.InPreparation:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// 格納可能期間m秒val（ドキュメントにも使用する場合があるため）
        /// </summary>
        internal ulong StorablePeriodValue
        {
            get
            {
                // Unlike StorablePeriodString, returns the combined value from indices 84 and 83
                // without checking the status or the accumulate flag.
                return WordToDWord(
                    (int)BufferMemoryName.CollectPeriod_high,
                    (int)BufferMemoryName.CollectPeriod_low);
            }
        }

        /// <summary>
        /// 記録開始エラーコード文字列です。
        /// </summary>
        internal string RecordingStartErrorCodeString
        {
            get
            {
                // The start error code lives at index 3.
                ulong val = rawData[(int)BufferMemoryName.RecordingErrorCode];
                // Accepts 0x1000 through 0x3FFF inclusive. Zero and any value outside that range
                // give the failure string.
                if (ErrorCodeLowValue > val || ErrorCodeHightValue < val)
                {
                    return Properties.UIResources.UI_00000013; //取得失敗
                }
                // X4 pads to four upper-case hex digits, and every accepted value fits in four.
                // Example: 0x1A2B gives "H1A2B" and 0x1000 gives "H1000".
                return ErrorCodePrefix + val.ToString("X4", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// ファイル格納エラーコード文字列です。
        /// </summary>
        internal string RecordingFileSaveErrorCodeString
        {
            get
            {
                // The same range check and formatting as the start error code, applied to the
                // storing completion code at index 10.
                ulong val = rawData[(int)BufferMemoryName.FileStoringCompleteCode];
                if (ErrorCodeLowValue > val || ErrorCodeHightValue < val)
                {
                    return Properties.UIResources.UI_00000013; //取得失敗
                }
                return ErrorCodePrefix + val.ToString("X4", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// データ収集情報（溜込中）文字列です。
        /// </summary>
        internal string AccumlateStatus
        {
            get
            {
                // Only raw values 0 and 1 have texts. Any other value at index 7 gives the failure
                // string.
                switch ((RecordingAccumlateStatus)rawData[(int)BufferMemoryName.AccumlateStatus])
                {
                    case RecordingAccumlateStatus.DataNothing:
                        return Properties.UIResources.UI_01031110;  //"溜込データなし"
                    case RecordingAccumlateStatus.DataExist:
                        return Properties.UIResources.UI_01031111;  //"溜込データあり"
                    default:
                        return Properties.UIResources.UI_00000013;  //"取得失敗"
                }
            }
        }

        /// <summary>
        /// 溜込み記録中かどうか
        /// </summary>
        internal bool IsAccumlateStatusDataExist
        {
            get
            {
                // The value is compared as an int, so only a raw 1 counts. StorablePeriodString
                // relies on this flag.
                if ((int)RecordingAccumlateStatus.DataExist == (int)rawData[(int)BufferMemoryName.AccumlateStatus])
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 記録開始トリガ取込回数文字列です。
        /// </summary>
        internal string RecordingStartTriggerCount
        {
            get
            {
                // The trigger counters at indices 75 to 78 are shown as plain decimal with
                // invariant formatting and no digit grouping.
                return rawData[(int)BufferMemoryName.RecordingStartTriggerCount].ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 記録開始トリガ取込違反回数文字列です。
        /// </summary>
        internal string InvalidRecordingStartTriggerCount
        {
            get
            {
                return rawData[(int)BufferMemoryName.InvalidRecordingStartTriggerCount].ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// ファイル格納トリガ取込回数文字列です。
        /// </summary>
        internal string FileStoringTriggerCount
        {
            get
            {
                return rawData[(int)BufferMemoryName.FileStoringTriggerCount].ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// ファイル格納トリガ取込違反回数文字列です。
        /// </summary>
        internal string InvalidFileStoringTriggerCount
        {
            get
            {
                return rawData[(int)BufferMemoryName.InvalidFileStoringTriggerCount].ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// スキャンタイム間隔を示す記録装置情報
        /// </summary>
        internal string ScantimeExtension
        {
            get
            {
                // Reads only the millisecond entry at index 86. The microsecond entry at 87 and
                // the recorder entries at 88 and 89 are not used here.
                return rawData[(int)BufferMemoryName.PlatformCollectTime_ms].ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 記録設定状態情報:収集周期-設定値
        /// </summary>
        internal string StoringPeriod
        {
            get
            {
                // Combines index 80 as the high part with index 79 as the low part.
                return WordToDWordDecString(
                    (int)BufferMemoryName.CollectInterval_high,
                    (int)BufferMemoryName.CollectInterval_low);
            }
        }
        /// <summary>
        /// 記録設定状態情報:収集サイズ
        /// </summary>
        internal string StoringSize
        {
            get
            {
                // Combines index 82 as the high part with index 81 as the low part.
                return WordToDWordDecString(
                      (int)BufferMemoryName.CollectSize_high,
                      (int)BufferMemoryName.CollectSize_low);
            }
        }
        /// <summary>
        /// 格納ファイルカウント文字列です。
        /// </summary>
        internal string FileStoringCount
        {
            get
            {
                // The stored file count at index 11, as decimal text.
                return rawData[(int)BufferMemoryName.FileStoringCount].ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 格納完了進捗状況文字列です。
        /// </summary>
        internal string StoringProgress
        {
            get
            {
                // The progress value at index 14, as decimal text. RecordingStatusStoreString
                // consumes it.
                return rawData[(int)BufferMemoryName.StoringProgress].ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 記録先フォルダへのパスの文字列です
        /// </summary>
        internal string Path
        {
            get
            {
                // The path is built by appending each entry's text in address order.
                string path = string.Empty;

                // Walks indices 23 through 55 inclusive, 33 entries. The folder path entries at 15
                // to 22 are not read by this property.
                for (int address = (int)BufferMemoryName.RecordingFilePath_start; address <= (int)BufferMemoryName.RecordingFilePath_end; address++)
                {
                    string s = WordToString(address);
                    // An entry with no text ends the path.
                    if (string.IsNullOrEmpty(s))
                    {
                        if (!string.IsNullOrEmpty(path))
                        {
                            // Text already gathered is kept as the path, so a path that fills
                            // fewer than 33 entries stops at its first empty entry.
                            break;
                        }
                        // If the very first entry is empty, the UI_00000013 failure string is used
                        // instead of a path.
                        path = Properties.UIResources.UI_00000013;
                        break;//取得失敗

                    }
                    path += s;
                }
                // Every character outside the allowed ASCII set becomes a period. Example:
                // "C:\Log" becomes "C..Log". The replacement also runs over the failure string, so
                // any of its characters outside the set are turned into periods too.
                return Regex.Replace(path, "[^a-zA-Z0-9!#$%&'()\\+\\-=@\\[\\]^_`{}~]", ".");
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="index">
        /// 要素番号です。
        /// </param>
        public RecordingStatusArea(uint index) :
            base(ADDRESS, DATA_SIZE * index, DATA_SIZE)
        {

        }

        /// <summary>
        /// バッファメモリ呼出し
        /// </summary>
        /// <param name="count">
        /// 切り替え対象データの数
        /// </param>
        /// <param name="buffer">
        /// 切り替え対象データ配列（格納先）
        /// </param>
        /// <returns>
        /// 処理結果です。
        /// true：成功
        /// false：失敗
        /// </returns>
        internal static bool ReadBufferMemory(int count, out ulong[] buffer)
        {
            // The device string is built from ADDRESS alone, so the read always starts at the
            // first block, regardless of any instance's index.
            string device = GetDeviceString(ADDRESS);
            // The read length scales with the number of blocks. Example: count 3 gives 3 × 200 =
            // 600.
            uint dataSize = DATA_SIZE * (uint)count;
            // The accessor's result and buffer are passed straight back. No instance's rawData is
            // touched.
            return CommunicationAccessor.ReadBufferMemory(device, dataSize, out buffer);
        }
        #endregion
    }
}
