/*
 * Shows a modal form for choosing which memory areas to clear. The caller builds it, calls
 * Initialize with a MemoryOperationControl, then shows it. Initialize sets every caption and reads
 * hardware support values. Based on them it keeps the designer layout or switches to a reduced
 * layout, in which the device-clear and latch boxes move out of their group onto the form. It also
 * fills the target-file list. While the user edits, the CheckedChanged handlers keep dependent
 * boxes enabled or mutually exclusive. On OK the box states are copied into a ClearSetting and
 * validated. When file registers are chosen they also pass a security check. They then go through
 * the duplex prompts and on to MemoryClear, and the form closes only when that call reports
 * success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>
    /// Keeps no choice of its own besides the control object; every handler reads the boxes
    /// directly, so the controls are the only record of the user's choices until OKBtn_Click builds
    /// the ClearSetting.
    /// </summary>
    public class ClearDlg : Form
    {
        /// <summary>
        /// メモリー操作画面管理クラス
        /// </summary>
        private MemoryOperationControl m_MemoryOperationCtl;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer starts LatchCheckBox, both file radio buttons and the combo box disabled,
        /// with AllFileRadioButton checked, matching DeviceClearCheckBox and FileRegClearCheckBox
        /// starting unchecked; the CheckedChanged handlers keep that relation afterwards.
        /// </summary>
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Label LabelMessage;
        /// <summary>
        /// Parents DeviceClearCheckBox and LatchCheckBox at first; in the reduced layout Initialize
        /// empties and hides it after moving both boxes onto the form.
        /// </summary>
        private System.Windows.Forms.GroupBox DeviceLabelGroupBox;
        private System.Windows.Forms.ComboBox TagetFileComboBox;
        private System.Windows.Forms.RadioButton FileTagetRadioButton;
        private System.Windows.Forms.RadioButton AllFileRadioButton;
        private System.Windows.Forms.CheckBox FileRegClearCheckBox;
        private System.Windows.Forms.CheckBox LatchCheckBox;
        private System.Windows.Forms.CheckBox DeviceClearCheckBox;
        private System.Windows.Forms.CheckBox AllLatchcheckBox;
        private System.Windows.Forms.CheckBox NotLatch2checkBox;
        private System.Windows.Forms.GroupBox FileRegisterGroupBox;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClearDlg() 
        {
            // Builds the controls only; captions stay as designer placeholders until Initialize
            // runs, and Initialize must run before Load because Load and every button handler call
            // through m_MemoryOperationCtl.
            InitializeComponent();
        }

        /// <summary>
        /// MemoryOperationControl の初期化
        /// </summary>
        /// <param name="memoryOperationCtl"></param>
        public void Initialize(MemoryOperationControl memoryOperationCtl)
        {
            // Kept for the dialog's lifetime; Load, OK, the duplex prompt and the security check
            // all go through this reference.
            m_MemoryOperationCtl = memoryOperationCtl;

            Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_INITIALVALUE_000003);
            LabelMessage.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010001);
            DeviceLabelGroupBox.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010002);
            FileRegisterGroupBox.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_020004);
            DeviceClearCheckBox.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010003);
            LatchCheckBox.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010004);
            FileRegClearCheckBox.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010006);
            AllFileRadioButton.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010007);
            FileTagetRadioButton.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010008);
            OKBtn.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010009);
            CancelBtn.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010010);
            NotLatch2checkBox.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010011);
            AllLatchcheckBox.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010012);

            // ハードウェア情報取得プロバイダ
            IHWInfoProvider ihwInfo;
            (new ServiceProvider()).ProvideService<IHWInfoProvider>(out ihwInfo);

            // The layout branch depends on this provider value being exactly 1; any other value
            // keeps the designer layout. OKBtn_Click and the device-clear and latch handlers
            // repeat the same query so they follow the same branch.
            int retOutCheckDevice = ihwInfo.GetSupportInfo(1,26500);
            if (1 == retOutCheckDevice)//<<FX3U, FX3UC-Dのサポート
            {
                LabelMessage.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010014);
                AllLatchcheckBox.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010015);

                // Hiding a group box also hides its children, so the two device boxes are removed
                // from DeviceLabelGroupBox and re-added to the form itself, which keeps them
                // visible once the group is hidden.
                FileRegisterGroupBox.Visible = false;
                AllLatchcheckBox.Location = new System.Drawing.Point(59, 92);
                // Starts disabled because DeviceClearCheckBox starts unchecked;
                // DeviceClearCheckBox_CheckedChanged enables it in this layout once device clear
                // is checked.
                AllLatchcheckBox.Enabled = false;
                DeviceLabelGroupBox.Controls.Clear();
                DeviceLabelGroupBox.Visible = false;
                
                Controls.Add(DeviceClearCheckBox);
                Controls.Add(LatchCheckBox);

                DeviceClearCheckBox.Text = m_MemoryOperationCtl.GetString(GXW3StringID.ID_MEMOPER_010016);
                
                DeviceClearCheckBox.Location = new System.Drawing.Point(30, 71);
                LatchCheckBox.Location = new System.Drawing.Point(59, 115);

                // Tab order is reassigned to follow the new positions from top to bottom: device
                // clear at y 71 gets 2, all-latch at y 92 gets 3, latch at y 115 gets 4.
                DeviceClearCheckBox.TabIndex = 2;
                LatchCheckBox.TabIndex = 4;
                AllLatchcheckBox.TabIndex = 3;

                // A second query, made only in the reduced layout, decides whether the latch box
                // is hidden too; it remains a form control, so OKBtn_Click still reads its Checked
                // value, which the user can then no longer change.
                int retOutPLCD202_1_Support = ihwInfo.GetSupportInfo(1, 26514);
                if (1 == retOutPLCD202_1_Support)// <<FX5 D202以降のサポート
                {
                    // FX_コメント_アイテム可否（PLCD202-1）
                    LatchCheckBox.Visible = false;

                }
                
            }

            // ファイルレジスタ表示可否の判別
            int retOutFileRegister = m_MemoryOperationCtl.GetSupportInfo(1, 26512);
            // A value of 1 from the control object's own query means no file register support.
            // Unchecking both radio buttons makes bTagetFileFlg false in OKBtn_Click, and
            // FileRegClearCheckBox stays unchecked while disabled, so no file-register path is
            // taken.
            if (1 == retOutFileRegister)
            {
                // ファイルレジスタサポートなし
                FileRegisterGroupBox.Enabled = false;
                FileRegClearCheckBox.Enabled = false;
                FileTagetRadioButton.Enabled = false;
                NotLatch2checkBox.Enabled = false;
                FileTagetRadioButton.Checked = false;
                AllFileRadioButton.Checked = false;
            }
            else
            {
                // ファイルレジスタサポートあり(対象ファイル用コンボボックス解析中に作成する)
                foreach (string fileName in m_MemoryOperationCtl.GetFileNameList())
                {
                    // Listed names are trimmed; OKBtn_Click sends the combo box Text, so a picked
                    // entry arrives without surrounding spaces while typed text is sent as
                    // entered.
                    string convertedFileName = fileName.Trim();
                    TagetFileComboBox.Items.Add(convertedFileName);
                }

            }

            // Makes the Esc key press CancelBtn, running CancelBtn_Click.
            CancelButton = CancelBtn;
            // Called last so it receives the form after every caption and layout change above.
            m_MemoryOperationCtl.SetFont(this);

        }

        /// <summary>
        /// 初期化時のイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearDlg_Load(object sender, EventArgs e)
        {
            try
            {
                // With focus on Cancel and no accept button assigned, pressing Enter or Space
                // right after opening activates Cancel rather than OK.
                ActiveControl = CancelBtn;

                // ダイアログを親ウィンドウの中央表示する。
                int PAR_POINT_X = m_MemoryOperationCtl.ParentWndLocation.X;
                int PAR_POINT_Y = m_MemoryOperationCtl.ParentWndLocation.Y;
                int PAR_WIDTH = m_MemoryOperationCtl.ParentWndSize.Width;
                int PAR_HEIGHT = m_MemoryOperationCtl.ParentWndSize.Height;
                int DIALOG_WIDTH = this.Width;
                int DIALOG_HEIGHT = this.Height;

                // Overrides the designer's CenterParent start with the parent rectangle held by
                // the control object. Example: parent X 100, width 800, dialog width 459 gives
                // Left = 100 + 341 / 2 = 270, the integer division dropping the half; a dialog
                // wider than the parent gets a negative offset.
                this.Left = PAR_POINT_X + ((PAR_WIDTH - DIALOG_WIDTH) / 2);
                this.Top = PAR_POINT_Y + ((PAR_HEIGHT - DIALOG_HEIGHT) / 2);
            }
            catch (System.Exception ex)
            {
                // A failure here, including Initialize not having been called, is shown as a
                // message and the form keeps whatever position it already had.
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the result explicitly so a ShowDialog caller receives Cancel.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Every box is copied whether visible or enabled, so hidden or disabled boxes
                // still contribute their current Checked values.
                ClearSetting clearSetting = new ClearSetting();
                clearSetting.bDeviceClearFlg = DeviceClearCheckBox.Checked;
                clearSetting.bLatchFlg = LatchCheckBox.Checked;
                clearSetting.bFileClearFlg = FileRegClearCheckBox.Checked;
                clearSetting.bTagetFileFlg = FileTagetRadioButton.Checked;
                clearSetting.szTagetFileName = TagetFileComboBox.Text;
                clearSetting.bAllLatchFlg = AllLatchcheckBox.Checked;
                clearSetting.bNotLatch2Flg = NotLatch2checkBox.Checked;
                
                IHWInfoProvider ihwInfo;
                (new ServiceProvider()).ProvideService<IHWInfoProvider>(out ihwInfo);
                int retOutCheckDevice = ihwInfo.GetSupportInfo(1, 26500);
                // In the reduced layout device clear must be checked, and the latch boxes there
                // are only enabled while it is; otherwise at least one of the four clears tested
                // below must be chosen.
                if (1 == retOutCheckDevice)
                {
                    if (!clearSetting.bDeviceClearFlg)
                    {
                        //
                        // デバイスクリアチェックなしのときはメッセージ表示
                        //
                        MemoryOperationMessage.Instance.ShowMessage(GXW3StringID.ID_MEMOPER_030013);
                        return;
                    }
                }
                else
                {

                    // LatchCheckBox is not part of this test, so a selection of only the latch box
                    // counts as nothing selected.
                    if (!clearSetting.bDeviceClearFlg && !clearSetting.bNotLatch2Flg && !clearSetting.bAllLatchFlg && !clearSetting.bFileClearFlg)
                    {
                        //
                        // デバイス、ラッチ(1)、ラッチ(2)、ファイルレジスタクリアのチェックなし
                        //
                        MemoryOperationMessage.Instance.ShowMessage(GXW3StringID.ID_MEMOPER_030013);

                        return;
                    }
                }
                
                if (clearSetting.bFileClearFlg)
                {
                    if (clearSetting.bTagetFileFlg)
                    {
                        // An empty target name skips the keyword check and passes; only a
                        // non-empty name is validated.
                        if (0 != clearSetting.szTagetFileName.Length)
                        {
                            if (!KeywordCheck(clearSetting.szTagetFileName))
                            {
                                //
                                // キーワードが入力されているときにキーワード違反が発生したらメッセージ表示
                                //
                                MemoryOperationMessage.Instance.ShowMessage(GXW3StringID.ID_MEMOPER_030014);

                                // Focus returns to the combo box with its text selected so the
                                // name can be retyped; the dialog stays open.
                                TagetFileComboBox.Focus();
                                TagetFileComboBox.SelectAll();
                                return;
                            }
                        }
                    }

                    //セキュリティーチェック 
                    ulong retAuthenticatedDuplex = m_MemoryOperationCtl.CheckAlreadyUserAuthenticatedDuplex();
                    // The security check runs only for a file-register clear; any nonzero result
                    // ends the click without a message from this method and leaves the dialog
                    // open.
                    if (retAuthenticatedDuplex != 0)
                    {
                        //セキュリティーキーが認証されていない場合、ここで処理を終了する。
                        return;
                    }
                }

                //<<重複チェック
                ulong retCheckDuplexMode = DispDuplexMsg(clearSetting);
                // Nonzero means the duplex query failed or the user declined the prompts; nothing
                // is cleared and the dialog stays open.
                if (0 != retCheckDuplexMode)
                {
                    return;
                }

                // OKボタンが押された時、元画面に対してメッセージを送る
                m_MemoryOperationCtl.SetHWND(Handle);
                bool bTransSuccess;
                // The window handle is passed just before the clear. Both the return value and the
                // out flag must be true for the dialog to close; in either false case it stays
                // open for another try.
                bool bCheckBoxIsChecked = m_MemoryOperationCtl.MemoryClear(clearSetting, this, out bTransSuccess);
                if (!bCheckBoxIsChecked)
                {
                    return;
                }
                if (!bTransSuccess)
                {
                    return;
                }
                Close();
            }

            catch (System.Exception ex)
            {
                // Errors from any step are shown and the dialog remains open.
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }

        }

        /// <summary>
        /// 処理中のUnitが操作可能な状態かどうか調査する（２重化対応）
        /// </summary>
        /// <param name="clearSetting"></param>
        private ulong DispDuplexMsg(ClearSetting clearSetting)
        {
            // Defaults to non-duplex; only Yes to the first prompt with a control-mode result
            // turns it on.
            bool bIsDuplex = false;

            _stDuplexModePrmMsg2 stDuplexMsg = null;
            stDuplexMsg = new _stDuplexModePrmMsg2();
            // Preset to the null mode so that, if the query does not set the mode, a Yes to the
            // first prompt cannot select duplex processing.
            stDuplexMsg.DuplexMode = eDuplexMode.eDuplexModeNull;

            // The query takes the file-clear and target-file flags and fills the messages and mode
            // through the ref argument; a nonzero code is returned unchanged and SetDuplexMode is
            // skipped.
            ulong retGetDuplexModeMsg = m_MemoryOperationCtl.GetDuplexModeMsgMemOpeClear(clearSetting.bFileClearFlg, clearSetting.bTagetFileFlg, ref stDuplexMsg);
            if (retGetDuplexModeMsg != 0)
            {
                return retGetDuplexModeMsg;
            }

            // A missing or empty first message means no prompt is shown and the method continues
            // with bIsDuplex false.
            if (null != stDuplexMsg.Msg1 && 0 != stDuplexMsg.Msg1.Length)
            {
                DialogResult resultDuplexD = MemoryOperationMessage.Instance.ShowSelectDialog(stDuplexMsg.Msg1,
                    MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);

                // Answers traced: Yes to Msg1 with eDuplexModeCTRL sets duplex; Yes with any other
                // mode leaves it false; No to Msg1 then Yes to Msg2 continues without duplex; No
                // to both, or No to Msg1 with no Msg2, returns 1.
                if (DialogResult.Yes != resultDuplexD)
                {
                    if (null != stDuplexMsg.Msg2 && 0 != stDuplexMsg.Msg2.Length)
                    {
                        DialogResult resultDuplexD2 = MemoryOperationMessage.Instance.ShowSelectDialog(stDuplexMsg.Msg2,
                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);

                        if (DialogResult.Yes == resultDuplexD2)
                        {
                            bIsDuplex = false;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return 1; //キャンセル
                    }
                }
                else if (eDuplexMode.eDuplexModeCTRL == stDuplexMsg.DuplexMode)
                {
                    //システムの二重化設定が有効かつ、接続しているCPUが二重化構成の場合は二重整合処理を行うか?と聞く
                    bIsDuplex = true;
                }
            }

            // Reached only on the paths that return 0, so the duplex flag is stored on the control
            // object before OKBtn_Click calls MemoryClear.
            m_MemoryOperationCtl.SetDuplexMode(bIsDuplex);

            return 0;
        }

        /// <summary>
        /// 対象ファイルキーワードチェック
        /// </summary>
        /// <param name="fileName">対象ファイル名</param>
        /// <returns>true = 正常 false = 違反(NG)</returns>
        private bool KeywordCheck(string fileName)
        {
            // The checker service is looked up on each call rather than cached.
            ServiceProvider serviceProvider = (new ServiceProvider());
            ICheckerController checkerControler;
            serviceProvider.ProvideService<ICheckerController>(out checkerControler);

            CheckResults errorCheckResults;
            IProject ipProject = GetProject();

            // The current project's PC type and the file name are checked; the remaining arguments
            // are fixed values.
            checkerControler.KeywordCheck(ipProject.PCType
                                        , 65535
                                        , 1
                                        , Types.DeviceMemory
                                        , fileName
                                        , out errorCheckResults
                                        );

            // Any reported entry counts as a violation; zero entries means the name is accepted.
            int errorCheckResult = errorCheckResults.GetSize();

            if (errorCheckResult != 0)
            {
                //
                // キーワード違反
                //
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロジェクトを取得
        /// </summary>
        /// <returns>プロジェクト(未取得時=Null)</returns>
        private IProject GetProject()
        {
            IProject project = null;

            // The provider is disposed when the block ends, after the project reference has been
            // taken.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot projectRoot = entityProvider.FindRoot("Project");
                // Without a project root the method returns null; otherwise the first Project
                // descendant is taken, and the as cast gives null if it is not an IProject.
                if (projectRoot != null)
                {
                    project = ((IElement)projectRoot).FindDescendants(Types.Project)[0] as IProject;
                }
            }

            return project;
        }

        /// <summary>
        /// デバイスクリアチェッククリック 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceClearCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            IHWInfoProvider ihwInfo;
            (new ServiceProvider()).ProvideService<IHWInfoProvider>(out ihwInfo);

            int retOutCheckDevice = ihwInfo.GetSupportInfo(1, 26500);

            try
            {
                // The latch box follows the device-clear box, and in the reduced layout so does
                // the all-latch box. Unchecking device clear only disables them and keeps their
                // Checked values, which OKBtn_Click still reads.
                if (DeviceClearCheckBox.Checked)
                {
                    LatchCheckBox.Enabled = true;
                    if (1 == retOutCheckDevice)
                    {
                        AllLatchcheckBox.Enabled = true;
                    }
                }
                else
                {
                    LatchCheckBox.Enabled = false;
                    if (1 == retOutCheckDevice)
                    {
                        AllLatchcheckBox.Enabled = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// ファイルレジスタクリアチェッククリック 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileRegClearCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The combo box is enabled only when the target-file radio button is also
                // selected; with all files selected it stays disabled.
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
                    // Disabling keeps the radio buttons' checked state, so the earlier choice
                    // returns when the box is checked again.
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
        /// 全ファイルラジオボタンクリック 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllFileRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the checked transition acts; both radio buttons sit in the same group box
                // and switch together, so each button's own handler covers its side.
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
        /// 対象ファイルラジオボタンクリック 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileTagetRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (FileTagetRadioButton.Checked)
                {
                    // Selecting a named target opens the combo box for input; deselection is
                    // handled by AllFileRadioButton_CheckedChanged.
                    TagetFileComboBox.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// ラッチチェッククリック 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LatchCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            IHWInfoProvider ihwInfo;
            (new ServiceProvider()).ProvideService<IHWInfoProvider>(out ihwInfo);
            int retOutCheckDevice = ihwInfo.GetSupportInfo(1, 26500);

            try
            {
                // In the reduced layout the latch and all-latch boxes exclude each other. Clearing
                // the other box raises its handler, which does nothing on an uncheck, so the two
                // handlers cannot loop.
                if (1 == retOutCheckDevice)
                {
                    if (LatchCheckBox.Checked)
                    {
                        AllLatchcheckBox.Checked = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// 全ラッチチェッククリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllLatchCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            IHWInfoProvider ihwInfo;
            (new ServiceProvider()).ProvideService<IHWInfoProvider>(out ihwInfo);
            int retOutCheckDevice = ihwInfo.GetSupportInfo(1, 26500);

            try
            {
                if (1 == retOutCheckDevice)
                {
                    // Same exclusion from the other side; outside the reduced layout both boxes
                    // may stay checked together.
                    if (AllLatchcheckBox.Checked)
                    {
                        LatchCheckBox.Checked = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not on the finalizer path
            // where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.LabelMessage = new System.Windows.Forms.Label();
            this.DeviceLabelGroupBox = new System.Windows.Forms.GroupBox();
            this.LatchCheckBox = new System.Windows.Forms.CheckBox();
            this.DeviceClearCheckBox = new System.Windows.Forms.CheckBox();
            this.AllLatchcheckBox = new System.Windows.Forms.CheckBox();
            this.NotLatch2checkBox = new System.Windows.Forms.CheckBox();
            this.TagetFileComboBox = new System.Windows.Forms.ComboBox();
            this.FileTagetRadioButton = new System.Windows.Forms.RadioButton();
            this.AllFileRadioButton = new System.Windows.Forms.RadioButton();
            this.FileRegClearCheckBox = new System.Windows.Forms.CheckBox();
            this.FileRegisterGroupBox = new System.Windows.Forms.GroupBox();
            this.DeviceLabelGroupBox.SuspendLayout();
            this.FileRegisterGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(267, 291);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 26);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(366, 291);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 26);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // LabelMessage
            // 
            this.LabelMessage.Location = new System.Drawing.Point(16, 11);
            this.LabelMessage.Name = "LabelMessage";
            this.LabelMessage.Size = new System.Drawing.Size(440, 36);
            this.LabelMessage.TabIndex = 2;
            this.LabelMessage.Text = "label1";
            // 
            // DeviceLabelGroupBox
            // 
            this.DeviceLabelGroupBox.Controls.Add(this.LatchCheckBox);
            this.DeviceLabelGroupBox.Controls.Add(this.DeviceClearCheckBox);
            this.DeviceLabelGroupBox.Location = new System.Drawing.Point(13, 53);
            this.DeviceLabelGroupBox.Name = "DeviceLabelGroupBox";
            this.DeviceLabelGroupBox.Size = new System.Drawing.Size(428, 61);
            this.DeviceLabelGroupBox.TabIndex = 3;
            this.DeviceLabelGroupBox.TabStop = false;
            // 
            // LatchCheckBox
            // 
            this.LatchCheckBox.AutoSize = true;
            this.LatchCheckBox.Enabled = false;
            this.LatchCheckBox.Location = new System.Drawing.Point(46, 39);
            this.LatchCheckBox.Name = "LatchCheckBox";
            this.LatchCheckBox.Size = new System.Drawing.Size(15, 14);
            this.LatchCheckBox.TabIndex = 1;
            this.LatchCheckBox.UseVisualStyleBackColor = true;
            this.LatchCheckBox.CheckedChanged += new System.EventHandler(this.LatchCheckBox_CheckedChanged);
            // 
            // DeviceClearCheckBox
            // 
            this.DeviceClearCheckBox.AutoSize = true;
            this.DeviceClearCheckBox.Location = new System.Drawing.Point(17, 18);
            this.DeviceClearCheckBox.Name = "DeviceClearCheckBox";
            this.DeviceClearCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DeviceClearCheckBox.TabIndex = 0;
            this.DeviceClearCheckBox.UseVisualStyleBackColor = true;
            this.DeviceClearCheckBox.CheckedChanged += new System.EventHandler(this.DeviceClearCheckBox_CheckedChanged);
            // 
            // AllLatchcheckBox
            // 
            this.AllLatchcheckBox.AutoSize = true;
            this.AllLatchcheckBox.Location = new System.Drawing.Point(30, 265);
            this.AllLatchcheckBox.Name = "AllLatchcheckBox";
            this.AllLatchcheckBox.Size = new System.Drawing.Size(80, 16);
            this.AllLatchcheckBox.TabIndex = 5;
            this.AllLatchcheckBox.Text = "checkBox2";
            this.AllLatchcheckBox.UseVisualStyleBackColor = true;
            this.AllLatchcheckBox.CheckedChanged += new System.EventHandler(this.AllLatchCheckBox_CheckedChanged);
            // 
            // NotLatch2checkBox
            // 
            this.NotLatch2checkBox.AutoSize = true;
            this.NotLatch2checkBox.Location = new System.Drawing.Point(16, 96);
            this.NotLatch2checkBox.Name = "NotLatch2checkBox";
            this.NotLatch2checkBox.Size = new System.Drawing.Size(80, 16);
            this.NotLatch2checkBox.TabIndex = 5;
            this.NotLatch2checkBox.Text = "checkBox1";
            this.NotLatch2checkBox.UseVisualStyleBackColor = true;
            // 
            // TagetFileComboBox
            // 
            this.TagetFileComboBox.Enabled = false;
            this.TagetFileComboBox.FormattingEnabled = true;
            this.TagetFileComboBox.Location = new System.Drawing.Point(177, 60);
            this.TagetFileComboBox.Name = "TagetFileComboBox";
            this.TagetFileComboBox.Size = new System.Drawing.Size(230, 20);
            this.TagetFileComboBox.TabIndex = 4;
            // 
            // FileTagetRadioButton
            // 
            this.FileTagetRadioButton.AutoSize = true;
            this.FileTagetRadioButton.Enabled = false;
            this.FileTagetRadioButton.Location = new System.Drawing.Point(46, 63);
            this.FileTagetRadioButton.Name = "FileTagetRadioButton";
            this.FileTagetRadioButton.Size = new System.Drawing.Size(14, 13);
            this.FileTagetRadioButton.TabIndex = 3;
            this.FileTagetRadioButton.UseVisualStyleBackColor = true;
            this.FileTagetRadioButton.CheckedChanged += new System.EventHandler(this.FileTagetRadioButton_CheckedChanged);
            // 
            // AllFileRadioButton
            // 
            this.AllFileRadioButton.AutoSize = true;
            this.AllFileRadioButton.Checked = true;
            this.AllFileRadioButton.Enabled = false;
            this.AllFileRadioButton.Location = new System.Drawing.Point(46, 41);
            this.AllFileRadioButton.Name = "AllFileRadioButton";
            this.AllFileRadioButton.Size = new System.Drawing.Size(14, 13);
            this.AllFileRadioButton.TabIndex = 2;
            this.AllFileRadioButton.TabStop = true;
            this.AllFileRadioButton.UseVisualStyleBackColor = true;
            this.AllFileRadioButton.CheckedChanged += new System.EventHandler(this.AllFileRadioButton_CheckedChanged);
            // 
            // FileRegClearCheckBox
            // 
            this.FileRegClearCheckBox.AutoSize = true;
            this.FileRegClearCheckBox.Location = new System.Drawing.Point(16, 21);
            this.FileRegClearCheckBox.Name = "FileRegClearCheckBox";
            this.FileRegClearCheckBox.Size = new System.Drawing.Size(15, 14);
            this.FileRegClearCheckBox.TabIndex = 1;
            this.FileRegClearCheckBox.UseVisualStyleBackColor = true;
            this.FileRegClearCheckBox.CheckedChanged += new System.EventHandler(this.FileRegClearCheckBox_CheckedChanged);
            // 
            // FileRegisterGroupBox
            // 
            this.FileRegisterGroupBox.Controls.Add(this.FileTagetRadioButton);
            this.FileRegisterGroupBox.Controls.Add(this.TagetFileComboBox);
            this.FileRegisterGroupBox.Controls.Add(this.FileRegClearCheckBox);
            this.FileRegisterGroupBox.Controls.Add(this.NotLatch2checkBox);
            this.FileRegisterGroupBox.Controls.Add(this.AllFileRadioButton);
            this.FileRegisterGroupBox.Location = new System.Drawing.Point(14, 132);
            this.FileRegisterGroupBox.Name = "FileRegisterGroupBox";
            this.FileRegisterGroupBox.Size = new System.Drawing.Size(427, 127);
            this.FileRegisterGroupBox.TabIndex = 4;
            this.FileRegisterGroupBox.TabStop = false;
            // 
            // ClearDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 326);
            this.Controls.Add(this.FileRegisterGroupBox);
            this.Controls.Add(this.AllLatchcheckBox);
            this.Controls.Add(this.DeviceLabelGroupBox);
            this.Controls.Add(this.LabelMessage);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClearDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ClearDlg_Load);
            this.DeviceLabelGroupBox.ResumeLayout(false);
            this.DeviceLabelGroupBox.PerformLayout();
            this.FileRegisterGroupBox.ResumeLayout(false);
            this.FileRegisterGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
