/*
 * Keeps monitor state for four recording setting areas and reads it from a connected device. Each
 * operation that talks to the device connects through CommunicationAccessor inside a delegate
 * given to STAThreadFactory. Those operations share a lock so that commands and polling reads take
 * turns. StartMonitor does one read, then UpdateAsync polls about once a second until StopMonitor
 * sets the stop flag or a read fails, raising MonitorDataUpdated, UpdateError and MonitorStoped
 * along the way. Per-area queries index into the four RecordingSettingMonitorData entries, which
 * are refreshed from three shared buffer reads plus a fileserver read for areas that need one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using Recording.BusinessLogicLayer.Function.Online;


namespace Recording.BusinessLogicLayer.ModelData.Online.Monitor {
    /// <summary>
    /// 記録モニタ画面データ
    /// </summary>
    class RecordingMonitorData {

        /// <summary>
        /// インスタンス
        /// </summary>
        static RecordingMonitorData instance;

        /// <summary>
        /// インスタンス
        /// </summary>
        internal static RecordingMonitorData Instance {
            // The object is created on first access, and later accesses return that same object.
            get {
                if (instance == null) {
                    instance = new RecordingMonitorData();
                }
                return instance;
            }
        }

        /// <summary>
        /// StartRecording, StopRecording, ExecuteFileStoring, ChangeModeOn, ChangeModeOff,
        /// UpdateUnitStatusArea and UpdateMonitorData all lock this object. A device command
        /// therefore waits for a polling read in progress, and the reverse.
        /// </summary>
        readonly object locker = new object();

        /// <summary>
        /// These values are passed to ChangeMode: 1 turns an area's recording mode on and 0 turns
        /// it off.
        /// </summary>
        const int BIT_ON = 1;
        const int BIT_OFF = 0;

        /// <summary>
        /// 記録設定モニタデータデータ
        /// </summary>
        readonly List<RecordingSettingMonitorData> settingMonitorData;

        /// <summary>
        /// モニタリングフラグ
        /// </summary>
        bool monitoringStatus;

        /// <summary>
        /// 記録モニタデータ更新イベント
        /// </summary>
        internal event EventHandler MonitorDataUpdated;

        /// <summary>
        /// モニタリングフラグ変更イベント
        /// </summary>
        internal event EventHandler IsMonitoringChanged;

        /// <summary>
        /// 更新エラーイベント
        /// </summary>
        internal event EventHandler UpdateError;

        /// <summary>
        /// モニタ停止イベント
        /// </summary>
        internal event EventHandler MonitorStoped;

        /// <summary>
        /// モニタ停止要求
        /// </summary>
        bool stopRequest = true;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecordingMonitorData() {
            // There are exactly four entries, numbered 0 to 3. Every index parameter in this class
            // selects one of them, and the buffer reads take their length from this count.
            settingMonitorData = new List<RecordingSettingMonitorData>() {new RecordingSettingMonitorData(0),
                                                                          new RecordingSettingMonitorData(1),   
                                                                          new RecordingSettingMonitorData(2),   
                                                                          new RecordingSettingMonitorData(3)    
                                                                         };
        }

        /// <summary>
        /// モニタリングフラグ
        /// </summary>
        internal bool IsMonitoring { 
            get {
                return monitoringStatus;
            }
            private set {
                // The event fires only on a real change, so setting the same value twice raises
                // IsMonitoringChanged only once.
                if (monitoringStatus != value) {
                    monitoringStatus = value;
                    if (IsMonitoringChanged != null) {
                        IsMonitoringChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// モニタデータリスト
        /// </summary>
        internal List<RecordingStatusMonitorData> MonitorDataList {
            get {
                // A new list is built on each call, holding each area's current MonitorData in
                // index order. Adding to or removing from the returned list does not change the
                // four stored areas.
                return new List<RecordingStatusMonitorData>()
                {
                    settingMonitorData[0].MonitorData,
                    settingMonitorData[1].MonitorData,
                    settingMonitorData[2].MonitorData,
                    settingMonitorData[3].MonitorData
                };
            }
        }

        /// <summary>
        /// カード装着が完了しているか
        /// </summary>
        internal static bool IsCardReady {
            get {
                // The value is read from the UnitStatusArea singleton, which UpdateUnitStatusArea
                // refreshes.
                return UnitStatusArea.Instance.IsCardReady;
            }
        }


        /// <summary>
        /// モニタタスタート/ストップ動作
        /// </summary>
        internal void ChangeMonitorStatus() {

            // A running monitor is asked to stop; otherwise a new monitor is started.
            if (IsMonitoring) {
                StopMonitor();
                return;
            }

            StartMonitor();
        }

        /// <summary>
        /// モニタリング開始
        /// </summary>
        internal void StartMonitor() {
            if (IsMonitoring) {
                return;
            }
            // The delegate captures the first read's result, which is checked once Start returns.
            // On success the flag turns on, the screen gets its first update and the polling loop
            // starts. On failure only UpdateError is raised and IsMonitoring stays false.
            bool resultRead = false;

            //staスレッド起動
            STAThreadFactory.Start(() => {
                resultRead = UpdateMonitorData();
            });
            if (resultRead) {
                IsMonitoring = true;
                //画面更新イベント発行
                if (MonitorDataUpdated != null) {
                    MonitorDataUpdated(this, new EventArgs());
                }
                UpdateAsync();
                return;
            }
            if (UpdateError != null) {
                UpdateError(this, new EventArgs());
            }
        }

        /// <summary>
        /// モニタリング停止
        /// </summary>
        internal void StopMonitor() {
            // This only sets the flag. The polling loop sees it at its next check, so stopping can
            // lag by one read plus the one-second pause. IsMonitoring and MonitorStoped change
            // only when the loop exits.
            stopRequest = true;
        }

        /// <summary>
        /// 記録開始
        /// </summary>
        /// <param name="index">設定エリア</param>
        internal bool StartRecording(int index) {
            lock (locker) {
                // The index is zero-based here, but RunRecording receives index + 1, so area 0 is
                // sent as 1 and area 3 as 4. A false result covers both a failed connection and a
                // refused start.
                bool retVal = false;

                //staスレッド起動
                STAThreadFactory.Start(() => {
                    //接続
                    if (!CommunicationAccessor.Connect(new DataAccessLayer.ExternalCommunication.PlatformConnectSetting())) {
                        return;
                    }
                    //記録開始
                    retVal = CommunicationAccessor.RunRecording(index + 1);
                });
                return retVal;
            }
        }

        /// <summary>
        /// 記録停止
        /// </summary>
        /// <param name="index">設定エリア</param>
        internal bool StopRecording(int index) {
            lock (locker) {
                // The area number is sent the same way as in StartRecording, index + 1. The result
                // also stays false when the connection fails.
                bool retVal = false;

                //staスレッド起動
                STAThreadFactory.Start(() => {
                    //接続
                    if (!CommunicationAccessor.Connect(new DataAccessLayer.ExternalCommunication.PlatformConnectSetting())) {
                        return;
                    }
                    //記録停止
                    retVal = CommunicationAccessor.StopRecording(index + 1);
                });
                return retVal;
            }
        }

        /// <summary>
        /// 詳細情報取得
        /// </summary>
        /// <param name="index">設定エリア</param>
        /// <returns>詳細情報リスト</returns>
        internal List<string> GetDetailData(int index) {
            // Only indexes 0 to 3 are valid; any other value makes the list indexer throw
            // ArgumentOutOfRangeException. The values reflect the area's most recent refresh.
            return settingMonitorData[index].DetailData;
        }

        /// <summary>
        /// 記録動作を行うための記録身情報を取得
        /// </summary>
        /// <param name="index">設定エリア</param>
        /// <returns>記録身情報リスト</returns>
        internal List<string> GetStoringData(int index) {
            return settingMonitorData[index].StoringData;
        }

        /// <summary>
        /// 記録開始可能かを判定
        /// </summary>
        /// <param name="index">設定エリア</param>
        /// <returns>判定結果</returns>
        internal bool CanStart(int index) {
            return settingMonitorData[index].CanStart;
        }

        /// <summary>
        /// 記録停止可能かを判定
        /// </summary>
        /// <param name="index">設定エリア</param>
        /// <returns>判定結果</returns>
        internal bool CanStop(int index) {
            return settingMonitorData[index].CanStop;
        }

        /// <summary>
        /// 記録リソース保存が可能かを判定
        /// </summary>
        /// <param name="index">設定エリア</param>
        /// <returns>判定結果</returns>
        internal bool CanSave(int index) {
            return settingMonitorData[index].CanSave;
        }

        /// <summary>
        /// The method connects and then has the selected area run its file storing operation while
        /// the shared lock is held. It returns false when the connection fails or when the area's
        /// ExecuteFileStoring returns false.
        /// </summary>
        internal bool ExecuteFileStoring(int index) {
            lock (locker) {
                bool retVal = false;

                //staスレッド起動
                STAThreadFactory.Start(() => {
                    //接続
                    if (!CommunicationAccessor.Connect(new DataAccessLayer.ExternalCommunication.PlatformConnectSetting())) {
                        return;
                    }

                    //ファイルストアリング動作
                    retVal = settingMonitorData[index].ExecuteFileStoring();
                });
                return retVal;
            }
        }

        /// <summary>
        /// 記録モードON設定
        /// </summary>
        /// <param name="index">設定エリア</param>
        internal bool ChangeModeOn(int index) {
            lock (locker) {
                // BIT_ON (1) asks the selected area to switch its recording mode on. The result is
                // also false when the connection failed.
                bool retVal = false;

                //staスレッド起動
                STAThreadFactory.Start(() => {
                    //接続
                    if (!CommunicationAccessor.Connect(new DataAccessLayer.ExternalCommunication.PlatformConnectSetting())) {
                        return;
                    }
                    retVal = settingMonitorData[index].ChangeMode(BIT_ON);
                });
                return retVal;
            }
        }

        /// <summary>
        /// 記録モードOFF設定
        /// </summary>
        /// <param name="index">設定エリア</param>
        internal bool ChangeModeOff(int index) {
            lock (locker) {
                // BIT_OFF (0) asks the selected area to switch its recording mode off. A failed
                // connection returns false.
                bool retVal = false;

                //staスレッド起動
                STAThreadFactory.Start(() => {
                    //接続
                    if (!CommunicationAccessor.Connect(new DataAccessLayer.ExternalCommunication.PlatformConnectSetting())) {
                        return;
                    }
                    retVal = settingMonitorData[index].ChangeMode(BIT_OFF);
                });
                return retVal;
            }
        }

        /// <summary>
        /// 単位装置ステータス取得
        /// </summary>
        /// <returns>取得成功or失敗</returns>
        internal bool UpdateUnitStatusArea() {
            lock (locker) {
                // The method refreshes the shared UnitStatusArea, whose card state the static
                // IsCardReady property exposes.
                bool retVal = false;

                //staスレッド起動
                STAThreadFactory.Start(() => {
                    //接続
                    if (!CommunicationAccessor.Connect(new DataAccessLayer.ExternalCommunication.PlatformConnectSetting())) {
                        return;
                    }
                    retVal = UnitStatusArea.Instance.Update();
                });
                return retVal;
            }
        }

        /// <summary>
        /// 情報更新
        /// </summary>
        internal void Update() {
            // This does one refresh without starting the loop. Unlike the polling loop, a failed
            // read here raises no UpdateError and changes no flags.
            bool result = false;
            //staスレッド起動
            STAThreadFactory.Start(() => {
                result = UpdateMonitorData();
            });
            if (result) {
                //画面更新イベント発行
                if (MonitorDataUpdated != null) {
                    MonitorDataUpdated(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 情報更新(非同期)
        /// </summary>
        internal void UpdateAsync() {

            //staスレッド起動
            STAThreadFactory.StartAsync(() => {
                //モニタ停止までループする
                stopRequest = false;
                // The flag is cleared inside the delegate and then checked once per pass. When
                // StopMonitor sets it, the loop ends after the current pass.
                while (!stopRequest) {
                    //終了要求されるまで繰り返す
                    if (UpdateMonitorData()) {
                        //画面更新イベント発行
                        if (MonitorDataUpdated != null) {
                            MonitorDataUpdated(this, new EventArgs());
                        }
                    }
                    else {
                        if (UpdateError != null) {
                            UpdateError(this, new EventArgs());
                        }
                        // A failed read ends polling with no retry: UpdateError is raised first
                        // and the loop then exits.
                        stopRequest = true;
                        break;
                    }
                    // Polls are spaced by about one second plus the time each read takes.
                    Thread.Sleep(1000);
                }
                // This point is reached both after a requested stop and after a failure, so in the
                // failure case MonitorStoped follows UpdateError.
                IsMonitoring = false;
                //モニタ停止イベント発行
                if (MonitorStoped != null) {
                    MonitorStoped(this, new EventArgs());
                }
            });
        }

        /// <summary>
        /// 記録可能期間を超えているかを判定
        /// </summary>
        /// <param name="index">設定エリア</param>
        /// <returns>判定結果</returns>
        internal bool IsOverStorablePeriod(int index) {
            // This delegates to the selected area; the index must be 0 to 3.
            return settingMonitorData[index].IsOverStorablePeriod();
        }

        /// <summary>
        /// エラー状態を判定
        /// </summary>
        /// <param name="index">設定エリア</param>
        /// <returns>判定結果</returns>
        internal bool IsError(int index) {
            return settingMonitorData[index].IsError();
        }

        /// <summary>
        /// 記録リソースの保存場所がSDメモリカードかを判定
        /// </summary>
        /// <param name="index">設定エリア</param>
        /// <returns>判定結果</returns>
        internal bool IsSaveLocationToSDMemoryCard(int index){
            return settingMonitorData[index].IsSaveLocationToSDMemoryCard();
        }

        /// <summary>
        /// Fileserverかを判定
        /// </summary>
        /// <param name="index">設定エリア</param>
        /// <returns>判定結果</returns>
        internal bool IsNeedFileserverPath(int index) {
            // UpdateMonitorData also calls this after refreshing the areas, to decide which areas
            // need a fileserver read.
            return settingMonitorData[index].IsNeedFileserverPath();
        }


        /// <summary>
        /// 記録モニタデータ情報更新
        /// </summary>
        /// <returns>記録動作確結果</returns>
        private bool UpdateMonitorData() {
            // The shared lock is held for the whole refresh, so device commands wait until every
            // buffer has been read.
            lock (locker) {
                //接続
                if (!CommunicationAccessor.Connect(new DataAccessLayer.ExternalCommunication.PlatformConnectSetting())) {
                    return false;
                }

                //エリア情報読み込み
                ulong[] recordingStatusArea;
                // Each of the three areas is read for all four entries in a single call. A failed
                // read returns false before any entry is touched, so the previous data stays as it
                // was.
                if (!RecordingStatusArea.ReadBufferMemory(
                    settingMonitorData.Count(),
                    out recordingStatusArea)) {
                    return false;
                }

                //設定エリア情報読み込み
                ulong[] recordingSettingArea;
                if (!RecordingSettingArea.ReadBufferMemory(
                    settingMonitorData.Count(),
                    out  recordingSettingArea)) {
                    return false;
                }

                //操作エリア情報読み込み
                ulong[] recordingOperationArea;
                if (!RecordingOperationArea.ReadBufferMemory(
                    settingMonitorData.Count(),
                    out recordingOperationArea)) {
                    return false;
                }

                //記録モニタデータ更新
                foreach (var targetMonitorData in settingMonitorData) {
                    // Each entry receives all three full arrays.
                    targetMonitorData.Update(recordingStatusArea, recordingSettingArea, recordingOperationArea);
                }

                // This runs after every entry is updated, so IsNeedFileserverPath sees the freshly
                // read settings. For example, if only area 2 saves to a fileserver, a fileserver
                // read happens only for index 2.
                for (int i = 0; i < settingMonitorData.Count(); i++) {
                    //記録リソースの保存場所がファイルセッバの場合
                    if (IsNeedFileserverPath(i)) {

                        //ファイルセッバ情報読み込み
                        ulong[] fileserverSaveArea;
                        if (!RecordingFileserverSaveArea.ReadBufferMemory(
                            i,
                            out fileserverSaveArea)) {
                            // Returning here leaves the entries already updated from the three
                            // main reads, and any fileserver data read for lower indexes is kept.
                            return false;
                        }

                        //ファイルサーバ情報更新
                        settingMonitorData[i].UpdateFileserverSaveArea(fileserverSaveArea);
                    }
                }

            }
            //処理成功
            return true;
        }

    }
}
