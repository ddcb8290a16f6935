/*
 * Runs the recording-setting workflow around a setting file and its version info: editing it in a
 * dialog and saving the result, converting between offline and online types, deleting, comparing
 * two files by block CRCs, and answering device-kind, label-list and SFC collection queries. Most
 * paths load entity data and device definitions, read the setting file and its version info, and
 * deserialize with RecordingSettingSerializerVer001, then serialize or convert back. Every switch
 * over SerializerResult treats OK and BlockVersionWarning as success and the other results as
 * failure. The editor, conversion and SFC-check methods dispose the holder, definition and mapping
 * instances they take, in using or finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.BusinessLogicLayer.Function.Setting.FileServer;
using Recording.BusinessLogicLayer.Function.Setting.Serializer;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.BusinessLogicLayer.ModelData.Setting.SFC;
using Recording.CallbackIF;
using Recording.DataAccessLayer.FileData.Setting;
using Recording.DataAccessLayer.FileReadWriter.Setting;
using Recording.InterfaceData;
using Recording.UserInterfaceLayer.Helper.ProgressForms;
using Recording.UserInterfaceLayer.Helper.ProgressForms.Engine;
using Recording.UserInterfaceLayer.View.Helper;
using Recording.UserInterfaceLayer.View.Setting;
using Recording.Utility.Checker;
using Recording.Utility.Holder;

namespace Recording.BusinessLogicLayer.Controller.Setting
{
    /// <summary>
    /// サンプリング設定 UI のメイン処理を提供する RecordingSettingController クラス。
    /// </summary>
    public class RecordingSettingController
    {
        /// <summary>サンプリング設定画面の起動時の初期化処理を行うSetupPhaseクラス。</summary>
        internal class RecordingSettingInitializePhase : Phase
        {
            /// <summary>
            /// サンプリング設定画面の起動時の初期化処理を行う RecordingSettingInitializePhase クラスのインスタンスを生成します。
            /// </summary>
            /// <param name="setting">プログレスフォーム設定。</param>
            /// <param name="function">サンプリング設定 / 機器ラベルリスト設定 画面起動のための初期化処理。</param>
            public RecordingSettingInitializePhase(ProgressSetting setting, Func<Procedure.Result> function) : base(setting)
            {
                // The phase holds the single initialization delegate given to the constructor, so
                // running this phase runs that delegate.
                this.AddItem(function);
            }
        }

        /// <summary>サンプリング設定 UI を表示します。</summary>
        /// <param name="owner">親ウィンドウの IWin32Window オブジェクト。</param>
        /// <param name="entityCallback">TelviVel のエンティティ情報取得のためのコールバック。</param>
        /// <param name="platformCallback">TelviVel のプラットフォーム情報取得のためのコールバック。</param>
        /// <param name="settingNo">サンプリング設定のインデックス。</param>
        /// <param name="settingFilePath">サンプリング設定ファイルのパス。</param>
        /// <returns>UI の実行結果。</returns>
        public DialogResult ShowRecordingSettingForm(IWin32Window owner, IEntityCallback entityCallback, IPlatformCallback platformCallback, int settingNo, string settingFilePath)
        {
            // These locals are assigned inside the initialization lambda and read later by the
            // dialog, the save code and the finally block. That is why they live outside the try
            // and start as null, and why cleanup disposes only those that were assigned.
            EntityDataHolder holder = null;
            DeviceDefinition deviceDefinition = null;
            DeviceMappingInfo deviceMappingInfo = null;
            RecordingSettingSerializerCallback callback = null;
            RecordingSettingSerializerVer001 serializer = null;
            RecordingSetting recordingSetting = null;
            // Starts as None and is raised during loading. The last assignment wins, so a reset
            // block found in the version info replaces a BlockVersionWarning message set by
            // deserialization.
            MainForm.LoadMessageType mainFormLoadMessage = MainForm.LoadMessageType.None;

            try
            {
                // 砂時計カーソルへの変更
                Cursor oldCursor = Cursor.Current;
                // The wait cursor covers entity loading and the progress phase. The cursor saved
                // here is put back once the planner returns.
                Cursor.Current = Cursors.WaitCursor;

                holder = EntityDataHolder.Instance;
                // Entity data must be loaded before the culture, string correction and master unit
                // checks below, because all of them read holder.EntityData.
                holder.LoadEntityData(entityCallback);

                // エンティティ情報のカルチャ情報がランゲージ情報に利用されるのを防ぐため
                // 表示中のスレッドのカルチャ情報に保持しているカルチャ情報設定を上書きして利用する。
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(holder.EntityData.Culture);

                // 環境依存文字の補正
                holder.EntityData.CorrectHostStationString();

                // サーバ通信できるようにしておく。
                FileServerCommunicationAccessor.Get(Online.ConnectTarget.CPU, platformCallback);

                // プログレスフォームの表示
                ProgressSetting progressSetting = new ProgressSetting()
                {
                    ProgressFormTitle = Recording.Properties.UIResources.UI_00000037,   // サンプリング設定
                    Style = ProgressSetting.ProgressStyle.Marquee,
                    Overview = Recording.Properties.UIResources.UI_00000038,
                    ProgressFormButton = Recording.Properties.UIResources.UI_00000002,  // キャンセル
                };

                // CPUユニットが見つからなかった場合
                if (holder.EntityData.MasterRecorderUnit == null)
                {
                    // メッセージボックスを出力
                    MessageHelper.ShowInformationMessage(owner, Recording.Properties.UIMessages.MI_02030007);
                    // Returning Cancel here skips the initialization phase, so no setting is read
                    // and the dialog is never shown. The finally block still runs its cleanup.
                    return DialogResult.Cancel;
                }

                // サンプリング設定画面の初期化を行う。
                Procedure.Result result = Procedure.Result.Init;
                // The three using blocks dispose in reverse order (phase, then planner, then
                // progress form) after planner.Execute returns. The lambda given to the phase does
                // the actual loading and writes its outputs into the locals declared at the top of
                // the method.
                using (var progressForm = new NoCancelProgressForm())
                using (var planner = new Planner(progressForm))
                using (RecordingSettingInitializePhase initializePhase = new RecordingSettingInitializePhase(progressSetting, () =>
                {
                    // 機種情報の読み込み
                    holder.LoadAdditionalData(EntityDataHolder.AdditionalLoadTarget.CollectTargetInfoList | EntityDataHolder.AdditionalLoadTarget.UnitMonitorItemInfoList);

                    // 機種別デバイス定義情報の読み込み
                    deviceDefinition = DeviceDefinition.Instance;

                    // サンプリング設定ファイルのデシリアライズに必要なクラスを初期化
                    recordingSetting = new RecordingSetting(settingNo);
                    // The same callback supplies CRC calculation for reading here, and compression
                    // and CRC for saving after the dialog. It is therefore kept in an outer local
                    // rather than inside the lambda.
                    callback = new RecordingSettingSerializerCallback(platformCallback);
                    // The serializer is reused after the dialog closes to serialize the edited
                    // setting.
                    serializer = new RecordingSettingSerializerVer001(callback);

                    // サンプリング設定ファイルの読み込み処理
                    mainFormLoadMessage = MainForm.LoadMessageType.None;
                    RecordingSettingFileData loadFileData;
                    RecordingSettingFileReadWriter.ReadFile(settingFilePath, out loadFileData, isOnlineData: false, calcCRCDelegate: callback.CalcCRC);
                    // When ReadFile yields no data, the default RecordingSetting created above for
                    // settingNo is kept. A missing file therefore opens the editor with a fresh
                    // setting and no load message.
                    if (loadFileData != null)
                    {
                        // バージョン情報ファイルの情報を読み込む
                        RecordingSettingVersionInfoFileData readVersionInfoFileData;
                        // The version info is stored in a separate file whose path is derived from
                        // the setting file path. It is read only when the setting file itself
                        // produced data.
                        RecordingSettingVersionInfoFileReadWriter.ReadFromVersionInfoFile(RecordingSettingVersionInfoFile.ConvertToVersionInfoFilePath(settingFilePath), out readVersionInfoFileData);

                        // サンプリング設定ファイルの読み込みを実施
                        RecordingSetting deserializedSetting;
                        // Deserialize takes both the setting data and the version info and returns
                        // a new RecordingSetting through its out parameter.
                        RecordingSettingSerializerVer001.SerializerResult deserializeResult = serializer.Deserialize(settingNo, loadFileData, readVersionInfoFileData, out deserializedSetting);

                        // エラー時の表示判定
                        switch (deserializeResult)
                        {
                            // Only OK and BlockVersionWarning replace recordingSetting. On
                            // NoCollectionTargetError or Error, the default setting for settingNo
                            // stays in place, no message is set, and the editor still opens.
                            case RecordingSettingSerializerVer001.SerializerResult.OK:
                                recordingSetting = deserializedSetting;
                                break;
                            case RecordingSettingSerializerVer001.SerializerResult.BlockVersionWarning:
                                recordingSetting = deserializedSetting;
                                // This value is handed to the MainForm constructor together with
                                // the deserialized setting.
                                mainFormLoadMessage = MainForm.LoadMessageType.BlockVersionWarning;
                                break;
                            case RecordingSettingSerializerVer001.SerializerResult.NoCollectionTargetError:
                                break;
                            case RecordingSettingSerializerVer001.SerializerResult.Error:
                                break;
                        }

                        // 解除ブロックが存在している場合
                        if (readVersionInfoFileData.ExistsResetBlock)
                        {
                            // This is assigned after the switch, so a reset block in the version
                            // info replaces any BlockVersionWarning message chosen above.
                            mainFormLoadMessage = MainForm.LoadMessageType.AlreadyExistsResetBlockWarning;
                        }
                    }

                    // 機種情報の設定
                    recordingSetting.CameraReceiveTargetSetting
                        .SetCamaraRecorderUnitData(holder.EntityData.GetCameraRecorderUnit(), holder.EntityData.GetCameraRecorderUnitUnkownParamState());

                    // デバイスマッピング情報の登録
                    deviceMappingInfo = DeviceMappingInfo.Instance;
                    // The mapping is created after recordingSetting is final, whether it came from
                    // the file or stayed default. The size and collect-time calculation on the
                    // next line reads both the mapping and that setting, so the order matters.
                    deviceMappingInfo.CreateDeviceMapping();
                    deviceMappingInfo.CalculateTotalSizeAndCollectTimeExtension(recordingSetting);

                    // The dialog below is shown only when the planner's result equals Complete.
                    return Procedure.Result.Complete;
                }))
                {
                    // These settings are applied to the progress form before the phase is queued
                    // and the planner runs. The phase was constructed with the same
                    // ProgressSetting object.
                    progressForm.InvokerApartmentState = ApartmentState.STA;
                    progressForm.SettingChange(progressSetting);
                    planner.Items.Enqueue(initializePhase);

                    // プログレスフォーム表示
                    result = planner.Execute(owner);
                }

                // 元の表示に戻す
                Cursor.Current = oldCursor;

                // Any result other than Complete skips the dialog and the save, but still falls
                // through to return OK.
                if (result == Procedure.Result.Complete)
                {
                    // The platform callback is placed in StaticInstanceHolder for exactly the
                    // lifetime of the dialog and is released when this using block ends.
                    using (new StaticInstanceHolder<IPlatformCallback>(platformCallback))
                    using (MainForm mainForm = new MainForm(recordingSetting, mainFormLoadMessage))
                    {
                        // ShowDialog blocks until the form closes. mainForm.RecordingSetting is
                        // then read as the edited setting to save.
                        DialogResult mainResult = mainForm.ShowDialog(owner);

                        // キャンセルの場合、終了
                        if (mainResult == DialogResult.Cancel) return mainResult;

                        RecordingSettingSerializerVer001.SerializerResult serializeResult;
                        RecordingSettingFileData recordingSettingFileData;
                        // The edited setting from the form is serialized, with the callback
                        // supplying compression and CRC calculation.
                        serializeResult = serializer.Serialize(mainForm.RecordingSetting, out recordingSettingFileData, callback.Compress, callback.CalcCRC);
                        switch (serializeResult)
                        {
                            // OK and BlockVersionWarning write the setting file and then rewrite
                            // its version info file. NoCollectionTargetError and Error leave both
                            // files untouched, and the method still returns OK.
                            case RecordingSettingSerializerVer001.SerializerResult.OK:
                            case RecordingSettingSerializerVer001.SerializerResult.BlockVersionWarning:
                                RecordingSettingFileReadWriter.WriteFile(settingFilePath, recordingSettingFileData, isOnlineData: false);

                                // バージョン情報ファイルの更新
                                bool existsResetBlock = false; // 基本は解除ブロックは書き込まない
                                RecordingSettingVersionInfoFileData writeVersionInfoFileData;
                                // existsResetBlock is always false here. Saving from the editor
                                // therefore writes version info without a reset block, even if one
                                // was reported when loading.
                                serializer.SerializeToExntendFileData(recordingSetting, existsResetBlock, out writeVersionInfoFileData);
                                // The version info path is derived from the same settingFilePath,
                                // so the pair read at load time is the pair overwritten here.
                                RecordingSettingVersionInfoFileReadWriter.WriteVersionInfoFile(RecordingSettingVersionInfoFile.ConvertToVersionInfoFilePath(settingFilePath), writeVersionInfoFileData);
                                break;

                            case RecordingSettingSerializerVer001.SerializerResult.NoCollectionTargetError:
                            case RecordingSettingSerializerVer001.SerializerResult.Error:
                                // 何もしない
                                break;
                        }
                    }
                }
                // OK is reached after a save attempt, after a serializer error, and when
                // initialization did not complete. Only a missing master recorder unit or a
                // cancelled dialog returns Cancel.
                return DialogResult.OK;
            }
            finally
            {
                // サーバ通信終了
                FileServerCommunicationAccessor.Release();

                // Disposal runs in reverse order of acquisition and skips nulls. An early return
                // or a failure inside the lambda can leave the later instances unassigned.
                deviceMappingInfo?.Dispose();
                deviceDefinition?.Dispose();
                holder?.Dispose();
            }
        }

        /// <summary>サンプリング設定ファイルを削除する。</summary>
        /// <param name="settingFilePath">サンプリング設定ファイルのパス。</param>
        public bool DeleteRecordingSettingFile(string settingFilePath)
        {
            // サンプリング設定ファイル本体を削除する。
            RecordingSettingFileReadWriter.DeleteFile(settingFilePath);

            // サンプリング設定バージョン情報ファイルを削除する。
            RecordingSettingVersionInfoFileReadWriter.DeleteVersionInfoFile(RecordingSettingVersionInfoFile.ConvertToVersionInfoFilePath(settingFilePath));

            // The body file is deleted before its version info file. The return value is always
            // true and carries nothing from the two delete calls.
            return true;
        }

        /// <summary>編集型式のサンプリング設定ファイルをオンライン型式に変更する。</summary>
        /// <param name="entityCallback">TelviVel のエンティティ情報取得のためのコールバック。</param>
        /// <param name="platformCallback">TelviVel のプラットフォーム情報取得のためのコールバック。</param>
        /// <param name="offlineSettingFilePath">編集型式のサンプリング設定ファイルのパス。</param>
        /// <param name="onlineSettingFilePath">オンライン型式のサンプリング設定ファイルのパス。</param>
        /// <param name="checkResult">ファイル型式変更時の変更検知結果。</param>
        /// <param name="versionCheckResult">バージョン確認の結果。</param>
        /// <returns>処理結果。</returns>
        public bool UpdateRecordingSettingFileToOnlineType(IEntityCallback entityCallback, IPlatformCallback platformCallback, string offlineSettingFilePath, string onlineSettingFilePath, out ushort checkResult, out bool versionCheckResult)
        {
            // 変更検知結果を初期化
            checkResult = 0;
            // Both outs start at their success values. An early false return therefore leaves
            // checkResult at 0 unless the conversion precheck fails, and leaves versionCheckResult
            // true unless a reset block was already seen.
            versionCheckResult = true;

            // The holder is disposed at the end of this using block on every return path,
            // including the early false returns.
            using (EntityDataHolder dataHolder = EntityDataHolder.Instance)
            {
                // エンティティデータの取得
                dataHolder.Load(entityCallback, EntityDataHolder.AdditionalLoadTarget.CollectTargetInfoList | EntityDataHolder.AdditionalLoadTarget.UnitMonitorItemInfoList);

                // シリアライザーコールバックを生成
                RecordingSettingSerializerCallback callback = new RecordingSettingSerializerCallback(platformCallback);

                // サンプリング設定ファイルの読込み
                RecordingSettingFileData readSettingFileDate;
                // A missing or unreadable offline file returns false with checkResult 0 and
                // versionCheckResult still true.
                if (!TryReadRecordingSettingFile(offlineSettingFilePath, callback, out readSettingFileDate))
                {
                    return false;
                }

                // バージョン情報ファイルの読込
                RecordingSettingVersionInfoFileData readExtendFileDate;
                // For offline data, version info comes from a separate file whose path is derived
                // from the setting path.
                RecordingSettingVersionInfoFileReadWriter.ReadFromVersionInfoFile(RecordingSettingVersionInfoFile.ConvertToVersionInfoFilePath(offlineSettingFilePath), out readExtendFileDate);

                // 解除ブロックが存在している場合
                if (readExtendFileDate.ExistsResetBlock)
                {
                    // A reset block in the version info only flags the version check. Conversion
                    // still continues.
                    versionCheckResult = false;
                }

                using (var definitionData = DeviceDefinition.Instance)
                {
                    // ファイル名からサンプリング設定番号を取得する
                    int collectableMaxCount = RecordingSettingFile.GetSettingNoFormFileName(System.IO.Path.GetFileName(offlineSettingFilePath));

                    // サンプリング設定ファイルを逆シリアライズする
                    RecordingSetting recordingSetting;
                    bool existsResetBlock;
                    // A deserialization failure returns false without touching checkResult.
                    // versionCheckResult may already be false from the version info.
                    if (!TryDeserializeRecordingSettingFileData(readSettingFileDate, readExtendFileDate, collectableMaxCount, callback, out recordingSetting, out existsResetBlock))
                    {
                        return false;
                    }

                    // 解除ブロックが存在している場合
                    if (existsResetBlock)
                    {
                        // The helper sets existsResetBlock when deserialization gave
                        // BlockVersionWarning. This is a second, independent way for
                        // versionCheckResult to become false.
                        versionCheckResult = false;
                    }

                    // サンプリング設定をオンライン型式のサンプリング設定ファイルに変換
                    PreChecker.Result preCheckResult;
                    RecordingSettingFileData onlineRecordingSettingFileDate;
                    // On conversion failure, the PreChecker result is reported as a ushort in
                    // checkResult; on success checkResult stays 0. Only the online setting file is
                    // written for this type, with no separate version info file.
                    if (!TryConvertToOnlineRecordingSettingFileData(recordingSetting, callback, out preCheckResult, out onlineRecordingSettingFileDate))
                    {
                        checkResult = (ushort)preCheckResult;
                        return false;
                    }

                    // オンライン型式のファイルを作成
                    RecordingSettingFileReadWriter.WriteFile(onlineSettingFilePath, onlineRecordingSettingFileDate, isOnlineData: true);
                }
            }

            return true;
        }

        /// <summary>オンライン型式のサンプリング設定ファイルを編集型式に変更する。</summary>
        /// <param name="entityCallback">TelviVel のエンティティ情報取得のためのコールバック。</param>
        /// <param name="platformCallback">TelviVel のプラットフォーム情報取得のためのコールバック。</param>
        /// <param name="onlineSettingFilePath">オンライン型式のサンプリング設定ファイルのパス。</param>
        /// <param name="offlineSettingFilePath">編集型式のサンプリング設定ファイルのパス。</param>
        /// <returns>処理結果。</returns>
        public bool UpdateRecordingSettingFileToOfflineType(IEntityCallback entityCallback, IPlatformCallback platformCallback, string onlineSettingFilePath, string offlineSettingFilePath)
        {
            // Unlike the online conversion, only the unit monitor item list is loaded as
            // additional data.
            using (EntityDataHolder dataHolder = EntityDataHolder.Instance)
            {
                // エンティティデータの取得
                dataHolder.Load(entityCallback, EntityDataHolder.AdditionalLoadTarget.UnitMonitorItemInfoList);

                // シリアライザーコールバックを生成
                RecordingSettingSerializerCallback callback = new RecordingSettingSerializerCallback(platformCallback);

                // オンライン型式のファイルの読込み
                RecordingSettingFileData readOnlineSettingFileDate;
                // The online file is read with isOnlineData true. If no data is produced, false is
                // returned before anything is written.
                RecordingSettingFileReadWriter.ReadFile(onlineSettingFilePath, out readOnlineSettingFileDate, isOnlineData: true, calcCRCDelegate: callback.CalcCRC);
                if (readOnlineSettingFileDate == null) return false;

                // バージョン情報ファイルの読込
                RecordingSettingVersionInfoFileData readExtendFileDate;
                // For the online type, version info is read from the online setting file itself,
                // not from a derived separate file.
                RecordingSettingVersionInfoFileReadWriter.ReadFromOnlineFile(onlineSettingFilePath, out readExtendFileDate);

                // ファイル名からサンプリング設定番号を取得する
                int collectableMaxCount = RecordingSettingFile.GetSettingNoFormFileName(System.IO.Path.GetFileName(onlineSettingFilePath));

                // サンプリング設定ファイルを逆シリアライズする
                RecordingSetting recordingSetting;
                bool existsResetBlock;
                // The existsResetBlock result is carried into the version info written at the end.
                // A BlockVersionWarning on the online data thus becomes a reset block flag in the
                // offline pair.
                if (!TryDeserializeRecordingSettingFileData(readOnlineSettingFileDate, readExtendFileDate, collectableMaxCount, callback, out recordingSetting, out existsResetBlock))
                {
                    return false;
                }

                // サンプリング設定を編集型式のサンプリング設定ファイルへ変換
                RecordingSettingFileData offlineRecordingSettingFileData;
                // ConvertToOffline reports only success or failure. On failure nothing has been
                // written yet.
                if (!new RecordingSettingConverterVer001().ConvertToOffline(recordingSetting, callback, out offlineRecordingSettingFileData))
                {
                    return false;
                }

                // サンプリング設定ファイルの作成
                RecordingSettingFileReadWriter.WriteFile(offlineSettingFilePath, offlineRecordingSettingFileData, isOnlineData: false);

                // バージョン情報ファイルの更新
                RecordingSettingVersionInfoFileData writeVersionInfoFileData;
                // A new serializer is created only to build version info from the deserialized
                // setting and the reset block flag. It is written after the offline setting file,
                // to the path derived from offlineSettingFilePath.
                new RecordingSettingSerializerVer001(callback).SerializeToExntendFileData(recordingSetting, existsResetBlock, out writeVersionInfoFileData);
                RecordingSettingVersionInfoFileReadWriter.WriteVersionInfoFile(RecordingSettingVersionInfoFile.ConvertToVersionInfoFilePath(offlineSettingFilePath), writeVersionInfoFileData);
            }

            return true;
        }

        /// <summary>サンプリング設定ファイル書込み時の内容確認</summary>
        /// <param name="sourceSettingFile">比較元のサンプリング設定ファイルのパス。</param>
        /// <param name="destinationSettingFile">比較先のサンプリング設定ファイルのパス。</param>
        /// <param name="isOnlineFile">サンプリング設定ファイルの型式がオンライン型式か。</param>
        /// <param name="verifyResult">ファイルの内容比較の結果。</param>
        /// <returns>処理結果。</returns>
        public bool VerifyRecordingSetingFile(string sourceSettingFile, string destinationSettingFile, bool isOnlineFile, out bool verifyResult)
        {
            // 引数チェック
            ArgumentChecker.IsNullOrEmpty(sourceSettingFile);
            // Both paths are checked before any file is read.
            ArgumentChecker.IsNullOrEmpty(destinationSettingFile);

            // ファイルの読み込み
            RecordingSettingFileData maxOfCollectionTargetSettingFile;
            RecordingSettingFileData currentSettingFile;
            // Both files are read with the same type flag and a CRC delegate that returns 0 for
            // any input, so this method needs no platform callback. The comparison below uses the
            // BlockCRCDictionary held in the read data.
            RecordingSettingFileReadWriter.ReadFile(sourceSettingFile, out maxOfCollectionTargetSettingFile, isOnlineData: isOnlineFile, calcCRCDelegate: _ => 0ul);
            RecordingSettingFileReadWriter.ReadFile(destinationSettingFile, out currentSettingFile, isOnlineData: isOnlineFile, calcCRCDelegate: _ => 0ul);

            // バージョン情報ファイルの読込
            RecordingSettingVersionInfoFileData sourceExntendFileDate;
            RecordingSettingVersionInfoFileData destinationExntendFileDate;
            // The version info source follows the file type: embedded in the file for online data,
            // or a separate derived file for offline data.
            if (isOnlineFile)
            {
                RecordingSettingVersionInfoFileReadWriter.ReadFromOnlineFile(sourceSettingFile, out sourceExntendFileDate);
                RecordingSettingVersionInfoFileReadWriter.ReadFromOnlineFile(destinationSettingFile, out destinationExntendFileDate);
            }
            else
            {
                RecordingSettingVersionInfoFileReadWriter.ReadFromVersionInfoFile(RecordingSettingVersionInfoFile.ConvertToVersionInfoFilePath(sourceSettingFile), out sourceExntendFileDate);
                RecordingSettingVersionInfoFileReadWriter.ReadFromVersionInfoFile(RecordingSettingVersionInfoFile.ConvertToVersionInfoFilePath(destinationSettingFile), out destinationExntendFileDate);
            }

            // バージョン情報の比較
            if (sourceExntendFileDate.FileVersion != destinationExntendFileDate.FileVersion || sourceExntendFileDate.ExistsResetBlock != destinationExntendFileDate.ExistsResetBlock)
            {
                // A differing file version or reset block flag makes verifyResult false without
                // comparing CRCs. The true return value only means the comparison ran.
                verifyResult = false;
                return true;
            }

            // CRCの比較
            var sourcePair = maxOfCollectionTargetSettingFile.BlockCRCDictionary.Where(x => !IsCrcCompareExcludedBlock(x.Key)).OrderBy(x => x.Key).ToList();
            var destinationPair = currentSettingFile.BlockCRCDictionary.Where(x => !IsCrcCompareExcludedBlock(x.Key)).OrderBy(x => x.Key).ToList();
            // Count is checked first because Zip stops at the shorter list; without it, [A:1]
            // against [A:1, B:2] would compare equal. For example, source {A:1, B:2, an excluded
            // block} against destination {B:2, A:1} both become [A:1, B:2], giving true; changing
            // B to 3 on one side gives false.
            verifyResult = sourcePair.Count == destinationPair.Count && sourcePair.Zip(destinationPair, (src, dst) => src.Key == dst.Key && src.Value == dst.Value).All(x => x);

            return true;
        }

        /// <summary>計測可能な機器種別を取得する。</summary>
        /// <param name="collectableDeviceKinds">計測可能な機器種別。</param>
        /// <returns>取得結果。</returns>
        public bool GetCollectableDeviceKinds(out CollectableDeviceKinds collectableDeviceKinds)
        {
            // The supported device list comes from the DeviceDefinition singleton and may be
            // narrowed below to safety devices only.
            List<Device> supportDeviceForDeviceLabelListDesignationList = DeviceDefinition.Instance.SupportDeviceListForDeviceLabelListDesignation;  // 機器ラベルリスト用設計情報のサポートデバイス一覧を取得する。
            DeviceLabelListDesignationInfo info = StaticInstanceHolder<DeviceLabelListDesignationInfo>.Instance;  // 設計情報を取得する
            // Without design info in StaticInstanceHolder there is nothing to base the answer on,
            // so the out value is null and false is returned.
            if (info == null)
            {
                collectableDeviceKinds = null;
                return false;
            }

            collectableDeviceKinds = new CollectableDeviceKinds();

            // サイクルタイムが安全入力の場合は、安全機器のデバイスのみをサポートする。
            if (info.IsSafetyCycleTime)
            {
                // Where with ToList builds a new list, so narrowing replaces the local reference
                // and leaves the singleton's list unchanged.
                supportDeviceForDeviceLabelListDesignationList = supportDeviceForDeviceLabelListDesignationList.Where(d => d.Specification.IsSafetyDevice).ToList();

                // サイクルタイムが安全入力の場合は、安全ラベルと共用ラベルのみ利用可能
                collectableDeviceKinds.SafetyLabel = true;
                // With a safety cycle time only safety and shared labels are enabled. Otherwise
                // all three label kinds are enabled, and the device list is left unfiltered.
                collectableDeviceKinds.SharedLabel = true;
                collectableDeviceKinds.StandardLabel = false;
            }
            else
            {
                // サイクルタイムが標準入力の場合は、すべてのラベルを許可する。
                collectableDeviceKinds.StandardLabel = true;
                collectableDeviceKinds.SharedLabel = true;
                collectableDeviceKinds.SafetyLabel = true;
            }

            // 種類の記号と、それがどの機器を表現しているか取得する。
            string[] splitAry;

            // Each label format is cut at its first '{' and only the leading text is kept, paired
            // with an empty first item. For example, a format "ABC{0}" gives ("", "ABC"), and a
            // format without '{' is kept whole.
            splitAry = DeviceSpecification.DeviceSpecificationGlobalLabel.DeviceFormat.Split('{');
            collectableDeviceKinds.DeviceSymbols.Add(new Tuple<string, string>(string.Empty, splitAry[0]));

            splitAry = DeviceSpecification.DeviceSpecificationLocalLabel.DeviceFormat.Split('{');
            collectableDeviceKinds.DeviceSymbols.Add(new Tuple<string, string>(string.Empty, splitAry[0]));

            splitAry = DeviceSpecification.DeviceSpecificationLocalLatchLabel.DeviceFormat.Split('{');
            collectableDeviceKinds.DeviceSymbols.Add(new Tuple<string, string>(string.Empty, splitAry[0]));

            splitAry = DeviceSpecification.DeviceSpecificationUnitLabel.DeviceFormat.Split('{');
            collectableDeviceKinds.DeviceSymbols.Add(new Tuple<string, string>(string.Empty, splitAry[0]));

            // The four label entries are always added first, even when the list is narrowed to
            // safety devices. Each remaining qualifying device then adds one entry, in list order.
            foreach (Device device in supportDeviceForDeviceLabelListDesignationList)
            {
                // ラベルは除外
                if (device.Specification.Category == DeviceSpecification.DeviceCategory.Label)
                {
                    // Label-category devices are skipped. Labels are represented only by the four
                    // format entries above.
                    continue;
                }
                // U3EnG devices are skipped before any symbol parsing.
                if (device.Specification.Kind == DeviceSpecification.DeviceKind.U3EnG)
                {
                    // U3EnG は対象外とする。
                    continue;
                }

                // The symbol has "3En" removed, then every "n", and is split at backslashes. For
                // example, "AB\CDn" becomes "AB\CD" and then ("AB", "CD"), while "Xn" becomes ("",
                // "X").
                splitAry = device.Specification.DeviceSymbol.Replace("3En", string.Empty).Replace("n", string.Empty).Split('\\');
                if (splitAry.Length == 2)
                {
                    collectableDeviceKinds.DeviceSymbols.Add(new Tuple<string, string>(splitAry[0], splitAry[1]));
                }
                else
                {
                    // Any split count other than two, including three or more parts, keeps only
                    // the first part with an empty prefix.
                    collectableDeviceKinds.DeviceSymbols.Add(new Tuple<string, string>(string.Empty, splitAry[0]));
                }
            }

            // SamplingUnit
            collectableDeviceKinds.LocalIndexRegister = false;
            // These two values are fixed, regardless of the design info or the device list.
            collectableDeviceKinds.SamplingUnit = 32;

            return true;
        }

        /// <summary>機器ラベルリスト設定(リストの内容)を取得する。</summary>
        /// <param name="deviceLabelListDesignationSetting">機器ラベルリスト設定。</param>
        /// <returns>取得結果。</returns>
        public bool GetDeviceLabelListDesignationSetting(out InterfaceData.DeviceLabelListDesignationSetting deviceLabelListDesignationSetting)
        {
            // Same precondition as GetCollectableDeviceKinds: without design info in
            // StaticInstanceHolder, the out value is null and false is returned.
            DeviceLabelListDesignationInfo info = StaticInstanceHolder<DeviceLabelListDesignationInfo>.Instance;  // 設計情報を取得する
            if (info == null)
            {
                deviceLabelListDesignationSetting = null;
                return false;
            }

            // The stored setting is converted to the interface data type before being handed out.
            deviceLabelListDesignationSetting = info.Setting.ConvertToInterfaceData();
            return true;
        }

        /// <summary>SFC被サンプリング機器を考慮したチェックを行う</summary>
        /// <param name="entityCallback">TelviVel のエンティティ情報取得のためのコールバック。</param>
        /// <param name="platformCallback">TelviVel のプラットフォーム情報取得のためのコールバック。</param>
        /// <param name="settingFilePathInfoList">サンプリング設定ファイルの設定番号とパスの一覧。</param>
        /// <returns>総合のチェック結果と、その結果となったサンプリング設定番号の一覧。</returns>
        public ErrorInfo CheckSfcDeviceCollect(IEntityCallback entityCallback, IPlatformCallback platformCallback, List<SettingFilePathInfo> settingFilePathInfoList)
        {
            // Only the list reference is checked. An empty list skips the loop and returns
            // NoCollect with an empty setting number list.
            ArgumentChecker.IsNull(settingFilePathInfoList);

            // This default is returned when every setting checks as NoCollect.
            ErrorInfo result = new ErrorInfo((int)SfcDeviceCollectCheckResult.NoCollect, new List<int> { });

            EntityDataHolder holder = null;
            DeviceDefinition deviceDefinition = null;
            try
            {
                // 機種情報の読み込み
                holder = EntityDataHolder.Instance;
                // Only the base entity data is loaded here, without the additional lists that the
                // editor and online conversion load.
                holder.LoadEntityData(entityCallback);

                // 機種別デバイス定義情報の読み込み
                deviceDefinition = DeviceDefinition.Instance;

                // サンプリング設定ファイルのデシリアライズに必要なクラスを初期化
                var callback = new RecordingSettingSerializerCallback(platformCallback);
                // One callback and one serializer are shared across all settings in the loop.
                var serializer = new RecordingSettingSerializerVer001(callback);

                // サンプリング設定ファイルの読込み、チェックを行う
                var checkResultDictionary = new Dictionary<int, SfcDeviceCollectCheckResult>();
                // Dictionary.Add throws ArgumentException when two entries share a SettingNo, so
                // setting numbers in the list must be unique.
                foreach (var settingFilePathInfo in settingFilePathInfoList)
                {
                    // サンプリング設定ファイルの読込み、チェック実施
                    var checkResult = CheckSfcDeviceCollectSingle(settingFilePathInfo, callback, serializer);

                    // 各設定のチェック結果を保持
                    checkResultDictionary.Add(settingFilePathInfo.SettingNo, checkResult);
                }

                // 各設定のチェック結果を集約する
                // 優先順：致命的なエラー ＞ SFC設定の異常 ＞ SFC被サンプリング機器あり
                var allCheckResult = SfcDeviceCollectCheckResult.NoCollect;
                // Priority is set by explicit checks, highest first: any FatalError wins, then
                // SfcSettingError, then Collect. For example, results {1: Collect, 2:
                // SfcSettingError, 5: SfcSettingError} give SfcSettingError.
                if (checkResultDictionary.ContainsValue(SfcDeviceCollectCheckResult.FatalError))
                {
                    allCheckResult = SfcDeviceCollectCheckResult.FatalError;
                }
                else if (checkResultDictionary.ContainsValue(SfcDeviceCollectCheckResult.SfcSettingError))
                {
                    allCheckResult = SfcDeviceCollectCheckResult.SfcSettingError;
                }
                else if (checkResultDictionary.ContainsValue(SfcDeviceCollectCheckResult.Collect))
                {
                    allCheckResult = SfcDeviceCollectCheckResult.Collect;
                }

                // 総合の判定結果と、同じ判定結果となった設定番号を昇順で返却
                if (allCheckResult != SfcDeviceCollectCheckResult.NoCollect)
                {
                    // Only settings whose own result equals the overall result are listed, sorted
                    // ascending. In the example above that is [2, 5]; setting 1 is left out.
                    List<int> errorSettingNoList = checkResultDictionary.Where(c => c.Value == allCheckResult).Select(c => c.Key).OrderBy(c => c).ToList();

                    result = new ErrorInfo((int)allCheckResult, errorSettingNoList);
                }

                return result;
            }
            finally
            {
                // Disposal runs in reverse order of acquisition. The null checks cover an
                // exception thrown before DeviceDefinition or the holder was taken.
                deviceDefinition?.Dispose();
                holder?.Dispose();
            }
        }

        /// <summary>サンプリング設定ファイルの読込み</summary>
        /// <param name="offlineSettingFilePath">ファイル名とファイルパス。</param>
        /// <param name="callback">シリアライザーコールバック</param>
        /// <param name="recordingSettingFileData">サンプリング設定ファイルのデータ構造(戻り値)</param>
        /// <returns>読込みに成功した場合は true。</returns>
        private static bool TryReadRecordingSettingFile(string offlineSettingFilePath, RecordingSettingSerializerCallback callback, out RecordingSettingFileData recordingSettingFileData)
        {
            // サンプリング設定ファイルの読込み
            RecordingSettingFileReadWriter.ReadFile(offlineSettingFilePath, out recordingSettingFileData, isOnlineData: false, calcCRCDelegate: callback.CalcCRC);
            // Success is judged only by whether ReadFile produced data.
            return recordingSettingFileData != null;
        }

        /// <summary>サンプリング設定ファイルの逆シリアライズ</summary>
        /// <param name="recordingSettingFileData">サンプリング設定ファイルのデータ構造。</param>
        /// <param name="readRecoradingSettingVersionInfoFileData">バージョン情報ファイルのデータ構造。</param>
        /// <param name="settingNo">サンプリング設定番号。</param>
        /// <param name="callback">シリアライザーコールバック。</param>
        /// <param name="recordingSetting">サンプリング情報(戻り値)。</param>
        /// <param name="existsResetBlock">解除ブロックの存在有無。</param>
        /// <returns>処理結果。</returns>
        private static bool TryDeserializeRecordingSettingFileData(RecordingSettingFileData recordingSettingFileData, RecordingSettingVersionInfoFileData readRecoradingSettingVersionInfoFileData, int settingNo, RecordingSettingSerializerVer001.IRecordingSettingSerializerCallback callback, out RecordingSetting recordingSetting, out bool existsResetBlock)
        {
            // サンプリング設定ファイルのデシリアライズ
            existsResetBlock = false;
            // A new serializer is built per call from the given callback. recordingSetting holds
            // whatever Deserialize outputs even on failure, so callers use it only when this
            // returns true.
            RecordingSettingSerializerVer001.SerializerResult deserializeResult = new RecordingSettingSerializerVer001(callback).Deserialize(settingNo, recordingSettingFileData, readRecoradingSettingVersionInfoFileData, out recordingSetting);

            // 解除ブロックが存在する場合
            if (deserializeResult == RecordingSettingSerializerVer001.SerializerResult.BlockVersionWarning)
            {
                // BlockVersionWarning is the only result that sets existsResetBlock, and it still
                // counts as success below.
                existsResetBlock = true;
            }

            // エラー判定
            switch (deserializeResult)
            {
                case RecordingSettingSerializerVer001.SerializerResult.OK:
                case RecordingSettingSerializerVer001.SerializerResult.BlockVersionWarning:
                    return true;
                case RecordingSettingSerializerVer001.SerializerResult.NoCollectionTargetError:
                case RecordingSettingSerializerVer001.SerializerResult.Error:
                // Any result other than OK and BlockVersionWarning, including values not listed,
                // falls out of the switch and returns false.
                default:
                    break;
            }

            return false;
        }

        /// <summary>サンプリング設定ファイルの変換処理</summary>
        /// <param name="recordingSetting">変換対象のサンプリング設定。</param>
        /// <param name="callback">シリアライザーコールバック</param>
        /// <param name="preCheckResult">変換時のチェック結果。</param>
        /// <param name="recordingSettingFileData">変換結果</param>
        /// <returns>処理結果。</returns>
        private static bool TryConvertToOnlineRecordingSettingFileData(RecordingSetting recordingSetting, RecordingSettingSerializerVer001.IRecordingSettingSerializerCallback callback, out PreChecker.Result preCheckResult, out RecordingSettingFileData recordingSettingFileData)
        {
            // ConvertToOnline both prechecks and converts. It sets preCheckResult, which the
            // caller reports only when this helper returns false.
            RecordingSettingSerializerVer001.SerializerResult convertResult = new RecordingSettingConverterVer001().ConvertToOnline(recordingSetting, callback, out preCheckResult, out recordingSettingFileData);

            switch (convertResult)
            {
                case RecordingSettingSerializerVer001.SerializerResult.OK:
                case RecordingSettingSerializerVer001.SerializerResult.BlockVersionWarning:
                    // Success mapping matches deserialization: OK and BlockVersionWarning pass,
                    // and all other results fail.
                    return true;
                case RecordingSettingSerializerVer001.SerializerResult.NoCollectionTargetError:
                case RecordingSettingSerializerVer001.SerializerResult.Error:
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// 1つのサンプリング設定ファイルに対してSFCチェックを行う。
        /// </summary>
        /// <param name="settingFilePathInfo">サンプリング設定ファイルの設定番号とファイルパス。</param>
        /// <param name="callback">シリアライザーコールバック。</param>
        /// <param name="serializer">サンプリング設定ファイルのバージョンに対するシリアライザ。</param>
        /// <returns>チェック結果。</returns>
        private SfcDeviceCollectCheckResult CheckSfcDeviceCollectSingle(SettingFilePathInfo settingFilePathInfo, RecordingSettingSerializerCallback callback, RecordingSettingSerializerVer001 serializer)
        {
            var settingNo = settingFilePathInfo.SettingNo;
            var settingFilePath = settingFilePathInfo.SettingFilePath;

            // This instance is overwritten by Deserialize's out parameter before it is used, since
            // every path either returns early or passes through that call.
            RecordingSetting recordingSetting = new RecordingSetting(settingFilePathInfo.SettingNo);
            {
                // サンプリング設定ファイル情報の読込み
                RecordingSettingFileData recordingSettingFileData = null;
                try
                {
                    // Only this read is guarded: an exception from it becomes FatalError for this
                    // setting. Exceptions from the version info read or from deserialization are
                    // not caught here.
                    RecordingSettingFileReadWriter.ReadFile(settingFilePath, out recordingSettingFileData, isOnlineData: false, calcCRCDelegate: callback.CalcCRC);
                }
                catch (Exception)
                {
                    return SfcDeviceCollectCheckResult.FatalError;
                }

                // サンプリング設定ファイルが存在しない場合、エラーを返す
                if (recordingSettingFileData == null) return SfcDeviceCollectCheckResult.FatalError;

                // バージョン情報ファイルの内容を読み込む
                RecordingSettingVersionInfoFileData recordingSettingVersionInfoFileData;
                // Offline version info is read from the separate file whose path is derived from
                // the setting path.
                RecordingSettingVersionInfoFileReadWriter.ReadFromVersionInfoFile(RecordingSettingVersionInfoFile.ConvertToVersionInfoFilePath(settingFilePath), out recordingSettingVersionInfoFileData);

                // サンプリング設定ファイルのデシリアライズ
                RecordingSettingSerializerVer001.SerializerResult deserializeResult = serializer.Deserialize(settingNo, recordingSettingFileData, recordingSettingVersionInfoFileData, out recordingSetting);

                // エラー時の判定
                switch (deserializeResult)
                {
                    // OK and BlockVersionWarning continue to the SFC check. Every other result,
                    // including NoCollectionTargetError, is FatalError.
                    case RecordingSettingSerializerVer001.SerializerResult.OK:
                    case RecordingSettingSerializerVer001.SerializerResult.BlockVersionWarning:
                        break;
                    case RecordingSettingSerializerVer001.SerializerResult.NoCollectionTargetError:
                    case RecordingSettingSerializerVer001.SerializerResult.Error:
                    default:
                        return SfcDeviceCollectCheckResult.FatalError;
                }
            }

            // 被サンプリング機器一覧を更新
            using (DeviceMappingInfo deviceMappingInfo = DeviceMappingInfo.Instance)
            {
                // 被サンプリング機器一覧取得
                List<CollectionItem> collectTargetList = deviceMappingInfo.GetCollectionTargetListForBLnSCheck(recordingSetting);

                // The return sits inside the using block, so the mapping instance is disposed
                // after the core check has used the target list.
                return CheckSfcDeviceCollectCore(recordingSetting, collectTargetList);
            }
        }

        /// <summary>
        /// SFCチェックをまとめて行う
        /// </summary>
        /// <param name="recordingSetting">サンプリング情報。</param>
        /// <param name="collectionTargetList">被サンプリング機器リスト</param>
        /// <returns>実施結果</returns>
        private SfcDeviceCollectCheckResult CheckSfcDeviceCollectCore(RecordingSetting recordingSetting, List<CollectionItem> collectionTargetList)
        {
            // All SFC decisions come from the SaveTargetSetting of the deserialized setting.
            SaveTargetSetting saveTargetSetting = recordingSetting.SaveTargetSetting;

            // 使用中の機器ラベルを収集し、プログラム指定が自動でない場合に処理を実施する
            if (saveTargetSetting.IsCollectUsedDeviceLabel && saveTargetSetting.ProgramDesignationSetting.IsAutoEnabled == 0)
            {
                // SFC設定を取得し、チェック実施
                SfcSetting sfcSetting = saveTargetSetting.SfcSetting;
                // The SFC branch applies only when used device labels are collected and
                // IsAutoEnabled equals 0. When it applies and SFC collection is enabled,
                // CheckSfcSetting alone decides between Collect and SfcSettingError, without
                // consulting the collection target list.
                if (sfcSetting.SfcDeviceCollectEnabled)
                {
                    if (sfcSetting.CheckSfcSetting())
                    {
                        // SFC被サンプリング機器ありの場合
                        return SfcDeviceCollectCheckResult.Collect;
                    }
                    else
                    {
                        // SFC設定に異常がある場合
                        return SfcDeviceCollectCheckResult.SfcSettingError;
                    }
                }
            }

            // 被サンプリング機器が存在するか確認。
            if (collectionTargetList.Any())
            {
                // Otherwise any entry in the collection target list means Collect, and an empty
                // list means NoCollect. For example, SFC collection disabled with two targets
                // gives Collect.
                return SfcDeviceCollectCheckResult.Collect;
            }

            return SfcDeviceCollectCheckResult.NoCollect;
        }

        /// <summary>CRC比較の対象外ブロックかどうかを判定する。</summary>
        /// <param name="id">ブロックID。</param>
        /// <returns>比較対象外の場合は true。</returns>
        internal static bool IsCrcCompareExcludedBlock(RecordingSettingFileData.BlockID id)
        {
            // Exactly twelve block IDs are excluded from the CRC comparison in
            // VerifyRecordingSetingFile. Any ID not listed here is compared.
            switch (id)
            {
                case RecordingSettingFileData.BlockID.OfflineMonitorFunctionSettingHeader:
                case RecordingSettingFileData.BlockID.IndexRegisterParameter:
                case RecordingSettingFileData.BlockID.SfcCollectSettingHeader:
                case RecordingSettingFileData.BlockID.SfcCollectSetting:
                case RecordingSettingFileData.BlockID.DeviceListHeader:
                case RecordingSettingFileData.BlockID.DeviceListDecodeInfo:
                case RecordingSettingFileData.BlockID.DeviceListDetailInfo:
                case RecordingSettingFileData.BlockID.DeviceTriggerInfo:
                case RecordingSettingFileData.BlockID.BitDeviceListDetailInfo:
                case RecordingSettingFileData.BlockID.FileListHeader:
                case RecordingSettingFileData.BlockID.FileListType1:
                case RecordingSettingFileData.BlockID.FileListType2:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>SFC被サンプリング機器によるチェック結果</summary>
        public enum SfcDeviceCollectCheckResult
        {
            /// <summary>非SFC被サンプリング機器</summary>
            NoCollect = 0,

            /// <summary>SFC被サンプリング機器</summary>
            Collect = 1,

            /// <summary>被サンプリング機器の設定に異常がある</summary>
            SfcSettingError = 2,

            /// <summary>致命的なエラー</summary>
            FatalError = 3
        }
    }
}
