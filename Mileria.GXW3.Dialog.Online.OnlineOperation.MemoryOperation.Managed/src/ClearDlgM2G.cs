/*===================================================================*/
/*                        ClearDlgM2G.cs                             */
/*-------------------------------------------------------------------*/
/*機能概要                                                           */
/*      メモリークリア ダイアログクラス                              */
/*                                                                   */
/*-------------------------------------------------------------------*/
using System;
using System.Text;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>
    /// メモリ クリア ダイアログクラス
    /// </summary>
    /// <remarks></remarks>
    public partial class ClearDlgM2G : Form
    {
        #region 変数
        /// <summary>
        /// Initialize stores this controller, and the Load handler, the OK button and KeywordCheck
        /// all dereference it. Initialize must therefore run before the form is shown. If it is
        /// still null, each handler's catch block shows the exception through
        /// MemoryOperationMessage instead of loading or clearing.
        /// </summary>
        private MemoryOperationControl m_MemoryOperationCtl;
        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks></remarks>
        public ClearDlgM2G()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="memoryOperationCtl">I/Fコントロール</param>
        /// <remarks></remarks>
        public void Initialize(MemoryOperationControl memoryOperationCtl)
        {
            m_MemoryOperationCtl = memoryOperationCtl;
            // Every caption comes from GetString by string ID. This overwrites the designer's
            // placeholder texts such as "label1" and "checkBox1", so the form reads correctly only
            // after Initialize.
            this.Text = m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_02);
            this.LabelMessage.Text = m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_01);
            this.DeviceLabelGroupBox.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_02);
            this.FileRegisterGroupBox.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_FORMAT_04);
            this.DeviceClearCheckBox.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_03);
            this.LatchCheckBox.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_04);
            this.FileRegClearCheckBox.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_06);
            this.AllFileRadioButton.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_07);
            this.FileTagetRadioButton.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_08);
            this.OKBtn.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_09);
            this.CancelBtn.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_10);
            this.NotLatch2checkBox.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_11);
            this.AllLatchcheckBox.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_12);

            // The two mode radio buttons get their captions here. Checking radioButton_All further
            // down fires radioButton_CheckedChanged, which greys out every detail control before
            // the dialog first appears.
            this.radioButton_All.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_UNITPARAM_MACHINENAME);
            this.radioButton_Choise.Text = this.m_MemoryOperationCtl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_UNITPARAM_INCLUDE_CLEAR);

            // Each file name is trimmed before it is added, so combo entries carry no leading or
            // trailing blanks. The list is never cleared, so calling Initialize a second time
            // appends the names again.
            foreach (string fileName in m_MemoryOperationCtl.GetFileNameList())
            {
                string subFileName = fileName.Trim();
                this.TagetFileComboBox.Items.Add(subFileName);
            }

            // 初期状態は全てオンとする
            this.radioButton_All.Checked = true;


            // キャンセルボタン設定
            this.CancelButton = CancelBtn;
            // フォント設定
            m_MemoryOperationCtl.SetFont(this);
        }
        #endregion

        #region イベント
        /// <summary>
        /// PLCメモリダイアログのロード完了時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ＥｖｅｎｔＡｒｇｓ</param>
        /// <remarks></remarks>
        private void ClearDlg_Load(object sender, EventArgs e)
        {
            // Load does two things: it gives first focus to the cancel button, and it centres the
            // dialog on the parent window rectangle the controller reports.
            try
            {
                // Initial focus is on Cancel. Together with CancelButton set in Initialize, Esc
                // also routes to CancelBtn_Click.
                this.ActiveControl = CancelBtn;
                // スタートポジションはオーナーから得る
                int left = m_MemoryOperationCtl.ParentWndLocation.X;
                int top = m_MemoryOperationCtl.ParentWndLocation.Y;
                int parentWidth = m_MemoryOperationCtl.ParentWndSize.Width;
                int parentHeight = m_MemoryOperationCtl.ParentWndSize.Height;
                // Integer division centres the dialog. Example: parent at X=100 with width 800 and
                // dialog width 500 gives Left = 100 + (800 - 500) / 2 = 250. A dialog wider than
                // its parent gets a negative offset and starts left of the parent.
                this.Left = left + (parentWidth - this.Width) / 2;
                this.Top = top + (parentHeight - this.Height) / 2;

            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }

        }

        /// <summary>
        /// 「キャンセルボタン」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The caller sees Cancel as the DialogResult. Close then shuts the form.
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// 「決定ボタン」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // GetPlcRunStatus fills this through ref; its value is read only after the call
                // returns 0.
                int plcRunStstus = 0;

                uint result = m_MemoryOperationCtl.GetPlcRunStatus(ref plcRunStstus);

                // A nonzero return from the status query ends the click silently. No message is
                // shown and the dialog stays open.
                if (result != 0u)
                {
                    return;
                }


                // Only status 1 lets clearing go on. Any other value shows message CLEAR_21 and
                // leaves the dialog open for another try.
                if (plcRunStstus != 1)
                {
                    //ＰＬＣメモリクリアは、ＰＬＣアクセス停止時のみ実行できます。
                    MemoryOperationMessage.Instance.ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_21);
                    return;
                }

                // radioButton_Choise selects the partial clear built from the individual controls.
                // Every other case, including radioButton_All, takes the fixed full-clear branch
                // below.
                if (radioButton_Choise.Checked)
                {
                    #region 一部実行
                    ClearSetting setting;
                    setting = new ClearSetting();
                    // Checked is read whether or not a control is enabled. For example, if Latch
                    // is ticked and DeviceClear is then unticked, Latch is disabled but bLatchFlg
                    // is still true.
                    setting.bDeviceClearFlg = DeviceClearCheckBox.Checked;
                    setting.bLatchFlg = LatchCheckBox.Checked;
                    setting.bFileClearFlg = FileRegClearCheckBox.Checked;
                    setting.bTagetFileFlg = FileTagetRadioButton.Checked;
                    // The combo's Text holds either a picked entry or whatever was typed. It is
                    // copied even when the target-file radio is not selected.
                    setting.szTagetFileName = TagetFileComboBox.Text;
                    setting.bAllLatchFlg = AllLatchcheckBox.Checked;
                    setting.bNotLatch2Flg = NotLatch2checkBox.Checked;
                    // This flag tells MemoryClearM2G that this setting came from the partial
                    // branch; the full branch sets it to true.
                    setting.bRadioButton_All = false;
                    //「デバイス」「ファイルレジスタ」の両方ともチェックボックスが「OFF」になっている場合はエラーとする
                    if (((setting.bDeviceClearFlg == false) && (setting.bNotLatch2Flg == false))
                        && (setting.bAllLatchFlg == false) && (setting.bFileClearFlg == false))
                    {
                        // The error fires only when DeviceClear, NotLatch2, AllLatch and
                        // FileRegClear are all unticked. LatchCheckBox is not part of the test, so
                        // ticking only Latch still gives this error.
                        MemoryOperationMessage.Instance.ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_13);
                        return;
                    }

                    // 指定ファイル名文字制限エラー
                    if ((false != setting.bFileClearFlg) && (false != setting.bTagetFileFlg) && (0 != setting.szTagetFileName.Length))
                    {
                        // The name is checked only when file-register clear is ticked, the
                        // target-file radio is selected and the name is non-empty. An empty name
                        // skips the check and goes on to the clear.
                        if (!KeywordCheck(setting.szTagetFileName))
                        {
                            MemoryOperationMessage.Instance.ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DIG_MEMORY_OPERATION_CLEAR_23);
                            // Focus returns to the combo and its text is selected, so the user can
                            // retype the rejected name at once.
                            TagetFileComboBox.Focus();
                            TagetFileComboBox.SelectAll();
                            return;
                        }
                    }

                    // The window handle is handed to the controller before MemoryClearM2G runs.
                    m_MemoryOperationCtl.SetHWND(this.Handle);
                    // A false result keeps the dialog open, so the user can change settings and
                    // press OK again. Only success reaches Close.
                    if (!m_MemoryOperationCtl.MemoryClearM2G(setting, this))
                    {
                        return;
                    }

                    Close();
                    #endregion
                }
                else
                {
                    #region 全て実行
                    ClearSetting setting;
                    setting = new ClearSetting();
                    // The full clear fixes device, latch, file-register and all-latch to true.
                    // bTagetFileFlg, szTagetFileName and bNotLatch2Flg keep ClearSetting's
                    // defaults, and no empty-selection or keyword check is made here.
                    setting.bDeviceClearFlg = true;
                    setting.bLatchFlg = true;
                    setting.bFileClearFlg = true;
                    setting.bAllLatchFlg = true;
                    setting.bRadioButton_All = true;
                    m_MemoryOperationCtl.SetHWND(this.Handle);
                    if (!m_MemoryOperationCtl.MemoryClearM2G(setting, this))
                    {
                        return;
                    }

                    Close();
                    #endregion

                }





            }
            catch (System.Exception ex)
            {
                // Any exception from the status query, the checks or the clear is shown as a
                // message, and the dialog stays open.
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }

        }

        /// <summary>
        /// キーワードチェック
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool KeywordCheck(string fileName)
        {
            // KeywordCheck gets the checker through ServiceProvider and the project through
            // GetProject. It checks the name against the project's PC type with the fixed
            // arguments 65535, window id 1 and DeviceMemory.
            Mileria.GXW3.Controller.Checker.Managed.ICheckerController checkerController;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out checkerController);
            Mileria.GXW3.Controller.Checker.Managed.CheckResults checkResult;
            // If GetProject returns null, reading PCType throws. The exception reaches the catch
            // in OKBtn_Click and is shown there.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject projectEntityLocal = GetProject();
            //文字数確認
            checkerController.KeywordCheck(projectEntityLocal.PCType
                , 65535
                , 1//window_id
                , Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceMemory
                , fileName
                , out checkResult);
            // Any entry in the check results counts as a rejection. Only an empty result set
            // accepts the name.
            if (checkResult.GetSize() != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロジェクトエンティティを直で取得
        /// </summary>
        /// <returns>プロジェクトエンティティ</returns>
        /// <remarks></remarks>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject GetProject()
        {
            // The project stays null when no "Project" root is found. The as-cast also gives null
            // if the first match is not an IProject.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject project = null;

            // The provider is disposed when the using block ends, and the project reference found
            // inside it is returned afterwards.
            using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = entityProvider.FindRoot("Project");
                if (root != null)
                {
                    // Only the first Project descendant is taken; any further matches are ignored.
                    project = ((Mileria.GXW3.Entity.Managed.Framework.IElement)root).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project)[0] as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
                }
            }

            return project;
        }

        /// <summary>
        /// デバイスクリアチェックボックスの変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ＥｖｅｎｔＡｒｇｓ</param>
        /// <remarks></remarks>
        private void DeviceClearCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Ticking DeviceClear only enables or disables Latch. Latch's own Checked state is
                // left as it is.
                if (DeviceClearCheckBox.Checked)
                {
                    LatchCheckBox.Enabled = true;
                }
                else
                {
                    LatchCheckBox.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// ファイルレジスタチェックボックスの変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ＥｖｅｎｔＡｒｇｓ</param>
        /// <remarks></remarks>
        private void FileRegClearCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Ticking file-register clear enables both file radios. The combo is enabled only
                // if the target-file radio is already selected, while unticking disables all
                // three.
                if (FileRegClearCheckBox.Checked)
                {
                    AllFileRadioButton.Enabled = true;
                    FileTagetRadioButton.Enabled = true;
                    if (FileTagetRadioButton.Checked)
                    {
                        TagetFileComboBox.Enabled = true;
                    }
                }
                else
                {
                    AllFileRadioButton.Enabled = false;
                    FileTagetRadioButton.Enabled = false;
                    TagetFileComboBox.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// 全てのファイル適用ラジオボタン
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ＥｖｅｎｔＡｒｇｓ</param>
        /// <remarks></remarks>
        private void AllFileRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The two file radios share FileRegisterGroupBox, so they uncheck each other. This
                // handler only disables the combo; re-enabling it is left to
                // FileTagetRadioButton_CheckedChanged.
                if (AllFileRadioButton.Checked)
                {
                    TagetFileComboBox.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// 指定したファイル適用ラジオボタン
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ＥｖｅｎｔＡｒｇｓ</param>
        /// <remarks></remarks>
        private void FileTagetRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The combo is enabled only when the target-file radio becomes checked. Its
                // unchecked event does nothing here, because AllFileRadioButton's handler disables
                // the combo instead.
                if (FileTagetRadioButton.Checked)
                {
                    TagetFileComboBox.Enabled = true;
                }

            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }
        /// <summary>
        /// ラジオボタンの内容が変わった時に発生
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ＥｖｅｎｔＡｒｇｓＥｖｅｎｔＡｒｇｓ</param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both mode radios share this handler, so one switch fires it twice, once for the
            // button losing its check and once for the one gaining it. Each run reads only
            // radioButton_Choise, so both runs give the same result.
            if (this.radioButton_Choise.Checked)
            {
                //复原原默认设置。全部都可以选
                this.DeviceClearCheckBox.Enabled = true;
                // All detail controls are enabled first. The block below then reapplies the same
                // dependency rules as the DeviceClear and file-register handlers, so Latch and the
                // file controls again follow their parent checkboxes.
                this.LatchCheckBox.Enabled = true;
                this.FileRegClearCheckBox.Enabled = true;
                this.AllFileRadioButton.Enabled = true;
                this.FileTagetRadioButton.Enabled = true;
                this.TagetFileComboBox.Enabled = true;
                this.NotLatch2checkBox.Enabled = true;
                this.AllLatchcheckBox.Enabled = true;
                #region 带过来的原始设置
                if (DeviceClearCheckBox.Checked)
                {
                    LatchCheckBox.Enabled = true;
                }
                else
                {
                    LatchCheckBox.Enabled = false;
                }
                if (FileRegClearCheckBox.Checked)
                {
                    AllFileRadioButton.Enabled = true;
                    FileTagetRadioButton.Enabled = true;
                    if (FileTagetRadioButton.Checked)
                    {
                        TagetFileComboBox.Enabled = true;
                    }
                }
                else
                {
                    AllFileRadioButton.Enabled = false;
                    FileTagetRadioButton.Enabled = false;
                    TagetFileComboBox.Enabled = false;
                }
                #endregion
            }
            else
            {
                //置灰
                this.DeviceClearCheckBox.Enabled = false;
                // In full mode every detail control is greyed out but keeps its Checked state. The
                // full-clear branch of OKBtn_Click never reads these controls.
                this.LatchCheckBox.Enabled = false;
                this.FileRegClearCheckBox.Enabled = false;
                this.AllFileRadioButton.Enabled = false;
                this.FileTagetRadioButton.Enabled = false;
                this.TagetFileComboBox.Enabled = false;
                this.NotLatch2checkBox.Enabled = false;
                this.AllLatchcheckBox.Enabled = false;
            }

        }
        #endregion
    }
}
