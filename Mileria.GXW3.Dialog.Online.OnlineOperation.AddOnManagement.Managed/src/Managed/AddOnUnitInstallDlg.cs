/*
 * Drives a dialog where the user picks add-on files from disk, ticks the ones to verify against
 * the unit or install onto it, and sees the results. The grid is bound to m_UnitInstallAddOnList,
 * which ShowRows rebuilds from the model's install list. Tick changes are copied back to the model
 * entries by name in SetSelectState, because PreInstallCheck reads selection from the model side.
 * Initialize must run before the form loads, since Load binds the list and every handler uses the
 * model and the string table. Install runs a space check, a downgrade prompt, count, dependency
 * and exclusion checks, a path check, and then the model's install call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// アドオン: Unitインストール ダイアログ
    /// </summary>
    public partial class AddOnUnitInstallDlg : Form
    {
        /// <summary>
        /// Created in Initialize from this form. Every caption, column width and message text in
        /// the dialog is looked up through it by numeric ID.
        /// </summary>
        protected Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;
        /// <summary>
        /// Supplies the install and unit add-on lists, the free space and the verify and install
        /// operations. It also holds the communication list that the verify and install paths clear
        /// and refill before each call.
        /// </summary>
        protected IAddOnManagementModel m_AddOnManagementModel;
        /// <summary>
        /// Grid data source. Item i is shown as grid row i, and SetVerifyResult and the verify
        /// handler both rely on that pairing.
        /// </summary>
        protected BindingList<UnitInstallAddOnRow> m_UnitInstallAddOnList;
        /// <summary>
        /// Raised only through OnRefreshEvent, and only when at least one handler is attached.
        /// </summary>
        public event RefreshEventHandler RefreshEvent;
        /// <summary>
        /// Stays false until AddOnUnitInstallDlg_Load has bound the grid and done the first
        /// refresh. Grid events raised during binding and column setup are ignored while it is
        /// false.
        /// </summary>
        protected bool m_FinishedLoad;

        /// <summary>
        /// アドオン管理情報のLogin時のlogonエラー(共通の認証時に発生するエラー)
        /// </summary>
        public const int UserAuthenticattionLogonError = 17449728;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddOnUnitInstallDlg()
        {
            // Only builds the controls. The model and string table are still unset, so the caller
            // must call Initialize before the form is shown.
            InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="addOnManagementModel">アドオン管理Model</param>
        internal virtual void Initialize(IAddOnManagementModel addOnManagementModel)
        {
            // Stores the model and creates an empty bound list. The grid is not attached to the
            // list until Load, so rows added earlier appear only after binding.
            m_AddOnManagementModel = addOnManagementModel;
            m_UnitInstallAddOnList = new BindingList<UnitInstallAddOnRow>();
            // The string table must exist before SetDialogResource runs, because every caption
            // comes from it.
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
            SetDialogResource();
        }

        /// <summary>
        /// ダイアログのリソース設定
        /// </summary>
        protected virtual void SetDialogResource()
        {
            // ダイアログフォント設定
            string fontName = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_FONT_NAME);
            // The size text is parsed as a float, so a non-numeric resource makes float.Parse
            // throw out of Initialize.
            float fontSize = float.Parse(m_stringTable.GetString((GXW3StringID)200001));
            // The new font replaces the dialog font for all child controls that do not set their
            // own.
            System.Drawing.Font f = new System.Drawing.Font(fontName, fontSize);
            this.Font = f;
            
            m_dialogTextLabel.Text = m_stringTable.GetString((GXW3StringID)2000111);
            m_verifyButton.Text = m_stringTable.GetString((GXW3StringID)2000115);
            m_installButton.Text = m_stringTable.GetString((GXW3StringID)2000116);
            m_totalSizeLabel.Text = m_stringTable.GetString((GXW3StringID)2000113);
            m_totalSizeUnitLabel.Text = m_stringTable.GetString((GXW3StringID)2000114);
            m_fileSelectButton.Text = m_stringTable.GetString((GXW3StringID)2000112);
            m_descriptionGroupLabel.Text = m_stringTable.GetString((GXW3StringID)2000117);
            m_closeButton.Text = m_stringTable.GetString((GXW3StringID)2000118);
            // Filter and title are set once here and reused each time the file-select handler
            // opens the picker.
            m_openFileDialog.Filter = m_stringTable.GetString((GXW3StringID)2000125);
            m_openFileDialog.Title = m_stringTable.GetString((GXW3StringID)2000124);

            // Titleの設定
            string localTitle = m_stringTable.GetString((GXW3StringID)2000110);
            // The single placeholder means the title equals the looked-up text.
            this.Text = string.Format("{0}", localTitle);
     }

        /// <summary>
        /// 表示情報の、Col ヘッダーの設定
        /// </summary>
        protected virtual void SetColHeader()
        {
            // インストール
            this.m_dataGridView.Columns[0].HeaderText = m_stringTable.GetString((GXW3StringID)2000119);
            // Indexes 0 to 5 follow the columns generated from the bound row type. Widths are
            // parsed with int.Parse, so a non-numeric width resource throws during Load.
            this.m_dataGridView.Columns[0].Width = int.Parse(m_stringTable.GetString((GXW3StringID)2000129));
            // Only column 0, the tick box, is editable, so a tick is the only change a user can
            // make in the grid.
            this.m_dataGridView.Columns[0].ReadOnly = false;
            // アドオン名
            this.m_dataGridView.Columns[1].HeaderText = m_stringTable.GetString((GXW3StringID)2000120);
            this.m_dataGridView.Columns[1].Width = int.Parse(m_stringTable.GetString((GXW3StringID)2000130));
            this.m_dataGridView.Columns[1].ReadOnly = true;
            // Verison
            this.m_dataGridView.Columns[2].Visible = false;
            // アドオンサイズ
            this.m_dataGridView.Columns[3].HeaderText = m_stringTable.GetString((GXW3StringID)2000121);
            this.m_dataGridView.Columns[3].Width = int.Parse(m_stringTable.GetString((GXW3StringID)2000131));
            this.m_dataGridView.Columns[3].ReadOnly = true;
            // Size values are right-aligned like numbers.
            this.m_dataGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 必要容量
            this.m_dataGridView.Columns[4].HeaderText = m_stringTable.GetString((GXW3StringID)2000122);
            this.m_dataGridView.Columns[4].Width = int.Parse(m_stringTable.GetString((GXW3StringID)2000132));
            this.m_dataGridView.Columns[4].ReadOnly = true;
            this.m_dataGridView.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 検査
            this.m_dataGridView.Columns[5].HeaderText = m_stringTable.GetString((GXW3StringID)2000123);
            this.m_dataGridView.Columns[5].Width = int.Parse(m_stringTable.GetString((GXW3StringID)2000133));
            // SetVerifyResult writes this column's text through the bound row and sets its color
            // per cell.
            this.m_dataGridView.Columns[5].ReadOnly = true;

            // Only a vertical scroll bar is offered, because column widths come from resources and
            // users cannot resize columns.
            this.m_dataGridView.ScrollBars = ScrollBars.Vertical;
        }

        /// <summary>
        /// 行に情報追加
        /// </summary>
        /// <param name="rowInfo">表示用情報</param>
        protected void AddRowInfo(UnitAddOnLibraryInstallDataInfo rowInfo)
        {
            // Wraps the model entry in a display row. Because the list is a bound BindingList, the
            // grid gains a row at the same index.
            m_UnitInstallAddOnList.Add(new UnitInstallAddOnRow(rowInfo));
        }

        /// <summary>
        /// 行の情報を全てクリアする
        /// </summary>
        protected void RemoveAllRows()
        {
            // Clearing the bound list also drops every grid row, including per-cell colors set by
            // SetVerifyResult.
            m_UnitInstallAddOnList.Clear();
        }

        /// <summary>
        /// ダイアログの表示をリフレッシュする。
        /// </summary>
        protected virtual void RefreshDisplay()
        {
            // Rows are rebuilt first, because SetVerifyResult reaches grid rows by position and
            // needs them to exist.
            ShowRows();
            SetVerifyResult();
            // Both buttons are enabled only while at least one row is ticked.
            m_installButton.Enabled = GetInstallVerifyButtonState();
            m_verifyButton.Enabled = GetInstallVerifyButtonState();
            // The total is recomputed last, from the ticks of the freshly rebuilt rows.
            SetTotalSizeText();
         }

        /// <summary>
        /// 表示情報を Controllerから取得し、表示に反映する。
        /// </summary>
        protected void ShowRows()
        {
            // Clears and refills the list on each call, keeping display order equal to model
            // order. The verify handler pairs the two lists by index on that basis.
            RemoveAllRows();
            foreach (UnitAddOnLibraryInstallDataInfo rowInfo in m_AddOnManagementModel.GetUnitInstallDlgAddOnList())
            {
               AddRowInfo(rowInfo);
            }
        }

        /// <summary>
        /// 検査結果を表示に反映する。
        /// </summary>
        protected virtual void SetVerifyResult()
        {
            // Matches each model entry to a display row by name, then updates that row's result
            // text and color.
            foreach (UnitAddOnLibraryInstallDataInfo rowInfo in m_AddOnManagementModel.GetUnitInstallDlgAddOnList())
            {
                for (int i = 0; i < m_UnitInstallAddOnList.Count; ++i)
                {
                    if (m_UnitInstallAddOnList[i].AddOnName == rowInfo.Info.Name)
                    {
                        switch (rowInfo.VerifyResult)
                        {
                            // OK
                            case Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.UnitAddOnCommunicationInfo.VerifyResult.FILE_NOT_FOUND:
                                // Text goes through the bound row while color is set on grid row i
                                // directly, so this assumes grid row i shows list item i.
                                m_UnitInstallAddOnList[i].VerifyResult = m_stringTable.GetString((GXW3StringID)2000126);
                                m_dataGridView.Rows[i].Cells[5].Style.ForeColor = System.Drawing.Color.Black;
                                break;
                            // Verify
                            case Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.UnitAddOnCommunicationInfo.VerifyResult.SUCCESSFUL:
                                m_UnitInstallAddOnList[i].VerifyResult = m_stringTable.GetString((GXW3StringID)2000127);
                                m_dataGridView.Rows[i].Cells[5].Style.ForeColor = System.Drawing.Color.Blue;
                                break;
                            // NG
                            case Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.UnitAddOnCommunicationInfo.VerifyResult.FILE_MISMATCH:
                                m_UnitInstallAddOnList[i].VerifyResult = m_stringTable.GetString((GXW3StringID)2000128);
                                m_dataGridView.Rows[i].Cells[5].Style.ForeColor = System.Drawing.Color.Red;
                                break;
                            // Any other value leaves the row's text and color unchanged.
                            default:
                                // Inconceivable
                                break; 
                        }
                        // Stops at the first row with a matching name, so later rows with the same
                        // name are not updated.
                        break;
                    }
                }
            }
        }

        /// <summary>       
        /// Verify,Install ボタンの状態を取得する
        /// </summary>
        /// <returns>false:触れない true:操作可能</returns>
        protected virtual bool GetInstallVerifyButtonState()
        {
            // Returns true at the first ticked row. An empty or fully unticked list gives false,
            // which disables both buttons.
            bool ret = false;
            foreach (UnitInstallAddOnRow addon in m_UnitInstallAddOnList)
            {
                if (addon.Select)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 必要容量の合計を取得する
        /// </summary>
        /// <returns>必要容量</returns>
        protected int GetTotalSize()
        {
            // Adds up Size for ticked rows only. For example, ticked rows of 40 and 25 with an
            // unticked row of 100 give 65.
            int totalsize = 0;
            foreach (UnitInstallAddOnRow addon in m_UnitInstallAddOnList)
            {
                // チェックしてるものの分を足す
                if (addon.Select)
                {
                    totalsize += addon.Size;
                }
            }
            return totalsize;
        }

        /// <summary>
        /// フリー容量とインストールする必要容量を比較して、
        /// インストールすると、Unit上のアドオン格納領域に容量オーバーになるかどうかチェックする。
        /// </summary>
        /// <returns>false:オーバーしない true:オーバーしてしまう</returns>
        protected virtual bool CheckTotalSize()
        {
            // Returns true when the ticked total will not fit. For example, free space is 100 and
            // the unit already holds A of size 30; the user ticks a new A of 50 and B of 60.
            // Crediting A raises free space to 130, the total is 110, so this returns false.
            bool ret = false;
            // 現在のフリー容量取得
            int freespace = m_AddOnManagementModel.GetUnitFreeSpace();
            // A negative reading from the model is treated as no free space rather than as a
            // deficit.
            if (0 > freespace)
            {
                // 現在のフリー容量がマイナスだったら0にする
                freespace = 0;
            }
            // 現在インストールしてるアドオンのアドオンサイズを足す
            foreach (UnitAddOnLibraryDataInfo addon in m_AddOnManagementModel.GetUnitAddOnList())
            {
                foreach (UnitInstallAddOnRow installAddOn in m_UnitInstallAddOnList)
                {
                    // Only add-ons that are on the unit and ticked for install count here.
                    // Installing them replaces the existing copy, so its size becomes available.
                    if (installAddOn.Select && installAddOn.AddOnName == addon.Info.Name)
                    {
                        // 性の Verisonで上書き予定のアドオンだったら入れない
                        // バージョンがおんなじアドオンだったらアドオンのサイズと置き換えて効率的な計算をする
                        freespace = freespace + addon.Size;
                        // Credits each unit add-on at most once, even if several display rows
                        // share its name.
                        break;
                    }
                }
            }
            // A total equal to the available space still fits; only a strictly larger total
            // reports overflow.
            if (freespace < GetTotalSize())
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }


        /// <summary>
        /// インストールする必要容量と、現在の残り容量に入るかどうかをチェックし、設定する。
        /// </summary>
        protected virtual void SetTotalSizeText()
        {
            // Shows the ticked total; CheckTotalSize recomputes the same sum to decide the color.
            int totalsize = GetTotalSize();
            m_totalSizeValueLabel.Text = totalsize.ToString();
            if (CheckTotalSize())
            {
                // Red marks the case the install handler refuses with a message.
                m_totalSizeValueLabel.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                m_totalSizeValueLabel.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// アドオンのチェック状態を確認して、反映する
        /// </summary>
        protected void SetSelectState()
        {
            // Copies each grid tick onto the model entry with the same name. PreInstallCheck reads
            // Select from the model list, so this must run after every tick change or install
            // would act on stale choices.
            foreach (UnitAddOnLibraryInstallDataInfo rowInfo in m_AddOnManagementModel.GetUnitInstallDlgAddOnList())
            {
                foreach (UnitInstallAddOnRow Row in m_UnitInstallAddOnList)
                {
                    if (Row.AddOnName == rowInfo.Info.Name)
                    {
                        // A model entry with no matching display row keeps its previous Select
                        // value.
                        rowInfo.Select = Row.Select;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// インストールされるアドオンがインストール済みのアドオンのMajor.Minorより古いかどうかチェック
        /// </summary>
        /// <returns>古いアドオン群</returns>
        protected List<string> GetInstallOldAddOnList()
        {
            // Collects the names of ticked add-ons that would replace a newer copy on the unit.
            // For example, with 2.005 on the unit, a ticked 1.999 is older by major and 2.003 by
            // minor; 2.005 and 2.010 are not listed.
            List<string> OldAddOnList = new List<string>();
            foreach (UnitAddOnLibraryDataInfo addon in m_AddOnManagementModel.GetUnitAddOnList())
            {
                foreach (UnitInstallAddOnRow installAddOn in m_UnitInstallAddOnList)
                {
                    if (installAddOn.Select && installAddOn.AddOnName == addon.Info.Name)
                    {
                        // Major is compared first. A lower major is older whatever the minor is.
                        if (installAddOn.GetMajorVersion() < addon.GetMajorVersion())
                        {
                            OldAddOnList.Add(installAddOn.AddOnName);
                            break;
                        }
                        else if (installAddOn.GetMajorVersion() == addon.GetMajorVersion() &&
                               installAddOn.GetMinorVersion() < addon.GetMinorVersion())
                        {
                           OldAddOnList.Add(installAddOn.AddOnName);
                           break;
                        }
                        // Each unit add-on is matched to at most one ticked row, so a name is
                        // added at most once per unit entry.
                        break;
                    }
                }
            }
            // An empty list means no downgrade, and the install handler then shows its plain
            // confirmation.
            return OldAddOnList;
        }

        /// <summary>
        /// インストール前の依存、排他チェック
        /// </summary>
        /// <returns></returns>
        protected bool PreInstallCheck()
        {
            // Builds one EssentialExclusiveInfo per ticked model entry, runs the count, dependency
            // and exclusion checks on them, and then refills the model's communication list from
            // the entries still selected. Returns true only when at least one entry is still
            // selected afterwards.
            bool ret = false;
            // Selection is read from the model list, which SetSelectState keeps in step with the
            // grid ticks.
            List<UnitAddOnLibraryInstallDataInfo> InformationAddOnList = m_AddOnManagementModel.GetUnitInstallDlgAddOnList();
            List<UnitAddOnLibraryDataInfo> UnitInformationAddOnList = m_AddOnManagementModel.GetUnitAddOnList();
            List<EssentialExclusiveInfo> EeInfoList = new List<EssentialExclusiveInfo>();

            foreach (UnitAddOnLibraryInstallDataInfo installaddon in InformationAddOnList)
            {
                // 対象がチェックされていたらリストを追加
                if (installaddon.Select)
                {
                    EssentialExclusiveInfo EeInfo = new EssentialExclusiveInfo();
                    EeInfo.Name = installaddon.Info.Name;
                    // New entries start valid, selected and marked for install, with no message
                    // shown yet.
                    EeInfo.Valid = true;
                    EeInfo.EssentialAddonList = installaddon.Info.EssentialAddon;
                    EeInfo.ExclusiveAddonList = installaddon.Info.ExclusiveAddon;
                    EeInfo.Select = true;
                    EeInfo.Install = true;
                    EeInfo.Version = installaddon.Info.Version;
                    EeInfo.ShownMessageEssential = false;
                    EeInfo.ShownMessageExclusive = false;

                    // Unit上にあるアドオンリスト作成
                    EeInfo.UnitCombinationList = new List<EssentialExclusiveCombinationInfo>();
                    // Every unit add-on is copied into every entry, so all entries carry the same
                    // unit list. PreInstallCountCheck relies on that and reads only the first
                    // entry.
                    foreach (UnitAddOnLibraryDataInfo unitaddon in UnitInformationAddOnList)
                    {
                        EssentialExclusiveCombinationInfo EeCombinationInfo = new EssentialExclusiveCombinationInfo();
                        EeCombinationInfo.Name = unitaddon.Info.Name;
                        EeCombinationInfo.Valid = unitaddon.Valid;
                        EeCombinationInfo.EssentialAddonList = unitaddon.Info.EssentialAddon;
                        EeCombinationInfo.ExclusiveAddonList = unitaddon.Info.ExclusiveAddon;
                        EeCombinationInfo.Version = unitaddon.Info.Version;
                        EeCombinationInfo.ShownMessageEssential = false;
                        EeCombinationInfo.ShownMessageExclusive = false;
                        EeCombinationInfo.NotUse = false;

                        // インストールリストに新しいモノが含まれていたら使用しない
                        foreach (UnitAddOnLibraryInstallDataInfo tmp in InformationAddOnList)
                        {
                            if (tmp.Select && tmp.Info.Name == unitaddon.Info.Name)
                            {
                                // A unit add-on that a ticked file of the same name will replace
                                // is flagged NotUse, so the old copy can be told apart from the
                                // incoming one.
                                EeCombinationInfo.NotUse = true;
                                break;
                            }
                        }
                        EeInfo.UnitCombinationList.Add(EeCombinationInfo);
                    }

                    // インストールリストにあるアドオンリスト作成
                    EeInfo.InstallCombinationList = new List<EssentialExclusiveCombinationInfo>();
                    // Each entry also receives every ticked add-on, itself included, so the checks
                    // can see what will be installed alongside it.
                    foreach (UnitAddOnLibraryInstallDataInfo Eeinstalladon in InformationAddOnList)
                    {
                        // チェックしてるものの分を入れる
                        if (Eeinstalladon.Select)
                        {
                            EssentialExclusiveCombinationInfo EeCombinationInfo = new EssentialExclusiveCombinationInfo();
                            EeCombinationInfo.Name = Eeinstalladon.Info.Name;
                            EeCombinationInfo.Valid = true;
                            EeCombinationInfo.EssentialAddonList = Eeinstalladon.Info.EssentialAddon;
                            EeCombinationInfo.ExclusiveAddonList = Eeinstalladon.Info.ExclusiveAddon;
                            EeCombinationInfo.Version = Eeinstalladon.Info.Version;
                            EeCombinationInfo.ShownMessageEssential = false;
                            EeCombinationInfo.ShownMessageExclusive = false;
                            EeCombinationInfo.NotUse = false;
                            EeInfo.InstallCombinationList.Add(EeCombinationInfo);
                        }
                    }

                    EeInfoList.Add(EeInfo);
                }
            }

            // インストール数上限チェック
            if (PreInstallCountCheck(EeInfoList) == false)
            {
                // The count check has already shown its message, so nothing is queued and the
                // install stops.
                ret = false;
                return ret;
            }

            // 依存、排他確認
            AddOnManagementDialogDefine.EeCheckType type = AddOnManagementDialogDefine.EeCheckType.Yes;
            // The checker is given the same list object that the queueing loop below walks.
            AddOnEssentialCheck essentialCheck = new AddOnEssentialCheck();
            essentialCheck.Initialize(m_AddOnManagementModel, EeInfoList);

            // 依存アドオンチェック
            type = essentialCheck.CheckEssentialAddonForInstall();
            // Cancel from the dependency check stops here, before the communication list is
            // touched.
            if (type == AddOnManagementDialogDefine.EeCheckType.Cancel)
            {
                ret = false;
                return ret;
            }
            // AllYes skips the exclusion check entirely. Any other result except Cancel falls
            // through to it.
            if (AddOnManagementDialogDefine.EeCheckType.AllYes == type)
            {
                ret = true;
            }

            // 排他アドオンチェック
            if (ret == false)
            {
                // Only Cancel from the exclusion check aborts; other results continue to queueing.
                type = essentialCheck.CheckExclusiveAddonForInstall();
                // nextかyesなら処理継続する
                if (type == AddOnManagementDialogDefine.EeCheckType.Cancel)
                {
                    ret = false;
                    return ret;
                }
            }
            // Reset so the return value depends only on whether anything is queued below.
            ret = false;

            // インストール対象リスト作成
            m_AddOnManagementModel.ClearUnitAddOnCommunicationInfoList();
            // The communication list was cleared just before this loop, so it ends up holding only
            // this run's entries. Selection is read again here, after both checks have run.
            foreach (EssentialExclusiveInfo EeInfo in EeInfoList)
            {
                // インストールチェックされていたらリストに追加
                if (EeInfo.Select)
                {
                    // Becomes true as soon as any entry is still selected, whether or not a model
                    // entry matches its name.
                    ret = true;
                    foreach (UnitAddOnLibraryInstallDataInfo installaddon in InformationAddOnList)
                    {
                        // The queued version text is the major, a dot, then the minor padded to
                        // three digits; major 2 and minor 5 give "2.005". The first TypeInfo
                        // element is sent as the type, so TypeInfo must not be empty.
                        if (EeInfo.Name == installaddon.Info.Name)
                        {
                            // アドオン通信用情報リスト作成
                            m_AddOnManagementModel.AddUnitAddOnCommunicationInfoList(
                                // アドオン名
                                installaddon.Info.Name,
                                // 書き込み元ファイルパス
                                installaddon.OpenFilePath,
                                // ゾーン番号（-1は省略時）
                                null,
                                true,
                                string.Format("{0}.{1:000}", installaddon.GetMajorVersion(), installaddon.GetMinorVersion()),
                                installaddon.Info.TypeInfo[0],
                                false);
                        }
                    }
                }
            }
            // A false result tells the install handler to stop without further messages.
            return ret;
        }

        /// <summary>
        /// 画面読込処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void AddOnUnitInstallDlg_Load(object sender, EventArgs e)
        {
            // デザインモード時は処理しない
            if (this.DesignMode)
            {
                // A form opened by the designer has no model, so binding and refresh are skipped.
                return;
            }
            // Binding here generates the grid columns that SetColHeader then addresses by index 0
            // to 5.
            m_dataGridView.DataSource = m_UnitInstallAddOnList;
            SetColHeader();
            RefreshDisplay();
            // Set last, so grid events raised by binding, header setup and the first refresh are
            // ignored by the handlers.
            m_FinishedLoad = true;
        }

        /// <summary>
        /// ラベルに説明文を表示する（Current Cell 変更イベント）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void m_dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // form Loadが完了してない時は処理しない
            if (!m_FinishedLoad)
            {
                return;
            }
            // The cast assumes the sender is a DataGridView; only m_dataGridView raises this
            // event.
            DataGridViewCell currentCell = (sender as DataGridView).CurrentCell;
            // CurrentCell is null when the grid has no rows. The row index is passed to the model
            // unchanged, which assumes grid order matches the model's list order.
            if (currentCell != null)
            {
                // ラベルに説明文を表示
                m_descriptionTextLabel.Text = m_AddOnManagementModel.GetInstallDescriptionText(currentCell.RowIndex);
            }
        }

        /// <summary>
        /// dataGridView1 CellValueChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // form Loadが完了してない時は処理しない
            if (!m_FinishedLoad)
            {
                // A committed tick change updates the total, copies the ticks to the model, and
                // then re-evaluates both buttons.
                return;
            }
            SetTotalSizeText();
            // Must run before install or verify, which read selection from the model.
            SetSelectState();
            m_installButton.Enabled = GetInstallVerifyButtonState();
            m_verifyButton.Enabled = GetInstallVerifyButtonState();
        }

        /// <summary>
        /// dataGridView1 CurrentCellDirtyStateChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // form Loadが完了してない時は処理しない
            if (!m_FinishedLoad)
            {
                // Before load nothing is committed. Afterwards, committing a dirty tick box at
                // once makes the grid raise CellValueChanged right away rather than when the cell
                // loses focus. The check on column 0 leaves other columns with normal edit
                // behavior.
                return;
            }
            // 1列目（Selectの列）しか反応しないようにする。
            if (this.m_dataGridView.CurrentCellAddress.X == 0 && this.m_dataGridView.IsCurrentCellDirty)
            {
                // チェックの状態が変わったら dataGridView1_CellValueChanged イベントを呼ぶ
                this.m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// installボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void m_installButton_Click(object sender, EventArgs e)
        {
            // Holds the status codes from the path check and the install call; zero means success.
            int result = 0;

            // form Loadが完了してない時は処理しない
            if (!m_FinishedLoad)
            {
                return;
            }
            try
            {
                // Freeサイズをオーバーしちゃってたら何も処理しない
                if (CheckTotalSize())
                {
                    // Over capacity: the user is told and the click ends before any prompt or unit
                    // access.
                    System.Windows.Forms.MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)3000300),
                        m_stringTable.GetString((GXW3StringID)3000001),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk
                        );
                    return;
                }
                
                // インストールしたいアドオンの中で、インストール済みのアドオンより古いモノがあったらメッセージを出して確認
                // Noが選ばれたらキャンセル
                System.Windows.Forms.DialogResult retYesOrNo = System.Windows.Forms.DialogResult.Cancel;
                // Decides which confirmation to show. Both boxes default to No (Button2), so
                // pressing Enter cancels.
                List<string> OldAddOnList = GetInstallOldAddOnList();
                if (0 < OldAddOnList.Count)
                {
                    string comment = m_stringTable.GetString((GXW3StringID)3000104);
                    string addondata = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementUtility.CreateMessage(OldAddOnList, true);
                    retYesOrNo = System.Windows.Forms.MessageBox.Show(
                        comment + addondata,
                        m_stringTable.GetString((GXW3StringID)3000001),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button2);
                }
                else
                {
                    // 全く一緒のアドオン、新しいアドオンがインストールされた時はメッセージ文を変える
                    retYesOrNo = System.Windows.Forms.MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)3000100),
                        m_stringTable.GetString((GXW3StringID)3000001),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button2);
                }
                // Any answer except Yes ends the click with nothing sent.
                if (System.Windows.Forms.DialogResult.Yes == retYesOrNo)
                {
                    // インストールするアドオンの依存、排他チェックをする。
                    // 依存アドオンが無かったり、排他アドオンがある場合はチェック処理をこのファンクション上でしてはいるが、Yesを選ぶと、
                    // lockUnitで状態が変わるので念のため、もう一度チェックしたほうが良い。
                    if (!PreInstallCheck()) { return; }

                    // インストール先のパスを自動生成する。
                    result = PreInstallPathCheck();
                    // A nonzero path-check result has already been reported inside
                    // PreInstallPathCheck.
                    if (0 != result) { return; }

                    // install実施
                    result = m_AddOnManagementModel.InstallAddOnForUnit();
                    // public Common認証時のエラーだったら
                    if (result == UserAuthenticattionLogonError)
                    {                        
                        // 再ログインを行う
                        // 再ログイン時に登録用のユーザ&パスワードが間違っている場合はエラー表示は行わない
                        if (!m_AddOnManagementModel.GetUserAuthentication())
                        {
                            // Login認証処理の結果がNGの場合
                            System.Windows.Forms.MessageBox.Show(
                                m_stringTable.GetString((GXW3StringID)3000013),
                                m_stringTable.GetString((GXW3StringID)3000001),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                            );
                        }
                        // After the authentication error the click ends whether or not the
                        // re-login succeeds. The install is not retried, so the user must press
                        // Install again.
                        return;
                    }
                    // 失敗したやつの情報一覧取得
                    List<string> addonlist = new List<string>();
                    // The model fills this list with the names of add-ons that failed. Success
                    // requires both a zero result and an empty list.
                    m_AddOnManagementModel.GetFailedCommunicationInfoList(addonlist);

                    // インストール成功判断
                    if (result == 0 && addonlist.Count == 0)
                    {
                        // Success
                        System.Windows.Forms.MessageBox.Show(
                            m_stringTable.GetString((GXW3StringID)3000101),
                            m_stringTable.GetString((GXW3StringID)3000001),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk
                            );
                    }
                    else if (result == 181141505)
                    {
                        // インストール処理中は、他の端末からアドオンプログラムへアクセスがあった場合
                        System.Windows.Forms.MessageBox.Show(
                            m_stringTable.GetString((GXW3StringID)3000102),
                            m_stringTable.GetString((GXW3StringID)3000001),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk
                            );
                    }
                    else
                    {
                        // アドオンプログラム登録失敗
                        string comment = m_stringTable.GetString((GXW3StringID)3000105);
                        // Reached for a nonzero result other than the handled codes, or for a zero
                        // result with failed entries. The failed names are joined into the message
                        // between two fixed texts.
                        string addondata = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementUtility.CreateMessage(addonlist, true);
                        string comment1 = comment + addondata;
                        string comment2 = m_stringTable.GetString((GXW3StringID)3000106);
                        System.Windows.Forms.MessageBox.Show(
                            comment1 + "\n" + comment2,
                            m_stringTable.GetString((GXW3StringID)3000001),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk
                            );
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the checks, model calls or string lookups ends the click and
                // shows its message text.
                System.Windows.Forms.MessageBox.Show(
                    ex.Message,
                    m_stringTable.GetString((GXW3StringID)3000001),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                    );
            }
        }

        /// <summary>
        /// verifyボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void m_verifyButton_Click(object sender, EventArgs e)
        {
            int result = 0;

            // form Loadが完了してない時は処理しない
            if (!m_FinishedLoad)
            {
                return;
            }
            try
            {
                // The model list and the display list are paired by index below, so their counts
                // must agree.
                List<UnitAddOnLibraryInstallDataInfo> InstallAddOnList = m_AddOnManagementModel.GetUnitInstallDlgAddOnList();
                // もし表示リストの数と違ってたら処理しない
                if (InstallAddOnList.Count != m_UnitInstallAddOnList.Count)
                {
                    // When the counts differ, the click returns silently without clearing or
                    // sending anything.
                    return;
                }
                // Removes entries left by an earlier verify or install, so only this run's ticks
                // are sent.
                m_AddOnManagementModel.ClearUnitAddOnCommunicationInfoList();
                for (int i = 0; i < m_UnitInstallAddOnList.Count; ++i)
                {
                    if (m_UnitInstallAddOnList[i].Select)
                    {
                        // The name comes from display row i and the file path from model entry i.
                        // This holds because ShowRows fills the list in model order.
                        m_AddOnManagementModel.AddUnitAddOnCommunicationInfoList(
                            // アドオン名
                            m_UnitInstallAddOnList[i].AddOnName,
                            // 書き込み元ファイルパス
                            InstallAddOnList[i].OpenFilePath,
                            // ゾーン番号（-1は省略時）
                            null,
                            // Commentと、Versionとタイプ情報は設定しない
                            true,
                            null,
                            null,
                            false);
                    }
                }
                // アドオン検査実施
                result = m_AddOnManagementModel.VerifyAddOnForUnit();
                // public Common認証時のエラーだったら
                if (result == UserAuthenticattionLogonError)
                {                        
                    // 再ログインを行う
                    // 再ログイン時に登録用のユーザ&パスワードが間違っている場合はエラー表示は行わない
                    if (!m_AddOnManagementModel.GetUserAuthentication())
                    {
                        // Login認証処理の結果がNGの場合
                        System.Windows.Forms.MessageBox.Show(
                            m_stringTable.GetString((GXW3StringID)3000013),
                            m_stringTable.GetString((GXW3StringID)3000001),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk
                        );
                    }
                    // As in install, an authentication error ends the click without retrying the
                    // verify.
                    return;
                }
                List<string> addonlist = new List<string>();
                // Names of add-ons whose verify failed.
                m_AddOnManagementModel.GetFailedCommunicationInfoList(addonlist);

                // アドオン検査成功判断
                if (result == 181141505)
                {
                    // インストール処理中は、他の端末からアドオンプログラムへアクセスがあった場合
                    System.Windows.Forms.MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)3000703),
                        m_stringTable.GetString((GXW3StringID)3000001),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk
                        );
                }
                else if (result == 0 && addonlist.Count == 0)
                {
                    // Success
                    RefreshDisplay();
                    // The rows were rebuilt just before, so the result column already shows the
                    // new outcome when this box appears.
                    System.Windows.Forms.MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)3000700),
                        m_stringTable.GetString((GXW3StringID)3000001),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk
                        );
                }
                else
                {
                    // アドオンプログラム検査失敗
                    RefreshDisplay();
                    // The display was refreshed before this message, so per-row results show which
                    // files failed.
                    string comment = m_stringTable.GetString((GXW3StringID)3000701);
                    string addondata = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementUtility.CreateMessage(addonlist, true);
                    string comment1 = comment + addondata;
                    string comment2 = m_stringTable.GetString((GXW3StringID)3000702);
                    System.Windows.Forms.MessageBox.Show(
                        comment1 + "\n" + comment2,
                        m_stringTable.GetString((GXW3StringID)3000001),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk
                        );
                }
            }
            catch (System.Exception ex)
            {
                // Any exception ends the click with its message text.
                System.Windows.Forms.MessageBox.Show(
                    ex.Message,
                    m_stringTable.GetString((GXW3StringID)3000001),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                    );
            }
        }

        /// <summary>
        /// closeボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void m_closeButton_Click(object sender, EventArgs e)
        {
            // form Loadが完了してない時は処理しない
            if (!m_FinishedLoad)
            {
                // Close raises FormClosing, whose handler disposes the form.
                return;
            }
            Close();
        }

        /// <summary>
        /// fileSelectボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void m_fileSelectButton_Click(object sender, EventArgs e)
        {
            // Status from the model's list update; zero means every chosen file was accepted.
            int result = 0;
            try
            {
                // Keys are the chosen full paths, each starting true. After the update, any path
                // whose value is false is reported as rejected.
                System.Collections.Generic.SortedDictionary<string, bool> selectfile = new System.Collections.Generic.SortedDictionary<string, bool>();
                // Set by the first disallowed character. The handler returns as soon as it is
                // true, so it never carries over to the next file.
                bool flag = false;

                // form Loadが完了してない時は処理しない
                if (!m_FinishedLoad)
                {
                    return;
                }

                // Cancelling the picker leaves the list and grid unchanged.
                if (System.Windows.Forms.DialogResult.OK != m_openFileDialog.ShowDialog())
                {
                    return;
                }

                // ファイル名に対して大文字小文字の文字数チェック
                foreach (string filename in m_openFileDialog.FileNames)
                {
                    // Only the name without folder and extension is checked.
                    string str = System.IO.Path.GetFileNameWithoutExtension(filename);

                    // 65文字以上で処理終了
                    if (str.Length >= 65)
                    {
                        // A name of 65 or more characters rejects the whole selection; 64 is the
                        // longest name accepted.
                        System.Windows.Forms.MessageBox.Show(
                            m_stringTable.GetString((GXW3StringID)3000010), 
                            m_stringTable.GetString((GXW3StringID)3000001), 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Asterisk
                            );
                        return;
                    }

                    // 文字リスト作成
                    System.Collections.Generic.List<Char> charlist = str.ToList();

                    // チェック対象リスト作成
                    for (int i = 0; i < charlist.Count; i++)
                    {
                        // Allowed characters are ASCII digits 0-9, letters A-Z and a-z, and the
                        // underscore. Every other ASCII code, including space, hyphen and dot,
                        // sets the flag. For example, "Unit_01" passes and "Unit-01" fails at the
                        // hyphen.
                        Char C = charlist[i];
                        if ('\x0000' <= C && C <= '\x007f')
                        {
                            if (('\x0000' <= C && C <= '\x002f') ||
                                ('\x007f' == C) ||
                                ('\x0060' == C) ||
                                ('\x003a' <= C && C <= '\x0040') ||
                                ('\x005b' <= C && C <= '\x005e') ||
                                ('\x007b' <= C && C <= '\x007e')
                                )
                            {
                                flag = true;
                                break;
                            }
                        }
                        else
                        {
                            // Any character above 0x7F, such as an accented or full-width letter,
                            // is rejected.
                            flag = true;
                            break;
                        }
                    }

                    // 結果判断
                    if (true == flag)
                    {
                        // One bad name rejects the whole selection, so no file reaches the model.
                        System.Windows.Forms.MessageBox.Show(
                            m_stringTable.GetString((GXW3StringID)3000009), 
                            m_stringTable.GetString((GXW3StringID)3000001), 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Asterisk
                            );
                        return;
                    }
                }

                // Reached only when every name passed. Paths become dictionary keys, so the same
                // path twice would make Add throw into the catch below.
                foreach (string s in m_openFileDialog.FileNames)
                {
                    selectfile.Add(s, true);
                }
                // The model updates its install list from the chosen files. The grid is then
                // rebuilt from that list whatever the result.
                result = m_AddOnManagementModel.UpdateUnitInstallDlgAddOnList(selectfile);
                RefreshDisplay();

                // For a nonzero result, each file whose value is now false is listed by its name
                // without folder.
                if (result != 0)
                {
                    List<string> filenamelist = new List<string>();
                    foreach (KeyValuePair<string, bool> s in selectfile)
                    {
                        if (!s.Value)
                        {
                            filenamelist.Add(System.IO.Path.GetFileName(s.Key));
                        }
                    }
                    string comment = m_stringTable.GetString((GXW3StringID)3000011);
                    string addondata = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementUtility.CreateMessage(filenamelist, true);
                    string comment1 = comment + addondata;
                    string comment2 = m_stringTable.GetString((GXW3StringID)3000012);
                    System.Windows.Forms.MessageBox.Show(
                        comment1 + "\n" + comment2,
                        m_stringTable.GetString((GXW3StringID)3000001),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk
                        );
                }
            }
            catch (System.Exception ex)
            {
                // Any exception ends the click with its message text; the list may already have
                // been updated.
                System.Windows.Forms.MessageBox.Show(
                    ex.Message,
                    m_stringTable.GetString((GXW3StringID)3000001),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                    );
            }
        }
        
        /// <summary>
        /// ダイアログクローズ前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void AddOnUnitInstallDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // リソースをDisposeしないとGPクライアント起動時にメモリリークが発生する。
            base.Dispose();
        }
        
        /// <summary>
        /// リフレッシュイベント
        /// </summary>
        protected virtual void OnRefreshEvent(object sender, EventArgs e)
        {
            // Only fires when at least one handler is attached.
            if (RefreshEvent != null)
            {
                // リフレッシュイベントを発火（リストボックス選択変更）
                RefreshEvent(sender, e);
            }
        }

        /// <summary>
        /// アドオンインストール前チェック（アドオン数）
        /// </summary>
        /// <param name="EeInfoList"></param>
        /// <returns>true:成功 false:失敗</returns>
        protected bool PreInstallCountCheck(List<EssentialExclusiveInfo> EeInfoList)
        {
            // Counts how many add-ons the unit would hold after the install and rejects more than
            // 64.
            bool bResult = true;
            int installcnt = 0;
            int unitcnt = 0;
            List<string> checkList = new List<string>();

            // Every entry carries the same unit list, so the names are taken from the first entry
            // and the loop stops. An empty EeInfoList leaves the count at zero.
            foreach (EssentialExclusiveInfo EeInfo in EeInfoList)
            {
                foreach (EssentialExclusiveCombinationInfo combInfo in EeInfo.UnitCombinationList)
                {
                    checkList.Add(combInfo.Name);
                }
                // Unitのないリストは同じ数なので処理終了
                installcnt = checkList.Count;
                break;
            }
            // Unitのないリストをチェックしてインストール数を取得する
            foreach (EssentialExclusiveInfo EeInfo in EeInfoList)
            {
                // A ticked add-on already on the unit replaces an existing one and adds nothing;
                // only new names raise the count.
                if (!checkList.Contains(EeInfo.Name))
                {
                    unitcnt++;
                }
            }
            // For example, with 62 on the unit and three ticked, one of them already present, the
            // count is 62 + 2 = 64 and is allowed. A third new name would make 65 and fail.
            installcnt = installcnt + unitcnt;

            // 64を超えた数だったらメッセージ出して抜ける
            if (64 < installcnt)
            {
                // The message is shown here, so the caller can stop without reporting again.
                bResult = false;
                System.Windows.Forms.MessageBox.Show(
                    m_stringTable.GetString((GXW3StringID)3000107),
                    m_stringTable.GetString((GXW3StringID)3000001),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                );
            }
            return bResult;
        }

        /// <summary>
        /// アドオンインストール処理 プリチェック（アドオン格納先パスの自動生成）
        /// </summary>
        /// <returns></returns>
        protected virtual int PreInstallPathCheck()
        {
            // Zero means every queued file passed the model's path check.
            int result = 0;
            // Keyed by the file path of each queued communication entry, each starting true.
            System.Collections.Generic.SortedDictionary<string, bool> selectfile = new System.Collections.Generic.SortedDictionary<string, bool>();

            List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.UnitAddOnCommunicationInfo> addoninfo = m_AddOnManagementModel.GetUnitAddOnCommunicationInfoList();
            foreach (Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.UnitAddOnCommunicationInfo s in addoninfo)
            {
                // Paths come from the list PreInstallCheck just filled, so only files queued for
                // this install are checked.
                selectfile.Add(s.PcFilePath, true);
            }
            // After the model's check, any key whose value is false is treated as a failed file
            // below.
            result = m_AddOnManagementModel.CheckUnitInstallDlgAddOnList(selectfile);

            // Reports the failed file names. The install handler stops on any nonzero result.
            if (result != 0)
            {
                List<string> filenamelist = new List<string>();
                foreach (KeyValuePair<string, bool> s in selectfile)
                {
                    if (!s.Value)
                    {
                        filenamelist.Add(System.IO.Path.GetFileName(s.Key));
                    }
                }
                string comment = m_stringTable.GetString((GXW3StringID)3000011);
                string addondata = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementUtility.CreateMessage(filenamelist, true);
                string comment1 = comment + addondata;
                string comment2 = m_stringTable.GetString((GXW3StringID)3000012);
                System.Windows.Forms.MessageBox.Show(
                        comment1 + "\n" + comment2,
                        m_stringTable.GetString((GXW3StringID)3000001),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk
                        );
            }
            // The caller stops on a nonzero value without reporting again, since the user has
            // already been told.
            return result;
        }
    }
}
