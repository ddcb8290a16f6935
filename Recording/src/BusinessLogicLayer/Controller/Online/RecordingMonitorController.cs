/*
 * Mediates between the recording status monitor view and the shared RecordingMonitorData instance.
 * ShowRecordingMonitorForm loads entity data, sets the thread culture, gets the CPU communication
 * accessor and starts monitoring. It shows the modal view only if monitoring actually began, and
 * the accessor and event subscriptions last exactly as long as that call. While the view is open,
 * the monitor data's events are relayed through this controller's own events. Per-row commands are
 * forwarded by row index, with outcomes shown to the user as messages and a data refresh after
 * each success.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Online.Monitor;
using Recording.CallbackIF;
using Recording.DataAccessLayer.ExternalCommunication;
using Recording.Properties;
using Recording.UserInterfaceLayer.View.Helper;
using Recording.UserInterfaceLayer.View.Online.Monitor;

namespace Recording.BusinessLogicLayer.Controller.Online
{
    /// <summary>
    /// RecordingMonitorViewのコントローラ
    /// </summary>
    public class RecordingMonitorController
    {
        #region Fields

        /// <summary>
        /// 日本語カルチャ
        /// </summary>
        public const string JapaneseCulture = "ja-JP";

        /// <summary>
        /// 英語カルチャ
        /// </summary>
        public const string EnglishCulture = "en-US";

        /// <summary>
        /// 中国語カルチャ
        /// </summary>
        public const string ChineseCulture = "zh-CN";

        #endregion

        #region Properties

        /// <summary>
        /// 記録ステータスモニタデータ
        /// </summary>
        internal static List<RecordingStatusMonitorData> RecordingStatus
        {
            // Each read returns a new list holding the same elements as MonitorDataList, so later
            // changes to the shared list's membership do not affect it; the elements themselves
            // are not copied.
            get
            {
                return new List<RecordingStatusMonitorData>(RecordingMonitorData.Instance.MonitorDataList);
            }
        }

        /// <summary>
        /// モニタ中フラグ
        /// </summary>
        internal static bool IsMonitoring
        {
            // Reads the shared monitor state directly, with no caching.
            get
            {
                return RecordingMonitorData.Instance.IsMonitoring;
            }
        }

        /// <summary>
        /// エンティティ受信インスタンス
        /// </summary>
        internal IEntityCallback ECallback
        {
            // Set at the start of ShowRecordingMonitorForm from its entityCallback argument.
            get;
            set;
        }

        /// <summary>
        /// プラットフォーム受信インスタンス
        /// </summary>
        internal IPlatformCallback PCallback
        {
            // Set at the start of ShowRecordingMonitorForm from its platformCallback argument.
            get;
            set;
        }

        #endregion

        #region Events

        /// <summary>
        /// IsMonitoringが変更されたことをハンドリングするイベント
        /// </summary>
        internal event EventHandler IsMonitoringChanged;

        /// <summary>
        /// MonitorDataが更新された事をハンドリングするイベント
        /// </summary>
        internal event EventHandler MonitorDataUpdated;

        /// <summary>
        /// モニタが停止した事をハンドリングするイベント
        /// </summary>
        internal event EventHandler MonitorStoped;

        /// <summary>
        /// モニタ更新エラーが発生した事をハンドリングするイベント
        /// </summary>
        internal event EventHandler UpdateError;

        #endregion

        #region Methods

        /// <summary>
        /// 記録ステータスモニタ画面を表示する
        /// </summary>
        public DialogResult ShowRecordingMonitorForm(
            IWin32Window owner, IEntityCallback entityCallback, IPlatformCallback platformCallback)
        {
            // Stored before anything else, so both callbacks are reachable through this controller
            // when it is passed to the view below.
            this.ECallback = entityCallback;
            this.PCallback = platformCallback;

            // Disposed when the method returns, after the finally block below has run.
            using (var entityDataHolder = EntityDataHolder.Instance)
            {
                // データロード
                entityDataHolder.Load(entityCallback, EntityDataHolder.AdditionalLoadTarget.None);

                // 多言語対応
                var culture = new CultureInfo(entityDataHolder.EntityData.Culture);
                // The culture is switched before the view is built, so the view's resources and
                // the messages shown below use the loaded culture.
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;

                // 通信アクセサを取得
                CommunicationAccessor.Get(ConnectTarget.CPU, platformCallback);

                // The try begins after the accessor is obtained, so the finally releases it on
                // every path: a failed start, a closed view or an exception.
                try
                {
                    // モニタ開始を依頼
                    RecordingMonitorData.Instance.StartMonitor();

                    // モニタが開始されている場合は、モニタリスナを登録して画面を表示
                    if (RecordingMonitorData.Instance.IsMonitoring)
                    {
                        // Handlers are attached only when monitoring started; each one relays one
                        // shared event through this controller's matching event.
                        RecordingMonitorData.Instance.MonitorDataUpdated +=
                            new EventHandler(this.RecordingStatus_MonitorDataUpdated);
                        RecordingMonitorData.Instance.IsMonitoringChanged +=
                            new EventHandler(this.RecordingStatus_IsMonitoringChanged);
                        RecordingMonitorData.Instance.UpdateError +=
                            new EventHandler(this.RecordingStatus_UpdateError);
                        RecordingMonitorData.Instance.MonitorStoped +=
                            new EventHandler(this.RecordingStatus_MonitorStoped);

                        // Modal: the method blocks here until the view closes, and the view's
                        // result is returned after the finally block runs.
                        using (var form = new RecordingMonitorView(this))
                        {
                            return form.ShowDialog(owner);
                        }
                    }
                    else
                    {
                        // The start failed, so the outcome of the last communication is shown and
                        // no view is opened.
                        ShowLastErrorMessage(owner);
                        return DialogResult.Cancel;
                    }
                }
                finally
                {
                    // Removal with a new delegate works because delegates compare equal by target
                    // and method; on the path where nothing was attached, each removal does
                    // nothing.
                    RecordingMonitorData.Instance.MonitorDataUpdated -=
                        new EventHandler(this.RecordingStatus_MonitorDataUpdated);
                    RecordingMonitorData.Instance.IsMonitoringChanged -=
                        new EventHandler(this.RecordingStatus_IsMonitoringChanged);
                    RecordingMonitorData.Instance.UpdateError -=
                        new EventHandler(this.RecordingStatus_UpdateError);
                    RecordingMonitorData.Instance.MonitorStoped -=
                        new EventHandler(this.RecordingStatus_MonitorStoped);
                    // 通信アクセサを解放
                    CommunicationAccessor.Release();
                }
            }
        }

        /// <summary>
        /// モニタ状態を変更する
        /// </summary>
        internal void ChangeMonitorStatus()
        {
            // Acts on the shared instance, so the change is visible to every controller that reads
            // it.
            RecordingMonitorData.Instance.ChangeMonitorStatus();
        }

        /// <summary>
        /// モニタの停止
        /// </summary>
        internal static void StopMonitor()
        {
            // Static because it acts only on the shared instance and needs no controller state.
            RecordingMonitorData.Instance.StopMonitor();
        }

        /// <summary>
        /// 開始が可能かどうか
        /// </summary>
        internal static bool CanStart(int index)
        {
            // index selects a row of MonitorDataList; this check and the CanStop and CanSave
            // checks below are all made by the shared instance.
            return RecordingMonitorData.Instance.CanStart(index);
        }

        /// <summary>
        /// 停止が可能かどうか
        /// </summary>
        internal static bool CanStop(int index)
        {
            return RecordingMonitorData.Instance.CanStop(index);
        }

        /// <summary>
        /// 保存が可能かどうか
        /// </summary>
        internal static bool CanSave(int index)
        {
            return RecordingMonitorData.Instance.CanSave(index);
        }

        /// <summary>
        /// 記録開始処理を行う
        /// </summary>
        internal static void StartRecording(IWin32Window owner, int index)
        {
            // On success the message names the row by its Number, and Update then refreshes the
            // shared data.
            if (RecordingMonitorData.Instance.StartRecording(index))
            {
                string message = string.Format(
                    CultureInfo.InvariantCulture,
                    UIMessages.MI_01030000,
                    RecordingMonitorData.Instance.MonitorDataList[index].Number);
                MessageHelper.ShowInformationMessage(owner, message);
                RecordingMonitorData.Instance.Update();
            }
            else
            {
                // LastResult holds the outcome of the call that just failed. These three results
                // get the detailed communication message; any other result gets the MI_01030001
                // text with the row Number.
                var result = CommunicationAccessor.LastResult;
                if (CommunicationResult.CardSetIsNotCompleted == result ||
                    CommunicationResult.ParameterOvered == result ||
                    CommunicationResult.IncorrectParameterReceived == result)
                {
                    ShowLastErrorMessage(owner);
                }
                else
                {
                    string message = string.Format(
                        CultureInfo.InvariantCulture,
                        UIMessages.MI_01030001,
                        RecordingMonitorData.Instance.MonitorDataList[index].Number);
                    MessageHelper.ShowInformationMessage(owner, message);
                }
            }
        }

        /// <summary>
        /// 記録停止処理を行う
        /// </summary>
        internal static void StopRecording(IWin32Window owner, int index)
        {
            // Mirrors StartRecording, using the stop messages and sending the same three results
            // to the detailed communication message.
            if (RecordingMonitorData.Instance.StopRecording(index))
            {
                string message = string.Format(
                    CultureInfo.InvariantCulture,
                    UIMessages.MI_01030002,
                    RecordingMonitorData.Instance.MonitorDataList[index].Number);
                MessageHelper.ShowInformationMessage(owner, message);
                RecordingMonitorData.Instance.Update();
            }
            else
            {
                var result = CommunicationAccessor.LastResult;
                if (CommunicationResult.CardSetIsNotCompleted == result ||
                    CommunicationResult.ParameterOvered == result ||
                    CommunicationResult.IncorrectParameterReceived == result)
                {
                    ShowLastErrorMessage(owner);
                }
                else
                {
                    string message = string.Format(
                        CultureInfo.InvariantCulture,
                        UIMessages.MI_01030003,
                        RecordingMonitorData.Instance.MonitorDataList[index].Number);
                    MessageHelper.ShowInformationMessage(owner, message);
                }
            }
        }

        /// <summary>
        /// ファイル保存処理を行う
        /// </summary>
        internal static void ExecuteFileStoring(IWin32Window owner, int index)
        {
            // 格納先がSDメモリカードの場合は、ユニット状態エリアを更新して、挿入状態を事前に確認する
            if (RecordingMonitorData.Instance.IsSaveLocationToSDMemoryCard(index))
            {
                // For SD card targets the unit status area is read first; a failed read shows the
                // communication error and stops before any storing.
                if (!RecordingMonitorData.Instance.UpdateUnitStatusArea())
                {
                    ShowLastErrorMessage(owner);
                    return;
                }

                // Read after the status update above, so it reflects the state just fetched; when
                // no card is ready, the storing command is never sent.
                if (!RecordingMonitorData.IsCardReady)
                {
                    MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01030007);
                    return;
                }
            }

            // Reached directly for other targets and for SD targets only after both checks passed;
            // a failure shows the last communication message.
            if (RecordingMonitorData.Instance.ExecuteFileStoring(index))
            {
                string message = string.Format(
                    CultureInfo.InvariantCulture,
                    UIMessages.MI_01030004,
                    RecordingMonitorData.Instance.MonitorDataList[index].Number);

                MessageHelper.ShowInformationMessage(owner, message);
                RecordingMonitorData.Instance.Update();
            }
            else
            {
                ShowLastErrorMessage(owner);
            }
        }

        /// <summary>
        /// モニタ中の条件ボタン押下時の詳細ウィンドウの表示
        /// </summary>
        internal void ShowDetailWindow(IWin32Window owner, int index)
        {
            // A new status controller is created for each call and receives the same row index.
            var controller = new RecordingStatusController();

            // While the detail dialog is open, this controller's update-error listener is
            // detached, so update errors are relayed only through the status controller's own
            // handler; it is attached again after the dialog closes.
            RecordingMonitorData.Instance.UpdateError -= new EventHandler(this.RecordingStatus_UpdateError);
            controller.ShowDialog(owner, index);
            RecordingMonitorData.Instance.UpdateError += new EventHandler(this.RecordingStatus_UpdateError);
        }

        /// <summary>
        /// 最後に行った通信の処理結果メッセージを表示する
        /// </summary>
        internal static void ShowLastErrorMessage(IWin32Window owner)
        {
            // 0 is passed as the failure count argument.
            CommunicationAccessor.ShowLastErrorMessage(owner, 0);
        }

        /// <summary>
        /// 記録保存可能期間チェック
        /// </summary>
        internal static bool IsOverStorablePeriod(int index)
        {
            // Both this check and IsError below are made per row by the shared instance.
            return RecordingMonitorData.Instance.IsOverStorablePeriod(index);
        }

        /// <summary>
        /// 記録状態チェック
        /// </summary>
        internal static bool IsError(int index)
        {
            return RecordingMonitorData.Instance.IsError(index);
        }

        #region 表示更新イベント設定

        /// <summary>
        /// IsMonitoringが変更されたときのイベント処理
        /// </summary>
        private void RecordingStatus_IsMonitoringChanged(object sender, EventArgs e)
        {
            // Raised with this controller as sender, so listeners see the controller and not the
            // shared instance.
            if (this.IsMonitoringChanged != null)
            {
                this.IsMonitoringChanged(this, e);
            }
        }

        /// <summary>
        /// MonitorDataが更新されたときのイベント処理
        /// </summary>
        private void RecordingStatus_MonitorDataUpdated(object sender, EventArgs e)
        {
            if (this.MonitorDataUpdated != null)
            {
                this.MonitorDataUpdated(this, e);
            }
        }

        /// <summary>
        /// モニタ更新のエラーが発生したときのイベント処理
        /// </summary>
        private void RecordingStatus_UpdateError(object sender, EventArgs e)
        {
            if (this.UpdateError != null)
            {
                // Unlike the other relays, this one passes on the original sender from the shared
                // instance.
                this.UpdateError(sender, e);
            }
        }

        /// <summary>
        /// モニタが停止したときのイベント処理
        /// </summary>
        private void RecordingStatus_MonitorStoped(object sender, EventArgs e)
        {
            if (this.MonitorStoped != null)
            {
                // Relayed with this controller as sender, like the other state events.
                this.MonitorStoped(this, e);
            }
        }

        #endregion

        #endregion
    }
}
