/*
 * Hosts a modal settings dialog with up to three tab pages: an I/O assignment editor, a multi-CPU
 * editor and a synchronization editor. The static m_iPattern and the per-instance m_iSIPattern,
 * both read from the hardware-info service, decide which pages and editors exist, and every
 * handler branches on them. The caller builds the form, optionally calls BackupParameterElement,
 * then calls Initialize to create and cross-link the editors before showing it. OK validates and
 * commits each editor in a fixed order and then refreshes unit labels and unit FBs, while closing
 * without OK asks about discarding edits. The diversion button imports settings from another
 * project and rebuilds the editors.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System.Text;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using TreeViewTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;


namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// Unit update events are switched off in the constructor and switched back on in
    /// UpdateUnitLabelAndUnitFB or in FormClosing when the dialog is not closed with OK.
    /// </summary>
    public class SystemParameterForm : Form
    {
        #region フィールド

        // 複数CPUシステムかどうか
        public static int m_iPattern = 0;
        // I/O割付けエディタコントロール
        private IOAssignmentEditorControl m_IOAssignmentEditor;
        // マルチCPUエディタ
        private MultiCpuEditor m_MultiCpuEditor;
        // 時間同期エディタ
        private SynchroEditor m_SynchroEditor;
        // アクティブなタブページの番号
        private int m_ActiveTabNum = (int)TabNum.Tab_IOAssignment;
        // パターンインスタンス、シングルCPU
        private int m_iSIPattern;

        // イベントトランスファ
        protected EventTransfer m_EventTransferInstance;

        //編集パラメータ本体のID
        protected ulong m_llDataElementID = 0;

        //プロファイル消去確認用
        protected SortedDictionary<int, SortedDictionary<ulong, ST_PARAM_SLOTINFO>> m_paramElements = null;

        private const int SUCCESS = (int)0; 

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonDiversion;

        #endregion

        #region プロパティ

        protected IOAssignmentEditorControl IOAssignmentEditor
        {
            get { return m_IOAssignmentEditor; }
        }

        protected MultiCpuEditor MultiCpuEditor
        {
            get { return m_MultiCpuEditor; }
        }

        protected SynchroEditor SynchroEditor
        {
            get { return m_SynchroEditor; }
        }

        protected int iSIPattern
        {
            get { return m_iSIPattern; }
        }

        /// <summary>
        /// Adds the composited extended style to the window so child controls are painted together,
        /// which cuts flicker when editors are docked into the tab pages.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #endregion

        /// <summary>
        /// Reads the pattern first because InitializeComponent and the page removals below depend
        /// on hardware info, and it finishes by suppressing unit update events for the life of the
        /// dialog.
        /// </summary>
        public SystemParameterForm(EventTransfer EventTransferInstance)
        {
            IHWInfoProvider hwInfo;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService<IHWInfoProvider>(out hwInfo);
            SystemParameterForm.m_iPattern = hwInfo.GetSupportInfo(1ul, 10800ul);

            m_EventTransferInstance = EventTransferInstance;

            //フォームの初期化
            InitializeComponent();

            // ControlCollection.Remove does nothing for a control that is not in the collection,
            // so removing a page that InitializeComponent never added is harmless.
            if (SystemParameterForm.m_iPattern == 2)
            {
                this.panel1.Controls.Remove(this.buttonDiversion);
                this.tabControl1.Controls.Remove(this.tabPage2);
            }
            else if (SystemParameterForm.m_iPattern == 1)
            {
                // 一重化はIOエディタのみ
                this.panel1.Controls.Remove(this.buttonDiversion);
                this.tabControl1.Controls.Remove(this.tabPage2);
                this.tabControl1.Controls.Remove(this.tabPage3);
            }

            // Virtual, so a subclass can replace the suppression; the matching re-enable happens
            // in UpdateUnitLabelAndUnitFB or FormClosing.
            UnitUpdateEvent();

            return;
        }

        //ユニットUpdate抑止
        public virtual void UnitUpdateEvent()
        {
            // When the controller service cannot be provided, nothing is suppressed and the method
            // returns quietly.
            IUnitFBController unitFBControler = null;
            ServiceProvider serviceProvider = new ServiceProvider();
            if (serviceProvider.ProvideService<IUnitFBController>(out unitFBControler))
            {
                unitFBControler.SetIgnoringUnitUpdateEvent(true);
            }
            return;
        }

        /// <summary>
        /// Returns false only when one of the editor factory methods returns null. It is also
        /// called again by buttonDiversion_Click after a successful diversion, so it must work on a
        /// form whose earlier editors have already been detached from the tab pages.
        /// </summary>
        public virtual bool Initialize(ulong llDataElementID)
        {
            // Sets the CPU information used by the shared string resource before any editor is
            // built, so strings the editors fetch reflect the opened CPU.
            StringResource.Instance.CpuInfo = EntityAccessor.GetOpenCpuInfo(llDataElementID, "ParameterIoAssignment");

            IHWInfoProvider hwInfo;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService<IHWInfoProvider>(out hwInfo);
            // Read here and not in the constructor, so a repeated Initialize after diversion picks
            // up the current value.
            this.m_iSIPattern = hwInfo.GetSupportInfo(1ul, 10900ul);

            if (this.m_iSIPattern == 1)
            {
                this.buttonDiversion.Visible = false;
            }

            // Stored before the editors are created; GetTreeViewSystemParameterFolder and the
            // diversion rebuild read this ID later.
            m_llDataElementID = llDataElementID;
            // I/O割付け
            m_IOAssignmentEditor = _CreateInstance_IOAssignmentEditorControl();
            if (m_IOAssignmentEditor == null)
            {
                return false;
            }

            this.tabPage1.Controls.Add(this.m_IOAssignmentEditor);
            this.m_IOAssignmentEditor.Dock = System.Windows.Forms.DockStyle.Fill;

            // The single-CPU path initializes only the I/O editor; no synchronization or multi-CPU
            // editor is created, and the remaining pages stay empty.
            if (this.m_iSIPattern == 1)
            {
                this.m_IOAssignmentEditor.Initialize(llDataElementID);
                this.m_IOAssignmentEditor.ParameterElements = m_paramElements;

                this.tabControl1.Select();
            }
            else if (SystemParameterForm.m_iPattern == 2 ||
                SystemParameterForm.m_iPattern == 1)
            {

                // 同期
                m_SynchroEditor = _CreateInstance_SynchroEditor();
                if (m_SynchroEditor == null)
                {
                    return false;
                }

                this.tabPage3.Controls.Add(this.m_SynchroEditor);
                this.m_SynchroEditor.Dock = System.Windows.Forms.DockStyle.Fill;

                // The synchronization editor is initialized first so its enable state can be
                // passed to the I/O editor before that editor loads its own data, and the I/O
                // editor is then handed back to the synchronization editor.
                m_SynchroEditor.Initialize(llDataElementID);
                this.m_IOAssignmentEditor.SetSynchroSetting(m_SynchroEditor.GetSynchroSetInfo());
                this.m_IOAssignmentEditor.Initialize(llDataElementID);

                this.m_IOAssignmentEditor.ParameterElements = m_paramElements;

                this.tabControl1.Select();

                m_SynchroEditor.SetIOAssignmentInfo(this.m_IOAssignmentEditor, false);
            }
            else
            {
                // Multi CPU
                m_MultiCpuEditor = _CreateInstance_MultiCpuEditor();
                if (m_MultiCpuEditor == null)
                {
                    return false;
                }

                this.tabPage2.Controls.Add(this.m_MultiCpuEditor);
                this.m_MultiCpuEditor.Dock = System.Windows.Forms.DockStyle.Fill;

                // 同期
                m_SynchroEditor = _CreateInstance_SynchroEditor();
                if (m_SynchroEditor == null)
                {
                    return false;
                }

                this.tabPage3.Controls.Add(this.m_SynchroEditor);
                this.m_SynchroEditor.Dock = System.Windows.Forms.DockStyle.Fill;

                // Order matters here: multi-CPU and synchronization editors load first, the I/O
                // editor loads with the synchronization state, and then each editor is given
                // references to the others so their later checks can read each other's data.
                m_MultiCpuEditor.Initialize(llDataElementID);

                m_SynchroEditor.Initialize(llDataElementID);

                m_IOAssignmentEditor.SetSynchroSetting(m_SynchroEditor.GetSynchroSetInfo());
                m_IOAssignmentEditor.Initialize(llDataElementID);
                m_IOAssignmentEditor.SetMultiCpuEditor(ref m_MultiCpuEditor);
                this.m_IOAssignmentEditor.ParameterElements = m_paramElements;

                m_MultiCpuEditor.SetIOAssignmentInfo(this.m_IOAssignmentEditor);

                this.tabControl1.Select();

                m_SynchroEditor.SetIOAssignmentInfo(this.m_IOAssignmentEditor, false);
                m_SynchroEditor.SetMultiCpuEditor(m_MultiCpuEditor);

                // When the multi-CPU editor reports that its settings cannot be set, its page is
                // removed and the diversion button is disabled and hidden along with it.
                if (!m_MultiCpuEditor.CanSetMultiCpuSettings())
                {
                    this.tabControl1.TabPages.Remove(this.tabPage2);
                    this.buttonDiversion.Enabled = false;
                    this.buttonDiversion.Hide();
                }

                // The synchronization page is removed on the same kind of check; the editor object
                // itself is kept and still takes part in OK and close handling.
                if (!m_SynchroEditor.CanSetSynchroSettings())
                {
                    this.tabControl1.TabPages.Remove(this.tabPage3);
                }
            }

            return true;
        }

        // I/O更新チェック
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The Suspender pauses the named background work for the whole commit, and its Dispose
            // runs on every early return inside the block, so the work always resumes.
            using (new Suspender())
            {
                // 時間同期更新チェック
                if (this.m_iSIPattern != 1)
                {
                    // Skipped in the single-CPU pattern because m_SynchroEditor is null there. A
                    // settings error, or answering No to the confirmation, stops the commit before
                    // anything is written.
                    if (m_SynchroEditor.GetSynchroSetInfo() == true)
                    {
                        if (this.m_SynchroEditor.CheckSynchroSettingError() == false)
                        {
                            return;
                        }
                    }

                    // 時間同期確認メッセージ表示
                    if (this.m_SynchroEditor.IsModified() == true)
                    {
                        DialogResult mb = this.m_SynchroEditor.ShowConfirmMessage();
                        if (System.Windows.Forms.DialogResult.No == mb)
                        {
                            // Noリターンの場合は処理終了
                            return;
                        }
                    }
                }

                // I/O割付けエディタコントロールのデータチェック
                uint StateBit = 0;
                // StateBit is filled by the check; the result value is what stops the commit,
                // while StateBit only decides whether redundant group rows are deleted.
                if (!m_IOAssignmentEditor.CheckDisplayParameterDataAll(ref StateBit))
                {
                    return;
                }
                // The grid data is deleted only when the check reports exactly this state value.
                if (StateBit == 257u)
                {
                    m_IOAssignmentEditor.DeleteGridDataForRedundantGroupSetting();
                }

                // Pushes the grid contents into the controller before ShowUpadateCheckMessage, so
                // that message and the later OnOKButton calls work on the edited data rather than
                // the stored data.
                if (this.m_iSIPattern == 1)
                {
                    m_IOAssignmentEditor.SetDisplayParameterDataToController_Fxv();
                }
                else
                {
                    m_IOAssignmentEditor.SetDisplayParameterDataToController();
                }
                // A false result means the user declined the update confirmation, and the dialog
                // stays open.
                if (!m_IOAssignmentEditor.ShowUpadateCheckMessage())
                {
                    return;
                }

                if (this.m_iSIPattern != 1)
                {
                    if (SystemParameterForm.m_iPattern != 1 &&
                        SystemParameterForm.m_iPattern != 2)
                    {
                        // Runs only in the multi-CPU pattern. The CPU count and cycle setting are
                        // refreshed from the I/O and synchronization editors first, because the
                        // user may have changed them on other tabs since the multi-CPU page was
                        // last shown.
                        m_MultiCpuEditor.SetCpuCount(m_IOAssignmentEditor.GetMultiCpuNum());
                        m_MultiCpuEditor.SetCycleSetting(m_SynchroEditor.GetSynchroSetInfo());

                        // 現在表示している画面がマルチCPUの場合は、エラーチェック及び同期情報更新を行う。
                        if ((int)this.tabControl1.SelectedTab.Tag == (int)TabNum.Tab_MultiCpu)
                        {
                            // マルチCPU設定のエラー確認
                            if (m_MultiCpuEditor.CheckError() == false)
                            {
                                return;
                            }
                        }

                        // 同期間隔が変わった時に同期設定の再構築が必要となり、切替設定の再構築も必要になるかもしれないので、切替設定を先に更新する。
                        if (m_MultiCpuEditor.OnOKButton() == false)
                        {
                            return;
                        }
                    }
                }

                // IOエディタのOK処理を行う（ユニットFBの関連が有る為、IOエディタのOK処理を最後に行う必要がある）。
                if (m_IOAssignmentEditor.OnOKButton() == false)
                {
                    return;
                }

                // The synchronization editor commits after the I/O editor, and the unit label and
                // FB update comes last, so it sees every committed setting.
                if (this.m_iSIPattern != 1)
                {
                    if (m_SynchroEditor.OnOKButton() == false)
                    {
                        return;
                    }
                }

                // On failure the dialog stays open; UpdateUnitLabelAndUnitFB has already shown the
                // error.
                if (!UpdateUnitLabelAndUnitFB())
                {
                    return;
                }
            }

            // Setting DialogResult to OK before Close makes FormClosing skip the discard prompt
            // and the event re-enable, since UpdateUnitLabelAndUnitFB has already re-enabled
            // events.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Re-enables unit update events and then asks the controller to reflect the unit I/O
        /// settings into unit labels and FBs. Returns false, after showing an information message,
        /// when the service is missing or the reflection fails.
        /// </summary>
        private bool UpdateUnitLabelAndUnitFB()
        {
            bool bRet = false;
            IUnitFBController unitFBControler = null;
            ServiceProvider serviceProvider = new ServiceProvider();
            if (serviceProvider.ProvideService<IUnitFBController>(out unitFBControler))
            {
                // Must precede ReflectUnitIOSettingToUnitLabelFB so the updates it triggers are
                // not ignored.
                unitFBControler.SetIgnoringUnitUpdateEvent(false);
                bRet = unitFBControler.ReflectUnitIOSettingToUnitLabelFB();
            }

            if (bRet == false)
            {
                // UnitFBController.ReflectIOSettingToUnitFBが呼ばれていない可能性がある。
                MessageBox.Show(StringResource.Instance.GetString
                    (GXW3StringID._ID_ERR_FAIL_UPDATE_UNIT_FB), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK,
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return bRet;
            }

            return bRet;
        }

        // キャンセルボタン
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The close path goes through FormClosing with DialogResult Cancel, so unsaved edits
            // are prompted for there.
            Close();
        }

        // タブページの表示移動開始
        private void OnTabDeselecting(object sender, TabControlCancelEventArgs e)
        {
            // タブページの表示を他のページに移動する寸前に発生するイベントです。
            // このイベントのハンドラは、現在のタブページに対して行った修正を検証する
            // 処理、または後続の処理を妨げる条件を満たしているかどうかを判定する
            // 処理を行います。

            //I/O割付 マルチCPU 同期設定は vector でまとまっていてどれかを処理して
            //他はそのまま ということができない 個々の処理は OnTabSelected で行う

            uint StateBit = 0;
            // In pattern 2 the multi-CPU page was removed in the constructor, so index 0 is the
            // I/O page and index 1 is the synchronization page; the other patterns switch on the
            // TabNum tag instead, which does not shift when pages are removed.
            if (SystemParameterForm.m_iPattern == 2)
            {
                switch (e.TabPageIndex)
                {
                    case 0:
                        // 装置情報(Unitラベル)の重複する場合はIOエディタ無効。
                        if (!this.m_IOAssignmentEditor.CheckDisplayParameterData(ref StateBit))
                        {
                            // Cancel keeps the user on the current page until its data passes the
                            // check; the redundant group deletion below still runs whatever the
                            // check returned.
                            e.Cancel = true;
                        }
                        if (StateBit == 257u)
                        {
                            this.m_IOAssignmentEditor.DeleteGridDataForRedundantGroupSetting();
                        }
                        break;
                    case 1:
                        if (this.m_SynchroEditor.CheckSynchroSettingError() == false)
                        {
                            e.Cancel = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // The Tag set in InitializeComponent identifies the page no matter which pages
                // were removed.
                switch ((TabNum)e.TabPage.Tag)
                {
                    case TabNum.Tab_IOAssignment:
                        //装置情報(Unitラベル)の重複する場合はIOエディタ無効。
                        if (!m_IOAssignmentEditor.CheckDisplayParameterData(ref StateBit))
                        {
                            e.Cancel = true;
                        }
                        if (StateBit == 257u)
                        {
                            m_IOAssignmentEditor.DeleteGridDataForRedundantGroupSetting();
                        }
                        break;
                    case TabNum.Tab_MultiCpu:
                        // マルチCPU設定の切替Vレジスタの割り付けエラー確認
                        if (m_MultiCpuEditor.CheckError() == false)
                        {
                            e.Cancel = true;
                        }
                        break;
                    case TabNum.Tab_Synchro:
                        // 同期設定の同期先CPU番号エラー確認
                        if (m_SynchroEditor.CheckSynchroSettingError() == false)
                        {
                            e.Cancel = true;
                        }
                        break;
                }
            }
        }

        // タブページの選択が解除されたときに発生
        private void OnTabDeselected(object sender, TabControlEventArgs e)
        {
            //I/O割付 マルチCPU 同期設定は vector でまとまっていてどれかを処理して
            //他はそのまま ということができない 個々の処理は OnTabSelected で行う
            if (SystemParameterForm.m_iPattern == 2)
            {
                switch (e.TabPageIndex)
                {
                    case 0:
                        break;
                    case 1:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch ((TabNum)e.TabPage.Tag)
                {
                    case TabNum.Tab_IOAssignment:
                        break;
                    case TabNum.Tab_MultiCpu:
                        break;
                    case TabNum.Tab_Synchro:
                        break;
                }
            }
        }

        // I/O設定状態が更新チェックエラーでなければ、タブページの表示を他のページに
        // 移動される寸前に発生するイベント
        private void OnTabSelecting(object sender, TabControlCancelEventArgs e)
        {
            //I/O割付 マルチCPU 同期設定は vector でまとまっていてどれかを処理して
            //他はそのまま ということができない 個々の処理は OnTabSelected で行う
            if (SystemParameterForm.m_iPattern == 2)
            {
                switch (e.TabPageIndex)
                {
                    case 0:
                        break;
                    case 1:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch ((TabNum)e.TabPage.Tag)
                {
                    case TabNum.Tab_IOAssignment:
                        break;
                    case TabNum.Tab_MultiCpu:
                        break;
                    case TabNum.Tab_Synchro:
                        break;
                }
            }
        }

        // タブページが表示するときに発生
        private void OnTabSelected(object sender, TabControlEventArgs e)
        {
            //I/O割付 マルチCPU 同期設定は vector でまとまっていてどれかを処理して
            //他はそのまま ということができない 個々の処理は OnTabDeselect で行う
            if (SystemParameterForm.m_iPattern == 2)
            {
                switch (e.TabPageIndex)
                {
                    // Entering the I/O page reloads its display for the current group with the
                    // latest synchronization state, then tells the user when synchronization is
                    // enabled.
                    case 0:
                        {
                            ST_PARAMETER_GROUP stTmpIOCommon = new ST_PARAMETER_GROUP();
                            this.m_IOAssignmentEditor.SetSynchroSetting(m_SynchroEditor.GetSynchroSetInfo());
                            stTmpIOCommon.wGroupID = m_IOAssignmentEditor.GetDispGroupID();
                            this.m_IOAssignmentEditor.DisplayParameterData(stTmpIOCommon, false);
                            if (m_SynchroEditor.GetSynchroSetInfo())
                            {
                                string strTitle = StringResource.Instance.GetString(GXW3StringID._ID_CAPTION_SPDLG);
                                MessageBox.Show(StringResource.Instance.GetString
                                    (GXW3StringID._ID_SYNCHRO_ENABLE), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;
                    case 1:
                        // On failure SelectSynchroUnitTab has already switched back to the
                        // previous page, and returning early leaves m_ActiveTabNum unchanged.
                        if (!SelectSynchroUnitTab())
                        {
                            return;
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch ((TabNum)e.TabPage.Tag)
                {
                    case TabNum.Tab_IOAssignment:
                        {
                            ST_PARAMETER_GROUP stTmpIOCommon = new ST_PARAMETER_GROUP();

                            this.m_IOAssignmentEditor.SetSynchroSetting(m_SynchroEditor.GetSynchroSetInfo());
                            stTmpIOCommon.wGroupID = m_IOAssignmentEditor.GetDispGroupID();
                            this.m_IOAssignmentEditor.DisplayParameterData(stTmpIOCommon, false);
                            if (m_SynchroEditor.GetSynchroSetInfo())
                            {
                                string strTitle = StringResource.Instance.GetString(GXW3StringID._ID_CAPTION_SPDLG);
                                MessageBox.Show(StringResource.Instance.GetString
                                    (GXW3StringID._ID_SYNCHRO_ENABLE), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;
                    case TabNum.Tab_MultiCpu:
                        // マルチCPUを開くときにIOエディタのDisplay~Controllerを呼ばないと、正確なCPU数が分からなかったりする。
                        m_IOAssignmentEditor.SetDisplayParameterDataToController();
                        // The CPU count and cycle setting are passed in on every visit, so the
                        // multi-CPU page reflects edits made on the other pages.
                        m_MultiCpuEditor.SetCpuCount(m_IOAssignmentEditor.GetMultiCpuNum());
                        m_MultiCpuEditor.SetCycleSetting(m_SynchroEditor.GetSynchroSetInfo());
                        break;
                    case TabNum.Tab_Synchro:
                        // Same rollback as the pattern 2 case: a refused switch returns before
                        // m_ActiveTabNum is updated.
                        if (!SelectSynchroUnitTab())
                        {
                            return;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Stores the tab index, not the TabNum tag, because SelectSynchroUnitTab writes it
            // back to SelectedIndex.
            m_ActiveTabNum = e.TabPageIndex;
        }

        /// <summary>
        /// Imports system parameters from another project chosen by the user, then rebuilds the
        /// editors from the result. The parameter system folder stays locked from before the native
        /// diversion until the finally block, which also runs on the early return after a failed
        /// unit FB update.
        /// </summary>
        private void buttonDiversion_Click(object sender, EventArgs e)
        {
            string strTitle = StringResource.Instance.GetString(GXW3StringID._ID_CAPTION_SPDLG);
            DialogResult res = MessageBox.Show(StringResource.Instance.GetString
                (GXW3StringID._ID_MSG_HARDEDIT),
                strTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Any answer other than Yes leaves the dialog untouched.
            if (DialogResult.Yes == res)
            {
                // プロジェクトを開くダイアログを表示
                string sbProjectFolderPath = "";
                Int32 iRet = NativeMethods.ShowProjectOpenDialog(ref sbProjectFolderPath);
                if (iRet == 2)
                {
                    // [キャンセル]ボタンが押された場合はここで終了する。
                    return;
                }

                // When no parameter system folder is found, the diversion still runs, just without
                // the lock and unlock.
                IParameterSystemFolder paramSystemFolder = null;
                using (var provider = new EntityProvider())
                {
                    paramSystemFolder = provider.FindFirstElement(ProjectTypes.ParameterSystemFolder) as IParameterSystemFolder;
                    if (paramSystemFolder != null)
                    {
                        // The lock is taken inside the provider's using block, but it is released
                        // only in the finally block below.
                        paramSystemFolder.LockParameter(true);
                    }
                }

                try
                {
                    // 転写されるIOエディタ設定を表示させる。IO割付エディタの表示を変更させる。
                    m_IOAssignmentEditor.ForceDefault();

                    // Unitラベルでの転写を行う
                    List<int> errSystemSlotIndices = null;
                    iRet = (Int32)NativeMethods.DoDiversionSystemParameter(sbProjectFolderPath, out errSystemSlotIndices);
                    // A multi-CPU refresh analysis error is treated like success here, so the
                    // editors are still rebuilt.
                    if (0 == iRet ||
                        SystemParameterDialogImpl.AnalyzeMultiCPURefreshError == iRet)
                    {
                        // The editors are detached before Initialize creates new ones and adds
                        // them to the same pages.
                        this.tabPage1.Controls.Remove(this.m_IOAssignmentEditor);
                        this.tabPage2.Controls.Remove(this.m_MultiCpuEditor);
                        this.tabPage3.Controls.Remove(this.m_SynchroEditor);

                        // m_ActiveTabNum is reset and the I/O page selected, so tab rollback
                        // points at the I/O page.
                        this.Initialize(m_llDataElementID);
                        m_ActiveTabNum = (int)TabNum.Tab_IOAssignment;
                        this.tabControl1.SelectedIndex = m_ActiveTabNum;

                        // CPU選択ダイアログの表示
                        uint dispCpuCount = m_IOAssignmentEditor.GetMultiCpuNum();
                        using (CpuSelectDialog CpuSelectForm = new CpuSelectDialog())
                        {
                            CpuSelectForm.SetCpuInfo(dispCpuCount, m_IOAssignmentEditor.GetIOSlotInfoData());
                            UInt32 nSelectCpuNo = (UInt32)1;
                            bool bFlg = false;
                            // With one CPU, or none, no CPU dialog is shown and CPU 1 is used.
                            // Otherwise the dialog is reopened until CheckCpuNoForDiversion
                            // accepts the selected number, with a message after each rejection.
                            if ((UInt32)1 < dispCpuCount)
                            {
                                do
                                {
                                    CpuSelectForm.ShowDialog(this);
                                    nSelectCpuNo = CpuSelectForm.GetSelectCpuNum();
                                    bFlg = m_IOAssignmentEditor.CheckCpuNoForDiversion(nSelectCpuNo);
                                    if (bFlg == false)
                                    {
                                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID._ID_MSG_WANR_INSERT_CPU), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                } while (!bFlg);
                            }

                            ST_PARAMETER_GROUP stTmpIOCommon = new ST_PARAMETER_GROUP();
                            // ここはマルチCPUエディタの設定でIO割付エディタの表示を上書きする前に必要
                            this.m_IOAssignmentEditor.SetSynchroSetting(m_SynchroEditor.GetSynchroSetInfo());
                            stTmpIOCommon.wGroupID = m_IOAssignmentEditor.GetDispGroupID();
                            m_IOAssignmentEditor.DisplayParameterData(stTmpIOCommon, false);
                            this.m_IOAssignmentEditor.SelectTreeNode(1);    // 0=システム, 1以降は指定したCPU番号
                            m_IOAssignmentEditor.MultiCpuNoSelectedForDiversion(nSelectCpuNo, ref m_MultiCpuEditor, ref m_SynchroEditor);
                        }

                        // 転写でI/O割付エディタ設定の再描画を行う
                        NativeMethods.DoCorrectUnitParameter();

                        // Repaints after the native correction so the dialog shows the corrected
                        // unit parameters.
                        this.Refresh();

                        // Unitラベル転写後にUnitFB張替を行う。
                        if (!UpdateUnitLabelAndUnitFB())
                        {
                            return;
                        }
                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID._ID_MSG_DIVERSION_SUCCEESS), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    else if (SystemParameterDialogImpl.NoProfileError == iRet)
                    {
                        // プロファイルエラーが発生した。
                        string strCaption = "";
                        string msgFmt = StringResource.Instance.GetString(GXW3StringID._ID_MSG_NOCONFIRMPROFILE);
                        string unitNames = "";
                        int index = 0;

                        // Builds the list of slots that have no profile. For example, indices {1,
                        // 26} become "0001" and "001A" in four-digit uppercase hex, each passed
                        // through the per-slot format. After 25 entries, "..." is appended and the
                        // loop stops.
                        if (0 < errSystemSlotIndices.Count)
                        {
                            foreach (int slotIndex in errSystemSlotIndices)
                            {
                                if (25 <= index)
                                {
                                    unitNames += "...";
                                    break;
                                }

                                string msg = (slotIndex).ToString("X4");
                                unitNames += string.Format(msgFmt, msg);
                                index++;
                            }

                            strCaption = string.Format(StringResource.Instance.GetString(GXW3StringID._ID_MSG_NOCONFIRMPROFILE_WARNING), unitNames);
                        }
                        else
                        {
                            strCaption = StringResource.Instance.GetString(GXW3StringID._ID_MSG_NOCONFIRMPROFILE_WARNING2);
                        }

                        MessageBox.Show(strCaption,
                            SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    else if (SystemParameterDialogImpl.FixedScanIntervalSettingError == iRet)
                    {
                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID._ID_FIXED_SCAN_INTERVAL_SETTING_ERR), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // The value 2 is the same code the project dialog returns on cancel, so no
                        // error is shown for it.
                        if (iRet != 2)
                        {
                            // ダイアログに表示するメッセージを取得
                            GXW3StringID msgId = GXW3StringID._ID_MSG_NG_UNIT_DIVERSION;
                            MessageBoxIcon msgIconType = MessageBoxIcon.Information;

                            // msgId and msgIconType keep the defaults above unless
                            // GetDisplayMessage recognizes the code.
                            GetDisplayMessage(iRet, ref msgId, ref msgIconType);

                            string securityMode = "";
                            // The extra security text goes into the message as the format
                            // argument; for other codes an empty string is used.
                            if (SystemParameterDialogImpl.SecurityModeError == iRet)
                            {
                                // セキュリティモードエラーの場合はメッセージを追加する
                                securityMode = StringResource.Instance.GetString(GXW3StringID._ID_MESSAGE_SECURITY_MODE_ERR1);
                            }

                            // 失敗時はエラー表示
                            MessageBox.Show(string.Format(StringResource.Instance.GetString(msgId), securityMode), strTitle, MessageBoxButtons.OK, msgIconType);
                        }
                    }
                }
                finally
                {
                    if (paramSystemFolder != null)
                    {
                        paramSystemFolder.LockParameter(false);
                    }
                }
            }
        }

        /// <summary>
        /// Marks the tree view folder as open and restores the saved dialog size centered on the
        /// parent. A stored width or height of 0 leaves the designer size in place.
        /// </summary>
        private void SystemParameterForm_Load(object sender, EventArgs e)
        {
            ISystemParameterFolder sysParamFol = GetTreeViewSystemParameterFolder();
            if (null != sysParamFol)
            {
                sysParamFol.Opened = true;

                Rectangle rc = sysParamFol.DialogSize;
                if (0 != rc.Width && 0 != rc.Height)
                {
                    this.SetBounds(0, 0, rc.Width, rc.Height, BoundsSpecified.Size);
                    this.CenterToParent();
                }
            }
        }

        /// <summary>
        /// Mirrors Load: the folder is marked closed and the current desktop bounds are saved for
        /// the next Load.
        /// </summary>
        private void SystemParameterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ISystemParameterFolder sysParamFol = GetTreeViewSystemParameterFolder();
            if (null != sysParamFol)
            {
                sysParamFol.Opened = false;

                sysParamFol.DialogSize = this.DesktopBounds;
            }
        }

        /// <summary>
        /// Only non-OK closes are handled. The dirty check covers just the editors that Initialize
        /// created for the current pattern, because the others are null.
        /// </summary>
        private void SystemParameterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.OK != this.DialogResult)
            {
                bool isModified = false;
                if (this.m_iSIPattern == 1)
                {
                    if (m_IOAssignmentEditor.IsModified())
                    {
                        isModified = true;
                    }
                }
                else
                {
                    if (SystemParameterForm.m_iPattern == 2 ||
                        SystemParameterForm.m_iPattern == 1)
                    {
                        if (m_IOAssignmentEditor.IsModified() || m_SynchroEditor.IsModified())
                        {
                            isModified = true;
                        }
                    }
                    else
                    {
                        if (m_IOAssignmentEditor.IsModified() || m_MultiCpuEditor.IsModified() || m_SynchroEditor.IsModified())
                        {
                            isModified = true;
                        }
                    }
                }
                IUnitFBController unitFBControler = null;
                if (isModified)
                {
                    // Applyボタンを押していない状態でウインドウを閉じようとした
                    string strTitle = StringResource.Instance.GetString(GXW3StringID._ID_CAPTION_SPDLG);
                    DialogResult res = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID._ID_MSG_SYSTEM_NOT_CHANGE_DB),
                        strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    // No cancels the close and returns before unit update events are re-enabled,
                    // so they stay suppressed while the dialog remains open. Yes reverts all
                    // editors through the I/O editor before closing.
                    if (DialogResult.No == res)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Applyしていない時の表示状態に戻しておく
                    this.m_IOAssignmentEditor.OnCancelButton(ref m_MultiCpuEditor, ref m_SynchroEditor);
                }
                else
                {
                    // With nothing changed, the parameter system folder is told that reflection is
                    // complete instead of being reverted.
                    using (var provider = new EntityProvider())
                    {
                        IParameterSystemFolder paramSystemFolder = provider.FindFirstElement(ProjectTypes.ParameterSystemFolder) as IParameterSystemFolder;
                        if (paramSystemFolder != null)
                        {
                            paramSystemFolder.NotifyCompleteReflectParameter();
                        }
                    }
                }

                // Reached for both the Yes and unchanged paths; this re-enables unit update events
                // without running the unit label and FB reflection that OK performs.
                unitFBControler = null;
                ServiceProvider serviceProvider = new ServiceProvider();
                if (serviceProvider.ProvideService<IUnitFBController>(out unitFBControler))
                {
                    unitFBControler.SetIgnoringUnitUpdateEvent(false);
                }
            }
        }

        #region Private method

        private void OnTabSelectedIndexChanged(object sender, EventArgs e)
        {
            // ここで tabControl1.Select() しておかないとDesignerによるL&Fのズレが
            // TabPage表示時に直らない
            tabControl1.Select();
        }

        /// <summary>
        /// Called when the synchronization page is entered. The I/O display is pushed to the
        /// controller so the synchronization editor reads current I/O data; if that editor rejects
        /// it, the tab control returns to the last good index and false is returned.
        /// </summary>
        protected bool SelectSynchroUnitTab()
        {
            m_IOAssignmentEditor.SetDisplayParameterDataToController();
            // The true argument differs from the false passed in Initialize; only this call's
            // result can block entry to the page.
            if (m_SynchroEditor.SetIOAssignmentInfo(this.m_IOAssignmentEditor, true) == false)
            {
                tabControl1.SelectedIndex = m_ActiveTabNum;
                return false;
            }

            m_SynchroEditor.SetUnitSettings();
            return true;
        }

        /// <summary>
        /// Virtual factories let a subclass supply its own editors; a null return makes Initialize
        /// return false.
        /// </summary>
        protected virtual IOAssignmentEditorControl _CreateInstance_IOAssignmentEditorControl()
        {
            return new IOAssignmentEditorControl(m_EventTransferInstance);
        }

        protected virtual MultiCpuEditor _CreateInstance_MultiCpuEditor()
        {
            return new MultiCpuEditor(m_EventTransferInstance);
        }

        protected virtual SynchroEditor _CreateInstance_SynchroEditor()
        {
            return new SynchroEditor(m_EventTransferInstance);
        }

        /// <summary>
        /// Maps the two file-not-found codes to the same message and icon. Any other code leaves
        /// both ref arguments as the caller set them.
        /// </summary>
        private void GetDisplayMessage(Int32 retCode, ref GXW3StringID msgId, ref MessageBoxIcon msgIconType)
        {
            if (SystemParameterDialogImpl.NotFoundSystemPrmFile == retCode)
            {
                msgId = GXW3StringID._ID_MSG_NO_SYSPARFILE;
                msgIconType = MessageBoxIcon.Information;
            }
            else if (SystemParameterDialogImpl.NotFoundCpuPrmFile == retCode)
            {
                msgId = GXW3StringID._ID_MSG_NO_SYSPARFILE;
                msgIconType = MessageBoxIcon.Information;
            }
            return;
        }

        /// <summary>
        /// Translates the data element ID into its tree view element through the project/tree
        /// bridge. Returns null when the bridge is missing or the element is not a system parameter
        /// folder, so it relies on Initialize having set m_llDataElementID.
        /// </summary>
        private ISystemParameterFolder GetTreeViewSystemParameterFolder()
        {
            ISystemParameterFolder sysParamFol = null;
            using (var provider = new EntityProvider())
            {
                IProjectAndTreeViewBridge bridge = provider.FindFirstElement(TreeViewTypes.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;
                if (bridge != null)
                {
                    ulong ulSysParamFolID = bridge.GetTreeViewElementId(m_llDataElementID);

                    sysParamFol = provider.FindElement(ulSysParamFolID) as ISystemParameterFolder;
                }
            }

            return sysParamFol;
        }

        /// <summary>
        /// Snapshots every parameter info with a non-empty unit name under the unit folder into
        /// m_paramElements, grouped by mounting state. Returns false only when no unit folder
        /// exists, and in that case the existing contents are left alone.
        /// </summary>
        public bool BackupParameterElement()
        {
            using (var provider = new EntityProvider())
            {
                IElement element = provider.FindFirstElement(ProjectTypes.ParameterUnitFolder);

                if (null == element)
                {
                    return false;
                }

                // The dictionary is created once and cleared on later calls, so it stays the same
                // object across calls.
                if (null == m_paramElements)
                {
                    m_paramElements = new SortedDictionary<int, SortedDictionary<ulong, ST_PARAM_SLOTINFO>>();
                }

                m_paramElements.Clear();
                m_paramElements.Add(0, new SortedDictionary<ulong, ST_PARAM_SLOTINFO>());
                m_paramElements.Add(1, new SortedDictionary<ulong, ST_PARAM_SLOTINFO>());

                foreach (IElement paramInfo in element.FindDescendants(ProjectTypes.ParameterInfo))
                {
                    IParameterInfo parameterInfo = paramInfo as IParameterInfo;
                    if (null != parameterInfo)
                    {
                        string strUnitName = parameterInfo.GetUnitName();
                        if (0 < strUnitName.Length)
                        {
                            ST_PARAM_SLOTINFO paramSlot = new ST_PARAM_SLOTINFO();
                            paramSlot.dwSlotNo = parameterInfo.GetTotalSlotNo();
                            paramSlot.dwBaseNo = parameterInfo.GetBaseNo();
                            paramSlot.dwBaseSlotNo = parameterInfo.GetSlotNo();
                            paramSlot.dwXYNo = parameterInfo.GetIONo();
                            paramSlot.dwIONum = SystemParameterStatic.ConvertSystemMonPointToParamPoint(parameterInfo.GetOccupationPoint());

                            // Example: a parameter whose GetSystemMounting is true gets key 1, and
                            // its slot info is stored in m_paramElements[1] under its element ID;
                            // all others go into m_paramElements[0].
                            uint dwMounting = parameterInfo.GetSystemMounting() ? (UInt32)1u : 0u;

                            // SortedDictionary.Add throws when the same element ID occurs twice
                            // within one group.
                            m_paramElements[(int)dwMounting].Add(((IElement)parameterInfo).ElemId, paramSlot);
                        }
                    }
                }
            }
            return true;
        }

        public bool CreateIoSlotUserData()
        {

            // Delegates to the I/O editor, so it may only be called after Initialize has created
            // that editor.
            if (false == IOAssignmentEditor.CreateIoSlotUserData())
            {
                return false;
            }

            return true;
        }

        #endregion

        #region メソッドのオーバーロード
        /// <summary>
        /// Releases the three editors held in the fields and clears them, so a later Dispose call
        /// skips them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing == true)
            {
                if (this.m_IOAssignmentEditor != null)
                {
                    this.m_IOAssignmentEditor.Dispose();
                    this.m_IOAssignmentEditor = null;
                }

                if (this.m_MultiCpuEditor != null)
                {
                    this.m_MultiCpuEditor.Dispose();
                    this.m_MultiCpuEditor = null;
                }

                if (this.m_SynchroEditor != null)
                {
                    this.m_SynchroEditor.Dispose();
                    this.m_SynchroEditor = null;
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Pages 2 and 3 are added only when the tab pattern from hardware info is not 1, and the
        /// constructor may remove more of them afterwards. Each page's Tag carries its TabNum for
        /// the tab handlers. MinimumSize is taken from the size after the resources are applied, so
        /// the user can enlarge the dialog but not shrink it below its design size.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemParameterForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonDiversion = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // タブページのタイトルとタグ
            // 
            this.tabPage1.Text = StringResource.Instance.GetString(GXW3StringID._ID_TAB_IO_ASSIGNMENT);
            this.tabPage2.Text = StringResource.Instance.GetString(GXW3StringID._ID_TAB_MULTI_CPU);
            this.tabPage3.Text = StringResource.Instance.GetString(GXW3StringID._ID_TAB_SYNCHRO);
            this.tabPage1.Tag = TabNum.Tab_IOAssignment;
            this.tabPage2.Tag = TabNum.Tab_MultiCpu;
            this.tabPage3.Tag = TabNum.Tab_Synchro;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            IHWInfoProvider hwInfo;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService<IHWInfoProvider>(out hwInfo);
            int iTabPattern = hwInfo.GetSupportInfo(1ul, 11000ul);
            if (iTabPattern != 1)
            {
                this.tabControl1.Controls.Add(this.tabPage2);
                this.tabControl1.Controls.Add(this.tabPage3);
            }
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Deselected += new System.Windows.Forms.TabControlEventHandler(this.OnTabDeselected);
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnTabDeselecting);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.OnTabSelected);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnTabSelecting);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.OnTabSelectedIndexChanged);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.Text = StringResource.Instance.GetString(GXW3StringID._ID_BUTTON_OK);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = StringResource.Instance.GetString(GXW3StringID._ID_BUTTON_CANCEL);
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonDiversion);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // buttonDiversion
            // 
            resources.ApplyResources(this.buttonDiversion, "buttonDiversion");
            this.buttonDiversion.Name = "buttonDiversion";
            this.buttonDiversion.UseVisualStyleBackColor = true;
            this.buttonDiversion.Text = StringResource.Instance.GetString(GXW3StringID._ID_BUTTON_DIVERSION);
            this.buttonDiversion.Click += new System.EventHandler(this.buttonDiversion_Click);
            // 
            // SystemParameterForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "SystemParameterForm";
            this.Text = StringResource.Instance.GetString(GXW3StringID._ID_CAPTION_SYSTEM_PARAMETER);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SystemParameterForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SystemParameterForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemParameterForm_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.MinimumSize = this.Size;
        }

        #endregion

        #region スレッドとの待合せを行うクラス
        /// <summary>
        /// Pauses the named background work while it exists; meant for a using block, so the work
        /// resumes on every exit from that block.
        /// </summary>
        private class Suspender : IDisposable
        {
            // バックグラウンドのサービス関係
            private BackgroundScheduler scheduler = new BackgroundScheduler();

            /// <summary>
            /// Each instance owns its own scheduler object, and the suspend is requested as soon as
            /// the instance is built.
            /// </summary>
            public Suspender()
            {
                // バックグラウンド処理を停止
                scheduler.SuspendRequest("Mileria.GXW3.Controller.SymbolPos.Native.ISymbolFramework");
            }

            /// <summary>
            /// Resumes the same named request that the constructor suspended.
            /// </summary>
            public void Dispose()
            {
                // バックグラウンド処理を再開
                scheduler.ResumeRequest("Mileria.GXW3.Controller.SymbolPos.Native.ISymbolFramework");
            }
        }
        #endregion
    }
}
