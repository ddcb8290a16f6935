namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    partial class MonitorWriteModeChangeConfirmForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.mFlashDuringRunCheckBox = new System.Windows.Forms.CheckBox();
            this.mSummaryLabel = new System.Windows.Forms.Label();
            this.mRunningWriteTailLabel = new System.Windows.Forms.Label();
            this.mDoVerifyCheckBox = new System.Windows.Forms.CheckBox();
            this.mIconPanel = new System.Windows.Forms.Panel();
            this.mOKButton = new System.Windows.Forms.Button();
            this.mMelsapLAttentionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mFlashDuringRunCheckBox
            // 
            this.mFlashDuringRunCheckBox.AutoSize = true;
            this.mFlashDuringRunCheckBox.Location = new System.Drawing.Point(61, 38);
            this.mFlashDuringRunCheckBox.Name = "mFlashDuringRunCheckBox";
            this.mFlashDuringRunCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mFlashDuringRunCheckBox.TabIndex = 0;
            this.mFlashDuringRunCheckBox.UseVisualStyleBackColor = true;
            // 
            // mSummaryLabel
            // 
            this.mSummaryLabel.AutoSize = true;
            this.mSummaryLabel.Location = new System.Drawing.Point(59, 13);
            this.mSummaryLabel.Name = "mSummaryLabel";
            this.mSummaryLabel.Size = new System.Drawing.Size(0, 12);
            this.mSummaryLabel.TabIndex = 1;
            // 
            // mRunningWriteTailLabel
            // 
            this.mRunningWriteTailLabel.AutoSize = true;
            this.mRunningWriteTailLabel.Location = new System.Drawing.Point(78, 60);
            this.mRunningWriteTailLabel.Name = "mRunningWriteTailLabel";
            this.mRunningWriteTailLabel.Size = new System.Drawing.Size(0, 12);
            this.mRunningWriteTailLabel.TabIndex = 2;
            // 
            // mDoVerifyCheckBox
            // 
            this.mDoVerifyCheckBox.AutoSize = true;
            this.mDoVerifyCheckBox.Location = new System.Drawing.Point(61, 88);
            this.mDoVerifyCheckBox.Name = "mDoVerifyCheckBox";
            this.mDoVerifyCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mDoVerifyCheckBox.TabIndex = 1;
            this.mDoVerifyCheckBox.UseVisualStyleBackColor = true;
            // 
            // mIconPanel
            // 
            this.mIconPanel.Location = new System.Drawing.Point(12, 13);
            this.mIconPanel.Name = "mIconPanel";
            this.mIconPanel.Size = new System.Drawing.Size(32, 32);
            this.mIconPanel.TabIndex = 4;
            // 
            // mOKButton
            // 
            this.mOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOKButton.Location = new System.Drawing.Point(300, 131);
            this.mOKButton.Name = "mOKButton";
            this.mOKButton.Size = new System.Drawing.Size(84, 28);
            this.mOKButton.TabIndex = 2;
            this.mOKButton.UseVisualStyleBackColor = true;
            this.mOKButton.Click += new System.EventHandler(this.mOKButton_Click);
            // 
            // mMelsapLAttentionLabel
            // 
            this.mMelsapLAttentionLabel.AutoSize = true;
            this.mMelsapLAttentionLabel.Location = new System.Drawing.Point(79, 109);
            this.mMelsapLAttentionLabel.Name = "mMelsapLAttentionLabel";
            this.mMelsapLAttentionLabel.Size = new System.Drawing.Size(0, 12);
            this.mMelsapLAttentionLabel.TabIndex = 6;
            // 
            // MonitorWriteModeChangeConfirmForm
            // 
            this.AcceptButton = this.mOKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(680, 175);
            this.ControlBox = false;
            this.Controls.Add(this.mMelsapLAttentionLabel);
            this.Controls.Add(this.mOKButton);
            this.Controls.Add(this.mIconPanel);
            this.Controls.Add(this.mDoVerifyCheckBox);
            this.Controls.Add(this.mRunningWriteTailLabel);
            this.Controls.Add(this.mSummaryLabel);
            this.Controls.Add(this.mFlashDuringRunCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MonitorWriteModeChangeConfirmForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MonitorWriteModeChangeConfirmForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox mFlashDuringRunCheckBox;
        private System.Windows.Forms.Label mSummaryLabel;
        private System.Windows.Forms.Label mRunningWriteTailLabel;
        private System.Windows.Forms.CheckBox mDoVerifyCheckBox;
        private System.Windows.Forms.Panel mIconPanel;
        private System.Windows.Forms.Button mOKButton;
        private System.Windows.Forms.Label mMelsapLAttentionLabel;
    }
}
