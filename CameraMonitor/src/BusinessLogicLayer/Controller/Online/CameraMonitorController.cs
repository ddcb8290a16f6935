/*
 * Opens the camera list preview dialog and drives a background polling loop for it.
 * ShowCameraMonitorForm applies the user's culture, runs the CameraMonitorCAB connection steps
 * (Connect, CheckSysMonData, ReadCameraDetailInfo) and shows the dialog modally only if all three
 * succeed; on failure it shows a message and clears the MonitorData lists. MonitorStart runs a
 * worker thread that rechecks the system data and refreshes camera statuses once per second until
 * m_monitorStop is set. The worker sets that flag and raises ActionCompleted when a check or read
 * fails, and MonitorStop sets it and joins the thread.
 */
using Recording.CallbackIF;
using Recording.UserInterfaceLayer.View.Online.Monitor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;

namespace Recording.BusinessLogicLayer.Controller.Online
{
    /// <summary>
    /// カメラ一覧表示プレビューコントローラクラス
    /// </summary>
    public sealed class CameraMonitorController
    {
        #region 定数 
        /// <summary>
        /// ja-JPカルチャ名
        /// </summary>
        /// <remarks>日本語</remarks>
        public const string JapaneseCulture = "ja-JP";

        /// <summary>
        /// en-USカルチャ名
        /// </summary>
        /// <remarks>英語</remarks>
        public const string EnglishCulture = "en-US";

        /// <summary>
        /// zh-CNカルチャ名
        /// </summary>
        /// <remarks>中国語</remarks>
        public const string ChineseCulture = "zh-CN";

        /// <summary>
        /// カルチャマップ
        /// </summary>
        private readonly Dictionary<string, string> CultureNameFontMap =
            new Dictionary<string, string>()
            {
                { JapaneseCulture, "MS UI Gothic" },
                { EnglishCulture, "Tahoma" },
                { ChineseCulture, "SimSun" },
            };

        /// <summary>
        /// タイマインターバル
        /// </summary>
        private const int TIMER_INTERVAL = 1000;
        #endregion

        #region メンバ変数 
        /// <summary>
        /// 外部I/F制御アプリケーションビジネスロジックレイヤインスタンス
        /// </summary>
        private CameraMonitorCAB m_cameraMonitorCab = null;

        /// <summary>
        /// Worker thread created by MonitorStart; MonitorStop joins it and sets it back to null.
        /// </summary>
        private Thread m_thread = null;

        /// <summary>
        /// Shared between the caller and the worker; MonitorStart clears it, and MonitorStop or the
        /// worker on error sets it.
        /// </summary>
        private bool m_monitorStop = false;
        #endregion

        #region 列挙型 
        /// <summary>
        /// 処理終了理由列挙型
        /// </summary>
        internal enum ActionCompletedReason
        {
            /// <summary>
            /// 接続エラー
            /// </summary>
            ConnectionError,
            /// <summary>
            /// ユニットに接続されているCPUと、相播したユニットを使用しているCPU
            /// </summary>
            UnitUnmatchError
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        internal enum ErrorCode
        {
            /// <summary>
            /// エラー無し
            /// </summary>
            None,
            /// <summary>
            /// 接続エラー
            /// </summary>
            ConnectionError, // WSAE_Xxxxxx を除く

            /// <summary>
            /// 録画機能未サポート
            /// </summary>
            NotSupportRecordingFunction,
            /// <summary>
            /// CPUユニットに録画機ユニットが装着されていない
            /// </summary>
            CPUHasNoRecorderUnit,

            /// <summary>
            /// Connect reports this when the recorder unit lists no I/O numbers.
            /// </summary>
            UnitNotExist,

            /// <summary>
            /// ユニットに接続されているCPUと、相播したユニットを使用しているCPU
            /// </summary>
            UnitUnmatchError
        }
        #endregion

        #region プロパティ 
        /// <summary>
        /// 録画プレビュー停止ステータスプロパティを取得します。
        /// </summary>
        internal bool MonitorStopFlag
        {
            get { return m_monitorStop; }
        }
        #endregion

        #region コンストラクタ・デストラクタ 
        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public CameraMonitorController()
        {

        }
        #endregion

        #region イベント 
        /// <summary>
        /// 処理終了イベント
        /// </summary>
        internal delegate void ActionCompletedEventHandler(object sender, ActionCompletedEventArgs args);

