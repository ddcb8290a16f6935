/*
 * Runs the filter strip above a memory-dump grid: the user names a device and a dump file, can
 * narrow the data by program or file register, and the control loads the dump and moves the grid
 * to that device. Enter keys, the file button, combo selection changes and the controller's
 * open-file event all lead into deviceNameCombo_KeyDown_Enter. That calls ApplyDeviceName, which
 * validates the device and then calls UpdateMemoryDumpData; that in turn runs CorrectProgramFile
 * and loadMemoryDumpFileInfo before checking the range. The m_strCur fields and m_isCurLoadData
 * record the last load so an unchanged request skips reloading, and the two m_isInit flags mute
 * selection handlers while combos are filled in code. InitializeEditor must run first because it
 * sets m_controller, which nearly every other method reads.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Standard.Managed.Globalization;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    public partial class MemoryDumpFilterControl : MemoryFilterControl
    {
        /// <summary>
        /// トリガー要因（データ出力）
        /// </summary>
        private const UInt16 TriggerReasonDataCondition = 1;
        /// <summary>
        /// トリガー要因（エラー）
        /// </summary>
        private const UInt16 TriggerReasonErrorCondition = 2;
        /// <summary>
        /// Size limit of the per-pane device name history; when a new entry makes the list 11 long,
        /// the entry at index 10 is dropped.
        /// </summary>
        private readonly int MaxDeviceNameComboItems = 10;
        /// <summary>
        /// デバイス名コンボボックスの初期表示デバイス
        /// </summary>
        private const string DefaultDeviceName = "D0";
        /// <summary>
        /// Fallback that ApplyDeviceName tries once, at startup only, when D0 is not found in the
        /// loaded dump data.
        /// </summary>
        private const string SecondaryDeviceName = "X0";

        #region デバイス指定情報更新戻り値定義
        /// <summary>
        /// Return codes of UpdateMemoryDumpData, consumed only by the switch in ApplyDeviceName;
        /// UpdateFailed reaches its default branch, which returns false without a message.
        /// </summary>
        private const int UpdateFailed = -1;
        private const int UpdateSuccess = 0;
        private const int UpdateNotExists = 1;
        private const int UpdateOutOfRange = 2;
        #endregion

        // プログラム名変更最終時の被表示操作プログラム情報
        private string m_strCurProgramName = "";
        /// <summary>
        /// Filter values of the last load; loadMemoryDumpFileInfo compares the current program or
        /// register selection against them to decide whether a reload is needed.
        /// </summary>
        private string m_strCurRegisterName = "";
        /// <summary>
        /// Path of the last load that found data, or "" when it found none; handlers compare it
        /// with the text box, so any difference, including after a failed load, is treated as a
        /// file change.
        /// </summary>
        private string m_strCurMemoryDumpFilePath = "";
        // メモリダンプコントローラ
        private MemoryDumpController m_controller;
        /// <summary>
        /// プログラム名表示初期化フラグ
        /// </summary>
        private bool m_isInitComboProgramName;
        /// <summary>
        /// While true, filterFileRegisterCombo_SelectedIndexChanged returns at once, so filling or
        /// reselecting the register combo in code does not start a reload.
        /// </summary>
        private bool m_isInitComboRegisterName;

        /// <summary>
        /// ロードしたデータのローカル指定／コモン指定保持
        /// </summary>
        private bool m_isCurLoadData;
        /// <summary>
        /// Value from the hardware info query in InitializeEditor; 1 hides the file register row
        /// and switches the caption used for error-triggered dumps in SetMemoryDumpInfo.
        /// </summary>
        private int m_iRetSupport;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MemoryDumpFilterControl()
        {
            // Builds the designer layout; every caption stays empty until InitializeEditor loads
            // it from the string table, and the filter panel starts hidden.
            InitializeComponent();
        }

        /// <summary>
        /// メモリダンプエディタの初期化処理を行います。
        /// </summary>
        /// <param name="controller">コントローラ</param>
        /// <returns>初期化成功時はtrueを返し、失敗時はfalseを返します。</returns>
        public override bool InitializeEditor(MemoryController controller)
        {
            // Holds only the outcome of the first, display-only ApplyDeviceName call; the later
            // call that opens a pending file does not change the returned value.
            bool Result = false;

            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new ServiceBus.Managed.ServiceProvider();
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider HwInfoProver;
            // The service provider fills HwInfoProver through the out parameter, and the value it
            // reports is kept in m_iRetSupport for the layout below and for later trigger
            // captions.
            serviceProvider.ProvideService(out HwInfoProver);
            // RETファーム / アプリバージョン情報を取得
            m_iRetSupport = HwInfoProver.GetSupportInfo(1ul, 34300ul);

            // A direct cast, so a controller of any other type throws InvalidCastException here
            // and the fields below stay unset.
            m_controller = (MemoryDumpController)controller;

            // コントローラ参照
            deviceNameLabel.Text = m_controller.MemoryDumpDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_DEVICENAME);
            // All captions come from the adapter's string table, so changing the displayed text
            // means changing the resource entry, not this code.
            conditions.Text = m_controller.MemoryDumpDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_CONDITION);
            memoryFilterGroup.Text = m_controller.MemoryDumpDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_MEMFILTERGROUP);
            fileSelectCommentLabel.Text = m_controller.MemoryDumpDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_MEMSELECTFILE);
            fileSelectButton.Text = m_controller.MemoryDumpDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_MEMBUTTONREF);
            programfileSelectCommentLabel.Text = m_controller.MemoryDumpDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_MEMPROGFILTERGROUP);
            registerfileSelectCommentLabel.Text = m_controller.MemoryDumpDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_MEMREGFILTERGROUP);
            // RETファーム対応の場合には、ファイルレジスタ指定を不可とする。
            if (1 == m_iRetSupport)
            {
                // The combo is both disabled and hidden along with its caption;
                // loadMemoryDumpFileInfo still reads its Text for common devices.
                filterFileRegisterCombo.Enabled = false;
                filterFileRegisterCombo.Visible = false;
                registerfileSelectCommentLabel.Visible = false;
            }
            MemoryDumpFileInfo.Text = m_controller.MemoryDumpDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_MEMFILEINFOURMATION);
            MemoryDumpDateTimeOfFileLabel.Text = m_controller.MemoryDumpDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_MEMFILEDMPDATE);
            triggerFactorLabel.Text = m_controller.MemoryDumpDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_MEMTRIGGERKIND);
            triggerInfoLabel.Text = m_controller.MemoryDumpDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_MEMTRIGGERINFO);

            List<string> deviceNameHistory;
            // デバイス名コンボボックス項目の取得
            if (m_controller.MemoryDumpDataAdapter.GetDeviceNameHistory(PaneNo, out deviceNameHistory))
            {
                // Binds the pane's history list object itself; deviceNameCombo_KeyDown_Enter later
                // casts DataSource back and edits this same list in place.
                deviceNameCombo.DataSource = deviceNameHistory;
            }

            // 初回起動時の制御
            bool isInitializer = PaneNo == m_controller.MemoryDumpPaneNo;
            // Only the pane whose number matches MemoryDumpPaneNo clears the shared result data
            // and later opens a pending file; other panes keep what is loaded.
            if (isInitializer)
            {
                // メモリダンプ結果データをクリア
                m_controller.MemoryDumpDataAdapter.ClearMemoryDumpResultData(true);
            }

            //-- デバイス名表示のみ
            string strDeviceName = DefaultDeviceName;
            memoryDumpFileNameTextBox.Text = "";
            // With no file change and initFlag true, ApplyDeviceName skips loading and range
            // checks; it only validates D0 and moves the grid, because no file name is known yet.
            Result = ApplyDeviceName(ref strDeviceName, false, true);

            // サービスに　ｉｆ［IAIGXW.Program］ Subscribeを作る
            m_controller.OpeningMemoryDumpFileHandler += OpenMemoryDumpFile;
            // Every pane subscribes to the open-file event above, but OpenMemoryDumpFile acts only
            // in the pane matching MemoryDumpPaneNo.
            if (isInitializer)
            {
                Entity.Managed.Base.ProjectInfo.Functions.MemoryDump.IMemoryDump memDump = m_controller.MemoryDumpDataAdapter.GetMemoryDumpElement();
                string strOpeningFile = memDump.GetOpeningMemoryDumpFile();
                if (!string.IsNullOrEmpty(strOpeningFile))
                {
                    memoryDumpFileNameTextBox.Text = strOpeningFile;
                    // Both flags true takes the full load path, including the retry with X0 when
                    // D0 is absent from the file; the outcome of this call is discarded.
                    ApplyDeviceName(ref strDeviceName, true, true);
                    // Clears the pending file name so a later initialization does not open the
                    // same dump again.
                    memDump.SetOpeningMemoryDumpFile("");
                }
            }
            return Result;
        }

        /// <summary>
        /// 表示状況の変更時の処理を行います。
        /// </summary>
        /// <param name="e">発生したイベント。</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                // フォーカス枠の非表示状態を解除する(WM_UPDATEUISTATE / UIS_CLEAR / UISF_HIDEFOCUS)
                NativeMethods.SendMessage(this.Handle, 0x0128,
                    NativeMethods.MAKEWPARAM(2, 1),
                    global::System.IntPtr.Zero);
            }
        }

        /// <summary>
        /// ビューアビューを複製します。
        /// </summary>
        /// <param name="control">複製するViewInformationControl。</param>
        public override void Copy(MemoryFilterControl control)
        {
            // Only another MemoryDumpFilterControl can be copied; any other control, or null, is
            // ignored without error.
            MemoryDumpFilterControl memDump = control as MemoryDumpFilterControl;
            if (memDump == null)
            {
                return;
            }
            List<string> deviceNameHistory;
            // デバイス名コンボボックス項目の取得
            if (m_controller.MemoryDumpDataAdapter.GetDeviceNameHistory(memDump.PaneNo, out deviceNameHistory))
            {
                // The source pane's history is bound here and stored back under the source pane's
                // number through SetDeviceNameHistory.
                deviceNameCombo.DataSource = deviceNameHistory;
                m_controller.MemoryDumpDataAdapter.SetDeviceNameHistory(memDump.PaneNo, deviceNameHistory);
            }

            string strDeviceName = DefaultDeviceName;
            // The most recent history entry (index 0) becomes the starting device; with an empty
            // history it stays D0.
            if (0 < deviceNameHistory.Count)
            {
                strDeviceName = deviceNameHistory[0];
            }
            // Copying the expanded or collapsed state before ShowFilterCondition gives this
            // control the same height and button image as the source.
            m_isShowConditions = memDump.m_isShowConditions;
            ShowFilterCondition();
            // Display-only call (initFlag true, no file change): nothing is loaded; the file name,
            // combo contents and info texts are copied from the source afterwards instead of being
            // read from the file.
            ApplyDeviceName(ref strDeviceName, false, true);
            memoryDumpFileNameTextBox.Text = memDump.memoryDumpFileNameTextBox.Text;
            // Both combos are bound to the source's own list objects and given its selected
            // indexes; the flags keep the SelectedIndexChanged handlers from reloading during
            // this. The m_strCur fields are not copied, so the next Enter here sees the stored
            // path differ from the text box and reloads the file.
            m_isInitComboProgramName = true;           //※プログラム名表示初期化中フラグON
            filterProgramNameCombo.BeginUpdate();
            filterProgramNameCombo.DataSource = (List<string>)memDump.filterProgramNameCombo.DataSource;
            filterProgramNameCombo.SelectedIndex = memDump.filterProgramNameCombo.SelectedIndex;
            filterProgramNameCombo.EndUpdate();
            m_isInitComboProgramName = false;           //※プログラム名表示初期化中フラグOFF
            m_isInitComboRegisterName = true;
            filterFileRegisterCombo.BeginUpdate();
            filterFileRegisterCombo.DataSource = (List<string>)memDump.filterFileRegisterCombo.DataSource;
            filterFileRegisterCombo.SelectedIndex = memDump.filterFileRegisterCombo.SelectedIndex;
            filterFileRegisterCombo.EndUpdate();
            m_isInitComboRegisterName = false;
            // The dump date and trigger texts are copied as displayed rather than re-read from the
            // file.
            MemoryDumpDateTimeOfFileTextBox.Text = memDump.MemoryDumpDateTimeOfFileTextBox.Text;
            triggerFactorTextBox.Text = memDump.triggerFactorTextBox.Text;
            triggerInfoTextBox.Text = memDump.triggerInfoTextBox.Text;
        }

        /// <summary>
        /// 条件フィルタパネルの表示状態切り替え
        /// </summary>
        private void conditions_Click(object sender, EventArgs e)
        {
            // Suspending layout lets the panel visibility change and the height change take effect
            // in a single layout pass.
            this.SuspendLayout();
            m_isShowConditions = !m_isShowConditions;
            ShowFilterCondition();
            this.ResumeLayout(true);
        }

        /// <summary>
        /// 条件表示
        /// </summary>
        private void ShowFilterCondition()
        {
            if (m_isShowConditions)
            {
                // Index 1 is the image keyed Collapse_large.bmp; with the designer sizes the
                // expanded height is 42 + 100 = 142, and the collapsed height is 42.
                conditions.ImageIndex = 1;
                fileSelectPanel.Visible = true;
                this.Height = (viewItemPanel.Height + fileSelectPanel.Height);
            }
            else
            {
                conditions.ImageIndex = 0;
                fileSelectPanel.Visible = false;
                this.Height = viewItemPanel.Height;
            }
        }

        /// <summary>
        /// キーイベント発生(デバイス名コンボボックス)
        /// </summary>
        private void deviceNameCombo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter時、表示を更新する。
            if (Keys.Return == e.KeyCode)
            {
                // Passes true when the text box no longer matches the path of the last successful
                // load, so editing the file name and then pressing Enter in the device box reloads
                // the file.
                deviceNameCombo_KeyDown_Enter(!(m_strCurMemoryDumpFilePath.Equals(memoryDumpFileNameTextBox.Text)));
            }
        }

        /// <summary>
        /// キーイベント発生(デバイス名コンボボックス)時の処理(Enter)
        /// </summary>
        private void deviceNameCombo_KeyDown_Enter(bool isMemoryDumpFileChange)
        {
            // デバイス名コンボボックス
            string strDeviceName = deviceNameCombo.Text.ToUpper(GXW3CultureInfo.CurrentCulture);

            // デバイス名反映
            if (!ApplyDeviceName(ref strDeviceName, isMemoryDumpFileChange, false))
            {
                // デバイス名変更中止
                return;
            }

            //チェック結果OKならデバイス名常設
            // デバイス名コンボボックス更新用データ
            List<string> recentDeviceName = (List<string>)deviceNameCombo.DataSource;

            // 追加デバイス名削除後先頭に追加
            recentDeviceName.Remove(strDeviceName);
            // strDeviceName now holds the canonical string set by ApplyDeviceName through ref.
            // Remove then Insert(0) moves an existing entry to the front instead of duplicating
            // it: [D0, X0, M5] with X0 entered becomes [X0, D0, M5].
            recentDeviceName.Insert(0, strDeviceName);
            // 最大保持数超過確認
            if (MaxDeviceNameComboItems < recentDeviceName.Count)
            {
                // 最大数超過後、末尾データを削除
                recentDeviceName.RemoveAt(MaxDeviceNameComboItems);
            }

            // The null-then-list rebind and the text overwrite sit between BeginUpdate and
            // EndUpdate so the combo does not repaint partway through the swap.
            deviceNameCombo.BeginUpdate();

            // 更新通知可能な再代入
            deviceNameCombo.DataSource = null;
            deviceNameCombo.DataSource = recentDeviceName;
            // テキストボックスをデバイス名コンボボックスに表示（更新上書き）
            deviceNameCombo.Text = strDeviceName;

            deviceNameCombo.EndUpdate();

            // 取込
            m_controller.MemoryDumpDataAdapter.SetDeviceNameHistory(PaneNo, (List<string>)deviceNameCombo.DataSource);

            // Reached only on success; the failure paths in ApplyDeviceName leave focus on the
            // device combo instead.
            grid.Focus();
        }

        /// <summary>
        /// デバイス名入力開始。指定デバイスに移動し、扱える表示形式かをチェック。内容更新。
        /// </summary>
        public override bool ApplyDeviceName(ref string deviceName, bool isMemoryDumpFileChange, bool initFlag)
        {
            // Three stages, each ending with a message and false on failure: resolve the name to a
            // DeviceInfo, check that the pane's display and data type suit that device, then,
            // unless this is a display-only startup call, load the dump and range-check the
            // device. On success, deviceName is replaced through ref and the grid moves to the
            // device.
            bool Result = false;
            //------------------------------------------
            //デバイス情報の取得
            //      取得できないなら戻る
            //------------------------------------------
            if (string.IsNullOrEmpty(deviceName))
            {
                // An empty name is rejected before any lookup, and focus goes back to the device
                // combo.
                MessageBox.Show(m_controller.MemoryDumpDataAdapter.GetString(GXW3StringID.IDS_ERROR_INVALRANGE)
                                , m_controller.MemoryDumpDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME)
                                , MessageBoxButtons.OK, MessageBoxIcon.Information);
                deviceNameCombo.Focus();
                return Result;
            }
            // デバイス情報の生成
            DeviceInfo deviceInfo;

            //------------------------------------------
            //デバイス情報の取得
            //      取得できないなら戻る
            //------------------------------------------
            Result = m_controller.MemoryDumpDataAdapter.GetDeviceInfo(deviceName, out deviceInfo);
            // GetDeviceInfo failing means the text does not name a device; the text is selected so
            // the user can retype it.
            if (!Result)
            {
                // 取得に失敗(異常デバイス指定）
                MessageBox.Show(m_controller.MemoryDumpDataAdapter.GetString(GXW3StringID.IDS_MEMORYDUMP_CONDITION_DEVICE_ERR)
                                , m_controller.MemoryDumpDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME)
                                , MessageBoxButtons.OK, MessageBoxIcon.Information);
                deviceNameCombo.SelectAll();
                deviceNameCombo.Focus();
                return Result;
            }

            //---------------------------------------------
            //  プロジェクト設定で表示できるものかチェック。
            //      出来ないデバイス名なら戻る
            //---------------------------------------------
            GXW3StringID messageID = 0;
            // If the pane has no display type, both type checks are skipped, messageID stays 0,
            // and the name passes this stage.
            ProjectInfo.Project.DisplayTypeData dispType;
            if (m_controller.MemoryDumpDataAdapter.GetDisplayType(PaneNo, out dispType))
            {
                if (!m_controller.MemoryDumpDataAdapter.CanSelectDispType(deviceInfo, dispType.DispType))
                {
                    messageID = GXW3StringID.IDS_ERROR_NOSUPPORTDISPLAYNAME;
                }
                else if (!m_controller.MemoryDumpDataAdapter.CanSelectDataType(deviceInfo, dispType.DataType))
                {
                    // A 64-bit device whose data type is not allowed gets a memory-dump-specific
                    // message; every other width gets the generic unsupported data type message.
                    messageID = (64 == deviceInfo.Device.BitWidth)
                        ? GXW3StringID.IDS_MEMORYDUMP_CONDITION_DATATYPE_ERR
                        : GXW3StringID.IDS_ERROR_NOSUPPORTDATATYPENAME;
                }
            }
            if (messageID != 0)
            {
                MessageBox.Show(m_controller.MemoryDumpDataAdapter.GetString(messageID)
                                , m_controller.MemoryDumpDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME)
                                , MessageBoxButtons.OK, MessageBoxIcon.Information);
                deviceNameCombo.SelectAll();
                deviceNameCombo.Focus();
                return false;
            }

            //------------------------------------------
            //取得したデバイス範囲内かチェック
            //      確認できないなら戻る
            //------------------------------------------
            // 初期起動時かつデバイス変更後以外の場合、表示更新含めた下記処理はスキップ
            if (!initFlag || isMemoryDumpFileChange)
            {
                // MemoryDumpファイル未記入
                if (string.IsNullOrEmpty(memoryDumpFileNameTextBox.Text.Trim()))
                {
                    // The loaded result data is cleared before the message, so a blank file name
                    // also drops the data from any earlier file.
                    m_controller.MemoryDumpDataAdapter.ClearMemoryDumpResultData(true);
                    MessageBox.Show(m_controller.MemoryDumpDataAdapter.GetString(GXW3StringID.IDS_COMMON_FILENAME_DUMPFILE)
                                    , m_controller.MemoryDumpDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME)
                                    , MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Runs the load and range check; on UpdateSuccess, deviceInfo may come back with
                // StartNo and Count taken from the dump.
                switch (UpdateMemoryDumpData(ref deviceInfo, isMemoryDumpFileChange))
                {
                    // 全条件に合致した場合
                    case UpdateSuccess:
                        break;
                    // 対象デバイスがデータに存在しない場合
                    case UpdateNotExists:
                        // Trace: at startup, D0 is missing from the file, so the call is repeated
                        // once with X0. The retry passes initFlag false, so it cannot fall back
                        // again, and file change false, so loadMemoryDumpFileInfo can skip
                        // reloading the file it has just read.
                        if (initFlag && deviceName.Equals(DefaultDeviceName))
                        {
                            deviceName = SecondaryDeviceName;
                            // The retry's deviceName reaches the caller through ref, so the caller
                            // sees X0 when that fallback was used.
                            return ApplyDeviceName(ref deviceName, false, false);
                        }
                        MessageBox.Show(m_controller.MemoryDumpDataAdapter.GetString(GXW3StringID.IDS_INFORMATION_FILENOTFIND)
                                        , m_controller.MemoryDumpDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME)
                                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    // 指定したデバイス指定が不正な場合
                    case UpdateOutOfRange:
                        MessageBox.Show(m_controller.MemoryDumpDataAdapter.GetString(GXW3StringID.IDS_MEMORYDUMP_CONDITION_DEVICE_ERR)
                                        , m_controller.MemoryDumpDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME)
                                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                        deviceNameCombo.SelectAll();
                        deviceNameCombo.Focus();
                        return false;
                    // UpdateFailed, returned when loadMemoryDumpFileInfo reports failure, ends
                    // here without a message of its own.
                    default:
                        return false;
                }
            }

            // Replaces the typed text with the string DeviceInfo reports, so the history and the
            // combo store that form.
            deviceName = deviceInfo.DeviceString;
            deviceNameCombo.Text = deviceName;

            /* --- デバイス情報指定スタート --- */
            // デバイス情報を表に反映し、カーソル移動する
            grid.ApplyDeviceInfo(deviceInfo);

            // 移動とフォーカス設定
            grid.Selections.Clear();
            // Selections are cleared first so that only the cell moved to stays selected.
            grid.MoveToDeviceNameCell(deviceInfo);
            return true;
        }

        /// <summary>
        /// 編集メニューのクリアメニュー表示の可否を判定します。
        /// </summary>
        public override bool CanEditClear()
        {
            // Edit menu commands here act only on the device combo or the file name box, whichever
            // has focus; with neither focused each method returns false.
            return deviceNameCombo.Focused || memoryDumpFileNameTextBox.Focused;
        }

        /// <summary>
        /// 編集メニューのクリアメニューの実行を行います。
        /// </summary>
        public override bool EditClear()
        {
            if (!CanEditClear())
            {
                return false;
            }

            if (deviceNameCombo.Focused)
            {
                deviceNameCombo.Clear();
            }
            else if (memoryDumpFileNameTextBox.Focused)
            {
                // Sends a Delete key-down message so the text box deletes exactly as the key
                // would: the selection, or one character after the caret.
                NativeMethods.SendMessage(memoryDumpFileNameTextBox.Handle, NativeMethods.WM_KEYDOWN, (global::System.IntPtr)(int)Keys.Delete, IntPtr.Zero);
            }
            return true;
        }

        /// <summary>
        /// 編集メニューの複写メニュー表示の可否を判定します。
        /// </summary>
        public override bool CanEditCopy()
        {
            if (deviceNameCombo.Focused)
            {
                // Copy is offered only when the focused field has selected text.
                if (0 < deviceNameCombo.SelectionLength)
                {
                    return true;
                }
            }
            else if (memoryDumpFileNameTextBox.Focused)
            {
                if (0 < memoryDumpFileNameTextBox.SelectionLength)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 編集メニューの複写メニューの実行を行います。
        /// </summary>
        public override bool EditCopy()
        {
            if (deviceNameCombo.Focused)
            {
                return deviceNameCombo.Copy();
            }
            else if (memoryDumpFileNameTextBox.Focused)
            {
                // With nothing selected the clipboard is left alone, yet the method still returns
                // true; a clipboard exception returns false.
                if (0 < memoryDumpFileNameTextBox.SelectionLength)
                {
                    try
                    {
                        Clipboard.SetDataObject(memoryDumpFileNameTextBox.SelectedText);
                    }
                    catch (System.Exception)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 編集メニューの切り取りメニュー表示の可否を判定します。
        /// </summary>
        public override bool CanEditCut()
        {
            if (deviceNameCombo.Focused)
            {
                if (0 < deviceNameCombo.SelectionLength)
                {
                    return true;
                }
            }
            else if (memoryDumpFileNameTextBox.Focused)
            {
                if (0 < memoryDumpFileNameTextBox.SelectionLength)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 編集メニューの切り取りメニューの実行を行います。
        /// </summary>
        public override bool EditCut()
        {
            if (deviceNameCombo.Focused)
            {
                return deviceNameCombo.Cut();
            }
            else if (memoryDumpFileNameTextBox.Focused)
            {
                try
                {
                    Clipboard.SetDataObject(memoryDumpFileNameTextBox.SelectedText);
                }
                catch (System.Exception)
                {
                    return false;
                }
                // Cut copies the selection, then rebuilds the text without it. Trace:
                // "C:\a\b.dmp", start 3, length 2 removes "a\" and gives "C:\b.dmp" with the caret
                // at 3.
                string str;
                int start = memoryDumpFileNameTextBox.SelectionStart;
                str = memoryDumpFileNameTextBox.Text.Substring(0, start);
                str += memoryDumpFileNameTextBox.Text.Substring(start + memoryDumpFileNameTextBox.SelectionLength);
                memoryDumpFileNameTextBox.Text = str;
                memoryDumpFileNameTextBox.SelectionStart = start;
                memoryDumpFileNameTextBox.SelectionLength = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 編集メニューの貼り付けメニュー表示の可否を判定します。
        /// </summary>
        public override bool CanEditPaste()
        {
            if (deviceNameCombo.Focused)
            {
                return deviceNameCombo.CanPaste();
            }
            else if (memoryDumpFileNameTextBox.Focused)
            {
                // Paste is always offered for the file box, even when the clipboard is empty;
                // EditPaste then returns false and changes nothing.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 編集メニューの貼り付けメニューの実行を行います。
        /// </summary>
        public override bool EditPaste()
        {
            if (deviceNameCombo.Focused)
            {
                return deviceNameCombo.Paste();
            }
            else if (memoryDumpFileNameTextBox.Focused)
            {
                string str;
                try
                {
                    str = Clipboard.GetText();
                }
                catch (System.Exception)
                {
                    return false;
                }
                // Empty or unreadable clipboard text leaves the box unchanged and returns false.
                if (string.IsNullOrEmpty(str))
                {
                    return false;
                }
                string str2;
                // Replaces the selection with the clipboard text. Trace: "abc", caret 1, selection
                // 1, clipboard "XY" gives "a" + "XY" + "c" = "aXYc" with the caret at 3.
                int start = memoryDumpFileNameTextBox.SelectionStart;
                str2 = memoryDumpFileNameTextBox.Text.Substring(0, start);
                str2 += str;
                str2 += memoryDumpFileNameTextBox.Text.Substring(start + memoryDumpFileNameTextBox.SelectionLength);
                memoryDumpFileNameTextBox.Text = str2;
                memoryDumpFileNameTextBox.SelectionStart = start + str.Length;
                memoryDumpFileNameTextBox.SelectionLength = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 編集メニューの全て選択メニューの実行を行います。
        /// </summary>
        public override bool EditSelectAll()
        {
            if (deviceNameCombo.Focused)
            {
                deviceNameCombo.SelectAll();
                return true;
            }
            else if (memoryDumpFileNameTextBox.Focused)
            {
                memoryDumpFileNameTextBox.SelectAll();
                return true;
            }
            return false;
        }

        /// <summary>
        /// ファイル選択ボタン押下
        /// </summary>
        private void fileSelectButton_Click(object sender, EventArgs e)
        {
            // The dialog title and the file type filter both come from the string table.
            openMemoryDumpFileSelectDialog.Title = m_controller.MemoryDumpDataAdapter.GetString(GXW3StringID.IDS_COMMON_FILESELECTTITLE);
            openMemoryDumpFileSelectDialog.Filter
                = m_controller.MemoryDumpDataAdapter.GetString(GXW3StringID.IDS_COMMON_FILESELECTTITLE_SUB01);
            try
            {
                // Walks up from the typed path to the first folder that exists. Trace:
                // "C:\dumps\old\x.dmp" is not a folder, so "C:\dumps\old" is tried and, if it
                // exists, used. An empty box skips the loop, and any exception, including at a
                // root where GetDirectoryName returns null, leaves the dialog's previous folder.
                for (string path = memoryDumpFileNameTextBox.Text.Trim(); 0 < path.Length; path = System.IO.Path.GetDirectoryName(path))
                {
                    if (System.IO.Directory.Exists(path))
                    {
                        openMemoryDumpFileSelectDialog.InitialDirectory = path;
                        break;
                    }
                }
            }
            catch (System.Exception)
            {
                // 初期フォルダが決定できない場合はそのまま
            }
            if (DialogResult.OK == openMemoryDumpFileSelectDialog.ShowDialog())
            {
                memoryDumpFileNameTextBox.Text = openMemoryDumpFileSelectDialog.FileName;
                // A file picked in the dialog is always treated as a file change, so it is loaded
                // even if it is the same path.
                deviceNameCombo_KeyDown_Enter(true);
            }
        }

        /// <summary>
        /// キーイベント発生(メモリダンプファイルテキストボックス)
        /// </summary>
        private void memoryDumpFileNameText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter時、表示を更新する。
            if (Keys.Return == e.KeyCode)
            {
                // Enter in the file box always forces a reload of the file.
                deviceNameCombo_KeyDown_Enter(true);
            }
        }

        /// <summary>
        /// プログラムコンボボックス選択インデックス変更
        /// </summary>
        private void filterProgramNameCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // なんもしない
            if (m_isInitComboProgramName) { return; }
            // A user change of program filter reruns the whole apply path with the current device
            // name; the flag above mutes changes made in code.
            deviceNameCombo_KeyDown_Enter(!(m_strCurMemoryDumpFilePath.Equals(memoryDumpFileNameTextBox.Text)));
        }

        /// <summary>
        /// ファイルレジスタコンボボックス選択インデックス変更
        /// </summary>
        private void filterFileRegisterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // なんもしない
            if (m_isInitComboRegisterName) { return; }
            deviceNameCombo_KeyDown_Enter(!(m_strCurMemoryDumpFilePath.Equals(memoryDumpFileNameTextBox.Text)));
        }

        /// <summary>
        /// ダンプファイルから情報をロード
        /// </summary>
        private bool loadMemoryDumpFileInfo(DeviceInfo deviceInfo, bool isMemoryDumpFileChange)
        {
            // Loads the dump or reapplies a filter, refreshes the combos and info fields when
            // needed, and records the state used by the skip check next time.
            MemoryDumpDataAdapter memoryDumpData = m_controller.MemoryDumpDataAdapter;

            // ローカル指定
            bool isLocal = deviceInfo.Device.CodeSet.IsLocal;

            // プログラム含めた条件が前回と一致の場合、ロード処理を行わない(Local / Commonを変更した場合は、読み込みを実行する)
            string strProgramName = (0 < filterProgramNameCombo.SelectedIndex) ? filterProgramNameCombo.Text : "";
            // Index 0 is the all-programs entry inserted below, so it and no selection (-1) both
            // give an empty program name.
            bool isChangeHeadLabel = false;
            // With the same local/common kind and the same file, only the filter that applies to
            // that kind is compared: program for local, register for common. A match returns true
            // without loading; a mismatch sets isChangeHeadLabel so the adapter sees a filter-only
            // change.
            if (m_isCurLoadData == isLocal && !(isMemoryDumpFileChange))
            {
                if ((isLocal && m_strCurProgramName == strProgramName)
                || (!(isLocal) && m_strCurRegisterName == filterFileRegisterCombo.Text))
                {
                    return true;
                }  
                isChangeHeadLabel = true;
            }
            // プログラム情報
            List<string> programList = new List<string>();
            // Fileレジスタ情報
            List<string> fileRegisterList = new List<string>();

            // ローカル指定含めた条件化でのダンプファイルからのロード
            bool result = memoryDumpData.LoadMemoryDumpResultData(memoryDumpFileNameTextBox.Text, isLocal, isMemoryDumpFileChange,
                isChangeHeadLabel, strProgramName, filterFileRegisterCombo.Text, ref programList, ref fileRegisterList);
            // ファイル変更時、またはコモン指定での再ロード時にコンボボックスを更新する。
            if (isMemoryDumpFileChange || (!isLocal && !isChangeHeadLabel))
            {
                // The all-programs entry is added only when the load succeeded or produced
                // programs, so a failed load with no programs leaves the combo empty.
                if (result || 0 < programList.Count)
                {
                    programList.Insert(0, m_controller.MemoryDumpDataAdapter.GetString(GXW3StringID.IDS_SETTINGS_FILEPROGRAMBOX_ALLPROGRAM));
                }

                // 読み込み完了次第、プログラムコンボボックスを更新する
                m_isInitComboProgramName = true;
                // Rebinding raises SelectedIndexChanged; the flag set just before this keeps that
                // event from starting a nested reload.
                filterProgramNameCombo.BeginUpdate();
                filterProgramNameCombo.DataSource = programList;
                filterProgramNameCombo.EndUpdate();
                m_isInitComboProgramName = false;

                // 読み込み完了次第、ファイルレジスタコンボボックスを更新する
                m_isInitComboRegisterName = true;
                // Refilling both lists resets their selections, which is why CorrectProgramFile
                // then picks the index that fits the device again.
                filterFileRegisterCombo.BeginUpdate();
                filterFileRegisterCombo.DataSource = fileRegisterList;
                filterFileRegisterCombo.EndUpdate();
                m_isInitComboRegisterName = false;

                // ファイルからの補正
                CorrectProgramFile(deviceInfo);

                // MemoryDumpの情報をフォームに反映
                SetMemoryDumpInfo();
            }

            // 呼び出し側で使用する条件の更新
            m_strCurMemoryDumpFilePath = (result || memoryDumpData.ExistsAnyDevice())
                ? memoryDumpFileNameTextBox.Text
                : "";
            m_strCurProgramName = strProgramName;
            m_strCurRegisterName = filterFileRegisterCombo.Text;
            // Saved after the load so the next call can compare against the conditions used here.
            m_isCurLoadData = isLocal;

            return result;
        }

        /// <summary>
        /// MemoryDumpの情報をフォームに反映
        /// </summary>
        private void SetMemoryDumpInfo()
        {
            // MemoryDumpInfoの取得
            Entity.Managed.Base.ProjectInfo.Functions.MemoryDump.IMemoryDump memDump = m_controller.MemoryDumpDataAdapter.GetMemoryDumpElement();
            // ダンプ日時
            MemoryDumpDateTimeOfFileTextBox.Text = memDump.GetSaveDateTime();
            // 付加情報別にフォームに反映するテキスト内容を変更
            string txtTriggerFactor = "", txtTriggerInfo = "";
            // Trace: reason 1 shows the data-output caption and the trigger device; reason 2 shows
            // an error caption chosen by m_iRetSupport and the code as four hex digits, e.g. 418
            // gives "01A2"; any other reason also blanks the dump date and leaves both trigger
            // texts empty.
            switch (memDump.GetTriggerReason())
            {
                case TriggerReasonDataCondition:
                    // データ出力
                    txtTriggerFactor = m_controller.MemoryDumpDataAdapter.GetString(GXW3StringID.IDS_COMMON_LOGINFO_TRIGGERKIND_OUTPUT);
                    txtTriggerInfo = memDump.GetTriggerDeviceName();
                    break;
                case TriggerReasonErrorCondition:
                    // エラー発生
                    if (1 == m_iRetSupport)
                    {
                        txtTriggerFactor = m_controller.MemoryDumpDataAdapter.GetString(GXW3StringID.IDS_ERROR);
                    }
                    else
                    {
                        txtTriggerFactor = m_controller.MemoryDumpDataAdapter.GetString(GXW3StringID.IDS_COMMON_LOGINFO_TRIGGERKIND_ERRCODE);
                    }
                    txtTriggerInfo = string.Format("{0:X4}", memDump.GetTriggerErrorCode());
                    break;
                default:
                    // 保存日時をクリア(ダンプファイル読み込み不正)
                    MemoryDumpDateTimeOfFileTextBox.Text = "";
                    break;
            }
            // 付加情報情報と付加情報の反映
            triggerFactorTextBox.Text = txtTriggerFactor;
            triggerInfoTextBox.Text = txtTriggerInfo;
        }

        /// <summary>
        /// ファイルからのプログラム補正
        /// </summary>
        private bool CorrectProgramFile(DeviceInfo deviceInfo)
        {
            bool CorrectFlag = false;
            Byte devCode = deviceInfo.Device.CodeSet.DevCode;
            // For Z and LZ the local flag is not fixed by the device; it is set on the given code
            // set from whether a specific program (index > 0) is selected.
            if ((DevicePCode.DevicePCode_Z == devCode) ||
                (DevicePCode.DevicePCode_LZ == devCode))
            {
                // Z,LZの場合、現在の選択を元に切り替える
                deviceInfo.Device.CodeSet.IsLocal = (0 < filterProgramNameCombo.SelectedIndex);
            }
            else if (0 < filterProgramNameCombo.Items.Count)
            {
                // A common device forces index 0 (all programs). A local device with all or
                // nothing selected moves to index 1, the first real program, when one exists:
                // [All, MAIN, SUB] at 0 becomes MAIN.
                if (!deviceInfo.Device.CodeSet.IsLocal)
                {
                    m_isInitComboProgramName = true;    //※プログラム名表示初期化中フラグON
                    // Closes the drop-down before changing the selection in code; the flag keeps
                    // the change from triggering a reload.
                    filterProgramNameCombo.DroppedDown = false; //コンボボックスのドロップダウンを非表示にする
                    filterProgramNameCombo.SelectedIndex = 0;
                    m_isInitComboProgramName = false;   //※プログラム名表示初期化中フラグOFF
                    CorrectFlag = true;
                }
                else if (0 >= filterProgramNameCombo.SelectedIndex && 1 < filterProgramNameCombo.Items.Count)
                {
                    m_isInitComboProgramName = true;    //※プログラム名表示初期化中フラグON
                    filterProgramNameCombo.DroppedDown = false; //コンボボックスのドロップダウンを非表示にする
                    filterProgramNameCombo.SelectedIndex = 1;
                    m_isInitComboProgramName = false;   //※プログラム名表示初期化中フラグOFF
                    CorrectFlag = true;
                }
            }
            return CorrectFlag;
        }

        #region サービスのサブスクライブのサブスクリプションハンドラ
        /// <summary>
        /// Handler for the controller's open-file event; only the pane matching MemoryDumpPaneNo
        /// fills in the path and reloads, always as a file change.
        /// </summary>
        public void OpenMemoryDumpFile(string szMemoryDumpFile)
        {
            if (PaneNo == m_controller.MemoryDumpPaneNo)
            {
                memoryDumpFileNameTextBox.Text = szMemoryDumpFile;
                deviceNameCombo_KeyDown_Enter(true);
            }
        }
        #endregion

        /// <summary>
        /// メモリダンプの更新
        /// </summary>
        private int UpdateMemoryDumpData(ref DeviceInfo deviceInfo, bool isMemoryDumpFileChange)
        {
            // BeginUpdate is held for the whole load, and the finally block runs EndUpdate on
            // every return and on exceptions.
            try
            {
                // 表示柄更新中はDroppedDownを有効化しない
                filterProgramNameCombo.BeginUpdate();
                // ファイルからプログラム名を補正
                CorrectProgramFile(deviceInfo);

                // 取込
                MemoryDumpDataAdapter memoryDumpData = m_controller.MemoryDumpDataAdapter;
                // A failed load maps to UpdateFailed before any device or range check.
                if (!loadMemoryDumpFileInfo(deviceInfo, isMemoryDumpFileChange))
                {
                    return UpdateFailed;
                }

                // 対象デバイスが、データに存在しない場合
                if (!memoryDumpData.ExistsDeviceCode(deviceInfo.Device.CodeSet))
                {
                    return UpdateNotExists;
                }

                // 指定したデバイスの有効な範囲を取得
                ulong nDefaultDevStart = 0;
                uint nDefaultDevCount = 0;
                // Trace: if the dump range for D is start 0, count 1024, then StartNo becomes 0
                // and, since D is not R, Count becomes 1024. D100 passes because 0 ≤ 100 < 1024;
                // D2000 returns UpdateOutOfRange. For R, Count is only lowered to the dump's
                // count, never raised.
                if (m_controller.MemoryDumpDataAdapter.GetMemoryDumpElement().GetDeviceRange(deviceInfo.Device.CodeSet.DevCode, deviceInfo.Device.CodeSet.ExtCode, deviceInfo.Device.CodeSet.ExtNo, ref nDefaultDevStart, ref nDefaultDevCount))
                {
                    // Fileレジスタ以外または、全範囲を示している場合、初期表示位置、表示個数の設定
                    if ((Int32)nDefaultDevCount < deviceInfo.Count || (DevicePCode.DevicePCode_R != deviceInfo.Device.CodeSet.DevCode))
                    {
                        deviceInfo.Count = (Int32)nDefaultDevCount;
                    }
                    deviceInfo.StartNo = (Int32)nDefaultDevStart;
                }

                // ダンプファイル（取込）対象のデバイス範囲内か
                if ((ulong)deviceInfo.StartNo <= deviceInfo.Device.NoSet.DevNo
                    && (ulong)(deviceInfo.StartNo + deviceInfo.Count) > deviceInfo.Device.NoSet.DevNo)
                {
                    return UpdateSuccess;
                }
                return UpdateOutOfRange;
            }
            finally
            {
                filterProgramNameCombo.EndUpdate();
            }
        }
    }
}
