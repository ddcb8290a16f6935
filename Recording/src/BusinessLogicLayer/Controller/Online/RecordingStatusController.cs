/*
 * Backs the recording status view for one row of the shared RecordingMonitorData. ShowDialog
 * records the row index and subscribes to the shared instance's update, monitoring and error
 * events for as long as the modal view is open, relaying them through its own events. The view
 * reads detail and storing data and switches the row's mode through the static members here. A
 * successful mode change shows a message and refreshes the data; a failed one shows the last
 * communication message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Online.Monitor;
using Recording.Properties;
using Recording.UserInterfaceLayer.View.Helper;
using Recording.UserInterfaceLayer.View.Online.Monitor;

namespace Recording.BusinessLogicLayer.Controller.Online
{
    /// <summary>
    /// RecordingStatusのコントローラ
    /// </summary>
    internal class RecordingStatusController
    {
        #region Properties

        /// <summary>
        /// 設定結果で選択している番号
        /// </summary>
        internal int SelectedSettingIndex
        {
            // Set only by ShowDialog from its index argument, so the view works on the row the
            // caller chose.
            get;
            private set;
        }

        /// <summary>
        /// モニタ中フラグ
        /// </summary>
        internal static bool IsMonitoring
        {
            get
            {
                // This is the same shared state that RecordingMonitorController exposes, so both
                // views agree on it.
                return RecordingMonitorData.Instance.IsMonitoring;
            }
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
        internal event EventHandler MonitorDataUpdatedUpdated;

        /// <summary>
        /// モニタ更新エラーが発生した事をハンドリングするイベント
        /// </summary>
        internal event EventHandler UpdateError;

        #endregion

        #region Methods

        /// <summary>
        /// 記録状態画面を表示する
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, int index)
        {
            // Stored before the view is created, so it is already in place when the view reads it.
            this.SelectedSettingIndex = index;

            // The error handler is attached before the view exists and removed last, so it
            // encloses the other two subscriptions.
            RecordingMonitorData.Instance.UpdateError += new EventHandler(this.RecordingStatus_UpdateError);

            using (var form = new RecordingStatusView(this))
            {
                RecordingMonitorData.Instance.MonitorDataUpdated += new EventHandler(this.RecordingStatus_MonitorDataUpdated);
                RecordingMonitorData.Instance.IsMonitoringChanged += new EventHandler(this.RecordingStatus_IsMonitoringChanged);

                // The view takes the owner's font, so owner is expected to be a Form.
                Form parent = owner as Form;
                form.Font = parent.Font;
                // Blocks until the view closes; the three handlers stay attached for exactly that
                // period.
                DialogResult formResult = form.ShowDialog(owner);

                RecordingMonitorData.Instance.MonitorDataUpdated -= new EventHandler(this.RecordingStatus_MonitorDataUpdated);
                RecordingMonitorData.Instance.IsMonitoringChanged -= new EventHandler(this.RecordingStatus_IsMonitoringChanged);

                RecordingMonitorData.Instance.UpdateError -= new EventHandler(this.RecordingStatus_UpdateError);

                return formResult;
            }
        }

        /// <summary>
        /// モニタ状態を変更する
        /// </summary>
        internal void ChangeMonitorStatus()
        {
            RecordingMonitorData.Instance.ChangeMonitorStatus();
        }

        /// <summary>
        /// 詳細情報を取得する
        /// </summary>
        internal static List<string> GetDetailData(int index)
        {
            // The lists are produced by the shared instance for the given row.
            return RecordingMonitorData.Instance.GetDetailData(index);
        }

        /// <summary>
        /// 格納状態情報を取得する
        /// </summary>
        internal static List<string> GetStoringData(int index)
        {
            return RecordingMonitorData.Instance.GetStoringData(index);
        }

        /// <summary>
        /// 最後に行った通信の処理結果メッセージを表示する
        /// </summary>
        internal static void ShowLastErrorMessage(IWin32Window owner)
        {
            // A failure count of 0 is passed on with the owner window.
            CommunicationAccessor.ShowLastErrorMessage(owner, 0);
        }

        #region 表示更新イベント設定

        /// <summary>
        /// IsMonitoringが変更されたときのイベント処理
        /// </summary>
        private void RecordingStatus_IsMonitoringChanged(object sender, EventArgs e)
        {
            if (this.IsMonitoringChanged != null)
            {
                // Relayed with this controller as sender.
                this.IsMonitoringChanged(this, e);
            }
        }

        /// <summary>
        /// MonitorDataが更新されたときのイベント処理
        /// </summary>
        private void RecordingStatus_MonitorDataUpdated(object sender, EventArgs e)
        {
            if (this.MonitorDataUpdatedUpdated != null)
            {
                this.MonitorDataUpdatedUpdated(this, e);
            }
        }

        /// <summary>
        /// モニタ更新のエラーが発生したときのイベント処理
        /// </summary>
        private void RecordingStatus_UpdateError(object sender, EventArgs e)
        {
            if (this.UpdateError != null)
            {
                // Passes the shared instance's sender on unchanged, unlike the other relays.
                this.UpdateError(sender, e);
            }
        }

        /// <summary>
        /// OFFモード変更ボタン押下時処理
        /// </summary>
        internal static void ChangeModeOff(IWin32Window owner, int index)
        {
            // No confirmation is asked before switching off, unlike ChangeModeOn.
            if (RecordingMonitorData.Instance.ChangeModeOff(index))
            {
                // MI_01030005 is filled with the UI_00000034 resource; ChangeModeOn uses the same
                // message with UI_00000035.
                string message = string.Format(
                    CultureInfo.InvariantCulture,
                    UIMessages.MI_01030005,
                    UIResources.UI_00000034);
                MessageHelper.ShowInformationMessage(owner, message);
                RecordingMonitorData.Instance.Update();
            }
            else
            {
                CommunicationAccessor.ShowLastErrorMessage(owner, 0);
            }
        }

        /// <summary>
        /// ONモード変更ボタン押下時処理
        /// </summary>
        internal static void ChangeModeOn(IWin32Window owner, int index)
        {
            // The row is switched on only if the user answers Yes; any other answer returns
            // without any communication.
            DialogResult result = MessageHelper.ShowWarningMessage(
                owner, UIMessages.MW_01030006, MessageHelper.ConfirmMessageButtons.YesNo);
            if (result != DialogResult.Yes)
            {
                return;
            }

            // On success the message is shown before Update refreshes the shared data; on failure
            // the last communication message is shown instead.
            if (RecordingMonitorData.Instance.ChangeModeOn(index))
            {
                string message = string.Format(
                    CultureInfo.InvariantCulture,
                    UIMessages.MI_01030005,
                    UIResources.UI_00000035);
                MessageHelper.ShowInformationMessage(owner, message);
                RecordingMonitorData.Instance.Update();
            }
            else
            {
                CommunicationAccessor.ShowLastErrorMessage(owner, 0);
            }
        }

        #endregion

        #endregion
    }
}
