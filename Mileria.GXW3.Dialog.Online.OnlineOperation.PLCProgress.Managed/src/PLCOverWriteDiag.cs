/*
 * Shows a modal overwrite prompt with five answers: yes, yes to all, no, no to all and cancel. The
 * constructor localizes every caption and draws the warning icon. CreateShow and CreateShowForRead
 * put the message into the text box, run ShowDialog, and turn the DialogResult of the pressed
 * button into a DialogState integer through GetDialogResult. CreateShow also stores the text for a
 * cancel confirmation in a field, and the FormClosing handler reads that field and can keep the
 * dialog open.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
    public partial class PLCOverWriteDiag : Form, IPLCOverWrite, Mileria.GXW3.ServiceBus.Managed.Dialog.IDialog
    {
        /// <summary>
        /// Built from this form in the constructor. It supplies every caption, the font name, and
        /// the caption of the cancel confirmation box.
        /// </summary>
        private StringTable m_stringTable;
        /// <summary>
        /// Set only by CreateShow. CreateShowForRead leaves it as it is, so on a fresh instance it
        /// stays null and a cancel closes at once.
        /// </summary>
        private string m_msgConfirmCancel;

        public PLCOverWriteDiag()
        {
            this.InitializeComponent();
            // InitializeComponent has to run first, because the string table, the icon and the
            // captions all use controls it creates.
            this.m_stringTable = StringTable.CreateStringTable(this);
            // Draw the system warning icon onto a bitmap sized to the picture box. The Graphics is
            // released before the bitmap is handed to the picture box, which then displays it.
            Bitmap bitmap = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.DrawIcon(SystemIcons.Warning, 0, 0);
            graphics.Dispose();
            this.pictureBox1.Image = (System.Drawing.Image)bitmap;

            // Captions come from the string table. What GetDialogResult returns depends on each
            // button's DialogResult property, set in InitializeComponent, not on its caption.
            button_YES.Text = m_stringTable.GetString((GXW3StringID)2000008);
            button_ALLYES.Text = m_stringTable.GetString((GXW3StringID)2000009);
            button_NO.Text = m_stringTable.GetString((GXW3StringID)2000010);
            button_ALLNO.Text = m_stringTable.GetString((GXW3StringID)2000016);
            button_CANCEL.Text = m_stringTable.GetString((GXW3StringID)2000017);

            Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
            label1.Text = m_stringTable.GetString((GXW3StringID)2000018);

            m_chkDiffWriteMode.Text = m_stringTable.GetString((GXW3StringID)2000041);

            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontInControl(this, m_stringTable.GetFontName());
        }

        /// <summary>
        /// The check box value goes in and out by ref. For example, if the caller passes 0, the
        /// user ticks the box and presses No, the method returns DIALOGSTATE_NO and the caller's
        /// variable becomes 1.
        /// </summary>
        public int CreateShow(IntPtr ownerHandle, string MessageStr, ref int iDiffWriteModeCheckBox, string msgConfirmCancel)
        {
            // -1 hides the check box. 1 shows it ticked, and any other value shows it unticked.
            if (-1 == iDiffWriteModeCheckBox)
            {
                m_chkDiffWriteMode.Visible = false;
            }
            else
            {
                m_chkDiffWriteMode.Visible = true;
                m_chkDiffWriteMode.Checked = ((1 == iDiffWriteModeCheckBox) ? true : false);
            }
            textBox_ShowOverWriteTarget.Text = MessageStr;
            // Must be stored before ShowDialog, because FormClosing reads it while the modal loop
            // is running.
            this.m_msgConfirmCancel = msgConfirmCancel;
            // The call blocks until a button sets DialogResult and FormClosing lets the close go
            // through. ControlBox is false, so the title bar has no close button.
            DialogResult result = this.ShowDialog();

            int ret = this.GetDialogResult(result);

            // The ticked state is written back as 1 or 0 whatever button closed the dialog. When
            // the box was hidden, the caller's -1 stays unchanged.
            if (-1 != iDiffWriteModeCheckBox)
            {
                iDiffWriteModeCheckBox = m_chkDiffWriteMode.Checked ? 1 : 0;
            }

            return ret;
        }


        public int CreateShowForRead(IntPtr ownerHandle, string MessageStr, string DataName, UInt16 usFileType)
        {
            // Both branches below assign iResult, so this starting value is always overwritten.
            int iResult = (int)DialogState.DIALOGSTATE_NOENTRY;

            // The dialog is shown only when the target already exists. Otherwise NOENTRY is
            // returned without any prompt.
            if (this.IsExsitFileForRead(DataName, usFileType) == true)
            {
                this.textBox_ShowOverWriteTarget.Text = MessageStr;
                // The differential-write option is never offered when reading.
                this.m_chkDiffWriteMode.Visible = false;
                DialogResult result = this.ShowDialog();
                iResult = this.GetDialogResult(result);
            }
            else
            {
                iResult = (int)DialogState.DIALOGSTATE_NOENTRY;
            }

            return iResult;
        }


        /// <summary>
        /// Maps each button's DialogResult to a DialogState integer, one case per button.
        /// </summary>
        private int GetDialogResult(System.Windows.Forms.DialogResult result)
        {
            int ret = 0;
            switch (result)
            {
                case System.Windows.Forms.DialogResult.Yes:
                    ret = (int)DialogState.DIALOGSTATE_YES;
                    break;
                // The all-yes button carries DialogResult.OK, so OK stands for "yes to all" here.
                case System.Windows.Forms.DialogResult.OK:
                    ret = (int)DialogState.DIALOGSTATE_ALLYES;
                    break;
                case System.Windows.Forms.DialogResult.No:
                    ret = (int)DialogState.DIALOGSTATE_NO;
                    break;
                // button_ALLNO carries DialogResult.Ignore, so Ignore stands for "no to all" here.
                case System.Windows.Forms.DialogResult.Ignore:
                    ret = (int)DialogState.DIALOGSTATE_ALLNO;
                    break;
                case System.Windows.Forms.DialogResult.Cancel:
                    ret = (int)DialogState.DIALOGSTATE_CANCEL;
                    break;
                // Any result no button produces, such as None, becomes DIALOGSTATE_NONE.
                default:
                    ret = (int)DialogState.DIALOGSTATE_NONE;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// ダイアログを閉じる
        /// </summary>
        public bool Close()
        {
            // Closeメソッドにより強制的にダイアログを閉じる
            Dispose(true);
            // Always reports true. Dispose(true) runs the override below, which releases the
            // designer container and then the form itself.
            return true;
        }

        /// <summary>
        /// For example, with the message "Cancel?" and Cancel pressed: choosing No keeps the dialog
        /// open, while choosing Yes lets it close, and GetDialogResult returns DIALOGSTATE_CANCEL.
        /// Any other button skips the check, because DialogResult is not Cancel.
        /// </summary>
        private void PLCOverWriteDiag_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Confirmation is asked only for a cancel, and only when a non-empty message was
            // supplied. With null or "" the dialog closes at once.
            if ((m_msgConfirmCancel != null) && (m_msgConfirmCancel != "") && (DialogResult.Cancel == this.DialogResult))
            {
                //キャンセル処理を除外するメッセージが設定されている場合に使用する
                DialogResult result;

                result = MessageBox.Show(
                    m_msgConfirmCancel,
                    m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);

                // Setting e.Cancel keeps the dialog open, so the user picks again. The default
                // button is No.
                if (DialogResult.No == result)
                {
                    //再度、ダイアログを表示する
                    e.Cancel = true;
                }
            }
        }

        #region IDialog メンバ

        public DialogResult DoModal()
        {
            return DialogResult.None;
        }

        public bool DoModeless(IntPtr Parent)
        {
            return true;
        }

        #endregion

        #region FormMethod
        /// <summary>
        /// Releases the designer container only when disposing and only when it is not null, then
        /// hands off to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナで自動生成されたコードは変更しないでいただけると助かります

        /// <summary>
        /// Sets the button's DialogResult values that GetDialogResult relies on, and hooks up the
        /// FormClosing handler last. The text box is anchored on all four sides, so it grows with
        /// the form between 400x380 and 800x720, while the buttons and the check box stay anchored
        /// to the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_YES = new System.Windows.Forms.Button();
            this.button_ALLYES = new System.Windows.Forms.Button();
            this.button_NO = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox_ShowOverWriteTarget = new System.Windows.Forms.TextBox();
            this.button_ALLNO = new System.Windows.Forms.Button();
            this.button_CANCEL = new System.Windows.Forms.Button();
            this.m_chkDiffWriteMode = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_chkDiffWriteMode
            // 
            this.m_chkDiffWriteMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.m_chkDiffWriteMode.AutoSize = true;
            this.m_chkDiffWriteMode.Location = new System.Drawing.Point(28, 257);
            this.m_chkDiffWriteMode.Name = "m_chkDiffWriteMode";
            this.m_chkDiffWriteMode.Size = new System.Drawing.Size(269, 16);
            this.m_chkDiffWriteMode.TabIndex = 6;
            this.m_chkDiffWriteMode.Text = "m_chkDiffWriteMode";
            this.m_chkDiffWriteMode.UseVisualStyleBackColor = true;
            // 
            // button_YES
            // 
            this.button_YES.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.button_YES.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.button_YES.Location = new System.Drawing.Point(27, 284);
            this.button_YES.Name = "button_YES";
            this.button_YES.Size = new System.Drawing.Size(91, 26);
            this.button_YES.TabIndex = 0;
            this.button_YES.Text = "button_YES";
            this.button_YES.UseVisualStyleBackColor = true;
            // 
            // button_ALLYES
            // 
            this.button_ALLYES.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.button_ALLYES.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ALLYES.Location = new System.Drawing.Point(128, 284);
            this.button_ALLYES.Name = "button_ALLYES";
            this.button_ALLYES.Size = new System.Drawing.Size(94, 26);
            this.button_ALLYES.TabIndex = 1;
            this.button_ALLYES.Text = "button_ALLYES";
            this.button_ALLYES.UseVisualStyleBackColor = true;
            // 
            // button_NO
            // 
            this.button_NO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.button_NO.DialogResult = System.Windows.Forms.DialogResult.No;
            this.button_NO.Location = new System.Drawing.Point(25, 316);
            this.button_NO.Name = "button_NO";
            this.button_NO.Size = new System.Drawing.Size(93, 26);
            this.button_NO.TabIndex = 2;
            this.button_NO.Text = "button_No";
            this.button_NO.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(83, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(25, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(44, 43);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // textBox_ShowOverWriteTarget
            // 
            this.textBox_ShowOverWriteTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ShowOverWriteTarget.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ShowOverWriteTarget.Location = new System.Drawing.Point(25, 61);
            this.textBox_ShowOverWriteTarget.Multiline = true;
            this.textBox_ShowOverWriteTarget.Name = "textBox_ShowOverWriteTarget";
            this.textBox_ShowOverWriteTarget.ReadOnly = true;
            this.textBox_ShowOverWriteTarget.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_ShowOverWriteTarget.Size = new System.Drawing.Size(306, 187);
            this.textBox_ShowOverWriteTarget.TabIndex = 5;
            // 
            // button_ALLNO
            // 
            this.button_ALLNO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.button_ALLNO.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.button_ALLNO.Location = new System.Drawing.Point(128, 316);
            this.button_ALLNO.Name = "button_ALLNO";
            this.button_ALLNO.Size = new System.Drawing.Size(94, 26);
            this.button_ALLNO.TabIndex = 3;
            this.button_ALLNO.Text = "button_ALLNO";
            this.button_ALLNO.UseVisualStyleBackColor = true;
            // 
            // button_CANCEL
            // 
            this.button_CANCEL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.button_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_CANCEL.Location = new System.Drawing.Point(228, 316);
            this.button_CANCEL.Name = "button_CANCEL";
            this.button_CANCEL.Size = new System.Drawing.Size(103, 26);
            this.button_CANCEL.TabIndex = 4;
            this.button_CANCEL.Text = "button_CANCEL";
            this.button_CANCEL.UseVisualStyleBackColor = true;
            // 
            // PLCOverWriteDiag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 364);
            this.ControlBox = false;
            this.Controls.Add(this.button_CANCEL);
            this.Controls.Add(this.button_ALLNO);
            this.Controls.Add(this.textBox_ShowOverWriteTarget);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_NO);
            this.Controls.Add(this.button_ALLYES);
            this.Controls.Add(this.button_YES);
            this.Controls.Add(this.m_chkDiffWriteMode);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 720);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 380);
            this.Name = "PLCOverWriteDiag";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PLCOverWriteDiag";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PLCOverWriteDiag_FormClosing);
        }

        #endregion
        #endregion

        #region FormField

        private Button button_YES;
        private Button button_ALLYES;
        private Button button_NO;
        private Label label1;
        private PictureBox pictureBox1;
        private TextBox textBox_ShowOverWriteTarget;
        private Button button_ALLNO;
        private Button button_CANCEL;
        private CheckBox m_chkDiffWriteMode;
        private IContainer components;

        #endregion
    }
}
