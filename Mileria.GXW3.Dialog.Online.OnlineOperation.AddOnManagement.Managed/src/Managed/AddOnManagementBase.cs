/*
 * Provides the base Windows Forms dialog for managing add-ons on a connected unit: it lists the
 * unit's add-ons in a grid and offers buttons to install, change validity, uninstall and export
 * the list to CSV. Callers must call Initialize before showing the form, because it stores the
 * shared model, creates the BindingList behind the grid and loads every caption from the string
 * table. The Load event binds the grid to that list and sets the column headers. The Shown event
 * then reloads the rows from the model and sets m_FinishedLoad, and most handlers do nothing until
 * that flag is true. Checkbox edits are copied back onto the model's entries, and uninstall turns
 * the checked entries into dependency-check records before asking the model to remove them. Child
 * dialogs share the same model and call Refresh_Event so this grid reloads after they make
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// AddOn管理ダイアログ基底クラス
    /// </summary>
    public class AddOnManagementBase : Form
    {
        //*****************************************************************************
        #region Define

        /// <summary>ログオン認証をしていないため、ログオンしていません</summary>
        public const int UserAuthenticattionLogonError = 17449728;
        
        #endregion
        //*****************************************************************************
        #region メンバ変数

        /// <summary>文字列テーブル</summary>
        protected StringTable m_stringTable = null;
        /// <summary>機能限定管理</summary>
        protected IAddOnManagementModel m_AddOnManagementModel = null;
        /// <summary>ユニットAddOn管理情報リストビュー用</summary>
        protected System.ComponentModel.BindingList<UnitTabAddOnRow> m_UnitTabAddOnList = null;
        /// <summary>初回表示完了フラグ</summary>
        protected bool m_FinishedLoad=false;
        /// 2014-7-28 メモリリーク改修対応
        /// 使用後のDialgBoxに対してのDisposeをしていないため
        private System.ComponentModel.IContainer components = null;
        /// <summary>破棄フラグ</summary>
        private bool m_disposed = false;
        #endregion

        //*****************************************************************************
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddOnManagementBase()
        {
            // Creates the controls and wires every event handler, so it must run before anything
            // touches a control. Because this virtual call runs from the base constructor, an
            // override executes before any derived constructor body has run.
            InitializeComponent();
            // Both flags start false, so RefreshDisplay loads nothing until the caller sets
            // Unitopen to true before the form is shown.
            this.Simopen = false;
            this.Unitopen = false;
        }

        //*****************************************************************************
        /// <summary>
        /// シミュレータ起動中フラグ
        /// </summary>
        public bool Simopen { get; set; }

        /// <summary>
        /// 実機起動中フラグ
        /// </summary>
        public bool Unitopen { get; set; }
        #endregion

        //*****************************************************************************
        #region ユーザメソッド

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        /// <param name="addOnManagementModel">機能限定管理</param>
        internal virtual void Initialize(IAddOnManagementModel addOnManagementModel)
        {
            // パラメータの退避
            this.m_AddOnManagementModel = addOnManagementModel;
            
            // ユニットAddOn管理情報リストの構築
            this.m_UnitTabAddOnList = new System.ComponentModel.BindingList<UnitTabAddOnRow>();

            //文字列テーブルの作成
            m_stringTable = StringTable.CreateStringTable(this);

            //表示データ設定
            this.SetDialogResource();

            //表示データを空にする
            this.m_freeSpaceValueLabel.Text = String.Empty;
        }

        /// <summary>
        /// ダイアログ要素初期化メソッド
        /// </summary>
        protected virtual void SetDialogResource()
        {
            // フォント名取得
            string fontName = this.m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_FONT_NAME);

            // フォントサイズ取得
            float fontSize = float.Parse(m_stringTable.GetString((GXW3StringID)200001));

            // フォント作成
            System.Drawing.Font font = new System.Drawing.Font(fontName, fontSize);

            // フォント設定
            this.Font = font;

            // プロパティ設定
            this.m_dialogTextLabel.Text = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TEXT);
            // Each caption comes from the string table created in Initialize, so this method must
            // not run before m_stringTable is assigned.
            this.m_uninstallButton.Text = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_UNINSTALL_BUTTON_TEXT);
            this.m_freeSpaceUnitLabel.Text = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_FREE_SPACE_UNIT_TEXT);
            this.m_freeSpaceLabel.Text = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_FREE_SPACE_VALUE_TEXT);
            this.m_validSettingButton.Text = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_VALID_BUTTON_TEXT);
            this.m_installButton.Text = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_INSTALL_ADDON_BUTTON_TEXT);
            this.m_exportButton.Text = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_EXPORT_DIAG_BUTTON_TEXT);
            this.m_closeButton.Text = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_CLOSE_BUTTON_TEXT);
            this.m_descriptionGroupLabel.Text = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DESCRIPTION_OPTION_TEXT);
            this.m_saveFileDialog.Title = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_SAVE_FILE_DIALOG_TITLE);
            this.m_saveFileDialog.FileName = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DEFAULT_CSV_FILE_NAME);
            // SaveFileDialog requires a filter in "description|pattern" pairs, so a malformed
            // table entry makes this assignment throw ArgumentException during Initialize.
            this.m_saveFileDialog.Filter = this.m_stringTable.GetString(StringCode.IDS_COMMON_FILE_FORMAT_CSV);
            // 詳細ボタン
            // ※機能詳細は保留
            this.m_detailedButton.Hide();
            // タイトル文字列
            string publicName = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_PPS_TITLE);
            string dialogName = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE);
            // ダイアログタイトル設定
            this.Text = string.Format("{0}", dialogName);
        }

        /// <summary>
        /// AddOn一覧 列ヘッダ設定
        /// </summary>
        protected virtual void SetColHeader()
        {
            //列ヘッダの設定
            this.m_dataGridView.Columns[0].HeaderText = m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_SELECTED_COLUMN_NAME);
            // Widths are parsed with int.Parse, so a non-numeric table entry throws
            // FormatException inside the Load handler.
            this.m_dataGridView.Columns[0].Width = int.Parse(m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_SELECTED_COLUMN_WIDTH));
            // Column 0 is the only editable column, and it is the selection checkbox whose edits
            // the dirty-state handler commits (it checks CurrentCellAddress.X == 0).
            this.m_dataGridView.Columns[0].ReadOnly = false;

            // Columns are addressed by position in the set generated when Load binds the list. If
            // the properties of UnitTabAddOnRow change, every index here shifts with them.
            this.m_dataGridView.Columns[1].HeaderText = m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_ADD_ON_NAME_COLUMN_NAME);
            this.m_dataGridView.Columns[1].Width = int.Parse(m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_ADD_ON_NAME_COLUMN_WIDTH));
            this.m_dataGridView.Columns[1].ReadOnly = true;

            this.m_dataGridView.Columns[2].HeaderText = m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_VALID_COLUMN_NAME);
            this.m_dataGridView.Columns[2].Width = int.Parse(m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_VALID_COLUMN_WIDTH));
            // Columns 1, 2, 4 and 5 are made read-only, so the checkbox in column 0 is the only
            // value a user can change in the grid.
            this.m_dataGridView.Columns[2].ReadOnly = true;

            // 非表示列としてAddOn区分を保持
            this.m_dataGridView.Columns[3].Visible = false;

            this.m_dataGridView.Columns[4].HeaderText = m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_ADD_ON_VERSION_COLUMN_NAME);
            this.m_dataGridView.Columns[4].Width = int.Parse(m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_ADD_ON_VERSION_COLUMN_WIDTH));
            this.m_dataGridView.Columns[4].ReadOnly = true;
            // The version and step-count columns are right-aligned so their digits line up.
            this.m_dataGridView.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.m_dataGridView.Columns[5].HeaderText = m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_ADD_ON_STEP_NUMBER_COLUMN_NAME);
            this.m_dataGridView.Columns[5].Width = int.Parse(m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_ADD_ON_STEP_NUMBER_COLUMN_WIDTH));
            this.m_dataGridView.Columns[5].ReadOnly = true;
            this.m_dataGridView.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            
            // Only a vertical scrollbar is offered, so content wider than the fixed column widths
            // is clipped instead of scrolled.
            this.m_dataGridView.ScrollBars = ScrollBars.Vertical;
        }

        /// <summary>
        /// 行データ追加処理
        /// </summary>
        /// <param name="rowInfo">行データ</param>
        protected void AddRowInfo(UnitAddOnLibraryDataInfo rowInfo)
        {
            // Adding to the BindingList raises ListChanged, and the bound grid appends a matching
            // row; rows therefore keep the order of the model's list.
            this.m_UnitTabAddOnList.Add(new UnitTabAddOnRow(rowInfo));
        }

        /// <summary>
        /// 行データ全削除処理
        /// </summary>
        protected void RemoveAllRows()
        {
            // Clear raises a reset notification, so the bound grid is emptied at the same moment.
            this.m_UnitTabAddOnList.Clear();
        }

        /// <summary>
        /// リスト表示処理
        /// </summary>
        protected virtual void ShowRows()
        {

            // 列を全て削除
            this.RemoveAllRows();

            // ユニットの場合
            foreach (UnitAddOnLibraryDataInfo info in this.m_AddOnManagementModel.GetUnitAddOnList())
            {

                // 列を追加
                this.AddRowInfo(info);
            }
        }

        /// <summary>
        /// データ最新化処理
        /// </summary>
        protected virtual int RefreshDisplay()
        {
            // Zero means success. When Unitopen is false it is returned unchanged, so callers such
            // as export go ahead without a reload.
            int rltCode = 0;
            
            // ユニット 場合
            if (Unitopen)
            {
                // The authentication state is read before the list is fetched, so the logon
                // message below depends on the state before the fetch.
                bool user = this.m_AddOnManagementModel.GetUserAuthentication();

                // ユニットAddOn管理情報リストの構築
                rltCode = this.m_AddOnManagementModel.GetInstallAddOnList();  // ユニットの設定


                // 取得失敗時
                if (rltCode != 0)
                {
                    // ログオンエラー
                    if (UserAuthenticattionLogonError == rltCode)
                    {
                        // The logon error produces a message only when the user is not
                        // authenticated; any other nonzero code shows nothing here.
                        if (!user)
                        {
                            // Asks the user to log on (an information message under the dialog
                            // title) and leaves the old rows in place.
                            MessageBox.Show(this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_VALID_CHANGE_AFTER), this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    // 機能削除ボタンの有効/無効状態を設定
                    this.m_uninstallButton.Enabled = this.GetUninstallButtonState();

                    // (無効化データの一覧表示を行わない）
                }
                else
                {

                    // リスト表示
                    this.ShowRows();

                    // 機能削除ボタンの有効/無効状態を設定
                    this.m_uninstallButton.Enabled = this.GetUninstallButtonState();

                    // 実機フリースペースサイズの連携
                    rltCode = this.GetUnitFreeSpaceText();
                }
            }

            // Returns the fetch's nonzero code on failure; on success it returns the status of the
            // free-space read from GetUnitFreeSpaceText.
            return rltCode;

        }

        /// <summary>
        /// データ最新化処理（有効設定ボタン連携時）
        /// </summary>
        protected virtual int RefreshValidDisplay()
        {
            // Unlike RefreshDisplay, this does not check Unitopen, and on failure it leaves the
            // uninstall button's state unchanged.
            int rltCode = 0;

            // ユニットAddOn管理情報リストの構築
            rltCode = this.m_AddOnManagementModel.GetInstallAddOnList();  // ユニットの設定


            // 取得失敗時
            if (rltCode != 0)
            {
                // ログオンエラー
                if (UserAuthenticattionLogonError == rltCode)
                {
                    // Authentication is read here after the failed fetch, not before it as in
                    // RefreshDisplay.
                    if (!this.m_AddOnManagementModel.GetUserAuthentication())
                    {
                        MessageBox.Show(this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_VALID_CHANGE_AFTER), this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                // (無効化データの一覧表示を行わない）
            }
            else
            {

                // リスト表示
                this.ShowRows();

                // 機能削除ボタンの有効/無効状態を設定
                this.m_uninstallButton.Enabled = this.GetUninstallButtonState();

                // 実機フリースペースサイズの連携
                rltCode = this.GetUnitFreeSpaceText();
            }

            // The validity-settings button handler opens its child dialog only when this returns
            // 0.
            return rltCode;

        }

        /// <summary>
        /// 選択状態（機能限定管理）設定
        /// </summary>
        protected void SetSelectState()
        {
            // Copies each grid checkbox onto the model entry with the same name. For model [A, B]
            // and rows [A checked, B unchecked], A.Select becomes true and B.Select false.
            foreach (UnitAddOnLibraryDataInfo info in this.m_AddOnManagementModel.GetUnitAddOnList())
            {
                foreach (UnitTabAddOnRow row in this.m_UnitTabAddOnList)
                {
                    // Names are matched with ordinal string equality. A model entry with no
                    // matching row keeps its previous Select value.
                    if (row.AddOnName == info.Info.Name)
                    {
                        info.Select = row.Select; // 選択状態
                        // Stops at the first matching row, so when names repeat, the first row's
                        // checkbox decides.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// AddOn機能削除ボタン使用可、不可取得処理
        /// </summary>
        /// <returns>使用可能（true）、使用不可能（false）</returns>
        protected virtual bool GetUninstallButtonState()
        {
            // 返却用状態
            bool rltState = false;

            // 選択行の有無を判定
            foreach (UnitTabAddOnRow row in this.m_UnitTabAddOnList)
            {
                // 使用
                if (row.Select)
                {
                    rltState = true;
                    // One checked row is enough, so the scan stops early.
                    break;
                }
            }

            // An empty list gives false, which disables the uninstall button.
            return rltState;
        }

        /// <summary>
        /// ユニットAddOnフリースペースサイズ取得処理
        /// </summary>
        protected virtual int GetUnitFreeSpaceText()
        {
            // 返却値
            int rltCode = 0;

            // 返却文字列
            String rltText = String.Empty;

            // フリースペースサイズ取得
            int err = this.m_AddOnManagementModel.ReadtUnitFreeSpace();
            // ReadtUnitFreeSpace is called first so that GetUnitFreeSpace returns the newly read
            // size.
            rltCode = this.m_AddOnManagementModel.GetUnitFreeSpace();
            // A negative size counts as unavailable: -1 leaves the label blank, and 2048 shows
            // "2048" next to the unit label.
            if (0 > rltCode)
            {
                rltText = string.Empty;
            }
            else
            {
                // AddOnフリースペースサイズの設定
                rltText = rltCode.ToString();
            }

            this.m_freeSpaceValueLabel.Text = rltText;

            // Returns the status of the read rather than the size, and RefreshDisplay passes that
            // status on to its callers.
            return err;
        }

        /// <summary>
        ///  機能限定管理(AddOn管理変換対象AddOn選択済みチェック処理)
        /// </summary>
        protected virtual bool IsSelectImpossibleAddon()
        {
            bool rltValid = false;
            // Contains is an ordinal, case-sensitive substring test on the whole Path, not only on
            // its ending.
            string checkExtention = ".smpk";

            // 選択対象のAddOn情報を取得
            List<string> errAddOnNameList = new List<string>();
            // The model's list is read once here and searched again for every checked row.
            List<UnitAddOnLibraryDataInfo> rtlAddOnList = this.m_AddOnManagementModel.GetUnitAddOnList();
            foreach (UnitTabAddOnRow row in this.m_UnitTabAddOnList)
            {
                if (row.Select)
                {
                    foreach (UnitAddOnLibraryDataInfo AddOnInfo in rtlAddOnList)
                    {
                        // A checked row is flagged only when a model entry has the same name and a
                        // path containing the ".smpk" text.
                        if (row.AddOnName == AddOnInfo.Info.Name && AddOnInfo.Info.Path.Contains(checkExtention))
                        {
                            rltValid = true;
                            // Every flagged name is collected, so one message lists all the
                            // blocked add-ons instead of stopping at the first.
                            errAddOnNameList.Add(AddOnInfo.Info.Name);
                            break;
                        }
                    }
                }
            }


            // SMPkが含む場合、処理中断
            if (rltValid)
            {
                string openMsg = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_SMPK_NO_SUPPORT_MESSAGE);
                // AddOnManagementUtility.CreateMessage formats the collected names, and the result
                // is appended to the table message.
                string errAddonNameStr = AddOnManagementUtility.CreateMessage(errAddOnNameList, true);
                MessageBox.Show(openMsg + errAddonNameStr, this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // True tells the uninstall handler to stop before the confirmation prompt.
            return rltValid;
        }

        /// <summary>
        /// AddOn機能削除処理開始前準備
        /// </summary>
        protected virtual bool PreUninstallCheck()
        {
            // 機能削除の準備として機能削除対象チェック、必須情報の準備を行います
            bool rltMode = false;

            // AddOn管理情報リストの取得
            List<UnitAddOnLibraryDataInfo> rtlAddOnlist = this.m_AddOnManagementModel.GetUnitAddOnList();

            // 必須情報リスト
            List<EssentialExclusiveInfo> rltEssentialExclusiveList = new List<EssentialExclusiveInfo>();

            // 機能削除チェック必須情報作成
            foreach (UnitAddOnLibraryDataInfo info in rtlAddOnlist)
            {
                // Reads the model's Select flags, which SetSelectState copied from the grid; the
                // grid rows are not read here.
                if (info.Select)
                {
                    // Builds one record for each selected add-on. Select is true and Install false
                    // because this check is for removal, not for installation.
                    EssentialExclusiveInfo essentialInfo = new EssentialExclusiveInfo();
                    essentialInfo.Name = info.Info.Name;
                    essentialInfo.Valid = info.Valid;
                    essentialInfo.EssentialAddonList = info.Info.EssentialAddon;
                    essentialInfo.ExclusiveAddonList = info.Info.ExclusiveAddon;
                    essentialInfo.Select = true;
                    essentialInfo.Install = false;
                    essentialInfo.Version = info.Info.Version;
                    essentialInfo.ShownMessageEssential = false;
                    essentialInfo.ShownMessageExclusive = false;

                    // 組み合わせ作成
                    essentialInfo.UnitCombinationList = new List<EssentialExclusiveCombinationInfo>();
                    // No install candidates exist during removal, so only the unit combination
                    // list is filled.
                    essentialInfo.InstallCombinationList = null;
                    // Every unit add-on goes into each record's combination list, including the
                    // selected add-on itself.
                    foreach (UnitAddOnLibraryDataInfo comInfo in rtlAddOnlist)
                    {
                        // 組み合わせ
                        EssentialExclusiveCombinationInfo combinationAddon = new EssentialExclusiveCombinationInfo();
                        combinationAddon.Name = comInfo.Info.Name;
                        combinationAddon.Valid = comInfo.Valid;
                        combinationAddon.EssentialAddonList = comInfo.Info.EssentialAddon;
                        combinationAddon.ExclusiveAddonList = comInfo.Info.ExclusiveAddon;
                        combinationAddon.Version = comInfo.Info.Version;
                        combinationAddon.ShownMessageEssential = false;
                        combinationAddon.ShownMessageExclusive = false;
                        // Add-ons marked for removal are flagged NotUse. If A and B are selected
                        // and C is not, each record lists A and B as NotUse and C as in use.
                        if (comInfo.Select)
                        {
                            combinationAddon.NotUse = true;
                        }
                        else
                        {
                            combinationAddon.NotUse = false;
                        }

                        // Each record gets its own list, so the check can mark messages per record
                        // without one record affecting another.
                        essentialInfo.UnitCombinationList.Add(combinationAddon);
                    }

                    // 必須情報リストに格納
                    rltEssentialExclusiveList.Add(essentialInfo);
                }
            }

            // チェック実行
            {

                if (!rltMode)
                {
                    AddOnManagementDialogDefine.EeCheckType ret = AddOnManagementDialogDefine.EeCheckType.Yes;

                    AddOnEssentialCheck essentialCheck = new AddOnEssentialCheck();
                    essentialCheck.Initialize(this.m_AddOnManagementModel, rltEssentialExclusiveList);
                    // The check uses the model and the records built above, and it returns No when
                    // there is nothing to check or a required dependency would break.
                    ret = essentialCheck.CheckEssentialAddonForUninstall();

                    // 対象が無いまたは必須チェックNG
                    if (ret == AddOnManagementDialogDefine.EeCheckType.No)
                    {
                        // Returns false before the communication list is cleared, so a rejected
                        // check leaves that list in the model unchanged.
                        rltMode = false;
                    }
                    // チェックOK
                    else
                    {
                        // AddOn通信情報リストの設定
                        this.m_AddOnManagementModel.ClearUnitAddOnCommunicationInfoList();

                        // 必須情報リストの取得
                        foreach (EssentialExclusiveInfo info in rltEssentialExclusiveList)
                        {
                            // Every record was created with Select = true, so this returns true
                            // whenever at least one add-on was selected.
                            if (info.Select)
                            {
                                rltMode = true;

                                // AddOn管理情報リストの取得
                                foreach (UnitAddOnLibraryDataInfo info2 in rtlAddOnlist)
                                {
                                    if (info.Name == info2.Info.Name)
                                    {
                                        // The version is formatted as major "." minor padded to
                                        // three digits: major 1 and minor 5 give "1.005". TypeInfo
                                        // must hold at least one element.
                                        this.m_AddOnManagementModel.AddUnitAddOnCommunicationInfoList(info2.Info.Name, null, info2.Info.FileName, info2.Valid, string.Format("{0}.{1:000}", info2.GetMajorVersion(), info2.GetMinorVersion()), info2.Info.TypeInfo[0], false);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // True lets the handler call UninstallAddOnForUnit, which uses the communication list
            // queued above.
            return rltMode;
        }

        /// <summary>
        /// 初期表示直後
        /// </summary>
        protected virtual void AddOnManagementBase_Load(object sender, System.EventArgs e)
        {
            // デザイナで使用するとクラッシュするのでガード
            if (this.DesignMode)
            {
                // In design mode the model and list were never initialized, so binding must be
                // skipped.
                return;
            }

            // Binding must come before SetColHeader, because the columns it indexes are created by
            // this binding.
            this.m_dataGridView.DataSource = this.m_UnitTabAddOnList;

            // ヘッダの設定
            this.SetColHeader();

        }

        /// <summary>
        /// AddOn情報ダイアログ表示後
        /// </summary>
        protected virtual void AddOnManagementBase_Shown(object sender, EventArgs e)
        {
            //機能限定一覧表示データ更新
            this.RefreshDisplay();

            // Set only after the first refresh, so the grid events raised while rows are bound and
            // loaded are ignored.
            m_FinishedLoad = true; // 完了
        }

        /// <summary>
        /// 行選択時
        /// </summary>
        protected void m_dataGridView_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // Ignores events until the Shown handler has finished its first load.
            if (!m_FinishedLoad) return;  // 初回Loadでなければ

            DataGridViewCell currentDataGridCell = (sender as DataGridView).CurrentCell;
            // CurrentCell is null when the grid is empty or was just cleared. The row index is
            // used on the model side, which works because rows are added in the model's order.
            if (currentDataGridCell != null)
            {
                // 説明文
                this.m_descriptionTextLabel.Text = m_AddOnManagementModel.GetUnitTabDescriptionText(currentDataGridCell.RowIndex);
            }
        }

        /// <summary>
        /// セルの内容変更時
        /// </summary>
        protected void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after the dirty-state handler commits a checkbox edit, so a click updates the
            // model and the uninstall button straight away.
            if (!m_FinishedLoad) return;  // 初回Loadでなければ

            // 選択状態（機能限定管理）設定
            this.SetSelectState();

            // 機能削除ボタンの有効/無効状態を設定
            this.m_uninstallButton.Enabled = this.GetUninstallButtonState();
        }

        /// <summary>
        /// m_DataGridView_CurrentCellDirtyStateChanged 
        /// </summary>
        protected void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (!m_FinishedLoad) return;  // 初回Loadでなければ

            //選択列の値が変更された段階でコミットする
            if (this.m_dataGridView.CurrentCellAddress.X == 0 && this.m_dataGridView.IsCurrentCellDirty)
            {
                // A checkbox cell does not raise CellValueChanged until its edit is committed, so
                // committing on the dirty state applies each toggle without the user leaving the
                // cell.
                this.m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// AddOn管理ダイアログ(AddOn機能導入)ボタンクリック処理
        /// </summary>
        protected virtual void m_installButton_Click(object sender, System.EventArgs e)
        {
            if (!m_FinishedLoad) return;  // 初回Loadでなければ
            try
            {
                //ユニットAddOn機能導入ダイアログ起動
                using (AddOnUnitInstallDlg dialog = new AddOnUnitInstallDlg())
                {
                    // The child dialog works on the same model instance, and its RefreshEvent
                    // reloads this grid. The using block disposes the dialog after ShowDialog
                    // returns.
                    dialog.Initialize(m_AddOnManagementModel);
                    //リフレッシュイベント登録
                    dialog.RefreshEvent += new RefreshEventHandler(this.Refresh_Event);

                    //ダイアログを表示する
                    dialog.ShowDialog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// AddOn管理ダイアログ(有効設定変更)ボタンクリック処理
        /// </summary>
        protected virtual void m_validSettingButton_Click(object sender, System.EventArgs e)
        {
            if (!m_FinishedLoad) return;  // 初回Loadでなければ
            try
            {
                // Reloads the list first and stops on any nonzero code, so the validity dialog
                // opens only after a successful reload.
                int rltVal = this.RefreshValidDisplay();
                if (rltVal != 0)
                {
                    return;
                }
                //ユニットAddOn有効設定ダイアログ起動
                using (AddOnUnitValidDlg dialog = new AddOnUnitValidDlg())
                {
                    dialog.Initialize(m_AddOnManagementModel);
                    //リフレッシュイベント登録
                    dialog.RefreshEvent += new RefreshEventHandler(this.Refresh_Event);

                    //ダイアログを表示する
                    dialog.ShowDialog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// AddOn管理ダイアログ(AddOn機能削除)ボタンクリック処理
        /// </summary>
        protected virtual void m_uninstallButton_Click(object sender, System.EventArgs e)
        {
            int rltCode = 0;

            // Ignores clicks until the first load has finished.
            if (!m_FinishedLoad) return;  // 初回Loadでなければ

            try
            {
                // 削除できないAddOnの選択チェック
                if (this.IsSelectImpossibleAddon())
                {
                    // 存在する場合、処理中断
                    return;
                }

                // 確認用ダイアログを表示
                DialogResult result = MessageBox.Show(this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_UNINSTALL_MESSAGE), this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

                // The prompt defaults to the second button (No), so the uninstall goes ahead only
                // when Yes is chosen explicitly.
                if (DialogResult.Yes == result)
                {
                    // 機能削除処理開始前準備
                    if (!this.PreUninstallCheck())
                    {
                        // A rejected dependency check ends the handler without another message
                        // from this method.
                        return;
                    }

                    //AddOnの機能削除開始
                    rltCode = this.m_AddOnManagementModel.UninstallAddOnForUnit();

                    // On the logon error, the logon message replaces the success and failure
                    // messages, and it appears only when the user is not authenticated.
                    if (UserAuthenticattionLogonError == rltCode)
                    {
                        if (!this.m_AddOnManagementModel.GetUserAuthentication())
                        {
                            MessageBox.Show(this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_VALID_CHANGE_AFTER), this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }

                    // 機能削除が失敗したブロック名称のリストを取得する
                    List<String> names = new List<String>();
                    // The model fills the supplied list with the names of entries whose removal
                    // failed.
                    this.m_AddOnManagementModel.GetFailedCommunicationInfoList(names);

                    // Success requires both a zero code and an empty failure list. A nonzero code
                    // with no names still shows the failure message, with an empty name section.
                    if (rltCode == 0 && names.Count == 0)
                    {
                        // 機能削除成功
                        MessageBox.Show(this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_SUCCESS_MESSAGE), this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        string failMsg = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_UNINSTALL_FAIL_MESSAGE_1);

                        // 機能削除実行できない機能限定名を取得
                        string failNameMsg = AddOnManagementUtility.CreateMessage(names, true);

                        string failMsg2 = this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_UNINSTALL_FAIL_MESSAGE_2);

                        // 失敗メッセージ表示
                        MessageBox.Show(failMsg + failNameMsg + "\n" + failMsg2, this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }    
            }
            catch
            {
            }
        }

        /// <summary>
        /// AddOn管理ダイアログ(エクスポートボタンクリック)処理
        /// </summary>
        protected void m_exportButton_Click(object sender, System.EventArgs e)
        {
            // The load guard sits inside the try, so even its early return passes through the
            // exception handler's scope.
            try
            {
                if (!m_FinishedLoad) return;  // 初回Loadでなければ

                // 機能限定管理一覧表示データ更新
                int rltVal = this.RefreshDisplay();
                // Reloads from the unit first, so the CSV reflects the current list; a nonzero
                // code cancels the export silently.
                if (rltVal != 0)
                {
                    return;
                }

                // データリフレッシュ後ダイアログ表示
                if (DialogResult.OK == this.m_saveFileDialog.ShowDialog())
                {
                    String filePath = this.m_saveFileDialog.FileName;
                    // Paths longer than 256 characters are rejected before writing. A
                    // 300-character path shows error message 1 and clears the default name for the
                    // next attempt.
                    if (filePath.Length > 256)
                    {
                        this.m_saveFileDialog.FileName = String.Empty;
                        MessageBox.Show(this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_EXPORT_ERROR_MESSAGE_1), this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // CreateCSVFile reports success as a bool, and false gets the general
                    // write-error message.
                    if (this.m_AddOnManagementModel.CreateCSVFile(filePath))
                    {
                        MessageBox.Show(this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_EXPORT_MESSAGE), this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_EXPORT_ERROR_MESSAGE_2), this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Any exception clears the remembered file name. PathTooLongException gets the
                // same message as the length check, and every other exception gets the general
                // one.
                this.m_saveFileDialog.FileName = String.Empty;
                if (exception is System.IO.PathTooLongException)
                {
                    MessageBox.Show(this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_EXPORT_ERROR_MESSAGE_1), this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_EXPORT_ERROR_MESSAGE_2), this.m_stringTable.GetString(StringCode.IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 再表示処理イベント
        /// </summary>
        protected void Refresh_Event(object sender, EventArgs e)
        {
            //機能限定一覧表示データ更新
            this.RefreshDisplay();
        }

        /// <summary>
        /// AddOn管理ダイアログ(閉じるボタン)クリック処理
        /// </summary>
        protected void m_closeButton_Click(object sender, EventArgs e)
        {
            if (!m_FinishedLoad) return;  // 初回Loadでなければ

            // Close raises FormClosing, whose handler disposes this form.
            Close();
        }

        /// <summary>
        /// 一覧表セルデータ描画時の処理
        /// </summary>
        protected void m_dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // チェックボックスの描画
            if (e.RowIndex >= 0 && e.ColumnIndex == 1) //対象列がチェック列の場合
            {
                //背景を描く
                e.PaintBackground(e.ClipBounds,
                    (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected);

                //ColorMapオブジェクトを作成
                System.Drawing.Imaging.ColorMap color = new System.Drawing.Imaging.ColorMap();
                //グレーに（固定）
                color.OldColor = Color.Black;
                // Remapping black to dark gray makes the checkbox glyph look dimmed rather than
                // editable.
                color.NewColor = Color.DarkGray;

                //image変数作成 空のImageが領域で返される
                Bitmap image = new Bitmap(16, 16, e.Graphics);

                // The 16x16 bitmap is created compatible with the cell's Graphics, and the
                // checkbox is drawn into it in the checked or normal state from the cell's
                // formatted value.
                using (Graphics g = Graphics.FromImage(image))
                {
                    //描画
                    ControlPaint.DrawCheckBox(g, 0, 0, image.Width, image.Height,
                        (((bool)e.FormattedValue) ? ButtonState.Checked : ButtonState.Normal));
                }

                //ImageAttributesオブジェクトを作成
                System.Drawing.Imaging.ImageAttributes attr = new System.Drawing.Imaging.ImageAttributes();
                //属性設定
                attr.SetRemapTable(new System.Drawing.Imaging.ColorMap[] { color });

                //描画位置を決定    
                int x = e.CellBounds.X + e.CellBounds.Width / 2 - 8;
                // Centers the 16x16 glyph in the cell: for X=100 and Width=40, x = 100 + 20 - 8 =
                // 112.
                int y = e.CellBounds.Y + e.CellBounds.Height / 2 - 8;

                //描画
                e.Graphics.DrawImage(image,
                    new Rectangle(x, y, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel, attr);

                //破棄
                attr.Dispose();
                // The bitmap and the attributes are created for every painted cell, so they are
                // released here each time.
                image.Dispose();

                // Handled = true stops the grid from painting the cell's default content over the
                // custom glyph.
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// 機能限定管理Close処理
        /// </summary>
        protected virtual void AddOnManagementBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 2014-7-28 追加修正
            Dispose();
        }

        /// <summary>
        /// 機能詳細ボタンクリック処理
        /// </summary>
        protected virtual void m_detailedButton_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 機能限定管理表示
        /// </summary>
        public virtual DialogResult ShowValidDialog()
        {
            // The base returns Cancel without showing anything; derived dialogs override it.
            return DialogResult.Cancel;
        }

        #region IDisposable (Dispose)メソッド
        protected override void Dispose(bool disposing)
        {
            // The flag turns repeat calls into no-ops, because the FormClosing handler calls
            // Dispose and the form can be disposed again afterwards.
            if (!this.m_disposed)
            {
                if (disposing)
                {
                    if (this.components != null)
                    {
                        // Releases the components container when one has been assigned.
                        this.components.Dispose();
                    }

                    // 2014-7-25 一時的に対応追加修正
                    if (m_saveFileDialog!=null)
                    {
                        // The save dialog is not added to the Controls collection, so base
                        // disposal does not reach it and it is disposed here.
                        m_saveFileDialog.Dispose();
                    }
                }
                this.m_disposed = true;
                // The base Form disposal runs only once, under the same flag.
                base.Dispose(disposing);
            }
        }
        #endregion IDisposable (Dispose)メソッド


        /// <summary>
        /// Builds the layout: the upper group holds the list, the add-on buttons and the free-space
        /// labels, and the lower group holds the description. It also wires the form's Load, Shown
        /// and FormClosing events and every button and grid event. The close button serves as both
        /// AcceptButton and CancelButton and carries DialogResult.Cancel.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddOnManagementBase));
            this.m_exportButton = new System.Windows.Forms.Button();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_descriptionGroupBox = new System.Windows.Forms.GroupBox();
            this.m_descriptionGroupLabel = new System.Windows.Forms.Label();
            this.m_descriptionTextLabel = new System.Windows.Forms.Label();
            this.m_descriptionPictureBox = new System.Windows.Forms.PictureBox();
            this.m_saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.m_freeSpaceValueLabel = new System.Windows.Forms.Label();
            this.m_dialogTextLabel = new System.Windows.Forms.Label();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_uninstallButton = new System.Windows.Forms.Button();
            this.m_validSettingButton = new System.Windows.Forms.Button();
            this.m_installButton = new System.Windows.Forms.Button();
            this.m_freeSpaceUnitLabel = new System.Windows.Forms.Label();
            this.m_freeSpaceLabel = new System.Windows.Forms.Label();
            this.m_detailedButton = new System.Windows.Forms.Button();
            this.m_descriptionGroupBox2 = new System.Windows.Forms.GroupBox();
            this.m_descriptionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_descriptionPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_descriptionGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_exportButton
            // 
            this.m_exportButton.Location = new System.Drawing.Point(33, 568);
            this.m_exportButton.Name = "m_exportButton";
            this.m_exportButton.Size = new System.Drawing.Size(128, 23);
            this.m_exportButton.TabIndex = 2;
            this.m_exportButton.UseVisualStyleBackColor = true;
            this.m_exportButton.Click += new System.EventHandler(this.m_exportButton_Click);
            // 
            // m_closeButton
            // 
            this.m_closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_closeButton.Location = new System.Drawing.Point(518, 568);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(97, 23);
            this.m_closeButton.TabIndex = 0;
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.m_closeButton_Click);
            // 
            // m_descriptionGroupBox
            // 
            this.m_descriptionGroupBox.Controls.Add(this.m_descriptionGroupLabel);
            this.m_descriptionGroupBox.Controls.Add(this.m_descriptionTextLabel);
            this.m_descriptionGroupBox.Location = new System.Drawing.Point(12, 445);
            this.m_descriptionGroupBox.Name = "m_descriptionGroupBox";
            this.m_descriptionGroupBox.Size = new System.Drawing.Size(634, 117);
            this.m_descriptionGroupBox.TabIndex = 0;
            this.m_descriptionGroupBox.TabStop = false;
            // 
            // m_descriptionGroupLabel
            // 
            this.m_descriptionGroupLabel.AutoSize = true;
            this.m_descriptionGroupLabel.Location = new System.Drawing.Point(54, 1);
            this.m_descriptionGroupLabel.Name = "m_descriptionGroupLabel";
            this.m_descriptionGroupLabel.Size = new System.Drawing.Size(0, 12);
            this.m_descriptionGroupLabel.TabIndex = 0;
            // 
            // m_descriptionTextLabel
            // 
            this.m_descriptionTextLabel.Location = new System.Drawing.Point(71, 24);
            this.m_descriptionTextLabel.Name = "m_descriptionTextLabel";
            this.m_descriptionTextLabel.Size = new System.Drawing.Size(552, 89);
            this.m_descriptionTextLabel.TabIndex = 0;
            // 
            // m_descriptionPictureBox
            // 
            this.m_descriptionPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("m_descriptionPictureBox.Image")));
            this.m_descriptionPictureBox.Location = new System.Drawing.Point(24, 438);
            this.m_descriptionPictureBox.Name = "m_descriptionPictureBox";
            this.m_descriptionPictureBox.Size = new System.Drawing.Size(37, 37);
            this.m_descriptionPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_descriptionPictureBox.TabIndex = 20;
            this.m_descriptionPictureBox.TabStop = false;
            // 
            // m_freeSpaceValueLabel
            // 
            this.m_freeSpaceValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_freeSpaceValueLabel.Location = new System.Drawing.Point(474, 107);
            this.m_freeSpaceValueLabel.Name = "m_freeSpaceValueLabel";
            this.m_freeSpaceValueLabel.Size = new System.Drawing.Size(80, 20);
            this.m_freeSpaceValueLabel.TabIndex = 3;
            this.m_freeSpaceValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_dialogTextLabel
            // 
            this.m_dialogTextLabel.Location = new System.Drawing.Point(10, 15);
            this.m_dialogTextLabel.Name = "m_dialogTextLabel";
            this.m_dialogTextLabel.Size = new System.Drawing.Size(612, 59);
            this.m_dialogTextLabel.TabIndex = 0;
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeColumns = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Location = new System.Drawing.Point(18, 146);
            this.m_dataGridView.MultiSelect = false;
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dataGridView.RowTemplate.Height = 21;
            this.m_dataGridView.Size = new System.Drawing.Size(589, 168);
            this.m_dataGridView.TabIndex = 5;
            this.m_dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dataGridView_CellPainting);
            this.m_dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellValueChanged);
            this.m_dataGridView.CurrentCellChanged += new System.EventHandler(this.m_dataGridView_CurrentCellChanged);
            this.m_dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridView_CurrentCellDirtyStateChanged);
            // 
            // m_uninstallButton
            // 
            this.m_uninstallButton.Location = new System.Drawing.Point(480, 328);
            this.m_uninstallButton.Name = "m_uninstallButton";
            this.m_uninstallButton.Size = new System.Drawing.Size(119, 23);
            this.m_uninstallButton.TabIndex = 7;
            this.m_uninstallButton.UseVisualStyleBackColor = true;
            this.m_uninstallButton.Click += new System.EventHandler(this.m_uninstallButton_Click);
            // 
            // m_validSettingButton
            // 
            this.m_validSettingButton.Location = new System.Drawing.Point(17, 107);
            this.m_validSettingButton.Name = "m_validSettingButton";
            this.m_validSettingButton.Size = new System.Drawing.Size(150, 23);
            this.m_validSettingButton.TabIndex = 1;
            this.m_validSettingButton.UseVisualStyleBackColor = true;
            this.m_validSettingButton.Click += new System.EventHandler(this.m_validSettingButton_Click);
            // 
            // m_installButton
            // 
            this.m_installButton.Location = new System.Drawing.Point(17, 78);
            this.m_installButton.Name = "m_installButton";
            this.m_installButton.Size = new System.Drawing.Size(150, 23);
            this.m_installButton.TabIndex = 0;
            this.m_installButton.UseVisualStyleBackColor = true;
            this.m_installButton.Click += new System.EventHandler(this.m_installButton_Click);
            // 
            // m_freeSpaceUnitLabel
            // 
            this.m_freeSpaceUnitLabel.AutoSize = true;
            this.m_freeSpaceUnitLabel.Location = new System.Drawing.Point(561, 112);
            this.m_freeSpaceUnitLabel.Name = "m_freeSpaceUnitLabel";
            this.m_freeSpaceUnitLabel.Size = new System.Drawing.Size(0, 12);
            this.m_freeSpaceUnitLabel.TabIndex = 4;
            // 
            // m_freeSpaceLabel
            // 
            this.m_freeSpaceLabel.AutoSize = true;
            this.m_freeSpaceLabel.Location = new System.Drawing.Point(471, 83);
            this.m_freeSpaceLabel.Name = "m_freeSpaceLabel";
            this.m_freeSpaceLabel.Size = new System.Drawing.Size(0, 12);
            this.m_freeSpaceLabel.TabIndex = 2;
            // 
            // m_detailedButton
            // 
            this.m_detailedButton.Location = new System.Drawing.Point(20, 328);
            this.m_detailedButton.Name = "m_detailedButton";
            this.m_detailedButton.Size = new System.Drawing.Size(125, 23);
            this.m_detailedButton.TabIndex = 6;
            this.m_detailedButton.UseVisualStyleBackColor = true;
            this.m_detailedButton.Click += new System.EventHandler(this.m_detailedButton_Click);
            // 
            // m_descriptionGroupBox2
            // 
            this.m_descriptionGroupBox2.Controls.Add(this.m_detailedButton);
            this.m_descriptionGroupBox2.Controls.Add(this.m_dialogTextLabel);
            this.m_descriptionGroupBox2.Controls.Add(this.m_dataGridView);
            this.m_descriptionGroupBox2.Controls.Add(this.m_freeSpaceLabel);
            this.m_descriptionGroupBox2.Controls.Add(this.m_validSettingButton);
            this.m_descriptionGroupBox2.Controls.Add(this.m_freeSpaceUnitLabel);
            this.m_descriptionGroupBox2.Controls.Add(this.m_installButton);
            this.m_descriptionGroupBox2.Controls.Add(this.m_uninstallButton);
            this.m_descriptionGroupBox2.Controls.Add(this.m_freeSpaceValueLabel);
            this.m_descriptionGroupBox2.Location = new System.Drawing.Point(12, 3);
            this.m_descriptionGroupBox2.Name = "m_descriptionGroupBox2";
            this.m_descriptionGroupBox2.Size = new System.Drawing.Size(634, 429);
            this.m_descriptionGroupBox2.TabIndex = 1;
            this.m_descriptionGroupBox2.TabStop = false;
            // 
            // AddOnManagementBase
            // 
            this.AcceptButton = this.m_closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_closeButton;
            this.ClientSize = new System.Drawing.Size(653, 596);
            this.Controls.Add(this.m_descriptionGroupBox2);
            this.Controls.Add(this.m_descriptionPictureBox);
            this.Controls.Add(this.m_descriptionGroupBox);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_exportButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddOnManagementBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddOnManagementBase_FormClosing);
            this.Load += new System.EventHandler(this.AddOnManagementBase_Load);
            this.Shown += new System.EventHandler(this.AddOnManagementBase_Shown);
            this.m_descriptionGroupBox.ResumeLayout(false);
            this.m_descriptionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_descriptionPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_descriptionGroupBox2.ResumeLayout(false);
            this.m_descriptionGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        // Controls
        /// <summary>エクスポート ボタン</summary>
        protected System.Windows.Forms.Button m_exportButton;
        /// <summary>閉じる ボタン</summary>
        protected System.Windows.Forms.Button m_closeButton;
        /// <summary>AddOn 説明 見出し</summary>
        protected System.Windows.Forms.Label m_descriptionGroupLabel;
        /// <summary>AddOn 説明 アイコン</summary>
        protected System.Windows.Forms.PictureBox m_descriptionPictureBox;
        /// <summary>AddOn 説明 表示桁</summary>
        protected System.Windows.Forms.Label m_descriptionTextLabel;
        /// <summary>エクスポート ダイアログ</summary>
        protected System.Windows.Forms.SaveFileDialog m_saveFileDialog;
        /// <summary>AddOn 説明</summary>
        protected System.Windows.Forms.GroupBox m_descriptionGroupBox;
        /// <summary>ユニットAddOnフリースペースサイズ</summary>
        protected System.Windows.Forms.Label m_freeSpaceValueLabel;
        /// <summary>AddOn 管理ダイアログの説明文</summary>
        protected System.Windows.Forms.Label m_dialogTextLabel;
        /// <summary>AddOn 一覧</summary>
        protected System.Windows.Forms.DataGridView m_dataGridView;
        /// <summary>AddOn 機能削除 ボタン</summary>
        protected System.Windows.Forms.Button m_uninstallButton;
        /// <summary>有効設定ボタン</summary>
        protected System.Windows.Forms.Button m_validSettingButton;
        /// <summary>AddOn 導入 ボタン</summary>
        protected System.Windows.Forms.Button m_installButton;
        /// <summary>ユニットAddOnフリースペースサイズ 単位</summary>
        protected System.Windows.Forms.Label m_freeSpaceUnitLabel;
        /// <summary>ユニットAddOnフリースペースサイズ 見出し</summary>
        protected System.Windows.Forms.Label m_freeSpaceLabel;
        /// <summary>機能詳細ボタン</summary>
        protected System.Windows.Forms.Button m_detailedButton;
        /// <summary>AddOn 一覧 グループ</summary>
        private System.Windows.Forms.GroupBox m_descriptionGroupBox2;

    }
}