        /// <summary>
        /// 処理終了イベント
        /// </summary>
        internal event ActionCompletedEventHandler ActionCompleted;
        #endregion

        #region 内部クラス 
        /// <summary>
        /// 処理終了イベント引数クラス
        /// </summary>
        internal class ActionCompletedEventArgs : EventArgs
        {
            /// <summary>
            /// 処理終了理由プロパティを取得または設定します。
            /// </summary>
            public ActionCompletedReason Reason { get; set; }

            /// <summary>
            /// クラスのインスタンスを初期化します。
            /// </summary>
            /// <param name="reason">処理終了理由</param>
            public ActionCompletedEventArgs(ActionCompletedReason reason)
            {
                Reason = reason;
            }
        }
        #endregion

        #region メソッド 
        #region publicメソッド 
        /// <summary>
        /// [カメラプレビュー画面]を表示します。
        /// </summary>
        /// <param name="entityCallback"></param>
        /// <param name="platformCallback"></param>
        /// <remarks>表示していた前画面をブロックします。
        /// データロガー専用</remarks>
        public DialogResult ShowCameraMonitorForm(IWin32Window owner, IEntityCallback entityCallback, IPlatformCallback platformCallback)
        {
            // Both callbacks are required; the entity callback supplies the culture and the
            // platform callback every PLC read.
            if (entityCallback == null)
            {
                throw new ArgumentNullException("entityCallback");
            }
            if (platformCallback == null)
            {
                throw new ArgumentNullException("platformCallback");
            }

            // ユーザプリファレンス情報データ取得
            InterfaceData.EntityData entityData;
            entityCallback.GetEntityData(out entityData);

            // The culture name comes from the user preference data and is used for both the thread
            // culture and the font lookup below.
            CultureInfo newCulture = new CultureInfo(entityData.Culture);
            // Both cultures change on the calling thread and are not restored when the method
            // returns.
            Thread.CurrentThread.CurrentCulture = newCulture;
            Thread.CurrentThread.CurrentUICulture = newCulture;

            // A new CameraMonitorCAB is created per call; ShowLastErrorMessage uses it for
            // ConnectionError, so it must exist before any message is shown.
            m_cameraMonitorCab = new CameraMonitorCAB(platformCallback);

            ErrorCode error = ErrorCode.None;
            // Connect fills UnitInfoList, CheckSysMonData checks each unit, and
            // ReadCameraDetailInfo adds cameras, so this order must be kept.
            if (!m_cameraMonitorCab.Connect(ref error))
            {
                ShowLastErrorMessage(owner, error);
                // Both singleton lists are cleared on each failure path so that a later call
                // starts from empty lists.
                Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList.Clear();
                Model.Online.Monitor.MonitorData.GetInstance().RecordingFileStateList.Clear();
                return DialogResult.Cancel;
            }

            bool unitUnmatch;
            if (!m_cameraMonitorCab.CheckSysMonData(out unitUnmatch))
            {
                // CheckSysMonData sets unitUnmatch only for a mismatch, so a false result without
                // it means a failed platform call.
                ErrorCode code = unitUnmatch ? ErrorCode.UnitUnmatchError : ErrorCode.ConnectionError;
                ShowLastErrorMessage(owner, code);
                Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList.Clear();
                Model.Online.Monitor.MonitorData.GetInstance().RecordingFileStateList.Clear();
                return DialogResult.Cancel;
            }

            if (!m_cameraMonitorCab.ReadCameraDetailInfo())
            {
                ShowLastErrorMessage(owner, ErrorCode.ConnectionError);
                Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList.Clear();
                Model.Online.Monitor.MonitorData.GetInstance().RecordingFileStateList.Clear();
                return DialogResult.Cancel;
            }

            using (CameraMonitorDlg form = new CameraMonitorDlg(this))
            {
                // カルチャ毎にフォント変更
                Font font = form.Font;
                // The culture name must be one of the three map keys, otherwise the dictionary
                // indexer throws KeyNotFoundException; size, style and character set are kept from
                // the form's font.
                form.Font = new Font(
                    CultureNameFontMap[newCulture.Name],
                    font.Size,
                    font.Style,
                    GraphicsUnit.Point,
                    font.GdiCharSet,
                    font.GdiVerticalFont);

                // Blocks until the dialog closes; the using block then disposes the form.
                return form.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Starts the polling loop; calling it again before MonitorStop replaces m_thread with a
        /// second worker.
        /// </summary>
        internal void MonitorStart()
        {
            m_monitorStop = false;
            m_thread = new Thread(new ThreadStart(
                () =>
                {
                    while (true)
                    {
                        // The flag is checked once per pass, so a stop takes effect after the
                        // current poll and sleep.
                        if (m_monitorStop)
                        {
                            break;
                        }

                        // ユニットに接続されているCPUと、相播したユニットを使用しているCPUを検査
                        bool unitUnmatch = false;
                        if (!m_cameraMonitorCab.CheckSysMonData(out unitUnmatch))
                        {
                            if (unitUnmatch)
                            {
                                // ユニットに接続されているCPUと、相播したユニットを使用しているCPU
                                if (ActionCompleted != null)
                                {
                                    // The flag is set before the event so that MonitorStop, even
                                    // from a handler on this thread, returns early instead of
                                    // joining the thread it is running on.
                                    m_monitorStop = true;
                                    // Raised on the worker thread, so a handler that touches
                                    // Windows Forms controls must marshal to the UI thread.
                                    ActionCompleted(this, new ActionCompletedEventArgs(ActionCompletedReason.UnitUnmatchError));
                                    break;
                                }
                            }
                            else
                            {
                                // 接続エラー
                                if (ActionCompleted != null)
                                {
                                    m_monitorStop = true;
                                    ActionCompleted(this, new ActionCompletedEventArgs(ActionCompletedReason.ConnectionError));
                                    break;
                                }
                            }
                            // With no ActionCompleted subscriber, a failure repeats at once
                            // without the one-second sleep.
                            continue;
                        }

                        if (!m_cameraMonitorCab.ReadCameraStatus())
                        {
                            if (ActionCompleted != null)
                            {
                                m_monitorStop = true;
                                ActionCompleted(this, new ActionCompletedEventArgs(ActionCompletedReason.ConnectionError));
                                break;
                            }
                            continue;
                        }

                        // Polls about once per TIMER_INTERVAL (1000 ms) plus the time the reads
                        // take.
                        Thread.Sleep(TIMER_INTERVAL);
                    }
                }
            ));
            // The worker runs in a single-threaded apartment; this must be set before Start.
            m_thread.SetApartmentState(ApartmentState.STA);
            m_thread.Start();
        }

        /// <summary>
        /// Stops the polling loop and waits for the worker to exit.
        /// </summary>
        internal void MonitorStop()
        {
            // When the flag is already set, whether by an earlier call or by the worker after an
            // error, this returns without joining, and m_thread is left as it is.
            if (m_monitorStop)
            {
                return;
            }

            m_monitorStop = true;
            if (m_thread == null)
            {
                return;
            }

            // Join blocks the caller until the worker ends, which can take up to one sleep
            // interval plus one poll.
            m_thread.Join();
            m_thread = null;
        }
        #endregion

        #region privateメソッド 
        /// <summary>
        /// 最終エラーメッセージを表示します。
        /// </summary>
        internal void ShowLastErrorMessage(IWin32Window owner, ErrorCode error)
        {
            // None and any code not listed show nothing.
            switch (error)
            {  
                case ErrorCode.ConnectionError:
                    // For connection errors the platform shows its own last error instead of a
                    // resource message.
                    m_cameraMonitorCab.ShowLastErrorMessage();
                    break;
                case ErrorCode.NotSupportRecordingFunction:
                    MessageBox.Show(owner, CameraMonitor.Properties.UIMessages.MI_00000004, CameraMonitor.Properties.UIResources.UI_01050022, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case ErrorCode.CPUHasNoRecorderUnit:
                    MessageBox.Show(owner, CameraMonitor.Properties.UIMessages.MI_02040000, CameraMonitor.Properties.UIResources.UI_01050022, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                // UnitNotExist and UnitUnmatchError show the same message text as
                // CPUHasNoRecorderUnit.
                case ErrorCode.UnitNotExist:
                    MessageBox.Show(owner, CameraMonitor.Properties.UIMessages.MI_02040000, CameraMonitor.Properties.UIResources.UI_01050022, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case ErrorCode.UnitUnmatchError:
                    MessageBox.Show(owner, CameraMonitor.Properties.UIMessages.MI_02040000, CameraMonitor.Properties.UIResources.UI_01050022, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
            }
        }
        #endregion
        #endregion
    }
}
