/*
 * Shows a confirmation form that must be accepted before a safety mode change is run. Initialize
 * receives the owning dialog and the mode-change control, gets the controller service, fills in
 * the texts and asks the control for a duplex message pair. That answer sets m_Duplex, which
 * decides whether the first Cancel closes the form or shows a second message. OK stays disabled
 * until both check boxes are ticked. OK then runs the logon, passes the form's handle to the
 * controller, tries the change and closes the form. m_ConfirmationToSafetyDlg stays true unless
 * the change succeeds, and the caller can read it after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Standard.Managed;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyModeChange.Managed
{
    /// <summary>
    /// Confirmation form for the safety change. OK needs both boxes ticked, then the logon, then
    /// the change. In duplex mode the first Cancel shows the Msg2 text instead of closing.
    /// </summary>
    public class ConfirmationDlg : Form
    {
        #region ÉÅÉìÉoÇîfÇ´óéÇ∆Ç∑piblic, protectedÇÃÇ›
        /// <summary>
        /// Initialize resets this to true. It is cleared only when the change returns Normal with a
        /// true result.
        /// </summary>
        public bool m_ConfirmationToSafetyDlg = true;
        #endregion

        #region ÉÅÉìÉo
        /// <summary>
        /// Owning dialog, used by the Load handler to centre this form. Load reads it without a
        /// null check, so Initialize must set it before the form is shown.
        /// </summary>
        private SafetyModeChangeDlg m_MainDlg = null;
        /// <summary>
        /// Resolved in Initialize through ServiceProvider. OK uses it for the logon, error text
        /// lookup and SetHWND, and the message setup uses it for error text.
        /// </summary>
        private ISafetyModeChangeController m_ISafetyModeCtrl = null;
        /// <summary>
        /// Comes from the caller. It answers the duplex message query and performs the actual
        /// change.
        /// </summary>
        private SafetyModeChangeControl m_safetyModeChgCtrl = null;
        /// <summary>
        /// Set true only when the controller returns a non-empty Msg1. The Closing handler clears
        /// it after the first Cancel, so it holds only during the first confirmation round.
        /// </summary>
        private bool m_Duplex = false;
        public StringTable m_stringTable;
        /// <summary>
        /// Keeps the Msg1/Msg2 pair from the query, because the duplex Cancel path reads Msg2 again
        /// later.
        /// </summary>
        private _stDuplexModePrmMsg2 m_stDuplexModePrm;
        private const uint UserAuthenticattionLogoneError = 0x010A4300;
        #endregion
        /// <summary>
        /// constructor
        /// </summary>
        public ConfirmationDlg()
        {
            // Every text set here is a placeholder; Initialize replaces them with the string table
            // values.
            InitializeComponent();
        }

        #region ≤ıº™∞ƒØÃÅE∫œ’◊Ω¿“™Ë
        /// <summary>
        /// 
        /// </summary>
        /// <param name="Safety"></param>
        /// <returns></returns>
        public bool Initialize(SafetyModeChangeDlg Safety, SafetyModeChangeControl safetyModeChgCtrl)
        {
            // The Load handler centres on m_MainDlg, so it has to be set before the form is shown.
            m_MainDlg = Safety;
            // The owner and the flag reset above take effect even when this method returns false
            // below.
            bool bRet = false;
            m_ConfirmationToSafetyDlg = true;
            // A null control fails before any service lookup or text setup, so the form keeps its
            // designer placeholder texts.
            if (null == safetyModeChgCtrl)
            {
                ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
                return false;
            }
            m_safetyModeChgCtrl = safetyModeChgCtrl;
            // A new provider is made on each call; OpenHelp makes its own provider the same way.
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService<ISafetyModeChangeController>(out m_ISafetyModeCtrl);
            m_stringTable = StringTable.CreateStringTable<ConfirmationDlg>(this);
            if (null == m_ISafetyModeCtrl)
            {
                ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
                return false;
            }
            else
            {
                this.Text = m_stringTable.GetString(GXW3StringID.IDS_SafetyDlg_CONFIMATION_MESSAGE);
                //Button
                ManualRefButton.Text = m_stringTable.GetString(GXW3StringID.IDS_SafetyDlg_CONFIRM_HELP);
                //label
                Message.Text = m_stringTable.GetString(GXW3StringID.IDS_SafetyDlg_CUSTOM_CONFIRMATION_MESSAGE);
                // This label keeps a fixed text. It is separate from m_stDuplexModePrm.Msg2, which
                // only replaces Message on the duplex Cancel path.
                Message2.Text = m_stringTable.GetString(GXW3StringID.IDS_SafetyDlg_CUSTOM_CONFIRMATION_MESSAGE_2);
                Confirmation1.Text = m_stringTable.GetString(GXW3StringID.IDS_SafetyDlg_CONFIRM_MODECHANGE_SAFETY);
                Confirmation2.Text = m_stringTable.GetString(GXW3StringID.IDS_SafetyDlg_CONFIRM_MODECHANGE_CALCLATE);
                // The Yes/No IDs come from the common resource enum and are cast to GXW3StringID
                // so that this table can look them up.
                OKButton.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_YES);
                CancelButton.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_NO);
                //CheckBox
                this.checkBox1.Text = m_stringTable.GetString(GXW3StringID.IDS_SafetyDlg_CHECK1);
                this.checkBox2.Text = m_stringTable.GetString(GXW3StringID.IDS_SafetyDlg_CHECK2);

                // This must follow the label setup because it overwrites Message.Text with the
                // controller's text. On failure the message has already been shown.
                bRet = this.InitializeModeAndMessage();
                if (false == bRet)
                {
                    return false;
                }
                // OK starts disabled and stays off until both boxes are ticked.
                this.checkBox1.Checked = false;
                // Clearing an already clear box raises no CheckedChanged event, so OK is disabled
                // explicitly here.
                this.OKButton.Enabled = false;

                // The warning icon is drawn into a bitmap the size of pictureBox1 (50x50). The
                // Graphics is disposed here and the bitmap stays with the picture box.
                Bitmap bm = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                Graphics gr = Graphics.FromImage(bm);
                gr.DrawIcon(SystemIcons.Warning, 0, 0);
                gr.Dispose();
                this.pictureBox1.Image = bm;
                // Focus starts on Cancel, so pressing Enter straight after opening does not reach
                // OK.
                this.ActiveControl = CancelButton;

                // The font is applied last so that it covers every text and control set above.
                FontSizeAdjustment.ChangeFontInControl(this, m_stringTable.GetFontName());
                return true;
            }
        }

        /// <summary>
        /// A non-empty Msg1 means duplex and is shown first. Otherwise Msg2 is shown, or the
        /// default confirmation text when Msg2 is empty, and single mode is used. A non-zero code
        /// shows an error and returns false.
        /// </summary>
        private bool InitializeModeAndMessage()
        {
            bool bRet = false;
            uint uiErrorCode = 0;

            string strReturnMessage = string.Empty;
            m_stDuplexModePrm = new _stDuplexModePrmMsg2();
            // The control fills m_stDuplexModePrm through the ref argument. A return of 0 is the
            // only code taken as success.
            uiErrorCode = this.m_safetyModeChgCtrl.GetDuplexModeMsgSafetyModeChg(true, ref m_stDuplexModePrm);
            if (0 == uiErrorCode)
            {
                if (!string.IsNullOrEmpty(this.m_stDuplexModePrm.Msg1))
                {
                    strReturnMessage = this.m_stDuplexModePrm.Msg1;
                    this.m_Duplex = true;
                }
                else
                {
                    if (!string.IsNullOrEmpty(this.m_stDuplexModePrm.Msg2))
                    {
                        strReturnMessage = this.m_stDuplexModePrm.Msg2;
                    }
                    else
                    {
                        strReturnMessage = this.m_stringTable.GetString(GXW3StringID.IDS_SafetyDlg_CUSTOM_CONFIRMATION_MESSAGE);
                    }
                    this.m_Duplex = false;
                }
                this.Message.Text = strReturnMessage;
                bRet = true;
            }
            else
            {
                bRet = false;
                string strErrorMessage = string.Empty;
                // The return value is ignored here. Only the text decides between showing it and
                // the generic system error.
                m_ISafetyModeCtrl.GetErrorMessage(uiErrorCode, out strErrorMessage);
                if (!string.IsNullOrEmpty(strErrorMessage))
                {
                    this.ShowMessage(strErrorMessage);
                }
                else
                {
                    //system error
                    ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
                }
            }
            return bRet;
        }

        #endregion
        #region êﬂÃﬂ≤Çºﬁ·›Å[Ö√ÃﬂÅE≤·Ω¿“™Ë
        private void ManualRefButton_Click(object sender, EventArgs e)
        {
            // Same help ID as F1 in OnKeyDown; keep the two equal.
            string strHelpID = "2C4C";
            // The help ID is hard-coded. OpenHelp reports its own failures, so the click handler
            // does nothing more.
            this.OpenHelp(strHelpID);
        }

        /// <summary>
        /// A missing help service is a system error. A failed display shows its message only when
        /// one is returned.
        /// </summary>
        private void OpenHelp(string name)
        {
            string ErrMsg = "";
            ServiceProvider provider = new ServiceProvider();
            IEManualController saftyEManualController = null;
            provider.ProvideService<IEManualController>(out saftyEManualController);
            if (null == saftyEManualController)
            {
                ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
                return;
            }
            // When the display fails and no text comes back, nothing is shown and the click is
            // lost silently.
            if (!saftyEManualController.DispHelpID(name, out ErrMsg))
            {
                if (!string.IsNullOrEmpty(ErrMsg))
                {
                    ShowMessage(ErrMsg);
                }
            }
        }
        #endregion
        #region ÀŸƒÕˆì∏ÃﬂÅE≤·Ω¿“™Ë
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so Shift+F1 or Ctrl+F1 do not match and open no
            // help.
            Keys keyData = e.KeyData;
            // KeyPreview is on, so F1 reaches here whichever control has focus.
            if (keyData == Keys.F1)
            {
                string strHelpID = "2C4C";
                this.OpenHelp(strHelpID);
            }
        }
        #endregion

        #region ÉwÉãÉvÀèêﬁCANCELÀˉº≥Ç“™Ë

        #region OKÃÿÈèœﬂ€Ÿ‹˙ØÌŒÇ¬stseuqer
        private void OKButton_Click(object sender, EventArgs e)
        {
            bool bRetUserDlg = false;
            uint uiErrorCode = 0x00000000;
            uint uiLogonResult = 0x00000000;
            string strErrorMessage = null;
            string strLogonName = "";
            // This fixed page value is passed to the logon call as an int.
            EnumLogonPage enumLogonPage = EnumLogonPage.LP_EL_ACTMODECHG;

            // The logon must return Normal before any change is tried. On failure a message is
            // shown and no change runs.
            uiErrorCode = this.m_ISafetyModeCtrl.NeoWhoAreYou(ref strLogonName ,
                        (int)enumLogonPage, ref uiLogonResult);
            if (uiErrorCode != (uint)ResultStatus.Normal)
            {
                bRetUserDlg = this.m_ISafetyModeCtrl.GetErrorMessage(uiErrorCode, out strErrorMessage);
                // Here a message is shown only when the lookup returns true and the text is not
                // null. An empty but non-null text is still shown as an empty message.
                if ((true == bRetUserDlg) && (strErrorMessage != null))
                {
                    this.ShowMessage(strErrorMessage);
                }
                else
                {
                    //system error
                    ModeChangeOperationMessage.Instance.ShowSystemErrorMessage();
                }
                return;
            }

            // The controller gets this form's handle before the change.
            this.m_ISafetyModeCtrl.SetHWND(this.Handle);
            bool bRet = false;
            // m_Duplex, set by InitializeModeAndMessage, selects the redundant-pair path.
            uiErrorCode = this.m_safetyModeChgCtrl.TryToSafetyMode(this.m_Duplex, ref bRet);
            // A code other than Normal from the change shows no message here. The form still
            // closes, and the flag stays true.
            if (uiErrorCode == (uint)ResultStatus.Normal)
            {
                if (true == bRet)
                {
                    // Failures, including Abort, leave the flag true.
                    this.m_ConfirmationToSafetyDlg = false;
                }
            }
            //close
            Close();
        }

        #endregion
        #region ∫øŸPfinnishæﬂ€Ÿ∏◊ÃﬂCANCELÀˉº≥Ç“™Ë
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Hides the form, swaps in Msg2, clears both ticks and disables OK, then shows the
            // form again for a second confirmation.
            if (this.m_Duplex)
            {
                this.Hide();
                // If Msg2 is empty, the label is left blank. Default text is filled in only in
                // single mode, inside InitializeModeAndMessage.
                this.Message.Text = this.m_stDuplexModePrm.Msg2;
                this.checkBox1.Checked = false;
                this.checkBox2.Checked = false;
                // Disabling OK keeps the both-ticked rule: unticking the boxes only disables OK,
                // and it is set again here directly.
                this.OKButton.Enabled = false;
                this.CancelButton.Focus();
                this.Show();
            }
            else
            {
                // In single mode m_Duplex is false, so the Closing handler lets this close go
                // through.
                Close();
            }
        }

        private void ConfirmationToSafetyCalcForm_Closing(object sender, FormClosingEventArgs e)
        {
            // Cancels one Cancel-driven close while in duplex mode. Clearing m_Duplex makes the
            // next Cancel take the closing path. An OK close is never held.
            if ((true == this.m_Duplex) && (DialogResult.Cancel == this.DialogResult))
            {
                e.Cancel = true;
                this.m_Duplex = false;
            }
        }

        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {

                CreateParams cp = base.CreateParams;
                // Adds class style 0x200 to the window class; the getter demands unmanaged-code
                // permission.
                cp.ClassStyle |= 0x200;
                return cp;

            }
        }

        /// <summary>
        /// StartPosition is CenterParent in the designer, but this handler sets Left and Top itself
        /// from m_MainDlg.
        /// </summary>
        private void ConfirmationToSafetyCalcForm_Load(object sender, EventArgs e)
        {
            int LocateX = this.m_MainDlg.Location.X;
            int LocateY = this.m_MainDlg.Location.Y;
            int MainWidth = this.m_MainDlg.Width;
            int MainHeight = this.m_MainDlg.Height;

            // Centres on the main dialog with integer division. For example, a main dialog at
            // (100,100) sized 800x600 and this form at 670x260 give Left 165 and Top 270. A form
            // larger than the main dialog gets a negative offset.
            this.Left = LocateX + ((MainWidth - this.Width) / 2);
            this.Top = LocateY + ((MainHeight - this.Height) / 2);



        }
        #endregion
        #endregion
        #region ÉÅÉbÅ[ÉZôÛ®√˚Á◊ÕﬁﬁÅªÿØÏè◊…úMÅœÅ」

        /// <summary>
        /// message of ID
        /// </summary>
        /// <param name="id"></param>
        public void ShowMessage(GXW3StringID id)
        {
            // Both overloads pass through to the shared ModeChangeOperationMessage instance, so
            // every message in this form uses its presentation.
            ModeChangeOperationMessage.Instance.ShowMessage(id);
        }

        public void ShowMessage(string messageStr)
        {
            ModeChangeOperationMessage.Instance.ShowMessage(messageStr);

        }
        #endregion
        #region êﬂÃﬂ≤‰Ì≥“’¬á™Ì∂‚Ê©À˛ñΩ€Å[ÉãÅñÅñÅñÅñÅñÅñÅñÅñÅñÃ®åÈﬂöÅ¶ä◊Åú
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // OK is on only while both boxes are ticked. The two handlers mirror each other, so a
            // change to the rule must go into both.
            if (this.checkBox1.Checked)
            {
                // With checkBox2 unticked nothing changes. OK is already disabled, because it can
                // only be enabled while both boxes are ticked.
                if (this.checkBox2.Checked)
                {
                    this.OKButton.Enabled = true;
                }
            }
            else
            {
                this.OKButton.Enabled = false;
            }
        }


        /// <summary>
        /// Same rule as checkBox1_CheckedChanged with the roles swapped. Ticking the second box
        /// enables OK only if the first is already ticked.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox2.Checked)
            {
                if (this.checkBox1.Checked)
                {
                    this.OKButton.Enabled = true;
                }
            }
            else
            {
                this.OKButton.Enabled = false;
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the designer container is disposed here. Child controls are disposed by
        /// base.Dispose as part of the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. OK starts disabled and Cancel has tab index 0. KeyPreview is on
        /// so that F1 reaches OnKeyDown. Load, KeyDown and FormClosing are wired to this class's
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.ManualRefButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.Message = new System.Windows.Forms.Label();
            this.Message2 = new System.Windows.Forms.Label();
            this.Confirmation1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.Confirmation2 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ManualRefButton
            // 
            this.ManualRefButton.Location = new System.Drawing.Point(266, 180);
            this.ManualRefButton.Name = "ManualRefButton";
            this.ManualRefButton.Size = new System.Drawing.Size(122, 26);
            this.ManualRefButton.TabIndex = 3;
            this.ManualRefButton.Text = "ManualRefButton";
            this.ManualRefButton.UseVisualStyleBackColor = true;
            this.ManualRefButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ManualRefButton.Click += new System.EventHandler(this.ManualRefButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Enabled = false;
            this.OKButton.Location = new System.Drawing.Point(404, 180);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(105, 26);
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(525, 180);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(105, 26);
            this.CancelButton.TabIndex = 0;
            this.CancelButton.Text = "CancelButton";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // Message
            // 
            this.Message.AutoSize = true;
            this.Message.Location = new System.Drawing.Point(73, 15);
            this.Message.Name = "Message";
            this.Message.Size = new System.Drawing.Size(50, 12);
            this.Message.TabIndex = 3;
            this.Message.Text = "Message";
            // 
            // Message2
            // 
            this.Message2.AutoSize = false;
            this.Message2.Location = new System.Drawing.Point(73, 60);
            this.Message2.Name = "Message2";
            this.Message2.Size = new System.Drawing.Size(500, 32);
            this.Message2.TabIndex = 3;
            this.Message2.Text = "Message2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(23, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 50);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // Confirmation1
            // 
            this.Confirmation1.AutoSize = true;
            this.Confirmation1.Location = new System.Drawing.Point(73, 108);
            this.Confirmation1.Name = "Confirmation1";
            this.Confirmation1.Size = new System.Drawing.Size(76, 12);
            this.Confirmation1.TabIndex = 1;
            this.Confirmation1.Text = "Confirmation1";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(160, 105);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 16);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // Confirmation2
            // 
            this.Confirmation2.AutoSize = true;
            this.Confirmation2.Location = new System.Drawing.Point(73, 143);
            this.Confirmation2.Name = "Confirmation2";
            this.Confirmation2.Size = new System.Drawing.Size(79, 12);
            this.Confirmation2.TabIndex = 2;
            this.Confirmation2.Text = "Confirmaition2";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(160, 135);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(80, 16);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.Text = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // ConfirmationToSafetyDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 221);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.Confirmation2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Confirmation1);
            this.Controls.Add(this.Message);
            this.Controls.Add(this.Message2);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.ManualRefButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmationToSafetyDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ConfirmationToSafetyDlg";
            this.Load += new System.EventHandler(this.ConfirmationToSafetyCalcForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmationToSafetyCalcForm_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// These controls are created by InitializeComponent and get their real texts in
        /// Initialize. Message is overwritten again by the duplex message logic.
        /// </summary>
        private System.Windows.Forms.Button ManualRefButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Label Message;
        private System.Windows.Forms.Label Message2;
        private System.Windows.Forms.Label Confirmation1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label Confirmation2;
        private System.Windows.Forms.CheckBox checkBox2;
        #endregion
    }
}
