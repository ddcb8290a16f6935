/*
 * Runs a Windows Forms dialog that lists a unit's add-ons, one checkbox per row, and applies
 * enable/disable changes through IAddOnManagementModel. Initialize must run after construction and
 * before the form loads, because it creates the row list and the snapshot list that Load uses. On
 * Load the grid is bound to the row list, the model's current Valid flags are saved as a snapshot,
 * and the rows are rebuilt from the model. The update button is enabled only while some checkbox
 * differs from that snapshot. Pressing update runs a chain of checks; if they pass, it fills the
 * model's communication list, asks the model to change the unit's state and reports the result in
 * message boxes.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed {
    /// <summary>
    /// ユニットに対する有効/無効の状態変更を行うダイアログクラスです。
    /// </summary>
    /// <remarks>
    /// </remarks>
    public partial class AddOnUnitValidDlg : System.Windows.Forms.Form {

        /// <summary>
        /// 認証エラー
        /// </summary>
        public const int UserAuthenticattionLogonError = unchecked((int)0x10A4300);

        #region private/protectedメンバ変数
        /// <summary>
        /// SrtingTableアクセサクラスインスタンス
        /// </summary>
        protected Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;

        /// <summary>
        /// Addonに関する制御を行うクラスのインスタンス
        /// </summary>
        protected IAddOnManagementModel m_AddOnManagementModel;

        /// <summary>
        /// 各業務エリアの管理データ一覧
        /// </summary>
        protected System.ComponentModel.BindingList<UnitValidAddOnRow> m_UnitValidAddOnList;

        /// <summary>
        /// 業務エリアの各行の有効状態一覧
        /// </summary>
        /// <remarks>
        /// オンラインデータ編集画面から表示したときに、引数として受け取った
        /// ユニットの有効/無効の状態を保持する。
        /// 更新ボタンの押下状態の判断に利用する。
        /// </remarks>
        protected System.Collections.Generic.List<bool> m_ValidStateList;

        /// <summary>
        /// ロード完了フラグ
        /// </summary>
        /// <remarks>
        /// Falseの場合はConrol操作時の処理メソッド内に処理を記述していても
        /// 実行されない。
        /// </remarks>
        protected bool m_FinishedLoad;
        #endregion

        #region public/internalメンバ関数
        /// @brief  AddOnUnitValidDlgクラスのデフォルトコンストラクタ
        /// @attention  
        /// @param  なし
        /// @return なし
        /// @throw  なし
        /// @note   
        public AddOnUnitValidDlg() {
            // Only builds the controls. Initialize must still be called before the form is shown,
            // because AddOnUnitValidDlg_Load reads m_UnitValidAddOnList, m_ValidStateList and
            // m_AddOnManagementModel, which stay null until then.
            InitializeComponent();
        }

        /// @brief  AddOnManagementUnitValidDlgの初期化
        /// @attention 
        /// @param Model インスタンス
        /// @return なし
        /// @throw  なし
        /// @note   
        internal virtual void Initialize(IAddOnManagementModel addOnManagementModel) {
            // The model is kept for the whole life of the dialog. Every later step asks it again
            // for the unit add-on list instead of caching that list here.
            m_AddOnManagementModel = addOnManagementModel;
            // Fresh, empty lists are created on each call, so calling Initialize again drops any
            // rows and snapshot built before.
            m_UnitValidAddOnList = new System.ComponentModel.BindingList<UnitValidAddOnRow>();
            m_ValidStateList = new System.Collections.Generic.List<bool>();
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<AddOnUnitValidDlg>(this);
            SetDialogResource();
        }

        /// @brief  AddOnManagementUnitValidDlgのリソースの設定
        /// @attention
        /// @param なし
        /// @return なし
        /// @throw  なし
        /// @note   
        protected virtual void SetDialogResource() {
            // float.Parse and the Font constructor run on resource strings, so a size string that
            // is not a number throws here and stops initialization.
            string fontName = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_FONT_NAME);
            float fontSize = float.Parse(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_FONT_SIZE));
            System.Drawing.Font font = new System.Drawing.Font(fontName, fontSize);
            this.Font = font;

            // ダイアログサイズは変更しないので処理なし
            // Dialog common label
            m_updateButton.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_DLG_AOMANAGE_UNITVALID_UPDATEBUTTON);
            // Button and label texts are set once here; the column headers are set in
            // SetColHeader, because the grid columns only exist after the data binding done in
            // Load.
            m_closeButton.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_DLG_AOMANAGE_UNITVALID_CLOSEBUTTON);

            m_dialogTextLabel.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_DLG_AOMANAGE_UNITVALID_DLGLABEL);

            // ColumnHeaderは下のmethodでセット

            string controllerTypeName = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_CONTROLLER_TYPE_NAME_390);
            // The window title is only the resource string, passed through string.Format with a
            // single placeholder.
            string title = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_DLG_AOMANAGE_UNITVALID_WINDOWTITLE);
            this.Text = string.Format("{0}", title);
        }

        /// @brief カラムヘッダをセットする。
        /// @attention
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected void SetColHeader() {
            // Assumes the grid has at least two columns once it is bound to UnitValidAddOnRow.
            // Column 0 is the editable validity checkbox that
            // m_dataGridView_CurrentCellDirtyStateChanged watches, and column 1 is the read-only
            // name.
            m_dataGridView.Columns[0].HeaderText = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_DLG_AOMANAGE_UNITVALID_GRIDHEADER_VALID);
            // Widths come from resource strings through int.Parse, so a value that is not a number
            // throws a FormatException during Load.
            m_dataGridView.Columns[0].Width = int.Parse(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_DLG_AOMANAGE_UNITVALID_GRIDWIDTH_VALID));
            m_dataGridView.Columns[0].ReadOnly = false;

            m_dataGridView.Columns[1].HeaderText = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_DLG_AOMANAGE_UNITVALID_GRIDHEADER_NAME);
            m_dataGridView.Columns[1].Width = int.Parse(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_DLG_AOMANAGE_UNITVALID_GRIDWIDTH_NAME));
            m_dataGridView.Columns[1].ReadOnly = true;

            // Only a vertical scrollbar is allowed; the fixed column widths are expected to fit
            // across the grid.
            m_dataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;

            return;
        }

        /// @brief 行リストに行を1行追加する。
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected void AddRowInfo(UnitAddOnLibraryDataInfo rowInfo) {
            // Because the list is a BindingList bound to the grid, each Add shows up as a new grid
            // row with no explicit refresh.
            m_UnitValidAddOnList.Add(new UnitValidAddOnRow(rowInfo));
        }

        /// @brief DataGridView内の行リストの行をすべて削除する。
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected void RemoveAllRows() {
            // Clear also resets the bound grid, so it shows no rows until ShowRows adds them
            // again.
            m_UnitValidAddOnList.Clear();
        }

        /// @brief 該当ダイアログの表示の更新を行う
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected void RefreshDisplay() {
            // The rows are rebuilt first, so GetUpdateButtonState compares the freshly loaded rows
            // with the snapshot.
            ShowRows();

            // 各ボタンのEnable状態判定
            m_updateButton.Enabled = GetUpdateButtonState();

            // After the first refresh at load the rows match the snapshot, so the update button
            // starts disabled.
            return;
        }

        /// @brief Display/更新ボタンEnableに使用する行毎のValidの取得
        /// @attention
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected virtual void ShowRows() {
            // Clearing first keeps repeated refreshes from adding the same add-ons twice.
            RemoveAllRows();
            // Each row wraps one model entry, in the model's order. Later methods pair row i with
            // model entry i, so this order must not change.
            foreach (UnitAddOnLibraryDataInfo info in m_AddOnManagementModel.GetUnitAddOnList()) {
                AddRowInfo(info);
            }
        }

        /// @brief Display/更新ボタンEnableに使用する行毎のValidの取得
        /// @attention
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected bool GetUpdateButtonState() {
            // Returns true only when the row count matches the snapshot and at least one checkbox
            // differs from it.
            bool retValue = false;

            // 行数が違えば更新ボタンは無効
            if (m_UnitValidAddOnList.Count != m_ValidStateList.Count) {
                // A count mismatch means the rows cannot be paired with the snapshot, so the
                // button stays disabled.
                return retValue;
            }

            // Example: snapshot [true, false] and rows [true, true] differ at index 1, so this
            // returns true. Rows [true, false] would return false.
            for (int i = 0; i < m_UnitValidAddOnList.Count; i++) {
                if (m_UnitValidAddOnList[i].Valid != m_ValidStateList[i]) {
                    retValue = true;
                    break;
                }
            }

            return retValue;
        }

        /// @brief 無効を許可していないアドオンがチェックされた場合のチェック
        /// @attention　#9423対応にてメディアアドオン(.smpk)は無効を許可しないようにする(configから指定可能とする)
        /// @param　なし
        /// @return　なし
        /// @throw なし
        /// @note
        protected virtual bool IsInvalidImpossibleAddon()
        {
            // Returns true when the user has unchecked a row whose matching model entry has a path
            // containing ".smpk". The caller then abandons the update.
            bool retValue = false;

            // メディアアドオンの拡張子
            string mediaAddonExtension = ".smpk";
            // メディアアドオン(.smpk)アドオン名
            List<string> mediaAddOnList = new List<string>();
            // 該当ダイアログの情報
            List<UnitAddOnLibraryDataInfo> unitAddOnList = m_AddOnManagementModel.GetUnitAddOnList();

            // メディアアドオンで無効を許可しないアドオンを抽出する
            foreach (UnitValidAddOnRow valid in m_UnitValidAddOnList)
            {
                // Every unchecked row is examined, not only the rows changed by the user. A
                // matching add-on that is already disabled on the unit also blocks the update.
                if (valid.Valid == false)
                {
                    // Rows are matched to model entries by name, not by index.
                    foreach (UnitAddOnLibraryDataInfo dataInfo in unitAddOnList)
                    {
                        // DataGridViewの情報とファイルの情報が一致し、SMPK型ならはじく
                        if (valid.AddOnName == dataInfo.Info.Name && dataInfo.Info.Path.Contains(mediaAddonExtension) == true)
                        {
                            retValue = true;
                            mediaAddOnList.Add(dataInfo.Info.Name);
                            // One match per row is enough, so each unchecked row adds its name to
                            // the list at most once.
                            break;
                        }
                    }
                }
            }


            // 該当するMediaAddonがあればダイアログを表示
            if (retValue)
            {
                String msgString = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MSGBOX_INVALIDIMPOSSIBLEADDON);
                // The collected names go to CreateMessage, and its text is appended after the base
                // message.
                string addonStr = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementUtility.CreateMessage(mediaAddOnList, true);
                System.Windows.Forms.MessageBox.Show(msgString + addonStr, m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MESSAGEBOX_TITLE), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            // Returning true makes m_updateButton_Click return before the free-space check and the
            // confirmation prompt.
            return retValue;
        }

        /// @brief 状態を変更する前のチェック
        /// @attention
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected virtual bool PreChangeStateCheck()
        {
            // Returns true only when, after the required and conflicting add-on checks, at least
            // one change is still selected and has been queued in the model's communication list.
            bool retValue = false;

            // The model list holds the unit's current states and m_UnitValidAddOnList holds the
            // user's edits. Both are read by index, so they must be in the same order.
            List<UnitAddOnLibraryDataInfo> unitAddonList = m_AddOnManagementModel.GetUnitAddOnList();
            List<EssentialExclusiveInfo> eeInfoList = new List<EssentialExclusiveInfo>();

            if (m_UnitValidAddOnList.Count != unitAddonList.Count) {
                // A count mismatch aborts with false, and the update click then returns with no
                // message.
                return false;
            }

            // Only rows whose checkbox differs from the model become EssentialExclusiveInfo
            // entries. Example: model A on, B on, C off and grid A on, B off, C on give entries
            // for B (Valid and Install false) and C (Valid and Install true).
            for (int index = 0; index < unitAddonList.Count; index++) {
                UnitAddOnLibraryDataInfo info = unitAddonList[index];
                UnitValidAddOnRow valid = m_UnitValidAddOnList[index];

                if (info.Valid == valid.Valid) {
                    continue;
                }

                EssentialExclusiveInfo eeInfo = new EssentialExclusiveInfo();
                eeInfo.Name = info.Info.Name;
                eeInfo.Valid = valid.Valid;
                eeInfo.EssentialAddonList = info.Info.EssentialAddon;
                eeInfo.ExclusiveAddonList = info.Info.ExclusiveAddon;
                eeInfo.Select = true;
                // Install follows the new checkbox state: true when the add-on is being enabled
                // and false when it is being disabled.
                if (valid.Valid) {
                    eeInfo.Install = true;
                }
                else {
                    eeInfo.Install = false;
                }
                eeInfo.Version = info.Info.Version;
                eeInfo.ShownMessageEssential = false;
                eeInfo.ShownMessageExclusive = false;

                // Each changed add-on gets a snapshot of every row on the unit, so the check can
                // judge its required and conflicting add-ons against the whole unit.
                eeInfo.UnitCombinationList = new List <EssentialExclusiveCombinationInfo>();
                eeInfo.InstallCombinationList = null;

                for (int inner = 0; inner < unitAddonList.Count; inner++) {
                    UnitAddOnLibraryDataInfo innerInfo = unitAddonList[inner];
                    UnitValidAddOnRow innerValid = m_UnitValidAddOnList[inner];

                    EssentialExclusiveCombinationInfo combinationInfo = new EssentialExclusiveCombinationInfo();
                    combinationInfo.Name = innerInfo.Info.Name;
                    combinationInfo.Valid = innerInfo.Valid;
                    combinationInfo.EssentialAddonList = innerInfo.Info.EssentialAddon;
                    combinationInfo.ExclusiveAddonList = innerInfo.Info.ExclusiveAddon;
                    combinationInfo.Version = innerInfo.Info.Version;
                    combinationInfo.ShownMessageEssential = false;
                    combinationInfo.ShownMessageExclusive = false;
                    // NotUse is set only for rows that are valid on the unit now and are being
                    // unchecked. In the example above, B is marked NotUse in every entry's list,
                    // while C, which is being enabled, is not.
                    if (innerInfo.Valid == true && innerValid.Valid == false) {
                        combinationInfo.NotUse = true;
                    }
                    else {
                        combinationInfo.NotUse = false;
                    }

                    eeInfo.UnitCombinationList.Add(combinationInfo);
                }

                eeInfoList.Add(eeInfo);
            }

            // The check object comes from the virtual factory, so a subclass can substitute it. It
            // receives the same eeInfoList instance, so any change it makes to those entries is
            // seen by the loop below.
            AddOnManagementDialogDefine.EeCheckType checkResult = AddOnManagementDialogDefine.EeCheckType.Yes;
            AddOnEssentialCheck eeCheckClass = this.CreateAddOnEssentialCheck();
            eeCheckClass.Initialize(m_AddOnManagementModel, eeInfoList);
            checkResult = eeCheckClass.CheckEssentialAddonForStateChange();
            // Cancel from the required add-on check aborts the whole update.
            if (AddOnManagementDialogDefine.EeCheckType.Cancel == checkResult) {
                return false;
            }
            else if (AddOnManagementDialogDefine.EeCheckType.AllYes == checkResult) {
                // AllYes for required add-ons skips the conflicting add-on check entirely. Yes or
                // No still run that check, and Cancel there also aborts.
                retValue = true;
            }

            if (!retValue) {
                checkResult = eeCheckClass.CheckExclusiveAddonForStateChange();
                if (AddOnManagementDialogDefine.EeCheckType.Cancel == checkResult) {
                    return false;
                }
            }

            // retValue is reused here to mean that at least one change was queued.
            retValue = false;

            // The communication list is cleared first, so entries from an earlier attempt are not
            // sent again.
            m_AddOnManagementModel.ClearUnitAddOnCommunicationInfoList();
            foreach (EssentialExclusiveInfo info in eeInfoList) {
                // Only entries whose Select is still true after the checks are queued.
                if (info.Select) {
                    retValue = true;
                    // The bound is the grid row count, which equals the model count as checked
                    // above. Matching is by name, so duplicate names would queue more than one
                    // entry.
                    for (int index = 0; index < m_UnitValidAddOnList.Count; index++) {
                        if (info.Name == unitAddonList[index].Info.Name) {
                            // The version string pads the minor part to three digits: major 2 and
                            // minor 5 give "2.005". The first TypeInfo entry is passed as the
                            // type.
                            m_AddOnManagementModel.AddUnitAddOnCommunicationInfoList(unitAddonList[index].Info.Name, null, unitAddonList[index].Info.FileName,
                                                                        m_UnitValidAddOnList[index].Valid,
                                                                        string.Format("{0}.{1:000}", unitAddonList[index].GetMajorVersion(), unitAddonList[index].GetMinorVersion() ),
                                                                        unitAddonList[index].Info.TypeInfo[0], info.Install);
                        }
                    }
                }
            }


            // False here means every change was dropped by the checks, so the caller sends nothing
            // to the unit.
            return retValue;
        }

        /// @brief ダイアログ　ロード時の処理
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected virtual void AddOnUnitValidDlg_Load(object sender, System.EventArgs e) {

            //=================LOAD時の処理START
            if (this.DesignMode) {
                // In the designer no model exists, so binding and loading are skipped.
                return;
            }

            // Bind View and display Data
            m_dataGridView.DataSource = m_UnitValidAddOnList;

            // カラムヘッダのセット
            SetColHeader();

            //変更状態の保存はされていない前提で取得を行う
            foreach (UnitAddOnLibraryDataInfo info in m_AddOnManagementModel.GetUnitAddOnList()) {
                // The snapshot is the model state at load time, and GetUpdateButtonState compares
                // the checkboxes against it. It is filled in the model's order, matching the rows
                // that RefreshDisplay builds next.
                m_ValidStateList.Add(info.Valid);
            }

            // 表示の更新(初期化)
            RefreshDisplay();

            // 初期化が終了したのでこれ以降は処理を続行。
            m_FinishedLoad = true;
            // The flag is set only after binding and the first refresh, so CellValueChanged events
            // raised while the rows are filled do not recompute the button state early.
            return;
            //=================LOAD時の処理END

        }

        /// @brief データグリッドのセルの値が変更されたときの判定
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected void m_dataGridView_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {

            // ロード中は処理を行わない
            if (!m_FinishedLoad) {
                // Cell changes during load are ignored; RefreshDisplay sets the button state once
                // loading ends.
                return;
            }

            // 各ボタンのEnable状態判定
            m_updateButton.Enabled = GetUpdateButtonState();

        }

        /// @brief データグリッド上のCheckBoxが編集されたときの判定
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected void m_dataGridView_CurrentCellDirtyStateChanged(object sender, System.EventArgs e) {

            // ロード中は処理を行わない
            if (!m_FinishedLoad) {
                return;
            }

            // 有効/無効が編集された。
            if (m_dataGridView.CurrentCellAddress.X == 0 && m_dataGridView.IsCurrentCellDirty) {
                // A checkbox edit would otherwise stay uncommitted until the cell loses focus.
                // Committing at once raises CellValueChanged, so the update button follows each
                // click right away.
                m_dataGridView.CommitEdit(System.Windows.Forms.DataGridViewDataErrorContexts.Commit);
            }

        }

        /// @brief Cancelボタン押下時の判定
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected virtual void m_closeButton_Click(object sender, System.EventArgs e) {

            // ロード中は処理を行わない
            if (!m_FinishedLoad) {
                // m_closeButton is also the form's CancelButton with DialogResult Cancel, so
                // Escape closes the dialog as well.
                return;
            }

            // 画面を終了する
            this.Close();

        }

        /// @brief 更新ボタン押下時の判定
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected virtual void m_updateButton_Click(object sender, System.EventArgs e) {
            // Holds the return code of ChangeAddOnStateForUnit; 0 together with an empty failed
            // list selects the no-change message below.
            Int32 retValue = 0;
            // ロード中は処理を行わない

            if (!m_FinishedLoad) {
                return;
            }

            // Order: media add-ons, free space, user confirmation, then required and conflicting
            // add-ons, and only then the change on the unit. Any exception is shown in a message
            // box and the dialog stays open.
            try {
                if (this.IsInvalidImpossibleAddon()) {
                    return;
                }

                // ユニットにAddOnを保存するのに十分な空き容量があるか確認する
                if (this.CheckTotalSize()) {
                    // CheckTotalSize returns true when the free space is too small, so this
                    // message is shown and nothing is sent.
                    System.Windows.Forms.MessageBox.Show(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MSGBOX_UNITADDONSIZEOVER), m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MESSAGEBOX_TITLE), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                // The default button is the second one (No), so pressing Enter at this prompt does
                // not change the unit.
                System.Windows.Forms.DialogResult msgDialogRetValue = System.Windows.Forms.MessageBox.Show(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MSGBOX_STATUSCHANGE), m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MESSAGEBOX_TITLE), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2);

                if (System.Windows.Forms.DialogResult.Yes == msgDialogRetValue) {
                    // 状態を変更する前のチェック
                    if (!PreChangeStateCheck()) {
                        // False covers a count mismatch, a Cancel in either check, and no change
                        // left selected; in each case the dialog stays open with no further
                        // message.
                        return;
                    }

                    // 状態の変更を行う
                    retValue = m_AddOnManagementModel.ChangeAddOnStateForUnit();

                    // When the model returns this code, the user is asked to authenticate. A
                    // message appears only if that fails, and either way the method returns
                    // without retrying the change.
                    if (UserAuthenticattionLogonError == retValue) {
                        // ユーザー認証
                        if (!m_AddOnManagementModel.GetUserAuthentication()) {
                            // Authentication failed, so the logon error message is shown.
                            System.Windows.Forms.MessageBox.Show(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_ADDON_SELECT_LOGON_NG), m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MESSAGEBOX_TITLE),                                                                                               System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        return;
                    }

                    List<string> failedList = new List<string>();
                    m_AddOnManagementModel.GetFailedCommunicationInfoList(failedList);

                    // This return code shows the update-cancel message, and the failed list is not
                    // displayed.
                    if (0x0ACC0001 == retValue) {
                        System.Windows.Forms.MessageBox.Show(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_UPDATE_CANCEL), m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MESSAGEBOX_TITLE),
                                                                        System.Windows.Forms.MessageBoxButtons.OK,
                                                                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else if (0 == retValue && 0 == failedList.Count) {
                        // A zero code with no failed entries shows the message under
                        // IDS_MSGBOX_UPDATE_NO_CHANGE.
                        System.Windows.Forms.MessageBox.Show(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MSGBOX_UPDATE_NO_CHANGE), m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MESSAGEBOX_TITLE),
                                                                        System.Windows.Forms.MessageBoxButtons.OK,
                                                                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else {
                        // Any other outcome, including a nonzero code with an empty failed list,
                        // shows the failure header, the failed names and the retry text.
                        string headerMessageFailed = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MSGBOX_UPDATE_FAILED);
                        string failedMessage = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementUtility.CreateMessage(failedList, true);
                        string allMessage = headerMessageFailed + failedMessage;

                        string restoreMessage = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MSGBOX_UPDATE_RETRY);

                        System.Windows.Forms.MessageBox.Show(allMessage + "\n" + restoreMessage, m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MESSAGEBOX_TITLE),
                                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                                System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
            } 
            catch (System.Exception ex) {
                // Exceptions from the checks or the model are shown with their message and the
                // dialog stays open.
                System.Windows.Forms.MessageBox.Show(ex.Message, m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MESSAGEBOX_TITLE),
                                                        System.Windows.Forms.MessageBoxButtons.OK,
                                                        System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// @brief ユニットにAddOnを保存するのに十分な空き容量があるかチェックする
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        protected virtual bool CheckTotalSize() {
            bool retvalue = false;
            // A negative free-space value is clamped to 0 below, so any changed add-on with a
            // positive size then counts as too large.
            int totalUnitSize = m_AddOnManagementModel.GetUnitFreeSpace();
            List<UnitAddOnLibraryDataInfo> unitAddonList = m_AddOnManagementModel.GetUnitAddOnList();
            if (totalUnitSize < 0) {
                totalUnitSize = 0;
            }
            // Each changed row's Size is compared with the free space on its own, not summed.
            // Example: free space 100 and changed sizes 60 and 70 return false, while sizes 60 and
            // 120 return true at the second row.
            for (int index = 0; index < unitAddonList.Count; index++) {
                UnitAddOnLibraryDataInfo info = unitAddonList[index];
                // Assumes the grid list is at least as long as the model list and in the same
                // order.
                UnitValidAddOnRow valid = m_UnitValidAddOnList[index];
                // Rows being disabled are measured too, not only rows being enabled.
                if (info.Valid != valid.Valid) {
                    if (totalUnitSize < info.Size) {
                        retvalue = true;
                        return retvalue;
                    }
                    else {
                        retvalue = false;
                    }
                }
            }
            // False means no changed add-on is larger than the free space, including the case with
            // no changed rows.
            return retvalue;
        }
        #endregion

        #region event/delegateメンバ
        /// <summary>
        /// オンラインデータ操作制御情報の変更を行ったことを通知するイベント
        /// </summary>
        public event RefreshEventHandler RefreshEvent;

        /// @brief オンラインデータ操作制御情報の変更を行ったことを通知する
        /// @attention 
        /// @param sender イベントの送信元
        /// @param e イベントデータ
        /// @return なし
        /// @throw なし
        /// @note   
        protected virtual void OnRefreshEvent(object sender, EventArgs e) {
            // With no subscribers the event is null, so it is skipped instead of raising a
            // NullReferenceException.
            if (null == RefreshEvent) {
                return;
            }

            //変更の通知を行う
            this.RefreshEvent(sender, e);
        }
        #endregion

        #region テストメソッド
        /// @brief テスト便宜用インスタンス作成メソッド
        /// @attention
        /// @param なし
        /// @return AddOnEssentialCheckクラスのインスタンス
        /// @throw なし
        /// @note   
        internal virtual AddOnEssentialCheck CreateAddOnEssentialCheck() {
            // This virtual factory lets a subclass supply a different AddOnEssentialCheck to
            // PreChangeStateCheck.
            return new AddOnEssentialCheck();
        }
        #endregion

    }
}
