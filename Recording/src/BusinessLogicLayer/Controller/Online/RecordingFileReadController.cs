/*
 * Drives the dialog for listing, calculating, deleting and reading recording files. It first
 * connects to the CPU to learn the network settings, then connects to the recorder unit and any
 * slave units. Each operation runs one or more phases through a Planner with a progress form. The
 * phases share the RecordFolder tree in root, and innerFileList is rebuilt from that tree after
 * each fetch or calculation. abortedIONumber records which unit failed, so that
 * ShowLastErrorMessage can report the error from that unit's communicator. A read may end with a
 * second step that copies the project data closest in time to the recording's end from the unit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Online;
using Recording.BusinessLogicLayer.ModelData.Online.Monitor;
using Recording.CallbackIF;
using Recording.DataAccessLayer.ExternalCommunication;
using Recording.DataAccessLayer.FileReadWriter.Online;
using Recording.InterfaceData;
using Recording.Properties;
using Recording.UserInterfaceLayer.Helper;
using Recording.UserInterfaceLayer.Helper.ProgressForms;
using Recording.UserInterfaceLayer.Helper.ProgressForms.Engine;
using Recording.UserInterfaceLayer.View.Helper;
using Recording.UserInterfaceLayer.View.Online;
using Recording.Utility.Checker;

namespace Recording.BusinessLogicLayer.Controller.Online
{
    /// <summary>
    /// 録時ファイル読込み用コントローラ。
    /// </summary>
    internal class RecordingFileReadController
    {
        #region フィールド

        /// <summary>
        /// ファイルパスの最大文字数。
        /// </summary>
        protected const int MAX_PATH_LENGTH = 127;

        /// <summary>
        /// ファイル出力パスが記録されているjson格納時のファイル名。
        /// </summary>
        internal const string OutputPathesJsonFileName = "OutputPathes.json";

        /// <summary>
        /// 表示するIO番号数の最大値
        /// </summary>
        public const int MaxRepeatIONumberCount = 4;

        /// <summary>
        /// 録時プロジェクトファイル読込み指定ファイル名。
        /// </summary>
        public const string ProjectDataReadSourceFileName = "PRJSRC.json";

        /// <summary>
        /// 録時プロジェクトファイル読込みデフォルト設定。
        /// </summary>
        public const bool DefaultPRJDataRead = true;

        /// <summary>
        /// 録時ファイル情報リスト。
        /// </summary>
        protected List<RecordingFileInfo> innerFileList;

        #region CheckFileList用変数

        /// <summary>
        /// 録時ファイル情報ツリー。
        /// </summary>
        protected RecordFolder root;

        /// <summary>
        /// 中断フォルダ数。
        /// </summary>
        private int failerCount;

        #endregion

        /// <summary>
        /// プラットフォームに対するコールバック。
        /// </summary>
        private readonly IPlatformCallback platform;

        /// <summary>
        /// 通信を中断したIO番号。
        /// </summary>
        private ushort abortedIONumber;

        #endregion

        #region プロパティ

        /// <summary>
        /// 録時ファイル情報リスト。
        /// </summary>
        internal List<RecordingFileInfo> FileList
        {
            get
            {
                // Returns a new list holding only the entries that are both selectable and
                // visible. The entries are the same objects as in innerFileList, so setting a flag
                // on one changes the stored entry, but adding to or removing from the returned
                // list does not.
                return innerFileList.Where(f => f.IsSelectable && f.Visible).ToList();
            }

            // Every assignment copies the given sequence into a fresh innerFileList and raises
            // FileListUpdated. The failure paths assign an empty list this way to clear the grid
            // and refresh dependent controls.
            private set
            {
                // 値の更新。
                innerFileList = new List<RecordingFileInfo>(value);

                // イベント起動。
                FileListUpdated?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// 録時ファイル選択フラグ。
        /// </summary>
        internal bool ExistSelectedRecordingFile
        {
            get
            {
                // Only selectable, visible entries count. A selected entry that was hidden by
                // ChangeVisible does not make this true.
                return this.FileList.Any(f => f.Selected);
            }
        }

        /// <summary>
        /// ソート順序。
        /// </summary>
        internal SortOrder CurrentOrder { get; set; }

        /// <summary>
        /// ソートインデックス番号。
        /// </summary>
        internal int SortIndex { get; set; }

        /// <summary>
        /// 録時プロジェクトファイル情報リスト。
        /// </summary>
        public List<ProjectDataInfo> ProjectDataList
        {
            // The same list instance is kept for the controller's lifetime. UpdateProjectDataList
            // clears and refills it rather than replacing it.
            get;
            private set;
        } = new List<ProjectDataInfo>();

        /// <summary>
        /// 録時ファイル情報リストの有無。
        /// </summary>
        internal bool ExistRecordingFile
        {
            get
            {
                // Unlike FileList, this checks the unfiltered list, so hidden or non-selectable
                // entries still count as existing.
                return this.innerFileList.Any();
            }
        }

        /// <summary>
        /// 録時プロジェクトファイル読込み指定種別。
        /// </summary>
        public ProjectDataReadSourceType PRJReadSourceType { get; private set; }

        /// <summary>
        /// 録時ファイル保存パス。
        /// </summary>
        internal string RecordingFileSavePath { get; private set; } = string.Empty;

        /// <summary>
        /// 録時ファイル仮置きパス。
        /// </summary>
        internal string RecordingFileTempStoragePath { get; private set; } = string.Empty;

        /// <summary>
        /// 録時プロジェクトファイル読込みユーザー選択フラグ。
        /// </summary>
        internal bool IsReadProjectData { get; private set; }

        #endregion

        #region イベント

        /// <summary>
        /// 録時ファイル情報リスト変更時イベント。
        /// </summary>
        /// <remarks>
        /// DataGridViewのEnable等の制御で使用する。
        /// </remarks>
        internal EventHandler FileListUpdated;

        /// <summary>
        /// 表示フラグ変更時イベント。
        /// </summary>
        /// <remarks>
        /// DataGridViewへのリロードで使用する。
        /// </remarks>
        internal EventHandler FileListVisibleChanged;

        /// <summary>
        /// ソートイベント。
        /// </summary>
        internal EventHandler FileListSorted;

        /// <summary>
        /// 一度にリストに表示する最大件数。
        /// </summary>
        private const int VISIBLE_MAX = 1000;

        /// <summary>
        /// 録時ファイル選択フラグ変更時イベント。
        /// </summary>
        internal EventHandler RecordingFileSelectedChanged;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public RecordingFileReadController(IPlatformCallback platform)
        {
            // The tree starts empty. Its IONumber is assigned in ShowDialog before the first
            // fetch, and UpdatePhase fills the tree.
            this.root = new RecordFolder();
            this.innerFileList = new List<RecordingFileInfo>();
            this.platform = platform;
        }

        #endregion

        #region パブリック関数

        /// <summary>
        /// 更新処理。
        /// </summary>
        /// <param name="owner">ウィンドウ。</param>
        internal DialogResult ShowDialog(IWin32Window owner, bool isFirstTime, DialogResult projectLoadResult)
        {
            // The view's initial state is chosen from whether this is the first opening and
            // whether the fetch below succeeded.
            RecordingFileReadView.ShowStatus status;
            // Communication is established only on the first opening. When the project load was
            // cancelled on a later opening, the existing connection is reused and only the file
            // list is fetched again.
            if (isFirstTime || DialogResult.Cancel == projectLoadResult)
            {
                if (isFirstTime && !this.StartEstablishCommunication(owner))
                {
                    return DialogResult.Cancel;
                }

                // Only an FTP setting yields an IO number. With any other setting type, root keeps
                // its previous IONumber.
                var ftp = CommunicationAccessor.Setting as FTPConnectSetting;
                if (null != ftp)
                {
                    // IO番号のみ設定。RCFileの読込でIONumberを使用するため必要。FTP接続情報設定画面初期起動時に切断済みのため、以下処理。
                    this.root.IONumber = ftp.IONumber;
                }

                // The persisted project-data choice is reloaded on every opening, falling back to
                // true when nothing readable is stored.
                this.IsReadProjectData = GetProjectDataReadSourceTypeFromJson();

                // ファイル一覧を取得する。
                if (this.StartUpdate(owner))
                {
                    // 正常終了。
                    status = RecordingFileReadView.ShowStatus.FirstTimeAndRecordingListFileAcquired;
                }
                else
                {
                    // A missing target folder on the master, or on the slave whose IO number was
                    // recorded as aborted, gets a dedicated message. The null-conditional call
                    // makes the slave comparison false when no communicator exists for that
                    // number.
                    if (CommunicationResult.FaildToFindTargetFolder == CommunicationAccessor.LastResult
                            || CommunicationResult.FaildToFindTargetFolder == SlaveUnitCommunicationHolder.GetFTPCommunicator(this.abortedIONumber)?.LastResult)
                    {
                        // The message is built for abortedIONumber, which StartUpdate set from
                        // root.IONumber on failure.
                        MessageHelper.ShowInformationMessage(owner, MasterSlaveMessageHelper.GetMessage(MasterSlaveMessageHelper.MessageId.MI_01000027, this.abortedIONumber));
                    }
                    else
                    {
                        // Any other failure shows the stored communication error of the failing
                        // unit with no failure count.
                        this.ShowLastErrorMessage(owner, 0);
                    }

                    // 録時ファイル取得異常終了。
                    status = RecordingFileReadView.ShowStatus.FirstTimeAndRecordingListFileNotAcquired;
                }
            }
            else
            {
                // On a later opening after a completed project load, nothing is fetched, the list
                // is emptied and the view starts in its Retry state.
                this.IsReadProjectData = GetProjectDataReadSourceTypeFromJson();

                // ファイル一覧を取得しない。
                FileList = new List<RecordingFileInfo>();
                status = RecordingFileReadView.ShowStatus.Retry;
            }

            // The view receives this controller and calls its public members (Update, Calc,
            // Delete, Read, sorting) while it is open.
            using (RecordingFileReadView view = new RecordingFileReadView(this, status))
            {
                // The dialog is modal, so everything below runs only after the user closes it.
                DialogResult result = view.ShowDialog(owner);

                // The user's current project-data choice is saved whatever the dialog result was,
                // so the next opening starts from it.
                SetProjectDataReadSourceTypeToJson(this.IsReadProjectData);

                // 録時ファイル選択フラグ変更イベントを解除する。
                foreach (RecordingFileInfo item in this.innerFileList)
                {
                    // Each remaining entry is unhooked so that later selection changes on these
                    // objects no longer reach RecordingFileSelectedChanged.
                    RemoveSelectedChangedEventHandler(item);
                }

                // The view's own result is returned unchanged to the caller.
                return result;
            }
        }

        /// <summary>
        /// 前回エラーメッセージ表示。
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="failerCount"></param>
        private void ShowLastErrorMessage(IWin32Window owner, int failerCount)
        {
            // A slave communicator is chosen only when slaves exist and one is registered for
            // abortedIONumber. Otherwise the master's error is shown, so a stale IO number quietly
            // falls back to the master.
            if (SlaveUnitCommunicationHolder.HasSlaveUnit())
            {
                ICommunication ftp = SlaveUnitCommunicationHolder.GetFTPCommunicator(this.abortedIONumber);
                if (null != ftp)
                {
                    // スレーブの通信失敗エラーを表示する。
                    ftp.ShowLastErrorMessage(owner, failerCount);
                    // Returning here keeps the master's error from being shown a second time.
                    return;
                }
            }

            // 親の通信失敗エラーを表示する。
            CommunicationAccessor.ShowLastErrorMessage(owner, failerCount);
        }

        /// <summary>
        /// 情報送受信のための通信確立処理。
        /// </summary>
        private bool EstablishCommunication(EstablishCommunicationPhase.IDispatcher dispatcher)
        {
            // Runs as the callback of EstablishCommunicationPhase. Every message goes through
            // dispatcher.Invoke, which supplies the owner window. The sequence is: connect to the
            // CPU, read the recorder and slave settings, release the CPU, and then connect to the
            // recorder unit and the slaves.
            FTPConnectSetting recorderUnitConnectSettingData;
            List<FTPConnectSetting> slaveUnitConnectSettingDatas;
            try
            {
                // The CPU session exists only to read the unit network settings. The finally block
                // below releases it on every path, including the early returns.
                CommunicationAccessor.Get(ConnectTarget.CPU, this.platform);
                if (!CommunicationAccessor.Connect(new PlatformConnectSetting()))
                {
                    // A failed CPU connection is reported with the CPU communicator's error before
                    // the accessor is released.
                    dispatcher.Invoke(owner =>
                    {
                        CommunicationAccessor.ShowLastErrorMessage(owner, 0);
                    });
                    // The finally block still releases the CPU connection after this return.
                    return false;
                }

                // This must run while the CPU connection is held, because it reads settings and
                // slave information through CommunicationAccessor.
                if (!TryGetRecorderUnitConnectSetting(dispatcher, out recorderUnitConnectSettingData, out slaveUnitConnectSettingDatas))
                {
                    // Both out values are still assigned on failure, which is why they can be used
                    // after the try block without extra initialisation.
                    return false;
                }
            }
            finally
            {
                // The recorder unit connection below needs the accessor to be free of the CPU
                // session.
                CommunicationAccessor.Release();
            }

            // From here on, CommunicationAccessor talks to the recorder unit, and the slave holder
            // is prepared with one setting per slave IO number.
            CommunicationAccessor.Get(ConnectTarget.RecorderUnit, this.platform);
            SlaveUnitCommunicationHolder.Get(slaveUnitConnectSettingDatas);
            // Slaves are tried only after the recorder unit itself has connected.
            if (CommunicationAccessor.Connect(recorderUnitConnectSettingData))
            {
                List<FTPConnectSetting> abortedSlaveDatas;
                // abortedSlaveDatas lists the slaves that could not be reached. The others stay
                // connected.
                if (!SlaveUnitCommunicationHolder.Connect(out abortedSlaveDatas))
                {
                    // スレーブ接続失敗警告。
                    List<ushort> abortedSlaveIONumbers = abortedSlaveDatas.Select(x => x.IONumber).ToList();
                    // The warning text lists the unreachable IO numbers in ascending order.
                    string message = ShowSlaveConnectionFailedWarningMessage(abortedSlaveIONumbers);

                    // The dispatcher returns the button the user chose.
                    DialogResult result = dispatcher.Invoke(owner =>
                    {
                        return MessageHelper.ShowWarningMessage(owner, message, MessageHelper.ConfirmMessageButtons.YesNo);
                    });
                    // Answering Yes continues with the slaves that did connect. Any other answer
                    // tears everything down.
                    if (DialogResult.Yes != result)
                    {
                        // Both the recorder unit and every slave are disconnected, so a later
                        // attempt starts from a clean state.
                        CommunicationAccessor.Release();
                        SlaveUnitCommunicationHolder.Disconnect();
                        return false;
                    }
                }

                // Reached when all slaves connected, or when the user accepted working without the
                // failed ones.
                return true;
            }

            // 録再機の通信確立失敗。
            this.abortedIONumber = recorderUnitConnectSettingData.IONumber;
            // abortedIONumber was set just above to the recorder unit's IO number, so this message
            // and any later error display refer to that unit.
            dispatcher.Invoke(owner =>
            {
                MessageHelper.ShowInformationMessage(owner, MasterSlaveMessageHelper.GetMessage(MasterSlaveMessageHelper.MessageId.MI_01000024, this.abortedIONumber));
            });
            return false;
        }

        /// <summary>
        /// スレーブ接続異常メッセージ表示。
        /// </summary>
        /// <param name="abortedSlaveIONumbers"></param>
        private static string ShowSlaveConnectionFailedWarningMessage(List<ushort> abortedSlaveIONumbers)
        {
            // 小さい順で表示するため
            abortedSlaveIONumbers = abortedSlaveIONumbers.OrderBy(x => x).ToList();

            // The sorted list chooses the message template. Up to MaxRepeatIONumberCount (4)
            // numbers use MW_01000028, and more use MW_01000029.
            string messageWithLine;
            if (abortedSlaveIONumbers.Count <= MaxRepeatIONumberCount)
            {
                messageWithLine = UIMessages.MW_01000028;
            }
            else
            {
                messageWithLine = UIMessages.MW_01000029;
            }

            // IO番号数が最大表示数を超えていた場合は最大表示数まで追加して表示
            StringBuilder sb = new StringBuilder();
            // At most four numbers are listed. For example, aborted numbers 5, 1, 9, 3, 7, 2 sort
            // to 1, 2, 3, 5, 7, 9. Only 1, 2, 3 and 5 are appended, the second template is used
            // and the count argument is 6.
            for (int i = 0; i < Math.Min(abortedSlaveIONumbers.Count, MaxRepeatIONumberCount); i++)
            {
                sb.AppendLine(MasterSlaveMessageHelper.GetFormattedIONumber(abortedSlaveIONumbers[i]));
            }

            // TrimEnd removes the line break that AppendLine added after the last number.
            string abortedIONumberString = sb.ToString().TrimEnd();

            // Placeholder 0 receives the listed numbers and placeholder 1 the full count of failed
            // slaves, including any not listed.
            return string.Format(CultureInfo.InvariantCulture, messageWithLine, abortedIONumberString, abortedSlaveIONumbers.Count);
        }

        /// <summary>
        /// Builds the FTP settings for the recorder unit and for each of its slaves from the
        /// network-setting area read through the CPU connection. The method returns false, after
        /// showing the CPU error, as soon as any area read fails.
        /// </summary>
        private static bool TryGetRecorderUnitConnectSetting(EstablishCommunicationPhase.IDispatcher dispatcher, out FTPConnectSetting connectSetting, out List<FTPConnectSetting> slaveConnectSettings)
        {
            // On failure, connectSetting stays null only if the very first area read fails. Later
            // failures leave it filled and the slave list partly filled.
            connectSetting = null;
            slaveConnectSettings = new List<FTPConnectSetting>();
            // The same area object is reused. Each Update call overwrites IPAddress with the
            // address of the unit it read.
            UnitNetworkSettingArea area = new UnitNetworkSettingArea();
            // The parameterless Update reads the recorder unit's own address.
            if (!area.Update())
            {
                dispatcher.Invoke(owner =>
                {
                    CommunicationAccessor.ShowLastErrorMessage(owner, 0);
                });
                return false;
            }

            // The setting is built from a one-element list containing the address just read.
            connectSetting = new FTPConnectSetting();
            connectSetting.SetData(new List<string>() { area.IPAddress });

            // The IO number comes from the platform connection used for the CPU. If the current
            // setting is not a PlatformConnectSetting, the IO number keeps its default.
            PlatformConnectSetting platformConnectSetting = CommunicationAccessor.Setting as PlatformConnectSetting;
            if (null != platformConnectSetting)
            {
                // The platform IO number is narrowed to ushort with an unchecked cast.
                connectSetting.IONumber = (ushort)platformConnectSetting.IONumber;
            }

            ushort[] slaveIONumbers;
            // Slave IO numbers are looked up for the recorder unit's IO number.
            if (!CommunicationAccessor.GetSlaveUnitInfo(connectSetting.IONumber, out slaveIONumbers))
            {
                // A failed lookup is treated as having no slaves rather than as an error.
                slaveIONumbers = new ushort[0];
            }

            // Slaves are processed in the order the lookup returned them. One failed slave read
            // makes the whole method fail.
            foreach (ushort slaveIONumber in slaveIONumbers)
            {
                // This overload reads the address for the given slave IO number into the same area
                // object.
                if (!area.Update(slaveIONumber))
                {
                    dispatcher.Invoke(owner =>
                    {
                        CommunicationAccessor.ShowLastErrorMessage(owner, 0);
                    });
                    return false;
                }

                // Each slave gets its own setting object with its address and IO number.
                FTPConnectSetting slaveConnectSetting = new FTPConnectSetting();
                slaveConnectSetting.SetData(new List<string>() { area.IPAddress });
                slaveConnectSetting.IONumber = slaveIONumber;
                slaveConnectSettings.Add(slaveConnectSetting);
            }

            // Success means the recorder setting and every slave setting were read.
            return true;
        }

        /// <summary>
        /// 録時Noのきり出し結果有無。
        /// </summary>
        /// <param name="number">きり出し結果録時No。</param>
        /// <returns>該当の録時ファイル情報リストの有無。</returns>
        internal bool HasSetting(object number)
        {
            // The argument is converted with ToString and parsed as an invariant integer, so a
            // non-numeric value throws FormatException. Hidden and non-selectable entries are
            // included in the search.
            return this.innerFileList.Any(f => (f.Number == int.Parse(number.ToString(), CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// 録時ファイル情報リストからの表示指定。
        /// </summary>
        /// <param name="number">きり出し結果録時No。</param>
        /// <param name="visible">可視フラグ。</param>
        internal void ChangeVisible(object number, bool visible)
        {
            // 指定した録時Noのフラグを変更する。
            foreach (RecordingFileInfo info in this.innerFileList.Where(f => (f.Number == int.Parse(number.ToString(), CultureInfo.InvariantCulture))))
            {
                // Every entry with that number changes, since several entries may share a Number.
                info.Visible = visible;
            }

            // リストの表示を変更するイベントを起動する。
            FileListVisibleChanged?.Invoke(this, new System.EventArgs());
        }

        /// <summary>
        /// 録時情報ファイル更新処理。
        /// </summary>
        /// <param name="owner">ウィンドウ。</param>
        internal void Update(IWin32Window owner)
        {
            // ファイル一覧を取得する。
            if (!this.StartUpdate(owner))
            {
                // The list is cleared before the message is shown, so the grid is already empty
                // while the message is visible.
                FileList = new List<RecordingFileInfo>();

                // Same missing-folder check as in ShowDialog. Any other failure falls back to the
                // stored communication error.
                if (CommunicationResult.FaildToFindTargetFolder == CommunicationAccessor.LastResult
                        || CommunicationResult.FaildToFindTargetFolder == SlaveUnitCommunicationHolder.GetFTPCommunicator(this.abortedIONumber)?.LastResult)
                {
                    MessageHelper.ShowInformationMessage(owner, MasterSlaveMessageHelper.GetMessage(MasterSlaveMessageHelper.MessageId.MI_01000027, this.abortedIONumber));
                }
                else
                {
                    // No failure count is passed here.
                    this.ShowLastErrorMessage(owner, 0);
                }

                // 録時ファイル取得異常終了
                return;
            }

            // ファイル一覧を確認する。
            this.CheckFileList(owner);
        }

        /// <summary>
        /// 録時ファイル情報リスト存在チェック処理。
        /// </summary>
        /// <param name="owner">ウィンドウ。</param>
        internal void CheckFileList(IWin32Window owner)
        {
            // The unfiltered list is checked, so hidden entries count as present and suppress the
            // message.
            if (this.innerFileList.Count == 0)
            {
                // 対象録時が存在しません。
                MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01000009);
            }
        }

        /// <summary>
        /// 録時ファイル情報リスト取得処理の開始。
        /// </summary>
        /// <param name="owner">オーナーウィンドウ。</param>
        internal bool StartUpdate(IWin32Window owner)
        {
            // 進捗ダイアログ生成。
            ProgressSetting setting = new ProgressSetting();
            // A marquee-style, non-cancellable progress form is used because the length of the
            // fetch is not known in advance.
            setting.ProgressFormTitle = UIResources.UI_01005010;
            setting.Style = ProgressSetting.ProgressStyle.Marquee;
            setting.Overview = UIResources.UI_01005011;
            setting.ProgressFormButton = UIResources.UI_00000002;

            // The result stays Init unless the planner returns something else.
            Procedure.Result result = Procedure.Result.Init;
            // The form, planner and phase are nested so that each is disposed before the object it
            // depends on.
            using (NoCancelProgressForm form = new NoCancelProgressForm())
            {
                using (Planner planner = new Planner(form))
                {
                    // UpdatePhase writes the fetched folder and file information into the shared
                    // root tree.
                    using (UpdatePhase phase = new UpdatePhase(setting, this.root))
                    {
                        // プロキシを作成する。
                        form.SettingChange(setting);

                        // 進捗処理を登録する。
                        planner.Items.Enqueue(phase);

                        // 実行する。
                        result = planner.Execute(owner);
                    }
                }
            }

            // 結果を確認する。
            if (Procedure.Result.Complete != result)
            {
                // Any outcome other than Complete records the master's IO number, which the
                // callers' missing-folder message and error display then use.
                this.abortedIONumber = this.root.IONumber;

                // The existing list is left untouched here. The callers decide whether to clear
                // it.
                return false;
            }

            // ツリー情報から取得一覧情報を取得する。
            List<RecordingFileInfo> source = this.root.GetRecordingFileInfoList();
            // Project data is refreshed from the same newly filled tree before the file list is
            // rebuilt.
            this.UpdateProjectDataList();

            // For example, 1200 files in the tree show this notice. UpdateFileList then keeps only
            // the first 1000 in sort order.
            if (source.Count > VISIBLE_MAX)
            {
                // リストの表示上限を超えています。
                MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01000004);
            }

            // 録時情報ファイル取得。
            this.UpdateFileList(owner, source);

            // True means the tree was fetched and the list rebuilt, even if it is now empty.
            return true;
        }

        /// <summary>
        /// 録時ファイル情報リストの有効件数確認と更新。
        /// </summary>
        /// <param name="source">録時情報ファイル一覧。</param>
        protected virtual void UpdateFileList(IWin32Window owner, List<RecordingFileInfo> source)
        {
            // 積集合を求める。
            IEnumerable<RecordingFileInfo> current = this.innerFileList.Intersect(source, new RecordingFileInfoComparer());

            // 差集合を求める。
            IEnumerable<RecordingFileInfo> added = source.Except(this.innerFileList, new RecordingFileInfoComparer());

            // 有効なリストを取得する。
            List<RecordingFileInfo> validList = new List<RecordingFileInfo>();
            // Intersect yields the existing entry objects for files still present. Their Selected
            // and Visible state is kept, because the comparer matches entries by the RecordingFile
            // they reference.
            validList.AddRange(current);
            // Except yields the new entry objects for files that were not in the list before. Both
            // sequences are deferred and are evaluated here, before innerFileList is replaced.
            validList.AddRange(added);

            // 前のアイテムを有効ではなく削除できる状態にする。
            IEnumerable<RecordingFileInfo> target = this.innerFileList.Except(validList, new RecordingFileInfoComparer());
            foreach (RecordingFileInfo info in target)
            {
                // Entries for files no longer in the tree are marked unselectable and unhooked.
                // They are left out of the list that replaces innerFileList below.
                info.IsSelectable = false;

                // 録時ファイル選択フラグ変更イベントを解除する。
                RemoveSelectedChangedEventHandler(info);
            }

            // 無効になったアイテムに選択されていたアイテムが存在したら警告
            if (target.Any(r => r.Selected))
            {
                // For example, if a selected file was removed on the unit since the last fetch,
                // the user is told that the selection was dropped.
                MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01000016);
            }

            // 表示用リストに更新日時でソートしたリストを表示する。
            FileList = validList.OrderBy(f => f.Number).OrderByDescending(i => i.LastModifiedString).Take(VISIBLE_MAX).ToList();

            // Resets the sort state to the default and raises FileListSorted for the view.
            this.DefaultSort();

            // 録時ファイル選択フラグ変更イベントを設定する。
            foreach (RecordingFileInfo info in this.innerFileList)
            {
                // SelectedChanged is hooked on each entry of the newly assigned list, including
                // the kept ones.
                this.AddSelectedChangedEventHandler(info);
            }
        }

        /// <summary>
        /// 録時ファイル選択フラグ変更イベントを登録する。
        /// </summary>
        /// <param name="item">対象録時情報。</param>
        protected virtual void AddSelectedChangedEventHandler(RecordingFileInfo item)
        {
            // The handler forwards any entry's selection change as RecordingFileSelectedChanged
            // raised by this controller.
            item.SelectedChanged += RaiseRecordingFileSelectedChanged;
        }

        /// <summary>
        /// 録時ファイル選択フラグ変更イベントを解除する。
        /// </summary>
        /// <param name="item">対象録時情報。</param>
        protected virtual void RemoveSelectedChangedEventHandler(RecordingFileInfo item)
        {
            // Called when entries are dropped, and when the dialog closes, so that old entries
            // stop reaching the view.
            item.SelectedChanged -= RaiseRecordingFileSelectedChanged;
        }

        /// <summary>
        /// 録時ファイル情報リストの選択が変化イベントを起動する。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        internal void RaiseRecordingFileSelectedChanged(object sender, System.EventArgs e)
        {
            // 録時ファイル選択フラグ変更イベントを起動する。
            RecordingFileSelectedChanged?.Invoke(this, e);
        }

        /// <summary>
        /// 全選択処理を行う。
        /// </summary>
        internal void SelectAll()
        {
            // 録時ファイル情報リストを全選択する。
            foreach (RecordingFileInfo info in this.innerFileList.Where(f => f.IsSelectable))
            {
                // Hidden entries that are selectable are selected too, because only IsSelectable
                // is checked.
                info.Selected = true;
            }
        }

        /// <summary>
        /// 全解除処理を行う。
        /// </summary>
        internal void RemoveAll()
        {
            // 録時ファイル情報リストを全解除する。
            foreach (RecordingFileInfo info in this.innerFileList.Where(f => f.IsSelectable))
            {
                // Like SelectAll, this ignores Visible, so hidden entries are deselected as well.
                info.Selected = false;
            }
        }

        /// <summary>
        /// 演算処理を行う。
        /// </summary>
        /// <param name="owner">ウィンドウ。</param>
        internal void Calc(IWin32Window owner)
        {
            // 演算確認。
            if (MessageHelper.ShowWarningMessage(owner, UIMessages.MW_01000000, MessageHelper.ConfirmMessageButtons.YesNo) != DialogResult.Yes)
            {
                // Anything other than Yes cancels before any communication happens.
                return;
            }

            // 計算処理を開始する。
            if (!this.StartCalc(owner))
            {
                // 録時ファイル更新処理の結果をクリアする。
                FileList = new List<RecordingFileInfo>();

                // The list was emptied just above, so the grid is blank behind the error message.
                this.ShowLastErrorMessage(owner, 0);

                // 録時ファイル取得異常終了
                return;
            }

            // ファイル一覧を確認する。
            this.CheckFileList(owner);
        }

        /// <summary>
        /// 録時ファイル演算処理の開始。
        /// </summary>
        /// <param name="owner">オーナーウィンドウ。</param>
        protected bool StartCalc(IWin32Window owner)
        {
            // 進捗ダイアログを生成する。
            ProgressSetting setting = new ProgressSetting();
            // A continuous, cancellable progress form is used. Its caption and confirmation text
            // come from the entity data and MW_01005003.
            setting.ProgressFormTitle = UIResources.UI_01005000;
            setting.Style = ProgressSetting.ProgressStyle.Continuous;
            // The overview starts at 0 out of the total number of entries, hidden ones included.
            setting.Overview = string.Format(CultureInfo.InvariantCulture, UIResources.UI_01005003, 0, this.innerFileList.Count());
            setting.ProgressFormButton = UIResources.UI_00000002;
            setting.ProgressFormMessageDialogTitle = EntityDataHolder.Instance.EntityData.Caption;
            setting.ProgressFormMessageDialogText = UIMessages.MW_01005003;

            // The result stays Init unless the planner returns something else.
            Procedure.Result result = Procedure.Result.Init;
            using (ProgressForm form = new ProgressForm())
            {
                using (Planner planner = new Planner(form))
                {
                    // The slave phase is always built from every entry's RecordingFile, but it is
                    // only queued when slaves exist. The using block disposes it either way.
                    using (SlaveUpdatePhase slaveUpdatePhase = new SlaveUpdatePhase(setting, this.innerFileList.Select(x => x.Reference).ToList()))
                    {
                        // The calculation phase works on the full innerFileList, not only on the
                        // visible or selected entries.
                        using (GetAndCalcPhase phase = new GetAndCalcPhase(setting, this.innerFileList))
                        {
                            // プロキシを作成する。
                            form.SettingChange(setting);

                            // 計算処理があるならば進捗処理の最初にスレーブ待機処理を登録する。
                            if (SlaveUnitCommunicationHolder.HasSlaveUnit())
                            {
                                // Queuing the slave phase first makes the planner wait for the
                                // slaves before the calculation runs.
                                planner.Items.Enqueue(slaveUpdatePhase);
                            }

                            // 進捗処理を登録する。
                            planner.Items.Enqueue(phase);

                            // 実行する。
                            result = planner.Execute(owner);
                            // Both phases are checked, and the calculation phase is checked
                            // second, so its aborted IO number wins when both stopped.
                            if (slaveUpdatePhase.StopParallelTaskFlag)
                            {
                                // スレーブの通信が失敗した場合
                                abortedIONumber = slaveUpdatePhase.AbortedIONumber;
                            }

                            if (phase.StopParallelTaskFlag)
                            {
                                // 録時ファイル取得画面で録時演算での通信失敗の場合。
                                abortedIONumber = phase.AbortedIONumber;
                            }
                        }
                    }
                }
            }

            // 演算が終了したとき
            switch (result)
            {
                // A completed calculation shows its message and then refreshes the list below.
                case Procedure.Result.Complete:
                    // 演算正常終了。
                    MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01005000);
                    break;
                // A cancelled calculation still refreshes the list, so results for files already
                // processed are shown.
                case Procedure.Result.Cancel:
                    // 演算中止します。
                    MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01005006);
                    break;

                // Only Abort skips the refresh. Calc then clears the list and shows the error.
                case Procedure.Result.Abort:
                    return false;
            }

            // 演算結果をテーブルに反映するためにはツリー情報から取得一覧情報を取得する。
            List<RecordingFileInfo> source = this.root.GetRecordingFileInfoList();
            // The list is rebuilt from the shared tree, where the calculation results are stored,
            // so updated values appear in the grid.
            this.UpdateFileList(owner, source);

            // A true result also covers Cancel and any result that fell through the switch.
            return true;
        }

        /// <summary>
        /// 削除処理を行う。
        /// </summary>
        /// <param name="owner">ウィンドウ。</param>
        internal void Delete(IWin32Window owner)
        {
            // リストから選択された録時ファイル情報を取得する。
            List<RecordingFile> recordingFiles = this.FileList.Where(f => f.Selected).Select(f => f.Reference).ToList();

            // 削除確認。
            DialogResult dialog = MessageHelper.ShowWarningMessage(owner, string.Format(CultureInfo.InvariantCulture, UIMessages.MW_01000001, recordingFiles.Count), MessageHelper.ConfirmMessageButtons.YesNo);
            // The confirmation shows the number of selected visible entries. Anything but Yes ends
            // the method.
            if (dialog != DialogResult.Yes)
            {
                // Noの場合は処理しない。
                return;
            }

            // 進捗ダイアログ生成。
            ProgressSetting setting = new ProgressSetting();
            // The progress settings are shared by the composite build below. The overview starts
            // at 0 of the selected count.
            setting.ProgressFormTitle = UIResources.UI_01005001;
            setting.Style = ProgressSetting.ProgressStyle.Continuous;
            setting.Overview = string.Format(CultureInfo.InvariantCulture, UIResources.UI_01005003, 0, recordingFiles.Count());
            setting.ProgressFormButton = UIResources.UI_00000002;
            setting.ProgressFormMessageDialogTitle = EntityDataHolder.Instance.EntityData.Caption;
            setting.ProgressFormMessageDialogText = UIMessages.MW_01005004;

            // 削除処理を開始する。
            switch (this.CreateRecordingFileComposit(owner, setting, out recordingFiles, null, false))
            {
                // Results other than Abort, Cancel and Complete end the method silently.
                default:
                    return;
                // An abort shows the communication error first and then clears the list.
                case Procedure.Result.Abort:
                    this.ShowLastErrorMessage(owner, 0);
                    this.FileList = new List<RecordingFileInfo>();
                    return;
                // Cancelling before the composite is complete deletes nothing.
                case Procedure.Result.Cancel:
                    MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01005007);
                    return;
                // Order matters: delete, then fetch the list again, then check whether it is
                // empty. Each failure stops the sequence.
                case Procedure.Result.Complete:

                    // 削除処理を開始する。
                    if (!this.StartDelete(owner, recordingFiles))
                    {
                        // 録時ファイル更新処理の結果をクリアする。
                        this.FileList = new List<RecordingFileInfo>();

                        // failerCount was filled by StartDelete from the delete phase and is
                        // passed to the error display.
                        this.ShowLastErrorMessage(owner, this.failerCount);

                        // 終了。
                        return;
                    }

                    // 録時ファイル情報ファイルの更新。
                    if (!this.StartUpdate(owner))
                    {
                        // 録時ファイル更新処理の結果をクリアする。
                        this.FileList = new List<RecordingFileInfo>();

                        // Same missing-folder check as after the other fetches.
                        if (CommunicationResult.FaildToFindTargetFolder == CommunicationAccessor.LastResult
                            || CommunicationResult.FaildToFindTargetFolder == SlaveUnitCommunicationHolder.GetFTPCommunicator(this.abortedIONumber)?.LastResult)
                        {
                            MessageHelper.ShowInformationMessage(owner, MasterSlaveMessageHelper.GetMessage(MasterSlaveMessageHelper.MessageId.MI_01000027, this.abortedIONumber));
                        }
                        else
                        {
                            this.ShowLastErrorMessage(owner, 0);
                        }

                        // 終了。
                        return;
                    }

                    // ファイル一覧を確認する。
                    this.CheckFileList(owner);

                    // The switch has no fall-through, so every case ends the method explicitly.
                    return;
            }
        }

        /// <summary>
        /// 削除処理の開始。
        /// </summary>
        /// <param name="owner">オーナーウィンドウ。</param>
        /// <param name="recordingFiles">削除対象一覧。</param>
        internal bool StartDelete(IWin32Window owner, List<RecordingFile> recordingFiles)
        {
            // 自動判別式の進捗ダイアログ生成。
            LeftTimeSetting setting = new LeftTimeSetting();
            // A progress form that shows the time left is used, with overview text UI_01005004
            // starting at 0 of the file count.
            setting.ProgressFormTitle = UIResources.UI_01005001;
            setting.Overview = string.Format(CultureInfo.InvariantCulture, UIResources.UI_01005004, 0, recordingFiles.Count());
            setting.Style = ProgressSetting.ProgressStyle.Continuous;
            setting.ProgressFormButton = UIResources.UI_00000002;
            setting.ProgressFormMessageDialogTitle = EntityDataHolder.Instance.EntityData.Caption;
            // The confirmation text MW_01005004 is the same one used for the composite step in
            // Delete.
            setting.ProgressFormMessageDialogText = UIMessages.MW_01005004;

            // The result stays Init unless the planner returns something else.
            Procedure.Result result = Procedure.Result.Init;

            // 中断エントリ件数。
            this.failerCount = 0;

            // The form, planner and phase are nested so that each is disposed before the object it
            // depends on.
            using (LeftTimeProgressForm form = new LeftTimeProgressForm())
            {
                using (Planner planner = new Planner(form))
                {
                    // DeletePhase receives the composite RecordingFile list, not the grid entries.
                    using (DeletePhase phase = new DeletePhase(setting, recordingFiles))
                    {
                        // プロキシを作成する。
                        form.SettingChange(setting);

                        // 進捗処理を登録する。
                        planner.Items.Enqueue(phase);

                        // 実行する。
                        result = planner.Execute(owner);
                        // The failure count is copied out whatever the result, because Delete
                        // reports it when this method returns false.
                        this.failerCount = phase.FailerCount;
                        // The aborted IO number is recorded only when the phase stopped its
                        // parallel work.
                        if (phase.StopParallelTaskFlag)
                        {
                            abortedIONumber = phase.AbortedIONumber;
                        }
                    }
                }
            }

            // Complete and Cancel each show their own message and continue.
            switch (result)
            {
                case Procedure.Result.Complete:
                    // 削除正常終了。
                    MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01005001);
                    break;
                case Procedure.Result.Cancel:
                    // 削除を中止しました。
                    MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01005007);
                    break;
                // On Abort, the selection is kept and false is returned so that Delete clears the
                // list and reports the error.
                case Procedure.Result.Abort:

                    return false;
            }

            // 引数指定且つ有効と判定された録時ファイル情報リストを全解除する。
            this.RemoveAll();

            return true;
        }

        /// <summary>
        /// ファイル複合オブジェクト作成。
        /// </summary>
        /// <param name="owner">オーナーウィンドウ。</param>
        /// <param name="setting">状態設定。</param>
        /// <param name="recordingFiles">録時ファイル取得一覧。</param>
        /// <returns>ファイル複合オブジェクト作成結果</returns>
        private Procedure.Result CreateRecordingFileComposit(IWin32Window owner, ProgressSetting setting, out List<RecordingFile> recordingFiles, RecordFolder root, bool isUpdateProjectData)
        {
            // Starts empty so that the out value is valid even when the phases do not complete.
            recordingFiles = new List<RecordingFile>();

            // リストから選択された録時ファイル情報を取得する。
            List<RecordingFile> source = this.FileList.Where(f => f.Selected).Select(f => f.Reference).ToList();

            // The result stays Init unless the planner returns something else.
            Procedure.Result result = Procedure.Result.Init;

            using (ProgressForm formDelete = new ProgressForm())
            {
                using (Planner planner = new Planner(formDelete))
                {
                    // root and isUpdateProjectData are passed through unchanged: null and false
                    // from Delete, the shared tree and true from Read.
                    using (CreateRecordingFileCompositPhase phaseCreate = new CreateRecordingFileCompositPhase(setting, source, root, isUpdateProjectData))
                    {
                        // The slave phase is built from the composite phase's RecordingFiles
                        // collection at construction time.
                        using (SlaveUpdatePhase slaveUpdatePhase = new SlaveUpdatePhase(setting, phaseCreate.RecordingFiles))
                        {
                            // プロキシを作成する。
                            formDelete.SettingChange(setting);

                            // 計算処理があるならば進捗処理の最初にスレーブ待機処理を登録する。
                            if (SlaveUnitCommunicationHolder.HasSlaveUnit())
                            {
                                // Queued first so that the slaves are waited for before the
                                // composite is built.
                                planner.Items.Enqueue(slaveUpdatePhase);
                            }

                            // 進捗処理を登録する。
                            planner.Items.Enqueue(phaseCreate);

                            // 実行する。
                            result = planner.Execute(owner);
                            // The composite is copied out only when the whole plan completed.
                            // Otherwise the caller gets the empty list from above.
                            if (result == Procedure.Result.Complete)
                            {
                                recordingFiles = new List<RecordingFile>(phaseCreate.RecordingFiles);
                            }

                            // The composite phase is checked second, so its aborted IO number wins
                            // when both stopped.
                            if (slaveUpdatePhase.StopParallelTaskFlag)
                            {
                                // スレーブの通信が失敗した場合
                                this.abortedIONumber = slaveUpdatePhase.AbortedIONumber;
                            }

                            if (phaseCreate.StopParallelTaskFlag)
                            {
                                // 親の通信が失敗した場合
                                this.abortedIONumber = phaseCreate.AbortedIONumber;
                            }
                        }
                    }
                }
            }

            // Callers branch on this result: Delete for its delete step, Read for its read step.
            return result;
        }

        /// <summary>
        /// 読込み処理を行う。
        /// </summary>
        /// <param name="owner">ウィンドウ。</param>
        internal bool Read(IWin32Window owner)
        {
            // Reset first, because StartRead writes the output-path JSON only when this is CPU,
            // and it must not keep a value from an earlier read.
            this.PRJReadSourceType = ProjectDataReadSourceType.None;
            // Reading with project data allows at most one selected file.
            if (!this.PreCheckRead(owner))
            {
                return false;
            }

            // リストから選択された録時ファイル情報を取得する。
            List<RecordingFile> recordingFiles = this.FileList.Where(f => f.Selected).Select(f => f.Reference).ToList();

            // 録時ファイル読込み確認判定。
            DialogResult dialog = MessageHelper.ShowWarningMessage(
                owner,
                string.Format(CultureInfo.InvariantCulture, IsReadProjectData ? UIMessages.MW_01000033 : UIMessages.MW_01000002, recordingFiles.Count),
                MessageHelper.ConfirmMessageButtons.YesNo);
            // The confirmation text depends on the project-data choice. Its count is the number of
            // selected visible entries.
            if (dialog != DialogResult.Yes)
            {
                // Noの場合は処理しない。
                return false;
            }

            // The last used destination folder is loaded and offered as the starting folder.
            DestinationFolderPath path = new DestinationFolderPath();
            path.Load();

            // 録時ファイル保存先選択。
            dialog = RecordingFileReadController.GetSelectedPath(owner, ref path);
            // Only OK continues. The path is saved only after a completed read.
            if (DialogResult.OK != dialog)
            {
                // Cancelの場合は処理しない。
                return false;
            }

            // 進捗ダイアログ生成。
            ProgressSetting settingCreate = new ProgressSetting();
            // Progress settings for building the composite. The overview starts at 0 of the
            // selected count.
            settingCreate.ProgressFormTitle = UIResources.UI_01005002;
            settingCreate.Style = ProgressSetting.ProgressStyle.Continuous;
            settingCreate.Overview = string.Format(CultureInfo.InvariantCulture, UIResources.UI_01005003, 0, recordingFiles.Count());
            settingCreate.ProgressFormButton = UIResources.UI_00000002;
            settingCreate.ProgressFormMessageDialogTitle = EntityDataHolder.Instance.EntityData.Caption;
            settingCreate.ProgressFormMessageDialogText = UIMessages.MW_01005005;

            // ファイル複合オブジェクト作成。
            switch (this.CreateRecordingFileComposit(owner, settingCreate, out recordingFiles, this.root, true))
            {
                // The project data list is refreshed from the tree, which the composite phase was
                // given, before the read source is chosen.
                case Procedure.Result.Complete:
                    this.UpdateProjectDataList();
                    break;
                // The composite build failed: the communication error is shown and the list is
                // cleared.
                case Procedure.Result.Abort:
                    this.ShowLastErrorMessage(owner, 0);

                    // 録時ファイル取得異常終了
                    this.FileList = new List<RecordingFileInfo>();
                    return false;
                // Cancel during the composite build shows the read-cancelled message and reads
                // nothing.
                case Procedure.Result.Cancel:

                    // 録時ファイル読込み処理の中断（録時ファイル複合体が未完成の場合）。
                    MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01005008);

                    return false;
                // Any other result ends the read without a message.
                default:
                    // ありえない。
                    return false;
            }

            // プロジェクトファイル読込みソースの決定
            this.PRJReadSourceType = this.CheckReadProjectData(owner);

            // 録時ファイル取得開始。
            Procedure.Result readResult = this.StartRead(owner, path.FolderPath, recordingFiles);
            // The result of StartRead decides whether the project-data step below runs at all.
            switch (readResult)
            {
                // After a complete read, the chosen folder becomes the starting folder for the
                // next read.
                case Procedure.Result.Complete:
                    // フォルダパスを保存する。
                    path.Save();

                    // 完了時メッセージ表示。
                    if (!this.IsReadProjectData)
                    {
                        // Without project data, this is the only completion message. With project
                        // data, the message is left to StartReadProjectData.
                        MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01000020);
                        return true;
                    }

                    // Reached only when project data was requested. The source type below decides
                    // whether another step runs.
                    break;
                // StartRead has already shown the error. Here the temporary folder is removed and
                // the list is cleared.
                case Procedure.Result.Abort:
                    // エラーメッセージは録時ファイル取得処理で表示するため、ここでは呼ばない。
                    this.DeleteRecordingFileTempStorage();

                    // 録時ファイル取得異常終了
                    this.FileList = new List<RecordingFileInfo>();
                    return false;

                // Cancelled or unexpected results return false without cleanup.
                case Procedure.Result.Cancel:
                default:
                    // 中止時は処理しない。
                    return false;
            }

            // Only the UnitSDCard source copies project data from the unit. With the CPU source,
            // the output-path JSON written in StartRead is all that is needed and the method
            // returns true below.
            if (this.PRJReadSourceType == ProjectDataReadSourceType.UnitSDCard)
            {
                // May return null when the management file cannot be analysed or no project entry
                // has a timestamp. StartReadProjectData then runs with zero targets.
                RECPRJFolder recPrjFolder = this.ElectProjectData(this.RecordingFileTempStoragePath);
                // The project data gets its own temporary folder, named by appending "p" to the
                // recording file's temporary path.
                string projectDataTempStoragePath = this.RecordingFileTempStoragePath + "p";

                // 録時プロジェクトファイルの読込み開始。
                Procedure.Result readProjectDataResult = this.StartReadProjectData(owner, recPrjFolder, this.RecordingFileSavePath, projectDataTempStoragePath, this.RecordingFileTempStoragePath, recordingFiles.Count);
                // recordingFiles.Count is passed so that a save failure can report how many files
                // were involved.
                switch (readProjectDataResult)
                {
                    // Success messages are shown inside StartReadProjectData.
                    case Procedure.Result.Complete:
                        return true;

                    // The error has already been shown. The temporary folder is removed and the
                    // list is cleared, as for a failed file read.
                    case Procedure.Result.Abort:
                        // プロジェクトファイル情報取得またはアクセス失敗メッセージは
                        // プロジェクトファイル情報取得処理で表示するため、ここでは呼ばない。
                        this.DeleteRecordingFileTempStorage();

                        // 録時ファイル取得異常終了
                        this.FileList = new List<RecordingFileInfo>();
                        return false;

                    // Cancelled or unexpected results return false without cleanup.
                    case Procedure.Result.Cancel:
                    default:
                        // 中止時は処理しない。
                        return false;
                }
            }

            // Reached with the CPU or DontRead source after a complete read.
            return true;
        }

        /// <summary>
        /// 読込み処理を行う前のアクションをチェックする。
        /// </summary>
        /// <param name="owner">ウィンドウ。</param>
        private bool PreCheckRead(IWin32Window owner)
        {
            // The check applies only when project data will be read.
            if (!this.IsReadProjectData)
            {
                return true;
            }

            // 複数選択時の警告メッセージ。
            int trackCount = this.FileList.Where(f => f.Selected).Count();
            // For example, two selected files show MI_01000018 and stop the read. Zero selected
            // files pass this check.
            if (1 < trackCount)
            {
                MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01000018);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 録時ファイル取得処理の開始。
        /// </summary>
        /// <param name="owner">オーナーウィンドウ。</param>
        /// <param name="path">保存パス。</param>
        /// <param name="recordingFiles">録時ファイル取得一覧。</param>
        internal Procedure.Result StartRead(IWin32Window owner, string path, List<RecordingFile> recordingFiles)
        {
            // 進捗ダイアログ生成。
            LeftTimeSetting setting = new LeftTimeSetting();
            // A time-left progress form with overview UI_01005005, starting at 0 of the file
            // count.
            setting.ProgressFormTitle = UIResources.UI_01005002;
            setting.Overview = string.Format(CultureInfo.InvariantCulture, UIResources.UI_01005005, 0, recordingFiles.Count());
            setting.Style = ProgressSetting.ProgressStyle.Continuous;
            setting.ProgressFormButton = UIResources.UI_00000002;
            setting.ProgressFormMessageDialogTitle = EntityDataHolder.Instance.EntityData.Caption;
            setting.ProgressFormMessageDialogText = UIMessages.MW_01005005;

            // The result stays Init unless the planner returns something else.
            Procedure.Result result = Procedure.Result.Init;

            // 中断エントリ件数。
            int failerCount = 0;

            // Any exception from the form, planner or phase is turned into Abort. In that case the
            // paths and the aborted IO number below are not updated.
            try
            {
                using (LeftTimeProgressForm form = new LeftTimeProgressForm())
                {
                    using (Planner planner = new Planner(form))
                    {
                        // The phase is told whether project data is wanted, and it reports the
                        // destination and temporary paths it used.
                        using (ReadPhase phase = new ReadPhase(setting, recordingFiles, path, this.IsReadProjectData))
                        {
                            // プロキシを作成する。
                            form.SettingChange(setting);

                            // 進捗処理を登録する。
                            planner.Items.Enqueue(phase);

                            // 実行する。
                            result = planner.Execute(owner);
                            // Captured for the error display in the Abort case below.
                            failerCount = phase.FailerCount;
                            // Both paths are stored on the controller because the JSON output,
                            // project-data election and temp-folder cleanup use them later.
                            this.RecordingFileSavePath = phase.RecordingFileReadDstPath;
                            this.RecordingFileTempStoragePath = phase.RecordingFileTempStoragePath;
                            // The aborted IO number is recorded only when the phase stopped its
                            // parallel work.
                            if (phase.StopParallelTaskFlag)
                            {
                                abortedIONumber = phase.AbortedIONumber;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Treated like a failed read, so Read deletes the temporary folder and clears the
                // list.
                result = Procedure.Result.Abort;
            }

            // 読込みの完了時にゆくゆく参照するフォルダパスを出力する。
            if (this.PRJReadSourceType == ProjectDataReadSourceType.CPU)
            {
                // With the CPU source, the JSON is written whatever the read result, and a write
                // failure throws InvalidOperationException out of Read.
                if (!WriteOutputPathes())
                {
                    throw new InvalidOperationException();
                }
            }

            // Complete shows nothing here. Read decides which completion message applies.
            switch (result)
            {
                // The read-cancelled message, which is also used when the composite build is
                // cancelled.
                case Procedure.Result.Cancel:
                    // 読み込みを中止しました。
                    MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01005008);
                    break;

                case Procedure.Result.Abort:
                    // The failure count from the read phase is passed along with the
                    // communicator's error.
                    this.ShowLastErrorMessage(owner, failerCount);

                    break;
            }

            // The planner's result is returned unchanged.
            return result;
        }

        /// <summary>
        /// 保存先ディレクトリの選択処理
        /// </summary>
        /// <param name="owner">ウィンドウ。</param>
        /// <param name="path">フォルダパス。</param>
        protected static DialogResult GetSelectedPath(IWin32Window owner, ref DestinationFolderPath path)
        {
            // 初期値にパスが存在していない場合はエラーになるため補正する。
            if (!RecordingFileReadController.ExistPath(path.FolderPath))
            {
                // A starting folder that does not exist or cannot be accessed is replaced with the
                // user's personal documents folder.
                path.FolderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            // The folder browser is disposed when the method returns.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The description shown in the browser comes from UI_01000025.
                dialog.Description = UIResources.UI_01000025;
                // The browser opens at the loaded folder or at the fallback chosen above.
                dialog.SelectedPath = path.FolderPath;

                // The browser is shown again until the user cancels or picks a path of at most
                // MAX_PATH_LENGTH (127) characters.
                while (true)
                {
                    try
                    {
                        // The owner window is passed so the browser is modal to it.
                        DialogResult dialogResult = dialog.ShowDialog(owner);
                        // Cancel returns at once and leaves path unchanged.
                        if (DialogResult.Cancel == dialogResult)
                        {
                            return dialogResult;
                        }

                        // For example, a 130-character selection shows MI_01000014 and reopens the
                        // browser, which still holds that selection.
                        if (MAX_PATH_LENGTH < dialog.SelectedPath.Length)
                        {
                            MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01000014);
                            continue;
                        }

                        // Only an accepted path is written back, and the caller saves it after a
                        // successful read.
                        path.FolderPath = dialog.SelectedPath;
                        return dialogResult;
                    }
                    catch (PathTooLongException)
                    {
                        // A PathTooLongException resets the folder to the personal documents
                        // folder and ends as if cancelled.
                        path.FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        return DialogResult.Cancel;
                    }
                }
            }

        }

        /// <summary>
        /// パスの存在を判定する。
        /// </summary>
        /// <param name="path">フォルダパス。</param>
        /// <returns>存在の有無。</returns>
        protected static bool ExistPath(string path)
        {
            // Reading the directory's access control succeeds only for an existing, accessible
            // directory. Any exception, including one from a null or empty path, counts as not
            // existing.
            try
            {
                Directory.GetAccessControl(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// FTP通信読込で録時ファイルを保存するパスが記録されたjsonを出力する。
        /// </summary>
        /// <returns>処理結果</returns>
        private bool WriteOutputPathes()
        {
            // The JSON goes under the unsaved work area in an "RFS" subfolder, next to
            // PRJSRC.json.
            string outputPathesJsonFullPath = Path.Combine(EntityDataHolder.Instance.EntityData.UnSavedWorkAreaPath, "RFS", RecordingFileReadController.OutputPathesJsonFileName);

            // Holds the destination and temporary paths captured from the last ReadPhase.
            WriteFilePathes recFilePathes = new WriteFilePathes()
            {
                SavePath = this.RecordingFileSavePath,
                TemporalySavePath = this.RecordingFileTempStoragePath
            };

            // The result of the writer is returned, and StartRead throws when it is false.
            return JsonFileReadWriter.WriteJsonFile(outputPathesJsonFullPath, JsonSerializer.Serialize(recFilePathes));
        }

        #region ソートイベント

        /// <summary>
        /// 列のソート状態に従ってソートする。
        /// </summary>
        /// <param name="collection">列一覧。</param>
        internal void GetSortedList(DataGridViewColumnCollection collection)
        {
            // The grid shows one sort glyph at most, so the first column that has one decides the
            // sort.
            DataGridViewColumn target = null;

            foreach (DataGridViewColumn column in collection)
            {
                // Columns without a glyph are skipped.
                if (SortOrder.None != column.HeaderCell.SortGlyphDirection)
                {
                    target = column;
                    break;
                }
            }

            // 初期状態
            if (null == target)
            {
                // No glyph means the default order, with CurrentOrder None and SortIndex 0.
                this.DefaultSort();
                return;
            }

            // IndexOf finds the glyph's position in the array of all SortOrder values, and
            // ElementAtOrDefault takes the value at that position, which is the glyph direction
            // itself.
            List<SortOrder> sortOrders = new List<SortOrder>((SortOrder[])Enum.GetValues(typeof(SortOrder)));
            SortOrder order = sortOrders.ElementAtOrDefault(sortOrders.IndexOf(target.HeaderCell.SortGlyphDirection));

            // Sorts innerFileList by the chosen column and raises FileListSorted.
            this.SortColumn(target, order);
        }

        /// <summary>
        /// 指定列にソート処理を行う。
        /// </summary>
        /// <param name="column">ソート対象列。</param>
        /// <param name="order">ソート順序。</param>
        internal void SortColumn(DataGridViewColumn column, SortOrder order)
        {
            // ソートする。
            String propertyName = column.DataPropertyName == "Size" ? "InnerSize" : column.DataPropertyName;

            // Keys are read by reflection for each entry and compared with the default comparer,
            // so the property values must be comparable with each other.
            switch (order)
            {
                case SortOrder.Ascending:
                    // innerFileList is replaced directly rather than through FileList, so
                    // FileListUpdated is not raised and handlers stay attached to the same entry
                    // objects.
                    this.innerFileList = this.innerFileList.OrderBy(o => o.GetType().GetProperty(propertyName).GetValue(o, null)).ToList();
                    break;
                case SortOrder.Descending:
                    // The descending sort works the same way, on the same reflected property.
                    this.innerFileList = this.innerFileList.OrderByDescending(o => o.GetType().GetProperty(propertyName).GetValue(o, null)).ToList();
                    break;
                default:
                    // SortOrder.None restores the default order, and DefaultSort raises the event
                    // itself.
                    this.DefaultSort();
                    return;
            }

            // 現在のソート情報を取得する。
            this.CurrentOrder = order;
            // The grid column index is stored so the view can restore the glyph after reloading.
            this.SortIndex = column.Index;

            // ソートイベント起動。
            this.FileListSorted?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// リストのデフォルトのソートを行う。
        /// </summary>
        private void DefaultSort()
        {
            // Same order as UpdateFileList but without the 1000-entry limit: LastModifiedString
            // descending as text, with ties in ascending Number order because the sort is stable.
            this.innerFileList = this.innerFileList.OrderBy(f => f.Number).OrderByDescending(i => i.LastModifiedString).ToList();

            // 現在のソート情報を取得する。
            this.CurrentOrder = SortOrder.None;
            // Index 0 together with None marks the default order.
            this.SortIndex = 0;

            // ソートイベント起動。
            this.FileListSorted?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// 録時ファイル読み込みの設定データ変更
        /// </summary>
        /// <param name="isReadProjectData"></param>
        internal void ChangeIsReadProjectData(bool isReadProjectData)
        {
            // Only kept in memory here. ShowDialog writes it to PRJSRC.json when the dialog
            // closes.
            this.IsReadProjectData = isReadProjectData;
        }

        #endregion

        /// <summary>
        /// マスターとスレーブが全て接続している場合はtrue。
        /// </summary>
        /// <returns></returns>
        public bool IsAllSlaveUnitConnected()
        {
            // With no slaves configured, the result is true.
            if (SlaveUnitCommunicationHolder.HasSlaveUnit())
            {
                // The holder decides whether every slave is still connected.
                if (!SlaveUnitCommunicationHolder.IsAllSlaveUnitConnected())
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 通信確立処理の開始。
        /// </summary>
        /// <param name="owner">オーナーウィンドウ。</param>
        private bool StartEstablishCommunication(IWin32Window owner)
        {
            // A marquee-style, non-cancellable progress form, since connecting takes an unknown
            // time.
            ProgressSetting setting = new ProgressSetting();
            setting.ProgressFormTitle = UIResources.UI_01005014;
            setting.Style = ProgressSetting.ProgressStyle.Marquee;
            setting.Overview = UIResources.UI_01005015;
            setting.ProgressFormButton = UIResources.UI_00000002;

            // The result stays Init unless the planner returns something else.
            Procedure.Result result = Procedure.Result.Init;
            using (NoCancelProgressForm form = new NoCancelProgressForm())
            {
                using (Planner planner = new Planner(form))
                {
                    // The phase receives the form and EstablishCommunication as its work. The
                    // dispatcher it passes back shows messages through that form.
                    using (EstablishCommunicationPhase phase = new EstablishCommunicationPhase(setting, form, this.EstablishCommunication))
                    {
                        // プロキシを作成する。
                        form.SettingChange(setting);

                        // 進捗処理を登録する。
                        planner.Items.Enqueue(phase);

                        // 実行する。
                        result = planner.Execute(owner);
                    }
                }
            }

            // Any result other than Complete, including Init, counts as a failed connection.
            return result == Procedure.Result.Complete;
        }

        /// <summary>
        /// JSONから録時プロジェクトファイル読込みフラグを取得。JSON未取得の場合は、録時プロジェクトファイル読込みの初期値で動作。
        /// </summary>
        /// <returns>録時プロジェクトファイル読込みフラグ。</returns>
        private static bool GetProjectDataReadSourceTypeFromJson()
        {
            // Without an unsaved work area there is nowhere to read from, so the default true is
            // used.
            if (string.IsNullOrEmpty(EntityDataHolder.Instance.EntityData.UnSavedWorkAreaPath))
            {
                return DefaultPRJDataRead;
            }

            // The file is workarea\RFS\PRJSRC.json. A failed read gives the default.
            if (!JsonFileReadWriter.ReadJsonFile(Path.Combine(EntityDataHolder.Instance.EntityData.UnSavedWorkAreaPath, "RFS", ProjectDataReadSourceFileName), out string jsonData))
            {
                return DefaultPRJDataRead;
            }

            try
            {
                // Malformed JSON, or JSON that deserializes to null, throws and falls back to the
                // default below.
                return JsonSerializer.Deserialize<ProjectDataReadSource>(jsonData).Specification;
            }
            catch (Exception)
            {
                // Any exception gives the default value.
                return DefaultPRJDataRead;
            }
        }

        /// <summary>
        /// 録時プロジェクトファイル読込みフラグのJSON出力。
        /// </summary>
        /// <param name="isReadProjectData">録時プロジェクトファイル読込みフラグ。</param>
        private static void SetProjectDataReadSourceTypeToJson(bool isReadProjectData)
        {
            // Without a work area, nothing is written.
            if (string.IsNullOrEmpty(EntityDataHolder.Instance.EntityData.UnSavedWorkAreaPath))
            {
                return;
            }

            try
            {
                // Any exception is swallowed, and the writer's result is not checked, so a failed
                // save only means the next opening uses the default.
                string jsonData = JsonSerializer.Serialize(new ProjectDataReadSource() { Specification = isReadProjectData });
                JsonFileReadWriter.WriteJsonFile(Path.Combine(EntityDataHolder.Instance.EntityData.UnSavedWorkAreaPath, "RFS", ProjectDataReadSourceFileName), jsonData);
            }
            catch (Exception)
            {
                // ignore.
            }
        }

        /// <summary>
        /// ツリー格納済みのプロジェクトデータ情報を取得する。ツリー格納前に実行すると空を返す仕様。
        /// </summary>
        private void UpdateProjectDataList()
        {
            // Cleared first so that no stale entries remain when the tree has no project folder.
            this.ProjectDataList.Clear();

            // A null tree leaves the list empty.
            if (this.root == null)
            {
                return;
            }

            // A null project folder leaves the list empty.
            PRJFolder target = this.root.GetPRJFolder();
            if (target != null)
            {
                // Entries are copied from the tree's project folder into the same list instance.
                this.ProjectDataList.AddRange(target.GetProjectDataInfoList());
                return;
            }

            this.ProjectDataList.Clear();
        }

        /// <summary>
        /// プロジェクトファイル読込みソース切り分け判定。取得済みプロジェクトファイル情報リストを配り、優先度に従って選択する。プロジェクトファイル無しの判定もここで行う。
        /// </summary>
        /// <param name="owner">ウィンドウ。</param>
        /// <returns>プロジェクトファイル読込みソース切り分け結果。</returns>
        private ProjectDataReadSourceType CheckReadProjectData(IWin32Window owner)
        {
            // The choice must be made before StartRead, which writes the output-path JSON only for
            // the CPU source.
            if (this.IsReadProjectData)
            {
                // ユニット上の録時プロジェクトファイル情報が存在する場合はユニットから読み込む。
                if (this.ProjectDataList.Any(item => item != null))
                {
                    return ProjectDataReadSourceType.UnitSDCard;
                }

                // When project data was requested but none exists on the unit, the user is told
                // and the CPU source is used instead.
                MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01000031);
                return ProjectDataReadSourceType.CPU;
            }
            else
            {
                // The user chose not to read project data.
                return ProjectDataReadSourceType.DontRead;
            }
        }

        /// <summary>
        /// 録時プロジェクトファイル情報リストから、録時ファイル情報ファイルの終了時刻データに最も近い録時プロジェクトファイルを返す。
        /// </summary>
        /// <param name="recordingFileTempStoragePath">録時ファイル仮置きフォルダ。</param>
        /// <returns>MELRC終了時刻データで、最も近いprj終了時刻データを持つ録時プロジェクトファイル情報。</returns>
        private RECPRJFolder ElectProjectData(string recordingFileTempStoragePath)
        {
            // The end timestamp is taken from the recording management file inside the temporary
            // folder that StartRead filled.
            ZalvitorFileAnalyzer.Result zalvitorResult = ZalvitorFileAnalyzer.GetEndTimeStamp(Path.Combine(recordingFileTempStoragePath, Recording.InterfaceData.FileInfo.RecordingManagementFileName));

            // melrc解析失敗の場合
            if (!zalvitorResult.ResultStatus)
            {
                // A failed analysis elects nothing. StartReadProjectData then has zero targets.
                return null;
            }

            // Normalised in the same way as the project entries, so the times are comparable.
            var zalvitorDateTime = RecordingFileReadController.GetNormalDateTime(zalvitorResult);

            // Entries without a timestamp are dropped, which guarantees non-null values in the
            // comparisons that follow.
            List<ProjectDataInfo> targetProjectDataList = this.ProjectDataList.Where(item => item.TimeStamp.HasValue).ToList();

            // Summer-time entries that duplicate a normal entry after normalisation are removed,
            // so the same moment is not counted twice.
            targetProjectDataList = RecordingFileReadController.RemoveSameDateTime(targetProjectDataList);

            ProjectDataInfo elected = ElectByTimeStamp(zalvitorDateTime, targetProjectDataList);

            // Null when there were no candidates. Otherwise the elected entry's project folder
            // from the tree is returned.
            return elected?.Reference.GetRECPRJFolder();
        }

        /// <summary>
        /// 録時プロジェクトファイル情報リストから、melrc録時終了タイムスタンプデータに最も近い録時プロジェクトファイルを返す。
        /// </summary>
        /// <param name="zalvitorDateTime">melrc録時終了タイムスタンプデータ。</param>
        /// <param name="targetProjectDataList">対象の録時プロジェクトファイル情報リスト。</param>
        /// <returns>melrc録時終了タイムスタンプで、最も近い録時プロジェクトファイル終了タイムスタンプデータを持つ録時プロジェクトファイル情報。</returns>
        private static ProjectDataInfo ElectByTimeStamp(DateTime zalvitorDateTime, List<ProjectDataInfo> targetProjectDataList)
        {
            // Folds over the list, keeping one winner. An empty list returns null, and the first
            // entry is the starting winner.
            ProjectDataInfo hit = null;
            foreach (ProjectDataInfo targetProjectData in targetProjectDataList)
            {
                if (hit == null)
                {
                    hit = targetProjectData;
                }
                else
                {
                    // Each new candidate is compared against the current winner, so the result
                    // depends only on the pairwise rule.
                    hit = RecordingFileReadController.ElectByTimeStampCore(zalvitorDateTime, hit, targetProjectData);
                }
            }

            return hit;
        }

        /// <summary>
        /// 録時プロジェクトファイル情報リストから、melrc録時終了タイムスタンプデータに最も近い録時プロジェクトファイルを返す。
        /// </summary>
        /// <param name="zalvitorDateTime">melrc録時終了タイムスタンプデータ。</param>
        /// <param name="hit">ヒットした録時プロジェクトファイル。</param>
        /// <param name="targetProjectData">1件の録時プロジェクトファイル情報。</param>
        /// <returns>melrc録時終了タイムスタンプで、最も近い録時プロジェクトファイル終了タイムスタンプデータを持つ録時プロジェクトファイル情報。</returns>
        private static ProjectDataInfo ElectByTimeStampCore(DateTime zalvitorDateTime, ProjectDataInfo hit, ProjectDataInfo targetProjectData)
        {
            // ヒットデータがmelrc解析結果より未来の場合は、対象がmelrc解析結果以前なら対象を返す
            // それ以外は時刻差分の小さい方を返す
            // ヒットデータがmelrc解析結果以前の場合は、対象がmelrc解析結果より未来ならヒットデータを返す
            // それ以外は時刻差分の小さい方を返す
            if (RecordingFileReadController.GetNormalDateTime(hit) > zalvitorDateTime)
            {
                // Entries at or before the recording end beat entries after it. For example, with
                // the end at 10:00, a current winner at 10:30 loses to a candidate at 09:50.
                if (RecordingFileReadController.GetNormalDateTime(targetProjectData) <= zalvitorDateTime)
                {
                    return targetProjectData;
                }
                else
                {
                    // When both entries are after the end, the closer one wins. For example, 10:05
                    // beats 10:20.
                    return RecordingFileReadController.GetDurationMinimum(zalvitorDateTime, hit, targetProjectData);
                }
            }
            else
            {
                // For example, with the end at 10:00, a winner at 09:55 keeps its place against a
                // candidate at 10:01, even though 10:01 is closer.
                if (RecordingFileReadController.GetNormalDateTime(targetProjectData) > zalvitorDateTime)
                {
                    return hit;
                }
                else
                {
                    // When both entries are at or before the end, the closer one wins. For
                    // example, 09:55 beats 09:40.
                    return RecordingFileReadController.GetDurationMinimum(zalvitorDateTime, hit, targetProjectData);
                }
            }
        }

        /// <summary>
        /// melrcとの時刻差分が小さい方のデータを返す。
        /// </summary>
        /// <param name="zalvitorDateTime">melrc録時終了タイムスタンプデータ。</param>
        /// <param name="target1">比較対象1。</param>
        /// <param name="target2">比較対象2。</param>
        /// <returns>melrcとの時刻差分が小さい方の録時プロジェクトファイル情報。</returns>
        private static ProjectDataInfo GetDurationMinimum(DateTime zalvitorDateTime, ProjectDataInfo target1, ProjectDataInfo target2)
        {
            // The normalised times must be non-null, which the timestamp filter in
            // ElectProjectData ensures. Duration makes each difference absolute.
            TimeSpan duration1 = (RecordingFileReadController.GetNormalDateTime(target1) - zalvitorDateTime).Value.Duration();
            TimeSpan duration2 = (RecordingFileReadController.GetNormalDateTime(target2) - zalvitorDateTime).Value.Duration();

            // On an equal difference the first argument, the current winner, is kept, so earlier
            // list entries win ties.
            if (duration2 < duration1)
            {
                return target2;
            }

            return target1;
        }

        /// <summary>
        ///  summerTimeのデータと同じデータがあれば、trueのデータを取り除く。
        /// </summary>
        /// <param name="targetProjectDataList">対象の録時プロジェクトファイル情報リスト。</param>
        /// <returns>同じ日時のsummerTimeがtrueのデータを取り除いたリスト。</returns>
        private static List<ProjectDataInfo> RemoveSameDateTime(List<ProjectDataInfo> targetProjectDataList)
        {
            // Normal-time entries are collected first and compared by their raw TimeStamp.
            List<ProjectDataInfo> summerTimeFalseProjectDataList = targetProjectDataList.Where(item => !item.IsSummerTime).ToList();

            // The summer-time entries are copied to an array, so removing them from the input list
            // does not disturb this loop.
            ProjectDataInfo[] summerTimeAdjustment = targetProjectDataList.Where(item => item.IsSummerTime).ToArray();
            foreach (ProjectDataInfo targetProjectData in summerTimeAdjustment)
            {
                DateTime? originDateTime = RecordingFileReadController.GetNormalDateTime(targetProjectData);
                // Entries without a timestamp cannot be normalised and are kept.
                if (originDateTime.HasValue)
                {
                    foreach (ProjectDataInfo hitProjectData in summerTimeFalseProjectDataList)
                    {
                        // 正規化した日時がsummerTimeがfalseのデータの日時と同じであれば削除してよい
                        if (hitProjectData.TimeStamp.HasValue)
                        {
                            // For example, a summer entry stamped 11:00 normalises to 10:00. If a
                            // normal entry is stamped 10:00, the summer entry is removed from the
                            // input list, which this method changes in place.
                            if (originDateTime.Value == hitProjectData.TimeStamp.Value)
                            {
                                targetProjectDataList.Remove(targetProjectData);
                            }
                        }
                    }
                }
            }

            // The same list object that was passed in is returned, now without the duplicates.
            return targetProjectDataList;
        }

        /// <summary>
        /// melrc解析結果より、録時終了タイムスタンプを正規化した値を返す。
        /// </summary>
        /// <param name="zalvitorResult">ZalvitorFileAnalyzerの解析結果。</param>
        /// <returns>夏冬時間情報より録時終了時間を正規化した値。</returns>
        private static DateTime GetNormalDateTime(ZalvitorFileAnalyzer.Result zalvitorResult)
        {
            // A null result is rejected by the checker before any field is read.
            ArgumentChecker.IsNull(zalvitorResult);

            if (!zalvitorResult.ResultStatus)
            {
                // A failed analysis gives the default DateTime, although ElectProjectData already
                // returns early in that case.
                return default;
            }

            if (zalvitorResult.IsSummerTimeFlag)
            {
                // Summer time is normalised by subtracting one hour. For example, an end stamp of
                // 15:30 with the summer flag becomes 14:30.
                return zalvitorResult.EndTimeStamp - new TimeSpan(1, 0, 0);
            }

            // Without the summer flag, the end timestamp is used unchanged.
            return zalvitorResult.EndTimeStamp;
        }

        /// <summary>
        /// 録時プロジェクト情報より、録時終了タイムスタンプを正規化した値を返す。
        /// </summary>
        /// <param name="projectDataInfo">ツリー格納済みの録時プロジェクトファイル情報。</param>
        /// <returns>夏冬時間情報より録時終了時間を正規化した値。情報なしの場合はnull。</returns>
        private static DateTime? GetNormalDateTime(ProjectDataInfo projectDataInfo)
        {
            DateTime? timestamp;
            // A null entry has no time.
            if (projectDataInfo == null)
            {
                return null;
            }

            timestamp = projectDataInfo.TimeStamp;
            // Entries without a timestamp give null, which the callers avoid by filtering.
            if (!timestamp.HasValue)
            {
                return null;
            }

            // Uses the same one-hour adjustment as the management-file overload, so both sides are
            // compared on the same basis.
            if (projectDataInfo.IsSummerTime)
            {
                timestamp = projectDataInfo.TimeStamp;
                TimeSpan backSpan = new TimeSpan(1, 0, 0);

                return timestamp - backSpan;
            }

            // Without the summer flag, the timestamp is used unchanged.
            return projectDataInfo.TimeStamp;
        }

        /// <summary>
        /// 録時プロジェクトファイル取得処理の開始。
        /// </summary>
        /// <param name="owner">オーナーウィンドウ。</param>
        /// <param name="recPrjFolder">録時プロジェクトファイル複合体。</param>
        /// <param name="projectDataSavePath">保存先パス。録時ファイルと同一のフォルダを指定する。</param>
        /// <param name="projectDataTempStoragePath">仮保存先パス。</param>
        private Procedure.Result StartReadProjectData(IWin32Window owner, RECPRJFolder recPrjFolder, string projectDataSavePath, string projectDataTempStoragePath, string recordingFileTempStoragePath, int fileCount)
        {
            // The progress maximum is the number of non-directory children. It is zero when
            // nothing was elected.
            int targetCount = 0;

            // 複合体が無い場合は対象数0とする。
            if (recPrjFolder != null)
            {
                targetCount = recPrjFolder.GetChildList().Count(item => !item.IsDirectory);
            }

            // The progress form shows titles UI_01015000 and UI_01015001 and starts at zero.
            ProgressSetting setting = new ProgressSetting();
            setting.ProgressFormTitle = UIResources.UI_01015000;
            setting.Overview = UIResources.UI_01015001;
            setting.Style = ProgressSetting.ProgressStyle.Continuous;
            setting.MaximumValue = targetCount;
            setting.Value = 0;

            // ダイアログタイトル
            setting.ProgressFormMessageDialogTitle = EntityDataHolder.Instance.EntityData.Caption;

            // projectDataResult stays None if an exception occurs before the phase reports its
            // result.
            Procedure.Result result = Procedure.Result.Init;
            Recording.UserInterfaceLayer.Helper.ProgressForms.Engine.ProjectDataReadPhase.ProjectDataReadResult projectDataResult = Recording.UserInterfaceLayer.Helper.ProgressForms.Engine.ProjectDataReadPhase.ProjectDataReadResult.None;
            // Any exception from the form, planner or phase is turned into Abort.
            try
            {
                using (ProjectDataReadProgressForm form = new ProjectDataReadProgressForm())
                {
                    using (Planner planner = new Planner(form))
                    {
                        // The phase receives the elected folder, the same destination as the
                        // recording files, its own temporary folder, and the recording files'
                        // temporary folder.
                        using (Recording.UserInterfaceLayer.Helper.ProgressForms.Engine.ProjectDataReadPhase projectDataReadPhase = new Recording.UserInterfaceLayer.Helper.ProgressForms.Engine.ProjectDataReadPhase(setting, recPrjFolder, projectDataSavePath, projectDataTempStoragePath, recordingFileTempStoragePath))
                        {
                            // プロキシを作成する。
                            form.SettingChange(setting);

                            // 進捗処理を登録する。
                            planner.Items.Enqueue(projectDataReadPhase);

                            // 実行する。
                            result = planner.Execute(owner);
                            // The phase's own result separates "completed with project data" from
                            // other completions, and read errors from save errors.
                            projectDataResult = projectDataReadPhase.Result;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Treated like an aborted read, so Read deletes the temporary folder and clears
                // the list.
                result = Procedure.Result.Abort;
            }

            switch (result)
            {
                case Procedure.Result.Complete:
                    // The completion message appears only when project data was actually copied.
                    // Other completions return silently.
                    if (projectDataResult == Recording.UserInterfaceLayer.Helper.ProgressForms.Engine.ProjectDataReadPhase.ProjectDataReadResult.CompleteWithProjectData)
                    {
                        // 完了時メッセージ表示。
                        MessageHelper.ShowInformationMessage(owner, UIMessages.MI_01000020);
                    }

                    break;

                case Procedure.Result.Abort:
                    // A read error shows MI_01000030 with the text of MI_01000034 inserted into
                    // it.
                    if (projectDataResult == Recording.UserInterfaceLayer.Helper.ProgressForms.Engine.ProjectDataReadPhase.ProjectDataReadResult.ReadErrorAbort)
                    {
                        // プロジェクトファイルの情報取得またはアクセス、読み込みに失敗しました。
                        string projectReadErrorMessage = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_01000030, UIMessages.MI_01000034);
                        MessageHelper.ShowInformationMessage(owner, projectReadErrorMessage);
                    }
                    else if (projectDataResult == Recording.UserInterfaceLayer.Helper.ProgressForms.Engine.ProjectDataReadPhase.ProjectDataReadResult.SaveErrorAbort)
                    {
                        // 録時プロジェクトファイルの保存先への書込みに失敗しました。
                        string projectWriteErrorMessage = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_01000026, fileCount);
                        MessageHelper.ShowInformationMessage(owner, projectWriteErrorMessage);
                    }

                    break;
            }

            // The planner's result is returned unchanged.
            return result;
        }

        /// <summary>
        /// 録時ファイル仮置きフォルダを削除する。
        /// </summary>
        private void DeleteRecordingFileTempStorage()
        {
            // No temporary folder has been recorded yet, so there is nothing to delete.
            if (string.IsNullOrEmpty(this.RecordingFileTempStoragePath))
            {
                return;
            }

            // An already missing folder is ignored.
            if (Directory.Exists(this.RecordingFileTempStoragePath))
            {
                try
                {
                    // The folder and all of its contents are deleted. Failures are swallowed, so
                    // cleanup never adds an error message.
                    Directory.Delete(this.RecordingFileTempStoragePath, true);
                }
                catch (Exception)
                {
                    // 削除ではエラーメッセージを表さない仕様とする。
                }
            }
        }

        #endregion

        /// <summary>
        /// 録時ファイル比較メソッド。
        /// </summary>
        private class RecordingFileInfoComparer : IEqualityComparer<RecordingFileInfo>
        {
            /// <summary>
            /// <see cref="RecordingFileInfo" /> の等価を調べます。
            /// </summary>
            /// <param name="p1">比較対象１。</param>
            /// <param name="p2">比較対象２。</param>
            /// <returns>等価の有無。</returns>
            public bool Equals(RecordingFileInfo p1, RecordingFileInfo p2)
            {
                // Two entries are equal when they are the same object, or when both are non-null
                // and point to the same RecordingFile instance. The casts to object force a
                // reference comparison.
                return object.Equals(p1, p2) || ((p1 != null) && (p2 != null) && ((object)p1.Reference == (object)p2.Reference));
            }

            /// <summary>
            /// <see cref="RecordingFileInfo" /> のハッシュ コードを返します。
            /// </summary>
            /// <param name="p">対象録時情報。</param>
            /// <returns>ハッシュ コード。</returns>
            public int GetHashCode(RecordingFileInfo p)
            {
                // Hashes on the referenced RecordingFile, so equal entries hash alike. A null
                // entry or a null Reference throws here.
                return p.Reference.GetHashCode();
            }
        }
    }
}
